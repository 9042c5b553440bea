/*
 * Keeps the settings of a UAT test page in a DataSet of eight single-row tables, and writes into
 * them by table and column position. InitializeComponent builds the schema. Table 0 holds four
 * enable flags, table 1 holds receiver and mode setup, and tables 2 to 7 (SignalGeneratorA to F)
 * share one fifteen-column layout. SetupNormal records or reads a test-mode number and then
 * rewrites frequency, power, phase, modulation, rise/fall and path for all six generator tables.
 * SetPath, SetPower, SetPhase and SetFrequency change one field of one generator chosen by name,
 * and SetGenB retunes generator B from a release number. Every method that touches the tables
 * works on Rows[0], so each table needs a row before any of them runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TPGEUtilities;

namespace AlvaLor
{
	/// <summary>
	/// A UserControl whose only child control is picUATMain. Its settings live in datasetUAT, which
	/// outside code reaches through the public field and the methods below.
	/// </summary>
	public class TPGEUAT : UserControl
	{
		/// <summary>
		/// Public flag that the constructor sets to false once InitializeComponent has finished.
		/// </summary>
		public bool forcesettransmissionmode;
		/// <summary>
		/// Designer container, disposed by Dispose only when it is non-null.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Starts with the xpdr resource image. InitializeControls replaces it with one of four
		/// images chosen by the two model flags.
		/// </summary>
		private PictureBox picUATMain;

		/// <summary>
		/// Helper from TPGEUtilities. It supplies the test-mode conversion and the UATTestMode
		/// strings, the Is7000 check, and the TxPaths, TTG5000TxPaths and RiseFallModes tables used
		/// by SetupNormal.
		/// </summary>
		private TPGEUtility myTools = new TPGEUtility();

		/// <summary>
		/// Public, so the table order set in InitializeComponent is part of its contract: 0 Enable,
		/// 1 UATSetup, 2 to 7 SignalGeneratorA to F. Every method here addresses tables and columns
		/// by number. Reordering any AddRange call would send writes to different fields without
		/// any error.
		/// </summary>
		public DataSet datasetUAT;

		/// <summary>
		/// Table 0, "Enable", holds four bool columns at indexes 0 to 3: Scenario, OwnAircraft,
		/// Settings and Receiver, all defaulting to true. EnableControls writes all four.
		/// </summary>
		private DataTable dataTable3;

		private DataColumn dataColumn108;

		private DataColumn dataColumn1;

		private DataColumn dataColumn43;

		private DataColumn dataColumn44;

		/// <summary>
		/// Table 1, "UATSetup". Column positions follow its AddRange order, which places
		/// AntennaPwrSwitch at 10 and UATTestMode at 11. SetAntPwrSwitch, GetUATTestMode and
		/// SetupNormal use those two positions.
		/// </summary>
		private DataTable dataTable6;

		private DataColumn dataColumn49;

		private DataColumn dataColumn50;

		private DataColumn dataColumn51;

		private DataColumn dataColumn52;

		private DataColumn dataColumn53;

		private DataColumn dataColumn54;

		private DataColumn dataColumn55;

		private DataColumn dataColumn110;

		private DataColumn dataColumn111;

		private DataColumn dataColumn128;

		/// <summary>
		/// Table 2, SignalGeneratorA. All six generator tables share one column order: 0 Frequency,
		/// 1 Modulation, 2 Path, 3 Power, 4 Phase, 5 RiseFall, 6 ExtMod, 7 SynthCal, 8 SRiseFall, 9
		/// OnOff, 10 PowerMax, 11 PowerMin, 12 Altitude, 13 Latitude, 14 Longitude. Field numbers
		/// do not give the position; for example, dataColumn94 is Altitude at index 12.
		/// </summary>
		private DataTable dataTable7;

		private DataColumn dataColumn56;

		private DataColumn dataColumn57;

		private DataColumn dataColumn58;

		private DataColumn dataColumn59;

		private DataColumn dataColumn60;

		private DataColumn dataColumn61;

		private DataColumn dataColumn62;

		private DataColumn dataColumn87;

		private DataColumn dataColumn95;

		private DataColumn dataColumn101;

		private DataColumn dataColumn112;

		private DataColumn dataColumn113;

		private DataColumn dataColumn94;

		private DataColumn dataColumn109;

		private DataColumn dataColumn141;

		/// <summary>
		/// Table 3, SignalGeneratorB, with the same layout as table 2. SetGenB writes only here,
		/// and the SigGenB branches of the named setters land here.
		/// </summary>
		private DataTable dataTable8;

		private DataColumn dataColumn63;

		private DataColumn dataColumn64;

		private DataColumn dataColumn65;

		private DataColumn dataColumn66;

		private DataColumn dataColumn67;

		private DataColumn dataColumn68;

		private DataColumn dataColumn69;

		private DataColumn dataColumn88;

		private DataColumn dataColumn96;

		private DataColumn dataColumn102;

		private DataColumn dataColumn114;

		private DataColumn dataColumn115;

		private DataColumn dataColumn142;

		private DataColumn dataColumn143;

		private DataColumn dataColumn144;

		/// <summary>
		/// Table 4, SignalGeneratorC, with the same layout. It is the generator that SetupNormal
		/// most often moves to the alternate path.
		/// </summary>
		private DataTable dataTable9;

		private DataColumn dataColumn70;

		private DataColumn dataColumn71;

		private DataColumn dataColumn72;

		private DataColumn dataColumn73;

		private DataColumn dataColumn74;

		private DataColumn dataColumn75;

		private DataColumn dataColumn76;

		private DataColumn dataColumn89;

		private DataColumn dataColumn97;

		private DataColumn dataColumn103;

		private DataColumn dataColumn116;

		private DataColumn dataColumn117;

		private DataColumn dataColumn145;

		private DataColumn dataColumn146;

		private DataColumn dataColumn147;

		/// <summary>
		/// Table 5, SignalGeneratorD, with the same fifteen-column layout.
		/// </summary>
		private DataTable dataTable10;

		private DataColumn dataColumn78;

		private DataColumn dataColumn79;

		private DataColumn dataColumn80;

		private DataColumn dataColumn81;

		private DataColumn dataColumn82;

		private DataColumn dataColumn83;

		private DataColumn dataColumn84;

		private DataColumn dataColumn90;

		private DataColumn dataColumn98;

		private DataColumn dataColumn104;

		private DataColumn dataColumn118;

		private DataColumn dataColumn119;

		private DataColumn dataColumn148;

		private DataColumn dataColumn149;

		private DataColumn dataColumn150;

		/// <summary>
		/// Table 6, SignalGeneratorE. Every SetupNormal preset tunes it to 1090 on the index-0
		/// path.
		/// </summary>
		private DataTable dataTable11;

		private DataColumn dataColumn85;

		private DataColumn dataColumn86;

		private DataColumn dataColumn91;

		private DataColumn dataColumn92;

		private DataColumn dataColumn99;

		private DataColumn dataColumn100;

		private DataColumn dataColumn105;

		private DataColumn dataColumn106;

		private DataColumn dataColumn120;

		private DataColumn dataColumn121;

		private DataColumn dataColumn122;

		private DataColumn dataColumn123;

		private DataColumn dataColumn151;

		private DataColumn dataColumn152;

		private DataColumn dataColumn153;

		/// <summary>
		/// Table 7, SignalGeneratorF. Like E, every SetupNormal preset gives it 1090 on the index-0
		/// path.
		/// </summary>
		private DataTable dataTable12;

		private DataColumn dataColumn124;

		private DataColumn dataColumn125;

		private DataColumn dataColumn126;

		private DataColumn dataColumn127;

		private DataColumn dataColumn129;

		private DataColumn dataColumn130;

		private DataColumn dataColumn131;

		private DataColumn dataColumn132;

		private DataColumn dataColumn133;

		private DataColumn dataColumn134;

		private DataColumn dataColumn135;

		private DataColumn dataColumn136;

		private DataColumn dataColumn154;

		private DataColumn dataColumn155;

		private DataColumn dataColumn156;

		/// <summary>
		/// AntennaPwrSwitch is declared last but added to UATSetup right after dataColumn128, which
		/// puts it at index 10.
		/// </summary>
		private DataColumn dataColumn2;

		/// <summary>
		/// UATTestMode sits at index 11 of UATSetup. It holds the mode string that GetUATTestMode
		/// converts and that SetupNormal overwrites when given a non-negative mode.
		/// </summary>
		private DataColumn dataColumn3;

		/// <summary>
		/// Disposes the designer container only on explicit disposal (disposing true) and only if
		/// it exists. It then lets UserControl.Dispose release child controls such as picUATMain.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the picture box and the DataSet with its eight tables. BeginInit/EndInit bracket
		/// the configuration, and SuspendLayout defers layout until ResumeLayout(false). The order
		/// of Tables.AddRange and of each Columns.AddRange fixes the numeric indexes every other
		/// method uses. Generator defaults are Frequency 952, Path "T1", Power -20, OnOff true,
		/// PowerMax -20, PowerMin -90 and SRiseFall "50/50". UATSetup defaults include ScenarioMode
		/// "High Power" and UATTestMode "Normal". Columns given no DataType are string columns. The
		/// tables are left without rows.
		/// </summary>
		private void InitializeComponent()
		{
			this.picUATMain = new PictureBox();
			this.datasetUAT = new DataSet();
			this.dataTable3 = new DataTable();
			this.dataColumn108 = new DataColumn();
			this.dataColumn1 = new DataColumn();
			this.dataColumn43 = new DataColumn();
			this.dataColumn44 = new DataColumn();
			this.dataTable6 = new DataTable();
			this.dataColumn49 = new DataColumn();
			this.dataColumn50 = new DataColumn();
			this.dataColumn51 = new DataColumn();
			this.dataColumn52 = new DataColumn();
			this.dataColumn53 = new DataColumn();
			this.dataColumn54 = new DataColumn();
			this.dataColumn55 = new DataColumn();
			this.dataColumn110 = new DataColumn();
			this.dataColumn111 = new DataColumn();
			this.dataColumn128 = new DataColumn();
			this.dataColumn2 = new DataColumn();
			this.dataColumn3 = new DataColumn();
			this.dataTable7 = new DataTable();
			this.dataColumn56 = new DataColumn();
			this.dataColumn57 = new DataColumn();
			this.dataColumn58 = new DataColumn();
			this.dataColumn59 = new DataColumn();
			this.dataColumn60 = new DataColumn();
			this.dataColumn61 = new DataColumn();
			this.dataColumn62 = new DataColumn();
			this.dataColumn87 = new DataColumn();
			this.dataColumn95 = new DataColumn();
			this.dataColumn101 = new DataColumn();
			this.dataColumn112 = new DataColumn();
			this.dataColumn113 = new DataColumn();
			this.dataColumn94 = new DataColumn();
			this.dataColumn109 = new DataColumn();
			this.dataColumn141 = new DataColumn();
			this.dataTable8 = new DataTable();
			this.dataColumn63 = new DataColumn();
			this.dataColumn64 = new DataColumn();
			this.dataColumn65 = new DataColumn();
			this.dataColumn66 = new DataColumn();
			this.dataColumn67 = new DataColumn();
			this.dataColumn68 = new DataColumn();
			this.dataColumn69 = new DataColumn();
			this.dataColumn88 = new DataColumn();
			this.dataColumn96 = new DataColumn();
			this.dataColumn102 = new DataColumn();
			this.dataColumn114 = new DataColumn();
			this.dataColumn115 = new DataColumn();
			this.dataColumn142 = new DataColumn();
			this.dataColumn143 = new DataColumn();
			this.dataColumn144 = new DataColumn();
			this.dataTable9 = new DataTable();
			this.dataColumn70 = new DataColumn();
			this.dataColumn71 = new DataColumn();
			this.dataColumn72 = new DataColumn();
			this.dataColumn73 = new DataColumn();
			this.dataColumn74 = new DataColumn();
			this.dataColumn75 = new DataColumn();
			this.dataColumn76 = new DataColumn();
			this.dataColumn89 = new DataColumn();
			this.dataColumn97 = new DataColumn();
			this.dataColumn103 = new DataColumn();
			this.dataColumn116 = new DataColumn();
			this.dataColumn117 = new DataColumn();
			this.dataColumn145 = new DataColumn();
			this.dataColumn146 = new DataColumn();
			this.dataColumn147 = new DataColumn();
			this.dataTable10 = new DataTable();
			this.dataColumn78 = new DataColumn();
			this.dataColumn79 = new DataColumn();
			this.dataColumn80 = new DataColumn();
			this.dataColumn81 = new DataColumn();
			this.dataColumn82 = new DataColumn();
			this.dataColumn83 = new DataColumn();
			this.dataColumn84 = new DataColumn();
			this.dataColumn90 = new DataColumn();
			this.dataColumn98 = new DataColumn();
			this.dataColumn104 = new DataColumn();
			this.dataColumn118 = new DataColumn();
			this.dataColumn119 = new DataColumn();
			this.dataColumn148 = new DataColumn();
			this.dataColumn149 = new DataColumn();
			this.dataColumn150 = new DataColumn();
			this.dataTable11 = new DataTable();
			this.dataColumn85 = new DataColumn();
			this.dataColumn86 = new DataColumn();
			this.dataColumn91 = new DataColumn();
			this.dataColumn92 = new DataColumn();
			this.dataColumn99 = new DataColumn();
			this.dataColumn100 = new DataColumn();
			this.dataColumn105 = new DataColumn();
			this.dataColumn106 = new DataColumn();
			this.dataColumn120 = new DataColumn();
			this.dataColumn121 = new DataColumn();
			this.dataColumn122 = new DataColumn();
			this.dataColumn123 = new DataColumn();
			this.dataColumn151 = new DataColumn();
			this.dataColumn152 = new DataColumn();
			this.dataColumn153 = new DataColumn();
			this.dataTable12 = new DataTable();
			this.dataColumn124 = new DataColumn();
			this.dataColumn125 = new DataColumn();
			this.dataColumn126 = new DataColumn();
			this.dataColumn127 = new DataColumn();
			this.dataColumn129 = new DataColumn();
			this.dataColumn130 = new DataColumn();
			this.dataColumn131 = new DataColumn();
			this.dataColumn132 = new DataColumn();
			this.dataColumn133 = new DataColumn();
			this.dataColumn134 = new DataColumn();
			this.dataColumn135 = new DataColumn();
			this.dataColumn136 = new DataColumn();
			this.dataColumn154 = new DataColumn();
			this.dataColumn155 = new DataColumn();
			this.dataColumn156 = new DataColumn();
			((ISupportInitialize)this.picUATMain).BeginInit();
			((ISupportInitialize)this.datasetUAT).BeginInit();
			((ISupportInitialize)this.dataTable3).BeginInit();
			((ISupportInitialize)this.dataTable6).BeginInit();
			((ISupportInitialize)this.dataTable7).BeginInit();
			((ISupportInitialize)this.dataTable8).BeginInit();
			((ISupportInitialize)this.dataTable9).BeginInit();
			((ISupportInitialize)this.dataTable10).BeginInit();
			((ISupportInitialize)this.dataTable11).BeginInit();
			((ISupportInitialize)this.dataTable12).BeginInit();
			this.SuspendLayout();
			this.picUATMain.Image = Properties.Resources.xpdr;
			this.picUATMain.Location = new Point(43, 26);
			this.picUATMain.Name = "picUATMain";
			this.picUATMain.Size = new Size(534, 150);
			this.picUATMain.TabIndex = 3;
			this.picUATMain.TabStop = false;
			this.datasetUAT.DataSetName = "TPGEUAT";
			this.datasetUAT.Tables.AddRange(new DataTable[] { this.dataTable3, this.dataTable6, this.dataTable7, this.dataTable8, this.dataTable9, this.dataTable10, this.dataTable11, this.dataTable12 });
			this.dataTable3.Columns.AddRange(new DataColumn[] { this.dataColumn108, this.dataColumn1, this.dataColumn43, this.dataColumn44 });
			this.dataTable3.TableName = "Enable";
			this.dataColumn108.ColumnName = "Scenario";
			this.dataColumn108.DataType = typeof(bool);
			this.dataColumn108.DefaultValue = true;
			this.dataColumn1.ColumnName = "OwnAircraft";
			this.dataColumn1.DataType = typeof(bool);
			this.dataColumn1.DefaultValue = true;
			this.dataColumn43.ColumnName = "Settings";
			this.dataColumn43.DataType = typeof(bool);
			this.dataColumn43.DefaultValue = true;
			this.dataColumn44.ColumnName = "Receiver";
			this.dataColumn44.DataType = typeof(bool);
			this.dataColumn44.DefaultValue = true;
			this.dataTable6.Columns.AddRange(new DataColumn[] { this.dataColumn49, this.dataColumn50, this.dataColumn51, this.dataColumn52, this.dataColumn53, this.dataColumn54, this.dataColumn55, this.dataColumn110, this.dataColumn111, this.dataColumn128, this.dataColumn2, this.dataColumn3 });
			this.dataTable6.TableName = "UATSetup";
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
			this.dataColumn52.DefaultValue = (short)0;
			this.dataColumn53.ColumnName = "PhaseNoise";
			this.dataColumn53.DataType = typeof(bool);
			this.dataColumn53.DefaultValue = false;
			this.dataColumn54.ColumnName = "OEMSelected";
			this.dataColumn54.DefaultValue = "Honeywell Directional";
			this.dataColumn55.ColumnName = "PhaseAmplitude";
			this.dataColumn55.DataType = typeof(byte);
			this.dataColumn55.DefaultValue = (byte)0;
			this.dataColumn110.ColumnName = "PulseWidth";
			this.dataColumn110.DataType = typeof(double);
			this.dataColumn110.DefaultValue = 0.0;
			this.dataColumn111.ColumnName = "ScenarioMode";
			this.dataColumn111.DefaultValue = "High Power";
			this.dataColumn128.ColumnName = "OwnSource";
			this.dataColumn128.DataType = typeof(short);
			this.dataColumn128.DefaultValue = (short)0;
			this.dataColumn2.ColumnName = "AntennaPwrSwitch";
			this.dataColumn2.DefaultValue = "Normal";
			this.dataColumn3.ColumnName = "UATTestMode";
			this.dataColumn3.DefaultValue = "Normal";
			this.dataTable7.Columns.AddRange(new DataColumn[] { this.dataColumn56, this.dataColumn57, this.dataColumn58, this.dataColumn59, this.dataColumn60, this.dataColumn61, this.dataColumn62, this.dataColumn87, this.dataColumn95, this.dataColumn101, this.dataColumn112, this.dataColumn113, this.dataColumn94, this.dataColumn109, this.dataColumn141 });
			this.dataTable7.TableName = "SignalGeneratorA";
			this.dataColumn56.ColumnName = "Frequency";
			this.dataColumn56.DataType = typeof(double);
			this.dataColumn56.DefaultValue = 952.0;
			this.dataColumn57.ColumnName = "Modulation";
			this.dataColumn57.DataType = typeof(bool);
			this.dataColumn57.DefaultValue = false;
			this.dataColumn58.ColumnName = "Path";
			this.dataColumn58.DefaultValue = "T1";
			this.dataColumn59.ColumnName = "Power";
			this.dataColumn59.DataType = typeof(double);
			this.dataColumn59.DefaultValue = -20.0;
			this.dataColumn60.ColumnName = "Phase";
			this.dataColumn60.DataType = typeof(short);
			this.dataColumn60.DefaultValue = (short)0;
			this.dataColumn61.ColumnName = "RiseFall";
			this.dataColumn61.DataType = typeof(bool);
			this.dataColumn61.DefaultValue = false;
			this.dataColumn62.ColumnName = "ExtMod";
			this.dataColumn62.DataType = typeof(bool);
			this.dataColumn62.DefaultValue = false;
			this.dataColumn87.ColumnName = "SynthCal";
			this.dataColumn87.DataType = typeof(bool);
			this.dataColumn87.DefaultValue = false;
			this.dataColumn95.ColumnName = "SRiseFall";
			this.dataColumn95.DefaultValue = "50/50";
			this.dataColumn101.ColumnName = "OnOff";
			this.dataColumn101.DataType = typeof(bool);
			this.dataColumn101.DefaultValue = true;
			this.dataColumn112.ColumnName = "PowerMax";
			this.dataColumn112.DataType = typeof(short);
			this.dataColumn112.DefaultValue = (short)(-20);
			this.dataColumn113.ColumnName = "PowerMin";
			this.dataColumn113.DataType = typeof(short);
			this.dataColumn113.DefaultValue = (short)(-90);
			this.dataColumn94.ColumnName = "Altitude";
			this.dataColumn94.DataType = typeof(double);
			this.dataColumn94.DefaultValue = 0.0;
			this.dataColumn109.ColumnName = "Latitude";
			this.dataColumn109.DataType = typeof(double);
			this.dataColumn109.DefaultValue = 0.0;
			this.dataColumn141.ColumnName = "Longitude";
			this.dataColumn141.DataType = typeof(double);
			this.dataColumn141.DefaultValue = 0.0;
			this.dataTable8.Columns.AddRange(new DataColumn[] { this.dataColumn63, this.dataColumn64, this.dataColumn65, this.dataColumn66, this.dataColumn67, this.dataColumn68, this.dataColumn69, this.dataColumn88, this.dataColumn96, this.dataColumn102, this.dataColumn114, this.dataColumn115, this.dataColumn142, this.dataColumn143, this.dataColumn144 });
			this.dataTable8.TableName = "SignalGeneratorB";
			this.dataColumn63.ColumnName = "Frequency";
			this.dataColumn63.DataType = typeof(double);
			this.dataColumn63.DefaultValue = 952.0;
			this.dataColumn64.ColumnName = "Modulation";
			this.dataColumn64.DataType = typeof(bool);
			this.dataColumn64.DefaultValue = false;
			this.dataColumn65.ColumnName = "Path";
			this.dataColumn65.DefaultValue = "T1";
			this.dataColumn66.ColumnName = "Power";
			this.dataColumn66.DataType = typeof(double);
			this.dataColumn66.DefaultValue = -20.0;
			this.dataColumn67.ColumnName = "Phase";
			this.dataColumn67.DataType = typeof(short);
			this.dataColumn67.DefaultValue = (short)0;
			this.dataColumn68.ColumnName = "RiseFall";
			this.dataColumn68.DataType = typeof(bool);
			this.dataColumn68.DefaultValue = false;
			this.dataColumn69.ColumnName = "ExtMod";
			this.dataColumn69.DataType = typeof(bool);
			this.dataColumn69.DefaultValue = false;
			this.dataColumn88.ColumnName = "SynthCal";
			this.dataColumn88.DataType = typeof(bool);
			this.dataColumn88.DefaultValue = false;
			this.dataColumn96.ColumnName = "SRiseFall";
			this.dataColumn96.DefaultValue = "50/50";
			this.dataColumn102.ColumnName = "OnOff";
			this.dataColumn102.DataType = typeof(bool);
			this.dataColumn102.DefaultValue = true;
			this.dataColumn114.ColumnName = "PowerMax";
			this.dataColumn114.DataType = typeof(short);
			this.dataColumn114.DefaultValue = (short)(-20);
			this.dataColumn115.ColumnName = "PowerMin";
			this.dataColumn115.DataType = typeof(short);
			this.dataColumn115.DefaultValue = (short)(-90);
			this.dataColumn142.ColumnName = "Altitude";
			this.dataColumn142.DataType = typeof(double);
			this.dataColumn142.DefaultValue = 0.0;
			this.dataColumn143.ColumnName = "Latitude";
			this.dataColumn143.DataType = typeof(double);
			this.dataColumn143.DefaultValue = 0.0;
			this.dataColumn144.ColumnName = "Longitude";
			this.dataColumn144.DataType = typeof(double);
			this.dataColumn144.DefaultValue = 0.0;
			this.dataTable9.Columns.AddRange(new DataColumn[] { this.dataColumn70, this.dataColumn71, this.dataColumn72, this.dataColumn73, this.dataColumn74, this.dataColumn75, this.dataColumn76, this.dataColumn89, this.dataColumn97, this.dataColumn103, this.dataColumn116, this.dataColumn117, this.dataColumn145, this.dataColumn146, this.dataColumn147 });
			this.dataTable9.TableName = "SignalGeneratorC";
			this.dataColumn70.ColumnName = "Frequency";
			this.dataColumn70.DataType = typeof(double);
			this.dataColumn70.DefaultValue = 952.0;
			this.dataColumn71.ColumnName = "Modulation";
			this.dataColumn71.DataType = typeof(bool);
			this.dataColumn71.DefaultValue = false;
			this.dataColumn72.ColumnName = "Path";
			this.dataColumn72.DefaultValue = "T1";
			this.dataColumn73.ColumnName = "Power";
			this.dataColumn73.DataType = typeof(double);
			this.dataColumn73.DefaultValue = -20.0;
			this.dataColumn74.ColumnName = "Phase";
			this.dataColumn74.DataType = typeof(short);
			this.dataColumn74.DefaultValue = (short)0;
			this.dataColumn75.ColumnName = "RiseFall";
			this.dataColumn75.DataType = typeof(bool);
			this.dataColumn75.DefaultValue = false;
			this.dataColumn76.ColumnName = "ExtMod";
			this.dataColumn76.DataType = typeof(bool);
			this.dataColumn76.DefaultValue = false;
			this.dataColumn89.ColumnName = "SynthCal";
			this.dataColumn89.DataType = typeof(bool);
			this.dataColumn89.DefaultValue = false;
			this.dataColumn97.ColumnName = "SRiseFall";
			this.dataColumn97.DefaultValue = "50/50";
			this.dataColumn103.ColumnName = "OnOff";
			this.dataColumn103.DataType = typeof(bool);
			this.dataColumn103.DefaultValue = true;
			this.dataColumn116.ColumnName = "PowerMax";
			this.dataColumn116.DataType = typeof(short);
			this.dataColumn116.DefaultValue = (short)(-20);
			this.dataColumn117.ColumnName = "PowerMin";
			this.dataColumn117.DataType = typeof(short);
			this.dataColumn117.DefaultValue = (short)(-90);
			this.dataColumn145.ColumnName = "Altitude";
			this.dataColumn145.DataType = typeof(double);
			this.dataColumn145.DefaultValue = 0.0;
			this.dataColumn146.ColumnName = "Latitude";
			this.dataColumn146.DataType = typeof(double);
			this.dataColumn146.DefaultValue = 0.0;
			this.dataColumn147.ColumnName = "Longitude";
			this.dataColumn147.DataType = typeof(double);
			this.dataColumn147.DefaultValue = 0.0;
			this.dataTable10.Columns.AddRange(new DataColumn[] { this.dataColumn78, this.dataColumn79, this.dataColumn80, this.dataColumn81, this.dataColumn82, this.dataColumn83, this.dataColumn84, this.dataColumn90, this.dataColumn98, this.dataColumn104, this.dataColumn118, this.dataColumn119, this.dataColumn148, this.dataColumn149, this.dataColumn150 });
			this.dataTable10.TableName = "SignalGeneratorD";
			this.dataColumn78.ColumnName = "Frequency";
			this.dataColumn78.DataType = typeof(double);
			this.dataColumn78.DefaultValue = 952.0;
			this.dataColumn79.ColumnName = "Modulation";
			this.dataColumn79.DataType = typeof(bool);
			this.dataColumn79.DefaultValue = false;
			this.dataColumn80.ColumnName = "Path";
			this.dataColumn80.DefaultValue = "T1";
			this.dataColumn81.ColumnName = "Power";
			this.dataColumn81.DataType = typeof(double);
			this.dataColumn81.DefaultValue = -20.0;
			this.dataColumn82.ColumnName = "Phase";
			this.dataColumn82.DataType = typeof(short);
			this.dataColumn82.DefaultValue = (short)0;
			this.dataColumn83.ColumnName = "RiseFall";
			this.dataColumn83.DataType = typeof(bool);
			this.dataColumn83.DefaultValue = false;
			this.dataColumn84.ColumnName = "ExtMod";
			this.dataColumn84.DataType = typeof(bool);
			this.dataColumn84.DefaultValue = false;
			this.dataColumn90.ColumnName = "SynthCal";
			this.dataColumn90.DataType = typeof(bool);
			this.dataColumn90.DefaultValue = false;
			this.dataColumn98.ColumnName = "SRiseFall";
			this.dataColumn98.DefaultValue = "50/50";
			this.dataColumn104.ColumnName = "OnOff";
			this.dataColumn104.DataType = typeof(bool);
			this.dataColumn104.DefaultValue = true;
			this.dataColumn118.ColumnName = "PowerMax";
			this.dataColumn118.DataType = typeof(short);
			this.dataColumn118.DefaultValue = (short)(-20);
			this.dataColumn119.ColumnName = "PowerMin";
			this.dataColumn119.DataType = typeof(short);
			this.dataColumn119.DefaultValue = (short)(-90);
			this.dataColumn148.ColumnName = "Altitude";
			this.dataColumn148.DataType = typeof(double);
			this.dataColumn148.DefaultValue = 0.0;
			this.dataColumn149.ColumnName = "Latitude";
			this.dataColumn149.DataType = typeof(double);
			this.dataColumn149.DefaultValue = 0.0;
			this.dataColumn150.ColumnName = "Longitude";
			this.dataColumn150.DataType = typeof(double);
			this.dataColumn150.DefaultValue = 0.0;
			this.dataTable11.Columns.AddRange(new DataColumn[] { this.dataColumn85, this.dataColumn86, this.dataColumn91, this.dataColumn92, this.dataColumn99, this.dataColumn100, this.dataColumn105, this.dataColumn106, this.dataColumn120, this.dataColumn121, this.dataColumn122, this.dataColumn123, this.dataColumn151, this.dataColumn152, this.dataColumn153 });
			this.dataTable11.TableName = "SignalGeneratorE";
			this.dataColumn85.ColumnName = "Frequency";
			this.dataColumn85.DataType = typeof(double);
			this.dataColumn85.DefaultValue = 952.0;
			this.dataColumn86.ColumnName = "Modulation";
			this.dataColumn86.DataType = typeof(bool);
			this.dataColumn86.DefaultValue = false;
			this.dataColumn91.ColumnName = "Path";
			this.dataColumn91.DefaultValue = "T1";
			this.dataColumn92.ColumnName = "Power";
			this.dataColumn92.DataType = typeof(double);
			this.dataColumn92.DefaultValue = -20.0;
			this.dataColumn99.ColumnName = "Phase";
			this.dataColumn99.DataType = typeof(short);
			this.dataColumn99.DefaultValue = (short)0;
			this.dataColumn100.ColumnName = "RiseFall";
			this.dataColumn100.DataType = typeof(bool);
			this.dataColumn100.DefaultValue = false;
			this.dataColumn105.ColumnName = "ExtMod";
			this.dataColumn105.DataType = typeof(bool);
			this.dataColumn105.DefaultValue = false;
			this.dataColumn106.ColumnName = "SynthCal";
			this.dataColumn106.DataType = typeof(bool);
			this.dataColumn106.DefaultValue = false;
			this.dataColumn120.ColumnName = "SRiseFall";
			this.dataColumn120.DefaultValue = "50/50";
			this.dataColumn121.ColumnName = "OnOff";
			this.dataColumn121.DataType = typeof(bool);
			this.dataColumn121.DefaultValue = true;
			this.dataColumn122.ColumnName = "PowerMax";
			this.dataColumn122.DataType = typeof(short);
			this.dataColumn122.DefaultValue = (short)(-20);
			this.dataColumn123.ColumnName = "PowerMin";
			this.dataColumn123.DataType = typeof(short);
			this.dataColumn123.DefaultValue = (short)(-90);
			this.dataColumn151.ColumnName = "Altitude";
			this.dataColumn151.DataType = typeof(double);
			this.dataColumn151.DefaultValue = 0.0;
			this.dataColumn152.ColumnName = "Latitude";
			this.dataColumn152.DataType = typeof(double);
			this.dataColumn152.DefaultValue = 0.0;
			this.dataColumn153.ColumnName = "Longitude";
			this.dataColumn153.DataType = typeof(double);
			this.dataColumn153.DefaultValue = 0.0;
			this.dataTable12.Columns.AddRange(new DataColumn[] { this.dataColumn124, this.dataColumn125, this.dataColumn126, this.dataColumn127, this.dataColumn129, this.dataColumn130, this.dataColumn131, this.dataColumn132, this.dataColumn133, this.dataColumn134, this.dataColumn135, this.dataColumn136, this.dataColumn154, this.dataColumn155, this.dataColumn156 });
			this.dataTable12.TableName = "SignalGeneratorF";
			this.dataColumn124.ColumnName = "Frequency";
			this.dataColumn124.DataType = typeof(double);
			this.dataColumn124.DefaultValue = 952.0;
			this.dataColumn125.ColumnName = "Modulation";
			this.dataColumn125.DataType = typeof(bool);
			this.dataColumn125.DefaultValue = false;
			this.dataColumn126.ColumnName = "Path";
			this.dataColumn126.DefaultValue = "T1";
			this.dataColumn127.ColumnName = "Power";
			this.dataColumn127.DataType = typeof(double);
			this.dataColumn127.DefaultValue = -20.0;
			this.dataColumn129.ColumnName = "Phase";
			this.dataColumn129.DataType = typeof(short);
			this.dataColumn129.DefaultValue = (short)0;
			this.dataColumn130.ColumnName = "RiseFall";
			this.dataColumn130.DataType = typeof(bool);
			this.dataColumn130.DefaultValue = false;
			this.dataColumn131.ColumnName = "ExtMod";
			this.dataColumn131.DataType = typeof(bool);
			this.dataColumn131.DefaultValue = false;
			this.dataColumn132.ColumnName = "SynthCal";
			this.dataColumn132.DataType = typeof(bool);
			this.dataColumn132.DefaultValue = false;
			this.dataColumn133.ColumnName = "SRiseFall";
			this.dataColumn133.DefaultValue = "50/50";
			this.dataColumn134.ColumnName = "OnOff";
			this.dataColumn134.DataType = typeof(bool);
			this.dataColumn134.DefaultValue = true;
			this.dataColumn135.ColumnName = "PowerMax";
			this.dataColumn135.DataType = typeof(short);
			this.dataColumn135.DefaultValue = (short)(-20);
			this.dataColumn136.ColumnName = "PowerMin";
			this.dataColumn136.DataType = typeof(short);
			this.dataColumn136.DefaultValue = (short)(-90);
			this.dataColumn154.ColumnName = "Altitude";
			this.dataColumn154.DataType = typeof(double);
			this.dataColumn154.DefaultValue = 0.0;
			this.dataColumn155.ColumnName = "Latitude";
			this.dataColumn155.DataType = typeof(double);
			this.dataColumn155.DefaultValue = 0.0;
			this.dataColumn156.ColumnName = "Longitude";
			this.dataColumn156.DataType = typeof(double);
			this.dataColumn156.DefaultValue = 0.0;
			this.AutoScaleDimensions = new SizeF(7f, 14f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.WhiteSmoke;
			this.Controls.Add(this.picUATMain);
			this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Name = "TPGEUAT";
			this.Size = new Size(633, 594);
			((ISupportInitialize)this.picUATMain).EndInit();
			((ISupportInitialize)this.datasetUAT).EndInit();
			((ISupportInitialize)this.dataTable3).EndInit();
			((ISupportInitialize)this.dataTable6).EndInit();
			((ISupportInitialize)this.dataTable7).EndInit();
			((ISupportInitialize)this.dataTable8).EndInit();
			((ISupportInitialize)this.dataTable9).EndInit();
			((ISupportInitialize)this.dataTable10).EndInit();
			((ISupportInitialize)this.dataTable11).EndInit();
			((ISupportInitialize)this.dataTable12).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Builds the schema before setting the flag. The tables come out empty, so rows must be
		/// added before any setter, GetUATTestMode or SetupNormal is called, or Rows[0] throws
		/// IndexOutOfRangeException.
		/// </summary>
		public TPGEUAT()
		{
			this.InitializeComponent();
			this.forcesettransmissionmode = false;
		}

		/// <summary>
		/// Picks one of four resource images from two flags. isttg7000 chooses the Fenmenia/main
		/// pair over the ATC5000/main5000 pair, and ismadeinatg true chooses the second image of
		/// the pair. For example, isttg7000 true with ismadeinatg false gives Fenmenia, and both
		/// false gives ATC5000.
		/// </summary>
		public void InitializeControls(bool isttg7000, bool ismadeinatg)
		{
			this.picUATMain.Image = ((!isttg7000) ? ((!ismadeinatg) ? Properties.Resources.ATC5000 : Properties.Resources.main5000) : ((!ismadeinatg) ? Properties.Resources.Fenmenia : Properties.Resources.main));
		}

		/// <summary>
		/// Takes the UATTestMode cell (UATSetup column 11, default "Normal") as text and lets
		/// myTools.GetUATTestMode turn it into a number. That number is what SetupNormal switches
		/// on when called with a negative mode.
		/// </summary>
		public int GetUATTestMode()
		{
			return this.myTools.GetUATTestMode(this.datasetUAT.Tables[1].Rows[0][11].ToString());
		}

		/// <summary>
		/// Resets all six generator tables to the preset for a test mode. A negative testmode means
		/// "use the stored mode" and reads it back from UATSetup. Otherwise the number is first
		/// stored as the string UATTestMode[testmode], so the stored text and the applied preset
		/// stay in step. txreleasenumber only decides, through Is7000, whether paths come from
		/// TxPaths or TTG5000TxPaths.
		/// </summary>
		public void SetupNormal(byte txreleasenumber, int testmode)
		{
			// For example, testmode -1 applies the preset for whatever number the stored string
			// converts to, while testmode 2 stores UATTestMode[2] and then applies the 2/10
			// preset.
			if (testmode < 0)
			{
				testmode = this.GetUATTestMode();
			}
			else
			{
				// BeginEdit/EndEdit group the write, so row change events and constraint checks
				// happen once at EndEdit.
				this.datasetUAT.Tables[1].Rows[0].BeginEdit();
				this.datasetUAT.Tables[1].Rows[0][11] = this.myTools.UATTestMode[testmode];
				this.datasetUAT.Tables[1].Rows[0].EndEdit();
			}
			// Every preset writes Frequency, Modulation, Path, Phase 0, RiseFall false and
			// SRiseFall for all six generators in table order 2 to 7. Presets differ only in which
			// generators sit at 978, 1030 or 1090, which take the alternate path (TxPaths[5] or
			// TTG5000TxPaths[1]), and a few single fields.
			switch (testmode)
			{
			// Unlisted mode numbers (anything but 0 to 12) change no generator. If such a number
			// came in as testmode, its mode string has still been stored above.
			default:
				return;
			// A and C at 978, B and D at 1030, E and F at 1090. Only C takes the alternate path.
			case 0:
				this.datasetUAT.Tables[2].Rows[0].BeginEdit();
				// The boxed int is converted to the column's double type on assignment. Power -20
				// likewise becomes double, and Phase 0 becomes short.
				this.datasetUAT.Tables[2].Rows[0][0] = 978;
				this.datasetUAT.Tables[2].Rows[0][3] = -20;
				this.datasetUAT.Tables[2].Rows[0][4] = 0;
				this.datasetUAT.Tables[2].Rows[0][1] = false;
				this.datasetUAT.Tables[2].Rows[0][5] = false;
				this.datasetUAT.Tables[2].Rows[0][8] = "50/50";
				// With Is7000 true the path comes from TxPaths, otherwise from TTG5000TxPaths.
				// Index 0 of either list is the path most generators receive.
				this.datasetUAT.Tables[2].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[2].Rows[0].EndEdit();
				this.datasetUAT.Tables[3].Rows[0].BeginEdit();
				this.datasetUAT.Tables[3].Rows[0][0] = 1030;
				this.datasetUAT.Tables[3].Rows[0][3] = -20;
				this.datasetUAT.Tables[3].Rows[0][4] = 0;
				this.datasetUAT.Tables[3].Rows[0][1] = false;
				this.datasetUAT.Tables[3].Rows[0][5] = false;
				this.datasetUAT.Tables[3].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[3].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[3].Rows[0].EndEdit();
				this.datasetUAT.Tables[4].Rows[0].BeginEdit();
				this.datasetUAT.Tables[4].Rows[0][0] = 978;
				this.datasetUAT.Tables[4].Rows[0][3] = -20;
				this.datasetUAT.Tables[4].Rows[0][4] = 0;
				this.datasetUAT.Tables[4].Rows[0][1] = false;
				this.datasetUAT.Tables[4].Rows[0][5] = false;
				this.datasetUAT.Tables[4].Rows[0][8] = "50/50";
				// C is the one generator in this preset using the alternate entry, index 5 of
				// TxPaths or index 1 of TTG5000TxPaths.
				this.datasetUAT.Tables[4].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[5] : this.myTools.TTG5000TxPaths[1]);
				this.datasetUAT.Tables[4].Rows[0].EndEdit();
				this.datasetUAT.Tables[5].Rows[0].BeginEdit();
				this.datasetUAT.Tables[5].Rows[0][0] = 1030;
				this.datasetUAT.Tables[5].Rows[0][3] = -20;
				this.datasetUAT.Tables[5].Rows[0][4] = 0;
				this.datasetUAT.Tables[5].Rows[0][1] = false;
				this.datasetUAT.Tables[5].Rows[0][5] = false;
				this.datasetUAT.Tables[5].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[5].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[5].Rows[0].EndEdit();
				this.datasetUAT.Tables[6].Rows[0].BeginEdit();
				this.datasetUAT.Tables[6].Rows[0][0] = 1090;
				this.datasetUAT.Tables[6].Rows[0][3] = -20;
				this.datasetUAT.Tables[6].Rows[0][4] = 0;
				this.datasetUAT.Tables[6].Rows[0][1] = false;
				this.datasetUAT.Tables[6].Rows[0][5] = false;
				this.datasetUAT.Tables[6].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[6].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[6].Rows[0].EndEdit();
				this.datasetUAT.Tables[7].Rows[0].BeginEdit();
				this.datasetUAT.Tables[7].Rows[0][0] = 1090;
				this.datasetUAT.Tables[7].Rows[0][3] = -20;
				this.datasetUAT.Tables[7].Rows[0][4] = 0;
				this.datasetUAT.Tables[7].Rows[0][1] = false;
				this.datasetUAT.Tables[7].Rows[0][5] = false;
				this.datasetUAT.Tables[7].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[7].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[7].Rows[0].EndEdit();
				break;
			// Like case 0 except B and D move to 1090 and C returns to the index-0 path, so all
			// six generators share one path.
			case 1:
				this.datasetUAT.Tables[2].Rows[0].BeginEdit();
				this.datasetUAT.Tables[2].Rows[0][0] = 978;
				this.datasetUAT.Tables[2].Rows[0][3] = -20;
				this.datasetUAT.Tables[2].Rows[0][4] = 0;
				this.datasetUAT.Tables[2].Rows[0][1] = false;
				this.datasetUAT.Tables[2].Rows[0][5] = false;
				this.datasetUAT.Tables[2].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[2].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[2].Rows[0].EndEdit();
				this.datasetUAT.Tables[3].Rows[0].BeginEdit();
				this.datasetUAT.Tables[3].Rows[0][0] = 1090;
				this.datasetUAT.Tables[3].Rows[0][3] = -20;
				this.datasetUAT.Tables[3].Rows[0][4] = 0;
				this.datasetUAT.Tables[3].Rows[0][1] = false;
				this.datasetUAT.Tables[3].Rows[0][5] = false;
				this.datasetUAT.Tables[3].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[3].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[3].Rows[0].EndEdit();
				this.datasetUAT.Tables[4].Rows[0].BeginEdit();
				this.datasetUAT.Tables[4].Rows[0][0] = 978;
				this.datasetUAT.Tables[4].Rows[0][3] = -20;
				this.datasetUAT.Tables[4].Rows[0][4] = 0;
				this.datasetUAT.Tables[4].Rows[0][1] = false;
				this.datasetUAT.Tables[4].Rows[0][5] = false;
				this.datasetUAT.Tables[4].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[4].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[4].Rows[0].EndEdit();
				this.datasetUAT.Tables[5].Rows[0].BeginEdit();
				this.datasetUAT.Tables[5].Rows[0][0] = 1090;
				this.datasetUAT.Tables[5].Rows[0][3] = -20;
				this.datasetUAT.Tables[5].Rows[0][4] = 0;
				this.datasetUAT.Tables[5].Rows[0][1] = false;
				this.datasetUAT.Tables[5].Rows[0][5] = false;
				this.datasetUAT.Tables[5].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[5].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[5].Rows[0].EndEdit();
				this.datasetUAT.Tables[6].Rows[0].BeginEdit();
				this.datasetUAT.Tables[6].Rows[0][0] = 1090;
				this.datasetUAT.Tables[6].Rows[0][3] = -20;
				this.datasetUAT.Tables[6].Rows[0][4] = 0;
				this.datasetUAT.Tables[6].Rows[0][1] = false;
				this.datasetUAT.Tables[6].Rows[0][5] = false;
				this.datasetUAT.Tables[6].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[6].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[6].Rows[0].EndEdit();
				this.datasetUAT.Tables[7].Rows[0].BeginEdit();
				this.datasetUAT.Tables[7].Rows[0][0] = 1090;
				this.datasetUAT.Tables[7].Rows[0][3] = -20;
				this.datasetUAT.Tables[7].Rows[0][4] = 0;
				this.datasetUAT.Tables[7].Rows[0][1] = false;
				this.datasetUAT.Tables[7].Rows[0][5] = false;
				this.datasetUAT.Tables[7].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[7].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[7].Rows[0].EndEdit();
				break;
			// Modes 2 and 10 share a preset: A and C at 978, the rest at 1090. Both C and D take
			// the alternate path.
			case 2:
			case 10:
				this.datasetUAT.Tables[2].Rows[0].BeginEdit();
				this.datasetUAT.Tables[2].Rows[0][0] = 978;
				this.datasetUAT.Tables[2].Rows[0][3] = -20;
				this.datasetUAT.Tables[2].Rows[0][4] = 0;
				this.datasetUAT.Tables[2].Rows[0][1] = false;
				this.datasetUAT.Tables[2].Rows[0][5] = false;
				this.datasetUAT.Tables[2].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[2].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[2].Rows[0].EndEdit();
				this.datasetUAT.Tables[3].Rows[0].BeginEdit();
				this.datasetUAT.Tables[3].Rows[0][0] = 1090;
				this.datasetUAT.Tables[3].Rows[0][3] = -20;
				this.datasetUAT.Tables[3].Rows[0][4] = 0;
				this.datasetUAT.Tables[3].Rows[0][1] = false;
				this.datasetUAT.Tables[3].Rows[0][5] = false;
				this.datasetUAT.Tables[3].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[3].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[3].Rows[0].EndEdit();
				this.datasetUAT.Tables[4].Rows[0].BeginEdit();
				this.datasetUAT.Tables[4].Rows[0][0] = 978;
				this.datasetUAT.Tables[4].Rows[0][3] = -20;
				this.datasetUAT.Tables[4].Rows[0][4] = 0;
				this.datasetUAT.Tables[4].Rows[0][1] = false;
				this.datasetUAT.Tables[4].Rows[0][5] = false;
				this.datasetUAT.Tables[4].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[5] : this.myTools.TTG5000TxPaths[1]);
				// This is the one place SetupNormal gives a generator an SRiseFall other than the
				// literal "50/50": C takes RiseFallModes[5].
				this.datasetUAT.Tables[4].Rows[0][8] = this.myTools.RiseFallModes[5];
				this.datasetUAT.Tables[4].Rows[0].EndEdit();
				this.datasetUAT.Tables[5].Rows[0].BeginEdit();
				this.datasetUAT.Tables[5].Rows[0][0] = 1090;
				this.datasetUAT.Tables[5].Rows[0][3] = -20;
				this.datasetUAT.Tables[5].Rows[0][4] = 0;
				this.datasetUAT.Tables[5].Rows[0][1] = false;
				this.datasetUAT.Tables[5].Rows[0][5] = false;
				this.datasetUAT.Tables[5].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[5].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[5] : this.myTools.TTG5000TxPaths[1]);
				this.datasetUAT.Tables[5].Rows[0].EndEdit();
				this.datasetUAT.Tables[6].Rows[0].BeginEdit();
				this.datasetUAT.Tables[6].Rows[0][0] = 1090;
				this.datasetUAT.Tables[6].Rows[0][3] = -20;
				this.datasetUAT.Tables[6].Rows[0][4] = 0;
				this.datasetUAT.Tables[6].Rows[0][1] = false;
				this.datasetUAT.Tables[6].Rows[0][5] = false;
				this.datasetUAT.Tables[6].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[6].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[6].Rows[0].EndEdit();
				this.datasetUAT.Tables[7].Rows[0].BeginEdit();
				this.datasetUAT.Tables[7].Rows[0][0] = 1090;
				this.datasetUAT.Tables[7].Rows[0][3] = -20;
				this.datasetUAT.Tables[7].Rows[0][4] = 0;
				this.datasetUAT.Tables[7].Rows[0][1] = false;
				this.datasetUAT.Tables[7].Rows[0][5] = false;
				this.datasetUAT.Tables[7].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[7].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[7].Rows[0].EndEdit();
				break;
			// Seven modes share this preset: A and C at 978, B, D, E and F at 1090, with C alone
			// on the alternate path.
			case 3:
			case 4:
			case 6:
			case 7:
			case 8:
			case 9:
			case 11:
				this.datasetUAT.Tables[2].Rows[0].BeginEdit();
				this.datasetUAT.Tables[2].Rows[0][0] = 978;
				this.datasetUAT.Tables[2].Rows[0][3] = -20;
				this.datasetUAT.Tables[2].Rows[0][4] = 0;
				this.datasetUAT.Tables[2].Rows[0][1] = false;
				this.datasetUAT.Tables[2].Rows[0][5] = false;
				this.datasetUAT.Tables[2].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[2].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[2].Rows[0].EndEdit();
				this.datasetUAT.Tables[3].Rows[0].BeginEdit();
				this.datasetUAT.Tables[3].Rows[0][0] = 1090;
				this.datasetUAT.Tables[3].Rows[0][3] = -20;
				this.datasetUAT.Tables[3].Rows[0][4] = 0;
				this.datasetUAT.Tables[3].Rows[0][1] = false;
				this.datasetUAT.Tables[3].Rows[0][5] = false;
				this.datasetUAT.Tables[3].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[3].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[3].Rows[0].EndEdit();
				this.datasetUAT.Tables[4].Rows[0].BeginEdit();
				this.datasetUAT.Tables[4].Rows[0][0] = 978;
				this.datasetUAT.Tables[4].Rows[0][3] = -20;
				this.datasetUAT.Tables[4].Rows[0][4] = 0;
				this.datasetUAT.Tables[4].Rows[0][1] = false;
				this.datasetUAT.Tables[4].Rows[0][5] = false;
				this.datasetUAT.Tables[4].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[4].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[5] : this.myTools.TTG5000TxPaths[1]);
				this.datasetUAT.Tables[4].Rows[0].EndEdit();
				this.datasetUAT.Tables[5].Rows[0].BeginEdit();
				this.datasetUAT.Tables[5].Rows[0][0] = 1090;
				this.datasetUAT.Tables[5].Rows[0][3] = -20;
				this.datasetUAT.Tables[5].Rows[0][4] = 0;
				this.datasetUAT.Tables[5].Rows[0][1] = false;
				this.datasetUAT.Tables[5].Rows[0][5] = false;
				this.datasetUAT.Tables[5].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[5].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[5].Rows[0].EndEdit();
				this.datasetUAT.Tables[6].Rows[0].BeginEdit();
				this.datasetUAT.Tables[6].Rows[0][0] = 1090;
				this.datasetUAT.Tables[6].Rows[0][3] = -20;
				this.datasetUAT.Tables[6].Rows[0][4] = 0;
				this.datasetUAT.Tables[6].Rows[0][1] = false;
				this.datasetUAT.Tables[6].Rows[0][5] = false;
				this.datasetUAT.Tables[6].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[6].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[6].Rows[0].EndEdit();
				this.datasetUAT.Tables[7].Rows[0].BeginEdit();
				this.datasetUAT.Tables[7].Rows[0][0] = 1090;
				this.datasetUAT.Tables[7].Rows[0][3] = -20;
				this.datasetUAT.Tables[7].Rows[0][4] = 0;
				this.datasetUAT.Tables[7].Rows[0][1] = false;
				this.datasetUAT.Tables[7].Rows[0][5] = false;
				this.datasetUAT.Tables[7].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[7].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[7].Rows[0].EndEdit();
				break;
			// A and B both at 978, C through F at 1090, and C on the alternate path.
			case 5:
				this.datasetUAT.Tables[2].Rows[0].BeginEdit();
				this.datasetUAT.Tables[2].Rows[0][0] = 978;
				this.datasetUAT.Tables[2].Rows[0][3] = -20;
				this.datasetUAT.Tables[2].Rows[0][4] = 0;
				this.datasetUAT.Tables[2].Rows[0][1] = false;
				this.datasetUAT.Tables[2].Rows[0][5] = false;
				this.datasetUAT.Tables[2].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[2].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[2].Rows[0].EndEdit();
				this.datasetUAT.Tables[3].Rows[0].BeginEdit();
				// Power is not written for generator B in this preset, so B keeps whatever Power
				// it had before, while its other listed fields are reset.
				this.datasetUAT.Tables[3].Rows[0][0] = 978;
				this.datasetUAT.Tables[3].Rows[0][4] = 0;
				this.datasetUAT.Tables[3].Rows[0][1] = false;
				this.datasetUAT.Tables[3].Rows[0][5] = false;
				this.datasetUAT.Tables[3].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[3].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[3].Rows[0].EndEdit();
				this.datasetUAT.Tables[4].Rows[0].BeginEdit();
				this.datasetUAT.Tables[4].Rows[0][0] = 1090;
				this.datasetUAT.Tables[4].Rows[0][3] = -20;
				this.datasetUAT.Tables[4].Rows[0][4] = 0;
				this.datasetUAT.Tables[4].Rows[0][1] = false;
				this.datasetUAT.Tables[4].Rows[0][5] = false;
				this.datasetUAT.Tables[4].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[4].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[5] : this.myTools.TTG5000TxPaths[1]);
				this.datasetUAT.Tables[4].Rows[0].EndEdit();
				this.datasetUAT.Tables[5].Rows[0].BeginEdit();
				this.datasetUAT.Tables[5].Rows[0][0] = 1090;
				this.datasetUAT.Tables[5].Rows[0][3] = -20;
				this.datasetUAT.Tables[5].Rows[0][4] = 0;
				this.datasetUAT.Tables[5].Rows[0][1] = false;
				this.datasetUAT.Tables[5].Rows[0][5] = false;
				this.datasetUAT.Tables[5].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[5].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[5].Rows[0].EndEdit();
				this.datasetUAT.Tables[6].Rows[0].BeginEdit();
				this.datasetUAT.Tables[6].Rows[0][0] = 1090;
				this.datasetUAT.Tables[6].Rows[0][3] = -20;
				this.datasetUAT.Tables[6].Rows[0][4] = 0;
				this.datasetUAT.Tables[6].Rows[0][1] = false;
				this.datasetUAT.Tables[6].Rows[0][5] = false;
				this.datasetUAT.Tables[6].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[6].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[6].Rows[0].EndEdit();
				this.datasetUAT.Tables[7].Rows[0].BeginEdit();
				this.datasetUAT.Tables[7].Rows[0][0] = 1090;
				this.datasetUAT.Tables[7].Rows[0][3] = -20;
				this.datasetUAT.Tables[7].Rows[0][4] = 0;
				this.datasetUAT.Tables[7].Rows[0][1] = false;
				this.datasetUAT.Tables[7].Rows[0][5] = false;
				this.datasetUAT.Tables[7].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[7].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[7].Rows[0].EndEdit();
				break;
			// Same as mode 5 (A and B at 978, C on the alternate path) except that generator B
			// gets Modulation true. B's Power is again left as it was.
			case 12:
				this.datasetUAT.Tables[2].Rows[0].BeginEdit();
				this.datasetUAT.Tables[2].Rows[0][0] = 978;
				this.datasetUAT.Tables[2].Rows[0][3] = -20;
				this.datasetUAT.Tables[2].Rows[0][4] = 0;
				this.datasetUAT.Tables[2].Rows[0][1] = false;
				this.datasetUAT.Tables[2].Rows[0][5] = false;
				this.datasetUAT.Tables[2].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[2].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[2].Rows[0].EndEdit();
				this.datasetUAT.Tables[3].Rows[0].BeginEdit();
				this.datasetUAT.Tables[3].Rows[0][0] = 978;
				this.datasetUAT.Tables[3].Rows[0][4] = 0;
				// The only assignment in SetupNormal that turns Modulation on.
				this.datasetUAT.Tables[3].Rows[0][1] = true;
				this.datasetUAT.Tables[3].Rows[0][5] = false;
				this.datasetUAT.Tables[3].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[3].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[3].Rows[0].EndEdit();
				this.datasetUAT.Tables[4].Rows[0].BeginEdit();
				this.datasetUAT.Tables[4].Rows[0][0] = 1090;
				this.datasetUAT.Tables[4].Rows[0][3] = -20;
				this.datasetUAT.Tables[4].Rows[0][4] = 0;
				this.datasetUAT.Tables[4].Rows[0][1] = false;
				this.datasetUAT.Tables[4].Rows[0][5] = false;
				this.datasetUAT.Tables[4].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[4].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[5] : this.myTools.TTG5000TxPaths[1]);
				this.datasetUAT.Tables[4].Rows[0].EndEdit();
				this.datasetUAT.Tables[5].Rows[0].BeginEdit();
				this.datasetUAT.Tables[5].Rows[0][0] = 1090;
				this.datasetUAT.Tables[5].Rows[0][3] = -20;
				this.datasetUAT.Tables[5].Rows[0][4] = 0;
				this.datasetUAT.Tables[5].Rows[0][1] = false;
				this.datasetUAT.Tables[5].Rows[0][5] = false;
				this.datasetUAT.Tables[5].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[5].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[5].Rows[0].EndEdit();
				this.datasetUAT.Tables[6].Rows[0].BeginEdit();
				this.datasetUAT.Tables[6].Rows[0][0] = 1090;
				this.datasetUAT.Tables[6].Rows[0][3] = -20;
				this.datasetUAT.Tables[6].Rows[0][4] = 0;
				this.datasetUAT.Tables[6].Rows[0][1] = false;
				this.datasetUAT.Tables[6].Rows[0][5] = false;
				this.datasetUAT.Tables[6].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[6].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[6].Rows[0].EndEdit();
				this.datasetUAT.Tables[7].Rows[0].BeginEdit();
				this.datasetUAT.Tables[7].Rows[0][0] = 1090;
				this.datasetUAT.Tables[7].Rows[0][3] = -20;
				this.datasetUAT.Tables[7].Rows[0][4] = 0;
				this.datasetUAT.Tables[7].Rows[0][1] = false;
				this.datasetUAT.Tables[7].Rows[0][5] = false;
				this.datasetUAT.Tables[7].Rows[0][8] = "50/50";
				this.datasetUAT.Tables[7].Rows[0][2] = (this.myTools.Is7000(txreleasenumber) ? this.myTools.TxPaths[0] : this.myTools.TTG5000TxPaths[0]);
				this.datasetUAT.Tables[7].Rows[0].EndEdit();
				break;
			}
		}

		/// <summary>
		/// Sets only generator B's Frequency from the release number and scenario type, then calls
		/// AcceptChanges on table 3. Release 0 always gives 1090. Releases 1 to 9, 20, 21, 50 to
		/// 55, 80 and 85 give 1030 for eScenarioType.English and 1090 for any other type. Releases
		/// 10 to 19 and every unlisted number leave B unchanged. Example: release 52 with English
		/// yields 1030, and release 52 with another type yields 1090.
		/// </summary>
		public void SetGenB(byte txreleasenumber, eScenarioType stype)
		{
			switch (txreleasenumber)
			{
			case 0:
                    this.datasetUAT.Tables[3].Rows[0][0] = 1090;
                    // AcceptChanges commits every pending change in table 3, not just this
                    // frequency, and marks the row Unchanged. The BeginEdit/EndEdit setters
                    // instead leave the row Modified.
                    this.datasetUAT.Tables[3].AcceptChanges();
                    break;
			case 1:
                    this.datasetUAT.Tables[3].Rows[0][0] = ((stype != eScenarioType.English) ? 1090 : 1030);
                    this.datasetUAT.Tables[3].AcceptChanges();
                    break;
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 20:
			case 21:
                    this.datasetUAT.Tables[3].Rows[0][0] = ((stype != eScenarioType.English) ? 1090 : 1030);
                    this.datasetUAT.Tables[3].AcceptChanges();
                    break;
			case 10:
			case 11:
			case 12:
			case 13:
			case 14:
			case 15:
			case 16:
			case 17:
			case 18:
			case 19:
				// Releases 10 to 19 write nothing and skip AcceptChanges, so any pending changes
				// in table 3 stay uncommitted.
				break;
                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                case 55:
                case 80:
                case 85:
                    this.datasetUAT.Tables[3].Rows[0][0] = ((stype != eScenarioType.English) ? 1090 : 1030);
                    this.datasetUAT.Tables[3].AcceptChanges();
                    break;
			}
		}

		/// <summary>
		/// Writes path into column 2 of the generator named by genname. Spaces are stripped and the
		/// result is compared, case-sensitively, with the eTxChannels names SigGenA to SigGenF,
		/// which map in order to tables 2 to 7. For example, "Sig Gen C" becomes "SigGenC" and
		/// updates table 4, while "siggenc" matches nothing and changes nothing. A null genname
		/// throws at Replace. SetPower, SetPhase and SetFrequency use the same lookup and differ
		/// only in the column.
		/// </summary>
		public void SetPath(string genname, string path)
		{
			Type typeFromHandle = typeof(eTxChannels);
			// Each test is a separate if, not else-if, so the remaining comparisons still run
			// after a match.
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenA))
			{
				this.datasetUAT.Tables[2].Rows[0].BeginEdit();
				this.datasetUAT.Tables[2].Rows[0][2] = path;
				this.datasetUAT.Tables[2].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenB))
			{
				this.datasetUAT.Tables[3].Rows[0].BeginEdit();
				this.datasetUAT.Tables[3].Rows[0][2] = path;
				this.datasetUAT.Tables[3].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenC))
			{
				this.datasetUAT.Tables[4].Rows[0].BeginEdit();
				this.datasetUAT.Tables[4].Rows[0][2] = path;
				this.datasetUAT.Tables[4].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenD))
			{
				this.datasetUAT.Tables[5].Rows[0].BeginEdit();
				this.datasetUAT.Tables[5].Rows[0][2] = path;
				this.datasetUAT.Tables[5].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenE))
			{
				this.datasetUAT.Tables[6].Rows[0].BeginEdit();
				this.datasetUAT.Tables[6].Rows[0][2] = path;
				this.datasetUAT.Tables[6].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenF))
			{
				this.datasetUAT.Tables[7].Rows[0].BeginEdit();
				this.datasetUAT.Tables[7].Rows[0][2] = path;
				this.datasetUAT.Tables[7].Rows[0].EndEdit();
			}
		}

		/// <summary>
		/// Writes power into column 3, the double Power column, using SetPath's name lookup.
		/// PowerMax and PowerMin in columns 10 and 11 are not read here, so the value is stored as
		/// given.
		/// </summary>
		public void SetPower(string genname, double power)
		{
			Type typeFromHandle = typeof(eTxChannels);
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenA))
			{
				this.datasetUAT.Tables[2].Rows[0].BeginEdit();
				this.datasetUAT.Tables[2].Rows[0][3] = power;
				this.datasetUAT.Tables[2].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenB))
			{
				this.datasetUAT.Tables[3].Rows[0].BeginEdit();
				this.datasetUAT.Tables[3].Rows[0][3] = power;
				this.datasetUAT.Tables[3].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenC))
			{
				this.datasetUAT.Tables[4].Rows[0].BeginEdit();
				this.datasetUAT.Tables[4].Rows[0][3] = power;
				this.datasetUAT.Tables[4].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenD))
			{
				this.datasetUAT.Tables[5].Rows[0].BeginEdit();
				this.datasetUAT.Tables[5].Rows[0][3] = power;
				this.datasetUAT.Tables[5].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenE))
			{
				this.datasetUAT.Tables[6].Rows[0].BeginEdit();
				this.datasetUAT.Tables[6].Rows[0][3] = power;
				this.datasetUAT.Tables[6].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenF))
			{
				this.datasetUAT.Tables[7].Rows[0].BeginEdit();
				this.datasetUAT.Tables[7].Rows[0][3] = power;
				this.datasetUAT.Tables[7].Rows[0].EndEdit();
			}
		}

		/// <summary>
		/// Writes phase into column 4 using SetPath's name lookup. Phase is already a short column,
		/// so the value goes in without conversion.
		/// </summary>
		public void SetPhase(string genname, short phase)
		{
			Type typeFromHandle = typeof(eTxChannels);
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenA))
			{
				this.datasetUAT.Tables[2].Rows[0].BeginEdit();
				this.datasetUAT.Tables[2].Rows[0][4] = phase;
				this.datasetUAT.Tables[2].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenB))
			{
				this.datasetUAT.Tables[3].Rows[0].BeginEdit();
				this.datasetUAT.Tables[3].Rows[0][4] = phase;
				this.datasetUAT.Tables[3].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenC))
			{
				this.datasetUAT.Tables[4].Rows[0].BeginEdit();
				this.datasetUAT.Tables[4].Rows[0][4] = phase;
				this.datasetUAT.Tables[4].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenD))
			{
				this.datasetUAT.Tables[5].Rows[0].BeginEdit();
				this.datasetUAT.Tables[5].Rows[0][4] = phase;
				this.datasetUAT.Tables[5].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenE))
			{
				this.datasetUAT.Tables[6].Rows[0].BeginEdit();
				this.datasetUAT.Tables[6].Rows[0][4] = phase;
				this.datasetUAT.Tables[6].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenF))
			{
				this.datasetUAT.Tables[7].Rows[0].BeginEdit();
				this.datasetUAT.Tables[7].Rows[0][4] = phase;
				this.datasetUAT.Tables[7].Rows[0].EndEdit();
			}
		}

		/// <summary>
		/// Writes freq into column 0 using SetPath's name lookup. Unlike SetGenB, it leaves the row
		/// Modified rather than committing the table.
		/// </summary>
		public void SetFrequency(string genname, double freq)
		{
			Type typeFromHandle = typeof(eTxChannels);
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenA))
			{
				this.datasetUAT.Tables[2].Rows[0].BeginEdit();
				this.datasetUAT.Tables[2].Rows[0][0] = freq;
				this.datasetUAT.Tables[2].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenB))
			{
				this.datasetUAT.Tables[3].Rows[0].BeginEdit();
				this.datasetUAT.Tables[3].Rows[0][0] = freq;
				this.datasetUAT.Tables[3].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenC))
			{
				this.datasetUAT.Tables[4].Rows[0].BeginEdit();
				this.datasetUAT.Tables[4].Rows[0][0] = freq;
				this.datasetUAT.Tables[4].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenD))
			{
				this.datasetUAT.Tables[5].Rows[0].BeginEdit();
				this.datasetUAT.Tables[5].Rows[0][0] = freq;
				this.datasetUAT.Tables[5].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenE))
			{
				this.datasetUAT.Tables[6].Rows[0].BeginEdit();
				this.datasetUAT.Tables[6].Rows[0][0] = freq;
				this.datasetUAT.Tables[6].Rows[0].EndEdit();
			}
			if (genname.Replace(" ", "") == Enum.GetName(typeFromHandle, eTxChannels.SigGenF))
			{
				this.datasetUAT.Tables[7].Rows[0].BeginEdit();
				this.datasetUAT.Tables[7].Rows[0][0] = freq;
				this.datasetUAT.Tables[7].Rows[0].EndEdit();
			}
		}

		/// <summary>
		/// Stores value in UATSetup column 10 (AntennaPwrSwitch, default "Normal"). The column has
		/// no DataType set, so it holds strings, and the value is stored without being checked
		/// against any list.
		/// </summary>
		public void SetAntPwrSwitch(string value)
		{
			this.datasetUAT.Tables[1].Rows[0].BeginEdit();
			this.datasetUAT.Tables[1].Rows[0][10] = value;
			this.datasetUAT.Tables[1].Rows[0].EndEdit();
		}

		/// <summary>
		/// Sets all four Enable flags (Scenario, OwnAircraft, Settings, Receiver) to status. There
		/// is no BeginEdit here, so each assignment is a separate change with its own row events.
		/// </summary>
		public void EnableControls(bool status)
		{
			this.datasetUAT.Tables[0].Rows[0][0] = status;
			this.datasetUAT.Tables[0].Rows[0][1] = status;
			this.datasetUAT.Tables[0].Rows[0][2] = status;
			this.datasetUAT.Tables[0].Rows[0][3] = status;
		}
	}
}
