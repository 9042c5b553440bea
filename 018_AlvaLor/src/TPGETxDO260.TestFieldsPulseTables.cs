using System;
using System.Data;
using System.Management;
using System.Windows.Forms;
using TPGEUtilities;

namespace AlvaLor
{
    public partial class TPGETxDO260 : UserControl
    {
		/// <summary>
		/// Copies one generator's settings in table 2 onto another, each found by GenName. Only the
		/// first match on each side is used, and nothing happens if either name has no row. Columns
		/// 0 and 21 are not copied, so the target keeps its own name and its own column 21 value.
		/// Copying a generator onto itself only sets the enable flag.
		/// </summary>
		public void UpdateFromToGenerator(string gensource, string gentarget)
		{
			DataRow[] fromgenrows = this.datasetTxDO260.Tables[2].Select("GenName = '" + gensource + "'");
			DataRow[] togenrows = this.datasetTxDO260.Tables[2].Select("GenName = '" + gentarget + "'");
			if (fromgenrows.Length > 0 && togenrows.Length > 0)
			{
				togenrows[0].BeginEdit();
				// Column 1 is set rather than copied, so the target ends up enabled even when the
				// source is disabled.
				togenrows[0][1] = true;	// this is the Enable field
				togenrows[0][2] = fromgenrows[0][2];
				togenrows[0][22] = fromgenrows[0][22];
				togenrows[0][15] = fromgenrows[0][15];
				togenrows[0][16] = fromgenrows[0][16];
				togenrows[0][17] = fromgenrows[0][17];
				togenrows[0][5] = fromgenrows[0][5];
				togenrows[0][3] = fromgenrows[0][3];
				togenrows[0][6] = fromgenrows[0][6];
				togenrows[0][8] = fromgenrows[0][8];
				togenrows[0][7] = fromgenrows[0][7];
				togenrows[0][4] = fromgenrows[0][4];
				togenrows[0][9] = fromgenrows[0][9];
				togenrows[0][10] = fromgenrows[0][10];
				togenrows[0][11] = fromgenrows[0][11];
				togenrows[0][12] = fromgenrows[0][12];
				togenrows[0][13] = fromgenrows[0][13];
				togenrows[0][14] = fromgenrows[0][14];
				togenrows[0][18] = fromgenrows[0][18];
				togenrows[0][19] = fromgenrows[0][19];
				togenrows[0][20] = fromgenrows[0][20];
				togenrows[0].EndEdit();
			}
		}

        // Timing
		public void UpdateTimingField(byte ifield, string svalue)
		{
			// Writes one column of the single row of table 0. Only indices 0, 1, 2, 7, 9 and 10
			// are handled. Any other index opens and closes the edit without changing anything.
			short datavalue = 0;
			int datavalue1 = 0;
			this.datasetTxDO260.Tables[0].Rows[0].BeginEdit();
			switch (ifield)
			{
				case 0: // Key Down Time
					// Text that is not a number, or that lies outside the Int16 range such as
					// "40000", stores 10.
					this.datasetTxDO260.Tables[0].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)10;
					break;
				case 2: // Delay Unit
					// An empty string stores the default text. A non-empty string is stored as
					// given, with no check against allowed values.
					this.datasetTxDO260.Tables[0].Rows[0][ifield] = svalue.Length > 0 ? svalue : "Delay +";
					break;
				case 1: // Interrogation Repeat Interval
					this.datasetTxDO260.Tables[0].Rows[0][ifield] = svalue.Length > 0 ? svalue : "No Limit";
					break;
				case 7: // Transmit Mode
					this.datasetTxDO260.Tables[0].Rows[0][ifield] = svalue.Length > 0 ? svalue : "Gen A";
					break;
				case 9: // Reply Rate
					this.datasetTxDO260.Tables[0].Rows[0][ifield] = Int32.TryParse(svalue, out datavalue1) ? datavalue1 : 0;
					break;
				case 10: // Reply Rate Division
					// Unparsable input stores 120000, while an explicit "0" parses and is stored
					// as 0.
					this.datasetTxDO260.Tables[0].Rows[0][ifield] = Int32.TryParse(svalue, out datavalue1) ? datavalue1 : 120000;
					break;
				default:
					break;
			}
			this.datasetTxDO260.Tables[0].Rows[0].EndEdit();
		}

