/*
 * Edits one DO-260 test generator. A user control's DataSet holds a Display row with the
 * generator's settings, Enable and Visible rows that record which controls are usable and shown,
 * and a Mask table of frame templates. InitializeControls loads the Mask rows and sets power and
 * path options. These rows are what GetSquitterName and the frame builders read, so
 * InitializeControls has to run before InitializeGeneratorTest, which copies one generator's
 * object array into the Display row and then into the controls. Control handlers keep the Enable
 * and Visible rows in step and forward each user change through a public event. GetFrameMessage
 * and UpdateFrameMessage build Mode S frame bit strings from a mask row and an address.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Boolean = System.Boolean;
using TPGEUtilities;
using DorbeVan;

namespace AlvaLor
{
    /// <summary>
    /// Each delegate below matches the signature of one control event. The handlers in the class
    /// pass the original sender and event arguments to subscribers unchanged.
    /// </summary>
    public delegate void cboDO260GensGenerators_SelectedIndexChanged(object sender, EventArgs e);
    public delegate void numDO260GensSignalPower_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void cboDO260GensTestType_SelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboDO260GensMessageName_SelectedIndexChanged(object sender, EventArgs e);
    public delegate void numDO260AA_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void txtDO260MessageData_OnTextChanged(object sender, EventArgs e);
    public delegate void chkDO260RandomCode_OnCheckedChanged(object sender, EventArgs e);
    public delegate void numDO260ModeAA_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numDO260ModeAB_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numDO260ModeAC_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numDO260ModeAD_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void chkDO260IdentBit_OnCheckedChanged(object sender, EventArgs e);
    public delegate void numDO260GensSignalPhase_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void cboDO260GensSignalPath_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void numDO260GensDelay_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void chkDO260GensRandomModeS_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkDO260GensRandomStartPos_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkDO260Walk_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkDO260GensCoherence_OnCheckedChanged(object sender, EventArgs e);
    public delegate void numDO260GenSignalFreq_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public partial class TPGETxDO260Gens : UserControl
    {
        public bool LoadingPage;
        /// <summary>
        /// Set by UpdateGeneratorItems to Normal or SpecialTest. GetCollectionGenerators picks its
        /// list from it, and InitializeGeneratorTest marks the pulse options visible only when it
        /// is Normal.
        /// </summary>
        public eTxDO260GensSpecialTest TypeSpecialTest;
        /// <summary>
        /// Written by the generator and test type handlers before they raise their events. It is
        /// CHANGE when the picked item differs from the value stored in the Display row and COMMIT
        /// when it is the same, so subscribers can tell a new choice from a reselection.
        /// </summary>
        public eActionEvent actionEvent;

        /// <summary>
        /// Each event is raised only from its control's handler, and only when it has a subscriber.
        /// Several handlers also do their own work inside that same check, so with no subscriber
        /// that work is skipped too.
        /// </summary>
        public event cboDO260GensGenerators_SelectedIndexChanged EventDO260GensGeneratorsSelectedIndexChanged;
        public event chkDO260GensGenEnable_CheckedChanged EventDO260GensGenEnableCheckedChanged;
        public event numDO260GensSignalPower_AfterChangeValue EventDO260GensSignalPowerAfterChangeValue;
        public event cboDO260GensTestType_SelectedIndexChanged EventDO260GensTestTypeSelectedIndexChanged;
        public event cboDO260GensMessageName_SelectedIndexChanged EventDO260GensMessageNameSelectedIndexChanged;
        public event numDO260AA_OnAfterChangeValue EventDO260AAOnAfterChangeValue;
        public event txtDO260MessageData_OnTextChanged EventDO260MessageDataOnTextChanged;
        public event chkDO260RandomCode_OnCheckedChanged EventDO260RandomCodeOnCheckedChanged;
        public event numDO260ModeAA_OnAfterChangeValue EventDO260ModeAAOnAfterChangeValue;
        public event numDO260ModeAB_OnAfterChangeValue EventDO260ModeABOnAfterChangeValue;
        public event numDO260ModeAC_OnAfterChangeValue EventDO260ModeACOnAfterChangeValue;
        public event numDO260ModeAD_OnAfterChangeValue EventDO260ModeADOnAfterChangeValue;
        public event chkDO260IdentBit_OnCheckedChanged EventDO260IdentBitOnCheckedChanged;
        public event numDO260GensSignalPhase_OnAfterChangeValue EventDO260GensSignalPhaseOnAfterChangeValue;
        public event cboDO260GensSignalPath_OnSelectedIndexChanged EventDO260GensSignalPathOnSelectedIndexChanged;
        public event numDO260GensDelay_OnAfterChangeValue EventDO260GensDelayAfterChangeValue;
        public event chkDO260GensRandomModeS_OnCheckedChanged EventDO260GensRandomModeSOnCheckedChanged;
        public event chkDO260GensRandomStartPos_OnCheckedChanged EventDO260GensRandomStartPosOnCheckedChanged;
        public event chkDO260Walk_OnCheckedChanged EventDO260WalkOnCheckedChanged;
        public event chkDO260GensCoherence_OnCheckedChanged EventDO260GensCoherenceOnCheckedChanged;
        public event numDO260GenSignalFreq_OnAfterChangeValue EventDO260GenSignalFreqOnAfterChangeValue;


        public string CurrentGenerator = "";
        /// <summary>
        /// InitializeComponent runs first so the controls and the DataSet exist. The container is
        /// kept for InitializeControls, which asks it to fill the Mask table.
        /// </summary>
        public TPGETxDO260Gens(TPGEContainer mc)
        {
            InitializeComponent();
            myContainer = mc;
        }

        // utility methods
        TPGEUtility myTools = new TPGEUtility();

        private TPGEContainer myContainer;
        /// <summary>
        /// Values captured by InitializeControls and reused later: the flag goes to the mask query,
        /// ownaddress to frame encoding, releasenumber picks the TTG5000 or TTG7000 tables, and
        /// ready25 selects the finer power resolution.
        /// </summary>
        private bool wasffsadded;
        /// <summary>
        /// Power scenario set by UpdatePowerRange and UpdateGeneratorItems; GetCollectionGenerators
        /// reads it to pick a generator list.
        /// </summary>
        private eScenarioMode smode;
        /// <summary>
        /// Delay mode set by UpdateDelayRange. UpdateGeneratorItems uses it to show either the walk
        /// box or the random start box.
        /// </summary>
        private eTxDO260Modes tmode;
        private uint ownaddress;
        private byte releasenumber;
        private bool ready25;

        /// <summary>
        /// Name of the trigger generator. InitializeGeneratorTest forces that generator's delay to
        /// 0 with no walk or random start, and the generator handler disables those controls while
        /// it is selected.
        /// </summary>
        private string triggersource = "Gen A";

        // public methods
        // for initialize control on a page 
        public void SetMSAddressFormatMode(bool msaddresshex)
        {
            // Hex mode shows the address in six digits, which fits the control's range of 1 to
            // 16777215 (0xFFFFFF); otherwise OctalFormatMode is used.
            numAA.FormatMode = (msaddresshex) ? NumericFormatMode.CreateHexadecimalMode(6, true) : new OctalFormatMode();
        }
        /// <summary>
        /// Stores the release and address settings, reloads the Mask table and sets the power and
        /// path options. The Display row must already exist, because values are written to Rows[0].
        /// </summary>
        public void InitializeControls(byte txreleasenumber, bool isffs, uint oaddress, short minpwr, short maxpwr, bool quarterresolution, bool msaddresshex)
        {
            wasffsadded = isffs;
            ownaddress = oaddress;
            releasenumber = txreleasenumber;
            ready25 = quarterresolution;

            // Mask Data Source
            datasetTxDO260Gens.Tables["Mask"].Rows.Clear();
            // The Mask table is cleared first, so a repeat call starts from an empty table before
            // the container fills it for the listed transmit modes.
            myContainer.GetCollectionMaskByMode(wasffsadded, new byte[] {(byte)eTxModes.TXP1090,(byte)eTxModes.TXP1090E,(byte)eTxModes.TXADSB,(byte)eTxModes.TXADSBE, (byte)eTxModes.TTGTRANSPONDER5000},
                    datasetTxDO260Gens, datasetTxDO260Gens.Tables["Mask"].TableName, "");

            // setting power resolution, max and mins
            SetMSAddressFormatMode(msaddresshex);

            // With the finer resolution, the power edit snaps to the PowerResolutionDotOne step
            // and shows PowerPrecisionDotOne decimals. Its limits come from row 3 of the first
            // TTG7000 or TTG5000 power table, with column 0 the minimum and column 1 the maximum.
            if (ready25)
            {
                numSignalPower.CoercionInterval = myTools.PowerResolutionDotOne;
                numSignalPower.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(myTools.PowerPrecisionDotOne);
                numSignalPower.Range = myTools.Is7000(txreleasenumber) ?
                                    new NationalInstruments.UI.Range(myTools.TTG7000PwrRanges[0][3, 0],
                                                                     myTools.TTG7000PwrRanges[0][3, 1]) :
                                    new NationalInstruments.UI.Range(myTools.TTG5000PwrRanges[0][3, 0],
                                                                     myTools.TTG5000PwrRanges[0][3, 1]);

                // The same precision, step and limits are written into the Display row, so the
                // bound columns agree with the edit control.
                datasetTxDO260Gens.Tables["Display"].Rows[0]["PowerPrecision"] = myTools.PowerPrecisionDotOne;
                datasetTxDO260Gens.Tables["Display"].Rows[0]["PowerStep"] = myTools.PowerResolutionDotOne;
                datasetTxDO260Gens.Tables["Display"].Rows[0]["PowerMin"] = myTools.Is7000(txreleasenumber) ?
                                                                               myTools.TTG7000PwrRanges[0][3, 0] :
                                                                               myTools.TTG5000PwrRanges[0][3, 0];
                datasetTxDO260Gens.Tables["Display"].Rows[0]["PowerMax"] = myTools.Is7000(txreleasenumber) ?
                                                                               myTools.TTG7000PwrRanges[0][3, 1] :
                                                                               myTools.TTG5000PwrRanges[0][3, 1];
            }
            else
            {
                // Without the finer resolution, the caller's minpwr and maxpwr are used as given,
                // both for the control and for the Display row.
                numSignalPower.Range = new NationalInstruments.UI.Range(minpwr, maxpwr);
                numSignalPower.Range = new NationalInstruments.UI.Range(minpwr, maxpwr);
                datasetTxDO260Gens.Tables["Display"].Rows[0]["PowerMax"] = maxpwr;
                datasetTxDO260Gens.Tables["Display"].Rows[0]["PowerMin"] = minpwr;
            }

            // Paths & phase TTG5000
            if (myTools.Is5000(releasenumber))
            {
                // TTG5000 releases use their own path list and have no phase setting, so the path
                // items are replaced and the phase label and edit are hidden.
                cboSignalPath.Items.Clear();
                cboSignalPath.Items.AddRange(myTools.TTG5000TxPaths);
                lblSignalAPhase.Visible = numSignalPhase.Visible = false;

                // Each control below moves up into the slot of the one above, closing the row the
                // phase left. The path label goes from y 182 to 146, where the phase label sat,
                // the delay label from 213 to 182, and the test type row and group boxes rise by
                // about 30 pixels.
                lblSignalAPath.Location = new Point(31, 146);
                cboSignalPath.Location = new Point(128, 144);
                lblDelay.Location = new Point(31, 182);
                numDelay.Location = new Point(128, 178);
                chkWalk.Location = new Point(310, 181);
                chkRandomStartPos.Location = new Point(310, 181);
                lblMessageType.Location = new Point(31, 213);
                cboTestType.Location = new Point(128, 213);
                grpSquitter.Location = new Point(12, 250);
                grpModeCA.Location = new Point(12, 250);
            }
        }
        // update power and delay ranges
        public void UpdatePowerRange(string mode)
        {
            // GetPowerModeIndex turns the mode text into 0, 1 or 2 for Low, High or Low2. Any
            // other index keeps the previous smode, so the range below is then fetched for the old
            // scenario.
            switch (myTools.GetPowerModeIndex(mode))
            {
                case 0:
                    smode = eScenarioMode.Low;
                    break;
                case 1:
                    smode = eScenarioMode.High;
                    break;
                case 2:
                    smode = eScenarioMode.Low2;
                    break;
            }
            
            short tmin = 0, tmax = 0;
            // tmin and tmax start at 0 because ref arguments must be assigned before the call;
            // GetPowerRange fills them for this release, resolution and scenario.
            myTools.GetPowerRange(releasenumber, ready25, smode, ref tmin, ref tmax);
            switch (smode)
            {
                case eScenarioMode.Low:
                case eScenarioMode.Low2:
                    datasetTxDO260Gens.Tables["Display"].Rows[0]["PowerMax"] = tmax;
                    datasetTxDO260Gens.Tables["Display"].Rows[0]["PowerMin"] = tmin;
                    // The limits go into the Display row and into the power edit alike, so the
                    // stored PowerMin and PowerMax match the range the control accepts.
                    numSignalPower.Range = new NationalInstruments.UI.Range(tmin, tmax);
                    break;
                case eScenarioMode.High:
                    datasetTxDO260Gens.Tables["Display"].Rows[0]["PowerMax"] = tmax;
                    datasetTxDO260Gens.Tables["Display"].Rows[0]["PowerMin"] = tmin;
                    numSignalPower.Range = new NationalInstruments.UI.Range(tmin, tmax);
                    break;
            }
        }
        public void UpdateDelayRange(string mode)
        {

            // A mode containing "Walk" sets tmode to Walk; other strings set a non-Walk mode.
            // UpdateGeneratorItems reads tmode, so call this first.
            if (mode.Contains("Walk"))
            {
                tmode = eTxDO260Modes.Walk;
            }
            else
            {
                tmode = eTxDO260Modes.DelayPlus;
            }


            switch (tmode)
            {

                case eTxDO260Modes.Walk:
                    // DelayMin and DelayMax are double columns, hence the casts. The same limits
                    // go to the delay edit, which coerces entries into range in steps of 100.
                    datasetTxDO260Gens.Tables["Display"].Rows[0]["DelayMin"] = (double)myTools.DO260WalkModeDelayMin;
                    datasetTxDO260Gens.Tables["Display"].Rows[0]["DelayMax"] = (double)myTools.DO260WalkModeDelayMax;
                    numDelay.Range = new NationalInstruments.UI.Range(myTools.DO260WalkModeDelayMin, myTools.DO260WalkModeDelayMax);
                    break;
                default:
                    datasetTxDO260Gens.Tables["Display"].Rows[0]["DelayMin"] = (double)myTools.DO260OtherModeDelayMin;
                    datasetTxDO260Gens.Tables["Display"].Rows[0]["DelayMax"] = (double)myTools.DO260OtherModeDelayMax;
                    numDelay.Range = new NationalInstruments.UI.Range(myTools.DO260OtherModeDelayMin, myTools.DO260OtherModeDelayMax);
                    break;
            }
        }
        // update generator items
        public void UpdateGeneratorItems(string mode, string st, string source)
        {
            // The trigger name is stored first, so later InitializeGeneratorTest calls and
            // generator picks compare against this source.
            triggersource = source;

            switch (myTools.GetPowerModeIndex(mode))
            {
                case 0:
                    smode = eScenarioMode.Low;
                    break;
                case 1:
                    smode = eScenarioMode.High;
                    break;
                case 2:
                    smode = eScenarioMode.Low2;
                    break;
            }
            // The list is emptied and then refilled by the branches below: low-power generators
            // for Low and Low2, high-power ones for High, or the special-test set.
            cboGenerators.Items.Clear();

            if (st.Contains("Normal"))
            {
                // In a Normal scenario the delay, enable, test type and random Mode S controls are
                // usable, and tmode decides between the walk box and the random start box. The two
                // boxes share one position on the form, so only one of them is shown at a time.
                numDelay.Enabled = chkGenEnable.Enabled = cboTestType.Enabled = chkRandomModeS.Enabled = true;
                chkRandomStartPos.Enabled = tmode != eTxDO260Modes.Walk;
                chkRandomStartPos.Visible = tmode != eTxDO260Modes.Walk;
                chkWalk.Enabled = tmode == eTxDO260Modes.Walk;
                chkWalk.Visible = tmode == eTxDO260Modes.Walk;
                TypeSpecialTest = eTxDO260GensSpecialTest.Normal;
                switch (smode)
                {
                    case eScenarioMode.Low:
                    case eScenarioMode.Low2:
                        cboGenerators.Items.AddRange(myTools.LowPowerGenerators);
                        break;
                    case eScenarioMode.High:
                        cboGenerators.Items.AddRange(myTools.HighPowerGenerators);
                        break;
                }
            }
            else
            {
                // Any scenario text without Normal is treated as a special test. Those controls
                // are disabled, both position boxes are hidden, and only the special-test
                // generators are offered.
                TypeSpecialTest = eTxDO260GensSpecialTest.SpecialTest;
                chkGenEnable.Enabled = false;
                numDelay.Enabled = cboTestType.Enabled = chkRandomModeS.Enabled = false;
                chkRandomStartPos.Visible = false;
                chkWalk.Enabled = false;
                chkWalk.Visible = false;
                cboGenerators.Items.AddRange(myTools.SpecialTestGenerators);
            }
        }
        // initialize generators
        public void InitializeGeneratorTest(object[] drow, string mode)
        {
            
            // BeginEdit and EndEdit group the Display row writes into one edit. The array layout
            // is 0 name, 1 enable, 2 power, 3 test type, 4 Mode S address, 5 mask id, 6 type, 7
            // length, 8 frame, 9 random Mode A, 10 to 13 knobs A to D, 14 ident, 15 phase, 16
            // path, 17 delay, 18 random Mode S, 19 random start, 20 walk, 21 coherence, 22
            // frequency, so drow needs at least 23 items.
            datasetTxDO260Gens.Tables["Display"].Rows[0].BeginEdit();
            datasetTxDO260Gens.Tables["Display"].Rows[0]["GenName"] = drow[0];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["GenEnable"] = drow[1];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["GenPower"] = drow[2];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["GenFrequency"] = drow[22];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["GenPhase"] = drow[15];
            // A TTG7000 keeps the stored path text. For a TTG5000, GetGenPath5000 turns the text
            // into an index into TTG5000TxPaths, so the value matches an item of the path list set
            // by InitializeControls.
            datasetTxDO260Gens.Tables["Display"].Rows[0]["GenPath"] = myTools.Is7000(releasenumber) ?
                                                                                    drow[16] :
                                                                                    myTools.TTG5000TxPaths[myTools.GetGenPath5000(drow[16].ToString())];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["TestType"] = drow[3];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["ModeSAddress"] = drow[4];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["ModeSMaskID"] = drow[5];
            // The mask id must be integer text, or Convert.ToInt32 throws. An id with no Mask row
            // gives an empty squitter name.
            datasetTxDO260Gens.Tables["Display"].Rows[0]["SquitterName"] = GetSquitterName(Convert.ToInt32(drow[5].ToString()));
            datasetTxDO260Gens.Tables["Display"].Rows[0]["ModeSType"] = drow[6];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["ModeSLength"] = drow[7];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["ModeSFrame"] = drow[8];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["RandomModeA"] = drow[9];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["ModeAA"] = drow[10];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["ModeAB"] = drow[11];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["ModeAC"] = drow[12];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["ModeAD"] = drow[13];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["ModeAIdent"] = drow[14];
            datasetTxDO260Gens.Tables["Display"].Rows[0]["ScenarioMode"] = mode;
            datasetTxDO260Gens.Tables["Display"].Rows[0]["RandomModeS"] = drow[18];

            // delay, generator trigger must have 0 delay
            if (datasetTxDO260Gens.Tables["Display"].Rows[0]["GenName"].ToString().CompareTo(triggersource) == 0)
            {
                // The trigger generator always gets zero delay and neither random start nor walk,
                // whatever the array holds. Other generators take items 17, 19 and 20.
                datasetTxDO260Gens.Tables["Display"].Rows[0]["GenDelay"] = 0;
                datasetTxDO260Gens.Tables["Display"].Rows[0]["GenRandomStartPos"] = false;
                datasetTxDO260Gens.Tables["Display"].Rows[0]["GenWalk"] = false;
            }
            else
            {
                datasetTxDO260Gens.Tables["Display"].Rows[0]["GenDelay"] = drow[17];
                datasetTxDO260Gens.Tables["Display"].Rows[0]["GenRandomStartPos"] = drow[19];
                datasetTxDO260Gens.Tables["Display"].Rows[0]["GenWalk"] = drow[20];
            }
            datasetTxDO260Gens.Tables["Display"].Rows[0]["Coherence"] = drow[21];
            datasetTxDO260Gens.Tables["Display"].Rows[0].EndEdit();

            datasetTxDO260Gens.Tables["Visible"].Rows[0].BeginEdit();
            // The pulse flags in the Visible row are true only in a Normal scenario, so
            // UpdateGeneratorItems must set TypeSpecialTest before this call.
            datasetTxDO260Gens.Tables["Visible"].Rows[0]["ATCRBSPulse"] = TypeSpecialTest == eTxDO260GensSpecialTest.Normal;
            datasetTxDO260Gens.Tables["Visible"].Rows[0]["ModeSPulse"] = TypeSpecialTest == eTxDO260GensSpecialTest.Normal;
            datasetTxDO260Gens.Tables["Visible"].Rows[0].EndEdit();

            datasetTxDO260Gens.Tables["Enable"].Rows[0].BeginEdit();
            // ModeAModeC is true only for the test type Mode A/Mode C, and ATCRBSPulse also needs
            // random Mode A off. For example, Mode A/Mode C with item 9 true gives true and false.
            // Items 9 and 18 are cast to bool, so they must hold boxed booleans, not text.
            datasetTxDO260Gens.Tables["Enable"].Rows[0]["ModeAModeC"] = drow[3].ToString().CompareTo("Mode A/Mode C") == 0;
            datasetTxDO260Gens.Tables["Enable"].Rows[0]["ATCRBSPulse"] = drow[3].ToString().CompareTo("Mode A/Mode C") == 0 && !(bool)drow[9];
            // The Mode S pair works the same way, with item 18, random Mode S, turning the pulse
            // flag off.
            datasetTxDO260Gens.Tables["Enable"].Rows[0]["ModeS"] = drow[3].ToString().CompareTo("Mode S") == 0;
            datasetTxDO260Gens.Tables["Enable"].Rows[0]["ModeSPulse"] = drow[3].ToString().CompareTo("Mode S") == 0 && !(bool)drow[18];
            datasetTxDO260Gens.Tables["Enable"].Rows[0].EndEdit();

            // The same array is then pushed into the controls directly, which also runs their
            // change handlers.
            UpdateGenerator(drow);

        }
        // update generator
        public void UpdateGenerator(object[] drow)
        {
            bool btmp = false;
            double dtmp = 0.0;
            Int32 itmp = 0;

            // Each value is parsed from its text with a fallback: false for most flags, true for
            // random start and walk, 0 for numbers and 1090 for frequency. Setting a control runs
            // its change handler, and through it the matching public event when that event has a
            // subscriber.
            cboGenerators.SelectedItem = drow[0].ToString();
            chkGenEnable.Checked = Boolean.TryParse(drow[1].ToString(), out btmp) ? btmp : false;
            numSignalPower.Value = Double.TryParse(drow[2].ToString(), out dtmp) ? dtmp : 0.0;
            numSignalPhase.Value = Double.TryParse(drow[15].ToString(), out dtmp) ? dtmp : 0.0;
            cboSignalPath.SelectedItem = drow[16].ToString();
            numDelay.Value = Double.TryParse(drow[17].ToString(), out dtmp) ? dtmp : 0.0;

            numSignalFreq.Value = Double.TryParse(drow[22].ToString(), out dtmp) ? dtmp : 1090.0;

            // The address is set before the message name, so the frame encoded by the message name
            // handler uses this generator's address.
            numAA.Value = Int32.TryParse(drow[4].ToString(), out itmp) ? itmp : 0;
            // The test type is set before the message name. When its event has a subscriber, the
            // Mode S branch of its handler fills an empty message list, giving SelectedItem below
            // an item to match.
            cboTestType.SelectedItem = drow[3].ToString();
            // Mask id text that is not an integer falls back to 1 before its name is looked up.
            cboMessageName.SelectedItem = GetSquitterName(Int32.TryParse(drow[5].ToString(), out itmp) ? itmp : 1);
            // The stored frame is written after the name change, so it replaces the text the
            // message name handler just encoded. An empty stored frame leaves the encoded text in
            // place.
            if (drow[8].ToString().Length > 0)
            {
                txtMessageData.Text = drow[8].ToString();
            }
            chkRandomCode.Checked = Boolean.TryParse(drow[9].ToString(), out btmp) ? btmp : false;
            numModeAA.Value = Double.TryParse(drow[10].ToString(), out dtmp) ? dtmp : 0;
            numModeAB.Value = Double.TryParse(drow[11].ToString(), out dtmp) ? dtmp : 0;
            numModeAC.Value = Double.TryParse(drow[12].ToString(), out dtmp) ? dtmp : 0;
            numModeAD.Value = Double.TryParse(drow[13].ToString(), out dtmp) ? dtmp : 0;
            chkIdentBit.Checked = Boolean.TryParse(drow[14].ToString(), out btmp) ? btmp : false;
            chkRandomModeS.Checked = Boolean.TryParse(drow[18].ToString(), out btmp) ? btmp : false;
            chkRandomStartPos.Checked = Boolean.TryParse(drow[19].ToString(), out btmp) ? btmp : true;
            chkWalk.Checked = Boolean.TryParse(drow[20].ToString(), out btmp) ? btmp : true;
            chkCoherence.Checked = Boolean.TryParse(drow[21].ToString(), out btmp) ? btmp : false;
        }
        // accessors
        public ArrayList GetCollectionMaskName()
        {
            // Names are added in Mask row order, so an index in the message name list is also a
            // Mask row index, which the message name handler passes to GetFrameMessage.
            ArrayList temparray = new ArrayList();
            for (int i = 0; i < datasetTxDO260Gens.Tables["Mask"].Rows.Count; i++)
                temparray.Add(datasetTxDO260Gens.Tables["Mask"].Rows[i]["MaskName"]);
            return temparray;
        }
        public ArrayList GetCollectionGenerators()
        {
            ArrayList temparray = new ArrayList();
            // Rebuilds the same list UpdateGeneratorItems put into the combo box, chosen by
            // TypeSpecialTest and smode. An unmatched value gives an empty list.
            switch (TypeSpecialTest)
            {
                case eTxDO260GensSpecialTest.Normal:
                    switch (smode)
                    {
                        case eScenarioMode.Low:
                        case eScenarioMode.Low2:
                            foreach (string item in myTools.LowPowerGenerators)
                                temparray.Add(item);
                            break;
                        case eScenarioMode.High:
                            foreach (string item in myTools.HighPowerGenerators)
                                temparray.Add(item);
                            break;
                    }
                    break;
                case eTxDO260GensSpecialTest.SpecialTest:
                    foreach (string item in myTools.SpecialTestGenerators)
                        temparray.Add(item);
                    break;
            }
            return temparray;
        }

        /// <summary>
        /// Builds the Mode S frame for a Mask row as a string of bits. GetBinFormat widens the
        /// row's Frame text to its Length, the address may be written in, and Encoding_ByMode may
        /// rewrite the string through its ref argument. A negative row, as from a combo with
        /// nothing selected, returns an empty string. The ownaddress parameter hides the field of
        /// the same name.
        /// </summary>
        public string GetFrameMessage(int row, uint iaddress, uint ownaddress)
        {
            ushort[] rcode = new ushort[14];
            uint test = 0;
            string modes_data = "";

            if (row >= 0)
            {
                byte seltestarea = Convert.ToByte(datasetTxDO260Gens.Tables["Mask"].Rows[row]["Type"].ToString());
                byte modes_len = Convert.ToByte(datasetTxDO260Gens.Tables["Mask"].Rows[row]["Length"].ToString());

                modes_data = myTools.GetBinFormat(datasetTxDO260Gens.Tables["Mask"].Rows[row]["Frame"].ToString(),modes_len);

                // The first five bits are read as a binary number giving the downlink format; for
                // example, 10001 is 17.
                string stype = modes_data.Substring(0, 5);
                short itype = Convert.ToInt16(stype, 2);
                switch (itype)
                {
                    case 11:
                    case 17:
                    case 19:
                        // For formats 11, 17 and 19, and only when the test type list is at index
                        // 1 (Mode S), bits 8 to 31 are replaced by the address, passed as hex text
                        // to GetBinFormat at width 24. Format 18 and all other formats keep the
                        // mask's own bits there.
                        int loktestdata = cboTestType.SelectedIndex;
                        if (loktestdata == 1)
                        {
                            modes_data = modes_data.Remove(8, 24).Insert(8, myTools.GetBinFormat(Convert.ToString(iaddress, 16), 24));
                        }

                        break;
                    case 18:
                        break;
                }

                // Mode S Frame encoding
                myTools.Encoding_ByMode(seltestarea, modes_len, iaddress, ownaddress, ref modes_data, ref rcode, ref test);
            }
            return modes_data;
        }

        /// <summary>
        /// Follows the same steps as GetFrameMessage, except that the starting bits come from the
        /// caller's frame text. The Mask row still supplies the type and length, so row must index
        /// the mask the frame belongs to.
        /// </summary>
        public string UpdateFrameMessage(int row, string frame, uint iaddress, uint ownaddress)
        {
            ushort[] rcode = new ushort[14];
            uint test = 0;
            string modes_data = "";

            if (row >= 0)
            {
                byte seltestarea = Convert.ToByte(datasetTxDO260Gens.Tables["Mask"].Rows[row]["Type"].ToString());
                byte modes_len = Convert.ToByte(datasetTxDO260Gens.Tables["Mask"].Rows[row]["Length"].ToString());

                modes_data = myTools.GetBinFormat(frame, modes_len);

                string stype = modes_data.Substring(0, 5);
                short itype = Convert.ToInt16(stype, 2);
                switch (itype)
                {
                    case 11:
                    case 17:
                    case 19:
                        int loktestdata = cboTestType.SelectedIndex;
                        if (loktestdata == 1)
                        {
                            modes_data = modes_data.Remove(8, 24).Insert(8, myTools.GetBinFormat(Convert.ToString(iaddress, 16), 24));
                        }

                        break;
                    case 18:
                        break;
                }

                // Mode S Frame encoding
                myTools.Encoding_ByMode(seltestarea, modes_len, iaddress, ownaddress, ref modes_data, ref rcode, ref test);
            }
            return modes_data;
        }

        public string GetSquitterName(int maskid)
        {
            string sname = "";
            // Filters the Mask table by id and returns the first match's name, or an empty string
            // when nothing matches.
            DataRow[] drownames = datasetTxDO260Gens.Tables["Mask"].Select("MaskID = " + maskid.ToString());
            if (drownames.Length > 0)
            {
                sname = drownames[0]["MaskName"].ToString();
            }
            return sname;
        }
        

        private void cboGenerators_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventDO260GensGeneratorsSelectedIndexChanged != null)
            {
                // Column 7 of the Display table is GenName. The name is written only when it
                // differs, which is also the CHANGE case. SelectedItem must not be null here, or
                // ToString throws.
                if (datasetTxDO260Gens.Tables[1].Rows[0][7].ToString().CompareTo(cboGenerators.SelectedItem.ToString()) != 0)
                {
                    actionEvent = eActionEvent.CHANGE;
                    datasetTxDO260Gens.Tables[1].Rows[0][7] = cboGenerators.SelectedItem.ToString();
                }
                else
                {
                    actionEvent = eActionEvent.COMMIT;
                }
                // While the trigger generator is selected, the delay, random start and walk
                // controls are disabled, and coherence is offered only for names in the high-power
                // list. Changing Enabled runs each control's EnabledChanged handler, which updates
                // the Enable row.
                numDelay.Enabled = cboGenerators.SelectedItem.ToString().CompareTo(triggersource) != 0;
                chkRandomStartPos.Enabled = cboGenerators.SelectedItem.ToString().CompareTo(triggersource) != 0;
                chkWalk.Enabled = cboGenerators.SelectedItem.ToString().CompareTo(triggersource) != 0;
                chkCoherence.Visible = Array.Exists(myTools.HighPowerGenerators, s => s == cboGenerators.SelectedItem.ToString());
                EventDO260GensGeneratorsSelectedIndexChanged(sender, e);
            }
        }

        private void chkGenEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (EventDO260GensGenEnableCheckedChanged != null)
            {
                EventDO260GensGenEnableCheckedChanged(sender, e);
            }
        }

        private void numSignalPower_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventDO260GensSignalPowerAfterChangeValue != null)
            {
                EventDO260GensSignalPowerAfterChangeValue(sender, e);
            }
        }

        private void cboTestType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventDO260GensTestTypeSelectedIndexChanged != null)
            {
                // Column 10 of the Display table is TestType. As with the generator list, a
                // different item is stored and marks CHANGE, and the same item marks COMMIT.
                if (datasetTxDO260Gens.Tables[1].Rows[0][10].ToString().CompareTo(cboTestType.SelectedItem.ToString()) != 0)
                {
                    actionEvent = eActionEvent.CHANGE;
                    datasetTxDO260Gens.Tables[1].Rows[0][10] = cboTestType.SelectedItem.ToString();
                }
                else
                {
                    actionEvent = eActionEvent.COMMIT;
                }

                // Both groups sit at the same place on the form, so at most one is shown. Index 0,
                // None, hides both; 1, Mode S, shows the squitter group; 2, Mode A/Mode C, shows
                // the code group. Enabling or disabling a group runs its EnabledChanged handler.
                switch (cboTestType.SelectedIndex)
                {
                    case 0:
                        grpSquitter.Visible = false;
                        grpSquitter.Enabled = false;
                        grpModeCA.Visible = false;
                        grpModeCA.Enabled = false;
                        break;
                    case 1:
                        grpModeCA.Visible = false;
                        grpModeCA.Enabled = false;
                        grpSquitter.Visible = true;
                        grpSquitter.Enabled = true;
                        // The message list is filled from the Mask names only while it is empty.
                        // Selecting the first entry runs the message name handler, which encodes a
                        // frame.
                        if (cboMessageName.Items.Count <= 0)
                        {
                            cboMessageName.Items.AddRange(GetCollectionMaskName().ToArray());
                            if (cboMessageName.Items.Count > 0) cboMessageName.SelectedIndex = 0;
                        }
                        break;
                    case 2:
                        grpSquitter.Visible = false;
                        grpSquitter.Enabled = false;
                        grpModeCA.Visible = true;
                        grpModeCA.Enabled = true;
                        break;
                }
                EventDO260GensTestTypeSelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Encodes the frame of the chosen mask with the current address, shows it as hex and then
        /// raises the event. Setting the frame text runs its TextChanged handler first, so that
        /// event comes before this one.
        /// </summary>
        private void cboMessageName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventDO260GensMessageNameSelectedIndexChanged != null)
            {
                // encode mask 
                txtMessageData.Text = myTools.GetHexFormat(GetFrameMessage(cboMessageName.SelectedIndex, (uint)numAA.Value, ownaddress));
                EventDO260GensMessageNameSelectedIndexChanged(sender, e);
            }
        }

        private void numAA_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventDO260AAOnAfterChangeValue != null)
            {
                EventDO260AAOnAfterChangeValue(sender, e);
            }
        }

        private void txtMessageData_TextChanged(object sender, EventArgs e)
        {
            if (EventDO260MessageDataOnTextChanged != null)
            {
                EventDO260MessageDataOnTextChanged(sender, e);
            }
        }

        private void chkRandomCode_CheckedChanged(object sender, EventArgs e)
        {
            if (EventDO260RandomCodeOnCheckedChanged != null)
            {
                // Random code disables the knob group, and its EnabledChanged handler then records
                // ModeACode and the ATCRBS pulse flag in the Enable row.
                grpModeACode.Enabled = !chkRandomCode.Checked;
                EventDO260RandomCodeOnCheckedChanged(sender, e);
            }
        }

        private void numModeAA_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventDO260ModeAAOnAfterChangeValue != null)
            {
                EventDO260ModeAAOnAfterChangeValue(sender, e);
            }
        }

        private void numModeAB_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventDO260ModeABOnAfterChangeValue != null)
            {
                EventDO260ModeABOnAfterChangeValue(sender, e);
            }
        }

        private void numModeAC_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventDO260ModeACOnAfterChangeValue != null)
            {
                EventDO260ModeACOnAfterChangeValue(sender, e);
            }
        }

        private void numModeAD_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventDO260ModeADOnAfterChangeValue != null)
            {
                EventDO260ModeADOnAfterChangeValue(sender, e);
            }
        }

        private void chkIdentBit_CheckedChanged(object sender, EventArgs e)
        {
            if (EventDO260IdentBitOnCheckedChanged != null)
            {
                EventDO260IdentBitOnCheckedChanged(sender, e);
            }
        }

        /// <summary>
        /// Enable table columns by position are 0 ModeS, 1 ModeAModeC, 2 ModeACode, 3 GenDelay, 4
        /// TestType, 5 GenEnable, 6 ModeSAddress, 7 SquitterName, 8 ModeSFrame, 9 RandomModeS, 10
        /// GenRandomStartPos, 11 GenWalk, 12 ATCRBSPulse, 13 ModeSPulse. These indices follow the
        /// designer's column order, so reordering columns there changes what every handler below
        /// writes.
        /// </summary>
        private void grpModeCA_EnabledChanged(object sender, EventArgs e)
        {
            datasetTxDO260Gens.Tables[0].Rows[0][1] = grpModeCA.Enabled;
            // The ATCRBS pulse flag is true only when the group is enabled and random code is off;
            // an enabled group with random code checked gives false.
            datasetTxDO260Gens.Tables[0].Rows[0][12] = !chkRandomCode.Checked && grpModeCA.Enabled;
        }

        private void grpSquitter_EnabledChanged(object sender, EventArgs e)
        {
            datasetTxDO260Gens.Tables[0].Rows[0][0] = grpSquitter.Enabled;
            // ModeS follows the group, and ModeSPulse also needs random Mode S off.
            datasetTxDO260Gens.Tables[0].Rows[0][13] = !chkRandomModeS.Checked && grpSquitter.Enabled;
        }

        private void grpModeACode_EnabledChanged(object sender, EventArgs e)
        {
            datasetTxDO260Gens.Tables[0].Rows[0][2] = grpModeACode.Enabled;
            // Column 12 is also written by the outer group's handler, so it holds the result of
            // whichever group changed last.
            datasetTxDO260Gens.Tables[0].Rows[0][12] = !chkRandomCode.Checked && grpModeACode.Enabled;
        }

        private void numSignalPhase_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventDO260GensSignalPhaseOnAfterChangeValue != null)
            {
                EventDO260GensSignalPhaseOnAfterChangeValue(sender, e);
            }
        }

        private void cboSignalPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventDO260GensSignalPathOnSelectedIndexChanged != null)
            {
                EventDO260GensSignalPathOnSelectedIndexChanged(sender, e);
            }
        }

        private void numDelay_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventDO260GensDelayAfterChangeValue != null)
            {
                EventDO260GensDelayAfterChangeValue(sender, e);
            }
        }

        private void numDelay_EnabledChanged(object sender, EventArgs e)
        {
            datasetTxDO260Gens.Tables[0].Rows[0][3] = numDelay.Enabled;
        }

        private void cboTestType_EnabledChanged(object sender, EventArgs e)
        {
            datasetTxDO260Gens.Tables[0].Rows[0][4] = cboTestType.Enabled;
        }

        private void chkGenEnable_EnabledChanged(object sender, EventArgs e)
        {
            datasetTxDO260Gens.Tables[0].Rows[0][5] = chkGenEnable.Enabled;
        }

        private void chkRandomModeS_CheckedChanged(object sender, EventArgs e)
        {
            if (EventDO260GensRandomModeSOnCheckedChanged != null)
            {
                // Random Mode S disables the address, message name and frame controls, and each of
                // their EnabledChanged handlers stores the new state in the Enable row.
                numAA.Enabled = !chkRandomModeS.Checked;
                cboMessageName.Enabled = !chkRandomModeS.Checked;
                txtMessageData.Enabled = !chkRandomModeS.Checked;
                EventDO260GensRandomModeSOnCheckedChanged(sender, e);
            }
        }

        private void numAA_EnabledChanged(object sender, EventArgs e)
        {
            datasetTxDO260Gens.Tables[0].Rows[0][6] = numAA.Enabled;
        }

        private void cboMessageName_EnabledChanged(object sender, EventArgs e)
        {
            datasetTxDO260Gens.Tables[0].Rows[0][7] = cboMessageName.Enabled;
            // Column 13, the Mode S pulse flag, is rewritten here as well as in the squitter group
            // handler.
            datasetTxDO260Gens.Tables[0].Rows[0][13] = !chkRandomModeS.Checked && cboMessageName.Enabled;
        }

        private void txtMessageData_EnabledChanged(object sender, EventArgs e)
        {
            datasetTxDO260Gens.Tables[0].Rows[0][8] = txtMessageData.Enabled;
        }

        private void chkRandomModeS_EnabledChanged(object sender, EventArgs e)
        {
            datasetTxDO260Gens.Tables[0].Rows[0][9] = chkRandomModeS.Enabled;
        }

        private void chkRandomStartPos_CheckedChanged(object sender, EventArgs e)
        {
            if (EventDO260GensRandomStartPosOnCheckedChanged != null)
            {
                EventDO260GensRandomStartPosOnCheckedChanged(sender, e);
            }
        }

        private void chkRandomStartPos_EnabledChanged(object sender, EventArgs e)
        {
            datasetTxDO260Gens.Tables[0].Rows[0][10] = chkRandomStartPos.Enabled;
        }

        /// <summary>
        /// Visible table columns by position are 0 GenRandomStartPos, 1 GenWalk, 2 ATCRBSPulse, 3
        /// ModeSPulse, 4 Coherence, 5 GenPhase. As with the Enable row, the indices follow the
        /// designer's order.
        /// </summary>
        private void chkRandomStartPos_VisibleChanged(object sender, EventArgs e)
        {
            datasetTxDO260Gens.Tables[3].Rows[0][0] = chkRandomStartPos.Visible;
        }

        private void chkWalk_CheckedChanged(object sender, EventArgs e)
        {
            if (EventDO260WalkOnCheckedChanged != null)
            {
                EventDO260WalkOnCheckedChanged(sender, e);
            }
        }

        private void chkWalk_EnabledChanged(object sender, EventArgs e)
        {
            datasetTxDO260Gens.Tables[0].Rows[0][11] = chkWalk.Enabled;
        }

        private void chkWalk_VisibleChanged(object sender, EventArgs e)
        {
            datasetTxDO260Gens.Tables[3].Rows[0][1] = chkWalk.Visible;
        }

        private void chkCoherence_CheckedChanged(object sender, EventArgs e)
        {
            if (EventDO260GensCoherenceOnCheckedChanged != null)
            {
                EventDO260GensCoherenceOnCheckedChanged(sender, e);
            }
        }

        private void chkCoherence_VisibleChanged(object sender, EventArgs e)
        {
            // Coherence visibility is set by the generator handler, which shows the box only for
            // high-power generators.
            datasetTxDO260Gens.Tables[3].Rows[0][4] = chkCoherence.Visible;
        }

        private void numSignalPhase_VisibleChanged(object sender, EventArgs e)
        {
            // InitializeControls hides the phase edit for TTG5000 releases.
            datasetTxDO260Gens.Tables[3].Rows[0][5] = numSignalPhase.Visible;
        }

        private void numSignalFreq_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventDO260GenSignalFreqOnAfterChangeValue != null)
            {
                EventDO260GenSignalFreqOnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Shared by the generator, test type, message name and path lists. Every key press is
        /// marked handled, so typed characters are not entered into the box.
        /// </summary>
        private void cbo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
