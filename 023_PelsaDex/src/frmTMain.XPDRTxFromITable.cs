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
      short parsedShort = 0;
      int parsedHex = 0;
      double parsedDouble = 0.0;
      System.Data.DataRow unusedDisplayRow = this.tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0];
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
            System.Data.DataRow modeSRow = this.tpgeXPDRTx.datasetXPDRTx.Tables[10].Rows[0];
            // Between BeginEdit and EndEdit, row events and constraint checks wait until the
            // commit. If any assignment throws, the row stays in edit mode with the fields already
            // written.
            modeSRow.BeginEdit();
            // Every read calls Value.ToString() first, so a cell whose Value is null throws before
            // TryParse runs. The defaults cover only text that fails to parse. A short parse also
            // fails outside -32768..32767, so "40000" stores 100.
            modeSRow[0] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[9, rowindex].Value.ToString(), out parsedShort) ? (short)100 : parsedShort;
            // double.TryParse here uses the current culture. A decimal comma or point in the grid
            // is read according to the machine's regional settings, and text that does not match
            // falls back to the default.
            modeSRow[1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[8, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            modeSRow[2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[10, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
            modeSRow[3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[11, rowindex].Value.ToString(), out parsedDouble) ? 3.5 : parsedDouble;
            modeSRow[4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[12, rowindex].Value.ToString(), out parsedDouble) ? 4.75 : parsedDouble;
            modeSRow[5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[14, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
            modeSRow[6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[15, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
            modeSRow[7] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[16, rowindex].Value.ToString(), out parsedDouble) ? 0.5 : parsedDouble;
            // Columns 18, 19 and 24 through 27 are copied as text with no parsing or default, so
            // whatever the grid shows is stored as it is.
            modeSRow[9] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[19, rowindex].Value.ToString();
            modeSRow[10] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[20, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            modeSRow[8] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[18, rowindex].Value.ToString();
            modeSRow[11] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[21, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            modeSRow[12] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[22, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            modeSRow[18] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            modeSRow[19] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[29, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            modeSRow[20] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[30, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            modeSRow[21] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
            modeSRow[22] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[25, rowindex].Value.ToString();
            modeSRow[23] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[26, rowindex].Value.ToString();
            // Column 13 is used only in mode 0 and table 0, both with a default of 4.35.
            modeSRow[24] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[13, rowindex].Value.ToString(), out parsedDouble) ? 4.35 : parsedDouble;
            modeSRow[25] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[17, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
            modeSRow[27] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
            modeSRow[26] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            modeSRow.EndEdit();
            break;
          case 1:
            this.tpgeXPDRTx.RefreshReplyGroupBox(this.FromXPDRSDX, frmTMain.collectionMenus[currentMenu].ToString().CompareTo("Pulse Settings Menu") == 0 || frmTMain.collectionMenus[currentMenu].ToString().CompareTo("Interrogation Pulse Settings Menu") == 0, frmTMain.mytools.GetXPDRInterrogationType(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[2, rowindex].Value.ToString()));
            // Each interrogation type from column 2 writes its own table in datasetXPDRTx. Type 0
            // goes to 4, 1 to 7, 2 to 5, 3 to 8, 4 to 6 and 5 to 9. Any other value writes no
            // per-type table, but table 0 below is still updated.
            switch (frmTMain.mytools.GetXPDRInterrogationType(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[2, rowindex].Value.ToString()))
            {
              case 0:
                System.Data.DataRow modeARow = this.tpgeXPDRTx.datasetXPDRTx.Tables[4].Rows[0];
                modeARow.BeginEdit();
                modeARow[0] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[9, rowindex].Value.ToString(), out parsedShort) ? (short)100 : parsedShort;
                // For type 0 only, column 8 falls back to -20.0. Every other table uses 0.0 for
                // this column.
                modeARow[1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[8, rowindex].Value.ToString(), out parsedDouble) ? -20.0 : parsedDouble;
                modeARow[2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[10, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                // The column-11 default depends on the type: 3.5 in mode 0, 8.0 for types 0, 2 and
                // 4, and 21.0 for types 1, 3 and 5.
                modeARow[3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[11, rowindex].Value.ToString(), out parsedDouble) ? 8.0 : parsedDouble;
                modeARow[4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[14, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeARow[5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[15, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeARow[6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[16, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                // Column 19 is stored one index after column 18 even though it is written first.
                // The write order within an edit does not matter, because nothing is committed
                // until EndEdit.
                modeARow[8] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[19, rowindex].Value.ToString();
                modeARow[9] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[20, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeARow[7] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[18, rowindex].Value.ToString();
                modeARow[10] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[21, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeARow[11] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[22, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeARow[12] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeARow[13] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[29, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeARow[14] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[30, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeARow[15] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
                modeARow[16] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[25, rowindex].Value.ToString();
                modeARow[17] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[26, rowindex].Value.ToString();
                modeARow.EndEdit();
                break;
              case 2:
                System.Data.DataRow modeAAllCallRow = this.tpgeXPDRTx.datasetXPDRTx.Tables[5].Rows[0];
                modeAAllCallRow.BeginEdit();
                modeAAllCallRow[0] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[9, rowindex].Value.ToString(), out parsedShort) ? (short)100 : parsedShort;
                modeAAllCallRow[1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[8, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[10, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                modeAAllCallRow[3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[11, rowindex].Value.ToString(), out parsedDouble) ? 8.0 : parsedDouble;
                // Types 2, 3, 4 and 5 also take columns 12, 17, 23, 27 and 31, so their tables
                // have a longer layout. The indices from column 9 onward are shifted relative to
                // types 0 and 1.
                modeAAllCallRow[4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[12, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                modeAAllCallRow[5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[14, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeAAllCallRow[6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[15, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeAAllCallRow[7] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[16, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeAAllCallRow[8] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[17, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeAAllCallRow[10] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[19, rowindex].Value.ToString();
                modeAAllCallRow[11] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[20, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[9] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[18, rowindex].Value.ToString();
                modeAAllCallRow[12] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[21, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[13] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[22, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[14] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[23, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[15] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[16] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[29, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[17] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[30, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[18] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[31, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[19] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
                modeAAllCallRow[20] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[25, rowindex].Value.ToString();
                modeAAllCallRow[21] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[26, rowindex].Value.ToString();
                modeAAllCallRow[22] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[27, rowindex].Value.ToString();
                modeAAllCallRow.EndEdit();
                break;
              case 4:
                System.Data.DataRow modeAModeSRow = this.tpgeXPDRTx.datasetXPDRTx.Tables[6].Rows[0];
                modeAModeSRow.BeginEdit();
                modeAModeSRow[0] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[9, rowindex].Value.ToString(), out parsedShort) ? (short)100 : parsedShort;
                modeAModeSRow[1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[8, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[10, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                modeAModeSRow[3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[11, rowindex].Value.ToString(), out parsedDouble) ? 8.0 : parsedDouble;
                modeAModeSRow[4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[12, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                modeAModeSRow[5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[14, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeAModeSRow[6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[15, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeAModeSRow[7] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[16, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeAModeSRow[8] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[17, rowindex].Value.ToString(), out parsedDouble) ? 1.6 : parsedDouble;
                modeAModeSRow[10] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[19, rowindex].Value.ToString();
                modeAModeSRow[11] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[20, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[9] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[18, rowindex].Value.ToString();
                modeAModeSRow[12] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[21, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[13] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[22, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[14] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[23, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[15] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[16] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[29, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[17] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[30, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[18] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[31, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[19] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
                modeAModeSRow[20] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[25, rowindex].Value.ToString();
                modeAModeSRow[21] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[26, rowindex].Value.ToString();
                modeAModeSRow[22] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[27, rowindex].Value.ToString();
                modeAModeSRow.EndEdit();
                break;
              case 1:
                System.Data.DataRow modeCRow = this.tpgeXPDRTx.datasetXPDRTx.Tables[7].Rows[0];
                modeCRow.BeginEdit();
                modeCRow[0] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[9, rowindex].Value.ToString(), out parsedShort) ? (short)100 : parsedShort;
                modeCRow[1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[8, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCRow[2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[10, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                modeCRow[3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[11, rowindex].Value.ToString(), out parsedDouble) ? 21.0 : parsedDouble;
                modeCRow[4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[14, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeCRow[5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[15, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeCRow[6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[16, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeCRow[8] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[19, rowindex].Value.ToString();
                modeCRow[9] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[20, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCRow[7] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[18, rowindex].Value.ToString();
                modeCRow[10] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[21, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCRow[11] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[22, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCRow[12] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCRow[13] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[29, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCRow[14] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[30, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCRow[15] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
                modeCRow[16] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[25, rowindex].Value.ToString();
                modeCRow[17] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[26, rowindex].Value.ToString();
                modeCRow.EndEdit();
                break;
              case 3:
              case 5:
                // Types 3 and 5 share one field layout but write different tables: type 5 goes to
                // table 9 and type 3 to table 8.
                System.Data.DataRow modeCAllCallRow = this.tpgeXPDRTx.datasetXPDRTx.Tables[frmTMain.mytools.GetXPDRInterrogationType(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[2, rowindex].Value.ToString()) != 5 ? 8 : 9].Rows[0];
                modeCAllCallRow.BeginEdit();
                modeCAllCallRow[0] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[9, rowindex].Value.ToString(), out parsedShort) ? (short)100 : parsedShort;
                modeCAllCallRow[1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[8, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCAllCallRow[2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[10, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                modeCAllCallRow[3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[11, rowindex].Value.ToString(), out parsedDouble) ? 21.0 : parsedDouble;
                modeCAllCallRow[4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[12, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                modeCAllCallRow[5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[14, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeCAllCallRow[6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[15, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeCAllCallRow[7] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[16, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                // The fallback depends on the type. Type 5 uses 1.6, the same default as the
                // type-4 table, and type 3 uses 0.8.
                modeCAllCallRow[8] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[17, rowindex].Value.ToString(), out parsedDouble) ? frmTMain.mytools.GetXPDRInterrogationType(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[2, rowindex].Value.ToString()) != 5 ? 0.8 : 1.6 : parsedDouble;
                modeCAllCallRow[10] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[19, rowindex].Value.ToString();
                modeCAllCallRow[11] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[20, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCAllCallRow[9] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[18, rowindex].Value.ToString();
                modeCAllCallRow[12] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[21, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCAllCallRow[13] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[22, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCAllCallRow[14] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[23, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCAllCallRow[15] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCAllCallRow[16] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[29, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCAllCallRow[17] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[30, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCAllCallRow[18] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[31, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCAllCallRow[19] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
                modeCAllCallRow[20] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[25, rowindex].Value.ToString();
                modeCAllCallRow[21] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[26, rowindex].Value.ToString();
                modeCAllCallRow[22] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[27, rowindex].Value.ToString();
                modeCAllCallRow.EndEdit();
                break;
            }
            break;
        }
        System.Data.DataRow displayRow = this.tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0];
        displayRow.BeginEdit();
        switch (frmTMain.tpgeXPDRSDXITable.cboMode.SelectedIndex)
        {
          case 0:
            // Mode 0 records the fixed type name, matching the name used for the reply group box
            // above. Mode 1 records the row's own type text from column 2.
            displayRow[21] = frmTMain.mytools.SDXInterrogationTypeName[6];
            break;
          case 1:
            displayRow[21] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[2, rowindex].Value.ToString();
            break;
        }
        // XPDR1030BMessageModes must have an entry for every index the mode combo can report. A
        // SelectedIndex of -1 would throw here.
        displayRow[46] = frmTMain.mytools.XPDR1030BMessageModes[frmTMain.tpgeXPDRSDXITable.cboMode.SelectedIndex];
        // Columns 21, 46 and 1 are committed in their own edit before the remaining fields.
        // RowChanged listeners on table 0 therefore fire once with only these three updated, and
        // again after the second EndEdit.
        displayRow[1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[8, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        displayRow.EndEdit();
        displayRow.BeginEdit();
        // In table 0, column 9 shares the 100 fallback used by every per-type table.
        displayRow[0] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[9, rowindex].Value.ToString(), out parsedShort) ? (short)100 : parsedShort;
        displayRow[2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[10, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
        // In table 0, column 11 always falls back to 8.0, whichever type or mode is active.
        displayRow[3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[11, rowindex].Value.ToString(), out parsedDouble) ? 8.0 : parsedDouble;
        displayRow[4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[12, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
        // Column 13 maps to index 74, not to the next index after column 12.
        displayRow[74] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[13, rowindex].Value.ToString(), out parsedDouble) ? 4.35 : parsedDouble;
        displayRow[5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[14, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
        displayRow[6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[15, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
        displayRow[7] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[16, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
        // Table 0 always uses 0.8 for column 17, whatever the type. Only the type-4 and type-5
        // tables fall back to 1.6.
        displayRow[8] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[17, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
        displayRow[9] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[18, rowindex].Value.ToString();
        displayRow[10] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[19, rowindex].Value.ToString();
        displayRow[11] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[20, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        displayRow[12] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[21, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        displayRow[13] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[22, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        displayRow[22] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[23, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        displayRow[47] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[24, rowindex].Value.ToString();
        displayRow[48] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[25, rowindex].Value.ToString();
        displayRow[49] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[26, rowindex].Value.ToString();
        displayRow[50] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[27, rowindex].Value.ToString();
        displayRow[55] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[28, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        displayRow[56] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[29, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        displayRow[57] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[30, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        displayRow[58] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[31, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        // Column 36 is read only into table 0 and falls back to 0.0.
        displayRow[71] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[36, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        // These three values come from the first row of the interrogation table's own dataset, not
        // from the selected grid row. They are the same whichever row was picked and are stored as
        // objects without parsing.
        displayRow[82] = frmTMain.tpgeXPDRSDXITable.dataSetITable.Tables[0].Rows[0][16];
        displayRow[84] = frmTMain.tpgeXPDRSDXITable.dataSetITable.Tables[0].Rows[0][17];
        displayRow[85] = frmTMain.tpgeXPDRSDXITable.dataSetITable.Tables[0].Rows[0][18];
        // Column 44 always takes the row's column-2 text, even in mode 0, where column 21 holds
        // the fixed type name instead.
        displayRow[44] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[2, rowindex].Value.ToString();
        // The raw cell object is stored here, not its text. Its ToString() is later read as a
        // boolean when the current interrogation is updated.
        displayRow[68] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[37, rowindex].Value;
        // Columns 38 and 39 fall back to 0, not the 100 used for column 9.
        displayRow[17] = (!short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[38, rowindex].Value.ToString(), out parsedShort) ? (short)0 : parsedShort);
        displayRow[69] = (!short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[39, rowindex].Value.ToString(), out parsedShort) ? (short)0 : parsedShort);
        // HexNumber with the invariant culture reads the text as plain hex digits with no "0x"
        // prefix, so "1A" gives 26. Text that fails to parse, including a value too large for an
        // int, stores 1 rather than 0.
        displayRow[45] = !int.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[5, rowindex].Value.ToString(), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out parsedHex) ? 1 : parsedHex;
        displayRow[18] = !int.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[4, rowindex].Value.ToString(), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out parsedHex) ? 1 : parsedHex;
        displayRow.EndEdit();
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
