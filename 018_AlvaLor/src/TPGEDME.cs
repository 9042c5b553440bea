/*
 * Provides a WinForms panel that shows a product image, lists add-ins unlocked by a product key,
 * and holds DME and signal-generator settings in an eight-table DataSet that other code can read
 * through the public datasetDME field. Table index 0 holds enable flags, index 1 the DME setup,
 * and indices 2 to 7 generators A to F, each with Frequency, Modulation, Path, Power, RiseFall,
 * ExtMod, SRiseFall, OnOff, PowerMax and PowerMin at column indexes 0 to 9. Each setter writes
 * into row 0 of its table, so every table must already hold a row before these methods run, since
 * InitializeComponent adds none. RF_mode, set by the three SetRF methods, is shared state: when it
 * is 1, Setup and SetFrequency change nothing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TPGEUtilities;

using System.Data;

namespace AlvaLor
{
    public class TPGEDME : UserControl
    {
        /// <summary>
        /// Set to 0 by SetRFNormal, 1 by SetRFOff and 2 by SetRFCW; starts at 0. Only the value 1
        /// is tested, in Setup and SetFrequency.
        /// </summary>
        private byte RF_mode;
        private IContainer components;
        private PictureBox picDMEMain;
        /// <summary>
        /// Public so callers can bind or read it; table order here fixes the numeric indexes used
        /// by every method below.
        /// </summary>
        public DataSet datasetDME;
        private DataTable dataTable3;
        private DataColumn dataColumn43;
        private DataTable dataTable6;
        private DataColumn dataColumn49;
        private DataColumn dataColumn50;
        private DataColumn dataColumn51;
        private DataColumn dataColumn52;
        private DataColumn dataColumn53;
        private DataColumn dataColumn54;
        private DataColumn dataColumn55;
        private DataColumn dataColumn110;
        private DataTable dataTable7;
        private DataColumn dataColumn56;
        private DataColumn dataColumn57;
        private DataColumn dataColumn58;
        private DataColumn dataColumn59;
        private DataColumn dataColumn61;
        private DataColumn dataColumn62;
        private DataColumn dataColumn95;
        private DataColumn dataColumn101;
        private DataColumn dataColumn112;
        private DataColumn dataColumn113;
        private DataTable dataTable8;
        private DataColumn dataColumn63;
        private DataColumn dataColumn64;
        private DataColumn dataColumn65;
        private DataColumn dataColumn66;
        private DataColumn dataColumn68;
        private DataColumn dataColumn69;
        private DataColumn dataColumn96;
        private DataColumn dataColumn102;
        private DataColumn dataColumn114;
        private DataColumn dataColumn115;
        private DataTable dataTable9;
        private DataColumn dataColumn70;
        private DataColumn dataColumn71;
        private DataColumn dataColumn72;
        private DataColumn dataColumn73;
        private DataColumn dataColumn75;
        private DataColumn dataColumn76;
        private DataColumn dataColumn97;
        private DataColumn dataColumn103;
        private DataColumn dataColumn116;
        private DataColumn dataColumn117;
        private DataTable dataTable10;
        private DataColumn dataColumn78;
        private DataColumn dataColumn79;
        private DataColumn dataColumn80;
        private DataColumn dataColumn81;
        private DataColumn dataColumn83;
        private DataColumn dataColumn84;
        private DataColumn dataColumn98;
        private DataColumn dataColumn104;
        private DataColumn dataColumn118;
        private DataColumn dataColumn119;
        private DataTable dataTable11;
        private DataColumn dataColumn85;
        private DataColumn dataColumn86;
        private DataColumn dataColumn91;
        private DataColumn dataColumn92;
        private DataColumn dataColumn100;
        private DataColumn dataColumn105;
        private DataColumn dataColumn120;
        private DataColumn dataColumn121;
        private DataColumn dataColumn122;
        private DataColumn dataColumn123;
        private DataTable dataTable12;
        private DataColumn dataColumn124;
        private DataColumn dataColumn125;
        private DataColumn dataColumn126;
        private DataColumn dataColumn127;
        private DataColumn dataColumn130;
        private DataColumn dataColumn131;
        private DataColumn dataColumn133;
        private DataColumn dataColumn134;
        private DataColumn dataColumn135;
        private DataColumn dataColumn136;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        /// <summary>
        /// Filled by InitializeControls with one text row per unlocked add-in.
        /// </summary>
        public DataGridView dgdAddIns;
        private DataGridViewTextBoxColumn CName;
        /// <summary>
        /// Source of the add-in string, the rise/fall mode list, the transmit path list and the
        /// Is5000 test used below.
        /// </summary>
        private TPGEUtility mytools = new TPGEUtility();
        public TPGEDME()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The nested conditional picks the image from two flags: both true gives xpdr, only
        /// isttg7000 gives Aeroflex, only ismadeinatg gives main5000, neither gives ATC5000. The
        /// mode flag goes into the Mode column of the Enable table. The grid is cleared before rows
        /// are added, so repeated calls do not pile up entries.
        /// </summary>
        public void InitializeControls(string pkey, bool mode, bool isttg7000, bool ismadeinatg)
        {
            string tst = mytools.GetAddInsFromProductKey(pkey);
            string[] row = new string[1];
            picDMEMain.Image = isttg7000 ? ismadeinatg ? Properties.Resources.xpdr : Properties.Resources.Aeroflex : ismadeinatg ? Properties.Resources.main5000 : Properties.Resources.ATC5000;
            datasetDME.Tables[0].Rows[0][3] = mode;
            dgdAddIns.Rows.Clear();
            // An empty add-in string leaves the grid empty. Each add-in is a single character
            // position tested for '1'; the length checks stop Substring from running past the end.
            // For example "000100001" has length 9 with '1' at positions 3 and 8, so both entries
            // appear, SDX first; "0001" yields only the ATC-1400A entry.
            if (tst.Length > 0)
            {
                if (tst.Length > 8 && tst.Substring(8, 1).Contains("1"))
                {
                    row[0] = "SDX 2000 Emulator";
                    dgdAddIns.Rows.Add(row);
                }
                if (tst.Length > 3 && tst.Substring(3, 1).Contains("1"))
                {
                    row[0] = "IFR ATC-1400A Emulator";
                    dgdAddIns.Rows.Add(row);
                }

            }

        }

        /// <summary>
        /// Resets all six generator rows to Frequency 978 and the sixth entry of RiseFallModes in
        /// SRiseFall. OnOff becomes true for A and C and false for B, D, E and F. Path is set to
        /// the first TTG5000 transmit path only when Is5000 accepts txrelease; otherwise it keeps
        /// its current value. Each row's writes sit between BeginEdit and EndEdit, so the row's
        /// changes are applied together when EndEdit runs.
        /// </summary>
        public void InitializeDMEGenerators(byte txrelease)
        {
            DataRow dr = datasetDME.Tables[2].Rows[0];
            dr.BeginEdit();
            dr[7] = true;
            dr[0] = 978d;
            dr[6] = mytools.RiseFallModes[5];
            if (mytools.Is5000(txrelease))
            {
                dr[2] = mytools.TTG5000TxPaths[0];
            }
            dr.EndEdit();

            dr = datasetDME.Tables[3].Rows[0];
            dr.BeginEdit();
            dr[7] = false;
            dr[0] = 978d;
            dr[6] = mytools.RiseFallModes[5];
            if (mytools.Is5000(txrelease))
            {
                dr[2] = mytools.TTG5000TxPaths[0];
            }
            dr.EndEdit();

            dr = datasetDME.Tables[4].Rows[0];
            dr.BeginEdit();
            dr[7] = true;
            dr[0] = 978d;
            dr[6] = mytools.RiseFallModes[5];
            if (mytools.Is5000(txrelease))
            {
                dr[2] = mytools.TTG5000TxPaths[0];
            }
            dr.EndEdit();

            dr = datasetDME.Tables[5].Rows[0];
            dr.BeginEdit();
            dr[7] = false;
            dr[0] = 978d;
            dr[6] = mytools.RiseFallModes[5];
            if (mytools.Is5000(txrelease))
            {
                dr[2] = mytools.TTG5000TxPaths[0];
            }
            dr.EndEdit();

            dr = datasetDME.Tables[6].Rows[0];
            dr.BeginEdit();
            dr[7] = false;
            dr[0] = 978d;
            dr[6] = mytools.RiseFallModes[5];
            if (mytools.Is5000(txrelease))
            {
                dr[2] = mytools.TTG5000TxPaths[0];
            }
            dr.EndEdit();

            dr = datasetDME.Tables[7].Rows[0];
            dr.BeginEdit();
            dr[7] = false;
            dr[0] = 978d;
            dr[6] = mytools.RiseFallModes[5];
            if (mytools.Is5000(txrelease))
            {
                dr[2] = mytools.TTG5000TxPaths[0];
            }
            dr.EndEdit();
        }
        /// <summary>
        /// Writes the same flag into all four Enable columns: Mode first, then Settings,
        /// Measurements and Receiver.
        /// </summary>
        public void EnableControls(bool status)
        {          
            datasetDME.Tables[0].Rows[0][3] = status;           
            datasetDME.Tables[0].Rows[0][0] = status;
            datasetDME.Tables[0].Rows[0][1] = status;
            datasetDME.Tables[0].Rows[0][2] = status;
        }

        /// <summary>
        /// Copies a whole configuration into the DataSet unless RF is off (RF_mode 1), in which
        /// case the call is ignored rather than queued. From dmain, columns 0, 1 and 4 go to
        /// DMESetup columns 0 (ReceiverPath), 2 (SuppressionOut) and 7 (AntennaPwrSwitch). Each
        /// dGen row must have at least eight columns; these fill Frequency through OnOff of
        /// generators A to F in order, and PowerMax and PowerMin are never touched.
        /// </summary>
        public void Setup(DataRow dmain, 
            DataRow dGenA, 
            DataRow dGenB, 
            DataRow dGenC, 
            DataRow dGenD,
            DataRow dGenE, 
            DataRow dGenF)
        {
            if (RF_mode != 1)
            {
                DataRow dr = datasetDME.Tables[1].Rows[0];
                dr.BeginEdit();
                dr[0] = dmain[0];
                dr[2] = dmain[1];
                dr[7] = dmain[4];                
                dr.EndEdit();

                dr = datasetDME.Tables[2].Rows[0];
                dr.BeginEdit();
                dr[0] = dGenA[0];
                dr[1] = dGenA[1];
                dr[2] = dGenA[2];
                dr[3] = dGenA[3];
                dr[4] = dGenA[4];
                dr[5] = dGenA[5];
                dr[6] = dGenA[6];
                dr[7] = dGenA[7];
                dr.EndEdit();

                dr = datasetDME.Tables[3].Rows[0];
                dr.BeginEdit();
                dr[0] = dGenB[0];
                dr[1] = dGenB[1];
                dr[2] = dGenB[2];
                dr[3] = dGenB[3];
                dr[4] = dGenB[4];
                dr[5] = dGenB[5];
                dr[6] = dGenB[6];
                dr[7] = dGenB[7];
                dr.EndEdit();

                dr = datasetDME.Tables[4].Rows[0];
                dr.BeginEdit();
                dr[0] = dGenC[0];
                dr[1] = dGenC[1];
                dr[2] = dGenC[2];
                dr[3] = dGenC[3];
                dr[4] = dGenC[4];
                dr[5] = dGenC[5];
                dr[6] = dGenC[6];
                dr[7] = dGenC[7];
                dr.EndEdit();

                dr = datasetDME.Tables[5].Rows[0];
                dr.BeginEdit();
                dr[0] = dGenD[0];
                dr[1] = dGenD[1];
                dr[2] = dGenD[2];
                dr[3] = dGenD[3];
                dr[4] = dGenD[4];
                dr[5] = dGenD[5];
                dr[6] = dGenD[6];
                dr[7] = dGenD[7];
                dr.EndEdit();

                dr = datasetDME.Tables[6].Rows[0];
                dr.BeginEdit();
                dr[0] = dGenE[0];
                dr[1] = dGenE[1];
                dr[2] = dGenE[2];
                dr[3] = dGenE[3];
                dr[4] = dGenE[4];
                dr[5] = dGenE[5];
                dr[6] = dGenE[6];
                dr[7] = dGenE[7];
                dr.EndEdit();

                dr = datasetDME.Tables[7].Rows[0];
                dr.BeginEdit();
                dr[0] = dGenF[0];
                dr[1] = dGenF[1];
                dr[2] = dGenF[2];
                dr[3] = dGenF[3];
                dr[4] = dGenF[4];
                dr[5] = dGenF[5];
                dr[6] = dGenF[6];
                dr[7] = dGenF[7];
                dr.EndEdit();
            }

        }
        /// <summary>
        /// Spaces are removed from genname before it is compared, case-sensitively, with each
        /// channel enum name, so "SIG_GEN A_CHAN" matches SIG_GENA_CHAN. The matching generator's
        /// Frequency column gets freq; a name matching none of the six changes nothing. Like Setup,
        /// the whole call is skipped while RF_mode is 1.
        /// </summary>
        public void SetFrequency(string genname, double freq)
        {
            System.Type t = typeof(eTxChannels);
            if (RF_mode != 1)
            {
                if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GENA_CHAN))
                {
                    DataRow dr = datasetDME.Tables[2].Rows[0];
                    dr.BeginEdit();
                    dr[0] = freq;
                    dr.EndEdit();
                }
                if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GENB_CHAN))
                {
                    DataRow dr = datasetDME.Tables[3].Rows[0];
                    dr.BeginEdit();
                    dr[0] = freq;
                    dr.EndEdit();
                }
                if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GENC_CHAN))
                {
                    DataRow dr = datasetDME.Tables[4].Rows[0];
                    dr.BeginEdit();
                    dr[0] = freq;
                    dr.EndEdit();
                }
                if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GEND_CHAN))
                {
                    DataRow dr = datasetDME.Tables[5].Rows[0];
                    dr.BeginEdit();
                    dr[0] = freq;
                    dr.EndEdit();
                }
                if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GENE_CHAN))
                {
                    DataRow dr = datasetDME.Tables[6].Rows[0];
                    dr.BeginEdit();
                    dr[0] = freq;
                    dr.EndEdit();
                }
                if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GENF_CHAN))
                {
                    DataRow dr = datasetDME.Tables[7].Rows[0];
                    dr.BeginEdit();
                    dr[0] = freq;
                    dr.EndEdit();
                }
      
            }

        }
        /// <summary>
        /// Stores the text as given in DMESetup's AntennaPwrSwitch column, which defaults to
        /// "Normal"; this runs in every RF mode.
        /// </summary>
        public void SetAntPwrSwitch(string svalue)
        {
            DataRow dr = datasetDME.Tables[1].Rows[0];
            dr.BeginEdit();
            dr[7] = svalue;
            dr.EndEdit();
        }
        /// <summary>
        /// Uses the same space-stripped name matching as SetFrequency but writes column 3 (Power).
        /// Unlike SetFrequency it runs even when RF_mode is 1, and the value is not checked against
        /// the row's PowerMax and PowerMin.
        /// </summary>
        public void SetPower(string genname, double power)
        {
            System.Type t = typeof(eTxChannels);

            if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GENA_CHAN))
            { 
               DataRow dr = datasetDME.Tables[2].Rows[0];
               dr.BeginEdit();
               dr[3] = power;
               dr.EndEdit();
            }
            if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GENB_CHAN))
            {
               DataRow dr = datasetDME.Tables[3].Rows[0];
               dr.BeginEdit();
               dr[3] = power;
               dr.EndEdit();
            }
            if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GENC_CHAN))
            {
               DataRow dr = datasetDME.Tables[4].Rows[0];
               dr.BeginEdit();
               dr[3] = power;
               dr.EndEdit();
            }
            if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GEND_CHAN))
            {
               DataRow dr = datasetDME.Tables[5].Rows[0];
               dr.BeginEdit();
               dr[3] = power;
               dr.EndEdit();
            }
            if (genname.Replace(" ","") == System.Enum.GetName(t, eTxChannels.SIG_GENE_CHAN))
            {
                DataRow dr = datasetDME.Tables[6].Rows[0];
                dr.BeginEdit();
                dr[3] = power;
                dr.EndEdit();
            }
            if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GENF_CHAN))
            {
                DataRow dr = datasetDME.Tables[7].Rows[0];
                dr.BeginEdit();
                dr[3] = power;
                dr.EndEdit();
            }            
        }
        /// <summary>
        /// Writes column 1 (Modulation) of the generator whose enum name matches genname after
        /// spaces are removed; unmatched names change nothing, and RF_mode is not checked.
        /// </summary>
        public void SetModulation(string genname, bool value)
        {
            System.Type t = typeof(eTxChannels);
            if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GENA_CHAN))
            { 
               DataRow dr = datasetDME.Tables[2].Rows[0];
               dr.BeginEdit();
               dr[1] = value;
               dr.EndEdit();
            }
            if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GENB_CHAN))
            {
               DataRow dr = datasetDME.Tables[3].Rows[0];
               dr.BeginEdit();
               dr[1] = value;
               dr.EndEdit();
            }
            if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GENC_CHAN))
            {
               DataRow dr = datasetDME.Tables[4].Rows[0];
               dr.BeginEdit();
               dr[1] = value;
               dr.EndEdit();
            }
            if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GEND_CHAN))
            {
               DataRow dr = datasetDME.Tables[5].Rows[0];
               dr.BeginEdit();
               dr[1] = value;
               dr.EndEdit();
            }
            if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GENE_CHAN))
            {
               DataRow dr = datasetDME.Tables[6].Rows[0];
               dr.BeginEdit();
               dr[1] = value;
               dr.EndEdit();
            }
            if (genname.Replace(" ", "") == System.Enum.GetName(t, eTxChannels.SIG_GENF_CHAN))
            {
               DataRow dr = datasetDME.Tables[7].Rows[0];
               dr.BeginEdit();
               dr[1] = value;
               dr.EndEdit();
            }           
        }

        /// <summary>
        /// Turns off only generators A (table 2) and C (table 4); B, D, E and F keep their OnOff
        /// values. Setting RF_mode to 1 first makes later Setup and SetFrequency calls no-ops until
        /// SetRFNormal or SetRFCW runs.
        /// </summary>
        public void SetRFOff()
        {
            RF_mode = 1;
            DataRow dr = datasetDME.Tables[2].Rows[0];
            dr.BeginEdit();
            dr[7] = false;
            dr.EndEdit();
            dr = datasetDME.Tables[4].Rows[0];
            dr.BeginEdit();
            dr[7] = false;
            dr.EndEdit();
        }

        /// <summary>
        /// Turns generators A and C back on with Modulation cleared on both, and sets RF_mode to 0
        /// so Setup and SetFrequency take effect again.
        /// </summary>
        public void SetRFNormal()
        {
            RF_mode = 0;
            DataRow dr = datasetDME.Tables[2].Rows[0];
            dr.BeginEdit();
            dr[7] = true;
            dr[1] = false;
            dr.EndEdit();
            dr = datasetDME.Tables[4].Rows[0];
            dr.BeginEdit();
            dr[7] = true;
            dr[1] = false;
            dr.EndEdit();
        }

        /// <summary>
        /// Differs from SetRFNormal only in setting Modulation true on generator A; generator C is
        /// still on with Modulation false. RF_mode 2 also lets Setup and SetFrequency apply.
        /// </summary>
        public void SetRFCW()
        {
            RF_mode = 2;
            DataRow dr = datasetDME.Tables[2].Rows[0];
            dr.BeginEdit();
            dr[7] = true;
            dr[1] = true;
            dr.EndEdit();
            dr = datasetDME.Tables[4].Rows[0];
            dr.BeginEdit();
            dr[7] = true;
            dr[1] = false;
            dr.EndEdit();
        }

        /// <summary>
        /// Releases the designer container's components before the base control disposes itself and
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and the DataSet schema. The order of tables in Tables.AddRange sets
        /// the indexes 0 to 7 used above, and the order of columns in each Columns.AddRange sets
        /// the column indexes, so reordering either changes what every setter writes. Columns
        /// without a DataType hold strings. Default values fill only rows created after this schema
        /// exists. The BeginInit and EndInit pairs hold initialization open while properties are
        /// set, and SuspendLayout and ResumeLayout keep layout from running until both child
        /// controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle nameCellStyle = new DataGridViewCellStyle();
            this.picDMEMain = new PictureBox();
            this.datasetDME = new DataSet();
            this.dataTable3 = new DataTable();
            this.dataColumn43 = new DataColumn();
            this.dataColumn1 = new DataColumn();
            this.dataColumn2 = new DataColumn();
            this.dataColumn3 = new DataColumn();
            this.dataTable6 = new DataTable();
            this.dataColumn49 = new DataColumn();
            this.dataColumn50 = new DataColumn();
            this.dataColumn51 = new DataColumn();
            this.dataColumn52 = new DataColumn();
            this.dataColumn53 = new DataColumn();
            this.dataColumn54 = new DataColumn();
            this.dataColumn55 = new DataColumn();
            this.dataColumn110 = new DataColumn();
            this.dataTable7 = new DataTable();
            this.dataColumn56 = new DataColumn();
            this.dataColumn57 = new DataColumn();
            this.dataColumn58 = new DataColumn();
            this.dataColumn59 = new DataColumn();
            this.dataColumn61 = new DataColumn();
            this.dataColumn62 = new DataColumn();
            this.dataColumn95 = new DataColumn();
            this.dataColumn101 = new DataColumn();
            this.dataColumn112 = new DataColumn();
            this.dataColumn113 = new DataColumn();
            this.dataTable8 = new DataTable();
            this.dataColumn63 = new DataColumn();
            this.dataColumn64 = new DataColumn();
            this.dataColumn65 = new DataColumn();
            this.dataColumn66 = new DataColumn();
            this.dataColumn68 = new DataColumn();
            this.dataColumn69 = new DataColumn();
            this.dataColumn96 = new DataColumn();
            this.dataColumn102 = new DataColumn();
            this.dataColumn114 = new DataColumn();
            this.dataColumn115 = new DataColumn();
            this.dataTable9 = new DataTable();
            this.dataColumn70 = new DataColumn();
            this.dataColumn71 = new DataColumn();
            this.dataColumn72 = new DataColumn();
            this.dataColumn73 = new DataColumn();
            this.dataColumn75 = new DataColumn();
            this.dataColumn76 = new DataColumn();
            this.dataColumn97 = new DataColumn();
            this.dataColumn103 = new DataColumn();
            this.dataColumn116 = new DataColumn();
            this.dataColumn117 = new DataColumn();
            this.dataTable10 = new DataTable();
            this.dataColumn78 = new DataColumn();
            this.dataColumn79 = new DataColumn();
            this.dataColumn80 = new DataColumn();
            this.dataColumn81 = new DataColumn();
            this.dataColumn83 = new DataColumn();
            this.dataColumn84 = new DataColumn();
            this.dataColumn98 = new DataColumn();
            this.dataColumn104 = new DataColumn();
            this.dataColumn118 = new DataColumn();
            this.dataColumn119 = new DataColumn();
            this.dataTable11 = new DataTable();
            this.dataColumn85 = new DataColumn();
            this.dataColumn86 = new DataColumn();
            this.dataColumn91 = new DataColumn();
            this.dataColumn92 = new DataColumn();
            this.dataColumn100 = new DataColumn();
            this.dataColumn105 = new DataColumn();
            this.dataColumn120 = new DataColumn();
            this.dataColumn121 = new DataColumn();
            this.dataColumn122 = new DataColumn();
            this.dataColumn123 = new DataColumn();
            this.dataTable12 = new DataTable();
            this.dataColumn124 = new DataColumn();
            this.dataColumn125 = new DataColumn();
            this.dataColumn126 = new DataColumn();
            this.dataColumn127 = new DataColumn();
            this.dataColumn130 = new DataColumn();
            this.dataColumn131 = new DataColumn();
            this.dataColumn133 = new DataColumn();
            this.dataColumn134 = new DataColumn();
            this.dataColumn135 = new DataColumn();
            this.dataColumn136 = new DataColumn();
            this.dgdAddIns = new DataGridView();
            this.CName = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.picDMEMain)).BeginInit();
            ((ISupportInitialize)(this.datasetDME)).BeginInit();
            ((ISupportInitialize)(this.dataTable3)).BeginInit();
            ((ISupportInitialize)(this.dataTable6)).BeginInit();
            ((ISupportInitialize)(this.dataTable7)).BeginInit();
            ((ISupportInitialize)(this.dataTable8)).BeginInit();
            ((ISupportInitialize)(this.dataTable9)).BeginInit();
            ((ISupportInitialize)(this.dataTable10)).BeginInit();
            ((ISupportInitialize)(this.dataTable11)).BeginInit();
            ((ISupportInitialize)(this.dataTable12)).BeginInit();
            ((ISupportInitialize)(this.dgdAddIns)).BeginInit();
            this.SuspendLayout();
            // 
            // picDMEMain
            // 
            this.picDMEMain.Image = Properties.Resources.xpdr;
            this.picDMEMain.Location = new Point(43, 26);
            this.picDMEMain.Name = "picDMEMain";
            this.picDMEMain.Size = new Size(534, 150);
            this.picDMEMain.TabIndex = 5;
            this.picDMEMain.TabStop = false;
            // 
            // datasetDME
            // 
            this.datasetDME.DataSetName = "EVMENIATrueMlat";
            this.datasetDME.Tables.AddRange(new DataTable[] {
            this.dataTable3,
            this.dataTable6,
            this.dataTable7,
            this.dataTable8,
            this.dataTable9,
            this.dataTable10,
            this.dataTable11,
            this.dataTable12});
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new DataColumn[] {
            this.dataColumn43,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
            this.dataTable3.TableName = "Enable";
            this.dataColumn43.ColumnName = "Settings";
            this.dataColumn43.DataType = typeof(bool);
            this.dataColumn43.DefaultValue = true;
            this.dataColumn1.ColumnName = "Measurements";
            this.dataColumn1.DataType = typeof(bool);
            this.dataColumn1.DefaultValue = true;
            this.dataColumn2.ColumnName = "Receiver";
            this.dataColumn2.DataType = typeof(bool);
            this.dataColumn2.DefaultValue = false;
            this.dataColumn3.ColumnName = "Mode";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn3.DefaultValue = true;
            // 
            // dataTable6
            // 
            this.dataTable6.Columns.AddRange(new DataColumn[] {
            this.dataColumn49,
            this.dataColumn50,
            this.dataColumn51,
            this.dataColumn52,
            this.dataColumn53,
            this.dataColumn54,
            this.dataColumn55,
            this.dataColumn110});
            this.dataTable6.TableName = "DMESetup";
            this.dataColumn49.ColumnName = "ReceiverPath";
            this.dataColumn49.DefaultValue = "Rx T1/B1";
            this.dataColumn50.ColumnName = "AntennaDecode";
            this.dataColumn50.DataType = typeof(bool);
            this.dataColumn50.DefaultValue = false;
            this.dataColumn51.ColumnName = "SuppressionOut";
            this.dataColumn51.DataType = typeof(bool);
            this.dataColumn51.DefaultValue = false;
            this.dataColumn52.ColumnName = "PhaseBias";
            this.dataColumn52.DataType = typeof(short);
            this.dataColumn52.DefaultValue = ((short)(0));
            this.dataColumn53.ColumnName = "PhaseNoise";
            this.dataColumn53.DataType = typeof(bool);
            this.dataColumn53.DefaultValue = false;
            this.dataColumn54.ColumnName = "OEMSelected";
            this.dataColumn54.DefaultValue = "Honeywell Directional";
            this.dataColumn55.ColumnName = "PhaseAmplitude";
            this.dataColumn55.DataType = typeof(byte);
            this.dataColumn55.DefaultValue = ((byte)(0));
            this.dataColumn110.ColumnName = "AntennaPwrSwitch";
            this.dataColumn110.DefaultValue = "Normal";
            // 
            // dataTable7
            // 
            this.dataTable7.Columns.AddRange(new DataColumn[] {
            this.dataColumn56,
            this.dataColumn57,
            this.dataColumn58,
            this.dataColumn59,
            this.dataColumn61,
            this.dataColumn62,
            this.dataColumn95,
            this.dataColumn101,
            this.dataColumn112,
            this.dataColumn113});
            this.dataTable7.TableName = "SignalGeneratorA";
            this.dataColumn56.ColumnName = "Frequency";
            this.dataColumn56.DataType = typeof(double);
            this.dataColumn56.DefaultValue = 952D;
            this.dataColumn57.ColumnName = "Modulation";
            this.dataColumn57.DataType = typeof(bool);
            this.dataColumn57.DefaultValue = false;
            this.dataColumn58.ColumnName = "Path";
            this.dataColumn58.DefaultValue = "T1";
            this.dataColumn59.ColumnName = "Power";
            this.dataColumn59.DataType = typeof(double);
            this.dataColumn59.DefaultValue = -90D;
            this.dataColumn61.ColumnName = "RiseFall";
            this.dataColumn61.DataType = typeof(bool);
            this.dataColumn61.DefaultValue = false;
            this.dataColumn62.ColumnName = "ExtMod";
            this.dataColumn62.DataType = typeof(bool);
            this.dataColumn62.DefaultValue = false;
            this.dataColumn95.ColumnName = "SRiseFall";
            this.dataColumn95.DefaultValue = "50/50";
            this.dataColumn101.ColumnName = "OnOff";
            this.dataColumn101.DataType = typeof(bool);
            this.dataColumn101.DefaultValue = true;
            this.dataColumn112.ColumnName = "PowerMax";
            this.dataColumn112.DataType = typeof(short);
            this.dataColumn112.DefaultValue = ((short)(-20));
            this.dataColumn113.ColumnName = "PowerMin";
            this.dataColumn113.DataType = typeof(short);
            this.dataColumn113.DefaultValue = ((short)(-90));
            // 
            // dataTable8
            // 
            this.dataTable8.Columns.AddRange(new DataColumn[] {
            this.dataColumn63,
            this.dataColumn64,
            this.dataColumn65,
            this.dataColumn66,
            this.dataColumn68,
            this.dataColumn69,
            this.dataColumn96,
            this.dataColumn102,
            this.dataColumn114,
            this.dataColumn115});
            this.dataTable8.TableName = "SignalGeneratorB";
            this.dataColumn63.ColumnName = "Frequency";
            this.dataColumn63.DataType = typeof(double);
            this.dataColumn63.DefaultValue = 952D;
            this.dataColumn64.ColumnName = "Modulation";
            this.dataColumn64.DataType = typeof(bool);
            this.dataColumn64.DefaultValue = false;
            this.dataColumn65.ColumnName = "Path";
            this.dataColumn65.DefaultValue = "T1";
            this.dataColumn66.ColumnName = "Power";
            this.dataColumn66.DataType = typeof(double);
            this.dataColumn66.DefaultValue = -90D;
            this.dataColumn68.ColumnName = "RiseFall";
            this.dataColumn68.DataType = typeof(bool);
            this.dataColumn68.DefaultValue = false;
            this.dataColumn69.ColumnName = "ExtMod";
            this.dataColumn69.DataType = typeof(bool);
            this.dataColumn69.DefaultValue = false;
            this.dataColumn96.ColumnName = "SRiseFall";
            this.dataColumn96.DefaultValue = "50/50";
            this.dataColumn102.ColumnName = "OnOff";
            this.dataColumn102.DataType = typeof(bool);
            this.dataColumn102.DefaultValue = true;
            this.dataColumn114.ColumnName = "PowerMax";
            this.dataColumn114.DataType = typeof(short);
            this.dataColumn114.DefaultValue = ((short)(-20));
            this.dataColumn115.ColumnName = "PowerMin";
            this.dataColumn115.DataType = typeof(short);
            this.dataColumn115.DefaultValue = ((short)(-90));
            // 
            // dataTable9
            // 
            this.dataTable9.Columns.AddRange(new DataColumn[] {
            this.dataColumn70,
            this.dataColumn71,
            this.dataColumn72,
            this.dataColumn73,
            this.dataColumn75,
            this.dataColumn76,
            this.dataColumn97,
            this.dataColumn103,
            this.dataColumn116,
            this.dataColumn117});
            this.dataTable9.TableName = "SignalGeneratorC";
            this.dataColumn70.ColumnName = "Frequency";
            this.dataColumn70.DataType = typeof(double);
            this.dataColumn70.DefaultValue = 952D;
            this.dataColumn71.ColumnName = "Modulation";
            this.dataColumn71.DataType = typeof(bool);
            this.dataColumn71.DefaultValue = false;
            this.dataColumn72.ColumnName = "Path";
            this.dataColumn72.DefaultValue = "T1";
            this.dataColumn73.ColumnName = "Power";
            this.dataColumn73.DataType = typeof(double);
            this.dataColumn73.DefaultValue = -90D;
            this.dataColumn75.ColumnName = "RiseFall";
            this.dataColumn75.DataType = typeof(bool);
            this.dataColumn75.DefaultValue = false;
            this.dataColumn76.ColumnName = "ExtMod";
            this.dataColumn76.DataType = typeof(bool);
            this.dataColumn76.DefaultValue = false;
            this.dataColumn97.ColumnName = "SRiseFall";
            this.dataColumn97.DefaultValue = "50/50";
            this.dataColumn103.ColumnName = "OnOff";
            this.dataColumn103.DataType = typeof(bool);
            this.dataColumn103.DefaultValue = true;
            this.dataColumn116.ColumnName = "PowerMax";
            this.dataColumn116.DataType = typeof(short);
            this.dataColumn116.DefaultValue = ((short)(-20));
            this.dataColumn117.ColumnName = "PowerMin";
            this.dataColumn117.DataType = typeof(short);
            this.dataColumn117.DefaultValue = ((short)(-90));
            // 
            // dataTable10
            // 
            this.dataTable10.Columns.AddRange(new DataColumn[] {
            this.dataColumn78,
            this.dataColumn79,
            this.dataColumn80,
            this.dataColumn81,
            this.dataColumn83,
            this.dataColumn84,
            this.dataColumn98,
            this.dataColumn104,
            this.dataColumn118,
            this.dataColumn119});
            this.dataTable10.TableName = "SignalGeneratorD";
            this.dataColumn78.ColumnName = "Frequency";
            this.dataColumn78.DataType = typeof(double);
            this.dataColumn78.DefaultValue = 952D;
            this.dataColumn79.ColumnName = "Modulation";
            this.dataColumn79.DataType = typeof(bool);
            this.dataColumn79.DefaultValue = false;
            this.dataColumn80.ColumnName = "Path";
            this.dataColumn80.DefaultValue = "T1";
            this.dataColumn81.ColumnName = "Power";
            this.dataColumn81.DataType = typeof(double);
            this.dataColumn81.DefaultValue = -90D;
            this.dataColumn83.ColumnName = "RiseFall";
            this.dataColumn83.DataType = typeof(bool);
            this.dataColumn83.DefaultValue = false;
            this.dataColumn84.ColumnName = "ExtMod";
            this.dataColumn84.DataType = typeof(bool);
            this.dataColumn84.DefaultValue = false;
            this.dataColumn98.ColumnName = "SRiseFall";
            this.dataColumn98.DefaultValue = "50/50";
            this.dataColumn104.ColumnName = "OnOff";
            this.dataColumn104.DataType = typeof(bool);
            this.dataColumn104.DefaultValue = true;
            this.dataColumn118.ColumnName = "PowerMax";
            this.dataColumn118.DataType = typeof(short);
            this.dataColumn118.DefaultValue = ((short)(-20));
            this.dataColumn119.ColumnName = "PowerMin";
            this.dataColumn119.DataType = typeof(short);
            this.dataColumn119.DefaultValue = ((short)(-90));
            // 
            // dataTable11
            // 
            this.dataTable11.Columns.AddRange(new DataColumn[] {
            this.dataColumn85,
            this.dataColumn86,
            this.dataColumn91,
            this.dataColumn92,
            this.dataColumn100,
            this.dataColumn105,
            this.dataColumn120,
            this.dataColumn121,
            this.dataColumn122,
            this.dataColumn123});
            this.dataTable11.TableName = "SignalGeneratorE";
            this.dataColumn85.ColumnName = "Frequency";
            this.dataColumn85.DataType = typeof(double);
            this.dataColumn85.DefaultValue = 952D;
            this.dataColumn86.ColumnName = "Modulation";
            this.dataColumn86.DataType = typeof(bool);
            this.dataColumn86.DefaultValue = false;
            this.dataColumn91.ColumnName = "Path";
            this.dataColumn91.DefaultValue = "T1";
            this.dataColumn92.ColumnName = "Power";
            this.dataColumn92.DataType = typeof(double);
            this.dataColumn92.DefaultValue = -90D;
            this.dataColumn100.ColumnName = "RiseFall";
            this.dataColumn100.DataType = typeof(bool);
            this.dataColumn100.DefaultValue = false;
            this.dataColumn105.ColumnName = "ExtMod";
            this.dataColumn105.DataType = typeof(bool);
            this.dataColumn105.DefaultValue = false;
            this.dataColumn120.ColumnName = "SRiseFall";
            this.dataColumn120.DefaultValue = "50/50";
            this.dataColumn121.ColumnName = "OnOff";
            this.dataColumn121.DataType = typeof(bool);
            this.dataColumn121.DefaultValue = true;
            this.dataColumn122.ColumnName = "PowerMax";
            this.dataColumn122.DataType = typeof(short);
            this.dataColumn122.DefaultValue = ((short)(-20));
            this.dataColumn123.ColumnName = "PowerMin";
            this.dataColumn123.DataType = typeof(short);
            this.dataColumn123.DefaultValue = ((short)(-90));
            // 
            // dataTable12
            // 
            this.dataTable12.Columns.AddRange(new DataColumn[] {
            this.dataColumn124,
            this.dataColumn125,
            this.dataColumn126,
            this.dataColumn127,
            this.dataColumn130,
            this.dataColumn131,
            this.dataColumn133,
            this.dataColumn134,
            this.dataColumn135,
            this.dataColumn136});
            this.dataTable12.TableName = "SignalGeneratorF";
            this.dataColumn124.ColumnName = "Frequency";
            this.dataColumn124.DataType = typeof(double);
            this.dataColumn124.DefaultValue = 952D;
            this.dataColumn125.ColumnName = "Modulation";
            this.dataColumn125.DataType = typeof(bool);
            this.dataColumn125.DefaultValue = false;
            this.dataColumn126.ColumnName = "Path";
            this.dataColumn126.DefaultValue = "T1";
            this.dataColumn127.ColumnName = "Power";
            this.dataColumn127.DataType = typeof(double);
            this.dataColumn127.DefaultValue = -90D;
            this.dataColumn130.ColumnName = "RiseFall";
            this.dataColumn130.DataType = typeof(bool);
            this.dataColumn130.DefaultValue = false;
            this.dataColumn131.ColumnName = "ExtMod";
            this.dataColumn131.DataType = typeof(bool);
            this.dataColumn131.DefaultValue = false;
            this.dataColumn133.ColumnName = "SRiseFall";
            this.dataColumn133.DefaultValue = "50/50";
            this.dataColumn134.ColumnName = "OnOff";
            this.dataColumn134.DataType = typeof(bool);
            this.dataColumn134.DefaultValue = true;
            this.dataColumn135.ColumnName = "PowerMax";
            this.dataColumn135.DataType = typeof(short);
            this.dataColumn135.DefaultValue = ((short)(-20));
            this.dataColumn136.ColumnName = "PowerMin";
            this.dataColumn136.DataType = typeof(short);
            this.dataColumn136.DefaultValue = ((short)(-90));
            // 
            // dgdAddIns
            // 
            this.dgdAddIns.AllowUserToAddRows = false;
            this.dgdAddIns.AllowUserToDeleteRows = false;
            this.dgdAddIns.AllowUserToResizeColumns = false;
            this.dgdAddIns.AllowUserToResizeRows = false;
            this.dgdAddIns.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdAddIns.BackgroundColor = Color.WhiteSmoke;
            this.dgdAddIns.BorderStyle = BorderStyle.None;
            this.dgdAddIns.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdAddIns.ColumnHeadersVisible = false;
            this.dgdAddIns.Columns.AddRange(new DataGridViewColumn[] {
            this.CName});
            gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridCellStyle.BackColor = Color.WhiteSmoke;
            gridCellStyle.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gridCellStyle.ForeColor = SystemColors.ControlText;
            gridCellStyle.SelectionBackColor = Color.WhiteSmoke;
            gridCellStyle.SelectionForeColor = SystemColors.ControlText;
            gridCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgdAddIns.DefaultCellStyle = gridCellStyle;
            this.dgdAddIns.GridColor = Color.WhiteSmoke;
            this.dgdAddIns.Location = new Point(76, 191);
            this.dgdAddIns.MultiSelect = false;
            this.dgdAddIns.Name = "dgdAddIns";
            this.dgdAddIns.ReadOnly = true;
            this.dgdAddIns.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgdAddIns.RowHeadersVisible = false;
            this.dgdAddIns.RowTemplate.Height = 30;
            this.dgdAddIns.ScrollBars = ScrollBars.None;
            this.dgdAddIns.Size = new Size(397, 372);
            this.dgdAddIns.TabIndex = 34;
            // 
            // CName
            // 
            nameCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            nameCellStyle.BackColor = Color.WhiteSmoke;
            nameCellStyle.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            nameCellStyle.ForeColor = Color.Black;
            nameCellStyle.SelectionBackColor = Color.WhiteSmoke;
            nameCellStyle.SelectionForeColor = Color.Black;
            this.CName.DefaultCellStyle = nameCellStyle;
            this.CName.HeaderText = "Name";
            this.CName.Name = "CName";
            this.CName.ReadOnly = true;
            this.CName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // TPGEDME
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(this.dgdAddIns);
            this.Controls.Add(this.picDMEMain);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "TPGEDME";
            this.Size = new Size(633, 594);
            ((ISupportInitialize)(this.picDMEMain)).EndInit();
            ((ISupportInitialize)(this.datasetDME)).EndInit();
            ((ISupportInitialize)(this.dataTable3)).EndInit();
            ((ISupportInitialize)(this.dataTable6)).EndInit();
            ((ISupportInitialize)(this.dataTable7)).EndInit();
            ((ISupportInitialize)(this.dataTable8)).EndInit();
            ((ISupportInitialize)(this.dataTable9)).EndInit();
            ((ISupportInitialize)(this.dataTable10)).EndInit();
            ((ISupportInitialize)(this.dataTable11)).EndInit();
            ((ISupportInitialize)(this.dataTable12)).EndInit();
            ((ISupportInitialize)(this.dgdAddIns)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
