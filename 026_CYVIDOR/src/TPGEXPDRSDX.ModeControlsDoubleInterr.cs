/*
 * Copies per-mode interrogation parameters from the mode tables of dataSetSDX into the single
 * settings row (table 0, row 0), and builds and maintains the two-row double-interrogation table
 * (table 13) together with the dgdTransmitter grid that shows it. Table 13 is filled either from
 * scratch (CreateDBLInterr through SetDBLDataRow) or from the first two rows of table 17
 * (ImportInterrFromITableToDouble). PopulateDBLInterrGrid, SetDBLDelay and
 * UpdateDoubleInterrogationPower work on whatever table 13 already holds, so one of those builders
 * runs first. The grid refresh also updates the shared fields TypeTableEntry, PeriodicQueriesRate
 * and ModeSSyncEntry from the flagged top row. The block-transmit part keeps message times in
 * table 14 and its settings in table 15.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Linq;
using System.Linq;
using System.Xml.Schema;
using System.Globalization;
using DorbeVan;
using uctrlScope;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using containers = DorbeVan;
using TPGEUtilities;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using BetterComboBox;
using CYVIDOR.Properties;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        /// <summary>
        /// Resets only the reply and double-interrogation display controls, setting numeric
        /// counters to 0 and text fields to empty; no dataset table is touched.
        /// </summary>
        public void InitializeIntRplCnts()
        {
            numReplyTPRF.Value = 0;
            numReplyBPRF.Value = 0;
            txtReplyTPRF.Text = "";
            txtReplyBPRF.Text = "";
            numReplyMSTPRF.Value = 0;
            numReplyMSBPRF.Value = 0;
            numReplyMSTPerc.Value = 0;
            numReplyMSBPerc.Value = 0;
            txtReplyDelayMS.Text = "";
            txtReplyJitterMS.Text = "";
            numReplyTModeC.Value = 0;
            numReplyBModeC.Value = 0;
            txtReplyTModeC.Text = "";
            txtReplyBModeC.Text = "";
            numReplyTModeS.Value = 0;
            numReplyBModeS.Value = 0;
            txtReplyTModeS.Text = "";
            txtReplyBModeS.Text = "";
            txtReplyContent.Text = "";
            txtReplayDelay.Text = "";
            txtReplyJitter.Text = "";
            txtRCModeACode.Text = "";
            numDBLInterrMC.Value = 0;
            numDBLInterrMS.Value = 0;
            numDBLRplyMC.Value = 0;
            numDBLRplyMS.Value = 0;
            txtDBLReplyDelay.Text = "";
            txtDBLReplyJitter.Text = "";
            // Runs last so that visibility is worked out from the values just cleared.
            ReplyInfoVisibility();
         }

    /// <summary>
    /// The mode byte picks the source table for table 0 row 0: 0 uses table 4, 1 uses table 7, 2
    /// uses table 5, 3 uses table 8, 4 uses table 6, 5 uses table 9, 6 uses table 10, and 7 through
    /// 10 use table 1. Mode 11 rebuilds table 18 instead, and any other value leaves every table
    /// unchanged. Each source table and table 0 must already have a row 0, otherwise Rows[0]
    /// throws.
    /// </summary>
    public void SetControlsByMode(Byte mode)
    {
      DataRow drow1 = dataSetSDX.Tables[0].Rows[0];
      switch (mode)
      {
        // Tables 4 and 7 share a short layout: source columns 2–6 go to target columns 2, 3, 5, 6
        // and 7, skipping 4, and source columns 12–17 go to 30–32 and 26–28. Target columns 4, 8,
        // 29 and 33 keep their previous values.
        case 0:
        // BeginEdit holds the DataRow's change events and constraint checks until EndEdit, so the
        // row is updated as one edit rather than cell by cell.
        drow1.BeginEdit();
        drow1[2] = dataSetSDX.Tables[4].Rows[0][2];
        drow1[3] = dataSetSDX.Tables[4].Rows[0][3];
        drow1[5] = dataSetSDX.Tables[4].Rows[0][4];
        drow1[6] = dataSetSDX.Tables[4].Rows[0][5];
        drow1[7] = dataSetSDX.Tables[4].Rows[0][6];
        drow1[30] = dataSetSDX.Tables[4].Rows[0][12];
        drow1[31] = dataSetSDX.Tables[4].Rows[0][13];
        drow1[32] = dataSetSDX.Tables[4].Rows[0][14];
        drow1[26] = dataSetSDX.Tables[4].Rows[0][15];
        drow1[27] = dataSetSDX.Tables[4].Rows[0][16];
        drow1[28] = dataSetSDX.Tables[4].Rows[0][17];
        drow1.EndEdit();
        break;

        // Tables 5, 6, 8 and 9 share a wider layout: source columns 2–8 map one-to-one, 15–18 go
        // to 30–33 and 19–22 go to 26–29.
        case 2:
        drow1.BeginEdit();
        drow1[2] = dataSetSDX.Tables[5].Rows[0][2];
        drow1[3] = dataSetSDX.Tables[5].Rows[0][3];
        drow1[4] = dataSetSDX.Tables[5].Rows[0][4];
        drow1[5] = dataSetSDX.Tables[5].Rows[0][5];
        drow1[6] = dataSetSDX.Tables[5].Rows[0][6];
        drow1[7] = dataSetSDX.Tables[5].Rows[0][7];
        drow1[8] = dataSetSDX.Tables[5].Rows[0][8];
        drow1[30] = dataSetSDX.Tables[5].Rows[0][15];
        drow1[31] = dataSetSDX.Tables[5].Rows[0][16];
        drow1[32] = dataSetSDX.Tables[5].Rows[0][17];
        drow1[33] = dataSetSDX.Tables[5].Rows[0][18];
        drow1[26] = dataSetSDX.Tables[5].Rows[0][19];
        drow1[27] = dataSetSDX.Tables[5].Rows[0][20];
        drow1[28] = dataSetSDX.Tables[5].Rows[0][21];
        drow1[29] = dataSetSDX.Tables[5].Rows[0][22];
        drow1.EndEdit();
        break;

        case 4:
        drow1.BeginEdit();
        drow1[2] = dataSetSDX.Tables[6].Rows[0][2];
        drow1[3] = dataSetSDX.Tables[6].Rows[0][3];
        drow1[4] = dataSetSDX.Tables[6].Rows[0][4];
        drow1[5] = dataSetSDX.Tables[6].Rows[0][5];
        drow1[6] = dataSetSDX.Tables[6].Rows[0][6];
        drow1[7] = dataSetSDX.Tables[6].Rows[0][7];
        drow1[8] = dataSetSDX.Tables[6].Rows[0][8];
        drow1[30] = dataSetSDX.Tables[6].Rows[0][15];
        drow1[31] = dataSetSDX.Tables[6].Rows[0][16];
        drow1[32] = dataSetSDX.Tables[6].Rows[0][17];
        drow1[33] = dataSetSDX.Tables[6].Rows[0][18];
        drow1[26] = dataSetSDX.Tables[6].Rows[0][19];
        drow1[27] = dataSetSDX.Tables[6].Rows[0][20];
        drow1[28] = dataSetSDX.Tables[6].Rows[0][21];
        drow1[29] = dataSetSDX.Tables[6].Rows[0][22];
        drow1.EndEdit();
        break;

        case 1:
        drow1.BeginEdit();
        drow1[2] = dataSetSDX.Tables[7].Rows[0][2];
        drow1[3] = dataSetSDX.Tables[7].Rows[0][3];
        drow1[5] = dataSetSDX.Tables[7].Rows[0][4];
        drow1[6] = dataSetSDX.Tables[7].Rows[0][5];
        drow1[7] = dataSetSDX.Tables[7].Rows[0][6];
        drow1[30] = dataSetSDX.Tables[7].Rows[0][12];
        drow1[31] = dataSetSDX.Tables[7].Rows[0][13];
        drow1[32] = dataSetSDX.Tables[7].Rows[0][14];
        drow1[26] = dataSetSDX.Tables[7].Rows[0][15];
        drow1[27] = dataSetSDX.Tables[7].Rows[0][16];
        drow1[28] = dataSetSDX.Tables[7].Rows[0][17];
        drow1.EndEdit();
        break;

        case 3:
        drow1.BeginEdit();
        drow1[2] = dataSetSDX.Tables[8].Rows[0][2];
        drow1[3] = dataSetSDX.Tables[8].Rows[0][3];
        drow1[4] = dataSetSDX.Tables[8].Rows[0][4];
        drow1[5] = dataSetSDX.Tables[8].Rows[0][5];
        drow1[6] = dataSetSDX.Tables[8].Rows[0][6];
        drow1[7] = dataSetSDX.Tables[8].Rows[0][7];
        drow1[8] = dataSetSDX.Tables[8].Rows[0][8];
        drow1[30] = dataSetSDX.Tables[8].Rows[0][15];
        drow1[31] = dataSetSDX.Tables[8].Rows[0][16];
        drow1[32] = dataSetSDX.Tables[8].Rows[0][17];
        drow1[33] = dataSetSDX.Tables[8].Rows[0][18];
        drow1[26] = dataSetSDX.Tables[8].Rows[0][19];
        drow1[27] = dataSetSDX.Tables[8].Rows[0][20];
        drow1[28] = dataSetSDX.Tables[8].Rows[0][21];
        drow1[29] = dataSetSDX.Tables[8].Rows[0][22];
        drow1.EndEdit();
        break;

        case 5:
        drow1.BeginEdit();
        drow1[2] = dataSetSDX.Tables[9].Rows[0][2];
        drow1[3] = dataSetSDX.Tables[9].Rows[0][3];
        drow1[4] = dataSetSDX.Tables[9].Rows[0][4];
        drow1[5] = dataSetSDX.Tables[9].Rows[0][5];
        drow1[6] = dataSetSDX.Tables[9].Rows[0][6];
        drow1[7] = dataSetSDX.Tables[9].Rows[0][7];
        drow1[8] = dataSetSDX.Tables[9].Rows[0][8];
        drow1[30] = dataSetSDX.Tables[9].Rows[0][15];
        drow1[31] = dataSetSDX.Tables[9].Rows[0][16];
        drow1[32] = dataSetSDX.Tables[9].Rows[0][17];
        drow1[33] = dataSetSDX.Tables[9].Rows[0][18];
        drow1[26] = dataSetSDX.Tables[9].Rows[0][19];
        drow1[27] = dataSetSDX.Tables[9].Rows[0][20];
        drow1[28] = dataSetSDX.Tables[9].Rows[0][21];
        drow1[29] = dataSetSDX.Tables[9].Rows[0][22];
        drow1.EndEdit();
        break;

        // Table 10 breaks the pattern: target column 8 comes from source column 25, not 8, and
        // source columns 18–23 go to 30–32 and 26–28. Target columns 29 and 33 are left as they
        // were.
        case 6:
        drow1.BeginEdit();
        drow1[2] = dataSetSDX.Tables[10].Rows[0][2];
        drow1[3] = dataSetSDX.Tables[10].Rows[0][3];
        drow1[4] = dataSetSDX.Tables[10].Rows[0][4];
        drow1[5] = dataSetSDX.Tables[10].Rows[0][5];
        drow1[6] = dataSetSDX.Tables[10].Rows[0][6];
        drow1[7] = dataSetSDX.Tables[10].Rows[0][7];
        drow1[8] = dataSetSDX.Tables[10].Rows[0][25];
             drow1[30] = dataSetSDX.Tables[10].Rows[0][18];
        drow1[31] = dataSetSDX.Tables[10].Rows[0][19];
        drow1[32] = dataSetSDX.Tables[10].Rows[0][20];
        drow1[26] = dataSetSDX.Tables[10].Rows[0][21];
        drow1[27] = dataSetSDX.Tables[10].Rows[0][22];
        drow1[28] = dataSetSDX.Tables[10].Rows[0][23];

        drow1.EndEdit();
        break;

        // Table 1 uses its own offsets. For example, source 8–10 go to 5–7, source 15–19 go to
        // 9–13, and source 35–42 go to 30–33 and 26–29.
        case 7:
        drow1.BeginEdit();
        drow1[2] = dataSetSDX.Tables[1].Rows[0][2];
        drow1[3] = dataSetSDX.Tables[1].Rows[0][3];
        drow1[5] = dataSetSDX.Tables[1].Rows[0][8];
        drow1[6] = dataSetSDX.Tables[1].Rows[0][9];
        drow1[7] = dataSetSDX.Tables[1].Rows[0][10];
        drow1[10] = dataSetSDX.Tables[1].Rows[0][16];
        drow1[11] = dataSetSDX.Tables[1].Rows[0][17];
        drow1[9] = dataSetSDX.Tables[1].Rows[0][15];
        drow1[12] = dataSetSDX.Tables[1].Rows[0][18];
        drow1[13] = dataSetSDX.Tables[1].Rows[0][19];
        drow1[30] = dataSetSDX.Tables[1].Rows[0][35];
        drow1[31] = dataSetSDX.Tables[1].Rows[0][36];
        drow1[32] = dataSetSDX.Tables[1].Rows[0][37];
        drow1[33] = dataSetSDX.Tables[1].Rows[0][38];
        drow1[26] = dataSetSDX.Tables[1].Rows[0][39];
        drow1[27] = dataSetSDX.Tables[1].Rows[0][40];
        drow1[28] = dataSetSDX.Tables[1].Rows[0][41];
        drow1[29] = dataSetSDX.Tables[1].Rows[0][42];
        drow1.EndEdit();
        break;

        // These modes copy the same table 1 columns as mode 7, except that target columns 2, 3 and
        // 5–7 keep their previous values.
        case 8:
        case 9:
        case 10:
          drow1.BeginEdit();
          drow1[10] = dataSetSDX.Tables[1].Rows[0][16];
          drow1[11] = dataSetSDX.Tables[1].Rows[0][17];
          drow1[9] = dataSetSDX.Tables[1].Rows[0][15];
          drow1[12] = dataSetSDX.Tables[1].Rows[0][18];
          drow1[13] = dataSetSDX.Tables[1].Rows[0][19];
          drow1[30] = dataSetSDX.Tables[1].Rows[0][35];
          drow1[31] = dataSetSDX.Tables[1].Rows[0][36];
          drow1[32] = dataSetSDX.Tables[1].Rows[0][37];
          drow1[33] = dataSetSDX.Tables[1].Rows[0][38];
          drow1[26] = dataSetSDX.Tables[1].Rows[0][39];
          drow1[27] = dataSetSDX.Tables[1].Rows[0][40];
          drow1[28] = dataSetSDX.Tables[1].Rows[0][41];
          drow1[29] = dataSetSDX.Tables[1].Rows[0][42];
          drow1.EndEdit();
        break;

        // With zero or one rows, table 18 is emptied and then built anew. With more rows, the
        // existing alternates are updated in place.
        case 11:
        if (dataSetSDX.Tables[18].Rows.Count <= 1)
        {
          dataSetSDX.Tables[18].Rows.Clear();
          CreateAlternateTable(0);
        }
        else UpdateAlternateTable(0);
        break;
      }
    }

    /// <summary>
    /// Writes column 7 of the TopBot 0 row as the given value and column 7 of the TopBot 1 row as
    /// value plus numDBLSpacing. For example, a value of 10 with a spacing of 3 stores 10 and 13. A
    /// TopBot value with no matching row is skipped without error, and only the first match of each
    /// is written.
    /// </summary>
    public void SetDBLDelay(double value)
    {
      DataRow[] rows = dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.DBLInterr].Select("TopBot = " + 0.ToString());
      if (rows.Length > 0)
      {
        rows[0].BeginEdit();
        rows[0][7] = value;
        rows[0].EndEdit();
      }
      // add spacing
      rows = dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.DBLInterr].Select("TopBot = " + 1.ToString());
      if (rows.Length > 0)
      {
        rows[0].BeginEdit();
        rows[0][7] = value + (double)numDBLSpacing.Value;
        rows[0].EndEdit();
      }
      // Rebuilds the grid so that it shows the new delays.
      PopulateDBLInterrGrid();
    }

    /// <summary>
    /// Picks the row of the power-range table from cboPMode and falls back to row 0 when nothing is
    /// selected (SelectedIndex is -1). The minimum comes from column 0 and the maximum from column
    /// 1 of the 7000 or 5000 table, depending on mytools.Is7000(releasenumber). Whatever the ref
    /// arguments held on entry is overwritten.
    /// </summary>
    private void GetInterrPowerModeRange(ref double minpwr, ref double maxpwr)
    {
        int index = (cboPMode.SelectedItem != "" && cboPMode.SelectedIndex >= 0) ? cboPMode.SelectedIndex : 0;
        minpwr = mytools.Is7000(releasenumber) ? mytools.TTG7000PwrRanges[0][index, 0] : mytools.TTG5000PwrRanges[0][index, 0];
        maxpwr = mytools.Is7000(releasenumber) ? mytools.TTG7000PwrRanges[0][index, 1] : mytools.TTG5000PwrRanges[0][index, 1];
    }
     /// <summary>
     /// Fills one table 13 row for position index (0 for top, 1 for bottom) with the interrogation
     /// type itype. Fields shared by all types are set first, and then the switch copies the
     /// type-specific pulse columns from the same mode tables that SetControlsByMode uses. An itype
     /// outside cboInterrType.Items throws before the switch is reached.
     /// </summary>
     public void SetDBLDataRow(int index, int itype, ref DataRow drow)
        {
      double result = 0.0;
      double minpwr = 0.0;
      double maxpwr = 0.0;
      GetInterrPowerModeRange(ref minpwr, ref maxpwr);
      drow[12] = index;
      drow[0] = cboInterrType.Items[itype].ToString();
      // The top row starts with delay 0, and the bottom row starts with the spacing itself; with a
      // spacing of 3, column 7 becomes 3.
      drow[7] = (index == 0) ? 0 : numDBLSpacing.Value;
      // The power requested in numPower goes through mytools.ApplyCoerceToInterval with the mode's
      // minimum and maximum. Both deviation pairs below are then derived from that result rather
      // than from the raw control value.
      result = mytools.ApplyCoerceToInterval((double)numPower.Value, minpwr, maxpwr);
      drow[4] = result;
      drow[34] = GetPowerDevMinRange(result);
      drow[35] = GetPowerDevMaxRange(result);
      // give tb their own
      drow[42] = GetTBPowerDevMinRange(result);
      drow[43] = GetTBPowerDevMaxRange(result);
      drow[3] = dataSetSDX.Tables[1].Rows[0][0];
      drow[41] = numFreq.Value;
      // Column 40 is true only on the top row. PopulateDBLInterrGrid uses this flag to pick the
      // row that drives the single-interrogation state.
      drow[40] = (index == 0);
      switch (itype)
      {
        case 0:
        // mode s
        drow[1] = "N/A"; // waveform is handled internally
        drow[2] = "N/A"; // suppress time not allowed on s
        drow[5] = true;
        // An empty or non-numeric cell, including DBNull, which converts to an empty string, falls
        // back to the literal defaults here. The other cases below copy their cells raw, so DBNull
        // passes straight through.
        drow[13] = double.TryParse(dataSetSDX.Tables[4].Rows[0][2].ToString(), out result) ? result : 2.0;
        drow[14] = double.TryParse(dataSetSDX.Tables[4].Rows[0][3].ToString(), out result) ? result : 8.0; // pw1 and pw2
        drow[16] = double.TryParse(dataSetSDX.Tables[4].Rows[0][4].ToString(), out result) ? result : 0.8;
        drow[17] = double.TryParse(dataSetSDX.Tables[4].Rows[0][5].ToString(), out result) ? result : 0.8;
        drow[18] = double.TryParse(dataSetSDX.Tables[4].Rows[0][6].ToString(), out result) ? result : 0.8; // tolerances
        drow[30] = dataSetSDX.Tables[4].Rows[0][12];
        drow[31] = dataSetSDX.Tables[4].Rows[0][13];
        drow[32] = dataSetSDX.Tables[4].Rows[0][14];
        drow[26] = dataSetSDX.Tables[4].Rows[0][15];
        drow[27] = dataSetSDX.Tables[4].Rows[0][16];
        drow[28] = dataSetSDX.Tables[4].Rows[0][17];
        break;

        case 1:
        // af15
        drow[1] = "N/A"; // waveform is handled internally
        drow[2] = "N/A"; // suppress time not allowed on s
        drow[5] = true;
        drow[13] = dataSetSDX.Tables[7].Rows[0][2];
        drow[14] = dataSetSDX.Tables[7].Rows[0][3];
        drow[16] = dataSetSDX.Tables[7].Rows[0][4];
        drow[17] = dataSetSDX.Tables[7].Rows[0][5];
        drow[18] = dataSetSDX.Tables[7].Rows[0][6];
        drow[30] = dataSetSDX.Tables[7].Rows[0][12];
        drow[31] = dataSetSDX.Tables[7].Rows[0][13];
        drow[32] = dataSetSDX.Tables[7].Rows[0][14];
        drow[26] = dataSetSDX.Tables[7].Rows[0][15];
        drow[27] = dataSetSDX.Tables[7].Rows[0][16];
        drow[28] = dataSetSDX.Tables[7].Rows[0][17];
        break;

        case 2:
        // sif-c
        drow[1] = "N/A"; // waveform is handled internally
        drow[2] = "N/A"; // suppress time not allowed on s
        drow[5] = true;
        drow[13] = dataSetSDX.Tables[5].Rows[0][2];
        drow[14] = dataSetSDX.Tables[5].Rows[0][3];
        drow[15] = dataSetSDX.Tables[5].Rows[0][4];
        drow[16] = dataSetSDX.Tables[5].Rows[0][5];
        drow[17] = dataSetSDX.Tables[5].Rows[0][6];
        drow[18] = dataSetSDX.Tables[5].Rows[0][7];
        drow[19] = dataSetSDX.Tables[5].Rows[0][8];
        drow[30] = dataSetSDX.Tables[5].Rows[0][15];
        drow[31] = dataSetSDX.Tables[5].Rows[0][16];
        drow[32] = dataSetSDX.Tables[5].Rows[0][17];
        drow[33] = dataSetSDX.Tables[5].Rows[0][18];
        drow[26] = dataSetSDX.Tables[5].Rows[0][19];
        drow[27] = dataSetSDX.Tables[5].Rows[0][20];
        drow[28] = dataSetSDX.Tables[5].Rows[0][21];
        drow[29] = dataSetSDX.Tables[5].Rows[0][22];
        break;

        case 3:
        // sif-s
        drow[1] = "N/A"; // waveform is handled internally
        drow[2] = "N/A"; // suppress time not allowed on s
        drow[5] = true;
        drow[13] = dataSetSDX.Tables[8].Rows[0][2];
        drow[14] = dataSetSDX.Tables[8].Rows[0][3];
        drow[15] = dataSetSDX.Tables[8].Rows[0][4];
        drow[16] = dataSetSDX.Tables[8].Rows[0][5];
        drow[17] = dataSetSDX.Tables[8].Rows[0][6];
        drow[18] = dataSetSDX.Tables[8].Rows[0][7];
        drow[19] = dataSetSDX.Tables[8].Rows[0][8];
        drow[30] = dataSetSDX.Tables[8].Rows[0][15];
        drow[31] = dataSetSDX.Tables[8].Rows[0][16];
        drow[32] = dataSetSDX.Tables[8].Rows[0][17];
        drow[33] = dataSetSDX.Tables[8].Rows[0][18];
        drow[26] = dataSetSDX.Tables[8].Rows[0][19];
        drow[27] = dataSetSDX.Tables[8].Rows[0][20];
        drow[28] = dataSetSDX.Tables[8].Rows[0][21];
        drow[29] = dataSetSDX.Tables[8].Rows[0][22];
        break;

        case 4:
        // sif-z
        drow[1] = "N/A"; // waveform is handled internally
        drow[2] = "N/A"; // suppress time not allowed on s
        drow[5] = true;
        drow[13] = dataSetSDX.Tables[6].Rows[0][2];
        drow[14] = dataSetSDX.Tables[6].Rows[0][3];
        drow[15] = dataSetSDX.Tables[6].Rows[0][4];
        drow[16] = dataSetSDX.Tables[6].Rows[0][5];
        drow[17] = dataSetSDX.Tables[6].Rows[0][6];
        drow[18] = dataSetSDX.Tables[6].Rows[0][7];
        drow[19] = dataSetSDX.Tables[6].Rows[0][8];
        drow[30] = dataSetSDX.Tables[6].Rows[0][15];
        drow[31] = dataSetSDX.Tables[6].Rows[0][16];
        drow[32] = dataSetSDX.Tables[6].Rows[0][17];
        drow[33] = dataSetSDX.Tables[6].Rows[0][18];
        drow[26] = dataSetSDX.Tables[6].Rows[0][19];
        drow[27] = dataSetSDX.Tables[6].Rows[0][20];
        drow[28] = dataSetSDX.Tables[6].Rows[0][21];
        drow[29] = dataSetSDX.Tables[6].Rows[0][22];
        break;

        case 5:
        // mic
        drow[1] = "N/A"; // waveform is handled internally
        drow[2] = "N/A"; // suppress time not allowed on s
        drow[5] = true;
        drow[13] = dataSetSDX.Tables[9].Rows[0][2];
        drow[14] = dataSetSDX.Tables[9].Rows[0][3];
        drow[15] = dataSetSDX.Tables[9].Rows[0][4];
        drow[16] = dataSetSDX.Tables[9].Rows[0][5];
        drow[17] = dataSetSDX.Tables[9].Rows[0][6];
        drow[18] = dataSetSDX.Tables[9].Rows[0][7];
        drow[19] = dataSetSDX.Tables[9].Rows[0][8];
        drow[30] = dataSetSDX.Tables[9].Rows[0][15];
        drow[31] = dataSetSDX.Tables[9].Rows[0][16];
        drow[32] = dataSetSDX.Tables[9].Rows[0][17];
        drow[33] = dataSetSDX.Tables[9].Rows[0][18];
        drow[26] = dataSetSDX.Tables[9].Rows[0][19];
        drow[27] = dataSetSDX.Tables[9].Rows[0][20];
        drow[28] = dataSetSDX.Tables[9].Rows[0][21];
        drow[29] = dataSetSDX.Tables[9].Rows[0][22];
        break;
        
        case 6:
        // uf0
        drow[1] = "UF0";// waveform is handled internally
        drow[2] = "00000000000001";// no suppress time per minimum operational performance standards
        drow[5] = true;
        drow[13] = dataSetSDX.Tables[10].Rows[0][2];
        drow[14] = dataSetSDX.Tables[10].Rows[0][3];
        drow[15] = dataSetSDX.Tables[10].Rows[0][4];
        drow[16] = dataSetSDX.Tables[10].Rows[0][5];
        drow[17] = dataSetSDX.Tables[10].Rows[0][6];
        drow[18] = dataSetSDX.Tables[10].Rows[0][7];
        drow[19] = dataSetSDX.Tables[10].Rows[0][25];
        drow[30] = dataSetSDX.Tables[10].Rows[0][18];
        drow[31] = dataSetSDX.Tables[10].Rows[0][19];
        drow[32] = dataSetSDX.Tables[10].Rows[0][20];
        drow[26] = dataSetSDX.Tables[10].Rows[0][21];
        drow[27] = dataSetSDX.Tables[10].Rows[0][22];
        drow[28] = dataSetSDX.Tables[10].Rows[0][23];
        break;

        // Types 7 to 10 set only columns 1, 2 and 5, so every mode-specific column keeps the new
        // row's default value.
        case 7:
        // off
        drow[1] = "N/A";
        drow[2] = "N/A";
        drow[5] = true;
        break;

        case 8:
        // ttc
        drow[1] = "N/A";
        drow[2] = "N/A";
        drow[5] = true;
        break;

        case 9:
        // ttd
        drow[1] = "N/A";
        drow[2] = "N/A";
        drow[5] = true;
        break;

        case 10:
        // ttt
        drow[1] = "N/A"; // never called from singles row
        drow[2] = "N/A"; // never called from singles row
        drow[5] = true;
        break;

        // Uses the same table 4 values and fallbacks as case 0 but sets column 5 to false. It then
        // builds table 18 for this row's index.
        case 11:
        // alternate
        drow[1] = "N/A"; // waveform is handled internally
        drow[2] = "N/A"; // suppress time not allowed on s
        drow[5] = false; // tested from seq3
        drow[13] = double.TryParse(dataSetSDX.Tables[4].Rows[0][2].ToString(), out result) ? result : 2.0;
        drow[14] = double.TryParse(dataSetSDX.Tables[4].Rows[0][3].ToString(), out result) ? result : 8.0; // pw1 and pw2
        drow[16] = double.TryParse(dataSetSDX.Tables[4].Rows[0][4].ToString(), out result) ? result : 0.8;
        drow[17] = double.TryParse(dataSetSDX.Tables[4].Rows[0][5].ToString(), out result) ? result : 0.8;
        drow[18] = double.TryParse(dataSetSDX.Tables[4].Rows[0][6].ToString(), out result) ? result : 0.8; // tolerances
        drow[30] = dataSetSDX.Tables[4].Rows[0][12];
        drow[31] = dataSetSDX.Tables[4].Rows[0][13];
        drow[32] = dataSetSDX.Tables[4].Rows[0][14];
        drow[26] = dataSetSDX.Tables[4].Rows[0][15];
        drow[27] = dataSetSDX.Tables[4].Rows[0][16];
        drow[28] = dataSetSDX.Tables[4].Rows[0][17];
        CreateAlternateTable((Int16)index); // populate the alternates
        break;
      }
    }

    /// <summary>
    /// Clears table 13 and adds two rows, using linterrs[0] for the top row and linterrs[1] for the
    /// bottom row. The array needs at least two elements, and any extra elements are ignored. Each
    /// row is filled before Rows.Add, so the table never holds a half-built row.
    /// </summary>
    public void CreateDBLInterr(Int32[] linterrs)
    {
      DataRow drow;
      dataSetSDX.Tables[13].Rows.Clear();
      for (Int16 n = 0; n < 2; n++)
      {
        drow = dataSetSDX.Tables[13].NewRow();
        SetDBLDataRow(n, linterrs[n], ref drow);
        dataSetSDX.Tables[13].Rows.Add(drow);
      }
    }

    /// <summary>
    /// Converts at most the first two rows of table 17 into the column layout of table 13, keeping
    /// their order as top then bottom. The type name depends on what mytools.GetSDXTxBlockMode
    /// returns for source column 1. A result of 0 also copies the waveform, suppress and pulse
    /// fields. A result of 1 takes the name straight from source column 2. Any other result leaves
    /// the name unset.
    /// </summary>
    private void ImportInterrFromITableToDouble()
    {
      DataRow drow;
      Int16 mrow = 0;
      dataSetSDX.Tables[13].Rows.Clear();

      foreach (DataRow row in dataSetSDX.Tables[17].Rows.Cast<DataRow>().Take(2))
      {
        drow = dataSetSDX.Tables[13].NewRow();
        drow[12] = mrow;
        switch (mytools.GetSDXTxBlockMode(row[1].ToString()))
        {
          case 0:
          // mode s
          drow[0] = mytools.SDXInterrogationTypeName[6];
          drow[1] = row[2];
          drow[2] = row[3];
          drow[11] = row[5]; // only mode s all call
          drow[8] = row[37]; // pulse 1
          drow[9] = row[38]; // pulse 2
          drow[10] = row[39]; // forth pulse
          break;

          case 1:
          // other
          drow[0] = row[2];
          break;
        }
        // Only the top row keeps the imported power, and the bottom row takes the current
        // numPwrBottom setting instead.
        drow[4] = (mrow == 0) ? row[8] : numPwrBottom.Value;
        drow[3] = row[9]; // freq
        drow[13] = row[10];
        drow[14] = row[11];
        drow[15] = row[12];
        drow[37] = row[13]; //preprinted field
        drow[16] = row[14];
        drow[17] = row[15];
        drow[18] = row[16];
        drow[19] = row[17];
        drow[20] = row[18];
        drow[21] = row[19];
        drow[22] = row[20];
        drow[23] = row[21];
        drow[24] = row[22];
        drow[25] = row[23];
        drow[26] = row[24]; // Type
        drow[27] = row[25]; // AP
        drow[28] = row[26]; // DF
        drow[29] = row[27];
        drow[30] = row[28]; // AF
        drow[31] = row[29]; // ID
        drow[32] = row[30]; // VS
        drow[33] = row[31]; // spacing is always available
        drow[35] = row[32];

        // Source columns 32 and 33 land in target columns 35 and 34 respectively, so their order
        // is swapped here.
        drow[34] = row[33];
        drow[36] = row[34];
        // Marks the first imported row as the top row, in the same way as SetDBLDataRow.
        drow[40] = (mrow == 0);
        dataSetSDX.Tables[13].Rows.Add(drow);
        mrow++;
      }

      // Covers a source with one row, or with none. With an empty table 17, the loop adds nothing,
      // so table 13 ends up with just this bottom row and no row flagged as top.
      if (dataSetSDX.Tables[13].Rows.Count < 2)
      {
        // create bottom transponder interrogator from scratch since it was single
        drow = dataSetSDX.Tables[13].NewRow();
        // Type 6 is the UF0 case in SetDBLDataRow, and index 1 gives it the spacing as its delay.
        SetDBLDataRow(1, 6, ref drow);
        dataSetSDX.Tables[13].Rows.Add(drow);
      }
    }

    /// <summary>
    /// Takes the interrogation type from the combo box's selected index and the query rate from
    /// numPRF, then updates the reply controls.
    /// </summary>
    public void PopulateSingleInterr()
    {
      TypeTableEntry = (Byte)cboInterrType.SelectedIndex;
      PeriodicQueriesRate = PercentReplyTimerInterval(numPRF.Value);
      ReplyInfoVisibility();
    }

    /// <summary>
    /// Rebuilds dgdTransmitter from the rows of table 13 in their table order. A single string
    /// array is reused for every row, because each Rows.Add call copies its values into a new grid
    /// row. The grid needs at least 14 columns for the indexes written below.
    /// </summary>
    public void PopulateDBLInterrGrid()
    {
      DataRow[] rows;
      bool blnres = false;
      double curr;
      Byte currentMode;
      string[] daRow = new string[dgdTransmitter.Columns.Count];
      dgdTransmitter.Rows.Clear();
      rows = dataSetSDX.Tables[13].Select();
      for (int i = 0; i < rows.Length; i++)
      {
        daRow[0] = rows[i][0].ToString();
        daRow[1] = rows[i][1].ToString();
        daRow[2] = rows[i][2].ToString();
        daRow[3] = rows[i][3].ToString();
        // When ready25 is set, the power is shown with one decimal in invariant culture, so 12.345
        // becomes "12.3". Otherwise the raw cell text is shown.
        daRow[4] = ready25 ? ((double)rows[i][4]).ToString("F1", CultureInfo.InvariantCulture) : rows[i][4].ToString();
        daRow[5] = ((double)rows[i][41]).ToString("F2", CultureInfo.InvariantCulture);
        currentMode = mytools.GetXPDRInterrogationType(daRow[0]);
        // The On/Off column applies only to types 7 to 10. A cell that does not parse as a boolean
        // shows "Off".
        if ((currentMode == 7) || (currentMode == 8) || (currentMode == 9) || (currentMode == 10))
        {
          daRow[6] = bool.TryParse(rows[i][5].ToString(), out blnres) ? blnres ? "On" : "Off" : "Off";
        }
        else
        {
          daRow[6] = "N/A";
        }
        // Column 7 applies only to type 8 and shows three decimals, so 0.5 becomes "0.500".
        if (currentMode == 8) // only ttc
        {
          daRow[7] = Convert.ToDouble(rows[i][6]).ToString("F3", CultureInfo.InvariantCulture);
        }
        else
        {
          daRow[7] = "N/A";
        }
        // The delay always shows three decimals, so a bottom delay of 13 becomes "13.000".
        daRow[8] = Convert.ToDouble(rows[i][7]).ToString("F3", CultureInfo.InvariantCulture);
        daRow[9] = rows[i][8].ToString();
        daRow[10] = rows[i][9].ToString();
        daRow[11] = rows[i][10].ToString();
        daRow[12] = rows[i][11].ToString();
        daRow[13] = rows[i][40].ToString();
        // The row flagged as top in column 40 sets the single-interrogation state: ModeSSyncEntry
        // from the position index, TypeTableEntry from the type name, and the query rate from
        // column 3, with 100 when that cell does not parse. If no row is flagged, these stay as
        // they were. If several rows are flagged, the last one wins.
        if (bool.TryParse(rows[i][40].ToString(), out blnres) ? blnres : false)
        {
          ModeSSyncEntry = int.TryParse(rows[i][12].ToString(), out int mymode) ? mymode : 0;
          TypeTableEntry = mytools.GetXPDRInterrogationType(rows[i][0].ToString());
          PeriodicQueriesRate = PercentReplyTimerInterval((double)(double.TryParse(rows[i][3].ToString(), out curr) ? curr : 100));
          ReplyInfoVisibility();
        }
        dgdTransmitter.Rows.Add(daRow);
      }
      // Leaves the rebuilt grid with no highlighted row.
      dgdTransmitter.ClearSelection();
    }

    /// <summary>
    /// Sets every table 13 row to the same power, taken from numPower and coerced to the current
    /// mode's range. This also replaces a bottom power that ImportInterrFromITableToDouble took
    /// from numPwrBottom. The deviation ranges here use the overloads that also take the range
    /// limit.
    /// </summary>
    public void UpdateDoubleInterrogationPower()
    {
      double result = 0;
      double minpwr = 0;
      double maxpwr = 0;
      GetInterrPowerModeRange(ref minpwr, ref maxpwr);
      foreach (DataRow interrRow in dataSetSDX.Tables[13].Rows)
      {
        interrRow.BeginEdit();
        result = mytools.ApplyCoerceToInterval((double)numPower.Value, minpwr, maxpwr);
        interrRow[4] = result;
        interrRow[34] = GetPowerDevMinRange(minpwr, result);
        interrRow[35] = GetPowerDevMaxRange(maxpwr, result);
        // give tb their own
        interrRow[42] = GetTBPowerDevMinRange(minpwr, result);
        interrRow[43] = GetTBPowerDevMaxRange(maxpwr, result);
        interrRow.EndEdit();
      }
    }
    /// <summary>
    /// Accepts a time equal to the limit as well as below it.
    /// </summary>
    public bool ValidTimeUSecs(double value)
    {
      return (value <= mytools.MaxTimeUSecs(90000));
    }

    /// <summary>
    /// Empties both block containers, so the next AddBlockMessage starts at time 0.
    /// </summary>
    public void ClearBlockContainers()
    {
      dataSetSDX.Tables[14].Rows.Clear();
      dgdBlockTx.Rows.Clear();
    }

    /// <summary>
    /// Places a new block message 130 after the previous one and returns whether it was added. The
    /// previous time comes from the last grid row's column 14 when the grid has rows. Otherwise it
    /// comes from the table 14 row with the highest Number, and it is 0 when the table is empty.
    /// For example, a last time of 260 gives 390. A time past the ValidTimeUSecs limit adds nothing
    /// and returns false, and only table 14 is changed, not the grid.
    /// </summary>
    public bool AddBlockMessage(Int16 rowid)
    {
      double time = 0.0;
      bool status = false;
      if (dgdBlockTx.Rows.Count > 0)
      {
        time = Convert.ToDouble(dgdBlockTx[14, dgdBlockTx.Rows.Count - 1].Value.ToString()) + 130.0;   // this goes in wide open. Sorting is the key.
      }
      else
      {
        // An empty filter with the sort "Number DESC" returns every row with the highest Number
        // first, so sorted[0] is the latest message.
        DataRow[] sorted = dataSetSDX.Tables[14].Select("", "Number DESC");
        if (sorted.Length > 0)
        {
          time = Convert.ToDouble(sorted[0][14].ToString()) + 130.0;
        }
        else
        {
          time = 0.0;
        }
      }
      if (ValidTimeUSecs(time))
      {
        status = true;
        DataRow drow1 = dataSetSDX.Tables[14].NewRow();
        drow1[14] = time;
        drow1[0] = rowid.ToString();
        dataSetSDX.Tables[14].Rows.Add(drow1);
      }
      return status;
    }

    /// <summary>
    /// Resets table 14 to one blank row and stores the block settings in row 0 of table 15, which
    /// must already exist; column 1 of that row is left as it was. The limit derived from period is
    /// kept in column 67 of the main settings row.
    /// </summary>
    public void CreateBlockTx(double period, bool continuous, Int16 send, Int16 miss, bool nolimit, Int16 ntrans)
    {
      dataSetSDX.Tables[14].Rows.Clear();
      DataRow drow1 = dataSetSDX.Tables[14].NewRow();
      dataSetSDX.Tables[14].Rows.Add(drow1);
      // From here drow1 refers to the existing settings row in table 15, not the blank table 14
      // row added just above.
      drow1 = dataSetSDX.Tables[15].Rows[0];
      drow1.BeginEdit();
      drow1[0] = period;
      drow1[2] = continuous;
      drow1[3] = send;
      drow1[4] = miss;
      drow1[5] = nolimit;
      drow1[6] = ntrans;
      drow1.EndEdit();

      // Stores the value returned by mytools.MaxTimeUSecs(period) in column 67 of table 0, row 0.
      drow1 = dataSetSDX.Tables[0].Rows[0];
      drow1.BeginEdit();
      drow1[67] = mytools.MaxTimeUSecs(period);
      drow1.EndEdit();
    }
  }

}
