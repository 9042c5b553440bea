/*
 * A partial WinForms user control that configures a transmitter panel's controls and its bound
 * dataSetTransmitter rows for a transmitter type, release and OEM. It also exposes subscriber
 * lists for eleven control events and converts a power level into an attenuator setting.
 * InitializeControls does the general per-type setup and stores the block period in the Block row.
 * InitializeTxBlockControls reads that stored FramePeriod back to derive its time limit, so the
 * Block row must already hold a numeric FramePeriod when it runs. Both initializers set the shared
 * fields (ready25, minpwr, maxpwr, myTxType and others), and GetCorrectPower reads ready25
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;
using DorbeVan;

namespace AlvaLor
{
    public partial class TPGETransmitter : UserControl
    {
        /// <summary>
        /// Explicit add/remove accessors keep this event's subscribers in the private field ma.
        /// Raising the event means invoking ma directly, and ma stays null until the first handler
        /// is added.
        /// </summary>
        public event chkTxStartStop_OnCheckedChanged EventTxStartStopOnCheckedChanged
        {
            add { ma += value; }
            remove { ma -= value; }
        }

        /// <summary>
        /// Same pattern as the event above: each event has its own private delegate field, so a
        /// handler added here is stored only in mb.
        /// </summary>
        public event numTxFramePeriod_OnAfterChangeValue EventTxFramePeriodOnAfterChangeValue
        {
            add { mb += value; }
            remove { mb -= value; }
        }

        public event dgdTransmitter_OnKeyDown EventTransmitterTableOnKeyDown
        {
            add { md += value; }
            remove { md -= value; }
        }

        public event numTxStart_OnAfterChangeValue EventTxStartOnAfterChangeValue
        {
            add { me += value; }
            remove { me -= value; }
        }

        public event numTxStop_OnAfterChangeValue EventTxStopOnAfterChangeValue
        {
            add { mf += value; }
            remove { mf -= value; }
        }

        public event numTxRate_OnAfterChangeValue EventTxRateOnAfterChangeValue
        {
            add { mg += value; }
            remove { mg -= value; }
        }

        public event cboSOSTxID_OnSelectedIndexChanged EventSOSTxIDOnSelectedIndexChanged
        {
            add { mh += value; }
            remove { mh -= value; }
        }

        public event numSQuantity_OnAfterChangeValue EventSQuantityOnAfterChangeValue
        {
            add { mi += value; }
            remove { mi -= value; }
        }

        public event cmdBlockReset_OnTextChanged EventBlockResetOnTextChanged
        {
            add { mj += value; }
            remove { mj -= value; }
        }

        public event chkTxBNoLimit_OnCheckedChanged EventTxBNoLimitOnCheckedChanged
        {
            add { mk += value; }
            remove { mk -= value; }
        }

        public event numTxBNTx_OnAfterChangeValue EventTxBNTxOnAfterChangeValue
        {
            add { ml += value; }
            remove { ml -= value; }
        }

        // Handlers the events above hold
        private chkTxStartStop_OnCheckedChanged ma;
        /// <summary>
        /// These delegate fields start as null. Adding to a null delegate yields the single
        /// handler, and removing the last handler sets the field back to null, so any invocation
        /// needs a null check first.
        /// </summary>
        private numTxFramePeriod_OnAfterChangeValue mb;
        private dgdTransmitter_OnKeyDown md;
        private numTxStart_OnAfterChangeValue me;
        private numTxStop_OnAfterChangeValue mf;
        private numTxRate_OnAfterChangeValue mg;
        private cboSOSTxID_OnSelectedIndexChanged mh;
        private numSQuantity_OnAfterChangeValue mi;
        private cmdBlockReset_OnTextChanged mj;
        private chkTxBNoLimit_OnCheckedChanged mk;
        private numTxBNTx_OnAfterChangeValue ml;

        // My object variables
        private TPGEUtility myTools = new TPGEUtility();
        public double MillisecondsToMicroseconds = 1000;
        public double MinimumInc = 120;
        public double FrameMessagePeriod = 130;
        /// <summary>
        /// Both initializers overwrite this in their OEM switch; the initial value matches their
        /// default branch.
        /// </summary>
        eDataFormat wsformat = eDataFormat.fouroctal;

        /// <summary>
        /// InitializeComponent runs first so the controls and dataSetTransmitter exist before
        /// anything touches them. The container is kept for GetAttCode lookups in GetCorrectPower,
        /// and _availableStart is later copied into the Enable row's StartStop flag by both
        /// initializers.
        /// </summary>
        public TPGETransmitter(TPGEContainer mc)
        {
            InitializeComponent();
            myContainer = mc;

            changingRow = false;
            OnParentPage = false;
            _availableStart = true;
        }


        /// <summary>
        /// Sets up the panel for one transmitter type and model. minws and maxws bound both
        /// data-word controls, numsecs caps numStart and numStop, and bperiod is stored as
        /// the block period (FramePeriod) for later use by InitializeTxBlockControls.
        /// </summary>
        public void InitializeControls(byte txreleasenumber, bool isffs, byte oem, short minws, short maxws, uint oaddress, double numsecs, short minpower, short maxpower, 
            double bperiod, eTxType txtype, bool quarterresolution)
        {            
            // These fields are shared with InitializeTxBlockControls and GetCorrectPower;
            // whichever initializer runs last decides their values. minpwr and maxpwr can be
            // replaced further down when quarterresolution is set.
            wasffsadded = isffs;
            ownaddress = oaddress;
            myTxType = txtype;
            ready25 = quarterresolution;
            releasenumber = txreleasenumber;
            minpwr = minpower;
            maxpwr = maxpower;

            // Each write targets row 0 of a named table, so the Display, Enable and Block tables
            // must already contain a row. Here MaxTime takes numsecs directly, whereas the block
            // path derives it from FramePeriod.
            dataSetTransmitter.Tables["Display"].Rows[0]["MinWS"] = minws;
            dataSetTransmitter.Tables["Display"].Rows[0]["MaxWS"] = maxws;
            dataSetTransmitter.Tables["Display"].Rows[0]["MaxTime"] = numsecs;

            // Chooses the default display texts and combo entries for each type. ModeS keeps
            // whatever items cboMode already has and is the only case that disables Ramp, and an
            // unlisted type changes nothing. Only MultiBlock selects index 0, which needs
            // MultiBlockMessageModes to have at least one entry, because a ComboBox rejects index
            // 0 on an empty list.
            switch (myTxType)
            {
                case eTxType.ModeS:
                    dataSetTransmitter.Tables["Display"].Rows[0]["Mode"] = "Mode S Message";
                    dataSetTransmitter.Tables["Display"].Rows[0]["DF"] = "DF0";
                    dataSetTransmitter.Tables["Display"].Rows[0]["TxChannel"] = "1090 RX1";
                    dataSetTransmitter.Tables["Enable"].Rows[0]["Ramp"] = false;
                    break;
                case eTxType.Mode1030:
                    cboMode.Items.Clear();
                    cboMode.Items.AddRange(myTools.S1030BMessageModes);
                    dataSetTransmitter.Tables["Display"].Rows[0]["Mode"] = "Mode S Interrogation";
                    dataSetTransmitter.Tables["Display"].Rows[0]["DF"] = "UF0";
                    dataSetTransmitter.Tables["Display"].Rows[0]["TxChannel"] = "1030 RX1";
                    dataSetTransmitter.Tables["Enable"].Rows[0]["Ramp"] = true;
                    break;
                case eTxType.XPDR1030:
                    cboMode.Items.Clear();
                    cboMode.Items.AddRange(myTools.XPDR1030BMessageModes);
                    dataSetTransmitter.Tables["Display"].Rows[0]["Mode"] = "Mode S Interrogation";
                    dataSetTransmitter.Tables["Display"].Rows[0]["DF"] = "UF0";
                    dataSetTransmitter.Tables["Display"].Rows[0]["TxChannel"] = "1030 RX1";
                    dataSetTransmitter.Tables["Enable"].Rows[0]["Ramp"] = true;
                    break;
                case eTxType.TxBlock:
                    cboMode.Items.Clear();
                    cboMode.Items.AddRange(myTools.TxBlockMessageModes);
                    dataSetTransmitter.Tables["Display"].Rows[0]["Mode"] = "Mode S Message";
                    dataSetTransmitter.Tables["Display"].Rows[0]["DF"] = "DF0";
                    dataSetTransmitter.Tables["Display"].Rows[0]["TxChannel"] = "Gen A";
                    dataSetTransmitter.Tables["Enable"].Rows[0]["Ramp"] = true;
                    break;
                case eTxType.MultiBlock:
                    cboMode.Items.Clear();
                    cboMode.Items.AddRange(myTools.MultiBlockMessageModes);
                    cboMode.SelectedIndex = 0;
                    dataSetTransmitter.Tables["Display"].Rows[0]["Mode"] = "Mode S Message";
                    dataSetTransmitter.Tables["Display"].Rows[0]["DF"] = "DF0";
                    dataSetTransmitter.Tables["Display"].Rows[0]["TxChannel"] = "Gen A";
                    dataSetTransmitter.Tables["Enable"].Rows[0]["Ramp"] = true;
                    break;
                default:
                    break;
            }

            // With quarterresolution the caller's minpower/maxpower are discarded. Both limits
            // come from row 3 of the first range table, using the 7000 table when Is7000 is true
            // for the release and the 5000 table otherwise. PowerPrecision and PowerStep are
            // written only on this branch, so on the other branch the Block row keeps its earlier
            // values.
            if (quarterresolution)
            {
                numPwrLvl.CoercionInterval = myTools.PowerResolutionDotOne;
                numPwrLvl.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(myTools.PowerPrecisionDotOne);
                numPwrLvl.Range = myTools.Is7000(txreleasenumber) ? new Range(myTools.TTG7000PwrRanges[0][3, 0],
                    myTools.TTG7000PwrRanges[0][3, 1]) :
                    new Range(myTools.TTG5000PwrRanges[0][3, 0],
                    myTools.TTG5000PwrRanges[0][3, 1]);
                minpwr = myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][3, 0] :
                    myTools.TTG5000PwrRanges[0][3, 0];
                maxpwr = myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][3, 1] :
                    myTools.TTG5000PwrRanges[0][3, 1];

                dataSetTransmitter.Tables["Block"].Rows[0]["PowerPrecision"] = myTools.PowerPrecisionDotOne;
                dataSetTransmitter.Tables["Block"].Rows[0]["PowerStep"] = myTools.PowerResolutionDotOne;
                dataSetTransmitter.Tables["Block"].Rows[0]["PowerMin"] = (myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][3,0] : 
                    myTools.TTG5000PwrRanges[0][3,0]);
                dataSetTransmitter.Tables["Block"].Rows[0]["PowerMax"] = (myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][3,1] : 
                    myTools.TTG5000PwrRanges[0][3,1]);
            }
            else
            {
                // The caller's limits are used unchanged. For example, minpower -90 and maxpower
                // -10 give Range(-90, -10) and the same pair in PowerMin/PowerMax. The coercion
                // interval and format of numPwrLvl are left as they were.
                numPwrLvl.Range = new Range(minpwr, maxpwr);
                dataSetTransmitter.Tables["Block"].Rows[0]["PowerMax"] = maxpwr;
                dataSetTransmitter.Tables["Block"].Rows[0]["PowerMin"] = minpwr;
            }            

            dataSetTransmitter.Tables["Enable"].Rows[0]["StartStop"] = _availableStart;

            // Here the flag is true only for the TxBlock type. InitializeTxBlockControls instead
            // derives it from the release number.
            dataSetTransmitter.Tables["Enable"].Rows[0]["is7000"] = (myTxType == eTxType.TxBlock);

            dataSetTransmitter.Tables["Block"].Rows[0]["FramePeriod"] = bperiod;

            // This path allows a frame period of 1 to 2500, while the block path allows 10 to
            // 90000.
            numFramePeriod.Range = new Range(Convert.ToDouble(1), Convert.ToDouble(2500));

            // Both word controls share the same bounds, taken from minws and maxws as passed.
            numWS1.Range = new Range(Convert.ToDouble(minws), Convert.ToDouble(maxws));
            numWS2.Range = new Range(Convert.ToDouble(minws), Convert.ToDouble(maxws));
            // Four OEM values switch both word controls to a hexadecimal display and record
            // twohex. Allied, RALVOZO and any byte not listed fall through to a decimal display
            // with no fraction digits and fouroctal.
            switch (oem)
            {
                case (byte)eOEM.Federal:
                case (byte)eOEM.FormerAllied:
                case (byte)eOEM.TelneNo:
                case (byte)eOEM.Vendor:
                    numWS1.FormatMode = NumericFormatMode.CreateHexadecimalMode(2, true);
                    numWS2.FormatMode = NumericFormatMode.CreateHexadecimalMode(2, true);
                    wsformat = eDataFormat.twohex;
                    break;
                case (byte)eOEM.Allied:
                case (byte)eOEM.RALVOZO:
                default:
                    numWS1.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
                    numWS2.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
                    wsformat = eDataFormat.fouroctal;
                    break;
            }

            // The upper bound becomes numsecs. If numsecs does not exceed the current minimum, the
            // minimum drops to 0 so that the range stays ordered. For example, with a current
            // minimum of 1 and numsecs 0.5 the result is Range(0, 0.5).
            if (numsecs > numStart.Range.Minimum)
                numStart.Range = new Range(numStart.Range.Minimum, Convert.ToDouble(numsecs));
            else
                numStart.Range = new Range(0, Convert.ToDouble(numsecs));
            // The same rule for numStop, applied to its own current minimum.
            if (numsecs > numStop.Range.Minimum)
                numStop.Range = new Range(numStop.Range.Minimum, Convert.ToDouble(numsecs));
            else
                numStop.Range = new Range(0, Convert.ToDouble(numsecs));            

            // Single-row selection on this path; InitializeTxBlockControls turns multi-select on.
            dgdTransmitter.MultiSelect = false;
            // Columns are looked up by name, so the grid must define CTime, TXID, CName, Rate and
            // Mode. Rate and Mode visibility are only set for TxBlock and MultiBlock; the other
            // types keep their current state.
            switch (myTxType)
            {
                case eTxType.ModeS:
                    dgdTransmitter.Columns["CTime"].Visible = true;
                    dgdTransmitter.Columns["TXID"].Visible = false;
                    dgdTransmitter.Columns["CName"].Width = 135;
                    cmdMEFields.Tag = "Hyperlink,Message Frame Details Menu";
                    break;
                case eTxType.Mode1030:
                case eTxType.XPDR1030:
                    dgdTransmitter.Columns["CTime"].Visible = false;
                    dgdTransmitter.Columns["TXID"].Visible = false;
                    dgdTransmitter.Columns["CName"].Width = 215;
                    cmdMEFields.Tag = "Hyperlink,Message Frame Details Menu";
                    // Only the two 1030 types relabel the Block table's FramePeriod caption.
                    dataSetTransmitter.Tables["Block"].Columns["FramePeriod"].Caption = "1030 Block Repetition Rate (msecs)";
                    break;
                case eTxType.TxBlock:
                    dgdTransmitter.Columns["CTime"].Visible = false;
                    dgdTransmitter.Columns["Rate"].Visible = false;
                    dgdTransmitter.Columns["TXID"].Visible = true;
                    dgdTransmitter.Columns["Mode"].Visible = true;
                    dgdTransmitter.Columns["CName"].Width = 187;
                    cmdMEFields.Tag = "Hyperlink,Message Frame Details Menu";
                    break;
                case eTxType.MultiBlock:
                    dgdTransmitter.Columns["CTime"].Visible = false;
                    dgdTransmitter.Columns["Rate"].Visible = false;
                    dgdTransmitter.Columns["TXID"].Visible = false;
                    dgdTransmitter.Columns["Mode"].Visible = true;
                    dgdTransmitter.Columns["CName"].Width = 187;
                    cmdMEFields.Tag = "Hyperlink,Message Frame Details Menu";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Stores the flag and writes its inverse into columns 0, 5 and 6 of row 0 in the table at
        /// index 4. Because these are positional lookups, reordering the DataSet's tables or that
        /// table's columns changes which values are set.
        /// </summary>
        public void NoSDXControls(bool sdx)
        {
            fromSDX = sdx;
            dataSetTransmitter.Tables[4].Rows[0][0] = !fromSDX;
            dataSetTransmitter.Tables[4].Rows[0][5] = !fromSDX;
            dataSetTransmitter.Tables[4].Rows[0][6] = !fromSDX;
        }

        public void InitializeTxBlockControls(byte txreleasenumber, bool isffs, byte oem, short minws, short maxws, uint oaddress,
            short minpower, short maxpower, eTxType txtype, bool quarterresolution, bool readyverylowpwr)
        {
            // Computed before any field is updated, from the FramePeriod already in the Block row.
            // That value must convert to a number, which holds once InitializeControls has stored
            // bperiod there.
            double xf = myTools.MaxTimeUSecs(Convert.ToDouble(dataSetTransmitter.Tables["Block"].Rows[0]["FramePeriod"].ToString()));            
            wasffsadded = isffs;
            ownaddress = oaddress;
            myTxType = txtype;
            ready25 = quarterresolution;
            releasenumber = txreleasenumber;
            // Only this initializer sets readyverylow.
            readyverylow = readyverylowpwr;
            minpwr = minpower;
            maxpwr = maxpower;

            dataSetTransmitter.Tables["Display"].Rows[0]["MinWS"] = minws;
            dataSetTransmitter.Tables["Display"].Rows[0]["MaxWS"] = maxws;
            // MaxTime here comes from the stored frame period through MaxTimeUSecs, not from a
            // caller-supplied limit.
            dataSetTransmitter.Tables["Display"].Rows[0]["MaxTime"] = xf;

            // Every case sets TxChannel to Gen A. The default branch covers TxBlock, ModeS and any
            // other type, loading the TxBlock mode list without selecting an entry.
            switch (myTxType)
            {
                case eTxType.Mode1030:
                    cboMode.Items.Clear();
                    cboMode.Items.AddRange(myTools.S1030BMessageModes);
                    dataSetTransmitter.Tables["Display"].Rows[0]["Mode"] = "Mode S Interrogation";
                    dataSetTransmitter.Tables["Display"].Rows[0]["DF"] = "UF0";
                    dataSetTransmitter.Tables["Display"].Rows[0]["TxChannel"] = "Gen A";
                    break;
                case eTxType.XPDR1030:
                    cboMode.Items.Clear();
                    cboMode.Items.AddRange(myTools.XPDR1030BMessageModes);
                    dataSetTransmitter.Tables["Display"].Rows[0]["Mode"] = "Mode S Interrogation";
                    dataSetTransmitter.Tables["Display"].Rows[0]["DF"] = "UF0";
                    dataSetTransmitter.Tables["Display"].Rows[0]["TxChannel"] = "Gen A";
                    break;
                case eTxType.MultiBlock:
                    cboMode.Items.Clear();
                    cboMode.Items.AddRange(myTools.MultiBlockMessageModes);
                    cboMode.SelectedIndex = 0;
                    dataSetTransmitter.Tables["Display"].Rows[0]["Mode"] = "Mode S Message";
                    dataSetTransmitter.Tables["Display"].Rows[0]["DF"] = "DF0";
                    dataSetTransmitter.Tables["Display"].Rows[0]["TxChannel"] = "Gen A";
                    break;
                default:
                    cboMode.Items.Clear();
                    cboMode.Items.AddRange(myTools.TxBlockMessageModes);
                    dataSetTransmitter.Tables["Display"].Rows[0]["Mode"] = "Mode S Message";
                    dataSetTransmitter.Tables["Display"].Rows[0]["DF"] = "DF0";
                    dataSetTransmitter.Tables["Display"].Rows[0]["TxChannel"] = "Gen A";
                    break;
            }
            
            // Identical to the quarterresolution branch in InitializeControls: the row 3 limits
            // from the 7000 or 5000 table replace minpower/maxpower and are also written to the
            // Block row.
            if (quarterresolution)
            {
                numPwrLvl.CoercionInterval = myTools.PowerResolutionDotOne;
                numPwrLvl.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(myTools.PowerPrecisionDotOne);
                numPwrLvl.Range = myTools.Is7000(txreleasenumber) ? new Range(myTools.TTG7000PwrRanges[0][3, 0],
                    myTools.TTG7000PwrRanges[0][3, 1]) :
                    new Range(myTools.TTG5000PwrRanges[0][3, 0],
                    myTools.TTG5000PwrRanges[0][3, 1]);
                minpwr = myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][3, 0] :
                    myTools.TTG5000PwrRanges[0][3, 0];
                maxpwr = myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][3, 1] :
                    myTools.TTG5000PwrRanges[0][3, 1];

                dataSetTransmitter.Tables["Block"].Rows[0]["PowerPrecision"] = myTools.PowerPrecisionDotOne;
                dataSetTransmitter.Tables["Block"].Rows[0]["PowerStep"] = myTools.PowerResolutionDotOne;
                dataSetTransmitter.Tables["Block"].Rows[0]["PowerMin"] = (myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][3, 0] :
                    myTools.TTG5000PwrRanges[0][3, 0]);
                dataSetTransmitter.Tables["Block"].Rows[0]["PowerMax"] = (myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][3, 1] :
                    myTools.TTG5000PwrRanges[0][3, 1]);
            }
            else
            {
                numPwrLvl.Range = new Range(minpwr, maxpwr);
                dataSetTransmitter.Tables["Block"].Rows[0]["PowerMax"] = maxpwr;
                dataSetTransmitter.Tables["Block"].Rows[0]["PowerMin"] = minpwr;
            }

            // Ramp is enabled for every type on this path, unlike InitializeControls, where ModeS
            // disables it.
            dataSetTransmitter.Tables["Enable"].Rows[0]["Ramp"] = true;

            dataSetTransmitter.Tables["Enable"].Rows[0]["StartStop"] = _availableStart;

            // Unlike InitializeControls, this flag follows the release number rather than the
            // transmitter type.
            dataSetTransmitter.Tables["Enable"].Rows[0]["is7000"] = myTools.Is7000(txreleasenumber);

            numFramePeriod.Range = new Range(Convert.ToDouble(10), Convert.ToDouble(90000));

            numWS1.Range = new Range(Convert.ToDouble(minws), Convert.ToDouble(maxws));
            numWS2.Range = new Range(Convert.ToDouble(minws), Convert.ToDouble(maxws));
            switch (oem)
            {
                case (byte)eOEM.Federal:
                case (byte)eOEM.FormerAllied:
                case (byte)eOEM.TelneNo:
                case (byte)eOEM.Vendor:
                    numWS1.FormatMode = NumericFormatMode.CreateHexadecimalMode(2, true);
                    numWS2.FormatMode = NumericFormatMode.CreateHexadecimalMode(2, true);
                    wsformat = eDataFormat.twohex;
                    break;
                case (byte)eOEM.Allied:
                case (byte)eOEM.RALVOZO:
                default:
                    numWS1.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
                    numWS2.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
                    wsformat = eDataFormat.fouroctal;
                    break;
            }

            // numTime gets xf as its upper bound, with the same fall back to a zero minimum when
            // xf does not exceed the current one.
            if (xf > numTime.Range.Minimum)
                numTime.Range = new Range(numTime.Range.Minimum, Convert.ToDouble(xf));
            else
                numTime.Range = new Range(0, Convert.ToDouble(xf));            

            // Multi-row selection is allowed here. TXID is shown only for 7000 releases, while
            // CTime and Rate are always hidden.
            dgdTransmitter.MultiSelect = true;
            dgdTransmitter.Columns["CTime"].Visible = false;
            dgdTransmitter.Columns["Rate"].Visible = false;
            dgdTransmitter.Columns["TXID"].Visible = myTools.Is7000(txreleasenumber);
            dgdTransmitter.Columns["Mode"].Visible = true;
            // Keeps the overall column width constant: CName absorbs the hidden TXID column's
            // width. For example, with TXID 60 wide and hidden, CName becomes 247; with TXID
            // visible it stays 187.
            dgdTransmitter.Columns["CName"].Width = 187 + (dgdTransmitter.Columns["TXID"].Visible ?
                0 : dgdTransmitter.Columns["TXID"].Width);
            // This path uses a different Tag text than InitializeControls, which uses the Message
            // Frame variant.
            cmdMEFields.Tag = "Hyperlink,Frame Details Menu";            
        }

        /// <summary>
        /// Returns 0 unless one of the branches below produces a value. It reads ready25, so its
        /// result depends on which initializer ran last.
        /// </summary>
        private short GetCorrectPower(int sw, double refpwr, short devpwr, double bdevpwr, int port, int freq, int txnum)
        {
            short xatt = 0;
            // The Main port sums only refpwr and devpwr, and every other port also adds bdevpwr.
            // For example, refpwr -30, devpwr 2 and bdevpwr 1.5 on a non-Main port give -26.5.
            double xpwr = port == (short)ePort.Main ? refpwr + devpwr : refpwr + bdevpwr + devpwr;

            if (ready25)
            {
                // The summed power is first passed through GetDot25Power, then looked up together
                // with the port, transmitter number, frequency group and sw. An empty result
                // leaves xatt at 0.
                DataTable MyAttCode = myContainer.GetAttCode(myTools.GetDot25Power(xpwr), port, txnum, myTools.GetFrequencyGroup(freq), sw);

                if (MyAttCode.Rows.Count > 0)
                {
                    // The unboxing cast needs the gv column to hold an Int32. The value is split
                    // into its high byte (gv / 256) and low byte (gv % 256).
                    int xg = (int)MyAttCode.Rows[0]["gv"] / 256;
                    int xp = (int)MyAttCode.Rows[0]["gv"] % 256;
                    // Packs sw above bit 13, the high byte from bit 7 and the low byte in the
                    // lowest bits. For example, gv 786 gives xg 3 and xp 18, and with sw 1 the
                    // result is 8192 + 384 + 18 = 8594.
                    xatt = (short)((sw << 13) | (xg << 7) | xp);
                }
            }
            else
            {
                // The power is negated and truncated toward zero, then reduced by 20 with a floor
                // of 0. For example, -35.7 gives xb 35 and a result of 15, while -12 gives 12 and
                // a result of 0. sw is not used on this branch.
                short xb = (short)(xpwr * -1);
                xatt = (short)(xb < 20 ? 0 : xb - 20);
            }
            return xatt;
        }
    }
}