        /// <summary>
        /// Unhandled indices return "", as does a DBNull column, so "" alone does not tell the two
        /// apart.
        /// </summary>
        public string GetTimingField(byte ifield)
		{
			string retvalue = "";
			switch (ifield)
			{
				case 0: // Key Down Time
					retvalue = this.datasetTxDO260.Tables[0].Rows[0][ifield].ToString();
					break;
				case 2: // Delay Unit
					retvalue = this.datasetTxDO260.Tables[0].Rows[0][ifield].ToString();
					break;
				case 1: // Interrogation Repeat Interval
					retvalue = this.datasetTxDO260.Tables[0].Rows[0][ifield].ToString();
					break;
				case 7: // Transmit Mode
					retvalue = this.datasetTxDO260.Tables[0].Rows[0][ifield].ToString();
					break;
				case 9: // Reply Rate
					retvalue = this.datasetTxDO260.Tables[0].Rows[0][ifield].ToString();
					break;
				case 10: // Reply Rate Division
					retvalue = this.datasetTxDO260.Tables[0].Rows[0][ifield].ToString();
					break;
				default:
					break;
			}
			return retvalue;
		}

        // Special Test
		public void UpdateSpecialTestField(byte ifield, string svalue)
		{
			short datavalue = 0;
			int datavalue1 = 0;
			double datavalued = 0;
			bool datavalueb = false;

			// Writes one column of the single row of table 3, and unhandled indices change
			// nothing. Numeric text that fails to parse, including Int16 overflow, stores that
			// field's default.
			this.datasetTxDO260.Tables[3].Rows[0].BeginEdit();

			switch (ifield)
			{
				case 0: // SPECIAL TEST
					// Fields 0, 19 and 25 are stored exactly as given, with no parsing and no
					// default for empty text.
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = svalue;
					// While _loadingtest is true, only the name is stored and the presets below
					// are skipped. Results other than 0 and 3 change nothing else.
					if (!_loadingtest)
					{
						int iSpecialTest = myTools.GetDO260SpecialTest(svalue);
						switch (iSpecialTest)
						{
							case 0: // None
								UpdateTimingField(2, "Delay +");
								// Every generator row of table 2 gets field 17 set to "0.0",
								// whether enabled or not.
								foreach (DataRow drg in this.datasetTxDO260.Tables[2].Rows)
								{
									UpdateGeneratorField(drg[0].ToString(), 17, "0.0");
								}
								break;
							case 3: // PSR
								UpdateTimingField(2, "Delay +");
								// The unboxing cast needs column 18 to already hold a short; a
								// DBNull there throws InvalidCastException. A value of 0 or more
								// selects "Gen A" and a negative one selects "Gen C".
								UpdateTimingField(7, (Int16)(this.datasetTxDO260.Tables[3].Rows[0][18]) >= 0 ? "Gen A" : "Gen C");
								break;
							default:
								break;
						}
					}
					break;
				case 19: // SURVEILLANCE INTERROGATION SPECIAL TEST ENABLE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = svalue;
					break;
				case 20: // SURVEILLANCE INTERROGATION INTERVAL
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short) 0;
					break;
				case 21: // SURVEILLANCE INTERROGATION NUMBER
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 1: // PSR RF CABLE DELAY
					// Double.TryParse follows the current culture's decimal separator. Defaults:
					// cable delay 500, every start position 500, and end positions 1000 for ST3,
					// 3500 for ST4 and 4500 for STSLA.
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Double.TryParse(svalue, out datavalued) ? datavalued : 500;
					break;
				case 2: // PSR DELAY INDEX
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Double.TryParse(svalue, out datavalued) ? datavalued : 0;
					break;
				case 4: // PSR PULSE TEST ST3
					// Boolean.TryParse accepts only "true" or "false", in any case. The "ON" or
					// "OFF" text that GetSpecialTestField returns does not parse, so passing it
					// back stores false.
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 5: // PSR PULSE TEST ST3 START POSITION
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Double.TryParse(svalue, out datavalued) ? datavalued : 500;
					break;
				case 6: // PSR PULSE TEST ST3 END POSITION
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Double.TryParse(svalue, out datavalued) ? datavalued : 1000;
					break;
				case 8: // PSR PULSE TEST ST4
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 9: // PSR PULSE TEST ST4 START POSITION
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Double.TryParse(svalue, out datavalued) ? datavalued : 500;
					break;
				case 10: // PSR PULSE TEST ST4 END POSITION
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Double.TryParse(svalue, out datavalued) ? datavalued : 3500;
					break;
				case 12: // PSR PULSE TEST STSLA
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 13: // PSR PULSE TEST STSLA START POSITION
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Double.TryParse(svalue, out datavalued) ? datavalued : 500;
					break;
				case 14: // PSR PULSE TEST STSLA END POSITION
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Double.TryParse(svalue, out datavalued) ? datavalued : 4500;
					break;
				case 16: // PSR PULSE SLS ALT CODE TEST
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 17: // PSR PULSE SLS FRUIT CODE RATE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int32.TryParse(svalue, out datavalue1) ? datavalue1 : 0;
					break;
				case 18: // PSR SLS AND Fruit EVENT SELF GEN ID-PSUEDO MODE S TGEN - for MTL
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short) 0;
					// This recomputes the transmit mode with the same sign rule as case 0.
					// Whichever of field 0 or field 18 is set last, the mode follows column 18.
					// Unlike case 0, this step runs even while _loadingtest is true.
					if (myTools.GetDO260SpecialTest(this.datasetTxDO260.Tables[3].Rows[0][0].ToString()) == 3)
					{
						UpdateTimingField(2, "Delay +");
						// A failed parse leaves datavalue at 0, which matches the stored 0, so bad
						// input selects "Gen A".
						UpdateTimingField(7, datavalue >= 0 ? "Gen A" : "Gen C");
					}
					break;
				case 3: // FRUIT GENERATORS
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = svalue.Length > 0 ? svalue : "Gen A";
					break;
				case 7: // PSLS GENERATORS
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = svalue.Length > 0 ? svalue : "Gen A";
					break;
				case 11: // STSLA GENERATORS
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = svalue.Length > 0 ? svalue : "Gen A";
					break;
				case 15: // STSLAUP GENERATORS
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = svalue.Length > 0 ? svalue : "Gen A";
					break;
				case 22: // SLSA EVENT SELF GEN
					// Field 22 defaults to "Gen C", unlike the other generator lists, which
					// default to "Gen A".
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = svalue.Length > 0 ? svalue : "Gen C";
					break;
				case 23: // SLSA EVENT SELF PULSE WIDTH
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 24: // SLSA EVENT DELTA MARGIN
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 25: // SLSA EVENT ALARM-FAULT BUZZER ;-- ---- Input
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = svalue;
					break;
				case 26: // ATC EVENT EVENT GENERATOR
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 27: // ATC LTr DURATION
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 28: // SSR EVENT EVENT GENERATOR
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 29: // ODD/EVEN RADIUS INTERROGATION GENERATOR
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 30: // HORIZONTAL INTERROGATION GENERATOR
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 31: // EAST INTERROGATION GENERATOR
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 32: // NORTH INTERROGATION GENERATOR
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 33: // WEST INTERROGATION GENERATOR
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 34: // SOUTH INTEROGATION GENERATOR
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 35: // DELAY GENERATOR
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 52: // STSLAUP EVENT EVENT GENERATOR
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 53: // STSLAUP EVENT SELF GENERATOR
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 54: // ODD FIRE CODING RADIUS EVENT GENERATOR
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 55: // HORIZONTAL INTERROGATION EVENT GENERATOR
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 56: // INTERROGATION EVENT GENERATOR
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 36: // FRUIT PSR S1
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 37: // FRUIT PSR S2
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 38: // FRUIT PSR S3
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 39: // FRUIT ST3 S1
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 40: // FRUIT ST3 S2
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 57: // FRUIT ST3 S3
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 58: // FRUIT ST4 S1
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 59: // FRUIT ST4 S2
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 60: // FRUIT ST4 S3
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 61: // FRUIT ST4 S4
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? datavalue : (short)0;
					break;
				case 41: // FRUIT PSR SA MODE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 42: // FRUIT ST3 SA MODE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 43: // FRUIT ST4 SA MODE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 44: // FRUIT PSR S SACS
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 45: // FRUIT ST3 S SACS
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 62: // FRUIT ST4 S SACS
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 63: // FRUIT PSR S1AE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 64: // FRUIT PSR S2AE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 65: // FRUIT PSR S3AE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 66: // FRUIT PSR S4AE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 46: //FRUIT ST3 S1AE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 47: // FRUIT ST3 S2AE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 48: // FRUIT ST3 S3AE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 49: // FRUIT ST3 S4AE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 50: // FRUIT ST4 S1AE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 67: // FRUIT ST4 S2AE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 68: // FRUIT ST4 S3AE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 69: // FRUIT ST4 S4AE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 70: // FRUIT PSR AE MODE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] =  Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 71: // FRUIT ST3 AE MODE
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : false;
					break;
				case 51: // ODD FIRE INCREMENT TEST MODE ON
					// Only this boolean defaults to true, so any unparsable text, "OFF" included,
					// stores true.
					this.datasetTxDO260.Tables[3].Rows[0][ifield] = Boolean.TryParse(svalue, out datavalueb) ? datavalueb : true;
					break;
				default:
					break;
			}
			this.datasetTxDO260.Tables[3].Rows[0].EndEdit();
		}

		/// <summary>
		/// Returns the same value as GetSpecialTestField(0).
		/// </summary>
		public string GetSpecialTestField()
		{
			return this.datasetTxDO260.Tables[3].Rows[0][0].ToString();
		}

		/// <summary>
		/// Unhandled indices return "".
		/// </summary>
		public string GetSpecialTestField(byte ifield)
		{
			string retvalue = "";
			switch (ifield)
			{
				case 0: // SPECIAL TEST
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 19: // SURVEILLANCE INTERROGATION SPECIAL TEST ENABLE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 20: // SURVEILLANCE INTERROGATION INTERVAL
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 21: // SURVEILLANCE INTERROGATION NUMBER
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 1: // PSR RF CABLE DELAY
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 2: // PSR DELAY INDEX
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 4: // PSR PULSE TEST ST3
					// Fields 4, 8, 12, 16 and 51 come back as "ON" or "OFF", while the other
					// boolean fields come back as "True" or "False". The unboxing cast needs the
					// column to hold a bool, not DBNull.
					retvalue = (bool) this.datasetTxDO260.Tables[3].Rows[0][ifield] ? "ON" : "OFF";
					break;
				case 5: // PSR PULSE TEST ST3 START POSITION
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 6: // PSR PULSE TEST ST3 END POSITION
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 8: // PSR PULSE TEST ST4
					retvalue = (bool) this.datasetTxDO260.Tables[3].Rows[0][ifield] ? "ON" : "OFF";
					break;
				case 9: // PSR PULSE TEST ST4 START POSITION
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 10: // PSR PULSE TEST ST4 END POSITION
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 12: // PSR PULSE TEST STSLA
					retvalue = (bool) this.datasetTxDO260.Tables[3].Rows[0][ifield] ? "ON" : "OFF";
					break;
				case 13: // PSR PULSE TEST STSLA START POSITION
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 14: // PSR PULSE TEST STSLA END POSITION
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 16: // PSR PULSE SLS ALT CODE TEST
					retvalue = (bool) this.datasetTxDO260.Tables[3].Rows[0][ifield] ? "ON" : "OFF";
					break;
				case 17: // PSR PULSE SLS FRUIT CODE RATE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 18: // PSR SLS AND Fruit EVENT SELF GEN ID-PSUEDO MODE S TGEN - for MTL
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 3: // FRUIT GENERATORS
					// Spaces are removed on read only, so the stored default "Gen A" comes back as
					// "GenA". Field 22 is returned as stored, with its spaces.
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString().Replace(" ", "");
					break;
				case 7: // PSLS GENERATORS
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString().Replace(" ", "");
					break;
				case 11: // STSLA GENERATORS
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString().Replace(" ", "");
					break;
				case 15: // STSLAUP GENERATORS
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString().Replace(" ", "");
					break;
				case 22: // SLSA EVENT SELF GEN
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 23: // SLSA EVENT SELF PULSE WIDTH
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 24: // SLSA EVENT DELTA MARGIN
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 25: // SLSA EVENT ALARM-FAULT BUZZER ;-- ---- Input
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 26: // ATC EVENT EVENT GENERATOR
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 27: // ATC LTr DURATION
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 28: // SSR EVENT EVENT GENERATOR
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 29: // ODD/EVEN RADIUS INTERROGATION GENERATOR
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 30: // HORIZONTAL INTERROGATION GENERATOR
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 31: // EAST INTERROGATION GENERATOR
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 32: // NORTH INTERROGATION GENERATOR
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 33: // WEST INTERROGATION GENERATOR
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 34: // SOUTH INTEROGATION GENERATOR
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 35: // DELAY GENERATOR
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 52: // STSLAUP EVENT EVENT GENERATOR
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 53: // STSLAUP EVENT SELF GENERATOR
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 54: // ODD FIRE CODING RADIUS EVENT GENERATOR
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 55: // HORIZONTAL INTERROGATION EVENT GENERATOR
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 56: // INTERROGATION EVENT GENERATOR
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 36: // FRUIT PSR S1
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 37: // FRUIT PSR S2
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 38: // FRUIT PSR S3
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 39: // FRUIT ST3 S1
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 40: // FRUIT ST3 S2
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 57: // FRUIT ST3 S3
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 58: // FRUIT ST4 S1
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 59: // FRUIT ST4 S2
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 60: // FRUIT ST4 S3
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 61: // FRUIT ST4 S4
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 41: // FRUIT PSR SA MODE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 42: // FRUIT ST3 SA MODE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 43: // FRUIT ST4 SA MODE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 44: // FRUIT PSR S SACS
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 45: // FRUIT ST3 S SACS
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 62: // FRUIT ST4 S SACS
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 63: // FRUIT PSR S1AE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 64: // FRUIT PSR S2AE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 65: // FRUIT PSR S3AE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 66: // FRUIT PSR S4AE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 46: //FRUIT ST3 S1AE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 47: // FRUIT ST3 S2AE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 48: // FRUIT ST3 S3AE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 49: // FRUIT ST3 S4AE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 50: // FRUIT ST4 S1AE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 67: // FRUIT ST4 S2AE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 68: // FRUIT ST4 S3AE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 69: // FRUIT ST4 S4AE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 70: // FRUIT PSR AE MODE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 71: // FRUIT ST3 AE MODE
					retvalue = this.datasetTxDO260.Tables[3].Rows[0][ifield].ToString();
					break;
				case 51: // ODD FIRE INCREMENT TEST MODE ON
					retvalue = (bool) this.datasetTxDO260.Tables[3].Rows[0][ifield] ? "ON" : "OFF";
					break;
				default:
					break;
			}
			return retvalue;
		}

        // PSR-JTIDS PULSE INFO
		public void UpdatePulseWidthData(int table, string genname, int ifield, string svalue)
		{
			short datavalue = 0;
			DataRow[] rows = this.datasetTxDO260.Tables[table].Select("GenName = '" + genname + "'");
			if (rows.Length > 0)
			{
				rows[0].BeginEdit();
				// Input that fails to parse, including values outside the Int16 range such as
				// "40000", stores 0 without going through GetCoercionValue. An unknown genname
				// changes nothing.
				rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? (short)this.myTools.GetCoercionValue(datavalue, 25) : (short)0;
				rows[0].EndEdit();
			}
		}
		/// <summary>
		/// Precondition: genname has a row in this table. With no match, rows[0] throws
		/// IndexOutOfRangeException.
		/// </summary>
		public string GetPulseWidthData(int table, string genname, int ifield)
		{
			DataRow[] rows = this.datasetTxDO260.Tables[table].Select("GenName = '" + genname + "'");
			return rows[0][ifield].ToString();
		}
		/// <summary>
		/// Uses the same parsing, coercion and defaults as UpdatePulseWidthData.
		/// </summary>
		public void UpdatePulsePosData(int table, string genname, int ifield, string svalue)
		{
			short datavalue = 0;
			DataRow[] rows = this.datasetTxDO260.Tables[table].Select("GenName = '" + genname + "'");
			if (rows.Length > 0)
			{
				rows[0].BeginEdit();
				rows[0][ifield] = Int16.TryParse(svalue, out datavalue) ? (short)this.myTools.GetCoercionValue(datavalue, 25) : (short)0;
				rows[0].EndEdit();
			}
		}
		/// <summary>
		/// Precondition: genname has a row in this table. With no match, rows[0] throws
		/// IndexOutOfRangeException.
		/// </summary>
		public string GetPulsePosData(int table, string genname, int ifield)
		{
			DataRow[] rows = this.datasetTxDO260.Tables[table].Select("GenName = '" + genname + "'");
			return rows[0][ifield].ToString();
		}
		public void UpdatePulseEnableData(int table, string genname, int ifield, string svalue)
		{
			bool datavalue = false;
			DataRow[] rows = this.datasetTxDO260.Tables[table].Select("GenName = '" + genname + "'");
			if (rows.Length > 0)
			{
				rows[0].BeginEdit();
				// Unparsable input stores true, so a pulse stays enabled unless "false" is given.
				// This is the opposite of the special-test booleans, which default to false.
				rows[0][ifield] = Boolean.TryParse(svalue, out datavalue) ? datavalue : true;
				rows[0].EndEdit();
			}
		}
		/// <summary>
		/// Precondition: genname has a row whose column holds a bool. A missing row or a DBNull
		/// value throws.
		/// </summary>
		public bool GetPulseEnableData(int table, string genname, int ifield)
		{
			DataRow[] rows = this.datasetTxDO260.Tables[table].Select("GenName = '" + genname + "'");
			return (bool)rows[0][ifield];
		}
		/// <summary>
		/// Rebuilds tables 4 to 9 with one row per low power generator, in array order, setting
		/// only column 0. The other columns keep their column defaults. Run the per-generator
		/// Initialize...PulseInfoTables methods before the getters cast these columns to bool or
		/// short. Duplicate names produce duplicate rows, and lookups use only the first.
		/// </summary>
		public void InitializePulseInfoTables()
		{
			// Clearing is guarded by Rows.Count, but Clear on an empty table would do nothing
			// anyway.
			if (this.datasetTxDO260.Tables[4].Rows.Count > 0)
			{
				this.datasetTxDO260.Tables[4].Rows.Clear();
			}
			if (this.datasetTxDO260.Tables[5].Rows.Count > 0)
			{
				this.datasetTxDO260.Tables[5].Rows.Clear();
			}
			if (this.datasetTxDO260.Tables[6].Rows.Count > 0)
			{
				this.datasetTxDO260.Tables[6].Rows.Clear();
			}
			if (this.datasetTxDO260.Tables[7].Rows.Count > 0)
			{
				this.datasetTxDO260.Tables[7].Rows.Clear();
			}
			if (this.datasetTxDO260.Tables[8].Rows.Count > 0)
			{
				this.datasetTxDO260.Tables[8].Rows.Clear();
			}
			if (this.datasetTxDO260.Tables[9].Rows.Count > 0)
			{
				this.datasetTxDO260.Tables[9].Rows.Clear();
			}
			// Add 1 row for each low power generator
			for (int ii = 0; ii < this.myTools.LowPowerGenerators.Length; ii++)
			{
				DataRow dr = this.datasetTxDO260.Tables[4].NewRow();
				dr[0] = this.myTools.LowPowerGenerators[ii];
				this.datasetTxDO260.Tables[4].Rows.Add(dr);

				dr = this.datasetTxDO260.Tables[5].NewRow();
				dr[0] = this.myTools.LowPowerGenerators[ii];
				this.datasetTxDO260.Tables[5].Rows.Add(dr);

				dr = this.datasetTxDO260.Tables[6].NewRow();
				dr[0] = this.myTools.LowPowerGenerators[ii];
				this.datasetTxDO260.Tables[6].Rows.Add(dr);

				dr = this.datasetTxDO260.Tables[7].NewRow();
				dr[0] = this.myTools.LowPowerGenerators[ii];
				this.datasetTxDO260.Tables[7].Rows.Add(dr);

				dr = this.datasetTxDO260.Tables[8].NewRow();
				dr[0] = this.myTools.LowPowerGenerators[ii];
				this.datasetTxDO260.Tables[8].Rows.Add(dr);

				dr = this.datasetTxDO260.Tables[9].NewRow();
				dr[0] = this.myTools.LowPowerGenerators[ii];
				this.datasetTxDO260.Tables[9].Rows.Add(dr);
			}
			// AcceptChanges marks the new rows Unchanged, so the rebuilt tables start with no
			// pending changes.
			this.datasetTxDO260.Tables[4].AcceptChanges();
			this.datasetTxDO260.Tables[5].AcceptChanges();
			this.datasetTxDO260.Tables[6].AcceptChanges();
			this.datasetTxDO260.Tables[7].AcceptChanges();
			this.datasetTxDO260.Tables[8].AcceptChanges();
			this.datasetTxDO260.Tables[9].AcceptChanges();
		}
		/// <summary>
		/// Resets columns 1 to 16 of tables 4, 5 and 6 for one generator, setting widths and
		/// positions to 0 and enabling every pulse. Each of these tables needs at least 17 columns.
		/// A missing row in one table does not stop the others from being reset.
		/// </summary>
		public void InitializeATCRBSPulseInfoTables(string genname)
		{
			// set delta width to 0
			DataRow[] rows = this.datasetTxDO260.Tables[4].Select("GenName = '" + genname + "'");
			if (rows.Length > 0)
			{
				rows[0].BeginEdit();
				for (int ii = 1; ii <= 16; ii++)
				{
					rows[0][ii] = 0;
				}
				rows[0].EndEdit();
			}
			// set delta position to 0
			rows = this.datasetTxDO260.Tables[5].Select("GenName = '" + genname + "'");
			if (rows.Length > 0)
			{
				rows[0].BeginEdit();
				for (int ii = 1; ii <= 16; ii++)
				{
					rows[0][ii] = 0;
				}
				rows[0].EndEdit();
			}
			// set enable pulses to true
			rows = this.datasetTxDO260.Tables[6].Select("GenName = '" + genname + "'");
			if (rows.Length > 0)
			{
				rows[0].BeginEdit();
				for (int ii = 1; ii <= 16; ii++)
				{
					rows[0][ii] = true;
				}
				rows[0].EndEdit();
			}
		}
		/// <summary>
		/// Applies the same reset to columns 1 to 4 of tables 7, 8 and 9, so those tables need at
		/// least 5 columns.
		/// </summary>
		public void InitializeModeSPulseInfoTables(string genname)
		{
			// set delta width to 0
			DataRow[] rows = this.datasetTxDO260.Tables[7].Select("GenName = '" + genname + "'");
			if (rows.Length > 0)
			{
				rows[0].BeginEdit();
				for (int ii = 1; ii <= 4; ii++)
				{
					rows[0][ii] = 0;
				}
				rows[0].EndEdit();
			}
			// set delta position to 0
			rows = this.datasetTxDO260.Tables[8].Select("GenName = '" + genname + "'");
			if (rows.Length > 0)
			{
				rows[0].BeginEdit();
				for (int ii = 1; ii <= 4; ii++)
				{
					rows[0][ii] = 0;
				}
				rows[0].EndEdit();
			}
			// set enable pulses to true
			rows = this.datasetTxDO260.Tables[9].Select("GenName = '" + genname + "'");
			if (rows.Length > 0)
			{
				rows[0].BeginEdit();
				for (int ii = 1; ii <= 4; ii++)
				{
					rows[0][ii] = true;
				}
				rows[0].EndEdit();
			}
		}
        /// <summary>
        /// Returns the table's own rows, possibly as an empty array; editing them edits the table.
        /// </summary>
        public DataRow[] GetATCRBSPulseDeltaWidth(string genname)
		{
			string srowfilt = "GenName = '" + genname + "'";
			return this.datasetTxDO260.Tables[4].Select(srowfilt);
		}
		public DataRow[] GetATCRBSPulseDeltaPosition(string genname)
		{
			string srowfilt = "GenName = '" + genname + "'";
			return this.datasetTxDO260.Tables[5].Select(srowfilt);
		}
		public DataRow[] GetATCRBSPulseEnable(string genname)
		{
			string srowfilt = "GenName = '" + genname + "'";
			return this.datasetTxDO260.Tables[6].Select(srowfilt);
		}
		public DataRow[] GetModeSPulseDeltaWidth(string genname)
		{
			string srowfilt = "GenName = '" + genname + "'";
			return this.datasetTxDO260.Tables[7].Select(srowfilt);
		}
		public DataRow[] GetModeSPulseDeltaPosition(string genname)
		{
			string srowfilt = "GenName = '" + genname + "'";
			return this.datasetTxDO260.Tables[8].Select(srowfilt);
		}
		public DataRow[] GetModeSPulseEnable(string genname)
		{
			string srowfilt = "GenName = '" + genname + "'";
			return this.datasetTxDO260.Tables[9].Select(srowfilt);
		}
	}
}
