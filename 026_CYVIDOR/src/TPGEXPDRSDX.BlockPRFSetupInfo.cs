/*
 * Reads and writes the interrogation, PRF, block and trigger settings of this control, taking each
 * value either from front-panel controls or from tables of dataSetSDX according to
 * cboTestMode.SelectedIndex. Indices 0 and 4 use cboInterrType and numPRF, index 1 uses table 13
 * rows keyed by topbot, index 2 uses table 17 rows keyed by Number, and the block getters use row
 * 0 of table 15 and the message rows of table 14. Most getters take a list of accepted test-mode
 * indices and report through an out flag whether the current index is in it, returning a default
 * otherwise. SetPRF pushes a new PRF into the control and table rows and, when ITable holds
 * entries, into ITable through UpdateITable. The remaining methods format control states and
 * gen-prefixed fields as KEY=VALUE text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TPGEUtilities;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using DorbeVan;
using TalsaVex;
using System.Data.SqlClient;
using uctrlScope;
using System.Text;
using System.Globalization;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        /// <summary>
        /// Looks up the table 13 row whose topbot equals rowindex and maps its column 0 text to a
        /// mode byte through mytools; when no row matches, the result is 0.
        /// </summary>
        public byte GetTTGModeSTableType(int rowindex)
        {
            short rsqr = 0;
            byte mode = 0;
            var _selectdbl = dataSetSDX.Tables[13].Select("topbot = " + rowindex);
            if (_selectdbl.Length > 0)
            {

                Int16.TryParse(_selectdbl[0][12].ToString(), out rsqr);
                mode = mytools.GetXPDRInterrogationType(_selectdbl[0][0].ToString());
            }
            return mode;
        }
        /// <summary>
        /// defaultmode is one past the largest InterrogationType value, so it can never be confused
        /// with a real mode; if Max() is N, both defaultmode and the initial result are N+1, and
        /// that value is returned whenever no branch assigns a mode.
        /// </summary>
        public int GetTTGModeSTableType(List<byte> testmode, int? rowindex, out int defaultmode, out bool valid)
        {
            Type _interrenum = typeof(InterrogationType);
            defaultmode = (int)Enum.GetValues(_interrenum).Cast<InterrogationType>().Max() + 1;
            int mode = defaultmode;

            // valid is assigned inside the condition and may be overwritten below when a table
            // lookup finds no row.
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                switch (cboTestMode.SelectedIndex)
                {
                    case 0:
                    case 4:
                        mode = cboInterrType.SelectedIndex;
                        break;
                    case 1:
                        // A null rowindex leaves the sentinel mode in place while valid stays
                        // true, so callers need to check the mode as well as the flag.
                        if (rowindex == null)
                            break;

                        var _selectdbl = dataSetSDX.Tables[13].Select(string.Format("topbot = {0}", rowindex));
                        // valid becomes false when no table 13 row has this topbot, and the
                        // sentinel is returned.
                        if (valid = (_selectdbl.Length > 0))
                            mode = mytools.GetXPDRInterrogationType(_selectdbl[0][0].ToString());
                        break;
                    case 2:
                        if (rowindex != null)
                        {
                            var _selecttxp = dataSetSDX.Tables[17].Select(string.Format("Number = {0}", rowindex));
                            if (valid = (_selecttxp.Length > 0))
                                mode = mytools.GetXPDRInterrogationType(_selecttxp[0][1].ToString(), _selecttxp[0][2].ToString());
                        }
                        break;
                    default:
                        break;
                }
            }
            return mode;
        }
        /// <summary>
        /// Returns the mode of the row flagged for synchronisation, with no test-mode filter; the
        /// starting value is the same one-past-maximum sentinel, truncated to a byte.
        /// </summary>
        public byte GetSyncModeType()
        {
            byte mode = (byte)((int)Enum.GetValues(typeof(InterrogationType)).Cast<InterrogationType>().Max() + 1);
            switch (cboTestMode.SelectedIndex)
            {
                case 0:
                case 4:
                    mode = (byte)cboInterrType.SelectedIndex;
                    break;
                case 1:
                    // Projecting to byte? lets FirstOrDefault return null when no row has column
                    // 40 set, which keeps "no flagged row" apart from a genuine mode 0.
                    var moderesult = dataSetSDX.Tables[13].AsEnumerable().Where(r => r.Field<bool>(40)).Select(r => (byte?)mytools.GetXPDRInterrogationType(r.Field<string>(0))).FirstOrDefault();
                    if (moderesult != null)
                        mode = moderesult.Value;
                    break;
                case 2:
                    var modetrresult = dataSetSDX.Tables[17].AsEnumerable().Where(r => r.Field<bool>(7)).Select(r => (byte?)mytools.GetXPDRInterrogationType(r.Field<string>(1), r.Field<string>(2))).FirstOrDefault();
                    if (modetrresult != null)
                        mode = modetrresult.Value;
                    else
                        mode = (byte)InterrogationType.ModeA;
                    break;
            }
            return mode;
        }
        /// <summary>
        /// Reads the frame period from row 0, column 0 of table 15; table 15 must hold at least one
        /// row whenever the mode is accepted, and the column must store a double for the unboxing
        /// cast to succeed.
        /// </summary>
        public double GetBlockFramePeriod(List<byte> testmode, out bool valid)
        {
            double fp = 0.0;
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                var _testttg = dataSetSDX.Tables[15].Rows[0];
                fp = (double)_testttg[0];
            }
            return fp;
        }
        public short GetBlockHit(List<byte> testmode, out bool valid)
        {
            short hit = 0;
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                var _testttg = dataSetSDX.Tables[15].Rows[0];
                // Hit and miss counts come from columns 3 and 4 and are unboxed directly, so the
                // columns must store Int16 values.
                hit = (short)_testttg[3];
            }
            return hit;
        }
        public short GetBlockMiss(List<byte> testmode, out bool valid)
        {
            short miss = 0;
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                var _testttg = dataSetSDX.Tables[15].Rows[0];
                miss = (short)_testttg[4];
            }
            return miss;
        }
        public bool GetBlockMode(List<byte> testmode, out bool valid)
        {
            bool _ismultitest = false;
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                var _testttg = dataSetSDX.Tables[15].Rows[0];
                // Column 2 of the block row holds the multi-test flag as a bool.
                _ismultitest = (bool)_testttg[2];

            }
            return _ismultitest;
        }
        public bool GetBlockTransmissions(List<byte> testmode, out bool valid, out UInt16 value)
        {
            bool _israndom = false;
            // value is 1 even when the mode is not accepted, so callers always receive a usable
            // transmission count.
            value = 1;
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                var _testttg = dataSetSDX.Tables[15].Rows[0];
                // Column 5 holds the random-transmission flag, and column 6 holds the count as
                // UInt16.
                _israndom = (bool)_testttg[5];
                value = (UInt16)_testttg[6];
            }
            return _israndom;
        }
        public int GetBlockNumMessages(List<byte> testmode, out bool valid)
        {
            int rowcount = 0;
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
                rowcount = dataSetSDX.Tables[14].Rows.Count;
            return rowcount;
        }
        public int GetBlockInterrTime(int rowindex, List<byte> testmode, out bool valid)
        {
            int _time = 0;
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                var _ttgmessage = dataSetSDX.Tables[14].Select(string.Format("Number = {0}", rowindex));
                if (valid = (_ttgmessage.Length > 0))
                {
                    int _intresult;
                    // Column 14 goes through ToString and TryParse, so an empty or non-numeric
                    // cell leaves the time at 0 while valid stays true.
                    _time = Int32.TryParse(_ttgmessage[0][14].ToString(), out _intresult) ? _intresult : _time;
                }
            }
            return _time;
        }
        /// <summary>
        /// Encodes a table 14 message as a list: {1} when mytools reports block mode 0, otherwise
        /// {2, type+1}; for example, an interrogation type of 3 gives {2, 4}. The list is empty
        /// when the mode is not accepted or no row has this Number.
        /// </summary>
        public List<int> GetBlockInterrType(int rowindex, List<byte> testmode, out bool valid)
        {
            List<int> dblmsg = new List<int>();
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                var _ttgmessage = dataSetSDX.Tables[14].Select(string.Format("Number = {0}", rowindex));
                if (valid = (_ttgmessage.Length > 0))
                {
                    int _type = mytools.GetSDXTxBlockMode(_ttgmessage[0][1].ToString());
                    if (_type == 0)
                        dblmsg.Add(1);
                    else
                    {
                        dblmsg.Add(2);
                        dblmsg.Add(mytools.GetXPDRInterrogationType(_ttgmessage[0][2].ToString()) + 1);
                    }
                }
            }
            return dblmsg;
        }

        /// <summary>
        /// Caps the value at 400 unless burst is enabled: 500 with burst off gives 400, 500 with
        /// burst on gives 500, and 300 is returned unchanged.
        /// </summary>
        private double SetITablePRF(double value)
        {
            if (!chkBurst.Checked && (value > 400))
                return 400;
            else
                return value;            
        }
        /// <summary>
        /// Applies a PRF to the current test mode; in table modes each edited row is also mirrored
        /// into ITable, and only the last row's UpdateITable call passes true as the third
        /// argument.
        /// </summary>
        public void SetPRF(int rowindex, double value)
        {

            short rsqr = 0;
            switch (cboTestMode.SelectedIndex)
            {
                case 0:
                case 4:
                    numPRF.Value = value;
                    break;
                case 1:
                    numPRF.Value = value;
                    // An empty filter string makes Select return every row, so AllTableEntry
                    // applies the PRF to the whole table.
                    string _selectstring = rowindex == AllTableEntry ? "" : "topbot = " + rowindex;
                    var _selectresult = dataSetSDX.Tables[13].Select(_selectstring);
                    int _wsize = _selectresult.Length;
                    int _wc = 1;
                    foreach (DataRow itm in _selectresult)
                    {
                        // Column 12 holds the key that links a table 13 row to its ITable entries
                        // through RowIndex.
                        Int16.TryParse(itm[12].ToString(), out rsqr);
                        byte mode = mytools.GetXPDRInterrogationType(itm[0].ToString());
                        itm.BeginEdit();
                        // mytools converts the requested PRF per mode before it is stored, and the
                        // Int16 cast drops any fraction.
                        itm[3] = (Int16)mytools.GetCorrectXPDRDBLPRF(mode, value);
                        itm.EndEdit();
                        // The grid is refreshed after every row edit, not once after the loop.
                        PopulateDBLInterrGrid();
                        if (ITable.Count > 0)
                        {
                            switch (mode)
                            {
                                case 11:
                                    // Mode 11 owns two ITable entries (Mode 0 and Mode 1), so both
                                    // are updated; the last-row flag goes only on the second so it
                                    // is raised once. FindIndex yields -1 when no entry matches.
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == rsqr && it.Mode == 0), eXPDRSDXEditableFields.bittasresprf, false, GetSingleDoubleInterrSchema(itm, 0));
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == rsqr && it.Mode == 1), eXPDRSDXEditableFields.bittasresprf, _wsize == _wc, GetSingleDoubleInterrSchema(itm, 1));
                                    break;
                                default:
                                    // _wsize == _wc is true only for the final selected row,
                                    // because _wc counts from 1 up to the number of selected rows.
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == rsqr && it.Mode == mode), eXPDRSDXEditableFields.bittasresprf, _wsize == _wc, GetSingleDoubleInterrSchema(itm));
                                    break;
                            }
                        }
                        _wc++;
                    }
                    break;
                case 2:
                    // The value is truncated to Int16 before it reaches numPRF, and each row then
                    // copies numPRF.Value, so every table 17 row receives the same whole number.
                    numPRF.Value = (Int16)value;
                    _wsize = dataSetSDX.Tables[17].Rows.Count;
                    // The rowindex parameter is not used in this mode; it is reset and reused as a
                    // 1-based row counter for the last-row test.
                    rowindex = 0;
                    foreach (DataRow itm in dataSetSDX.Tables[17].Rows)
                    {
                        // Number is 1-based while ITable RowIndex is 0-based, so Number 1 matches
                        // RowIndex 0; a non-numeric Number maps to 0.
                        rsqr = Int16.TryParse(itm[0].ToString(), out rsqr) ? (short)(rsqr - 1) : (short)0;
                        rowindex++;
                        itm.BeginEdit();
                        itm[9] = (Int16)numPRF.Value;
                        itm.EndEdit();
                        if (ITable.Count > 0)
                            UpdateITable(ITable.FindIndex(it => it.RowIndex == rsqr), eXPDRSDXEditableFields.bittasresprf, rowindex == _wsize, GetSingleITableSchema(itm));
                    }
                    break;
            }

        }
        /// <summary>
        /// Variant that takes the test mode explicitly; it updates the control and tables the same
        /// way but never touches ITable, and in mode 2 it writes the value straight into column 9
        /// without changing numPRF.
        /// </summary>
        public void SetPRF(int testmode, int rowindex, double value)
        {

            short rsqr = 0;
            switch (testmode)
            {
                case 0:
                case 4:
                    numPRF.Value = value;
                    break;
                case 1:
                    numPRF.Value = value;
                    string _selectstring = rowindex == AllTableEntry ? "" : "topbot = " + rowindex;
                    var _selectresult = dataSetSDX.Tables[13].Select(_selectstring);
                    int _wc = 1;
                    foreach (DataRow itm in _selectresult)
                    {
                        Int16.TryParse(itm[12].ToString(), out rsqr);
                        byte mode = mytools.GetXPDRInterrogationType(itm[0].ToString());
                        itm.BeginEdit();
                        itm[3] = (Int16)mytools.GetCorrectXPDRDBLPRF(mode, value);
                        itm.EndEdit();
                        PopulateDBLInterrGrid();
                        _wc++;
                    }
                    break;
                case 2:
                    foreach (DataRow itm in dataSetSDX.Tables[17].Rows)
                    {
                        itm.BeginEdit();
                        itm[9] = (Int16)value;
                        itm.EndEdit();

                    }
                    break;
            }

        }
        /// <summary>
        /// style 1 gives the rate in Hz; any other style gives the period, 1/PRF to four decimals,
        /// so 250 Hz becomes "0.0040 sec". A zero PRF falls back to Hz to avoid dividing by zero,
        /// and unhandled test modes return the initial "1 Hz" or "1 Sec".
        /// </summary>
        public string GetPRF(int style)
        {
            string prfstring = style == 1 ? "1 Hz" : "1 Sec";
            double _interrprf;
            switch (cboTestMode.SelectedIndex)
            {
                case 0:
                case 4:
                    prfstring = style == 1 ? numPRF.Value.ToString("0") + " Hz" : (numPRF.Value != 0) ? ((double)(1.0 / numPRF.Value)).ToString("0.0000") + " sec" : numPRF.Value.ToString("0") + " Hz";
                    break;
                case 1:
                    // Only row 0 of table 13 is read, and column 3 is converted to a Double.
                    _interrprf = Convert.ToDouble(dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.DBLInterr].Rows[0][(int)eXPDRSDXDBLInterrTableCols.PRF]);
                    // The Int16 cast truncates, so 250.7 is reported as "250 Hz".
                    prfstring = style == 1 ? ((Int16)_interrprf).ToString() + " Hz" : (_interrprf != 0) ? ((double)(1.0 / _interrprf)).ToString("0.0000") + "sec" : ((Int16)_interrprf).ToString() + " Hz";
                    break;
                case 2:
                    // Table mode 2 also reports only row 0, the PRF that SetPRF writes to every
                    // row.
                    _interrprf = Convert.ToDouble(dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterrTable].Rows[0][(int)eXPDRSDXInterrTblTableCols.PRF]);
                    prfstring = style == 1 ? ((Int16)_interrprf).ToString() + " Hz" : (_interrprf != 0) ? ((double)(1.0 / _interrprf)).ToString("0.0000") + " sec" : ((Int16)_interrprf).ToString() + " Hz";
                    break;
            }

            return prfstring;
        }
        /// <summary>
        /// Returns the PRF as Int16 for the current mode; in mode 1 a missing topbot row and an
        /// accepted but unhandled mode both clear valid and return 0.
        /// </summary>
        public Int16 GetPRF(List<byte> testmode, int rowindex, out bool valid)
        {
            Int16 _prf = 0;
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                switch (cboTestMode.SelectedIndex)
                {
                    case 0:
                    case 4:
                        _prf = (Int16)numPRF.Value;
                        break;
                    case 1:
                        var _selectresult = dataSetSDX.Tables[13].Select("topbot = " + rowindex);
                        if (_selectresult.Length > 0)
                            _prf = (Int16)_selectresult[0][3];
                        else
                            valid = false;
                        break;
                    case 2:
                        _prf = (Int16)dataSetSDX.Tables[17].Rows[0][9];
                        break;
                    default:
                        valid = false;
                        break;
                }
            }
            return _prf;
        }
        /// <summary>
        /// Produces "PRF=" followed by the text of _genprf.
        /// </summary>
        public string GetPRFInfo()
        {
            System.Text.StringBuilder _acstring = new System.Text.StringBuilder();
            _acstring.Append("PRF=");
            _acstring.Append(_genprf.ToString());
            return _acstring.ToString();
        }
        public void SetScope(bool value)
        {
            chkScopeTrigger.Checked = value;
        }
        /// <summary>
        /// An internal trigger yields "TYPE=INT;POSITION=&lt;offset&gt;"; otherwise the result is
        /// "TYPE=REPLY".
        /// </summary>
        public string GetScope()
        {
            System.Text.StringBuilder _acstring = new System.Text.StringBuilder();
            _acstring.Append("TYPE=");
            if (chkScopeTrigger.Checked)
                _acstring.Append("INT;POSITION=" + numInterrTriggerOffset.Value.ToString());
            else
                _acstring.Append("REPLY");
            
            return _acstring.ToString();
        }
        public void SetScopeInterrOffset(double value)
        {
            this.numInterrTriggerOffset.Value = value;            
        }
        public string GetTriggerInfo()
        {
            System.Text.StringBuilder _acstring = new System.Text.StringBuilder();
            _acstring.Append("TYPE=");
            // Enum.GetName returns null for a value with no named member, and appending null adds
            // nothing, so the text would then read "TYPE=;POSITION=…".
            _acstring.Append(Enum.GetName(typeof(eSDXScopeSyncOut), genscopesyncout));            
            _acstring.Append(";");
            _acstring.Append("POSITION=");
            _acstring.Append(genscopetriggerpos.ToString());

            return _acstring.ToString();
        }
        public string GetTriggerDMEInfo()
        {
            System.Text.StringBuilder _acstring = new System.Text.StringBuilder();
            _acstring.Append("DME=");
            _acstring.Append(Enum.GetName(typeof(eSDXScopeSyncOutDME), genscopesyncoutdme));
            
            return _acstring.ToString();
        }
        /// <summary>
        /// The first pair ends with a semicolon and the three numeric pairs are separated by
        /// commas, for example "SUPPRESSOR=ON;AMPLITUDE=1.000,POSITION=2.000,WIDTH=0.500".
        /// Invariant culture keeps '.' as the decimal mark whatever the machine's locale.
        /// </summary>
        public string GetSuppressorInfo()
        {
            System.Text.StringBuilder _acstring = new System.Text.StringBuilder();
            _acstring.Append("SUPPRESSOR=");
            _acstring.Append(chkSuppressionOut.Checked ? "ON" : "OFF");
            _acstring.Append(";");
            _acstring.Append("AMPLITUDE=");
            _acstring.Append(gensuppamp.ToString("F3", CultureInfo.InvariantCulture));
            _acstring.Append(",");

            _acstring.Append("POSITION=");
            _acstring.Append(gensupppos.ToString("F3", CultureInfo.InvariantCulture));
            _acstring.Append(",");
            _acstring.Append("WIDTH=");
            _acstring.Append(gensuppwidth.ToString("F3", CultureInfo.InvariantCulture));

            return _acstring.ToString();
        }
        public string GetExtSyncInfo()
        {
            System.Text.StringBuilder _acstring = new System.Text.StringBuilder();
            _acstring.Append("EXTSYNC=");
            // One decimal place, invariant culture.
            _acstring.Append(genextsync.ToString("F1", CultureInfo.InvariantCulture));

            return _acstring.ToString();
        }
        public string GetRefSetupInfo()
        {
            System.Text.StringBuilder _acstring = new System.Text.StringBuilder();
            _acstring.Append("REFERENCE=");
            _acstring.Append(Enum.GetName(typeof(eSDXSetupReference), gensetupref));

            return _acstring.ToString();
        }
        /// <summary>
        /// Like the reference, modulation, gate and video getters below, this one names its field
        /// through eSDXSetupReference; only the bottom setting uses its own enum.
        /// </summary>
        public string GetSetupPRFInfo()
        {            
            System.Text.StringBuilder _acstring = new System.Text.StringBuilder();
            _acstring.Append("PRF=");            
            _acstring.Append(Enum.GetName(typeof(eSDXSetupReference), gensetupprf));

            return _acstring.ToString();
        }
        public string GetSetupModInfo()
        {
            System.Text.StringBuilder _acstring = new System.Text.StringBuilder();
            _acstring.Append("MODULATION=");
            _acstring.Append(Enum.GetName(typeof(eSDXSetupReference), gensetupmod));

            return _acstring.ToString();
        }
        public string GetSetupGateInfo()
        {
            System.Text.StringBuilder _acstring = new System.Text.StringBuilder();
            _acstring.Append("GATE=");
            _acstring.Append(Enum.GetName(typeof(eSDXSetupReference), gensetupgate));

            return _acstring.ToString();
        }
        public string GetSetupVideoInfo()
        {
            System.Text.StringBuilder _acstring = new System.Text.StringBuilder();
            _acstring.Append("VIDEO=");
            _acstring.Append(Enum.GetName(typeof(eSDXSetupReference), gensetupvideo));

            return _acstring.ToString();
        }
        public string GetSetupBottomInfo()
        {
            System.Text.StringBuilder _acstring = new System.Text.StringBuilder();
            _acstring.Append("BOTTOM=");
            _acstring.Append(Enum.GetName(typeof(eSDXSetupBottom), gensetupbottom));

            return _acstring.ToString();
        }
    }
}
