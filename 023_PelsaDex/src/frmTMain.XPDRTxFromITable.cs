using System;
using System.Windows.Forms;

namespace PelsaDex
{
  public partial class frmTMain : Form
  {
    /// <summary>
    /// Copies the selected interrogation-table row into the transmitter settings. Mode 0 fills
    /// table 10 and mode 1 fills the per-type table, and both modes then fill the shared row of
    /// table 0. Every numeric cell that fails to parse falls back to a fixed default.
    /// </summary>
    private void UpdateXPDRTxFromXPDRITable(int rowindex)
    {
      // These out variables are reused by every parse. Each TryParse overwrites them, and on
      // failure the stated default is stored instead of the zero the parse leaves behind.
      short num1 = 0;
      int num2 = 0;
      double num3 = 0.0;
      System.Data.DataRow row1 = this.tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0];
      // A negative row index leaves every table unchanged.
      if (rowindex >= 0)
      {
        // SelectedIndex 0 and 1 choose which per-type table is written. Any other index skips that
        // step but still writes table 0.
        switch (frmTMain.tpgeXPDRSDXITable.cboMode.SelectedIndex)
        {
          case 0:
            // Mode 0 ignores the row's own type in column 2 and always uses the fixed type name at
            // SDXInterrogationTypeName[6]. The flag is true only when the current menu's text
            // equals one of the two names exactly under CompareTo.
            this.tpgeXPDRTx.RefreshReplyGroupBox(this.FromXPDRSDX, frmTMain.collectionMenus[currentMenu].ToString().CompareTo("Pulse Settings Menu") == 0 || frmTMain.collectionMenus[currentMenu].ToString().CompareTo("Interrogation Pulse Settings Menu") == 0, frmTMain.mytools.GetXPDRInterrogationType(frmTMain.mytools.SDXInterrogationTypeName[6]));
            System.Data.DataRow row2 = this.tpgeXPDRTx.datasetXPDRTx.Tables[10].Rows[0];
            // Between BeginEdit and EndEdit, row events and constraint checks wait until the
            // commit. If any assignment throws, the row stays in edit mode with the fields already
            // written.
            row2.BeginEdit();
            // Every read calls Value.ToString() first, so a cell whose Value is null throws before
            // TryParse runs. The defaults cover only text that fails to parse. A short parse also
            // fails outside -32768..32767, so "40000" stores 100.
            row2[0] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[9, rowindex].Value.ToString(), out num1) ? (short)100 : num1;
            // double.TryParse here uses the current culture. A decimal comma or point in the grid
            // is read according to the machine's regional settings, and text that does not match
            // falls back to the default.
            row2[1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[8, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
            row2[2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[10, rowindex].Value.ToString(), out num3) ? 2.0 : num3;
            row2[3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[11, rowindex].Value.ToString(), out num3) ? 3.5 : num3;
            row2[4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[12, rowindex].Value.ToString(), out num3) ? 4.75 : num3;
            row2[5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[14, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
            row2[6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[15, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
            row2[7] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[16, rowindex].Value.ToString(), out num3) ? 0.5 : num3;
            // Columns 18, 19 and 24 through 27 are copied as text with no parsing or default, so
            // whatever the grid shows is stored as it is.
            row2[9] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[19, rowindex].Value.ToString();
            row2[10] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[20, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
            row2[8] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[18, rowindex].Value.ToString();
            row2[11] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[21, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
            row2[12] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[22, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
            row2[18] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
            row2[19] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[29, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
            row2[20] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[30, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
            row2[21] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
            row2[22] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[25, rowindex].Value.ToString();
            row2[23] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[26, rowindex].Value.ToString();
            // Column 13 is used only in mode 0 and table 0, both with a default of 4.35.
            row2[24] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[13, rowindex].Value.ToString(), out num3) ? 4.35 : num3;
            row2[25] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[17, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
            row2[27] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
            row2[26] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
            row2.EndEdit();
            break;
          case 1:
            this.tpgeXPDRTx.RefreshReplyGroupBox(this.FromXPDRSDX, frmTMain.collectionMenus[currentMenu].ToString().CompareTo("Pulse Settings Menu") == 0 || frmTMain.collectionMenus[currentMenu].ToString().CompareTo("Interrogation Pulse Settings Menu") == 0, frmTMain.mytools.GetXPDRInterrogationType(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[2, rowindex].Value.ToString()));
            // Each interrogation type from column 2 writes its own table in datasetXPDRTx. Type 0
            // goes to 4, 1 to 7, 2 to 5, 3 to 8, 4 to 6 and 5 to 9. Any other value writes no
            // per-type table, but table 0 below is still updated.
            switch (frmTMain.mytools.GetXPDRInterrogationType(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[2, rowindex].Value.ToString()))
            {
              case 0:
                System.Data.DataRow row3 = this.tpgeXPDRTx.datasetXPDRTx.Tables[4].Rows[0];
                row3.BeginEdit();
                row3[0] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[9, rowindex].Value.ToString(), out num1) ? (short)100 : num1;
                // For type 0 only, column 8 falls back to -20.0. Every other table uses 0.0 for
                // this column.
                row3[1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[8, rowindex].Value.ToString(), out num3) ? -20.0 : num3;
                row3[2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[10, rowindex].Value.ToString(), out num3) ? 2.0 : num3;
                // The column-11 default depends on the type: 3.5 in mode 0, 8.0 for types 0, 2 and
                // 4, and 21.0 for types 1, 3 and 5.
                row3[3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[11, rowindex].Value.ToString(), out num3) ? 8.0 : num3;
                row3[4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[14, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                row3[5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[15, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                row3[6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[16, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                // Column 19 is stored one index after column 18 even though it is written first.
                // The write order within an edit does not matter, because nothing is committed
                // until EndEdit.
                row3[8] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[19, rowindex].Value.ToString();
                row3[9] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[20, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row3[7] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[18, rowindex].Value.ToString();
                row3[10] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[21, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row3[11] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[22, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row3[12] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row3[13] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[29, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row3[14] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[30, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row3[15] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
                row3[16] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[25, rowindex].Value.ToString();
                row3[17] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[26, rowindex].Value.ToString();
                row3.EndEdit();
                break;
              case 2:
                System.Data.DataRow row4 = this.tpgeXPDRTx.datasetXPDRTx.Tables[5].Rows[0];
                row4.BeginEdit();
                row4[0] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[9, rowindex].Value.ToString(), out num1) ? (short)100 : num1;
                row4[1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[8, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row4[2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[10, rowindex].Value.ToString(), out num3) ? 2.0 : num3;
                row4[3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[11, rowindex].Value.ToString(), out num3) ? 8.0 : num3;
                // Types 2, 3, 4 and 5 also take columns 12, 17, 23, 27 and 31, so their tables
                // have a longer layout. The indices from column 9 onward are shifted relative to
                // types 0 and 1.
                row4[4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[12, rowindex].Value.ToString(), out num3) ? 2.0 : num3;
                row4[5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[14, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                row4[6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[15, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                row4[7] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[16, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                row4[8] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[17, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                row4[10] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[19, rowindex].Value.ToString();
                row4[11] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[20, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row4[9] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[18, rowindex].Value.ToString();
                row4[12] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[21, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row4[13] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[22, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row4[14] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[23, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row4[15] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row4[16] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[29, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row4[17] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[30, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row4[18] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[31, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row4[19] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
                row4[20] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[25, rowindex].Value.ToString();
                row4[21] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[26, rowindex].Value.ToString();
                row4[22] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[27, rowindex].Value.ToString();
                row4.EndEdit();
                break;
              case 4:
                System.Data.DataRow row5 = this.tpgeXPDRTx.datasetXPDRTx.Tables[6].Rows[0];
                row5.BeginEdit();
                row5[0] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[9, rowindex].Value.ToString(), out num1) ? (short)100 : num1;
                row5[1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[8, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row5[2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[10, rowindex].Value.ToString(), out num3) ? 2.0 : num3;
                row5[3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[11, rowindex].Value.ToString(), out num3) ? 8.0 : num3;
                row5[4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[12, rowindex].Value.ToString(), out num3) ? 2.0 : num3;
                row5[5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[14, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                row5[6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[15, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                row5[7] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[16, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                row5[8] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[17, rowindex].Value.ToString(), out num3) ? 1.6 : num3;
                row5[10] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[19, rowindex].Value.ToString();
                row5[11] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[20, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row5[9] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[18, rowindex].Value.ToString();
                row5[12] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[21, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row5[13] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[22, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row5[14] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[23, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row5[15] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row5[16] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[29, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row5[17] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[30, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row5[18] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[31, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row5[19] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
                row5[20] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[25, rowindex].Value.ToString();
                row5[21] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[26, rowindex].Value.ToString();
                row5[22] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[27, rowindex].Value.ToString();
                row5.EndEdit();
                break;
              case 1:
                System.Data.DataRow row6 = this.tpgeXPDRTx.datasetXPDRTx.Tables[7].Rows[0];
                row6.BeginEdit();
                row6[0] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[9, rowindex].Value.ToString(), out num1) ? (short)100 : num1;
                row6[1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[8, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row6[2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[10, rowindex].Value.ToString(), out num3) ? 2.0 : num3;
                row6[3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[11, rowindex].Value.ToString(), out num3) ? 21.0 : num3;
                row6[4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[14, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                row6[5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[15, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                row6[6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[16, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                row6[8] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[19, rowindex].Value.ToString();
                row6[9] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[20, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row6[7] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[18, rowindex].Value.ToString();
                row6[10] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[21, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row6[11] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[22, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row6[12] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row6[13] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[29, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row6[14] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[30, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row6[15] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
                row6[16] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[25, rowindex].Value.ToString();
                row6[17] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[26, rowindex].Value.ToString();
                row6.EndEdit();
                break;
              case 3:
              case 5:
                // Types 3 and 5 share one field layout but write different tables: type 5 goes to
                // table 9 and type 3 to table 8.
                System.Data.DataRow row7 = this.tpgeXPDRTx.datasetXPDRTx.Tables[frmTMain.mytools.GetXPDRInterrogationType(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[2, rowindex].Value.ToString()) != 5 ? 8 : 9].Rows[0];
                row7.BeginEdit();
                row7[0] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[9, rowindex].Value.ToString(), out num1) ? (short)100 : num1;
                row7[1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[8, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row7[2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[10, rowindex].Value.ToString(), out num3) ? 2.0 : num3;
                row7[3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[11, rowindex].Value.ToString(), out num3) ? 21.0 : num3;
                row7[4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[12, rowindex].Value.ToString(), out num3) ? 2.0 : num3;
                row7[5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[14, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                row7[6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[15, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                row7[7] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[16, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
                // The fallback depends on the type. Type 5 uses 1.6, the same default as the
                // type-4 table, and type 3 uses 0.8.
                row7[8] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[17, rowindex].Value.ToString(), out num3) ? frmTMain.mytools.GetXPDRInterrogationType(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[2, rowindex].Value.ToString()) != 5 ? 0.8 : 1.6 : num3;
                row7[10] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[19, rowindex].Value.ToString();
                row7[11] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[20, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row7[9] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[18, rowindex].Value.ToString();
                row7[12] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[21, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row7[13] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[22, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row7[14] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[23, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row7[15] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row7[16] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[29, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row7[17] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[30, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row7[18] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[31, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
                row7[19] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
                row7[20] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[25, rowindex].Value.ToString();
                row7[21] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[26, rowindex].Value.ToString();
                row7[22] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[27, rowindex].Value.ToString();
                row7.EndEdit();
                break;
            }
            break;
        }
        System.Data.DataRow dataRow = this.tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0];
        dataRow.BeginEdit();
        switch (frmTMain.tpgeXPDRSDXITable.cboMode.SelectedIndex)
        {
          case 0:
            // Mode 0 records the fixed type name, matching the name used for the reply group box
            // above. Mode 1 records the row's own type text from column 2.
            dataRow[21] = frmTMain.mytools.SDXInterrogationTypeName[6];
            break;
          case 1:
            dataRow[21] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[2, rowindex].Value.ToString();
            break;
        }
        // XPDR1030BMessageModes must have an entry for every index the mode combo can report. A
        // SelectedIndex of -1 would throw here.
        dataRow[46] = frmTMain.mytools.XPDR1030BMessageModes[frmTMain.tpgeXPDRSDXITable.cboMode.SelectedIndex];
        // Columns 21, 46 and 1 are committed in their own edit before the remaining fields.
        // RowChanged listeners on table 0 therefore fire once with only these three updated, and
        // again after the second EndEdit.
        dataRow[1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[8, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
        dataRow.EndEdit();
        dataRow.BeginEdit();
        // In table 0, column 9 shares the 100 fallback used by every per-type table.
        dataRow[0] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[9, rowindex].Value.ToString(), out num1) ? (short)100 : num1;
        dataRow[2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[10, rowindex].Value.ToString(), out num3) ? 2.0 : num3;
        // In table 0, column 11 always falls back to 8.0, whichever type or mode is active.
        dataRow[3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[11, rowindex].Value.ToString(), out num3) ? 8.0 : num3;
        dataRow[4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[12, rowindex].Value.ToString(), out num3) ? 2.0 : num3;
        // Column 13 maps to index 74, not to the next index after column 12.
        dataRow[74] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[13, rowindex].Value.ToString(), out num3) ? 4.35 : num3;
        dataRow[5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[14, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
        dataRow[6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[15, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
        dataRow[7] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[16, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
        // Table 0 always uses 0.8 for column 17, whatever the type. Only the type-4 and type-5
        // tables fall back to 1.6.
        dataRow[8] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[17, rowindex].Value.ToString(), out num3) ? 0.8 : num3;
        dataRow[9] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[18, rowindex].Value.ToString();
        dataRow[10] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[19, rowindex].Value.ToString();
        dataRow[11] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[20, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
        dataRow[12] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[21, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
        dataRow[13] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[22, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
        dataRow[22] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[23, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
        dataRow[47] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
        dataRow[48] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[25, rowindex].Value.ToString();
        dataRow[49] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[26, rowindex].Value.ToString();
        dataRow[50] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[27, rowindex].Value.ToString();
        dataRow[55] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
        dataRow[56] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[29, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
        dataRow[57] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[30, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
        dataRow[58] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[31, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
        // Column 36 is read only into table 0 and falls back to 0.0.
        dataRow[71] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[36, rowindex].Value.ToString(), out num3) ? 0.0 : num3;
        // These three values come from the first row of the interrogation table's own dataset, not
        // from the selected grid row. They are the same whichever row was picked and are stored as
        // objects without parsing.
        dataRow[82] = frmTMain.tpgeXPDRSDXITable.dataSetITable.Tables[0].Rows[0][16];
        dataRow[84] = frmTMain.tpgeXPDRSDXITable.dataSetITable.Tables[0].Rows[0][17];
        dataRow[85] = frmTMain.tpgeXPDRSDXITable.dataSetITable.Tables[0].Rows[0][18];
        // Column 44 always takes the row's column-2 text, even in mode 0, where column 21 holds
        // the fixed type name instead.
        dataRow[44] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[2, rowindex].Value.ToString();
        // The raw cell object is stored here, not its text. Its ToString() is later read as a
        // boolean when the current interrogation is updated.
        dataRow[68] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[37, rowindex].Value;
        // Columns 38 and 39 fall back to 0, not the 100 used for column 9.
        dataRow[17] = (!short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[38, rowindex].Value.ToString(), out num1) ? (short)0 : num1);
        dataRow[69] = (!short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[39, rowindex].Value.ToString(), out num1) ? (short)0 : num1);
        // HexNumber with the invariant culture reads the text as plain hex digits with no "0x"
        // prefix, so "1A" gives 26. Text that fails to parse, including a value too large for an
        // int, stores 1 rather than 0.
        dataRow[45] = !int.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[5, rowindex].Value.ToString(), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out num2) ? 1 : num2;
        dataRow[18] = !int.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[4, rowindex].Value.ToString(), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out num2) ? 1 : num2;
        dataRow.EndEdit();
        // Called only after both edits on table 0 are committed, so it runs against the fully
        // updated row.
        this.tpgeXPDRTx.SetPowerDevRange();
        // Any block mode other than 0 returns here. The tables are still updated, but the current
        // interrogation is left unchanged.
        if (frmTMain.mytools.GetSDXTxBlockMode(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[1, rowindex].Value.ToString()) != 0)
          return;
        // Runs only when the block mode from column 1 is 0. Unlike the hex parse into column 45,
        // Convert.ToUInt32 with base 16 throws FormatException or OverflowException on bad text
        // instead of falling back to 1, and it also accepts a "0x" prefix. For example, "FFFFFF"
        // gives 16777215. Convert.ToBoolean accepts only "True" or "False" in any letter case and
        // throws on anything else, including an empty string.
        this.tpgeXPDRTx.UpdateCurrentInterrogation(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[3, rowindex].Value.ToString(), System.Convert.ToUInt32(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[5, rowindex].Value.ToString(), 16), System.Convert.ToBoolean(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[37, rowindex].Value.ToString()));
      }
    }
  }
}
