using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Windows.Forms;
using TPGEUtilities;

namespace AlvaLor
{
    public partial class TPGEModeSPulse : System.Windows.Forms.UserControl
    {
        private IContainer components = null;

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
            this.lblReplyNSecs = new System.Windows.Forms.Label();
            this.lblC2 = new System.Windows.Forms.Label();
            this.lblA1 = new System.Windows.Forms.Label();
            this.lblC1 = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.lblEnable = new System.Windows.Forms.Label();
            this.lblDeltaAmplitude = new System.Windows.Forms.Label();
            this.lblDeltaPos = new System.Windows.Forms.Label();
            this.lblDeltaWidth = new System.Windows.Forms.Label();
            this.lblPulse = new System.Windows.Forms.Label();
            this.dataSetModeSPulse = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn68 = new System.Data.DataColumn();
            this.dataColumn69 = new System.Data.DataColumn();
            this.dataColumn72 = new System.Data.DataColumn();
            this.dataColumn73 = new System.Data.DataColumn();
            this.dataColumn74 = new System.Data.DataColumn();
            this.dataColumn81 = new System.Data.DataColumn();
            this.dataColumn83 = new System.Data.DataColumn();
            this.dataColumn85 = new System.Data.DataColumn();
            this.dataColumn86 = new System.Data.DataColumn();
            this.dataColumn87 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.cboTxID = new System.Windows.Forms.ComboBox();
            this.lblTxID = new System.Windows.Forms.Label();
            this.numReply = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblReply = new System.Windows.Forms.Label();
            this.numP1Width = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numP1Pos = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numP1Pwr = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkP1OnOff = new System.Windows.Forms.CheckBox();
            this.numP2Width = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numP2Pos = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numP2Pwr = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkP2OnOff = new System.Windows.Forms.CheckBox();
            this.numP3Width = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numP3Pos = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numP3Pwr = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkP3OnOff = new System.Windows.Forms.CheckBox();
            this.numP4Width = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numP4Pos = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numP4Pwr = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkP4OnOff = new System.Windows.Forms.CheckBox();
            this.lblRiseFallNSecs = new System.Windows.Forms.Label();
            this.cboRiseFall = new System.Windows.Forms.ComboBox();
            this.lblRiseFall = new System.Windows.Forms.Label();
            this.cmdReset = new System.Windows.Forms.Button();
            this.chkDummy = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetModeSPulse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1Pos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1Pwr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2Pos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2Pwr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3Pos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3Pwr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4Pos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4Pwr)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReplyNSecs
            // 
            this.lblReplyNSecs.AutoSize = true;
            this.lblReplyNSecs.Location = new System.Drawing.Point(321, 841);
            this.lblReplyNSecs.Name = "lblReplyNSecs";
            this.lblReplyNSecs.Size = new System.Drawing.Size(37, 14);
            this.lblReplyNSecs.TabIndex = 234;
            this.lblReplyNSecs.Text = "nsecs";
            // 
            // lblC2
            // 
            this.lblC2.AutoSize = true;
            this.lblC2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblC2.Location = new System.Drawing.Point(47, 231);
            this.lblC2.Name = "lblC2";
            this.lblC2.Size = new System.Drawing.Size(23, 14);
            this.lblC2.TabIndex = 231;
            this.lblC2.Text = "P4";
            // 
            // lblA1
            // 
            this.lblA1.AutoSize = true;
            this.lblA1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblA1.Location = new System.Drawing.Point(47, 200);
            this.lblA1.Name = "lblA1";
            this.lblA1.Size = new System.Drawing.Size(23, 14);
            this.lblA1.TabIndex = 230;
            this.lblA1.Text = "P3";
            // 
            // lblC1
            // 
            this.lblC1.AutoSize = true;
            this.lblC1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblC1.Location = new System.Drawing.Point(47, 169);
            this.lblC1.Name = "lblC1";
            this.lblC1.Size = new System.Drawing.Size(23, 14);
            this.lblC1.TabIndex = 229;
            this.lblC1.Text = "P2";
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF1.Location = new System.Drawing.Point(47, 138);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(23, 14);
            this.lblF1.TabIndex = 228;
            this.lblF1.Text = "P1";
            // 
            // lblEnable
            // 
            this.lblEnable.AutoSize = true;
            this.lblEnable.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnable.Location = new System.Drawing.Point(558, 110);
            this.lblEnable.Name = "lblEnable";
            this.lblEnable.Size = new System.Drawing.Size(47, 14);
            this.lblEnable.TabIndex = 227;
            this.lblEnable.Text = "Enable";
            // 
            // lblDeltaAmplitude
            // 
            this.lblDeltaAmplitude.AutoSize = true;
            this.lblDeltaAmplitude.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeltaAmplitude.Location = new System.Drawing.Point(400, 110);
            this.lblDeltaAmplitude.Name = "lblDeltaAmplitude";
            this.lblDeltaAmplitude.Size = new System.Drawing.Size(136, 14);
            this.lblDeltaAmplitude.TabIndex = 226;
            this.lblDeltaAmplitude.Text = "Delta Amplitude (db)";
            // 
            // lblDeltaPos
            // 
            this.lblDeltaPos.AutoSize = true;
            this.lblDeltaPos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeltaPos.Location = new System.Drawing.Point(247, 110);
            this.lblDeltaPos.Name = "lblDeltaPos";
            this.lblDeltaPos.Size = new System.Drawing.Size(140, 14);
            this.lblDeltaPos.TabIndex = 225;
            this.lblDeltaPos.Text = "Delta Position (nsecs)";
            // 
            // lblDeltaWidth
            // 
            this.lblDeltaWidth.AutoSize = true;
            this.lblDeltaWidth.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeltaWidth.Location = new System.Drawing.Point(105, 110);
            this.lblDeltaWidth.Name = "lblDeltaWidth";
            this.lblDeltaWidth.Size = new System.Drawing.Size(127, 14);
            this.lblDeltaWidth.TabIndex = 224;
            this.lblDeltaWidth.Text = "Delta Width (nsecs)";
            // 
            // lblPulse
            // 
            this.lblPulse.AutoSize = true;
            this.lblPulse.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPulse.Location = new System.Drawing.Point(41, 110);
            this.lblPulse.Name = "lblPulse";
            this.lblPulse.Size = new System.Drawing.Size(39, 14);
            this.lblPulse.TabIndex = 223;
            this.lblPulse.Text = "Pulse";
            // 
            // dataSetModeSPulse
            // 
            this.dataSetModeSPulse.DataSetName = "NewDataSet";
            this.dataSetModeSPulse.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn68,
            this.dataColumn69,
            this.dataColumn72,
            this.dataColumn73,
            this.dataColumn74,
            this.dataColumn81,
            this.dataColumn83,
            this.dataColumn85,
            this.dataColumn86,
            this.dataColumn87,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn68
            // 
            this.dataColumn68.Caption = "Tx Channel";
            this.dataColumn68.ColumnName = "TxId";
            this.dataColumn68.DefaultValue = "Gen B";
            // 
            // dataColumn69
            // 
            this.dataColumn69.ColumnName = "Reply";
            this.dataColumn69.DataType = typeof(short);
            this.dataColumn69.DefaultValue = ((short)(0));
            // 
            // dataColumn72
            // 
            this.dataColumn72.Caption = "P1 Delta Width (nsecs)";
            this.dataColumn72.ColumnName = "P1Width";
            this.dataColumn72.DataType = typeof(short);
            this.dataColumn72.DefaultValue = ((short)(0));
            // 
            // dataColumn73
            // 
            this.dataColumn73.Caption = "P1 Delta Position (nsecs)";
            this.dataColumn73.ColumnName = "P1Pos";
            this.dataColumn73.DataType = typeof(short);
            this.dataColumn73.DefaultValue = ((short)(0));
            // 
            // dataColumn74
            // 
            this.dataColumn74.Caption = "P1 Delta Amplitude (db)";
            this.dataColumn74.ColumnName = "P1Pwr";
            this.dataColumn74.DataType = typeof(short);
            this.dataColumn74.DefaultValue = ((short)(0));
            // 
            // dataColumn81
            // 
            this.dataColumn81.Caption = "P1 Enable";
            this.dataColumn81.ColumnName = "P1OnOff";
            this.dataColumn81.DataType = typeof(bool);
            this.dataColumn81.DefaultValue = false;
            // 
            // dataColumn83
            // 
            this.dataColumn83.Caption = "P2 Delta Width (nsecs)";
            this.dataColumn83.ColumnName = "P2Width";
            this.dataColumn83.DataType = typeof(short);
            this.dataColumn83.DefaultValue = ((short)(0));
            // 
            // dataColumn85
            // 
            this.dataColumn85.Caption = "P2 Delta Position (nsecs)";
            this.dataColumn85.ColumnName = "P2Pos";
            this.dataColumn85.DataType = typeof(short);
            this.dataColumn85.DefaultValue = ((short)(0));
            // 
            // dataColumn86
            // 
            this.dataColumn86.Caption = "P2 Delta Amplitude (db)";
            this.dataColumn86.ColumnName = "P2Pwr";
            this.dataColumn86.DataType = typeof(short);
            this.dataColumn86.DefaultValue = ((short)(0));
            // 
            // dataColumn87
            // 
            this.dataColumn87.Caption = "P2 Enable";
            this.dataColumn87.ColumnName = "P2OnOff";
            this.dataColumn87.DataType = typeof(bool);
            this.dataColumn87.DefaultValue = false;
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "P3 Delta Width (nsecs)";
            this.dataColumn1.ColumnName = "P3Width";
            this.dataColumn1.DataType = typeof(short);
            this.dataColumn1.DefaultValue = ((short)(0));
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "P3 Delta Position (nsecs)";
            this.dataColumn2.ColumnName = "P3Pos";
            this.dataColumn2.DataType = typeof(short);
            this.dataColumn2.DefaultValue = ((short)(0));
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "P3 Delta Amplitude (db)";
            this.dataColumn3.ColumnName = "P3Pwr";
            this.dataColumn3.DataType = typeof(short);
            this.dataColumn3.DefaultValue = ((short)(0));
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "P3 Enable";
            this.dataColumn4.ColumnName = "P3OnOff";
            this.dataColumn4.DataType = typeof(bool);
            this.dataColumn4.DefaultValue = false;
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "P4 Delta Width (nsecs)";
            this.dataColumn5.ColumnName = "P4Width";
            this.dataColumn5.DataType = typeof(short);
            this.dataColumn5.DefaultValue = ((short)(0));
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "P4 Delta Position (nsecs)";
            this.dataColumn6.ColumnName = "P4Pos";
            this.dataColumn6.DataType = typeof(short);
            this.dataColumn6.DefaultValue = ((short)(0));
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "P4 Delta Amplitude (db)";
            this.dataColumn7.ColumnName = "P4Pwr";
            this.dataColumn7.DataType = typeof(short);
            this.dataColumn7.DefaultValue = ((short)(0));
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "P4 Enable";
            this.dataColumn8.ColumnName = "P4OnOff";
            this.dataColumn8.DataType = typeof(bool);
            this.dataColumn8.DefaultValue = false;
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "Rise/Fall";
            this.dataColumn9.ColumnName = "RiseFall";
            this.dataColumn9.DefaultValue = "50/50";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Reset";
            this.dataColumn10.DefaultValue = "Reset";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn20,
            this.dataColumn22});
            this.dataTable2.TableName = "Visible";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "P1Pwr";
            this.dataColumn11.DataType = typeof(bool);
            this.dataColumn11.DefaultValue = true;
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "P1GenPwr";
            this.dataColumn12.DataType = typeof(bool);
            this.dataColumn12.DefaultValue = false;
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "P2Pwr";
            this.dataColumn13.DataType = typeof(bool);
            this.dataColumn13.DefaultValue = true;
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "P2GenPwr";
            this.dataColumn14.DataType = typeof(bool);
            this.dataColumn14.DefaultValue = false;
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "P3Pwr";
            this.dataColumn15.DataType = typeof(bool);
            this.dataColumn15.DefaultValue = true;
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "P3GenPwr";
            this.dataColumn16.DataType = typeof(bool);
            this.dataColumn16.DefaultValue = false;
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "P4Pwr";
            this.dataColumn17.DataType = typeof(bool);
            this.dataColumn17.DefaultValue = true;
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "P4GenPwr";
            this.dataColumn18.DataType = typeof(bool);
            this.dataColumn18.DefaultValue = false;
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "Generator";
            this.dataColumn20.DataType = typeof(bool);
            this.dataColumn20.DefaultValue = true;
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "DeltaAmplitude";
            this.dataColumn22.DataType = typeof(bool);
            this.dataColumn22.DefaultValue = true;
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn19,
            this.dataColumn21});
            this.dataTable3.TableName = "Enable";
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "RiseFall";
            this.dataColumn19.DataType = typeof(bool);
            this.dataColumn19.DefaultValue = true;
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "Generator";
            this.dataColumn21.DataType = typeof(bool);
            this.dataColumn21.DefaultValue = true;
            // 
            // cboTxID
            // 
            this.cboTxID.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetModeSPulse, "Display.TxId", true));
            this.cboTxID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTxID.FormattingEnabled = true;
            this.cboTxID.Items.AddRange(new object[] {
            "Gen B",
            "Gen C",
            "Gen D"});
            this.cboTxID.Location = new System.Drawing.Point(126, 30);
            this.cboTxID.Name = "cboTxID";
            this.cboTxID.Size = new System.Drawing.Size(140, 22);
            this.cboTxID.TabIndex = 1;
            this.cboTxID.Tag = "TxId,0,TxId";
            this.cboTxID.SelectedIndexChanged += new System.EventHandler(this.cboTxID_SelectedIndexChanged);
            this.cboTxID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // lblTxID
            // 
            this.lblTxID.AutoSize = true;
            this.lblTxID.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblTxID.Location = new System.Drawing.Point(46, 34);
            this.lblTxID.Name = "lblTxID";
            this.lblTxID.Size = new System.Drawing.Size(76, 14);
            this.lblTxID.TabIndex = 200;
            this.lblTxID.Text = "Tx Channel :";
            // 
            // numReply
            // 
            this.numReply.BackColor = System.Drawing.SystemColors.Control;
            this.numReply.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetModeSPulse, "Display.Reply", true));
            this.numReply.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numReply.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numReply.InteractionMode = NumericEditInteractionModes.Indicator;
            this.numReply.Location = new System.Drawing.Point(177, 836);
            this.numReply.Name = "numReply";
            this.numReply.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numReply.Size = new System.Drawing.Size(140, 22);
            this.numReply.TabIndex = 240;
            this.numReply.Tag = "Reply,0,Reply";
            this.numReply.TextAlign = HorizontalAlignment.Center;
            this.numReply.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numReply_AfterChangeValue);
            // 
            // lblReply
            // 
            this.lblReply.AutoSize = true;
            this.lblReply.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblReply.Location = new System.Drawing.Point(96, 840);
            this.lblReply.Name = "lblReply";
            this.lblReply.Size = new System.Drawing.Size(44, 14);
            this.lblReply.TabIndex = 202;
            this.lblReply.Text = "Reply :";
            // 
            // numP1Width
            // 
            this.numP1Width.CoercionInterval = 25;
            this.numP1Width.CoercionIntervalBase = 25D;
            this.numP1Width.CoercionMode = NumericCoercionMode.ToInterval;
            this.numP1Width.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetModeSPulse, "Display.P1Width", true));
            this.numP1Width.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP1Width.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP1Width.Location = new System.Drawing.Point(110, 134);
            this.numP1Width.Name = "numP1Width";
            this.numP1Width.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP1Width.Range = new Range(-400D, 400D);
            this.numP1Width.Size = new System.Drawing.Size(90, 22);
            this.numP1Width.TabIndex = 3;
            this.numP1Width.Tag = "1,0,P1Width";
            this.numP1Width.TextAlign = HorizontalAlignment.Center;
            this.numP1Width.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMSPWidth_AfterChangeValue);
            // 
            // numP1Pos
            // 
            this.numP1Pos.CoercionInterval = 25;
            this.numP1Pos.CoercionIntervalBase = 25D;
            this.numP1Pos.CoercionMode = NumericCoercionMode.ToInterval;
            this.numP1Pos.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetModeSPulse, "Display.P1Pos", true));
            this.numP1Pos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP1Pos.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP1Pos.Location = new System.Drawing.Point(263, 134);
            this.numP1Pos.Name = "numP1Pos";
            this.numP1Pos.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP1Pos.Range = new Range(0D, 1000D);
            this.numP1Pos.Size = new System.Drawing.Size(90, 22);
            this.numP1Pos.TabIndex = 4;
            this.numP1Pos.Tag = "1,0,P1Pos";
            this.numP1Pos.TextAlign = HorizontalAlignment.Center;
            this.numP1Pos.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMSPPos_AfterChangeValue);
            // 
            // numP1Pwr
            // 
            this.numP1Pwr.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetModeSPulse, "Display.P1Pwr", true));
            this.numP1Pwr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP1Pwr.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP1Pwr.Location = new System.Drawing.Point(413, 134);
            this.numP1Pwr.Name = "numP1Pwr";
            this.numP1Pwr.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP1Pwr.Range = new Range(-1D, 0D);
            this.numP1Pwr.Size = new System.Drawing.Size(90, 22);
            this.numP1Pwr.TabIndex = 5;
            this.numP1Pwr.Tag = "1,0,P1Pwr";
            this.numP1Pwr.TextAlign = HorizontalAlignment.Center;
            this.numP1Pwr.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMSPPwr_AfterChangeValue);
            this.numP1Pwr.VisibleChanged += new System.EventHandler(this.numPwr_VisibleChanged);
            // 
            // chkP1OnOff
            // 
            this.chkP1OnOff.AutoSize = true;
            this.chkP1OnOff.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetModeSPulse, "Display.P1OnOff", true));
            this.chkP1OnOff.Location = new System.Drawing.Point(571, 138);
            this.chkP1OnOff.Name = "chkP1OnOff";
            this.chkP1OnOff.Size = new System.Drawing.Size(15, 14);
            this.chkP1OnOff.TabIndex = 6;
            this.chkP1OnOff.Tag = "1,0,P1OnOff";
            this.chkP1OnOff.UseVisualStyleBackColor = true;
            this.chkP1OnOff.CheckedChanged += new System.EventHandler(this.chkMSPOnOff_CheckedChanged);
            // 
            // numP2Width
            // 
            this.numP2Width.CoercionInterval = 25;
            this.numP2Width.CoercionIntervalBase = 25D;
            this.numP2Width.CoercionMode = NumericCoercionMode.ToInterval;
            this.numP2Width.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetModeSPulse, "Display.P2Width", true));
            this.numP2Width.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP2Width.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP2Width.Location = new System.Drawing.Point(110, 165);
            this.numP2Width.Name = "numP2Width";
            this.numP2Width.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP2Width.Range = new Range(-400D, 400D);
            this.numP2Width.Size = new System.Drawing.Size(90, 22);
            this.numP2Width.TabIndex = 7;
            this.numP2Width.Tag = "2,0,P2Width";
            this.numP2Width.TextAlign = HorizontalAlignment.Center;
            this.numP2Width.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMSPWidth_AfterChangeValue);
            // 
            // numP2Pos
            // 
            this.numP2Pos.CoercionInterval = 25;
            this.numP2Pos.CoercionIntervalBase = 25D;
            this.numP2Pos.CoercionMode = NumericCoercionMode.ToInterval;
            this.numP2Pos.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetModeSPulse, "Display.P2Pos", true));
            this.numP2Pos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP2Pos.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP2Pos.Location = new System.Drawing.Point(263, 165);
            this.numP2Pos.Name = "numP2Pos";
            this.numP2Pos.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP2Pos.Range = new Range(-1000D, 1000D);
            this.numP2Pos.Size = new System.Drawing.Size(90, 22);
            this.numP2Pos.TabIndex = 8;
            this.numP2Pos.Tag = "2,0,P2Pos";
            this.numP2Pos.TextAlign = HorizontalAlignment.Center;
            this.numP2Pos.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMSPPos_AfterChangeValue);
            // 
            // numP2Pwr
            // 
            this.numP2Pwr.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetModeSPulse, "Display.P2Pwr", true));
            this.numP2Pwr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP2Pwr.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP2Pwr.Location = new System.Drawing.Point(413, 165);
            this.numP2Pwr.Name = "numP2Pwr";
            this.numP2Pwr.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP2Pwr.Range = new Range(-1D, 0D);
            this.numP2Pwr.Size = new System.Drawing.Size(90, 22);
            this.numP2Pwr.TabIndex = 9;
            this.numP2Pwr.Tag = "2,0,P2Pwr";
            this.numP2Pwr.TextAlign = HorizontalAlignment.Center;
            this.numP2Pwr.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMSPPwr_AfterChangeValue);
            this.numP2Pwr.VisibleChanged += new System.EventHandler(this.numPwr_VisibleChanged);
            // 
            // chkP2OnOff
            // 
            this.chkP2OnOff.AutoSize = true;
            this.chkP2OnOff.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetModeSPulse, "Display.P2OnOff", true));
            this.chkP2OnOff.Location = new System.Drawing.Point(571, 169);
            this.chkP2OnOff.Name = "chkP2OnOff";
            this.chkP2OnOff.Size = new System.Drawing.Size(15, 14);
            this.chkP2OnOff.TabIndex = 10;
            this.chkP2OnOff.Tag = "2,0,P2OnOff";
            this.chkP2OnOff.UseVisualStyleBackColor = true;
            this.chkP2OnOff.CheckedChanged += new System.EventHandler(this.chkMSPOnOff_CheckedChanged);
            // 
            // numP3Width
            // 
            this.numP3Width.CoercionInterval = 25;
            this.numP3Width.CoercionIntervalBase = 25D;
            this.numP3Width.CoercionMode = NumericCoercionMode.ToInterval;
            this.numP3Width.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetModeSPulse, "Display.P3Width", true));
            this.numP3Width.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP3Width.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP3Width.Location = new System.Drawing.Point(110, 196);
            this.numP3Width.Name = "numP3Width";
            this.numP3Width.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP3Width.Range = new Range(-400D, 400D);
            this.numP3Width.Size = new System.Drawing.Size(90, 22);
            this.numP3Width.TabIndex = 11;
            this.numP3Width.Tag = "3,0,P3Width";
            this.numP3Width.TextAlign = HorizontalAlignment.Center;
            this.numP3Width.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMSPWidth_AfterChangeValue);
            // 
            // numP3Pos
            // 
            this.numP3Pos.CoercionInterval = 25;
            this.numP3Pos.CoercionIntervalBase = 25D;
            this.numP3Pos.CoercionMode = NumericCoercionMode.ToInterval;
            this.numP3Pos.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetModeSPulse, "Display.P3Pos", true));
            this.numP3Pos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP3Pos.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP3Pos.Location = new System.Drawing.Point(263, 196);
            this.numP3Pos.Name = "numP3Pos";
            this.numP3Pos.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP3Pos.Range = new Range(-1000D, 1000D);
            this.numP3Pos.Size = new System.Drawing.Size(90, 22);
            this.numP3Pos.TabIndex = 12;
            this.numP3Pos.Tag = "3,0,P3Pos";
            this.numP3Pos.TextAlign = HorizontalAlignment.Center;
            this.numP3Pos.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMSPPos_AfterChangeValue);
            // 
            // numP3Pwr
            // 
            this.numP3Pwr.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetModeSPulse, "Display.P3Pwr", true));
            this.numP3Pwr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP3Pwr.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP3Pwr.Location = new System.Drawing.Point(413, 196);
            this.numP3Pwr.Name = "numP3Pwr";
            this.numP3Pwr.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP3Pwr.Range = new Range(-1D, 0D);
            this.numP3Pwr.Size = new System.Drawing.Size(90, 22);
            this.numP3Pwr.TabIndex = 13;
            this.numP3Pwr.Tag = "3,0,P3Pwr";
            this.numP3Pwr.TextAlign = HorizontalAlignment.Center;
            this.numP3Pwr.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMSPPwr_AfterChangeValue);
            this.numP3Pwr.VisibleChanged += new System.EventHandler(this.numPwr_VisibleChanged);
            // 
            // chkP3OnOff
            // 
            this.chkP3OnOff.AutoSize = true;
            this.chkP3OnOff.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetModeSPulse, "Display.P3OnOff", true));
            this.chkP3OnOff.Location = new System.Drawing.Point(571, 200);
            this.chkP3OnOff.Name = "chkP3OnOff";
            this.chkP3OnOff.Size = new System.Drawing.Size(15, 14);
            this.chkP3OnOff.TabIndex = 14;
            this.chkP3OnOff.Tag = "3,0,P3OnOff";
            this.chkP3OnOff.UseVisualStyleBackColor = true;
            this.chkP3OnOff.CheckedChanged += new System.EventHandler(this.chkMSPOnOff_CheckedChanged);
            // 
            // numP4Width
            // 
            this.numP4Width.CoercionInterval = 25;
            this.numP4Width.CoercionIntervalBase = 25D;
            this.numP4Width.CoercionMode = NumericCoercionMode.ToInterval;
            this.numP4Width.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetModeSPulse, "Display.P4Width", true));
            this.numP4Width.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP4Width.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP4Width.Location = new System.Drawing.Point(110, 227);
            this.numP4Width.Name = "numP4Width";
            this.numP4Width.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP4Width.Range = new Range(-400D, 400D);
            this.numP4Width.Size = new System.Drawing.Size(90, 22);
            this.numP4Width.TabIndex = 15;
            this.numP4Width.Tag = "4,0,P4Width";
            this.numP4Width.TextAlign = HorizontalAlignment.Center;
            this.numP4Width.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMSPWidth_AfterChangeValue);
            // 
            // numP4Pos
            // 
            this.numP4Pos.CoercionInterval = 25;
            this.numP4Pos.CoercionIntervalBase = 25D;
            this.numP4Pos.CoercionMode = NumericCoercionMode.ToInterval;
            this.numP4Pos.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetModeSPulse, "Display.P4Pos", true));
            this.numP4Pos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP4Pos.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP4Pos.Location = new System.Drawing.Point(263, 227);
            this.numP4Pos.Name = "numP4Pos";
            this.numP4Pos.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP4Pos.Range = new Range(-1000D, 1000D);
            this.numP4Pos.Size = new System.Drawing.Size(90, 22);
            this.numP4Pos.TabIndex = 16;
            this.numP4Pos.Tag = "4,0,P4Pos";
            this.numP4Pos.TextAlign = HorizontalAlignment.Center;
            this.numP4Pos.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMSPPos_AfterChangeValue);
            // 
            // numP4Pwr
            // 
            this.numP4Pwr.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetModeSPulse, "Display.P4Pwr", true));
            this.numP4Pwr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP4Pwr.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP4Pwr.Location = new System.Drawing.Point(413, 227);
            this.numP4Pwr.Name = "numP4Pwr";
            this.numP4Pwr.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP4Pwr.Range = new Range(-1D, 0D);
            this.numP4Pwr.Size = new System.Drawing.Size(90, 22);
            this.numP4Pwr.TabIndex = 17;
            this.numP4Pwr.Tag = "4,0,P4Pwr";
            this.numP4Pwr.TextAlign = HorizontalAlignment.Center;
            this.numP4Pwr.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMSPPwr_AfterChangeValue);
            this.numP4Pwr.VisibleChanged += new System.EventHandler(this.numPwr_VisibleChanged);
            // 
            // chkP4OnOff
            // 
            this.chkP4OnOff.AutoSize = true;
            this.chkP4OnOff.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetModeSPulse, "Display.P4OnOff", true));
            this.chkP4OnOff.Location = new System.Drawing.Point(571, 231);
            this.chkP4OnOff.Name = "chkP4OnOff";
            this.chkP4OnOff.Size = new System.Drawing.Size(15, 14);
            this.chkP4OnOff.TabIndex = 18;
            this.chkP4OnOff.Tag = "4,0,P4OnOff";
            this.chkP4OnOff.UseVisualStyleBackColor = true;
            this.chkP4OnOff.CheckedChanged += new System.EventHandler(this.chkMSPOnOff_CheckedChanged);
            // 
            // lblRiseFallNSecs
            // 
            this.lblRiseFallNSecs.AutoSize = true;
            this.lblRiseFallNSecs.Location = new System.Drawing.Point(270, 66);
            this.lblRiseFallNSecs.Name = "lblRiseFallNSecs";
            this.lblRiseFallNSecs.Size = new System.Drawing.Size(37, 14);
            this.lblRiseFallNSecs.TabIndex = 237;
            this.lblRiseFallNSecs.Text = "nsecs";
            // 
            // cboRiseFall
            // 
            this.cboRiseFall.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetModeSPulse, "Display.RiseFall", true));
            this.cboRiseFall.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRiseFall.FormattingEnabled = true;
            this.cboRiseFall.Items.AddRange(new object[] {
            "50/50",
            "100/200",
            "230/230",
            "600/600",
            "Nominal"});
            this.cboRiseFall.Location = new System.Drawing.Point(126, 62);
            this.cboRiseFall.Name = "cboRiseFall";
            this.cboRiseFall.Size = new System.Drawing.Size(140, 22);
            this.cboRiseFall.TabIndex = 2;
            this.cboRiseFall.Tag = "RiseFall,0,RiseFall";
            this.cboRiseFall.SelectedIndexChanged += new System.EventHandler(this.cboRiseFall_SelectedIndexChanged);
            this.cboRiseFall.EnabledChanged += new System.EventHandler(this.cboRiseFall_EnabledChanged);
            this.cboRiseFall.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // lblRiseFall
            // 
            this.lblRiseFall.AutoSize = true;
            this.lblRiseFall.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblRiseFall.Location = new System.Drawing.Point(46, 66);
            this.lblRiseFall.Name = "lblRiseFall";
            this.lblRiseFall.Size = new System.Drawing.Size(57, 14);
            this.lblRiseFall.TabIndex = 235;
            this.lblRiseFall.Text = "Rise/Fall :";
            // 
            // cmdReset
            // 
            this.cmdReset.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetModeSPulse, "Display.Reset", true));
            this.cmdReset.Location = new System.Drawing.Point(5, 836);
            this.cmdReset.Name = "cmdReset";
            this.cmdReset.Size = new System.Drawing.Size(75, 23);
            this.cmdReset.TabIndex = 238;
            this.cmdReset.TabStop = false;
            this.cmdReset.Text = "Reset";
            this.cmdReset.UseVisualStyleBackColor = true;
            this.cmdReset.TextChanged += new System.EventHandler(this.cmdReset_TextChanged);
            // 
            // chkDummy
            // 
            this.chkDummy.AutoSize = true;
            this.chkDummy.Location = new System.Drawing.Point(476, 846);
            this.chkDummy.Name = "chkDummy";
            this.chkDummy.Size = new System.Drawing.Size(67, 18);
            this.chkDummy.TabIndex = 0;
            this.chkDummy.Text = "Dummy";
            this.chkDummy.UseVisualStyleBackColor = true;
            // 
            // TPGEModeSPulse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkDummy);
            this.Controls.Add(this.cmdReset);
            this.Controls.Add(this.lblRiseFallNSecs);
            this.Controls.Add(this.cboRiseFall);
            this.Controls.Add(this.lblRiseFall);
            this.Controls.Add(this.lblReplyNSecs);
            this.Controls.Add(this.lblC2);
            this.Controls.Add(this.lblA1);
            this.Controls.Add(this.lblC1);
            this.Controls.Add(this.lblF1);
            this.Controls.Add(this.lblEnable);
            this.Controls.Add(this.lblDeltaAmplitude);
            this.Controls.Add(this.lblDeltaPos);
            this.Controls.Add(this.lblDeltaWidth);
            this.Controls.Add(this.lblPulse);
            this.Controls.Add(this.cboTxID);
            this.Controls.Add(this.lblTxID);
            this.Controls.Add(this.numReply);
            this.Controls.Add(this.lblReply);
            this.Controls.Add(this.numP1Width);
            this.Controls.Add(this.numP1Pos);
            this.Controls.Add(this.numP1Pwr);
            this.Controls.Add(this.chkP1OnOff);
            this.Controls.Add(this.numP2Width);
            this.Controls.Add(this.numP2Pos);
            this.Controls.Add(this.numP2Pwr);
            this.Controls.Add(this.chkP2OnOff);
            this.Controls.Add(this.numP3Width);
            this.Controls.Add(this.numP3Pos);
            this.Controls.Add(this.numP3Pwr);
            this.Controls.Add(this.chkP3OnOff);
            this.Controls.Add(this.numP4Width);
            this.Controls.Add(this.numP4Pos);
            this.Controls.Add(this.numP4Pwr);
            this.Controls.Add(this.chkP4OnOff);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "TPGEModeSPulse";
            this.Size = new System.Drawing.Size(736, 862);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetModeSPulse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1Pos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1Pwr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2Pos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2Pwr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3Pos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3Pwr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4Pos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4Pwr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblReplyNSecs;
        private System.Windows.Forms.Label lblC2;
        private System.Windows.Forms.Label lblA1;
        private System.Windows.Forms.Label lblC1;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Label lblEnable;
        private System.Windows.Forms.Label lblDeltaAmplitude;
        private System.Windows.Forms.Label lblDeltaPos;
        private System.Windows.Forms.Label lblDeltaWidth;
        private System.Windows.Forms.Label lblPulse;
        public System.Windows.Forms.ComboBox cboTxID;
        private System.Windows.Forms.Label lblTxID;
        public NationalInstruments.UI.WindowsForms.NumericEdit numReply;
        private System.Windows.Forms.Label lblReply;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP1Width;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP1Pos;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP1Pwr;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP2Width;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP2Pos;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP2Pwr;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP3Width;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP3Pos;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP3Pwr;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP4Width;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP4Pos;
        public NationalInstruments.UI.WindowsForms.NumericEdit numP4Pwr;
        public System.Data.DataSet dataSetModeSPulse;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn68;
        private System.Data.DataColumn dataColumn69;
        private System.Data.DataColumn dataColumn72;
        private System.Data.DataColumn dataColumn73;
        private System.Data.DataColumn dataColumn74;
        private System.Data.DataColumn dataColumn81;
        private System.Data.DataColumn dataColumn83;
        private System.Data.DataColumn dataColumn85;
        private System.Data.DataColumn dataColumn86;
        private System.Data.DataColumn dataColumn87;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Windows.Forms.Label lblRiseFallNSecs;
        public System.Windows.Forms.ComboBox cboRiseFall;
        private System.Windows.Forms.Label lblRiseFall;
        private System.Data.DataColumn dataColumn10;
        private System.Windows.Forms.Button cmdReset;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn19;
        public System.Windows.Forms.CheckBox chkP1OnOff;
        public System.Windows.Forms.CheckBox chkP2OnOff;
        public System.Windows.Forms.CheckBox chkP3OnOff;
        public System.Windows.Forms.CheckBox chkP4OnOff;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Windows.Forms.CheckBox chkDummy;

        // Fired when the Tx channels selection has been changed
        public event cboMSPTxID_OnSelectedIndexChanged EventMSPTxIDOnSelectedIndexChanged;

        // Fired when the reply value for MSP has been changed
        public event numMSPReply_OnAfterChangeValue EventMSPReplyOnAfterChangeValue;

        // Fired when the width of all pulses have been changed
        public event numMSPWidth_OnAfterChangeValue EventMSPWidthOnAfterChangeValue;

        // Fired when the position of all pulses have been changed
        public event numMSPPos_OnAfterChangeValue EventMSPPosOnAfterChangeValue;

        // Fired when the power of all pulses have been changed
        public event numMSPPwr_OnAfterChangeValue EventMSPPwrOnAfterChangeValue;

        // Fired when one of the pulses On/Off state has been changed
        public event chkMSPOnOff_OnCheckedChanged EventMSPOnOffOnCheckedChanged;

        // Fired when the Rise Fall states has been changed
        public event cboMSPRiseFall_OnSelectedIndexChanged EventMSPRiseFallOnSelectedIndexChanged;

        // Fired when the Reset button text has been changed
        public event cmdMSReset_OnTextChanged EventMSPulsoInfoResetOnTextChanged;


        #region Construction and finalization 
        public TPGEModeSPulse()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion
    }
}
