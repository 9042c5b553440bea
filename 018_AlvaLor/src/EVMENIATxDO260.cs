/*
 * Holds the settings of one test for six generators, A to F, in two places: the public parallel
 * arrays below, and the DataSet bound to the designer controls. The constructor builds the
 * controls, and InitializeControls must run before GetEnergyPower because it stores the release
 * number and resolution flag used for the power range lookup. InitializeTest resets the DataSet:
 * test settings in Tables[0], generator rows in Tables[2], and the special test row in Tables[3].
 * GetTriggerMode and GetChipsSize then read those tables back. GetTriggerMode also reads the
 * GenRandomStartPos and GenWalk arrays, packing all of it into values that callers pass on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using DorbeVan;
using TPGEUtilities;

namespace AlvaLor
{
    public partial class TPGETxDO260 : UserControl
    {
        /// <summary>
        /// Shared length of all six waveform buffers below, so changing it resizes every one of
        /// them at once.
        /// </summary>
        const Int16 waveSize = 626;
        /// <summary>
        /// One byte buffer per generator, A to F, each waveSize long and allocated once with the
        /// control; they are public so callers fill and read them directly.
        /// </summary>
        public byte[] GenAWaveForm = new byte[waveSize];
        public byte[] GenBWaveForm = new byte[waveSize];
        public byte[] GenCWaveForm = new byte[waveSize];
        public byte[] GenDWaveForm = new byte[waveSize];
        public byte[] GenEWaveForm = new byte[waveSize];
        public byte[] GenFWaveForm = new byte[waveSize];
        /// <summary>
        /// The per-generator arrays below each have six slots, one per generator in the same order
        /// as the waveform buffers, and slot i of one array goes with slot i of the others.
        /// </summary>
        public Int16[] GenPower = new Int16[6];
        public UInt16[] GenPhase = new UInt16[6];
        public string[] GenPath = new string[6];
        public Int16[] GenDelay = new Int16[6];
        public bool[] GenRandom = new bool[6];
        public bool[] GenEnable = new bool[6];
        public bool[] GenTriggerSource = new bool[6];
        /// <summary>
        /// GetTriggerMode turns slots 0 to 5 of this array into bits 2 to 7 of the packed trigger
        /// word.
        /// </summary>
        public bool[] GenRandomStartPos = new bool[6];
        /// <summary>
        /// GetTriggerMode turns slots 0 to 5 of this array into bits 8 to 13 of the packed trigger
        /// word.
        /// </summary>
        public bool[] GenWalk = new bool[6];
        public bool[] GenCoherence = new bool[6];
        public Byte[] GenDF = new Byte[6];
        /// <summary>
        /// Helper used for the trigger mode lookup, the power mode lists, the power range lookup
        /// and the special test lookup; the control creates and owns its own instance.
        /// </summary>
        TPGEUtility myTools = new TPGEUtility();
        #region Vars
        /// <summary>
        /// Container passed to the constructor and kept for the life of the control.
        /// </summary>
        private TPGEContainer myContainer;
        /// <summary>
        /// Backing field of AvailableStart; the constructor sets it to true.
        /// </summary>
        bool _availableStart;
        /// <summary>
        /// Backing field of LoadingTest; the constructor sets it to false.
        /// </summary>
        bool _loadingtest;
        /// <summary>
        /// Set by InitializeControls and passed to the power range lookup in GetEnergyPower; it
        /// stays 0 until InitializeControls runs.
        /// </summary>
        byte txrelnum;
        /// <summary>
        /// Set by InitializeControls from its quarterresolution argument and passed with txrelnum
        /// to the power range lookup.
        /// </summary>
        bool ready25;
        short minpwr;
        short maxpwr;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        public NationalInstruments.UI.WindowsForms.NumericEdit numPeriod;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.Label lblMode;
        public System.Windows.Forms.Label lblNumTransmissions;
        private System.Windows.Forms.Label lblTestName;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdLoad;
        /// <summary>
        /// Tables are used by index: Tables[0] row 0 holds test settings, Tables[2] holds one row
        /// per generator, and Tables[3] row 0 holds the special test name read by GetChipsSize.
        /// </summary>
        public System.Data.DataSet datasetTxDO260;
        private System.Data.DataTable dataTableTest;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn41;
        private System.Data.DataColumn dataColumn42;
        public System.Windows.Forms.CheckBox chkStartStop;
        private System.Data.DataColumn dataColumn43;
        private System.Data.DataColumn dataColumn44;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataColumn dataColumn48;
        private System.Windows.Forms.Button cmdReset;
        private System.Data.DataColumn dataColumn49;
        private System.Windows.Forms.Label lblTrigger;
        private System.Windows.Forms.GroupBox grpTiming;
        /// <summary>
        /// InitializeControls shows or hides the fifth column of this grid, Columns[4], depending
        /// on its isttg7000 argument.
        /// </summary>
        public System.Windows.Forms.DataGridView dgdGenerators;
        private System.Windows.Forms.TextBox txtMode;
        private System.Windows.Forms.TextBox txtNTransmissions;
        private System.Data.DataColumn dataColumn10;
        private System.Windows.Forms.ErrorProvider errorDo260;
        private System.Windows.Forms.Label lblSpecialTest;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn51;
        private System.Data.DataColumn dataColumn52;
        private System.Data.DataColumn dataColumn53;
        private System.Data.DataColumn dataColumn54;
        private System.Data.DataColumn dataColumn55;
        private System.Data.DataColumn dataColumn56;
        private System.Data.DataColumn dataColumn57;
        private System.Data.DataColumn dataColumn58;
        private System.Data.DataColumn dataColumn59;
        private System.Data.DataColumn dataColumn60;
        private System.Data.DataColumn dataColumn61;
        private System.Data.DataColumn dataColumn62;
        private System.Data.DataColumn dataColumn63;
        private System.Data.DataColumn dataColumn64;
        private System.Data.DataColumn dataColumn65;
        private System.Data.DataColumn dataColumn66;
        private System.Data.DataColumn dataColumn67;
        private System.Data.DataColumn dataColumn68;
        private System.Data.DataColumn dataColumn69;
        private System.Data.DataColumn dataColumn70;
        private System.Data.DataColumn dataColumn71;
        private System.Data.DataColumn dataColumn72;
        private System.Data.DataColumn dataColumn50;
        private System.Data.DataColumn dataColumn73;
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataColumn dataColumn4;
        private System.Windows.Forms.GroupBox grpPreamble;
        private System.Windows.Forms.TextBox txtP4Pwr;
        private System.Windows.Forms.TextBox txtP3Pwr;
        private System.Windows.Forms.TextBox txtP2Pwr;
        private System.Windows.Forms.TextBox txtP1Pwr;
        private System.Windows.Forms.Label lblC2;
        private System.Windows.Forms.Label lblA1;
        private System.Windows.Forms.Label lblC1;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Label lblEnable;
        private System.Windows.Forms.Label lblDeltaAmplitude;
        private System.Windows.Forms.Label lblDeltaPos;
        private System.Windows.Forms.Label lblDeltaWidth;
        private System.Windows.Forms.Label lblPulse;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP1Width;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP1Pos;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP2Width;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP2Pos;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP3Width;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP3Pos;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP4Width;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP4Pos;
        private System.Windows.Forms.GroupBox grpPulse;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblPulseDelay;
        public NationalInstruments.UI.WindowsForms.NumericEdit numPulseDelay;
        private System.Windows.Forms.Label lblPulseWidth;
        public NationalInstruments.UI.WindowsForms.NumericEdit numPulseWidth;
        private System.Windows.Forms.GroupBox grpBadChips;
        public NationalInstruments.UI.WindowsForms.NumericEdit numEnergyLastBit;
        private System.Windows.Forms.Label lblEnergyLast;
        private System.Windows.Forms.Label lblEnergyBegin;
        public NationalInstruments.UI.WindowsForms.NumericEdit numEnergyFirstBit;
        public System.Windows.Forms.ComboBox cboBadChipsReference;
        private System.Windows.Forms.Label lblBadReference;
        private System.Windows.Forms.Label lblP4Enable;
        private System.Windows.Forms.Label lblP3Enable;
        private System.Windows.Forms.Label lblP2Enable;
        private System.Windows.Forms.Label lblP1Enable;
        private System.Data.DataColumn dataColumn25;
        private System.Data.DataColumn dataColumn26;
        private System.Data.DataColumn dataColumn27;
        private System.Data.DataColumn dataColumn28;
        public NationalInstruments.UI.WindowsForms.NumericEdit numRandomWidth;
        private System.Windows.Forms.Label lblRandomWidth;
        public NationalInstruments.UI.WindowsForms.NumericEdit numRandomStart;
        private System.Windows.Forms.Label lblRandomStart;
        /// <summary>
        /// Its item list is replaced on every call to InitializeControls, not appended to.
        /// </summary>
        public System.Windows.Forms.ComboBox cboSMode;
        public NationalInstruments.UI.WindowsForms.Led ledTx;
        public System.Windows.Forms.TextBox txtSpecialTest;
        private System.Windows.Forms.Label lblPwrMode;
        private System.Data.DataColumn dataColumn29;
        private System.Data.DataColumn dataColumn30;
        public System.Windows.Forms.TextBox txtPreviousTrigger;
        private System.Windows.Forms.TextBox txtTrigger;
        private System.Data.DataColumn dataColumn31;
        public System.Windows.Forms.TextBox txtPreviousTMode;
        private System.Data.DataColumn dataColumn32;
        private System.Data.DataColumn dataColumn33;
        public NationalInstruments.UI.WindowsForms.NumericEdit numBadChipsLastBit;
        private System.Windows.Forms.Label lblBadChipsThru;
        private System.Windows.Forms.Label lblBadChips;
        public NationalInstruments.UI.WindowsForms.NumericEdit numBadChipsFirstBit;
        private System.Data.DataTable dataTable4;
        private System.Data.DataColumn dataColumn34;
        private System.Data.DataColumn dataColumn35;
        private System.Data.DataColumn dataColumn36;
        private System.Data.DataColumn dataColumn37;
        private System.Data.DataColumn dataColumn38;
        private System.Data.DataColumn dataColumn39;
        private System.Data.DataColumn dataColumn40;
        private System.Data.DataColumn dataColumn45;
        private System.Data.DataColumn dataColumn46;
        private System.Data.DataColumn dataColumn47;
        private System.Data.DataColumn dataColumn74;
        private System.Data.DataColumn dataColumn75;
        private System.Data.DataColumn dataColumn76;
        private System.Data.DataColumn dataColumn77;
        private System.Data.DataColumn dataColumn78;
        private System.Data.DataColumn dataColumn79;
        private System.Data.DataColumn dataColumn80;
        private System.Data.DataTable dataTable5;
        private System.Data.DataColumn dataColumn81;
        private System.Data.DataColumn dataColumn82;
        private System.Data.DataColumn dataColumn83;
        private System.Data.DataColumn dataColumn84;
        private System.Data.DataColumn dataColumn85;
        private System.Data.DataColumn dataColumn86;
        private System.Data.DataColumn dataColumn87;
        private System.Data.DataColumn dataColumn88;
        private System.Data.DataColumn dataColumn89;
        private System.Data.DataColumn dataColumn90;
        private System.Data.DataColumn dataColumn91;
        private System.Data.DataColumn dataColumn92;
        private System.Data.DataColumn dataColumn93;
        private System.Data.DataColumn dataColumn94;
        private System.Data.DataColumn dataColumn95;
        private System.Data.DataColumn dataColumn96;
        private System.Data.DataColumn dataColumn97;
        private System.Data.DataTable dataTable6;
        private System.Data.DataColumn dataColumn98;
        private System.Data.DataColumn dataColumn99;
        private System.Data.DataColumn dataColumn100;
        private System.Data.DataColumn dataColumn101;
        private System.Data.DataColumn dataColumn102;
        private System.Data.DataColumn dataColumn103;
        private System.Data.DataColumn dataColumn104;
        private System.Data.DataColumn dataColumn105;
        private System.Data.DataColumn dataColumn106;
        private System.Data.DataColumn dataColumn107;
        private System.Data.DataColumn dataColumn108;
        private System.Data.DataColumn dataColumn109;
        private System.Data.DataColumn dataColumn110;
        private System.Data.DataColumn dataColumn111;
        private System.Data.DataColumn dataColumn112;
        private System.Data.DataColumn dataColumn113;
        private System.Data.DataColumn dataColumn114;
        private System.Data.DataTable dataTable7;
        private System.Data.DataColumn dataColumn115;
        private System.Data.DataColumn dataColumn116;
        private System.Data.DataColumn dataColumn117;
        private System.Data.DataColumn dataColumn118;
        private System.Data.DataColumn dataColumn119;
        private System.Data.DataTable dataTable8;
        private System.Data.DataColumn dataColumn120;
        private System.Data.DataColumn dataColumn121;
        private System.Data.DataColumn dataColumn122;
        private System.Data.DataColumn dataColumn123;
        private System.Data.DataColumn dataColumn124;
        private System.Data.DataTable dataTable9;
        private System.Data.DataColumn dataColumn125;
        private System.Data.DataColumn dataColumn126;
        private System.Data.DataColumn dataColumn127;
        private System.Data.DataColumn dataColumn128;
        private System.Data.DataColumn dataColumn129;
        private System.Data.DataColumn dataColumn130;
        private System.Data.DataColumn dataColumn131;
        private System.Data.DataColumn dataColumn132;
        private System.Data.DataColumn dataColumn133;
        private System.Windows.Forms.GroupBox grpPreambleVal;
        private System.Windows.Forms.Label lbldb;
        public NationalInstruments.UI.WindowsForms.NumericEdit numDeltaAmplitude;
        private System.Windows.Forms.Label lblPDeltaAmplitude;
        public NationalInstruments.UI.WindowsForms.NumericEdit numPVEnergyLastBit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public NationalInstruments.UI.WindowsForms.NumericEdit numPVEnergyFirstBit;
        public System.Windows.Forms.ComboBox cboPreambleValReference;
        private System.Windows.Forms.Label label5;
        private System.Data.DataColumn dataColumn134;
        private System.Data.DataColumn dataColumn135;
        public NationalInstruments.UI.WindowsForms.NumericEdit numPVNoEnergyLastBit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPVNoEnergy;
        public NationalInstruments.UI.WindowsForms.NumericEdit numPVNoEnergyFirstBit;
        private System.Data.DataColumn dataColumn136;
        private System.Data.DataColumn dataColumn137;
        private System.Data.DataColumn dataColumn138;
        private System.Data.DataColumn dataColumn139;
        private System.Data.DataColumn dataColumn140;
        private System.Data.DataColumn dataColumn141;
        private System.Data.DataColumn dataColumn142;
        private System.Data.DataColumn dataColumn143;
        private System.Data.DataColumn dataColumn144;
        private System.Data.DataColumn dataColumn145;
        private System.Data.DataColumn dataColumn146;
        private System.Data.DataColumn dataColumn147;
        private System.Data.DataColumn dataColumn148;
        private System.Data.DataColumn dataColumn149;
        private System.Data.DataColumn dataColumn150;
        private System.Data.DataColumn dataColumn151;
        private System.Data.DataColumn dataColumn152;
        private System.Data.DataColumn dataColumn153;
        private System.Data.DataColumn dataColumn154;
        private System.Data.DataColumn dataColumn155;
        private System.Data.DataColumn dataColumn156;
        private System.Windows.Forms.GroupBox grpConfidence;
        private System.Windows.Forms.CheckBox chkConfB5Chip;
        private System.Windows.Forms.CheckBox chkConfB4Chip;
        private System.Windows.Forms.CheckBox chkConfB3Chip;
        private System.Windows.Forms.CheckBox chkConfB2Chip;
        private System.Windows.Forms.CheckBox chkConfB1Chip;
        private System.Windows.Forms.CheckBox chkConfE5Chip;
        private System.Windows.Forms.CheckBox chkConfE4Chip;
        private System.Windows.Forms.CheckBox chkConfE3Chip;
        private System.Windows.Forms.CheckBox chkConfE2Chip;
        private System.Windows.Forms.CheckBox chkConfE1Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfB5Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfB4Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfB3Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfE5Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfE4Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfE3Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfB2Chip;
        private System.Windows.Forms.Label lblConfBad;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfE2Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfB1Chip;
        private System.Windows.Forms.Label lblConfEnergy;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfE1Chip;
        private System.Windows.Forms.Label label16;
        private System.Data.DataColumn dataColumn157;
        private System.Windows.Forms.CheckBox chkIncludePVDeltaAmplitude;
        private System.Data.DataColumn dataColumn158;
        private System.Data.DataColumn dataColumn159;
        private System.Data.DataColumn dataColumn160;
        private System.Data.DataColumn dataColumn161;
        private System.Data.DataColumn dataColumn162;
        private System.Data.DataColumn dataColumn163;
        private System.Data.DataColumn dataColumn164;
        private System.Data.DataColumn dataColumn165;
        private System.Data.DataColumn dataColumn166;
        private System.Data.DataColumn dataColumn167;
        private System.Data.DataColumn dataColumn168;
        private System.Data.DataColumn dataColumn169;
        private System.Data.DataColumn dataColumn170;
        private System.Data.DataColumn dataColumn171;
        private System.Data.DataColumn dataColumn172;
        private System.Data.DataColumn dataColumn173;
        private System.Data.DataColumn dataColumn174;
        private System.Data.DataColumn dataColumn175;
        private System.Data.DataColumn dataColumn176;
        private System.Data.DataColumn dataColumn177;
        private System.Data.DataColumn dataColumn178;
        private System.Windows.Forms.CheckBox chkConfB10Chip;
        private System.Windows.Forms.CheckBox chkConfB9Chip;
        private System.Windows.Forms.CheckBox chkConfB8Chip;
        private System.Windows.Forms.CheckBox chkConfB7Chip;
        private System.Windows.Forms.CheckBox chkConfB6Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfB10Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfB9Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfB8Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfB7Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfB6Chip;
        private System.Windows.Forms.CheckBox chkConfE10Chip;
        private System.Windows.Forms.CheckBox chkConfE9Chip;
        private System.Windows.Forms.CheckBox chkConfE8Chip;
        private System.Windows.Forms.CheckBox chkConfE7Chip;
        private System.Windows.Forms.CheckBox chkConfE6Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfE10Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfE9Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfE8Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfE7Chip;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConfE6Chip;
        private System.Windows.Forms.DataGridViewTextBoxColumn Generator;
        private System.Windows.Forms.DataGridViewTextBoxColumn Enable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Frequency;
        private System.Windows.Forms.DataGridViewTextBoxColumn Power;
        private System.Windows.Forms.DataGridViewTextBoxColumn Phase;
        private System.Windows.Forms.DataGridViewTextBoxColumn Path;
        private System.Windows.Forms.DataGridViewTextBoxColumn Delay;
        private System.Windows.Forms.DataGridViewTextBoxColumn TestType;
        #endregion

        #region Init
        /// <summary>
        /// InitializeComponent runs first so every designer field exists before anything else
        /// touches the control. The control then starts with start available and no test loading.
        /// </summary>
        public TPGETxDO260(TPGEContainer mc)
        {
            InitializeComponent();
            this.myContainer = mc;
            this._availableStart = true;
            this._loadingtest = false;
        }
        /// <summary>
        /// Plain flag with no checks and no change event; callers set and read it directly.
        /// </summary>
        public bool AvailableStart
        {
            get { return this._availableStart; }
            set { this._availableStart = value; }
        }
        /// <summary>
        /// Plain flag with no checks and no change event, exposed the same way as AvailableStart.
        /// </summary>
        public bool LoadingTest
        {
            get { return this._loadingtest; }
            set { this._loadingtest = value; }
        }
        /// <summary>
        /// Builds a 16-bit trigger word. The base value comes from the helper's lookup of the mode
        /// text in Tables[0].Rows[0][2], and the random-start flags go into bits 2 to 7 and the
        /// walk flags into bits 8 to 13. Example: base 1, GenRandomStartPos[0] true and GenWalk[5]
        /// true give 1 | 4 | 8192 = 8197. Bits are only ORed, so any bits the base already sets
        /// stay set. If the base sets bit 15, the cast to short makes the result negative.
        /// Tables[0] must already hold a row, or reading Rows[0] throws.
        /// </summary>
        public short GetTriggerMode()
        {
            UInt16 strmd = 0;
            strmd = this.myTools.GetTriggerMode(this.datasetTxDO260.Tables[0].Rows[0][2].ToString());
            // Convert.ToByte on a bool gives 1 or 0, so each shift sets exactly one bit or
            // nothing.
            strmd = (UInt16)(strmd | (Convert.ToByte(this.GenRandomStartPos[0]) << 2));
            strmd = (UInt16)(strmd | (Convert.ToByte(this.GenRandomStartPos[1]) << 3));
            strmd = (UInt16)(strmd | (Convert.ToByte(this.GenRandomStartPos[2]) << 4));
            strmd = (UInt16)(strmd | (Convert.ToByte(this.GenRandomStartPos[3]) << 5));
            strmd = (UInt16)(strmd | (Convert.ToByte(this.GenRandomStartPos[4]) << 6));
            strmd = (UInt16)(strmd | (Convert.ToByte(this.GenRandomStartPos[5]) << 7));
            strmd = (UInt16)(strmd | (Convert.ToByte(this.GenWalk[0]) << 8));
            strmd = (UInt16)(strmd | (Convert.ToByte(this.GenWalk[1]) << 9));
            strmd = (UInt16)(strmd | (Convert.ToByte(this.GenWalk[2]) << 10));
            strmd = (UInt16)(strmd | (Convert.ToByte(this.GenWalk[3]) << 11));
            strmd = (UInt16)(strmd | (Convert.ToByte(this.GenWalk[4]) << 12));
            strmd = (UInt16)(strmd | (Convert.ToByte(this.GenWalk[5]) << 13));
            // The unsigned word is cast to short without range checks, so the bit pattern is kept
            // as it is.
            return (short)strmd;

        }

        /// <summary>
        /// Stores the release number and resolution flag for later power range lookups. It fills
        /// the scenario mode combo from one of the helper's two mode lists, and shows the fifth
        /// grid column only when isttg7000 is true. Because the combo is cleared first, calling
        /// this again swaps the list without duplicating items.
        /// </summary>
        public void InitializeControls(byte txreleasenumber, bool quarterresolution, bool readyverylowpwr, bool isttg7000)
        {
            this.txrelnum = txreleasenumber;
            this.ready25 = quarterresolution;
            this.cboSMode.Items.Clear();
            this.cboSMode.Items.AddRange(readyverylowpwr ? this.myTools.VeryLowPowerModes : this.myTools.ScenarioPowerModes);
            this.dgdGenerators.Columns[4].Visible = isttg7000;
        }

        /// <summary>
        /// Resets the test to its starting values. If row 0 of Tables[0] exists, it is overwritten
        /// field by field, but no row is created when the table is empty. Tables[3] and Tables[2]
        /// are rebuilt from scratch: one blank special-test row, and six generator rows named Gen A
        /// to Gen F. Pulse tables are set up last.
        /// </summary>
        public void InitializeTest()
        {
            if (this.datasetTxDO260.Tables[0].Rows.Count > 0)
            {
                // BeginEdit and EndEdit bracket the field writes so they are applied to the row as
                // one edit. Columns 3, 4, 6 and 8 are not touched and keep their current values.
                this.datasetTxDO260.Tables[0].Rows[0].BeginEdit();
                this.datasetTxDO260.Tables[0].Rows[0][0] = 10;
                this.datasetTxDO260.Tables[0].Rows[0][1] = "No Limit";
                this.datasetTxDO260.Tables[0].Rows[0][2] = "Delay +";
                this.datasetTxDO260.Tables[0].Rows[0][5] = false;
                this.datasetTxDO260.Tables[0].Rows[0][7] = "Gen A";
                this.datasetTxDO260.Tables[0].Rows[0][9] = 0;
                this.datasetTxDO260.Tables[0].Rows[0][10] = 120000;
                this.datasetTxDO260.Tables[0].Rows[0].EndEdit();
            }
            System.Data.DataRow InitRow;
            // The blank row replaces any existing content, and an empty table gets it too, so
            // GetChipsSize always finds Rows[0].
            if (this.datasetTxDO260.Tables[3].Rows.Count > 0)
            {
                this.datasetTxDO260.Tables[3].Rows.Clear();
            }
            InitRow = this.datasetTxDO260.Tables[3].NewRow();
            this.datasetTxDO260.Tables[3].Rows.Add(InitRow);
            // Existing generator rows are dropped so repeated resets always leave exactly six
            // rows, not an ever-growing list.
            if (this.datasetTxDO260.Tables[2].Rows.Count > 0)
            {
                this.datasetTxDO260.Tables[2].Rows.Clear();
            }
            // Runs i from 0 to 5 and names each row by matching i against the eGenerators index
            // values. A value of i that matches no case still adds a row, with column 0 left
            // empty. All other columns keep the table defaults, so for example GetChipsSize falls
            // back to 56 when column 7 of Gen A holds nothing parseable.
            for (int i = 0; i <= 5; i++)
            {
                InitRow = this.datasetTxDO260.Tables[2].NewRow();
                switch (i)
                {
                    case (int)eGenerators.GenAIndex:
                        InitRow[0] = "Gen A";
                        break;
                    case (int)eGenerators.GenBIndex:
                        InitRow[0] = "Gen B";
                        break;
                    case (int)eGenerators.GenCIndex:
                        InitRow[0] = "Gen C";
                        break;
                    case (int)eGenerators.GenDIndex:
                        InitRow[0] = "Gen D";
                        break;
                    case (int)eGenerators.GenEIndex:
                        InitRow[0] = "Gen E";
                        break;
                    case (int)eGenerators.GenFIndex:
                        InitRow[0] = "Gen F";
                        break;
                }
                // Rows are added in loop order, so row position follows i.
                this.datasetTxDO260.Tables[2].Rows.Add(InitRow);
            }

            InitializePulseInfoTables();
        }
        #endregion

        #region Events


        #region Start/Stop

        /// <summary>
        /// Events stay null until a host subscribes, so any code that raises one must check for
        /// subscribers first.
        /// </summary>
        public event chkDO260StartStop_OnCheckedChanged EventDO260StartStopOnCheckedChanged;
        #endregion

        #region Load Button

        public event cmdDO260Load_OnTextChanged EventDO260LoadOnTextChanged;
        #endregion

        #region Save Button
        public event cmdDO260Save_OnTextChanged EventDO260SaveOnTextChanged;
        #endregion

        #region Reset Button
        public event cmdDO260Reset_OnTextChanged EventDO260ResetOnTextChanged;
        #endregion

        #endregion
        #region Generator Events

        public event cboDO260SMode_OnSelectedIndexChanged EventDO260SModeOnSelectedIndexChanged;
        #endregion
        /// <summary>
        /// Combines a generator power and an energy offset, then clamps the result to the allowed
        /// range. The expression ((-gendb) + (-edb)) * -1 is simply gendb + edb; for example, gendb
        /// -20 and edb 3 give (20 - 3) * -1 = -17. The sum is computed as int and cast to Int16, so
        /// a sum outside the Int16 range wraps before the clamp.
        /// </summary>
        private short GetEnergyPower(TPGEUtilities.eScenarioMode smode, Int16 edb, Int16 gendb)
        {
            short gPwr = gendb;
            short min = 0;
            short max = 0;
            gPwr = (Int16)((gendb * -1 + -1 * edb) * -1);

            // min and max come back through ref from the helper, based on the stored release
            // number, resolution flag and scenario mode. If the helper leaves them unchanged, both
            // stay 0 and every result clamps to 0.
            this.myTools.GetPowerRange(this.txrelnum, this.ready25, smode, ref min, ref max);
            // The lower bound is checked first, so if min were above max the result would be min.
            // With a range of -80 to 10, an input of -17 is returned unchanged, -95 becomes -80
            // and 25 becomes 10.
            if (gPwr < min)
            {
                gPwr = min;
            }
            else if (gPwr > max)
            {
                gPwr = max;

            }
            return gPwr;
        }

        /// <summary>
        /// Returns the chip count to use, 56 by default. The value changes only when the special
        /// test name in Tables[3].Rows[0][0] is recognised by the helper, which returns an index of
        /// 0 or more. In that case column 7 of the Gen A generator row is parsed as Int16: "112"
        /// gives 112, while an empty cell, a DBNull or "70000" fails the parse and gives 56.
        /// </summary>
        public short GetChipsSize()
        {
            short dsize = 56; //default size for chips
            short gsize = 0;
            int iIndex = 0;
            iIndex = this.myTools.GetDO260SpecialTest(this.datasetTxDO260.Tables[3].Rows[0][0].ToString());
            if ( iIndex >= 0) //chips are the pattern
            {
                // Every row whose name contains "Gen A" overwrites dsize, so if several rows
                // match, the last one wins. If none match, the default 56 is kept even though a
                // special test was recognised.
                foreach (System.Data.DataRow dr in this.datasetTxDO260.Tables[2].Rows) // Generators
                {
                    if (dr[0].ToString().Contains("Gen A")){
                        // TryParse rejects text outside the Int16 range, so the value returned is
                        // either a parsed short or 56, never a partial value.
                        dsize = Int16.TryParse(dr[7].ToString(), out gsize) ? gsize : (short)56;
                    }
                }
            }
            return dsize;
          
           
        }
    }



}
