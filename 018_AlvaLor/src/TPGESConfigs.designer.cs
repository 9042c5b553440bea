namespace AlvaLor
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class TPGESConfigs : UserControl
    {
        public bool LoadingPage;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ComboBox cbo1090RX1Path;
        public NationalInstruments.UI.WindowsForms.NumericEdit num1090RX1Freq;
        private System.Windows.Forms.Label lbl1090RX1Gen;
        private System.Windows.Forms.Label lbl1090RX1Path;
        private System.Windows.Forms.Label lbl1090RX1Freq;
        public System.Windows.Forms.ComboBox cbo1090RX2Gen;
        public System.Windows.Forms.ComboBox cbo1090RX2Path;
        public NationalInstruments.UI.WindowsForms.NumericEdit num1090RX2Freq;
        private System.Windows.Forms.Label lbl1090RX2Gen;
        private System.Windows.Forms.Label lbl1090RX2Path;
        private System.Windows.Forms.Label lbl1090Rx2Freq;
        public System.Windows.Forms.ComboBox cbo1090RX3Gen;
        public System.Windows.Forms.ComboBox cbo1090RX3Path;
        public NationalInstruments.UI.WindowsForms.NumericEdit num1090RX3Freq;
        private System.Windows.Forms.Label lbl1090RX3Gen;
        private System.Windows.Forms.Label lbl1090RX3Path;
        private System.Windows.Forms.Label lbl1090RX3Freq;
        public System.Windows.Forms.ComboBox cbo1090RX4Gen;
        public System.Windows.Forms.ComboBox cbo1090RX4Path;
        public NationalInstruments.UI.WindowsForms.NumericEdit num1090RX4Freq;
        private System.Windows.Forms.Label lbl1090RX4Gen;
        private System.Windows.Forms.Label lbl1090RX4Path;
        private System.Windows.Forms.Label lbl1090RX4Freq;
        public System.Windows.Forms.ComboBox cbo1030RX1Gen;
        public System.Windows.Forms.ComboBox cbo1030RX1Path;
        public NationalInstruments.UI.WindowsForms.NumericEdit num1030RX1Freq;
        private System.Windows.Forms.Label lbl1030RX1Gen;
        private System.Windows.Forms.Label lbl1030RX1Path;
        private System.Windows.Forms.Label lbl1030RX1Freq;
        public System.Windows.Forms.ComboBox cboUATRX1Gen;
        public System.Windows.Forms.ComboBox cboUATRX1Path;
        public NationalInstruments.UI.WindowsForms.NumericEdit numUATRX1Freq;
        private System.Windows.Forms.Label lblUATRX1Gen;
        private System.Windows.Forms.Label lblUATRX1Path;
        private System.Windows.Forms.Label lblUATRX1Freq;
        public System.Windows.Forms.ComboBox cboUATRX2Gen;
        public System.Windows.Forms.ComboBox cboUATRX2Path;
        public NationalInstruments.UI.WindowsForms.NumericEdit numUATRX2Freq;
        private System.Windows.Forms.Label lblUATRX2Gen;
        private System.Windows.Forms.Label lblUATRX2Path;
        private System.Windows.Forms.Label lblUATRX2Freq;
        public System.Data.DataSet datasetSConfigs;
        private DataTable dataTblSignalA;
        private DataColumn dataColFreqA;
        private DataColumn dataColPathA;
        private DataColumn dataColumn83;
        private DataTable dataTblSignalB;
        private DataColumn dataColFreqB;
        private DataColumn dataColPathB;
        private DataColumn dataColumn85;
        private DataTable dataTblSignalC;
        private DataColumn dataColFreqC;
        private DataColumn dataColPathC;
        private DataColumn dataColumn87;
        private DataTable dataTblSignalD;
        private DataColumn dataColFreqD;
        private DataColumn dataColPathD;
        private DataColumn dataColumn89;
        private DataTable dataTblSignalE;
        private DataColumn dataColFreqE;
        private DataColumn dataColPathE;
        private DataColumn dataColumn91;
        private DataTable dataTblSignalF;
        private DataColumn dataColFreqF;
        private DataColumn dataColPathF;
        private DataColumn dataColumn93;
        private DataTable dataTable1;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataTable dataTable2;
        private DataColumn dataColumn4;
        public System.Windows.Forms.ComboBox cboSConfigs;
        public System.Windows.Forms.ComboBox cbo1090RX1Gen;
        private DataTable dataTable3;
        private DataColumn dataColumn5;
        private DataTable dataTable4;
        private DataColumn dataColumn6;
        private DataTable dataTable5;
        private DataColumn dataColumn7;
        private DataTable dataTable6;
        private DataColumn dataColumn8;
        private DataTable dataTable7;
        private DataColumn dataColumn9;
        private DataTable dataTable8;
        private DataColumn dataColumn10;
        private DataTable dataTable9;
        private DataColumn dataColumn11;
        public TextBox txt1090RX1Path;
        public TextBox txt1090RX2Path;
        public TextBox txt1090RX2Gen;
        public TextBox txt1090RX3Path;
        public TextBox txt1090RX3Gen;
        public TextBox txt1090RX4Path;
        public TextBox txt1090RX4Gen;
        public TextBox txt1030RX1Path;
        public TextBox txt1030RX1Gen;
        public TextBox txtUATRX1Path;
        public TextBox txtUATRX1Gen;
        public TextBox txtUATRX2Path;
        public TextBox txtUATRX2Gen;
        public System.Windows.Forms.TextBox txt1090RX1Gen;
        public System.Windows.Forms.GroupBox grp1090RX1;
        public System.Windows.Forms.GroupBox grp1090RX2;
        public System.Windows.Forms.GroupBox grp1090RX3;
        public System.Windows.Forms.GroupBox grp1090RX4;
        public System.Windows.Forms.GroupBox grp1030RX1;
        public System.Windows.Forms.GroupBox grpUATRX1;
        public System.Windows.Forms.GroupBox grpUATRX2;
        public System.Windows.Forms.Label lbl1090RX1NA;
        public System.Windows.Forms.Label lbl1090RX2NA;
        public System.Windows.Forms.Label lbl1090RX3NA;
        public System.Windows.Forms.Label lbl1090RX4NA;
        public System.Windows.Forms.Label lbl1030RX1NA;
        public System.Windows.Forms.Label lblUATRX1NA;
        public System.Windows.Forms.Label lblUATRX2NA;
        public ComboBox cbo1090RX1RF;
        private Label lbl1090RX1FRF;
        public ComboBox cbo1090RX2RF;
        private Label lbl1090RX2FRF;
        public ComboBox cbo1090RX3RF;
        private Label lbl1090RX3FRF;
        public ComboBox cbo1090RX4RF;
        private Label lbl1090RX4FRF;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        private DataColumn dataColumn15;
        private DataColumn dataColumn16;
        private DataColumn dataColumn17;
        private DataColumn dataColumn18;
        private DataColumn dataColumn19;
        private DataTable dataTable10;
        private DataColumn dataColumn20;
        private DataTable dataTable11;
        private DataColumn dataColumn21;
        private DataTable dataTable12;
        private DataColumn dataColumn22;
        private DataTable dataTable13;
        private DataColumn dataColumn23;
        private DataColumn dataColumn24;
        private DataColumn dataColumn25;
        private DataColumn dataColumn26;
        private DataColumn dataColumn27;
        private DataTable dataTable14;
        private DataColumn dataColumn28;
        private DataTable dataTable15;
        private DataColumn dataColumn29;
        private DataTable dataTable16;
        private DataColumn dataColumn30;
        private DataColumn dataColumn31;
        private DataColumn dataColumn32;
        private DataColumn dataColumn33;

        public event numPortFreq_OnAfterChangeValue EventPortFreqOnAfterChangeValue;

        public event cboSConfigName_OnSelectedIndexChanged EventSConfigNameOnSelectedIndexChanged;

        public event cbo1090RXRF_OnSelectedIndexChanged EventPortRiseFallOnSelectedIndexChanged;

        public event cbo1090RXGen_OnSelectedIndexChanged EventRXGenOnSelectedIndexChanged;

        public TPGESConfigs()
        {
            this.InitializeComponent();
        }

        public void InitializeControls(bool status)
        {
            this.num1090RX1Freq.Enabled = status;
            this.num1090RX2Freq.Enabled = status;
            this.num1090RX3Freq.Enabled = status;
            this.num1090RX4Freq.Enabled = status;
            this.num1030RX1Freq.Enabled = status;
            this.numUATRX1Freq.Enabled = status;
            this.numUATRX2Freq.Enabled = status;
            this.cbo1090RX1RF.Enabled = status;
            this.cbo1090RX2RF.Enabled = status;
            this.cbo1090RX3RF.Enabled = status;
            this.cbo1090RX4RF.Enabled = status;
        }

        private void numPortFreq_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (this.EventPortFreqOnAfterChangeValue != null)
            {
                this.EventPortFreqOnAfterChangeValue(sender, e);
            }
        }

        private void cboSConfigs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.EventSConfigNameOnSelectedIndexChanged != null)
            {
                this.EventSConfigNameOnSelectedIndexChanged(sender, e);
            }
        }

        private void num1090RX1Freq_EnabledChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[8].Rows[0][0] = this.num1090RX1Freq.Enabled;
        }

        private void num1090RX2Freq_EnabledChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[9].Rows[0][0] = this.num1090RX2Freq.Enabled;
        }

        private void num1090RX3Freq_EnabledChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[10].Rows[0][0] = this.num1090RX3Freq.Enabled;
        }

        private void num1090RX4Freq_EnabledChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[11].Rows[0][0] = this.num1090RX4Freq.Enabled;
        }

        private void num1030RX1Freq_EnabledChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[14].Rows[0][0] = this.num1030RX1Freq.Enabled;
        }

        private void numUATRX1Freq_EnabledChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[12].Rows[0][0] = this.numUATRX1Freq.Enabled;
        }

        private void numUATRX2Freq_EnabledChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[13].Rows[0][0] = this.numUATRX2Freq.Enabled;
        }

        private bool ValidRiseFallGen(object sender)
        {
            ComboBox box = (ComboBox)sender;
            return ((box.SelectedItem != null) && ((box.SelectedIndex == 0) || (box.SelectedIndex == 2) || (box.SelectedIndex == 4)));
        }
        private void lbl1090RX1NA_VisibleChanged(object sender, EventArgs e)
        {
            this.lbl1090RX1Gen.Visible = !this.lbl1090RX1NA.Visible;
            this.txt1090RX1Gen.Visible = !this.lbl1090RX1NA.Visible;
            this.cbo1090RX1Gen.Visible = !this.lbl1090RX1NA.Visible;
            this.lbl1090RX1Path.Visible = !this.lbl1090RX1NA.Visible;
            this.txt1090RX1Path.Visible = !this.lbl1090RX1NA.Visible;
            this.cbo1090RX1Path.Visible = !this.lbl1090RX1NA.Visible;
            this.lbl1090RX1Freq.Visible = !this.lbl1090RX1NA.Visible;
            this.num1090RX1Freq.Visible = !this.lbl1090RX1NA.Visible;
            this.lbl1090RX1FRF.Visible = !this.lbl1090RX1NA.Visible && this.ValidRiseFallGen(this.cbo1090RX1Gen);
            this.cbo1090RX1RF.Visible = !this.lbl1090RX1NA.Visible && this.ValidRiseFallGen(this.cbo1090RX1Gen);
        }

        private void lbl1090RX2NA_VisibleChanged(object sender, EventArgs e)
        {
            this.lbl1090RX2Gen.Visible = !this.lbl1090RX2NA.Visible;
            this.txt1090RX2Gen.Visible = !this.lbl1090RX2NA.Visible;
            this.cbo1090RX2Gen.Visible = !this.lbl1090RX2NA.Visible;
            this.lbl1090RX2Path.Visible = !this.lbl1090RX2NA.Visible;
            this.txt1090RX2Path.Visible = !this.lbl1090RX2NA.Visible;
            this.cbo1090RX2Path.Visible = !this.lbl1090RX2NA.Visible;
            this.lbl1090Rx2Freq.Visible = !this.lbl1090RX2NA.Visible;
            this.num1090RX2Freq.Visible = !this.lbl1090RX2NA.Visible;
            this.lbl1090RX2FRF.Visible = !this.lbl1090RX2NA.Visible && ValidRiseFallGen(this.cbo1090RX2Gen);
            this.cbo1090RX2RF.Visible = !this.lbl1090RX2NA.Visible && ValidRiseFallGen(this.cbo1090RX2Gen);
        }

        private void lbl1090RX3NA_VisibleChanged(object sender, EventArgs e)
        {
            this.lbl1090RX3Gen.Visible = !this.lbl1090RX3NA.Visible;
            this.txt1090RX3Gen.Visible = !this.lbl1090RX3NA.Visible;
            this.cbo1090RX3Gen.Visible = !this.lbl1090RX3NA.Visible;
            this.lbl1090RX3Path.Visible = !this.lbl1090RX3NA.Visible;
            this.txt1090RX3Path.Visible = !this.lbl1090RX3NA.Visible;
            this.cbo1090RX3Path.Visible = !this.lbl1090RX3NA.Visible;
            this.lbl1090RX3Freq.Visible = !this.lbl1090RX3NA.Visible;
            this.num1090RX3Freq.Visible = !this.lbl1090RX3NA.Visible;
            this.lbl1090RX3FRF.Visible = !this.lbl1090RX3NA.Visible && ValidRiseFallGen(this.cbo1090RX3Gen);
            this.cbo1090RX3RF.Visible = !this.lbl1090RX3NA.Visible && ValidRiseFallGen(this.cbo1090RX3Gen);
        }

        private void lbl1090RX4NA_VisibleChanged(object sender, EventArgs e)
        {
            this.lbl1090RX4Gen.Visible = !this.lbl1090RX4NA.Visible;
            this.txt1090RX4Gen.Visible = !this.lbl1090RX4NA.Visible;
            this.cbo1090RX4Gen.Visible = !this.lbl1090RX4NA.Visible;
            this.lbl1090RX4Path.Visible = !this.lbl1090RX4NA.Visible;
            this.txt1090RX4Path.Visible = !this.lbl1090RX4NA.Visible;
            this.cbo1090RX4Path.Visible = !this.lbl1090RX4NA.Visible;
            this.lbl1090RX4Freq.Visible = !this.lbl1090RX4NA.Visible;
            this.num1090RX4Freq.Visible = !this.lbl1090RX4NA.Visible;
            this.lbl1090RX4FRF.Visible = !this.lbl1090RX4NA.Visible && ValidRiseFallGen(this.cbo1090RX4Gen);
            this.cbo1090RX4RF.Visible = !this.lbl1090RX4NA.Visible && ValidRiseFallGen(this.cbo1090RX4Gen);
        }

        private void lbl1030RX1NA_VisibleChanged(object sender, EventArgs e)
        {
            this.lbl1030RX1Gen.Visible = !this.lbl1030RX1NA.Visible;
            this.txt1030RX1Gen.Visible = !this.lbl1030RX1NA.Visible;
            this.cbo1030RX1Gen.Visible = !this.lbl1030RX1NA.Visible;
            this.lbl1030RX1Path.Visible = !this.lbl1030RX1NA.Visible;
            this.txt1030RX1Path.Visible = !this.lbl1030RX1NA.Visible;
            this.cbo1030RX1Path.Visible = !this.lbl1030RX1NA.Visible;
            this.lbl1030RX1Freq.Visible = !this.lbl1030RX1NA.Visible;
            this.num1030RX1Freq.Visible = !this.lbl1030RX1NA.Visible;
        }

        private void lblUATRX1NA_VisibleChanged(object sender, EventArgs e)
        {
            this.lblUATRX1Gen.Visible = !this.lblUATRX1NA.Visible;
            this.txtUATRX1Gen.Visible = !this.lblUATRX1NA.Visible;
            this.cboUATRX1Gen.Visible = !this.lblUATRX1NA.Visible;
            this.lblUATRX1Path.Visible = !this.lblUATRX1NA.Visible;
            this.txtUATRX1Path.Visible = !this.lblUATRX1NA.Visible;
            this.cboUATRX1Path.Visible = !this.lblUATRX1NA.Visible;
            this.lblUATRX1Freq.Visible = !this.lblUATRX1NA.Visible;
            this.numUATRX1Freq.Visible = !this.lblUATRX1NA.Visible;
        }

        private void lblUATRX2NA_VisibleChanged(object sender, EventArgs e)
        {
            this.lblUATRX2Gen.Visible = !this.lblUATRX2NA.Visible;
            this.txtUATRX2Gen.Visible = !this.lblUATRX2NA.Visible;
            this.cboUATRX2Gen.Visible = !this.lblUATRX2NA.Visible;
            this.lblUATRX2Path.Visible = !this.lblUATRX2NA.Visible;
            this.txtUATRX2Path.Visible = !this.lblUATRX2NA.Visible;
            this.cboUATRX2Path.Visible = !this.lblUATRX2NA.Visible;
            this.lblUATRX2Freq.Visible = !this.lblUATRX2NA.Visible;
            this.numUATRX2Freq.Visible = !this.lblUATRX2NA.Visible;
        }

        private void cbo1090RXRF_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.EventPortRiseFallOnSelectedIndexChanged != null)
            {
                this.EventPortRiseFallOnSelectedIndexChanged(sender, e);
            }
        }

        private void cbo1090RX2RF_VisibleChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[16].Rows[0][0] = this.cbo1090RX2RF.Visible;
        }

        private void cbo1090RX1RF_VisibleChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[15].Rows[0][0] = this.cbo1090RX1RF.Visible;
        }

        private void cbo1090RX3RF_VisibleChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[17].Rows[0][0] = this.cbo1090RX3RF.Visible;
        }

        private void cbo1090RX4RF_VisibleChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[18].Rows[0][0] = this.cbo1090RX4RF.Visible;
        }

        private void cbo1090RX1RF_EnabledChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[8].Rows[0][1] = this.cbo1090RX1RF.Enabled;
        }

        private void cbo1090RX2RF_EnabledChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[9].Rows[0][1] = this.cbo1090RX2RF.Enabled;
        }

        private void cbo1090RX3RF_EnabledChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[10].Rows[0][1] = this.cbo1090RX3RF.Enabled;
        }

        private void cbo1090RX4RF_EnabledChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[11].Rows[0][1] = this.cbo1090RX4RF.Enabled;
        }

        private void cbo1090RX1Gen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.EventRXGenOnSelectedIndexChanged != null)
            {
                this.lbl1090RX1FRF.Visible = !this.lbl1090RX1NA.Visible && ValidRiseFallGen(this.cbo1090RX1Gen);
                this.cbo1090RX1RF.Visible = !this.lbl1090RX1NA.Visible && ValidRiseFallGen(this.cbo1090RX1Gen);
                this.EventRXGenOnSelectedIndexChanged(sender, e);
            }
        }

        private void cbo1090RX2Gen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.EventRXGenOnSelectedIndexChanged != null)
            {
                this.lbl1090RX2FRF.Visible = !this.lbl1090RX2NA.Visible && ValidRiseFallGen(this.cbo1090RX2Gen);
                this.cbo1090RX2RF.Visible = !this.lbl1090RX2NA.Visible && ValidRiseFallGen(this.cbo1090RX2Gen);
                this.EventRXGenOnSelectedIndexChanged(sender, e);
            }
        }

        private void cbo1090RX3Gen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.EventRXGenOnSelectedIndexChanged != null)
            {
                this.lbl1090RX3FRF.Visible = !this.lbl1090RX3NA.Visible && ValidRiseFallGen(this.cbo1090RX3Gen);
                this.cbo1090RX3RF.Visible = !this.lbl1090RX3NA.Visible && ValidRiseFallGen(this.cbo1090RX3Gen);
                this.EventRXGenOnSelectedIndexChanged(sender, e);
            }
        }

        private void cbo1090RX4Gen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.EventRXGenOnSelectedIndexChanged != null)
            {
                this.lbl1090RX4FRF.Visible = !this.lbl1090RX4NA.Visible && ValidRiseFallGen(this.cbo1090RX4Gen);
                this.cbo1090RX4RF.Visible = !this.lbl1090RX4NA.Visible && ValidRiseFallGen(this.cbo1090RX4Gen);
                this.EventRXGenOnSelectedIndexChanged(sender, e);
            }
        }

        private void num1090RX1Freq_VisibleChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[15].Rows[0][1] = this.num1090RX1Freq.Visible;
        }

        private void num1090RX2Freq_VisibleChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[16].Rows[0][1] = this.num1090RX2Freq.Visible;
        }

        private void num1090RX3Freq_VisibleChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[17].Rows[0][1] = this.num1090RX3Freq.Visible;
        }

        private void num1090RX4Freq_VisibleChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[18].Rows[0][1] = this.num1090RX4Freq.Visible;
        }

        private void num1030RX1Freq_VisibleChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[21].Rows[0][1] = this.num1030RX1Freq.Visible;
        }

        private void numUATRX1Freq_VisibleChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[19].Rows[0][1] = this.numUATRX1Freq.Visible;
        }

        private void numUATRX2Freq_VisibleChanged(object sender, EventArgs e)
        {
            this.datasetSConfigs.Tables[20].Rows[0][1] = this.numUATRX2Freq.Visible;
        }

        private void cbo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			this.grp1090RX1 = new System.Windows.Forms.GroupBox();
			this.cbo1090RX1RF = new System.Windows.Forms.ComboBox();
			this.lbl1090RX1FRF = new System.Windows.Forms.Label();
			this.lbl1090RX1NA = new System.Windows.Forms.Label();
			this.txt1090RX1Path = new System.Windows.Forms.TextBox();
			this.txt1090RX1Gen = new System.Windows.Forms.TextBox();
			this.cbo1090RX1Gen = new System.Windows.Forms.ComboBox();
			this.cbo1090RX1Path = new System.Windows.Forms.ComboBox();
			this.num1090RX1Freq = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lbl1090RX1Gen = new System.Windows.Forms.Label();
			this.lbl1090RX1Path = new System.Windows.Forms.Label();
			this.lbl1090RX1Freq = new System.Windows.Forms.Label();
			this.grp1090RX2 = new System.Windows.Forms.GroupBox();
			this.cbo1090RX2RF = new System.Windows.Forms.ComboBox();
			this.lbl1090RX2FRF = new System.Windows.Forms.Label();
			this.lbl1090RX2NA = new System.Windows.Forms.Label();
			this.txt1090RX2Path = new System.Windows.Forms.TextBox();
			this.txt1090RX2Gen = new System.Windows.Forms.TextBox();
			this.cbo1090RX2Gen = new System.Windows.Forms.ComboBox();
			this.cbo1090RX2Path = new System.Windows.Forms.ComboBox();
			this.num1090RX2Freq = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lbl1090RX2Gen = new System.Windows.Forms.Label();
			this.lbl1090RX2Path = new System.Windows.Forms.Label();
			this.lbl1090Rx2Freq = new System.Windows.Forms.Label();
			this.grp1090RX3 = new System.Windows.Forms.GroupBox();
			this.cbo1090RX3RF = new System.Windows.Forms.ComboBox();
			this.lbl1090RX3FRF = new System.Windows.Forms.Label();
			this.lbl1090RX3NA = new System.Windows.Forms.Label();
			this.txt1090RX3Gen = new System.Windows.Forms.TextBox();
			this.cbo1090RX3Gen = new System.Windows.Forms.ComboBox();
			this.num1090RX3Freq = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lbl1090RX3Gen = new System.Windows.Forms.Label();
			this.lbl1090RX3Path = new System.Windows.Forms.Label();
			this.lbl1090RX3Freq = new System.Windows.Forms.Label();
			this.txt1090RX3Path = new System.Windows.Forms.TextBox();
			this.cbo1090RX3Path = new System.Windows.Forms.ComboBox();
			this.grp1090RX4 = new System.Windows.Forms.GroupBox();
			this.cbo1090RX4RF = new System.Windows.Forms.ComboBox();
			this.lbl1090RX4FRF = new System.Windows.Forms.Label();
			this.txt1090RX4Path = new System.Windows.Forms.TextBox();
			this.lbl1090RX4NA = new System.Windows.Forms.Label();
			this.txt1090RX4Gen = new System.Windows.Forms.TextBox();
			this.cbo1090RX4Gen = new System.Windows.Forms.ComboBox();
			this.cbo1090RX4Path = new System.Windows.Forms.ComboBox();
			this.num1090RX4Freq = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lbl1090RX4Gen = new System.Windows.Forms.Label();
			this.lbl1090RX4Path = new System.Windows.Forms.Label();
			this.lbl1090RX4Freq = new System.Windows.Forms.Label();
			this.grp1030RX1 = new System.Windows.Forms.GroupBox();
			this.txt1030RX1Path = new System.Windows.Forms.TextBox();
			this.lbl1030RX1NA = new System.Windows.Forms.Label();
			this.txt1030RX1Gen = new System.Windows.Forms.TextBox();
			this.cbo1030RX1Gen = new System.Windows.Forms.ComboBox();
			this.cbo1030RX1Path = new System.Windows.Forms.ComboBox();
			this.num1030RX1Freq = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lbl1030RX1Gen = new System.Windows.Forms.Label();
			this.lbl1030RX1Path = new System.Windows.Forms.Label();
			this.lbl1030RX1Freq = new System.Windows.Forms.Label();
			this.grpUATRX1 = new System.Windows.Forms.GroupBox();
			this.txtUATRX1Path = new System.Windows.Forms.TextBox();
			this.lblUATRX1NA = new System.Windows.Forms.Label();
			this.txtUATRX1Gen = new System.Windows.Forms.TextBox();
			this.cboUATRX1Gen = new System.Windows.Forms.ComboBox();
			this.cboUATRX1Path = new System.Windows.Forms.ComboBox();
			this.numUATRX1Freq = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lblUATRX1Gen = new System.Windows.Forms.Label();
			this.lblUATRX1Path = new System.Windows.Forms.Label();
			this.lblUATRX1Freq = new System.Windows.Forms.Label();
			this.grpUATRX2 = new System.Windows.Forms.GroupBox();
			this.txtUATRX2Path = new System.Windows.Forms.TextBox();
			this.lblUATRX2NA = new System.Windows.Forms.Label();
			this.txtUATRX2Gen = new System.Windows.Forms.TextBox();
			this.cboUATRX2Gen = new System.Windows.Forms.ComboBox();
			this.cboUATRX2Path = new System.Windows.Forms.ComboBox();
			this.numUATRX2Freq = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lblUATRX2Gen = new System.Windows.Forms.Label();
			this.lblUATRX2Path = new System.Windows.Forms.Label();
			this.lblUATRX2Freq = new System.Windows.Forms.Label();
			this.cboSConfigs = new System.Windows.Forms.ComboBox();
			this.datasetSConfigs = new System.Data.DataSet();
			this.dataTblSignalA = new System.Data.DataTable();
			this.dataColFreqA = new System.Data.DataColumn();
			this.dataColPathA = new System.Data.DataColumn();
			this.dataColumn83 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataTblSignalB = new System.Data.DataTable();
			this.dataColFreqB = new System.Data.DataColumn();
			this.dataColPathB = new System.Data.DataColumn();
			this.dataColumn85 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataTblSignalC = new System.Data.DataTable();
			this.dataColFreqC = new System.Data.DataColumn();
			this.dataColPathC = new System.Data.DataColumn();
			this.dataColumn87 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataTblSignalD = new System.Data.DataTable();
			this.dataColFreqD = new System.Data.DataColumn();
			this.dataColPathD = new System.Data.DataColumn();
			this.dataColumn89 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.dataTblSignalE = new System.Data.DataTable();
			this.dataColFreqE = new System.Data.DataColumn();
			this.dataColPathE = new System.Data.DataColumn();
			this.dataColumn91 = new System.Data.DataColumn();
			this.dataTblSignalF = new System.Data.DataTable();
			this.dataColFreqF = new System.Data.DataColumn();
			this.dataColPathF = new System.Data.DataColumn();
			this.dataColumn93 = new System.Data.DataColumn();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataTable2 = new System.Data.DataTable();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataTable3 = new System.Data.DataTable();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataTable4 = new System.Data.DataTable();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataTable5 = new System.Data.DataTable();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataTable6 = new System.Data.DataTable();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataTable7 = new System.Data.DataTable();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataTable8 = new System.Data.DataTable();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataTable9 = new System.Data.DataTable();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataTable10 = new System.Data.DataTable();
			this.dataColumn20 = new System.Data.DataColumn();
			this.dataColumn24 = new System.Data.DataColumn();
			this.dataTable11 = new System.Data.DataTable();
			this.dataColumn21 = new System.Data.DataColumn();
			this.dataColumn25 = new System.Data.DataColumn();
			this.dataTable12 = new System.Data.DataTable();
			this.dataColumn22 = new System.Data.DataColumn();
			this.dataColumn26 = new System.Data.DataColumn();
			this.dataTable13 = new System.Data.DataTable();
			this.dataColumn23 = new System.Data.DataColumn();
			this.dataColumn27 = new System.Data.DataColumn();
			this.dataTable14 = new System.Data.DataTable();
			this.dataColumn28 = new System.Data.DataColumn();
			this.dataColumn31 = new System.Data.DataColumn();
			this.dataTable15 = new System.Data.DataTable();
			this.dataColumn29 = new System.Data.DataColumn();
			this.dataColumn32 = new System.Data.DataColumn();
			this.dataTable16 = new System.Data.DataTable();
			this.dataColumn30 = new System.Data.DataColumn();
			this.dataColumn33 = new System.Data.DataColumn();
			this.grp1090RX1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.datasetSConfigs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTblSignalA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTblSignalB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTblSignalC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTblSignalD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTblSignalE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTblSignalF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num1090RX1Freq)).BeginInit();
			this.grp1090RX2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num1090RX2Freq)).BeginInit();
			this.grp1090RX3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num1090RX3Freq)).BeginInit();
			this.grp1090RX4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num1090RX4Freq)).BeginInit();
			this.grp1030RX1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num1030RX1Freq)).BeginInit();
			this.grpUATRX1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUATRX1Freq)).BeginInit();
			this.grpUATRX2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUATRX2Freq)).BeginInit();
			this.SuspendLayout();
			
			this.grp1090RX1.Controls.Add(this.cbo1090RX1RF);
			this.grp1090RX1.Controls.Add(this.lbl1090RX1FRF);
			this.grp1090RX1.Controls.Add(this.lbl1090RX1NA);
			this.grp1090RX1.Controls.Add(this.txt1090RX1Path);
			this.grp1090RX1.Controls.Add(this.txt1090RX1Gen);
			this.grp1090RX1.Controls.Add(this.cbo1090RX1Gen);
			this.grp1090RX1.Controls.Add(this.cbo1090RX1Path);
			this.grp1090RX1.Controls.Add(this.num1090RX1Freq);
			this.grp1090RX1.Controls.Add(this.lbl1090RX1Gen);
			this.grp1090RX1.Controls.Add(this.lbl1090RX1Path);
			this.grp1090RX1.Controls.Add(this.lbl1090RX1Freq);
			this.grp1090RX1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grp1090RX1.Location = new System.Drawing.Point(11, 12);
			this.grp1090RX1.Name = "grp1090RX1";
			this.grp1090RX1.Size = new System.Drawing.Size(604, 58);
			this.grp1090RX1.TabIndex = 1;
			this.grp1090RX1.TabStop = false;
			this.grp1090RX1.Text = "1090 RX1";
			
			this.cbo1090RX1RF.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", datasetSConfigs, "RX11090.SRiseFall", true));
			this.cbo1090RX1RF.FormattingEnabled = true;
			this.cbo1090RX1RF.Items.AddRange(new object[] {
            "50/50",
            "100/200",
            "230/230",
            "600/600",
            "Nominal"});
			this.cbo1090RX1RF.Location = new System.Drawing.Point(503, 22);
			this.cbo1090RX1RF.Name = "cbo1090RX1RF";
			this.cbo1090RX1RF.Size = new System.Drawing.Size(90, 22);
			this.cbo1090RX1RF.TabIndex = 3;
			this.cbo1090RX1RF.Tag = "0,0,SRiseFall";
			this.cbo1090RX1RF.SelectedIndexChanged += new System.EventHandler(this.cbo1090RXRF_SelectedIndexChanged);
			this.cbo1090RX1RF.EnabledChanged += new System.EventHandler(this.cbo1090RX1RF_EnabledChanged);
			this.cbo1090RX1RF.VisibleChanged += new System.EventHandler(this.cbo1090RX1RF_VisibleChanged);
			this.cbo1090RX1RF.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.datasetSConfigs.DataSetName = "TPGETCAS";
			this.datasetSConfigs.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTblSignalA,
            this.dataTblSignalB,
            this.dataTblSignalC,
            this.dataTblSignalD,
            this.dataTblSignalE,
            this.dataTblSignalF,
            this.dataTable1,
            this.dataTable2,
            this.dataTable3,
            this.dataTable4,
            this.dataTable5,
            this.dataTable6,
            this.dataTable7,
            this.dataTable8,
            this.dataTable9,
            this.dataTable10,
            this.dataTable11,
            this.dataTable12,
            this.dataTable13,
            this.dataTable14,
            this.dataTable15,
            this.dataTable16});
			
			this.dataTblSignalA.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColFreqA,
            this.dataColPathA,
            this.dataColumn83,
            this.dataColumn12});
			this.dataTblSignalA.TableName = "RX11090";
			
			this.dataColFreqA.Caption = "1090 RX1 Frequency";
			this.dataColFreqA.ColumnName = "Frequency";
			this.dataColFreqA.DataType = typeof(double);
			this.dataColFreqA.DefaultValue = ((object)(952D));
			
			this.dataColPathA.Caption = "1090 RX1 Path";
			this.dataColPathA.ColumnName = "Path";
			this.dataColPathA.DefaultValue = "T1";
			
			this.dataColumn83.Caption = "1090 RX1 Generator";
			this.dataColumn83.ColumnName = "Generator";
			this.dataColumn83.DefaultValue = "Gen A";
			
			this.dataColumn12.Caption = "1090 RX1 Rise/Fall";
            this.dataColumn12.ColumnName = "SRiseFall";
            this.dataColumn12.DefaultValue = "50/50";
            this.dataTblSignalB.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColFreqB,
            this.dataColPathB,
            this.dataColumn85,
            this.dataColumn13});
			this.dataTblSignalB.TableName = "RX21090";
			
			this.dataColFreqB.Caption = "1090 RX2 Frequency";
			this.dataColFreqB.ColumnName = "Frequency";
			this.dataColFreqB.DataType = typeof(double);
			this.dataColFreqB.DefaultValue = ((object)(952D));
			
			this.dataColPathB.Caption = "1090 RX2 Path";
			this.dataColPathB.ColumnName = "Path";
			this.dataColPathB.DefaultValue = "T1";
			
			this.dataColumn85.Caption = "1090 RX2 Generator";
			this.dataColumn85.ColumnName = "Generator";
			this.dataColumn85.DefaultValue = "Gen A";
			
			this.dataColumn13.Caption = "1090 RX2 Rise/Fall";
            this.dataColumn13.ColumnName = "SRiseFall";
            this.dataColumn13.DefaultValue = "50/50";
            this.dataTblSignalC.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColFreqC,
            this.dataColPathC,
            this.dataColumn87,
            this.dataColumn14});
			this.dataTblSignalC.TableName = "RX31090";
			
			this.dataColFreqC.Caption = "1090 RX3 Frequency";
			this.dataColFreqC.ColumnName = "Frequency";
			this.dataColFreqC.DataType = typeof(double);
			this.dataColFreqC.DefaultValue = ((object)(952D));
			
			this.dataColPathC.Caption = "1090 RX3 Path";
			this.dataColPathC.ColumnName = "Path";
			this.dataColPathC.DefaultValue = "T1";
			
			this.dataColumn87.Caption = "1090 RX3 Generator";
			this.dataColumn87.ColumnName = "Generator";
			this.dataColumn87.DefaultValue = "Gen A";
			
			this.dataColumn14.Caption = "1090 RX3 Rise/Fall";
            this.dataColumn14.ColumnName = "SRiseFall";
            this.dataColumn14.DefaultValue = "50/50";
            this.dataTblSignalD.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColFreqD,
            this.dataColPathD,
            this.dataColumn89,
            this.dataColumn15});
			this.dataTblSignalD.TableName = "RX41090";
			
			this.dataColFreqD.Caption = "1090 RX4 Frequency";
			this.dataColFreqD.ColumnName = "Frequency";
			this.dataColFreqD.DataType = typeof(double);
			this.dataColFreqD.DefaultValue = ((object)(952D));
			
			this.dataColPathD.Caption = "1090 RX4 Path";
			this.dataColPathD.ColumnName = "Path";
			this.dataColPathD.DefaultValue = "T1";
			
			this.dataColumn89.Caption = "1090 RX4 Generator";
			this.dataColumn89.ColumnName = "Generator";
			this.dataColumn89.DefaultValue = "Gen A";
			
			this.dataColumn15.Caption = "1090 RX4 Rise/Fall";
            this.dataColumn15.ColumnName = "SRiseFall";
            this.dataColumn15.DefaultValue = "50/50";
            this.dataTblSignalE.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColFreqE,
            this.dataColPathE,
            this.dataColumn91});
			this.dataTblSignalE.TableName = "UATRX1";
			
			this.dataColFreqE.Caption = "UAT RX1 Frequency";
			this.dataColFreqE.ColumnName = "Frequency";
			this.dataColFreqE.DataType = typeof(double);
			this.dataColFreqE.DefaultValue = ((object)(952D));
			
			this.dataColPathE.Caption = "UAT RX1 Path";
			this.dataColPathE.ColumnName = "Path";
			this.dataColPathE.DefaultValue = "T1";
			
			this.dataColumn91.Caption = "UAT RX1 Generator";
			this.dataColumn91.ColumnName = "Generator";
			this.dataColumn91.DefaultValue = "Gen A";
			
			this.dataTblSignalF.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColFreqF,
            this.dataColPathF,
            this.dataColumn93});
			this.dataTblSignalF.TableName = "UATRX2";
			
			this.dataColFreqF.Caption = "UAT RX2 Frequency";
			this.dataColFreqF.ColumnName = "Frequency";
			this.dataColFreqF.DataType = typeof(double);
			this.dataColFreqF.DefaultValue = ((object)(952D));
			
			this.dataColPathF.Caption = "UAT RX2 Path";
			this.dataColPathF.ColumnName = "Path";
			this.dataColPathF.DefaultValue = "T1";
			
			this.dataColumn93.Caption = "UAT RX2 Generator";
			this.dataColumn93.ColumnName = "Generator";
			this.dataColumn93.DefaultValue = "Gen A";
			
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
			this.dataTable1.TableName = "RX11030";
			
			this.dataColumn1.Caption = "1030 RX1 Frequency";
			this.dataColumn1.ColumnName = "Frequency";
			this.dataColumn1.DataType = typeof(double);
			this.dataColumn1.DefaultValue = ((object)(952D));
			
			this.dataColumn2.Caption = "1030 RX1 Path";
			this.dataColumn2.ColumnName = "Path";
			this.dataColumn2.DefaultValue = "T1";
			
			this.dataColumn3.Caption = "1030 RX1 Generator";
			this.dataColumn3.ColumnName = "Generator";
			this.dataColumn3.DefaultValue = "Gen A";
			
			this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumn4});
			this.dataTable2.TableName = "Configuration";
			
			this.dataColumn4.ColumnName = "Name";
			this.dataColumn4.DefaultValue = "";
			
			this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn16});
			this.dataTable3.TableName = "RX11090Enable";
			
			this.dataColumn5.ColumnName = "Frequency";
			this.dataColumn5.DataType = typeof(bool);
			this.dataColumn5.DefaultValue = ((object)(true));
			
			this.dataColumn16.ColumnName = "SRiseFall";
			this.dataColumn16.DataType = typeof(bool);
			this.dataColumn16.DefaultValue = ((object)(true));
			
			this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn6,
            this.dataColumn17});
			this.dataTable4.TableName = "RX21090Enable";
			
			this.dataColumn6.ColumnName = "Frequency";
			this.dataColumn6.DataType = typeof(bool);
			this.dataColumn6.DefaultValue = ((object)(true));
			
			this.dataColumn17.ColumnName = "SRiseFall";
			this.dataColumn17.DataType = typeof(bool);
			this.dataColumn17.DefaultValue = ((object)(true));
			
			this.dataTable5.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn7,
            this.dataColumn18});
			this.dataTable5.TableName = "RX31090Enable";
			
			this.dataColumn7.ColumnName = "Frequency";
			this.dataColumn7.DataType = typeof(bool);
			this.dataColumn7.DefaultValue = ((object)(true));
			
			this.dataColumn18.ColumnName = "SRiseFall";
			this.dataColumn18.DataType = typeof(bool);
			this.dataColumn18.DefaultValue = ((object)(true));
			
			this.dataTable6.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn8,
            this.dataColumn19});
			this.dataTable6.TableName = "RX41090Enable";
			
			this.dataColumn8.ColumnName = "Frequency";
			this.dataColumn8.DataType = typeof(bool);
			this.dataColumn8.DefaultValue = ((object)(true));
			
			this.dataColumn19.ColumnName = "SRiseFall";
			this.dataColumn19.DataType = typeof(bool);
			this.dataColumn19.DefaultValue = ((object)(true));
			
			this.dataTable7.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumn9});
			this.dataTable7.TableName = "UATRX1Enable";
			
			this.dataColumn9.ColumnName = "Frequency";
			this.dataColumn9.DataType = typeof(bool);
			this.dataColumn9.DefaultValue = ((object)(true));
			
			this.dataTable8.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumn10});
			this.dataTable8.TableName = "UATRX2Enable";
			
			this.dataColumn10.ColumnName = "Frequency";
			this.dataColumn10.DataType = typeof(bool);
			this.dataColumn10.DefaultValue = ((object)(true));
			
			this.dataTable9.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumn11});
			this.dataTable9.TableName = "RX11030Enable";
			
			this.dataColumn11.ColumnName = "Frequency";
			this.dataColumn11.DataType = typeof(bool);
			this.dataColumn11.DefaultValue = ((object)(true));
			
			this.dataTable10.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn20,
            this.dataColumn24});
			this.dataTable10.TableName = "RX11090Visible";
			
			this.dataColumn20.ColumnName = "SRiseFall";
			this.dataColumn20.DataType = typeof(bool);
			this.dataColumn20.DefaultValue = ((object)(true));
			
			this.dataColumn24.ColumnName = "Frequency";
			this.dataColumn24.DataType = typeof(bool);
			this.dataColumn24.DefaultValue = ((object)(true));
			
			this.dataTable11.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn21,
            this.dataColumn25});
			this.dataTable11.TableName = "RX21090Visible";
			
			this.dataColumn21.ColumnName = "SRiseFall";
			this.dataColumn21.DataType = typeof(bool);
			this.dataColumn21.DefaultValue = ((object)(true));
			
			this.dataColumn25.ColumnName = "Frequency";
			this.dataColumn25.DataType = typeof(bool);
			this.dataColumn25.DefaultValue = ((object)(true));
			
			this.dataTable12.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn22,
            this.dataColumn26});
			this.dataTable12.TableName = "RX31090Visible";
			
			this.dataColumn22.ColumnName = "SRiseFall";
			this.dataColumn22.DataType = typeof(bool);
			this.dataColumn22.DefaultValue = ((object)(true));
			
			this.dataColumn26.ColumnName = "Frequency";
			this.dataColumn26.DataType = typeof(bool);
			this.dataColumn26.DefaultValue = ((object)(true));
			
			this.dataTable13.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn23,
            this.dataColumn27});
			this.dataTable13.TableName = "RX41090Visible";
			
			this.dataColumn23.ColumnName = "SRiseFall";
			this.dataColumn23.DataType = typeof(bool);
			this.dataColumn23.DefaultValue = ((object)(true));
			
			this.dataColumn27.ColumnName = "Frequency";
			this.dataColumn27.DataType = typeof(bool);
			this.dataColumn27.DefaultValue = ((object)(true));
			
			this.dataTable14.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn28,
            this.dataColumn31});
			this.dataTable14.TableName = "UATRX1Visible";
			
			this.dataColumn28.ColumnName = "SRiseFall";
			this.dataColumn28.DataType = typeof(bool);
			this.dataColumn28.DefaultValue = ((object)(true));
			
			this.dataColumn31.ColumnName = "Frequency";
			this.dataColumn31.DataType = typeof(bool);
			this.dataColumn31.DefaultValue = ((object)(true));
			
			this.dataTable15.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn29,
            this.dataColumn32});
			this.dataTable15.TableName = "UATRX2Visible";
			
			this.dataColumn29.ColumnName = "SRiseFall";
			this.dataColumn29.DataType = typeof(bool);
			this.dataColumn29.DefaultValue = ((object)(true));
			
			this.dataColumn32.ColumnName = "Frequency";
			this.dataColumn32.DataType = typeof(bool);
			this.dataColumn32.DefaultValue = ((object)(true));
			
			this.dataTable16.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn30,
            this.dataColumn33});
			this.dataTable16.TableName = "RX11030Visible";
			
			this.dataColumn30.ColumnName = "SRiseFall";
			this.dataColumn30.DataType = typeof(bool);
			this.dataColumn30.DefaultValue = ((object)(true));
			
			this.dataColumn33.ColumnName = "Frequency";
			this.dataColumn33.DataType = typeof(bool);
			this.dataColumn33.DefaultValue = ((object)(true));
			
			this.lbl1090RX1FRF.AutoSize = true;
			this.lbl1090RX1FRF.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX1FRF.Location = new System.Drawing.Point(445, 25);
			this.lbl1090RX1FRF.Name = "lbl1090RX1FRF";
			this.lbl1090RX1FRF.Size = new System.Drawing.Size(57, 14);
			this.lbl1090RX1FRF.TabIndex = 16;
			this.lbl1090RX1FRF.Text = "Rise/Fall :";
			
			this.lbl1090RX1NA.AutoSize = true;
			this.lbl1090RX1NA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX1NA.ForeColor = System.Drawing.Color.Red;
			this.lbl1090RX1NA.Location = new System.Drawing.Point(10, 25);
			this.lbl1090RX1NA.Name = "lbl1090RX1NA";
			this.lbl1090RX1NA.Size = new System.Drawing.Size(31, 14);
			this.lbl1090RX1NA.TabIndex = 14;
			this.lbl1090RX1NA.Text = "N/A";
			this.lbl1090RX1NA.Visible = false;
			this.lbl1090RX1NA.VisibleChanged += new System.EventHandler(this.lbl1090RX1NA_VisibleChanged);
			
			this.txt1090RX1Path.BackColor = System.Drawing.SystemColors.Control;
			this.txt1090RX1Path.Location = new System.Drawing.Point(200, 21);
			this.txt1090RX1Path.Name = "txt1090RX1Path";
			this.txt1090RX1Path.ReadOnly = true;
			this.txt1090RX1Path.Size = new System.Drawing.Size(66, 22);
			this.txt1090RX1Path.TabIndex = 1;
			this.txt1090RX1Path.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
			this.txt1090RX1Gen.BackColor = System.Drawing.SystemColors.Control;
			this.txt1090RX1Gen.Location = new System.Drawing.Point(86, 21);
			this.txt1090RX1Gen.Name = "txt1090RX1Gen";
			this.txt1090RX1Gen.ReadOnly = true;
			this.txt1090RX1Gen.Size = new System.Drawing.Size(66, 22);
			this.txt1090RX1Gen.TabIndex = 0;
			this.txt1090RX1Gen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
			this.cbo1090RX1Gen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cbo1090RX1Gen.Enabled = false;
			this.cbo1090RX1Gen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbo1090RX1Gen.ForeColor = System.Drawing.Color.Black;
			this.cbo1090RX1Gen.FormattingEnabled = true;
			this.cbo1090RX1Gen.Items.AddRange(new object[] {
            "Gen A",
            "Gen B",
            "Gen C",
            "Gen D",
            "Gen E",
            "Gen F"});
			this.cbo1090RX1Gen.Location = new System.Drawing.Point(86, 21);
			this.cbo1090RX1Gen.Name = "cbo1090RX1Gen";
			this.cbo1090RX1Gen.Size = new System.Drawing.Size(66, 22);
			this.cbo1090RX1Gen.TabIndex = 7;
			this.cbo1090RX1Gen.Tag = "0,1,Generator";
			this.cbo1090RX1Gen.SelectedIndexChanged += new System.EventHandler(this.cbo1090RX1Gen_SelectedIndexChanged);
			this.cbo1090RX1Gen.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.cbo1090RX1Path.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cbo1090RX1Path.Enabled = false;
			this.cbo1090RX1Path.FormattingEnabled = true;
			this.cbo1090RX1Path.Items.AddRange(new object[] {
            "T1",
            "T2",
            "T3",
            "T4",
            "B1",
            "B2",
            "B3",
            "B4"});
			this.cbo1090RX1Path.Location = new System.Drawing.Point(200, 21);
			this.cbo1090RX1Path.Name = "cbo1090RX1Path";
			this.cbo1090RX1Path.Size = new System.Drawing.Size(66, 22);
			this.cbo1090RX1Path.TabIndex = 3;
			this.cbo1090RX1Path.Tag = "0,1,Path";
			this.cbo1090RX1Path.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.num1090RX1Freq.DataBindings.Add(new System.Windows.Forms.Binding("Value", datasetSConfigs, "RX11090.Frequency", true));
			this.num1090RX1Freq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.num1090RX1Freq.Location = new System.Drawing.Point(355, 22);
			this.num1090RX1Freq.Name = "num1090RX1Freq";
			this.num1090RX1Freq.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.num1090RX1Freq.Range = new NationalInstruments.UI.Range(952D, 1223D);
			this.num1090RX1Freq.Size = new System.Drawing.Size(76, 21);
			this.num1090RX1Freq.TabIndex = 2;
			this.num1090RX1Freq.Tag = "0,0,Frequency";
			this.num1090RX1Freq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num1090RX1Freq.Value = 952D;
			this.num1090RX1Freq.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPortFreq_AfterChangeValue);
			this.num1090RX1Freq.EnabledChanged += new System.EventHandler(this.num1090RX1Freq_EnabledChanged);
			this.num1090RX1Freq.VisibleChanged += new System.EventHandler(this.num1090RX1Freq_VisibleChanged);
			
			this.lbl1090RX1Gen.AutoSize = true;
			this.lbl1090RX1Gen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX1Gen.Location = new System.Drawing.Point(10, 25);
			this.lbl1090RX1Gen.Name = "lbl1090RX1Gen";
			this.lbl1090RX1Gen.Size = new System.Drawing.Size(70, 14);
			this.lbl1090RX1Gen.TabIndex = 10;
			this.lbl1090RX1Gen.Text = "Generator :";
			
			this.lbl1090RX1Path.AutoSize = true;
			this.lbl1090RX1Path.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX1Path.Location = new System.Drawing.Point(156, 25);
			this.lbl1090RX1Path.Name = "lbl1090RX1Path";
			this.lbl1090RX1Path.Size = new System.Drawing.Size(40, 14);
			this.lbl1090RX1Path.TabIndex = 4;
			this.lbl1090RX1Path.Text = "Path :";
			
			this.lbl1090RX1Freq.AutoSize = true;
			this.lbl1090RX1Freq.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX1Freq.Location = new System.Drawing.Point(279, 25);
			this.lbl1090RX1Freq.Name = "lbl1090RX1Freq";
			this.lbl1090RX1Freq.Size = new System.Drawing.Size(72, 14);
			this.lbl1090RX1Freq.TabIndex = 0;
			this.lbl1090RX1Freq.Text = "Frequency :";
			
			this.grp1090RX2.Controls.Add(this.cbo1090RX2RF);
			this.grp1090RX2.Controls.Add(this.lbl1090RX2FRF);
			this.grp1090RX2.Controls.Add(this.lbl1090RX2NA);
			this.grp1090RX2.Controls.Add(this.txt1090RX2Path);
			this.grp1090RX2.Controls.Add(this.txt1090RX2Gen);
			this.grp1090RX2.Controls.Add(this.cbo1090RX2Gen);
			this.grp1090RX2.Controls.Add(this.cbo1090RX2Path);
			this.grp1090RX2.Controls.Add(this.num1090RX2Freq);
			this.grp1090RX2.Controls.Add(this.lbl1090RX2Gen);
			this.grp1090RX2.Controls.Add(this.lbl1090RX2Path);
			this.grp1090RX2.Controls.Add(this.lbl1090Rx2Freq);
			this.grp1090RX2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grp1090RX2.Location = new System.Drawing.Point(11, 79);
			this.grp1090RX2.Name = "grp1090RX2";
			this.grp1090RX2.Size = new System.Drawing.Size(604, 58);
			this.grp1090RX2.TabIndex = 2;
			this.grp1090RX2.TabStop = false;
			this.grp1090RX2.Text = "1090 RX2";
			
			this.cbo1090RX2RF.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", datasetSConfigs, "RX21090.SRiseFall", true));
			this.cbo1090RX2RF.FormattingEnabled = true;
			this.cbo1090RX2RF.Items.AddRange(new object[] {
            "50/50",
            "100/200",
            "230/230",
            "600/600",
            "Nominal"});
			this.cbo1090RX2RF.Location = new System.Drawing.Point(503, 22);
			this.cbo1090RX2RF.Name = "cbo1090RX2RF";
			this.cbo1090RX2RF.Size = new System.Drawing.Size(90, 22);
			this.cbo1090RX2RF.TabIndex = 4;
			this.cbo1090RX2RF.Tag = "1,1,SRiseFall";
			this.cbo1090RX2RF.SelectedIndexChanged += new System.EventHandler(this.cbo1090RXRF_SelectedIndexChanged);
			this.cbo1090RX2RF.EnabledChanged += new System.EventHandler(this.cbo1090RX2RF_EnabledChanged);
			this.cbo1090RX2RF.VisibleChanged += new System.EventHandler(this.cbo1090RX2RF_VisibleChanged);
			this.cbo1090RX2RF.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.lbl1090RX2FRF.AutoSize = true;
			this.lbl1090RX2FRF.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX2FRF.Location = new System.Drawing.Point(445, 25);
			this.lbl1090RX2FRF.Name = "lbl1090RX2FRF";
			this.lbl1090RX2FRF.Size = new System.Drawing.Size(57, 14);
			this.lbl1090RX2FRF.TabIndex = 17;
			this.lbl1090RX2FRF.Text = "Rise/Fall :";
			
			this.lbl1090RX2NA.AutoSize = true;
			this.lbl1090RX2NA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX2NA.ForeColor = System.Drawing.Color.Red;
			this.lbl1090RX2NA.Location = new System.Drawing.Point(10, 25);
			this.lbl1090RX2NA.Name = "lbl1090RX2NA";
			this.lbl1090RX2NA.Size = new System.Drawing.Size(31, 14);
			this.lbl1090RX2NA.TabIndex = 15;
			this.lbl1090RX2NA.Text = "N/A";
			this.lbl1090RX2NA.Visible = false;
			this.lbl1090RX2NA.VisibleChanged += new System.EventHandler(this.lbl1090RX2NA_VisibleChanged);
			
			this.txt1090RX2Path.BackColor = System.Drawing.SystemColors.Control;
			this.txt1090RX2Path.Location = new System.Drawing.Point(200, 21);
			this.txt1090RX2Path.Name = "txt1090RX2Path";
			this.txt1090RX2Path.ReadOnly = true;
			this.txt1090RX2Path.Size = new System.Drawing.Size(66, 22);
			this.txt1090RX2Path.TabIndex = 1;
			this.txt1090RX2Path.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
			this.txt1090RX2Gen.BackColor = System.Drawing.SystemColors.Control;
			this.txt1090RX2Gen.Location = new System.Drawing.Point(84, 21);
			this.txt1090RX2Gen.Name = "txt1090RX2Gen";
			this.txt1090RX2Gen.ReadOnly = true;
			this.txt1090RX2Gen.Size = new System.Drawing.Size(66, 22);
			this.txt1090RX2Gen.TabIndex = 0;
			this.txt1090RX2Gen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
			this.cbo1090RX2Gen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cbo1090RX2Gen.Enabled = false;
			this.cbo1090RX2Gen.FormattingEnabled = true;
			this.cbo1090RX2Gen.Items.AddRange(new object[] {
            "Gen A",
            "Gen B",
            "Gen C",
            "Gen D",
            "Gen E",
            "Gen F"});
			this.cbo1090RX2Gen.Location = new System.Drawing.Point(84, 21);
			this.cbo1090RX2Gen.Name = "cbo1090RX2Gen";
			this.cbo1090RX2Gen.Size = new System.Drawing.Size(66, 22);
			this.cbo1090RX2Gen.TabIndex = 7;
			this.cbo1090RX2Gen.Tag = "1,2,Generator";
			this.cbo1090RX2Gen.SelectedIndexChanged += new System.EventHandler(this.cbo1090RX2Gen_SelectedIndexChanged);
			this.cbo1090RX2Gen.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.cbo1090RX2Path.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cbo1090RX2Path.Enabled = false;
			this.cbo1090RX2Path.FormattingEnabled = true;
			this.cbo1090RX2Path.Items.AddRange(new object[] {
            "T1",
            "T2",
            "T3",
            "T4",
            "B1",
            "B2",
            "B3",
            "B4"});
			this.cbo1090RX2Path.Location = new System.Drawing.Point(200, 21);
			this.cbo1090RX2Path.Name = "cbo1090RX2Path";
			this.cbo1090RX2Path.Size = new System.Drawing.Size(66, 22);
			this.cbo1090RX2Path.TabIndex = 3;
			this.cbo1090RX2Path.Tag = "1,2,Path";
			this.cbo1090RX2Path.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.num1090RX2Freq.DataBindings.Add(new System.Windows.Forms.Binding("Value", datasetSConfigs, "RX21090.Frequency", true));
			this.num1090RX2Freq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.num1090RX2Freq.Location = new System.Drawing.Point(355, 22);
			this.num1090RX2Freq.Name = "num1090RX2Freq";
			this.num1090RX2Freq.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.num1090RX2Freq.Range = new NationalInstruments.UI.Range(952D, 1223D);
			this.num1090RX2Freq.Size = new System.Drawing.Size(76, 21);
			this.num1090RX2Freq.TabIndex = 3;
			this.num1090RX2Freq.Tag = "1,1,Frequency";
			this.num1090RX2Freq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num1090RX2Freq.Value = 952D;
			this.num1090RX2Freq.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPortFreq_AfterChangeValue);
			this.num1090RX2Freq.EnabledChanged += new System.EventHandler(this.num1090RX2Freq_EnabledChanged);
			this.num1090RX2Freq.VisibleChanged += new System.EventHandler(this.num1090RX2Freq_VisibleChanged);
			
			this.lbl1090RX2Gen.AutoSize = true;
			this.lbl1090RX2Gen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX2Gen.Location = new System.Drawing.Point(10, 25);
			this.lbl1090RX2Gen.Name = "lbl1090RX2Gen";
			this.lbl1090RX2Gen.Size = new System.Drawing.Size(70, 14);
			this.lbl1090RX2Gen.TabIndex = 10;
			this.lbl1090RX2Gen.Text = "Generator :";
			
			this.lbl1090RX2Path.AutoSize = true;
			this.lbl1090RX2Path.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX2Path.Location = new System.Drawing.Point(156, 25);
			this.lbl1090RX2Path.Name = "lbl1090RX2Path";
			this.lbl1090RX2Path.Size = new System.Drawing.Size(40, 14);
			this.lbl1090RX2Path.TabIndex = 4;
			this.lbl1090RX2Path.Text = "Path :";
			
			this.lbl1090Rx2Freq.AutoSize = true;
			this.lbl1090Rx2Freq.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090Rx2Freq.Location = new System.Drawing.Point(279, 25);
			this.lbl1090Rx2Freq.Name = "lbl1090Rx2Freq";
			this.lbl1090Rx2Freq.Size = new System.Drawing.Size(72, 14);
			this.lbl1090Rx2Freq.TabIndex = 0;
			this.lbl1090Rx2Freq.Text = "Frequency :";
			
			this.grp1090RX3.Controls.Add(this.cbo1090RX3RF);
			this.grp1090RX3.Controls.Add(this.lbl1090RX3FRF);
			this.grp1090RX3.Controls.Add(this.lbl1090RX3NA);
			this.grp1090RX3.Controls.Add(this.txt1090RX3Gen);
			this.grp1090RX3.Controls.Add(this.cbo1090RX3Gen);
			this.grp1090RX3.Controls.Add(this.num1090RX3Freq);
			this.grp1090RX3.Controls.Add(this.lbl1090RX3Gen);
			this.grp1090RX3.Controls.Add(this.lbl1090RX3Path);
			this.grp1090RX3.Controls.Add(this.lbl1090RX3Freq);
			this.grp1090RX3.Controls.Add(this.txt1090RX3Path);
			this.grp1090RX3.Controls.Add(this.cbo1090RX3Path);
			this.grp1090RX3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grp1090RX3.Location = new System.Drawing.Point(11, 146);
			this.grp1090RX3.Name = "grp1090RX3";
			this.grp1090RX3.Size = new System.Drawing.Size(604, 58);
			this.grp1090RX3.TabIndex = 3;
			this.grp1090RX3.TabStop = false;
			this.grp1090RX3.Text = "1090 RX3";
			
			this.cbo1090RX3RF.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", datasetSConfigs, "RX31090.SRiseFall", true));
			this.cbo1090RX3RF.FormattingEnabled = true;
			this.cbo1090RX3RF.Items.AddRange(new object[] {
            "50/50",
            "100/200",
            "230/230",
            "600/600",
            "Nominal"});
			this.cbo1090RX3RF.Location = new System.Drawing.Point(503, 22);
			this.cbo1090RX3RF.Name = "cbo1090RX3RF";
			this.cbo1090RX3RF.Size = new System.Drawing.Size(90, 22);
			this.cbo1090RX3RF.TabIndex = 3;
			this.cbo1090RX3RF.Tag = "2,2,SRiseFall";
			this.cbo1090RX3RF.SelectedIndexChanged += new System.EventHandler(this.cbo1090RXRF_SelectedIndexChanged);
			this.cbo1090RX3RF.EnabledChanged += new System.EventHandler(this.cbo1090RX3RF_EnabledChanged);
			this.cbo1090RX3RF.VisibleChanged += new System.EventHandler(this.cbo1090RX3RF_VisibleChanged);
			this.cbo1090RX3RF.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.lbl1090RX3FRF.AutoSize = true;
			this.lbl1090RX3FRF.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX3FRF.Location = new System.Drawing.Point(445, 25);
			this.lbl1090RX3FRF.Name = "lbl1090RX3FRF";
			this.lbl1090RX3FRF.Size = new System.Drawing.Size(57, 14);
			this.lbl1090RX3FRF.TabIndex = 17;
			this.lbl1090RX3FRF.Text = "Rise/Fall :";
			
			this.lbl1090RX3NA.AutoSize = true;
			this.lbl1090RX3NA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX3NA.ForeColor = System.Drawing.Color.Red;
			this.lbl1090RX3NA.Location = new System.Drawing.Point(10, 25);
			this.lbl1090RX3NA.Name = "lbl1090RX3NA";
			this.lbl1090RX3NA.Size = new System.Drawing.Size(31, 14);
			this.lbl1090RX3NA.TabIndex = 15;
			this.lbl1090RX3NA.Text = "N/A";
			this.lbl1090RX3NA.Visible = false;
			this.lbl1090RX3NA.VisibleChanged += new System.EventHandler(this.lbl1090RX3NA_VisibleChanged);
			
			this.txt1090RX3Gen.BackColor = System.Drawing.SystemColors.Control;
			this.txt1090RX3Gen.Location = new System.Drawing.Point(84, 21);
			this.txt1090RX3Gen.Name = "txt1090RX3Gen";
			this.txt1090RX3Gen.ReadOnly = true;
			this.txt1090RX3Gen.Size = new System.Drawing.Size(66, 22);
			this.txt1090RX3Gen.TabIndex = 0;
			this.txt1090RX3Gen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
			this.cbo1090RX3Gen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cbo1090RX3Gen.Enabled = false;
			this.cbo1090RX3Gen.FormattingEnabled = true;
			this.cbo1090RX3Gen.Items.AddRange(new object[] {
            "Gen A",
            "Gen B",
            "Gen C",
            "Gen D",
            "Gen E",
            "Gen F"});
			this.cbo1090RX3Gen.Location = new System.Drawing.Point(84, 21);
			this.cbo1090RX3Gen.Name = "cbo1090RX3Gen";
			this.cbo1090RX3Gen.Size = new System.Drawing.Size(66, 22);
			this.cbo1090RX3Gen.TabIndex = 7;
			this.cbo1090RX3Gen.Tag = "2,3,Generator";
			this.cbo1090RX3Gen.SelectedIndexChanged += new System.EventHandler(this.cbo1090RX3Gen_SelectedIndexChanged);
			this.cbo1090RX3Gen.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.num1090RX3Freq.DataBindings.Add(new System.Windows.Forms.Binding("Value", datasetSConfigs, "RX31090.Frequency", true));
			this.num1090RX3Freq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.num1090RX3Freq.Location = new System.Drawing.Point(355, 22);
			this.num1090RX3Freq.Name = "num1090RX3Freq";
			this.num1090RX3Freq.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.num1090RX3Freq.Range = new NationalInstruments.UI.Range(952D, 1223D);
			this.num1090RX3Freq.Size = new System.Drawing.Size(76, 21);
			this.num1090RX3Freq.TabIndex = 2;
			this.num1090RX3Freq.Tag = "2,2,Frequency";
			this.num1090RX3Freq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num1090RX3Freq.Value = 952D;
			this.num1090RX3Freq.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPortFreq_AfterChangeValue);
			this.num1090RX3Freq.EnabledChanged += new System.EventHandler(this.num1090RX3Freq_EnabledChanged);
			this.num1090RX3Freq.VisibleChanged += new System.EventHandler(this.num1090RX3Freq_VisibleChanged);
			
			this.lbl1090RX3Gen.AutoSize = true;
			this.lbl1090RX3Gen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX3Gen.Location = new System.Drawing.Point(10, 25);
			this.lbl1090RX3Gen.Name = "lbl1090RX3Gen";
			this.lbl1090RX3Gen.Size = new System.Drawing.Size(70, 14);
			this.lbl1090RX3Gen.TabIndex = 10;
			this.lbl1090RX3Gen.Text = "Generator :";
			
			this.lbl1090RX3Path.AutoSize = true;
			this.lbl1090RX3Path.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX3Path.Location = new System.Drawing.Point(156, 25);
			this.lbl1090RX3Path.Name = "lbl1090RX3Path";
			this.lbl1090RX3Path.Size = new System.Drawing.Size(40, 14);
			this.lbl1090RX3Path.TabIndex = 4;
			this.lbl1090RX3Path.Text = "Path :";
			
			this.lbl1090RX3Freq.AutoSize = true;
			this.lbl1090RX3Freq.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX3Freq.Location = new System.Drawing.Point(279, 25);
			this.lbl1090RX3Freq.Name = "lbl1090RX3Freq";
			this.lbl1090RX3Freq.Size = new System.Drawing.Size(72, 14);
			this.lbl1090RX3Freq.TabIndex = 0;
			this.lbl1090RX3Freq.Text = "Frequency :";
			
			this.txt1090RX3Path.BackColor = System.Drawing.SystemColors.Control;
			this.txt1090RX3Path.Location = new System.Drawing.Point(200, 21);
			this.txt1090RX3Path.Name = "txt1090RX3Path";
			this.txt1090RX3Path.ReadOnly = true;
			this.txt1090RX3Path.Size = new System.Drawing.Size(66, 22);
			this.txt1090RX3Path.TabIndex = 1;
			this.txt1090RX3Path.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
			this.cbo1090RX3Path.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cbo1090RX3Path.Enabled = false;
			this.cbo1090RX3Path.FormattingEnabled = true;
			this.cbo1090RX3Path.Items.AddRange(new object[] {
            "T1",
            "T2",
            "T3",
            "T4",
            "B1",
            "B2",
            "B3",
            "B4"});
			this.cbo1090RX3Path.Location = new System.Drawing.Point(200, 21);
			this.cbo1090RX3Path.Name = "cbo1090RX3Path";
			this.cbo1090RX3Path.Size = new System.Drawing.Size(66, 22);
			this.cbo1090RX3Path.TabIndex = 3;
			this.cbo1090RX3Path.Tag = "2,3,Path";
			this.cbo1090RX3Path.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.grp1090RX4.Controls.Add(this.cbo1090RX4RF);
			this.grp1090RX4.Controls.Add(this.lbl1090RX4FRF);
			this.grp1090RX4.Controls.Add(this.txt1090RX4Path);
			this.grp1090RX4.Controls.Add(this.lbl1090RX4NA);
			this.grp1090RX4.Controls.Add(this.txt1090RX4Gen);
			this.grp1090RX4.Controls.Add(this.cbo1090RX4Gen);
			this.grp1090RX4.Controls.Add(this.cbo1090RX4Path);
			this.grp1090RX4.Controls.Add(this.num1090RX4Freq);
			this.grp1090RX4.Controls.Add(this.lbl1090RX4Gen);
			this.grp1090RX4.Controls.Add(this.lbl1090RX4Path);
			this.grp1090RX4.Controls.Add(this.lbl1090RX4Freq);
			this.grp1090RX4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grp1090RX4.Location = new System.Drawing.Point(12, 214);
			this.grp1090RX4.Name = "grp1090RX4";
			this.grp1090RX4.Size = new System.Drawing.Size(604, 58);
			this.grp1090RX4.TabIndex = 4;
			this.grp1090RX4.TabStop = false;
			this.grp1090RX4.Text = "1090 RX4";
			
			this.cbo1090RX4RF.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", datasetSConfigs, "RX41090.SRiseFall", true));
			this.cbo1090RX4RF.FormattingEnabled = true;
			this.cbo1090RX4RF.Items.AddRange(new object[] {
            "50/50",
            "100/200",
            "230/230",
            "600/600",
            "Nominal"});
			this.cbo1090RX4RF.Location = new System.Drawing.Point(502, 22);
			this.cbo1090RX4RF.Name = "cbo1090RX4RF";
			this.cbo1090RX4RF.Size = new System.Drawing.Size(90, 22);
			this.cbo1090RX4RF.TabIndex = 3;
			this.cbo1090RX4RF.Tag = "3,3,SRiseFall";
			this.cbo1090RX4RF.SelectedIndexChanged += new System.EventHandler(this.cbo1090RXRF_SelectedIndexChanged);
			this.cbo1090RX4RF.EnabledChanged += new System.EventHandler(this.cbo1090RX4RF_EnabledChanged);
			this.cbo1090RX4RF.VisibleChanged += new System.EventHandler(this.cbo1090RX4RF_VisibleChanged);
			this.cbo1090RX4RF.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.lbl1090RX4FRF.AutoSize = true;
			this.lbl1090RX4FRF.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX4FRF.Location = new System.Drawing.Point(444, 25);
			this.lbl1090RX4FRF.Name = "lbl1090RX4FRF";
			this.lbl1090RX4FRF.Size = new System.Drawing.Size(57, 14);
			this.lbl1090RX4FRF.TabIndex = 17;
			this.lbl1090RX4FRF.Text = "Rise/Fall :";
			
			this.txt1090RX4Path.BackColor = System.Drawing.SystemColors.Control;
			this.txt1090RX4Path.Location = new System.Drawing.Point(200, 21);
			this.txt1090RX4Path.Name = "txt1090RX4Path";
			this.txt1090RX4Path.ReadOnly = true;
			this.txt1090RX4Path.Size = new System.Drawing.Size(66, 22);
			this.txt1090RX4Path.TabIndex = 1;
			this.txt1090RX4Path.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
			this.lbl1090RX4NA.AutoSize = true;
			this.lbl1090RX4NA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX4NA.ForeColor = System.Drawing.Color.Red;
			this.lbl1090RX4NA.Location = new System.Drawing.Point(10, 25);
			this.lbl1090RX4NA.Name = "lbl1090RX4NA";
			this.lbl1090RX4NA.Size = new System.Drawing.Size(31, 14);
			this.lbl1090RX4NA.TabIndex = 15;
			this.lbl1090RX4NA.Text = "N/A";
			this.lbl1090RX4NA.Visible = false;
			this.lbl1090RX4NA.VisibleChanged += new System.EventHandler(this.lbl1090RX4NA_VisibleChanged);
			
			this.txt1090RX4Gen.BackColor = System.Drawing.SystemColors.Control;
			this.txt1090RX4Gen.Location = new System.Drawing.Point(84, 21);
			this.txt1090RX4Gen.Name = "txt1090RX4Gen";
			this.txt1090RX4Gen.ReadOnly = true;
			this.txt1090RX4Gen.Size = new System.Drawing.Size(66, 22);
			this.txt1090RX4Gen.TabIndex = 0;
			this.txt1090RX4Gen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
			this.cbo1090RX4Gen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cbo1090RX4Gen.Enabled = false;
			this.cbo1090RX4Gen.FormattingEnabled = true;
			this.cbo1090RX4Gen.Items.AddRange(new object[] {
            "Gen A",
            "Gen B",
            "Gen C",
            "Gen D",
            "Gen E",
            "Gen F"});
			this.cbo1090RX4Gen.Location = new System.Drawing.Point(84, 21);
			this.cbo1090RX4Gen.Name = "cbo1090RX4Gen";
			this.cbo1090RX4Gen.Size = new System.Drawing.Size(66, 22);
			this.cbo1090RX4Gen.TabIndex = 7;
			this.cbo1090RX4Gen.Tag = "3,4,Generator";
			this.cbo1090RX4Gen.SelectedIndexChanged += new System.EventHandler(this.cbo1090RX4Gen_SelectedIndexChanged);
			this.cbo1090RX4Gen.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.cbo1090RX4Path.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cbo1090RX4Path.Enabled = false;
			this.cbo1090RX4Path.FormattingEnabled = true;
			this.cbo1090RX4Path.Items.AddRange(new object[] {
            "T1",
            "T2",
            "T3",
            "T4",
            "B1",
            "B2",
            "B3",
            "B4"});
			this.cbo1090RX4Path.Location = new System.Drawing.Point(200, 21);
			this.cbo1090RX4Path.Name = "cbo1090RX4Path";
			this.cbo1090RX4Path.Size = new System.Drawing.Size(66, 22);
			this.cbo1090RX4Path.TabIndex = 3;
			this.cbo1090RX4Path.Tag = "3,4,Path";
			this.cbo1090RX4Path.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.num1090RX4Freq.DataBindings.Add(new System.Windows.Forms.Binding("Value", datasetSConfigs, "RX41090.Frequency", true));
			this.num1090RX4Freq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.num1090RX4Freq.Location = new System.Drawing.Point(355, 22);
			this.num1090RX4Freq.Name = "num1090RX4Freq";
			this.num1090RX4Freq.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.num1090RX4Freq.Range = new NationalInstruments.UI.Range(952D, 1223D);
			this.num1090RX4Freq.Size = new System.Drawing.Size(76, 21);
			this.num1090RX4Freq.TabIndex = 2;
			this.num1090RX4Freq.Tag = "3,3,Frequency";
			this.num1090RX4Freq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num1090RX4Freq.Value = 952D;
			this.num1090RX4Freq.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPortFreq_AfterChangeValue);
			this.num1090RX4Freq.EnabledChanged += new System.EventHandler(this.num1090RX4Freq_EnabledChanged);
			this.num1090RX4Freq.VisibleChanged += new System.EventHandler(this.num1090RX4Freq_VisibleChanged);
			
			this.lbl1090RX4Gen.AutoSize = true;
			this.lbl1090RX4Gen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX4Gen.Location = new System.Drawing.Point(10, 25);
			this.lbl1090RX4Gen.Name = "lbl1090RX4Gen";
			this.lbl1090RX4Gen.Size = new System.Drawing.Size(70, 14);
			this.lbl1090RX4Gen.TabIndex = 10;
			this.lbl1090RX4Gen.Text = "Generator :";
			
			this.lbl1090RX4Path.AutoSize = true;
			this.lbl1090RX4Path.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX4Path.Location = new System.Drawing.Point(156, 25);
			this.lbl1090RX4Path.Name = "lbl1090RX4Path";
			this.lbl1090RX4Path.Size = new System.Drawing.Size(40, 14);
			this.lbl1090RX4Path.TabIndex = 4;
			this.lbl1090RX4Path.Text = "Path :";
			
			this.lbl1090RX4Freq.AutoSize = true;
			this.lbl1090RX4Freq.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1090RX4Freq.Location = new System.Drawing.Point(279, 25);
			this.lbl1090RX4Freq.Name = "lbl1090RX4Freq";
			this.lbl1090RX4Freq.Size = new System.Drawing.Size(72, 14);
			this.lbl1090RX4Freq.TabIndex = 0;
			this.lbl1090RX4Freq.Text = "Frequency :";
			
			this.grp1030RX1.Controls.Add(this.txt1030RX1Path);
			this.grp1030RX1.Controls.Add(this.lbl1030RX1NA);
			this.grp1030RX1.Controls.Add(this.txt1030RX1Gen);
			this.grp1030RX1.Controls.Add(this.cbo1030RX1Gen);
			this.grp1030RX1.Controls.Add(this.cbo1030RX1Path);
			this.grp1030RX1.Controls.Add(this.num1030RX1Freq);
			this.grp1030RX1.Controls.Add(this.lbl1030RX1Gen);
			this.grp1030RX1.Controls.Add(this.lbl1030RX1Path);
			this.grp1030RX1.Controls.Add(this.lbl1030RX1Freq);
			this.grp1030RX1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grp1030RX1.Location = new System.Drawing.Point(11, 282);
			this.grp1030RX1.Name = "grp1030RX1";
			this.grp1030RX1.Size = new System.Drawing.Size(604, 58);
			this.grp1030RX1.TabIndex = 5;
			this.grp1030RX1.TabStop = false;
			this.grp1030RX1.Text = "1030 RX1";
			
			this.txt1030RX1Path.BackColor = System.Drawing.SystemColors.Control;
			this.txt1030RX1Path.Location = new System.Drawing.Point(200, 21);
			this.txt1030RX1Path.Name = "txt1030RX1Path";
			this.txt1030RX1Path.ReadOnly = true;
			this.txt1030RX1Path.Size = new System.Drawing.Size(66, 22);
			this.txt1030RX1Path.TabIndex = 1;
			this.txt1030RX1Path.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
			this.lbl1030RX1NA.AutoSize = true;
			this.lbl1030RX1NA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1030RX1NA.ForeColor = System.Drawing.Color.Red;
			this.lbl1030RX1NA.Location = new System.Drawing.Point(10, 25);
			this.lbl1030RX1NA.Name = "lbl1030RX1NA";
			this.lbl1030RX1NA.Size = new System.Drawing.Size(31, 14);
			this.lbl1030RX1NA.TabIndex = 15;
			this.lbl1030RX1NA.Text = "N/A";
			this.lbl1030RX1NA.Visible = false;
			this.lbl1030RX1NA.VisibleChanged += new System.EventHandler(this.lbl1030RX1NA_VisibleChanged);
			
			this.txt1030RX1Gen.BackColor = System.Drawing.SystemColors.Control;
			this.txt1030RX1Gen.Location = new System.Drawing.Point(84, 21);
			this.txt1030RX1Gen.Name = "txt1030RX1Gen";
			this.txt1030RX1Gen.ReadOnly = true;
			this.txt1030RX1Gen.Size = new System.Drawing.Size(66, 22);
			this.txt1030RX1Gen.TabIndex = 0;
			this.txt1030RX1Gen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
			this.cbo1030RX1Gen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cbo1030RX1Gen.Enabled = false;
			this.cbo1030RX1Gen.FormattingEnabled = true;
			this.cbo1030RX1Gen.Items.AddRange(new object[] {
            "Gen A",
            "Gen B",
            "Gen C",
            "Gen D",
            "Gen E",
            "Gen F"});
			this.cbo1030RX1Gen.Location = new System.Drawing.Point(84, 21);
			this.cbo1030RX1Gen.Name = "cbo1030RX1Gen";
			this.cbo1030RX1Gen.Size = new System.Drawing.Size(66, 22);
			this.cbo1030RX1Gen.TabIndex = 7;
			this.cbo1030RX1Gen.Tag = "4,5,SRiseFall";
			this.cbo1030RX1Gen.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.cbo1030RX1Path.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cbo1030RX1Path.Enabled = false;
			this.cbo1030RX1Path.FormattingEnabled = true;
			this.cbo1030RX1Path.Items.AddRange(new object[] {
            "T1",
            "T2",
            "T3",
            "T4",
            "B1",
            "B2",
            "B3",
            "B4"});
			this.cbo1030RX1Path.Location = new System.Drawing.Point(200, 21);
			this.cbo1030RX1Path.Name = "cbo1030RX1Path";
			this.cbo1030RX1Path.Size = new System.Drawing.Size(66, 22);
			this.cbo1030RX1Path.TabIndex = 3;
			this.cbo1030RX1Path.Tag = "4,5,Path";
			this.cbo1030RX1Path.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.num1030RX1Freq.DataBindings.Add(new System.Windows.Forms.Binding("Value", datasetSConfigs, "RX11030.Frequency", true));
			this.num1030RX1Freq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.num1030RX1Freq.Location = new System.Drawing.Point(355, 22);
			this.num1030RX1Freq.Name = "num1030RX1Freq";
			this.num1030RX1Freq.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.num1030RX1Freq.Range = new NationalInstruments.UI.Range(952D, 1223D);
			this.num1030RX1Freq.Size = new System.Drawing.Size(76, 21);
			this.num1030RX1Freq.TabIndex = 2;
			this.num1030RX1Freq.Tag = "6,6,Frequency";
			this.num1030RX1Freq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num1030RX1Freq.Value = 952D;
			this.num1030RX1Freq.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPortFreq_AfterChangeValue);
			this.num1030RX1Freq.EnabledChanged += new System.EventHandler(this.num1030RX1Freq_EnabledChanged);
			this.num1030RX1Freq.VisibleChanged += new System.EventHandler(this.num1030RX1Freq_VisibleChanged);
			
			this.lbl1030RX1Gen.AutoSize = true;
			this.lbl1030RX1Gen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1030RX1Gen.Location = new System.Drawing.Point(10, 25);
			this.lbl1030RX1Gen.Name = "lbl1030RX1Gen";
			this.lbl1030RX1Gen.Size = new System.Drawing.Size(70, 14);
			this.lbl1030RX1Gen.TabIndex = 10;
			this.lbl1030RX1Gen.Text = "Generator :";
			
			this.lbl1030RX1Path.AutoSize = true;
			this.lbl1030RX1Path.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1030RX1Path.Location = new System.Drawing.Point(156, 25);
			this.lbl1030RX1Path.Name = "lbl1030RX1Path";
			this.lbl1030RX1Path.Size = new System.Drawing.Size(40, 14);
			this.lbl1030RX1Path.TabIndex = 4;
			this.lbl1030RX1Path.Text = "Path :";
			
			this.lbl1030RX1Freq.AutoSize = true;
			this.lbl1030RX1Freq.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1030RX1Freq.Location = new System.Drawing.Point(279, 25);
			this.lbl1030RX1Freq.Name = "lbl1030RX1Freq";
			this.lbl1030RX1Freq.Size = new System.Drawing.Size(72, 14);
			this.lbl1030RX1Freq.TabIndex = 0;
			this.lbl1030RX1Freq.Text = "Frequency :";
			
			this.grpUATRX1.Controls.Add(this.txtUATRX1Path);
			this.grpUATRX1.Controls.Add(this.lblUATRX1NA);
			this.grpUATRX1.Controls.Add(this.txtUATRX1Gen);
			this.grpUATRX1.Controls.Add(this.cboUATRX1Gen);
			this.grpUATRX1.Controls.Add(this.cboUATRX1Path);
			this.grpUATRX1.Controls.Add(this.numUATRX1Freq);
			this.grpUATRX1.Controls.Add(this.lblUATRX1Gen);
			this.grpUATRX1.Controls.Add(this.lblUATRX1Path);
			this.grpUATRX1.Controls.Add(this.lblUATRX1Freq);
			this.grpUATRX1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpUATRX1.Location = new System.Drawing.Point(11, 350);
			this.grpUATRX1.Name = "grpUATRX1";
			this.grpUATRX1.Size = new System.Drawing.Size(604, 58);
			this.grpUATRX1.TabIndex = 6;
			this.grpUATRX1.TabStop = false;
			this.grpUATRX1.Text = "UAT RX1";
			
			this.txtUATRX1Path.AcceptsReturn = true;
			this.txtUATRX1Path.BackColor = System.Drawing.SystemColors.Control;
			this.txtUATRX1Path.Location = new System.Drawing.Point(200, 21);
			this.txtUATRX1Path.Name = "txtUATRX1Path";
			this.txtUATRX1Path.ReadOnly = true;
			this.txtUATRX1Path.Size = new System.Drawing.Size(66, 22);
			this.txtUATRX1Path.TabIndex = 1;
			this.txtUATRX1Path.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
			this.lblUATRX1NA.AutoSize = true;
			this.lblUATRX1NA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUATRX1NA.ForeColor = System.Drawing.Color.Red;
			this.lblUATRX1NA.Location = new System.Drawing.Point(10, 25);
			this.lblUATRX1NA.Name = "lblUATRX1NA";
			this.lblUATRX1NA.Size = new System.Drawing.Size(31, 14);
			this.lblUATRX1NA.TabIndex = 15;
			this.lblUATRX1NA.Text = "N/A";
			this.lblUATRX1NA.Visible = false;
			this.lblUATRX1NA.VisibleChanged += new System.EventHandler(this.lblUATRX1NA_VisibleChanged);
			
			this.txtUATRX1Gen.BackColor = System.Drawing.SystemColors.Control;
			this.txtUATRX1Gen.Location = new System.Drawing.Point(84, 21);
			this.txtUATRX1Gen.Name = "txtUATRX1Gen";
			this.txtUATRX1Gen.ReadOnly = true;
			this.txtUATRX1Gen.Size = new System.Drawing.Size(66, 22);
			this.txtUATRX1Gen.TabIndex = 0;
			this.txtUATRX1Gen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
			this.cboUATRX1Gen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cboUATRX1Gen.Enabled = false;
			this.cboUATRX1Gen.FormattingEnabled = true;
			this.cboUATRX1Gen.Items.AddRange(new object[] {
            "Gen A",
            "Gen B",
            "Gen C",
            "Gen D",
            "Gen E",
            "Gen F"});
			this.cboUATRX1Gen.Location = new System.Drawing.Point(84, 21);
			this.cboUATRX1Gen.Name = "cboUATRX1Gen";
			this.cboUATRX1Gen.Size = new System.Drawing.Size(66, 22);
			this.cboUATRX1Gen.TabIndex = 7;
			this.cboUATRX1Gen.Tag = "5,6,Generator";
			this.cboUATRX1Gen.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.cboUATRX1Path.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cboUATRX1Path.Enabled = false;
			this.cboUATRX1Path.FormattingEnabled = true;
			this.cboUATRX1Path.Items.AddRange(new object[] {
            "T1",
			"T2",
			"T3",
			"T4",
			"B1",
			"B2",
			"B3",
			"B4"});
			this.cboUATRX1Path.Location = new System.Drawing.Point(200, 21);
			this.cboUATRX1Path.Name = "cboUATRX1Path";
			this.cboUATRX1Path.Size = new System.Drawing.Size(66, 22);
			this.cboUATRX1Path.TabIndex = 3;
			this.cboUATRX1Path.Tag = "5,6,Path";
			this.cboUATRX1Path.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.numUATRX1Freq.DataBindings.Add(new System.Windows.Forms.Binding("Value", datasetSConfigs, "UATRX1.Frequency", true));
			this.numUATRX1Freq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numUATRX1Freq.Location = new System.Drawing.Point(355, 22);
			this.numUATRX1Freq.Name = "numUATRX1Freq";
			this.numUATRX1Freq.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.numUATRX1Freq.Range = new NationalInstruments.UI.Range(952D, 1223D);
			this.numUATRX1Freq.Size = new System.Drawing.Size(76, 21);
			this.numUATRX1Freq.TabIndex = 2;
			this.numUATRX1Freq.Tag = "4,4,Frequency";
			this.numUATRX1Freq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numUATRX1Freq.Value = 952D;
			this.numUATRX1Freq.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPortFreq_AfterChangeValue);
			this.numUATRX1Freq.EnabledChanged += new System.EventHandler(this.numUATRX1Freq_EnabledChanged);
			this.numUATRX1Freq.VisibleChanged += new System.EventHandler(this.numUATRX1Freq_VisibleChanged);
			
			this.lblUATRX1Gen.AutoSize = true;
			this.lblUATRX1Gen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUATRX1Gen.Location = new System.Drawing.Point(10, 25);
			this.lblUATRX1Gen.Name = "lblUATRX1Gen";
			this.lblUATRX1Gen.Size = new System.Drawing.Size(70, 14);
			this.lblUATRX1Gen.TabIndex = 10;
			this.lblUATRX1Gen.Text = "Generator :";
			
			this.lblUATRX1Path.AutoSize = true;
			this.lblUATRX1Path.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUATRX1Path.Location = new System.Drawing.Point(156, 25);
			this.lblUATRX1Path.Name = "lblUATRX1Path";
			this.lblUATRX1Path.Size = new System.Drawing.Size(40, 14);
			this.lblUATRX1Path.TabIndex = 4;
			this.lblUATRX1Path.Text = "Path :";
			
			this.lblUATRX1Freq.AutoSize = true;
			this.lblUATRX1Freq.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUATRX1Freq.Location = new System.Drawing.Point(279, 25);
			this.lblUATRX1Freq.Name = "lblUATRX1Freq";
			this.lblUATRX1Freq.Size = new System.Drawing.Size(72, 14);
			this.lblUATRX1Freq.TabIndex = 0;
			this.lblUATRX1Freq.Text = "Frequency :";
			
			this.grpUATRX2.Controls.Add(this.txtUATRX2Path);
			this.grpUATRX2.Controls.Add(this.lblUATRX2NA);
			this.grpUATRX2.Controls.Add(this.txtUATRX2Gen);
			this.grpUATRX2.Controls.Add(this.cboUATRX2Gen);
			this.grpUATRX2.Controls.Add(this.cboUATRX2Path);
			this.grpUATRX2.Controls.Add(this.numUATRX2Freq);
			this.grpUATRX2.Controls.Add(this.lblUATRX2Gen);
			this.grpUATRX2.Controls.Add(this.lblUATRX2Path);
			this.grpUATRX2.Controls.Add(this.lblUATRX2Freq);
			this.grpUATRX2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpUATRX2.Location = new System.Drawing.Point(11, 418);
			this.grpUATRX2.Name = "grpUATRX2";
			this.grpUATRX2.Size = new System.Drawing.Size(604, 58);
			this.grpUATRX2.TabIndex = 7;
			this.grpUATRX2.TabStop = false;
			this.grpUATRX2.Text = "UAT RX2";
			
			this.txtUATRX2Path.BackColor = System.Drawing.SystemColors.Control;
			this.txtUATRX2Path.Location = new System.Drawing.Point(200, 21);
			this.txtUATRX2Path.Name = "txtUATRX2Path";
			this.txtUATRX2Path.ReadOnly = true;
			this.txtUATRX2Path.Size = new System.Drawing.Size(66, 22);
			this.txtUATRX2Path.TabIndex = 1;
			this.txtUATRX2Path.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
			this.lblUATRX2NA.AutoSize = true;
			this.lblUATRX2NA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUATRX2NA.ForeColor = System.Drawing.Color.Red;
			this.lblUATRX2NA.Location = new System.Drawing.Point(10, 25);
			this.lblUATRX2NA.Name = "lblUATRX2NA";
			this.lblUATRX2NA.Size = new System.Drawing.Size(31, 14);
			this.lblUATRX2NA.TabIndex = 15;
			this.lblUATRX2NA.Text = "N/A";
			this.lblUATRX2NA.Visible = false;
			this.lblUATRX2NA.VisibleChanged += new System.EventHandler(this.lblUATRX2NA_VisibleChanged);
			
			this.txtUATRX2Gen.BackColor = System.Drawing.SystemColors.Control;
			this.txtUATRX2Gen.Location = new System.Drawing.Point(84, 21);
			this.txtUATRX2Gen.Name = "txtUATRX2Gen";
			this.txtUATRX2Gen.ReadOnly = true;
			this.txtUATRX2Gen.Size = new System.Drawing.Size(66, 22);
			this.txtUATRX2Gen.TabIndex = 0;
			this.txtUATRX2Gen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
			this.cboUATRX2Gen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cboUATRX2Gen.Enabled = false;
			this.cboUATRX2Gen.FormattingEnabled = true;
			this.cboUATRX2Gen.Items.AddRange(new object[] {
            "Gen A",
            "Gen B",
            "Gen C",
            "Gen D",
            "Gen E",
            "Gen F"});
			this.cboUATRX2Gen.Location = new System.Drawing.Point(84, 21);
			this.cboUATRX2Gen.Name = "cboUATRX2Gen";
			this.cboUATRX2Gen.Size = new System.Drawing.Size(66, 22);
			this.cboUATRX2Gen.TabIndex = 7;
			this.cboUATRX2Gen.Tag = "6,7,Generator";
			this.cboUATRX2Gen.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.cboUATRX2Path.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cboUATRX2Path.Enabled = false;
			this.cboUATRX2Path.FormattingEnabled = true;
			this.cboUATRX2Path.Items.AddRange(new object[] {
            "T1",
            "T2",
            "T3",
            "T4",
            "B1",
            "B2",
            "B3",
            "B4"});
			this.cboUATRX2Path.Location = new System.Drawing.Point(200, 21);
			this.cboUATRX2Path.Name = "cboUATRX2Path";
			this.cboUATRX2Path.Size = new System.Drawing.Size(66, 22);
			this.cboUATRX2Path.TabIndex = 3;
			this.cboUATRX2Path.Tag = "6,7,Path";
			this.cboUATRX2Path.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			
			this.numUATRX2Freq.DataBindings.Add(new System.Windows.Forms.Binding("Value", datasetSConfigs, "UATRX2.Frequency", true));
			this.numUATRX2Freq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numUATRX2Freq.Location = new System.Drawing.Point(355, 22);
			this.numUATRX2Freq.Name = "numUATRX2Freq";
			this.numUATRX2Freq.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.numUATRX2Freq.Range = new NationalInstruments.UI.Range(952D, 1223D);
			this.numUATRX2Freq.Size = new System.Drawing.Size(76, 21);
			this.numUATRX2Freq.TabIndex = 2;
			this.numUATRX2Freq.Tag = "5,5,Frequency";
			this.numUATRX2Freq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numUATRX2Freq.Value = 952D;
			this.numUATRX2Freq.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPortFreq_AfterChangeValue);
			this.numUATRX2Freq.EnabledChanged += new System.EventHandler(this.numUATRX2Freq_EnabledChanged);
			this.numUATRX2Freq.VisibleChanged += new System.EventHandler(this.numUATRX2Freq_VisibleChanged);
			
			this.lblUATRX2Gen.AutoSize = true;
			this.lblUATRX2Gen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUATRX2Gen.Location = new System.Drawing.Point(10, 25);
			this.lblUATRX2Gen.Name = "lblUATRX2Gen";
			this.lblUATRX2Gen.Size = new System.Drawing.Size(70, 14);
			this.lblUATRX2Gen.TabIndex = 10;
			this.lblUATRX2Gen.Text = "Generator :";
			
			this.lblUATRX2Path.AutoSize = true;
			this.lblUATRX2Path.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUATRX2Path.Location = new System.Drawing.Point(156, 25);
			this.lblUATRX2Path.Name = "lblUATRX2Path";
			this.lblUATRX2Path.Size = new System.Drawing.Size(40, 14);
			this.lblUATRX2Path.TabIndex = 4;
			this.lblUATRX2Path.Text = "Path :";
			
			this.lblUATRX2Freq.AutoSize = true;
			this.lblUATRX2Freq.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUATRX2Freq.Location = new System.Drawing.Point(279, 25);
			this.lblUATRX2Freq.Name = "lblUATRX2Freq";
			this.lblUATRX2Freq.Size = new System.Drawing.Size(72, 14);
			this.lblUATRX2Freq.TabIndex = 0;
			this.lblUATRX2Freq.Text = "Frequency :";
			
			this.cboSConfigs.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", datasetSConfigs, "Configuration.Name", true));
			this.cboSConfigs.Enabled = false;
			this.cboSConfigs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboSConfigs.FormattingEnabled = true;
			this.cboSConfigs.Items.AddRange(new object[] {
            "Configuration 1",
            "Configuration 2",
            "Configuration 3",
            "Configuration 4",
            "Configuration 5",
            "Configuration 6",
            "Configuration 7",
            "Configuration 8",
            "Configuration 9",
            "Configuration 10"});
			this.cboSConfigs.Location = new System.Drawing.Point(3, 659);
			this.cboSConfigs.Name = "cboSConfigs";
			this.cboSConfigs.Size = new System.Drawing.Size(58, 22);
			this.cboSConfigs.TabIndex = 0;
			this.cboSConfigs.Tag = "Name,7,Name";
			this.cboSConfigs.SelectedIndexChanged += new System.EventHandler(this.cboSConfigs_SelectedIndexChanged);
			this.cboSConfigs.KeyPress += new KeyPressEventHandler(this.cbo_KeyPress);
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.cboSConfigs);
			this.Controls.Add(this.grpUATRX2);
			this.Controls.Add(this.grpUATRX1);
			this.Controls.Add(this.grp1030RX1);
			this.Controls.Add(this.grp1090RX4);
			this.Controls.Add(this.grp1090RX3);
			this.Controls.Add(this.grp1090RX2);
			this.Controls.Add(this.grp1090RX1);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TPGESConfigs";
			this.Size = new System.Drawing.Size(629, 684);
			this.grp1090RX1.ResumeLayout(false);
			this.grp1090RX1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.datasetSConfigs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTblSignalA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTblSignalB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTblSignalC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTblSignalD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTblSignalE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTblSignalF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num1090RX1Freq)).EndInit();
			this.grp1090RX2.ResumeLayout(false);
			this.grp1090RX2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num1090RX2Freq)).EndInit();
			this.grp1090RX3.ResumeLayout(false);
			this.grp1090RX3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num1090RX3Freq)).EndInit();
			this.grp1090RX4.ResumeLayout(false);
			this.grp1090RX4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num1090RX4Freq)).EndInit();
			this.grp1030RX1.ResumeLayout(false);
			this.grp1030RX1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num1030RX1Freq)).EndInit();
			this.grpUATRX1.ResumeLayout(false);
			this.grpUATRX1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUATRX1Freq)).EndInit();
			this.grpUATRX2.ResumeLayout(false);
			this.grpUATRX2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUATRX2Freq)).EndInit();
			this.ResumeLayout(false);
        }
    }
}
