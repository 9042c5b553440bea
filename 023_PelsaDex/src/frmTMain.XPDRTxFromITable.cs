/*
 * Copies one row of the transmitter grid on the interrogation-table page into the single settings
 * rows held in tpgeXPDRTx.datasetXPDRTx. The mode combo decides the first step: index 0 writes one
 * fixed table, and index 1 looks up the interrogation type from the row's Name cell and writes the
 * table for that type. The Display row is then written in two separate edits,
 * tpgeXPDRTx.SetPowerDevRange runs, and, only when the row's Mode cell maps to block mode 0,
 * tpgeXPDRTx.UpdateCurrentInterrogation receives the frame text, the address and the enhanced
 * flag. Every write reads the grid through the static frmTMain.tpgeXPDRSDXITable and the helpers
 * on frmTMain.mytools, so those must be set up before the method is called.
 */
using System;
using System.Windows.Forms;
using AlvaLor;
using CYVIDOR;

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
      // Receives only the two hex parses near the end. Each of those stores 1 on failure, so
      // whatever the parse leaves in this variable after a failure is never written.
      int parsedHex = 0;
      // Shared by every floating-point cell. Each ternary reads it right after its own TryParse
      // and before the next parse, so a value from an earlier cell never reaches a later column.
      double parsedDouble = 0.0;
      // Rows[0] throws IndexOutOfRangeException on an empty table, and this read runs before the
      // row index is checked. The Display table therefore needs its row even when a negative index
      // is passed.
      System.Data.DataRow unusedDisplayRow = this.tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0];
      // A negative row index leaves every table unchanged.
      if (rowindex >= 0)
      {
        // SelectedIndex 0 and 1 choose which per-type table is written. Any other index skips that
        // step but still writes table 0.
        switch (frmTMain.tpgeXPDRSDXITable.cboMode.SelectedIndex)
        {
          // Mode 0 writes only the ModeS table, whatever type the selected row names. The per-type
          // tables keep their previous values.
          case 0:
            // Mode 0 ignores the row's own type in column 2 and always uses the fixed type name at
            // SDXInterrogationTypeName[6]. The flag is true only when the current menu's text
            // equals one of the two names exactly under CompareTo.
            this.tpgeXPDRTx.RefreshReplyGroupBox(this.FromXPDRSDX, frmTMain.collectionMenus[currentMenu].ToString().CompareTo("Pulse Settings Menu") == 0 || frmTMain.collectionMenus[currentMenu].ToString().CompareTo("Interrogation Pulse Settings Menu") == 0, frmTMain.mytools.GetXPDRInterrogationType(frmTMain.mytools.SDXInterrogationTypeName[6]));
            // Each table in datasetXPDRTx is treated as a single settings row that is overwritten
            // in place. No rows are added or removed here, so the row must already exist.
            System.Data.DataRow modeSRow = this.tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.ModeS].Rows[0];
            // Between BeginEdit and EndEdit, row events and constraint checks wait until the
            // commit. If any assignment throws, the row stays in edit mode with the fields already
            // written.
            modeSRow.BeginEdit();
            // Every read calls Value.ToString() first, so a cell whose Value is null throws before
            // TryParse runs. The defaults cover only text that fails to parse. A short parse also
            // fails outside -32768..32767, so "40000" stores 100.
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PRF] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PRF, rowindex].Value.ToString(), out parsedShort) ? (short)100 : parsedShort;
            // double.TryParse here uses the current culture. A decimal comma or point in the grid
            // is read according to the machine's regional settings, and text that does not match
            // falls back to the default.
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.Power] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Power, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            // Grid columns and table columns do not share names. Grid PSP1 goes into PSP1P2 here,
            // and only this code defines that mapping. Under a culture that uses '.' for decimals
            // and ',' for grouping, the default Float|AllowThousands style reads "0,8" as 8, not
            // 0.8.
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PSP1P2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP1, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
            // In this table grid PSP2 becomes PSP1P6 with a fallback of 3.5. The same grid cell
            // goes to PSP1P3 in the per-type tables.
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PSP1P6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP2, rowindex].Value.ToString(), out parsedDouble) ? 3.5 : parsedDouble;
            // Grid PSP3 fills PSP1SPR with a fallback of 4.75. No other table in this method uses
            // that value.
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PSP1SPR] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP3, rowindex].Value.ToString(), out parsedDouble) ? 4.75 : parsedDouble;
            // Pulse widths fall back to 0.8. For example, an empty cell stores 0.8, not 0.0.
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PWP1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP1, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PWP2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP2, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
            // Grid PWP3 is stored as PWEndP6. Its fallback of 0.5 is the only 0.5 default in the
            // method. The per-type tables use 0.8 for the same cell.
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PWEndP6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP3, rowindex].Value.ToString(), out parsedDouble) ? 0.5 : parsedDouble;
            // Columns 18, 19 and 24 through 27 are copied as text with no parsing or default, so
            // whatever the grid shows is stored as it is.
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.SLS] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLS, rowindex].Value.ToString();
            // Power deviations fall back to 0.0. Because double.TryParse accepts a sign, text such
            // as "-3" stores -3.
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.SLSPwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLSPwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            // Suppression is stored as the cell's text. An empty cell stores an empty string, not
            // a default.
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.Suppression] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Suppression, rowindex].Value.ToString();
            // The TB deviation and TB time both fall back to 0.0, in this table and in every other
            // one.
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.TBPwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBPwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.TBTime] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBTime, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            // The three pulse-level deviations map P1, P2 and P3 in the grid to P1, P2 and EndP6
            // in this table.
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PLP1PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PLP2PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PLEndP6PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            // Level cells are copied as their text, so values such as "3" and "3.0" stay distinct
            // strings in the row.
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PLP1Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1Level, rowindex].Value.ToString();
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PLP2Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2Level, rowindex].Value.ToString();
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PLEndP6Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3Level, rowindex].Value.ToString();
            // Column 13 is used only in mode 0 and table 0, both with a default of 4.35.
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PSP1P5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP5, rowindex].Value.ToString(), out parsedDouble) ? 4.35 : parsedDouble;
            // The fifth-pulse fields take their values from the grid's PWP4, PLP1Level and
            // PLP1PwrDev cells. After this edit PLP5Level therefore equals PLP1Level, and
            // PLP5PwrDev equals PLP1PwrDev.
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PWP5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP4, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PLP5Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1Level, rowindex].Value.ToString();
            modeSRow[(int)eTPGEXPDRTxModeSTableCols.PLP5PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
            // Commits every field of the ModeS row together. Column type or constraint errors that
            // were held back during the edit show up here.
            modeSRow.EndEdit();
            break;
          // Mode 1 passes the type looked up from the row's Name cell to RefreshReplyGroupBox,
          // where mode 0 passes the fixed name. The same lookup then picks the table to write.
          case 1:
            // The Name cell is read and converted to a type here, again in the switch below, and
            // twice more in the shared type 3/5 branch. Each call converts the same cell text
            // afresh.
            this.tpgeXPDRTx.RefreshReplyGroupBox(this.FromXPDRSDX, frmTMain.collectionMenus[currentMenu].ToString().CompareTo("Pulse Settings Menu") == 0 || frmTMain.collectionMenus[currentMenu].ToString().CompareTo("Interrogation Pulse Settings Menu") == 0, frmTMain.mytools.GetXPDRInterrogationType(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Name, rowindex].Value.ToString()));
            // Each interrogation type from column 2 writes its own table in datasetXPDRTx. Type 0
            // goes to 4, 1 to 7, 2 to 5, 3 to 8, 4 to 6 and 5 to 9. Any other value writes no
            // per-type table, but table 0 below is still updated.
            switch (frmTMain.mytools.GetXPDRInterrogationType(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Name, rowindex].Value.ToString()))
            {
              // Type 0 writes the ModeA table. Its layout has three pulse widths and three levels
              // but no fourth pulse and no P4 deviation.
              case 0:
                System.Data.DataRow modeARow = this.tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.ModeA].Rows[0];
                modeARow.BeginEdit();
                // PRF is parsed as a short. "250" stores 250, and "-5" stores -5 because a sign is
                // allowed. "12.5" fails and stores 100.
                modeARow[(int)eTPGEXPDRTxModeATableCols.PRF] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PRF, rowindex].Value.ToString(), out parsedShort) ? (short)100 : parsedShort;
                // For type 0 only, column 8 falls back to -20.0. Every other table uses 0.0 for
                // this column.
                modeARow[(int)eTPGEXPDRTxModeATableCols.Power] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Power, rowindex].Value.ToString(), out parsedDouble) ? -20.0 : parsedDouble;
                // PSP1 falls back to 2.0 in every table that takes it, including Display.
                modeARow[(int)eTPGEXPDRTxModeATableCols.PSP1P2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP1, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                // The column-11 default depends on the type: 3.5 in mode 0, 8.0 for types 0, 2 and
                // 4, and 21.0 for types 1, 3 and 5.
                modeARow[(int)eTPGEXPDRTxModeATableCols.PSP1P3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP2, rowindex].Value.ToString(), out parsedDouble) ? 8.0 : parsedDouble;
                // The three pulse widths all fall back to 0.8 in this layout.
                modeARow[(int)eTPGEXPDRTxModeATableCols.PWP1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP1, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeARow[(int)eTPGEXPDRTxModeATableCols.PWP2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP2, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeARow[(int)eTPGEXPDRTxModeATableCols.PWP3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP3, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                // Column 19 is stored one index after column 18 even though it is written first.
                // The write order within an edit does not matter, because nothing is committed
                // until EndEdit.
                modeARow[(int)eTPGEXPDRTxModeATableCols.SLS] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLS, rowindex].Value.ToString();
                // SLSPwrDev is parsed while SLS is copied as text, so the two halves of the
                // side-lobe setting get different treatment.
                modeARow[(int)eTPGEXPDRTxModeATableCols.SLSPwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLSPwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeARow[(int)eTPGEXPDRTxModeATableCols.Suppression] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Suppression, rowindex].Value.ToString();
                modeARow[(int)eTPGEXPDRTxModeATableCols.TBPwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBPwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeARow[(int)eTPGEXPDRTxModeATableCols.TBTime] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBTime, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                // The level deviations for pulses 1 to 3 fall back to 0.0. A fourth one exists
                // only in the type 2, 3, 4 and 5 layouts.
                modeARow[(int)eTPGEXPDRTxModeATableCols.PLP1PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeARow[(int)eTPGEXPDRTxModeATableCols.PLP2PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeARow[(int)eTPGEXPDRTxModeATableCols.PLP3PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                // Each of the three levels is stored as text, matching the Display table.
                modeARow[(int)eTPGEXPDRTxModeATableCols.PLP1Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1Level, rowindex].Value.ToString();
                modeARow[(int)eTPGEXPDRTxModeATableCols.PLP2Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2Level, rowindex].Value.ToString();
                modeARow[(int)eTPGEXPDRTxModeATableCols.PLP3Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3Level, rowindex].Value.ToString();
                // Commits the ModeA row as a whole. If an assignment above had thrown, this line
                // would not run and the row would stay in edit mode.
                modeARow.EndEdit();
                break;
              // Type 2 writes the ModeAAllCall table. It takes the same grid cells as type 4 and
              // differs only in the PWP4 fallback.
              case 2:
                System.Data.DataRow modeAAllCallRow = this.tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.ModeAAllCall].Rows[0];
                modeAAllCallRow.BeginEdit();
                // PRF shares the 100 fallback with every other table.
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PRF] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PRF, rowindex].Value.ToString(), out parsedShort) ? (short)100 : parsedShort;
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.Power] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Power, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PSP1P2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP1, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                // PSP2 falls back to 8.0 here, as it does for types 0 and 4.
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PSP1P3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP2, rowindex].Value.ToString(), out parsedDouble) ? 8.0 : parsedDouble;
                // Types 2, 3, 4 and 5 also take columns 12, 17, 23, 27 and 31, so their tables
                // have a longer layout. The indices from column 9 onward are shifted relative to
                // types 0 and 1.
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PSP3P4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP3, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                // Widths 1 to 3 fall back to 0.8, as in the shorter layouts.
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PWP1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP1, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PWP2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP2, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PWP3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP3, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                // For type 2 the fourth pulse width falls back to 0.8, while the type-4 table
                // below uses 1.6 for the same cell.
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PWP4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP4, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.SLS] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLS, rowindex].Value.ToString();
                // Side-lobe deviation, parsed with the 0.0 fallback.
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.SLSPwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLSPwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.Suppression] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Suppression, rowindex].Value.ToString();
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.TBPwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBPwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.TBTime] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBTime, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                // P4PwrDev appears only in the longer layouts and in Display. Types 0 and 1 never
                // store it in a per-type table.
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.P4PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.P4PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PLP1PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PLP2PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PLP3PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                // The fourth level deviation also falls back to 0.0.
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PLP4PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP4PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PLP1Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1Level, rowindex].Value.ToString();
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PLP2Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2Level, rowindex].Value.ToString();
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PLP3Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3Level, rowindex].Value.ToString();
                // The fourth level is copied as text, completing the four-level layout.
                modeAAllCallRow[(int)eTPGEXPDRTxModeAAllCallTableCols.PLP4Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP4Level, rowindex].Value.ToString();
                // Commits the ModeAAllCall row.
                modeAAllCallRow.EndEdit();
                break;
              // Type 4 writes the ModeAModeS table with the same field set as type 2.
              case 4:
                System.Data.DataRow modeAModeSRow = this.tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.ModeAModeS].Rows[0];
                modeAModeSRow.BeginEdit();
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PRF] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PRF, rowindex].Value.ToString(), out parsedShort) ? (short)100 : parsedShort;
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.Power] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Power, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PSP1P2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP1, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PSP1P3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP2, rowindex].Value.ToString(), out parsedDouble) ? 8.0 : parsedDouble;
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PSP3P4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP3, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PWP1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP1, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PWP2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP2, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PWP3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP3, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                // Here the fourth pulse width falls back to 1.6, double the 0.8 used for widths 1
                // to 3.
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PWP4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP4, rowindex].Value.ToString(), out parsedDouble) ? 1.6 : parsedDouble;
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.SLS] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLS, rowindex].Value.ToString();
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.SLSPwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLSPwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.Suppression] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Suppression, rowindex].Value.ToString();
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.TBPwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBPwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.TBTime] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBTime, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                // The P4 deviation falls back to 0.0.
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.P4PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.P4PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PLP1PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PLP2PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PLP3PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PLP4PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP4PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PLP1Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1Level, rowindex].Value.ToString();
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PLP2Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2Level, rowindex].Value.ToString();
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PLP3Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3Level, rowindex].Value.ToString();
                modeAModeSRow[(int)eTPGEXPDRTxModeAModeSTableCols.PLP4Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP4Level, rowindex].Value.ToString();
                // Commits the ModeAModeS row.
                modeAModeSRow.EndEdit();
                break;
              // A switch chooses its case by value, so placing case 1 after case 4 does not change
              // which branch runs.
              case 1:
                System.Data.DataRow modeCRow = this.tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.ModeC].Rows[0];
                modeCRow.BeginEdit();
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.PRF] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PRF, rowindex].Value.ToString(), out parsedShort) ? (short)100 : parsedShort;
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.Power] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Power, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.PSP1P2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP1, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                // For type 1, PSP2 falls back to 21.0 rather than the 8.0 used for type 0.
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.PSP1P3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP2, rowindex].Value.ToString(), out parsedDouble) ? 21.0 : parsedDouble;
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.PWP1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP1, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.PWP2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP2, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.PWP3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP3, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                // SLS text is copied as it stands.
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.SLS] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLS, rowindex].Value.ToString();
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.SLSPwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLSPwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.Suppression] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Suppression, rowindex].Value.ToString();
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.TBPwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBPwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.TBTime] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBTime, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                // The same three level deviations as the type-0 layout.
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.PLP1PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.PLP2PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.PLP3PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.PLP1Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1Level, rowindex].Value.ToString();
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.PLP2Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2Level, rowindex].Value.ToString();
                modeCRow[(int)eTPGEXPDRTxModeCTableCols.PLP3Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3Level, rowindex].Value.ToString();
                // Commits the ModeC row.
                modeCRow.EndEdit();
                break;
              // The empty case 3 label falls through to case 5, so both types run one body.
              case 3:
              case 5:
                // Types 3 and 5 share one field layout but write different tables: type 5 goes to
                // table 9 and type 3 to table 8.
                System.Data.DataRow modeCAllCallRow = this.tpgeXPDRTx.datasetXPDRTx.Tables[frmTMain.mytools.GetXPDRInterrogationType(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Name, rowindex].Value.ToString()) != 5 ? 8 : 9].Rows[0];
                modeCAllCallRow.BeginEdit();
                // From here on, fields are addressed by position 0 to 22, so these numbers must
                // follow the column order of tables 8 and 9. Position 0 receives a short, like the
                // PRF column elsewhere.
                modeCAllCallRow[0] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PRF, rowindex].Value.ToString(), out parsedShort) ? (short)100 : parsedShort;
                modeCAllCallRow[1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Power, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCAllCallRow[2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP1, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                // Like type 1, these types fall back to 21.0 for PSP2.
                modeCAllCallRow[3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP2, rowindex].Value.ToString(), out parsedDouble) ? 21.0 : parsedDouble;
                // PSP3 sits at position 4 with a 2.0 fallback, as in the type 2 and 4 tables.
                modeCAllCallRow[4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP3, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
                modeCAllCallRow[5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP1, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeCAllCallRow[6] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP2, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                modeCAllCallRow[7] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP3, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
                // The fallback depends on the type. Type 5 uses 1.6, the same default as the
                // type-4 table, and type 3 uses 0.8.
                modeCAllCallRow[8] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP4, rowindex].Value.ToString(), out parsedDouble) ? frmTMain.mytools.GetXPDRInterrogationType(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Name, rowindex].Value.ToString()) != 5 ? 0.8 : 1.6 : parsedDouble;
                // SLS goes to position 10 while Suppression goes to 9 two lines below, so in this
                // layout suppression comes before SLS.
                modeCAllCallRow[10] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLS, rowindex].Value.ToString();
                modeCAllCallRow[11] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLSPwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                // Suppression fills position 9, the gap left between the fourth pulse width at 8
                // and SLS at 10.
                modeCAllCallRow[9] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Suppression, rowindex].Value.ToString();
                // Positions 12 and 13 hold the TB deviation and TB time, both falling back to 0.0.
                modeCAllCallRow[12] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBPwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCAllCallRow[13] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBTime, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                // Positions 14 to 18 hold the P4 deviation and then the four level deviations, in
                // that order.
                modeCAllCallRow[14] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.P4PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCAllCallRow[15] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCAllCallRow[16] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCAllCallRow[17] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                modeCAllCallRow[18] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP4PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
                // Positions 19 to 22 take the four level texts, completing the 23-field layout.
                modeCAllCallRow[19] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1Level, rowindex].Value.ToString();
                modeCAllCallRow[20] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2Level, rowindex].Value.ToString();
                modeCAllCallRow[21] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3Level, rowindex].Value.ToString();
                modeCAllCallRow[22] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP4Level, rowindex].Value.ToString();
                // Commits the type 3/5 row.
                modeCAllCallRow.EndEdit();
                break;
            }
            // Ends mode 1. A type that matches none of the inner cases reaches this point without
            // writing any per-type table.
            break;
        }
        // Gets the same Display row that was read at the top of the method, so the index check
        // guards nothing about its existence.
        System.Data.DataRow displayRow = this.tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0];
        displayRow.BeginEdit();
        // SelectedIndex is read again here. Any value other than 0 or 1 leaves the Mode column as
        // it was.
        switch (frmTMain.tpgeXPDRSDXITable.cboMode.SelectedIndex)
        {
          case 0:
            // Mode 0 records the fixed type name, matching the name used for the reply group box
            // above. Mode 1 records the row's own type text from column 2.
            displayRow[(int)eTPGEXPDRTxDisplayTableCols.Mode] = frmTMain.mytools.SDXInterrogationTypeName[6];
            // Ends mode 0's name assignment.
            break;
          case 1:
            // For mode 1 the Mode column receives the raw Name text, not the converted type
            // number.
            displayRow[(int)eTPGEXPDRTxDisplayTableCols.Mode] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Name, rowindex].Value.ToString();
            break;
        }
        // XPDR1030BMessageModes must have an entry for every index the mode combo can report. A
        // SelectedIndex of -1 would throw here.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.InterrogationMode] = frmTMain.mytools.XPDR1030BMessageModes[frmTMain.tpgeXPDRSDXITable.cboMode.SelectedIndex];
        // Columns 21, 46 and 1 are committed in their own edit before the remaining fields.
        // RowChanged listeners on table 0 therefore fire once with only these three updated, and
        // again after the second EndEdit.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.Power] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Power, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        // This first commit ends the edit that holds Mode, InterrogationMode and Power.
        displayRow.EndEdit();
        // Opens the second edit on the same row. Every remaining column is committed together at
        // its EndEdit.
        displayRow.BeginEdit();
        // In table 0, column 9 shares the 100 fallback used by every per-type table.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PRF] = !short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PRF, rowindex].Value.ToString(), out parsedShort) ? (short)100 : parsedShort;
        // PSP1 falls back to 2.0, the same as in every per-type table.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PSP1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP1, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
        // In table 0, column 11 always falls back to 8.0, whichever type or mode is active.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PSP2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP2, rowindex].Value.ToString(), out parsedDouble) ? 8.0 : parsedDouble;
        // PSP3 falls back to 2.0 here, unlike the ModeS table, which uses 4.75 for the same grid
        // cell.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PSP3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP3, rowindex].Value.ToString(), out parsedDouble) ? 2.0 : parsedDouble;
        // Column 13 maps to index 74, not to the next index after column 12.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PSP5] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP5, rowindex].Value.ToString(), out parsedDouble) ? 4.35 : parsedDouble;
        // Widths 1 to 3 fall back to 0.8.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PWP1] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP1, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PWP2] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP2, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PWP3] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP3, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
        // Table 0 always uses 0.8 for column 17, whatever the type. Only the type-4 and type-5
        // tables fall back to 1.6.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PWP4] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP4, rowindex].Value.ToString(), out parsedDouble) ? 0.8 : parsedDouble;
        // Suppression and SLS are copied as their text, in either order, since both are committed
        // at the same EndEdit.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.Suppression] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Suppression, rowindex].Value.ToString();
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.SLS] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLS, rowindex].Value.ToString();
        // Side-lobe deviation with the usual 0.0 fallback.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.SLSPwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLSPwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.TBPwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBPwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.TBTime] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBTime, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        // Display stores the P4 deviation whatever the type. For a type-0 or type-1 row this is
        // the only place the cell is kept.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.P4PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.P4PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        // All four level texts are copied. For types 0 and 1 the fourth level lands only here.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PLP1Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1Level, rowindex].Value.ToString();
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PLP2Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2Level, rowindex].Value.ToString();
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PLP3Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3Level, rowindex].Value.ToString();
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PLP4Level] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP4Level, rowindex].Value.ToString();
        // Deviations for levels 1 to 4 fall back to 0.0, matching the per-type tables.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PLP1PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PLP2PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PLP3PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PLP4PwrDev] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP4PwrDev, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        // Column 36 is read only into table 0 and falls back to 0.0.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.PulseWidth] = !double.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PulseWidth, rowindex].Value.ToString(), out parsedDouble) ? 0.0 : parsedDouble;
        // These three values come from the first row of the interrogation table's own dataset, not
        // from the selected grid row. They are the same whichever row was picked and are stored as
        // objects without parsing.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.Frequency] = frmTMain.tpgeXPDRSDXITable.dataSetITable.Tables[(int)eXPDRSDXITableDataSetTables.Display].Rows[0][(int)eXPDRSDXITableDisplayTableCols.Frequency];
        // Cable loss is copied from the same first Display row of the interrogation table's
        // dataset. DBNull is stored unchanged if that cell is empty.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.CableLoss] = frmTMain.tpgeXPDRSDXITable.dataSetITable.Tables[(int)eXPDRSDXITableDataSetTables.Display].Rows[0][(int)eXPDRSDXITableDisplayTableCols.CableLoss];
        // The source column is named CableLossBot and the target CableLossBottom. Only this line
        // ties the two together.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.CableLossBottom] = frmTMain.tpgeXPDRSDXITable.dataSetITable.Tables[(int)eXPDRSDXITableDataSetTables.Display].Rows[0][(int)eXPDRSDXITableDisplayTableCols.CableLossBot];
        // Column 44 always takes the row's column-2 text, even in mode 0, where column 21 holds
        // the fixed type name instead.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.MaskName] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Name, rowindex].Value.ToString();
        // The raw cell object is stored here, not its text. Its ToString() is later read as a
        // boolean when the current interrogation is updated.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.ElementaryEnhanced] = frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.ElemEnhanced, rowindex].Value;
        // Columns 38 and 39 fall back to 0, not the 100 used for column 9.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.BDS] = (!short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.BDS, rowindex].Value.ToString(), out parsedShort) ? (short)0 : parsedShort);
        // The IIS column falls back to 0. For example, "3" stores 3 and an empty cell stores 0.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.IIS] = (!short.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.IIS, rowindex].Value.ToString(), out parsedShort) ? (short)0 : parsedShort);
        // HexNumber with the invariant culture reads the text as plain hex digits with no "0x"
        // prefix, so "1A" gives 26. Text that fails to parse, including a value too large for an
        // int, stores 1 rather than 0.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.AAInt] = !int.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.AAInt, rowindex].Value.ToString(), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out parsedHex) ? 1 : parsedHex;
        // MSAddress is read from the AAOrig cell while AAInt fills the column above. Under
        // HexNumber an eight-digit value sets the sign bit, so "FFFFFFFF" parses to -1 instead of
        // failing. Nine or more significant digits fail and store 1.
        displayRow[(int)eTPGEXPDRTxDisplayTableCols.MSAddress] = !int.TryParse(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.AAOrig, rowindex].Value.ToString(), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out parsedHex) ? 1 : parsedHex;
        // Both edits on Display are committed here, before the Convert calls further down. An
        // exception from those calls therefore leaves every table update in place.
        displayRow.EndEdit();
        // Called only after both edits on table 0 are committed, so it runs against the fully
        // updated row.
        this.tpgeXPDRTx.SetPowerDevRange();
        // Any block mode other than 0 returns here. The tables are still updated, but the current
        // interrogation is left unchanged.
        if (frmTMain.mytools.GetSDXTxBlockMode(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Mode, rowindex].Value.ToString()) != 0)
          return;
        // Runs only when the block mode from column 1 is 0. Unlike the hex parse into column 45,
        // Convert.ToUInt32 with base 16 throws FormatException or OverflowException on bad text
        // instead of falling back to 1, and it also accepts a "0x" prefix. For example, "FFFFFF"
        // gives 16777215. Convert.ToBoolean accepts only "True" or "False" in any letter case and
        // throws on anything else, including an empty string.
        this.tpgeXPDRTx.UpdateCurrentInterrogation(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Frame, rowindex].Value.ToString(), System.Convert.ToUInt32(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.AAInt, rowindex].Value.ToString(), 16), System.Convert.ToBoolean(frmTMain.tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.ElemEnhanced, rowindex].Value.ToString()));
      }
    }
  }
}
