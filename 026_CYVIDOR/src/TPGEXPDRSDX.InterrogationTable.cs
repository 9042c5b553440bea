/*
 * Builds and maintains ITable, the control's list of ISchema interrogation schemes, and packs it
 * into byte buffers. The schema builders read rows of dataSetSDX tables by column position, plus
 * shared settings from Tables[0] row 0 and the cable-loss boxes. CreateITable picks a builder for
 * each test mode and rebuilds the whole list. UpdateITable applies one field edit at a time and
 * then hands two change flags to the dc delegate. GetITable and GetInterferenceTable turn the
 * enabled schemes into pulse bitmaps: the first skips Mode 0x0C schemes and the second takes only
 * them, so ITable must be built or edited before either getter runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using TPGEUtilities;
using NationalInstruments.UI.WindowsForms;
using TalsaVex;
using DorbeVan;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        /// <summary>
        /// Builds one scheme from a single row, such as the Tables[13] rows that CreateITable
        /// passes in Double mode. Each numeric or boolean cell falls back to the constant beside it
        /// when its text doesn't parse: an empty column 3 gives 100 and an empty column 4 gives
        /// -20. Columns 26 to 29 and column 2 pass through as text. The cable-loss boxes, Tables[0]
        /// row 0 (columns 43, 65, 66 and 78) and, only while chkInterference is checked, Tables[16]
        /// row 0 column 2 feed every scheme, so those rows must exist.
        /// </summary>
        public ISchema GetSingleDoubleInterrSchema(DataRow drow)
        {
            // These are scratch out-targets reused by every TryParse in the call. Each argument
            // reads its value straight away in its own ternary, so the reuse carries nothing from
            // one argument to the next.
            double tempe = 0;
            bool tempn;
            short temps = 0;
            ISchema schema = new ISchema(myContainer, short.TryParse(drow[12].ToString(), out temps) ? temps : (short)0, ready25, releasenumber, mytools.GetInterrogationType(drow[0].ToString()), short.TryParse(drow[3].ToString(), out temps) ? temps : (short)100, double.TryParse(drow[4].ToString(), out tempe) ? tempe : -20, double.TryParse(drow[41].ToString(), out tempe) ? tempe : 1030, (double)numCabLoss.Value, (double)numCabLossBot.Value,
                double.TryParse(drow[13].ToString(), out tempe) ? tempe : 2.0, double.TryParse(drow[14].ToString(), out tempe) ? tempe : 8.0, double.TryParse(drow[15].ToString(), out tempe) ? tempe : 2.0, double.TryParse(drow[15].ToString(), out tempe) ? tempe : 2.0, double.TryParse(drow[37].ToString(), out tempe) ? tempe : 4.35,
                double.TryParse(drow[16].ToString(), out tempe) ? tempe : 0.8, double.TryParse(drow[17].ToString(), out tempe) ? tempe : 0.8, double.TryParse(drow[18].ToString(), out tempe) ? tempe : 0.8, double.TryParse(drow[19].ToString(), out tempe) ? tempe : 0.8, bool.TryParse(drow[20].ToString(), out tempn) ? tempn : false, bool.TryParse(drow[21].ToString(), out tempn) ? tempn : false, short.TryParse(drow[22].ToString(), out temps) ? temps : (short)0, double.TryParse(drow[23].ToString(), out tempe) ? tempe : 0, double.TryParse(drow[7].ToString(), out tempe) ? tempe : 0,
                drow[26].ToString(), drow[27].ToString(), drow[28].ToString(), drow[29].ToString(), double.TryParse(drow[30].ToString(), out tempe) ? tempe : 0, double.TryParse(drow[31].ToString(), out tempe) ? tempe : 0, double.TryParse(drow[32].ToString(), out tempe) ? tempe : 0, double.TryParse(drow[33].ToString(), out tempe) ? tempe : 0, drow[2].ToString(), bool.TryParse(drow[40].ToString(), out tempn) ? tempn : false,
                double.TryParse(drow[6].ToString(), out tempe) ? tempe : 0.8, chkInterference.Checked ? (double.TryParse(dataSetSDX.Tables[16].Rows[0][2].ToString(), out tempe) ? tempe : 0) : 0, true, (byte)(mytools.GetSDXTestMode(dataSetSDX.Tables[0].Rows[0][43].ToString())), false, true, (bool.TryParse(dataSetSDX.Tables[0].Rows[0][65].ToString(), out tempn) ? tempn : false), (short.TryParse(dataSetSDX.Tables[0].Rows[0][66].ToString(), out temps) ? temps : (short)1), mytools.GetPowerModeIndex(dataSetSDX.Tables[0].Rows[0][78].ToString()), double.TryParse(drow[35].ToString(), out tempe) ? tempe : 9, bool.TryParse(drow[5].ToString(), out tempn) ? tempn : false);
            return schema;
        }
        /// <summary>
        /// Builds one half of a hybrid row. The row supplies TopBot (column 12) and the power and
        /// timing values. The interrogation type and pulse parameters come from the first
        /// Tables[18] row whose TopBot and RowIndex match.
        /// </summary>
        public ISchema GetSingleDoubleInterrSchema(DataRow drow, int index)
        {
            double tempe = 0;
            bool tempn;
            short temps = 0;
            ISchema schema = null;
            // The filter text uses the parsed TopBot. For column 12 = "1" and index 0 it reads
            // TopBot = 1 AND  RowIndex = 0, and an unparsable column 12 gives TopBot = 0. If
            // several rows match, only subrows[0] is used.
            DataRow[] subrows = dataSetSDX.Tables[18].Select("TopBot = " + (short.TryParse(drow[12].ToString(), out temps) ? temps : (short)0).ToString() + " AND  RowIndex = " + index.ToString());
            // With no match, schema stays null; CreateITable checks for null before adding.
            if (subrows.Length >= 1)
            {
                // The arguments mirror the row-only overload with three differences: subrow
                // columns 2 to 22 stand in for row columns 13 to 33, the fixed 4.35 replaces row
                // column 37, and the argument right after the test mode is true instead of false.
                schema = new ISchema(myContainer, short.TryParse(drow[12].ToString(), out temps) ? temps : (short)0, ready25, releasenumber, mytools.GetInterrogationType(subrows[0][1].ToString()), short.TryParse(drow[3].ToString(), out temps) ? temps : (short)100, double.TryParse(drow[4].ToString(), out tempe) ? tempe : -20, double.TryParse(drow[41].ToString(), out tempe) ? tempe : 1030, (double)numCabLoss.Value, (double)numCabLossBot.Value,
                    double.TryParse(subrows[0][2].ToString(), out tempe) ? tempe : 2.0, double.TryParse(subrows[0][3].ToString(), out tempe) ? tempe : 8.0, double.TryParse(subrows[0][4].ToString(), out tempe) ? tempe : 2.0, double.TryParse(subrows[0][4].ToString(), out tempe) ? tempe : 2.0, 4.35,
                    double.TryParse(subrows[0][5].ToString(), out tempe) ? tempe : 0.8, double.TryParse(subrows[0][6].ToString(), out tempe) ? tempe : 0.8, double.TryParse(subrows[0][7].ToString(), out tempe) ? tempe : 0.8, double.TryParse(subrows[0][8].ToString(), out tempe) ? tempe : 0.8, bool.TryParse(subrows[0][9].ToString(), out tempn) ? tempn : false, bool.TryParse(subrows[0][10].ToString(), out tempn) ? tempn : false, short.TryParse(subrows[0][11].ToString(), out temps) ? temps : (short)0, double.TryParse(subrows[0][12].ToString(), out tempe) ? tempe : 0, double.TryParse(drow[7].ToString(), out tempe) ? tempe : 0,
                    subrows[0][15].ToString(), subrows[0][16].ToString(), subrows[0][17].ToString(), subrows[0][18].ToString(), double.TryParse(subrows[0][19].ToString(), out tempe) ? tempe : 0, double.TryParse(subrows[0][20].ToString(), out tempe) ? tempe : 0, double.TryParse(subrows[0][21].ToString(), out tempe) ? tempe : 0, double.TryParse(subrows[0][22].ToString(), out tempe) ? tempe : 0, drow[2].ToString(), bool.TryParse(drow[40].ToString(), out tempn) ? tempn : false,
                    double.TryParse(drow[6].ToString(), out tempe) ? tempe : 0.8, chkInterference.Checked ? (double.TryParse(dataSetSDX.Tables[16].Rows[0][2].ToString(), out tempe) ? tempe : 0) : 0, true, (byte)(mytools.GetSDXTestMode(dataSetSDX.Tables[0].Rows[0][43].ToString())), true, true, (bool.TryParse(dataSetSDX.Tables[0].Rows[0][65].ToString(), out tempn) ? tempn : false), (short.TryParse(dataSetSDX.Tables[0].Rows[0][66].ToString(), out temps) ? temps : (short)1), mytools.GetPowerModeIndex(dataSetSDX.Tables[0].Rows[0][78].ToString()), double.TryParse(drow[35].ToString(), out tempe) ? tempe : 9, bool.TryParse(drow[5].ToString(), out tempn) ? tempn : false);
            }
            return schema;
        }
        /// <summary>
        /// Builds a scheme for the Multiple test from one Tables[17] row, whose column layout
        /// differs from the Double rows. Column 0 is stored one lower: "2" becomes 1, "0" becomes
        /// -1, and unparsable text gives 0. When GetSDXTxBlockMode of column 1 returns 0, the type
        /// is fixed at 6; otherwise column 2 selects it. The value the Double builders read from
        /// column 41 comes here from Tables[0] row 0 column 46 (default 1030). Several trailing
        /// arguments are fixed (false, 1, false) rather than read from the row.
        /// </summary>
        public ISchema GetSingleITableSchema(DataRow drow)
        {
            double tempe = 0;
            bool tempn;
            short temps = 0;
            ISchema schema = new ISchema(myContainer, short.TryParse(drow[0].ToString(), out temps) ? (short)(temps - 1) : (short)0, ready25, releasenumber, mytools.GetSDXTxBlockMode(drow[1].ToString()) == 0 ? (byte)6 : mytools.GetXPDRInterrogationType(drow[2].ToString()), short.TryParse(drow[9].ToString(), out temps) ? temps : (short)100, double.TryParse(drow[8].ToString(), out tempe) ? tempe : -20, double.TryParse(dataSetSDX.Tables[0].Rows[0][46].ToString(), out tempe) ? tempe : 1030, (double)numCabLoss.Value, (double)numCabLossBot.Value,
                double.TryParse(drow[10].ToString(), out tempe) ? tempe : 2.0, double.TryParse(drow[11].ToString(), out tempe) ? tempe : 8.0, double.TryParse(drow[12].ToString(), out tempe) ? tempe : 2.0, double.TryParse(drow[12].ToString(), out tempe) ? tempe : 2.0, double.TryParse(drow[13].ToString(), out tempe) ? tempe : 4.35,
                double.TryParse(drow[14].ToString(), out tempe) ? tempe : 0.8, double.TryParse(drow[15].ToString(), out tempe) ? tempe : 0.8, double.TryParse(drow[16].ToString(), out tempe) ? tempe : 0.8, double.TryParse(drow[17].ToString(), out tempe) ? tempe : 0.8, bool.TryParse(drow[18].ToString(), out tempn) ? tempn : false, bool.TryParse(drow[19].ToString(), out tempn) ? tempn : false, short.TryParse(drow[20].ToString(), out temps) ? temps : (short)0, double.TryParse(drow[21].ToString(), out tempe) ? tempe : 0, double.TryParse(drow[22].ToString(), out tempe) ? tempe : 0,
                drow[24].ToString(), drow[25].ToString(), drow[26].ToString(), drow[27].ToString(), double.TryParse(drow[28].ToString(), out tempe) ? tempe : 0, double.TryParse(drow[29].ToString(), out tempe) ? tempe : 0, double.TryParse(drow[30].ToString(), out tempe) ? tempe : 0, double.TryParse(drow[31].ToString(), out tempe) ? tempe : 0,
                drow[3].ToString(),
                bool.TryParse(drow[7].ToString(), out tempn) ? tempn : false, double.TryParse(drow[36].ToString(), out tempe) ? tempe : 0.8, chkInterference.Checked ? (double.TryParse(dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterfPulse].Rows[0][(int)eXPDRSDXInterfPulseTableCols.PSP1].ToString(), out tempe) ? tempe : 0) : 0, false, (byte)(mytools.GetSDXTestMode(dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Display].Rows[0][(int)eXPDRSDXDisplaytableCols.TestMode].ToString())), false, (bool.TryParse(drow[6].ToString(), out tempn) ? tempn : false), false, 1, mytools.GetPowerModeIndex(dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Display].Rows[0][(int)eXPDRSDXDisplaytableCols.DIPMode].ToString()), double.TryParse(drow[32].ToString(), out tempe) ? tempe : 0, false);
            return schema;
        }

        /// <summary>
        /// Rebuilds ITable from scratch for the test mode in test; UpdateITable passes
        /// cboTestMode's index. Cases 0 and 4 use the single-interrogation settings, case 1 uses
        /// each Tables[13] row and case 2 each Tables[17] row. Any other value builds no test
        /// schemes, leaving at most the interference scheme.
        /// </summary>
        public void CreateITable(byte test)
        {
            double tempe = 0;
            // Clearing first means a rebuild keeps no scheme from a previous mode or edit.
            ITable.Clear();
            switch (test)
            {
                case 0: //Single
                case 4: //Randome
                    {
                        double.TryParse(dataSetSDX.Tables[0].Rows[0][13].ToString(), out tempe);
                        int mind = cboInterrType.SelectedIndex;
                        // Combo index 11 is hybrid: GetSingleInterrSchema(0, 0) and (0, 1) are
                        // each added only when non-null, so a hybrid contributes zero, one or two
                        // schemes.
                        if (mind == 11)//Hybrid
                        {
                            ISchema hybrid = GetSingleInterrSchema(0, 0);
                            if (hybrid != null)
                                ITable.Add(hybrid);
                            hybrid = GetSingleInterrSchema(0, 1);
                            if (hybrid != null)
                                ITable.Add(hybrid);
                        }
                        else
                            ITable.Add(GetSingleInterrSchema());
                        break;
                    }
                case 1: //Double
                    {
                        bool trynext = false;
                        byte type;
                        // Schemes are appended in Tables[13] row order, so list positions follow
                        // the grid rows.
                        foreach (DataRow drow in dataSetSDX.Tables[13].Rows)
                        {
                            if (!trynext)
                            {
                                double.TryParse(drow[7].ToString(), out tempe);
                                trynext = true;
                            }
                            // The hybrid test uses GetXPDRInterrogationType on column 0; the
                            // non-hybrid builder maps the same column again through
                            // GetInterrogationType.
                            type = mytools.GetXPDRInterrogationType(drow[0].ToString());

                            // A hybrid row produces two schemes, built from Table 18 subrows 0 and
                            // 1. The overload that takes an index returns null when no subrow
                            // matches, and that null is not added to the table.
                            if (type == 11)//hybrid(revA)
                            {
                                ISchema hybrid = GetSingleDoubleInterrSchema(drow, 0);
                                if (hybrid != null)
                                    ITable.Add(hybrid);
                                hybrid = GetSingleDoubleInterrSchema(drow, 1);
                                if (hybrid != null)
                                    ITable.Add(hybrid);
                            }
                            else
                                ITable.Add(GetSingleDoubleInterrSchema(drow));
                        }
                        break;
                    }

                case 2: //Multiple
                    {
                        bool trynext = false;
                        // Every Tables[17] row becomes exactly one scheme; this mode has no hybrid
                        // split.
                        foreach (DataRow drow in dataSetSDX.Tables[17].Rows)
                        {
                            if (!trynext)
                            {
                                double.TryParse(drow[22].ToString(), out tempe);
                                trynext = true;
                            }
                            ITable.Add(GetSingleITableSchema(drow));
                        }
                        break;
                    }
            }
            // This check sits after the switch, so the interference scheme is added in every mode
            // and always lands after all test schemes.
            if (chkInterference.Checked)
                ITable.Add(GetInterPulseSchema());
        }

        /// <summary>
        /// Applies one edit, named by field, to ITable. index picks the scheme and newschema
        /// supplies the new values. Every case except AllITable, RemoveRow, ClearITable,
        /// InterferenceSingle and Enable with null reads newschema's members. Each case sets
        /// sendschematram, isthisaDBLMan or both, and the two flags go to dc afterwards.
        /// ClearITable and the default case set neither flag, yet dc is still called.
        /// </summary>
        public void UpdateITable(int index, eXPDRSDXEditableFields field, bool sendtodsp, ISchema newschema = null)
        {
            bool sendschematram = false;
            bool isthisaDBLMan = false;
            // An empty table accepts only InterferenceTable. Every other field, AllITable
            // included, does nothing and does not call dc until the table holds a scheme.
            if (ITable.Count > 0 || field == eXPDRSDXEditableFields.InterferenceTable)
            {
                switch (field)
                {
                    case eXPDRSDXEditableFields.AllITable: //clear and copy parameters from the tables, recreates the ITable and send initialization.
                        // Rebuilds from the grids for the selected test mode; index and newschema
                        // are not used in this case.
                        CreateITable((byte)cboTestMode.SelectedIndex);
                        sendschematram = true;
                        isthisaDBLMan = true;
                        break;

                    case eXPDRSDXEditableFields.PRF:
                        ITable[index].PRF = newschema.PRF;
                        // In Double mode (1), the new PRF spreads to Mode 12 schemes only when the
                        // edited scheme is on row 0; in other modes it always spreads. For
                        // example, editing a row 1 scheme in Double mode changes only that scheme
                        // and leaves isthisaDBLMan false.
                        switch (cboTestMode.SelectedIndex)
                        {
                            case 1://double
                                {
                                    if (ITable[index].RowIndex == 0)
                                    {
                                        ITable.ForEach(it =>
                                        {
                                            if (it.Mode == 12)
                                                it.PRF = newschema.PRF;
                                        }
                                        );
                                        isthisaDBLMan = true;
                                    }
                                }
                                break;
                            default:
                                ITable.ForEach(it =>
                                {
                                    if (it.Mode == 12)
                                        it.PRF = newschema.PRF;
                                }
                                );
                                isthisaDBLMan = true;
                                break;
                        }
                        sendschematram = true;
                        break;

                    // Changes only the indexed scheme, so unlike MaxPower it leaves isthisaDBLMan
                    // false.
                    case eXPDRSDXEditableFields.PowerDev:
                        ITable[index].Power = newschema.Power;
                        ITable[index].MaxPowerDev = newschema.MaxPowerDev;
                        sendschematram = true;
                        break;
                    case eXPDRSDXEditableFields.MaxPower:
                        // Every Mode 12 scheme and the indexed scheme take the new Power and
                        // MaxPowerDev.
                        ITable.ForEach(it =>
                                    {
                                        if (it.Mode == 12)
                                        {
                                            it.Power = newschema.Power;
                                            it.MaxPowerDev = newschema.MaxPowerDev;
                                        }
                                    }
                                                );

                        ITable[index].Power = newschema.Power;
                        ITable[index].MaxPowerDev = newschema.MaxPowerDev;
                        sendschematram = true;
                        isthisaDBLMan = true;
                        break;

                    case eXPDRSDXEditableFields.Frequency:
                        ITable.ForEach(it =>
                                    {
                                        it.Frequency = newschema.Frequency;
                                    }
                                                );
                        sendschematram = true;
                        isthisaDBLMan = true;
                        break;
                    case eXPDRSDXEditableFields.Mode:
                        // Replaces the whole entry, so ITable now holds the caller's newschema
                        // object and later in-place edits change that instance. Its TBTime is then
                        // copied to every Mode 12 scheme.
                        ITable[index] = newschema;
                        ITable.ForEach(it =>
                                    {
                                        if (it.Mode == 12)
                                            it.TBTime = newschema.TBTime;
                                    }
                                                );
                        sendschematram = true;
                        isthisaDBLMan = true;
                        break;
                    case eXPDRSDXEditableFields.TopCableLoss:
                        ITable.ForEach(it =>
                        {
                            it.TopCableLoss = newschema.TopCableLoss;
                        }
                                    );
                        sendschematram = true;
                        isthisaDBLMan = true;
                        break;
                    case eXPDRSDXEditableFields.BottomCableLoss:
                        ITable.ForEach(it =>
                        {
                            it.BottomCableLoss = newschema.BottomCableLoss;
                        }
                                    );
                        sendschematram = true;
                        isthisaDBLMan = true;
                        break;

                    case eXPDRSDXEditableFields.Enable:
                        // A null newschema means disable: the indexed scheme is removed and
                        // DelayInterference is reset to 0 on every scheme whose Mode is not 12.
                        // Otherwise newschema is appended and its DelayInterference is copied to
                        // those same schemes.
                        if (newschema == null)
                        {
                            ITable.RemoveAt(index);
                            ITable.ForEach(it =>
                            {
                                if (it.Mode != 12)
                                    it.DelayInterference = 0;
                            }
                                    );
                        }
                        else
                        {
                            ITable.Add(newschema);
                            ITable.ForEach(it =>
                            {
                                if (it.Mode != 12)
                                    it.DelayInterference = newschema.DelayInterference;
                            }
                                    );
                            isthisaDBLMan = true;
                        }
                        sendschematram = true;
                        break;

                    case eXPDRSDXEditableFields.Pressed:
                    case eXPDRSDXEditableFields.PressedALL:
                        // Copies almost every field of newschema into the existing indexed object
                        // instead of replacing it. Mode is kept when newschema.Mode is 11, so a
                        // hybrid value never overwrites the stored mode.
                        ITable[index].PRF = newschema.PRF;
                        ITable[index].Power = newschema.Power;
                        ITable[index].MaxPowerDev = newschema.MaxPowerDev;
                        ITable[index].Frequency = newschema.Frequency;
                        if (newschema.Mode != 11)
                            ITable[index].Mode = newschema.Mode;
                        ITable[index].PSP1 = newschema.PSP1;
                        ITable[index].PSP2 = newschema.PSP2;
                        ITable[index].PSP3 = newschema.PSP3;
                        ITable[index].PSP4 = newschema.PSP4;
                        ITable[index].PSP5 = newschema.PSP5;
                        ITable[index].PWP1 = newschema.PWP1;
                        ITable[index].PWP2 = newschema.PWP2;
                        ITable[index].PWP3 = newschema.PWP3;
                        ITable[index].PWP4 = newschema.PWP4;

                        ITable[index].Suppression = newschema.Suppression;//revA 6/03/09
                        ITable[index].SLS = newschema.SLS;//revA 6/03/09
                        ITable[index].SLSPwrDev = newschema.SLSPwrDev;//revA 6/03/09
                        ITable[index].TBPwrDev = newschema.TBPwrDev;//revA 6/03/09
                        ITable[index].MSFrame = newschema.MSFrame;//revA 6/03/09
                        ITable[index].PLP1Level = newschema.PLP1Level;//revA 6/03/09
                        ITable[index].PLP2Level = newschema.PLP2Level;//revA 6/03/09
                        ITable[index].PLP3Level = newschema.PLP3Level;//revA 6/03/09
                        ITable[index].PLP4Level = newschema.PLP4Level;//revA 6/03/09
                        ITable[index].PLP1PwrDev = newschema.PLP1PwrDev;//revA 6/03/09
                        ITable[index].PLP2PwrDev = newschema.PLP2PwrDev;//revA 6/03/09
                        ITable[index].PLP3PwrDev = newschema.PLP3PwrDev;//revA 6/03/09
                        ITable[index].PLP4PwrDev = newschema.PLP4PwrDev;//revA 6/03/09
                        ITable[index].PSync = newschema.PSync;
                        ITable[index].PWidth = newschema.PWidth;
                        ITable[index].Alternate = newschema.Alternate;
                        ITable[index].Enable = newschema.Enable;
                        ITable[index].RowIndex = newschema.RowIndex;
                        ITable[index].PRFSync = newschema.PRFSync;
                        // Both flags start false in this call, so these two lines set exactly one
                        // of them. A regular scheme sets sendschematram and a Mode 0x0C scheme
                        // sets isthisaDBLMan, judged after Mode may have been copied.
                        sendschematram |= (ITable[index].Mode != 0x0C);
                        isthisaDBLMan |= (ITable[index].Mode == 0x0C);
                        break;

                    case eXPDRSDXEditableFields.TBTime://for one ITable
                    case eXPDRSDXEditableFields.TBTimeALL:
                        // In both variants, the indexed scheme and every Mode 12 scheme take the
                        // new TBTime.
                        ITable[index].TBTime = newschema.TBTime;
                        ITable.ForEach(it =>
                                    {
                                        if (it.Mode == 12)
                                            it.TBTime = newschema.TBTime;
                                    }
                                                );
                        sendschematram = true;
                        isthisaDBLMan = true;
                        break;

                    case eXPDRSDXEditableFields.ModePRF:
                        // Unlike PRF, this case copies the PRF to every scheme whatever its Mode.
                        ITable.ForEach(it =>
                                    {
                                        it.PRF = newschema.PRF;
                                    }
                                                );
                        sendschematram = true;
                        isthisaDBLMan = true;
                        break;
                    case eXPDRSDXEditableFields.ModeMaxPower:
                        // Copies Power only; MaxPowerDev stays as it was on every scheme.
                        ITable.ForEach(it =>
                                    {
                                        it.Power = newschema.Power;
                                    }
                                                );
                        sendschematram = true;
                        isthisaDBLMan = true;
                        break;

                    case eXPDRSDXEditableFields.InsertRow:
                        // FindIndex returns -1 when no Mode 0x0C scheme exists. The > 0 test also
                        // skips one that sits at position 0.
                        int interruptIndex = ITable.FindIndex(it => it.Mode == 0x0C);
                        if (interruptIndex > 0)
                        {
                            // The new scheme takes the DelayInterference already held by the Mode
                            // 0x0C scheme.
                            newschema.DelayInterference = ITable[interruptIndex].DelayInterference;

                        }
                        ITable.Add(newschema);
                        if (interruptIndex > 0)
                            ITable[interruptIndex].RowIndex = (short)ITable.FindAll(it => it.Mode != 0x0C).Count;
                        sendschematram = true;
                        break;

                    case eXPDRSDXEditableFields.RemoveRow:
                        // The same recount follows removal: removing A from [A, B, I] gives
                        // I.RowIndex 1. If the Mode 0x0C scheme ends up at position 0, its
                        // RowIndex is left unchanged.
                        ITable.RemoveAt(index);
                        interruptIndex = ITable.FindIndex(it => it.Mode == 0x0C);
                        if (interruptIndex > 0)
                            ITable[interruptIndex].RowIndex = (short)ITable.FindAll(it => it.Mode != 0x0C).Count;

                        sendschematram = true;
                        break;

                    case eXPDRSDXEditableFields.PattDelay:
                        // On a Mode 0x0C scheme, newschema.PSP1 is used as a delay: it becomes
                        // DelayInterference on that scheme and on every other scheme. On any other
                        // scheme it simply replaces PSP1.
                        if (ITable[index].Mode == 0x0C)
                        {
                            ITable[index].DelayInterference = newschema.PSP1;
                            ITable.ForEach(it =>
                                        {
                                            if (it.Mode != 0x0C)
                                                it.DelayInterference = newschema.PSP1;
                                        }
                                                    );
                            isthisaDBLMan = true;
                        }
                        else
                            ITable[index].PSP1 = newschema.PSP1;
                        sendschematram = true;
                        break;

                    case eXPDRSDXEditableFields.IRatio:
                        // The IRatio case copies Interlace and the IFormat case below copies
                        // IRatio; both affect only non-0x0C schemes.
                        ITable.ForEach(it =>
                        {
                            if (it.Mode != 0x0C)
                                it.Interlace = newschema.Interlace;
                        }
                        );
                        sendschematram = true;
                        break;
                    case eXPDRSDXEditableFields.IFormat:
                        ITable.ForEach(it =>
                        {
                            if (it.Mode != 0x0C)
                                it.IRatio = newschema.IRatio;
                        }
                        );
                        sendschematram = true;
                        break;

                    case eXPDRSDXEditableFields.ClearITable:
                        // Leaves both flags false, so if dc is allowed it receives false, false.
                        ITable.Clear();
                        break;

                    case eXPDRSDXEditableFields.InterferenceTable://Channel processor, from mainhost
                        // This is the only case that works on an empty table; newschema is
                        // appended as given.
                        ITable.Add(newschema);
                        sendschematram = true;
                        isthisaDBLMan = true;
                        break;

                    case eXPDRSDXEditableFields.InterferenceSingle:
                        // Adds a fresh interference scheme only when the box is checked, but sets
                        // both flags either way.
                        if (chkInterference.Checked)
                            ITable.Add(GetInterPulseSchema());
                        sendschematram = true;
                        isthisaDBLMan = true;
                        break;

                    case eXPDRSDXEditableFields.PMode:
                        ITable.ForEach(it => { it.PMode = newschema.PMode; }
                                                );
                        sendschematram = true;
                        isthisaDBLMan = true;
                        break;
                    case eXPDRSDXEditableFields.InterferenceFrequency:
                        ITable.ForEach(it =>
                        {
                            // Only Mode 0x0C schemes change here, whereas the Frequency case above
                            // changes every scheme.
                            if (it.Mode == 0x0C)
                                it.Frequency = newschema.Frequency;
                        }
                                                );
                        sendschematram = true;
                        isthisaDBLMan = true;
                        break;
                    case eXPDRSDXEditableFields.PSync:
                        ITable[index].PSync = newschema.PSync;
                        sendschematram = true;
                        break;
                    default:
                        break;
                }
                // dc fires only when it is assigned, sendtodsp is true and AllowSendITableToDSP is
                // true. The edit to ITable stands either way.
                if (dc != null)
                    if (sendtodsp && AllowSendITableToDSP)
                        dc(sendschematram, isthisaDBLMan);
            }
        }

        /// <summary>
        /// Packs the enabled test schemes into one byte buffer of pulse bitmaps, written in slots
        /// as bitmap 0 then bitmap 1. In Multiple mode (2) each scheme gets its own pair of slots.
        /// Single, Random and Double share one pair, into which two schemes may be merged.
        /// </summary>
        public byte[] GetITable()
        {
            // Runs before any bitmap is built, ahead of every GetPulseBitmap call that takes
            // minpwr and maxpwr.
            GetPowerDevMaxRange();
            int position = 0;
            // Disabled schemes and Mode 0x0C schemes are dropped here, so rtITable positions
            // differ from ITable indexes.
            List<ISchema> rtITable = ITable.FindAll(it => it.Enable && it.Mode != 0x0C);
            int bufferSize = 0;
            // The size comes from a fresh ISchema on myContainer. For example, with BitMapSize 64
            // and three enabled schemes, mode 2 allocates 2 * 3 * 64 = 384 bytes and the other
            // modes allocate 2 * 64 = 128.
            if (cboTestMode.SelectedIndex == 2)//Message 
                bufferSize = 2 * rtITable.Count * (new ISchema(myContainer)).BitMapSize;
            else//Single, Random and Double
                bufferSize = 2 * (new ISchema(myContainer)).BitMapSize;
            byte[] ArrayByte = new byte[bufferSize];
            List<ISchema> tempList;
            switch (cboTestMode.SelectedIndex)
            {
                case 0://Single
                case 4://Random
                    // With no enabled test scheme, the buffer is returned all zero.
                    if (rtITable.Count > 0)
                    {
                        // When the first scheme is Alternate, the second scheme's bitmap is built
                        // on top of the first's through the GetPulseBitmap overload that takes a
                        // prior bitmap, once for each bitmap index. This path reads rtITable[1],
                        // so it needs at least two enabled schemes.
                        if (rtITable[0].Alternate)
                        {
                            Buffer.BlockCopy(rtITable[1].GetPulseBitmap(0, rtITable[0].GetPulseBitmap(0, minpwr, maxpwr), minpwr, maxpwr), 0, ArrayByte, position, rtITable[0].BitMapSize);
                            position += rtITable[0].BitMapSize;
                            Buffer.BlockCopy(rtITable[1].GetPulseBitmap(1, rtITable[0].GetPulseBitmap(1, minpwr, maxpwr), minpwr, maxpwr), 0, ArrayByte, position, rtITable[0].BitMapSize);
                            position += rtITable[0].BitMapSize;
                        }
                        else
                        {
                            foreach (ISchema schema in rtITable)
                            {
                                Buffer.BlockCopy(schema.GetPulseBitmap(0, minpwr, maxpwr), 0, ArrayByte, position, schema.BitMapSize);
                                position += schema.BitMapSize;
                                Buffer.BlockCopy(schema.GetPulseBitmap(1, minpwr, maxpwr), 0, ArrayByte, position, schema.BitMapSize);
                                position += schema.BitMapSize;
                            }
                        }
                    }
                    break;
                case 1://Double  
                    // Row 0 schemes fill the first half with bitmap 0. With two or more, the
                    // second is merged over the first and any further ones are left out.
                    tempList = rtITable.FindAll(it => it.Enable && it.RowIndex == 0);
                    if (tempList.Count >= 2)
                    {
                        Buffer.BlockCopy(tempList[1].GetPulseBitmap(0, tempList[0].GetPulseBitmap(0, minpwr, maxpwr), minpwr, maxpwr), 0, ArrayByte, position, tempList[0].BitMapSize);
                        position += tempList[0].BitMapSize;
                    }
                    else if (tempList.Count == 1)
                    {
                        // With no enabled scheme on this row, its half of the buffer stays
                        // zero.
                        Buffer.BlockCopy(tempList[0].GetPulseBitmap(0, minpwr, maxpwr), 0, ArrayByte, position, tempList[0].BitMapSize);
                        position += tempList[0].BitMapSize;
                    }
                    // Resetting to the halfway point puts row 1 at a fixed offset, whether or not
                    // row 0 wrote anything.
                    position = bufferSize / 2;
                    // Row 1 schemes fill the second half the same way, using bitmap 1 instead of
                    // 0.
                    tempList = rtITable.FindAll(it => it.Enable && it.RowIndex == 1);
                    if (tempList.Count >= 2)
                    {
                        Buffer.BlockCopy(tempList[1].GetPulseBitmap(1, tempList[0].GetPulseBitmap(1, minpwr, maxpwr), minpwr, maxpwr), 0, ArrayByte, position, tempList[0].BitMapSize);
                        position += tempList[0].BitMapSize;
                    }
                    else if (tempList.Count == 1)
                    {
                        Buffer.BlockCopy(tempList[0].GetPulseBitmap(1, minpwr, maxpwr), 0, ArrayByte, position, tempList[0].BitMapSize);
                        position += tempList[0].BitMapSize;
                    }
                    break;
                default://Messages, 2,3  
                    // Each scheme writes its own bitmap 0 and bitmap 1 back to back, in ITable
                    // order.
                    foreach (ISchema schema in rtITable)
                    {
                        Buffer.BlockCopy(schema.GetPulseBitmap(0, minpwr, maxpwr), 0, ArrayByte, position, schema.BitMapSize);
                        position += schema.BitMapSize;
                        Buffer.BlockCopy(schema.GetPulseBitmap(1, minpwr, maxpwr), 0, ArrayByte, position, schema.BitMapSize);
                        position += schema.BitMapSize;
                    }
                    break;
            }
            return ArrayByte;
        }

        /// <summary>
        /// Packs the enabled Mode 0x0C schemes the same way, bitmap 0 then bitmap 1 for each, in
        /// list order; with none enabled the result is an empty array. It does not call
        /// GetPowerDevMaxRange, so it uses whatever minpwr and maxpwr last held.
        /// </summary>
        public byte[] GetInterferenceTable()
        {
            int position = 0;
            List<ISchema> rtITable = ITable.FindAll(it => it.Enable && it.Mode == 0x0C);
            byte[] ArrayByte = new byte[2 * rtITable.Count * (new ISchema(myContainer)).BitMapSize];
            foreach (ISchema schema in rtITable)
            {
                Buffer.BlockCopy(schema.GetPulseBitmap(0, minpwr, maxpwr), 0, ArrayByte, position, schema.BitMapSize);
                position += schema.BitMapSize;
                Buffer.BlockCopy(schema.GetPulseBitmap(1, minpwr, maxpwr), 0, ArrayByte, position, schema.BitMapSize);
                position += schema.BitMapSize;
            }
            return ArrayByte;
        }
    }

}
