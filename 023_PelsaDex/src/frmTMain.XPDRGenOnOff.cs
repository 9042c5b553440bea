/*
 * Handles an on/off switch for one of six signal generators, chosen by a number in the switch's
 * Tag. When the guard passes, the switch's state is stored in the settings data set, either
 * through the switch's binding or by a direct write. The generator's six setting controls and
 * their enable flags follow the state. The state is then copied into the main transponder data
 * set, sent to the hardware through SetSignalOnOff unless factory setup is active, and the soft
 * keys are refreshed. Every step reads from and writes to the data sets on tpgeXPDRSettings and
 * tpgeTransponder, which other handlers also use.
 */
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.Windows.Forms;
using AlvaLor;

namespace PelsaDex
{
	public partial class frmTMain : System.Windows.Forms.Form
	{

		/// <summary>
		/// Runs each time the switch's state changes, with tgl.Value already holding the new bool.
		/// The sender must be a Switch, or the cast below throws InvalidCastException. Nothing is
		/// returned; all results land in controls, DataRows and the hardware call.
		/// </summary>
		private void HandleEventXPDRGenOnOffOnStateChanged(object sender, ActionEventArgs e)
		{
			// A null Tag makes the ToString call on the next statement throw
			// NullReferenceException before anything else runs. So every switch wired to this
			// handler needs its Tag set, even one used only during page load.
			Switch tgl = (Switch)sender;
			// Tag must hold at least three comma-separated parts, "generator,index,api". Part 0
			// selects the generator (0 to 5) and picks every table used below; fewer than three
			// parts throws IndexOutOfRangeException.
			string[] arr = tgl.Tag.ToString().Split(',');
			// Convert.ToInt16 throws FormatException on a non-numeric part and OverflowException
			// outside -32768..32767, before any guard is checked.
			int index = Convert.ToInt16(arr[1]);
			// The api part is only tested for being non-empty; its text is never used otherwise.
			// It is not trimmed, so a tag such as "0,1, " gives api " " with length 1, which
			// passes the guard. The numeric parts tolerate surrounding spaces because Convert
			// parses them with integer number styles.
			string api = arr[2];
			// idx is parsed again from the same tag part before each switch. A bad part 0 throws
			// on the first Convert.ToByte that runs, and nothing after it happens. Enable updates
			// already made by then stay in place.
			byte idx = 0;

			// Stays 0 unless the switch is on and the generator number is 0 to 5. That is the
			// frequency SetSignalOnOff receives when switching off.
			double freq_ = 0;

			// Full handling needs a non-negative index, a non-empty api part and no page load in
			// progress. Otherwise the else branch only mirrors the switch into the controls and
			// the flag table, with no main-table write and no signal command.
			if (index >= 0 && api.Length > 0 && !tpgeXPDRSettings.LoadingPage)
			{
				// The bound and unbound paths both store the switch state in column 7 of settings
				// table generator+1. Bound switches do it through their binding; unbound ones are
				// written by hand below.
				bool isBound = tgl.DataBindings["Value"].IsBinding;
				{
					// isBound comes from the "Value" entry of the switch's bindings collection.
					// When no such binding exists, that entry is null and reading IsBinding throws
					// NullReferenceException. So every switch handled here needs a Value binding,
					// even an inactive one, which then takes the unbound path.
					if (isBound)
                        tgl.DataBindings["Value"].WriteValue();
					// Parsed only after WriteValue, so the binding has already pushed the new
					// state. A part 0 above 255 throws OverflowException here; 6..255 matches no
					// case.
					idx = Convert.ToByte(arr[0]);

					// Generator n owns settings table n+8 for enable flags and table n+1 for its
					// values, e.g. generator 2 uses tables 10 and 3.
					switch (idx)
					{
						// Generator 0 works on the A controls. Setting Enabled to the switch state
						// greys out all six setting controls while the generator is off and brings
						// them back when it is switched on. All six get the same bool, so they
						// never differ from one another.
						case 0:
                            tpgeXPDRSettings.numSignalAFreq.Enabled = tgl.Value;
                            tpgeXPDRSettings.swhSignalAModulation.Enabled = tgl.Value;
							tpgeXPDRSettings.cboSignalAPath.Enabled = tgl.Value;
                            tpgeXPDRSettings.swhSignalAExtMod.Enabled = tgl.Value;
                            tpgeXPDRSettings.numSignalAPower.Enabled = tgl.Value;
							// After this line every A setting control matches tgl.Value. The data
							// set writes below record the same bool so the enable state can be
							// restored later from the table rather than from the controls.
							tpgeXPDRSettings.cboSignalARiseFall.Enabled = tgl.Value;

							// Columns 0..5 of row 0 are one enable flag per setting control, set
							// in the same order as the controls above. Row 0 must exist or
							// indexing throws.
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = tgl.Value;
							// Each flag write looks up the enable table and row 0 again. If that
							// table has no rows, the first write throws IndexOutOfRangeException
							// and the switch's controls stay changed without matching flags.
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = tgl.Value;
							// Committing right away leaves the flag row Unchanged, so these writes
							// never show as pending edits.
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].AcceptChanges();

							// Without this break the A case would fall into the B case; C# rejects
							// that at compile time.
							break;
						// Cases 1 to 5 repeat case 0 exactly, each with its own generator's six
						// controls and its own enable table. A change to one case must be made in
						// all six, and also in the matching cases of the else branch at the
						// bottom.
						case 1:
                            tpgeXPDRSettings.numSignalBFreq.Enabled = tgl.Value;
                            tpgeXPDRSettings.swhSignalBModulation.Enabled = tgl.Value;
							tpgeXPDRSettings.cboSignalBPath.Enabled = tgl.Value;
                            tpgeXPDRSettings.swhSignalBExtMod.Enabled = tgl.Value;
                            tpgeXPDRSettings.numSignalBPower.Enabled = tgl.Value;
							tpgeXPDRSettings.cboSignalBRiseFall.Enabled = tgl.Value;

							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].AcceptChanges();

							break;
						// Generator 2 uses the C controls and the C enable table, in the same
						// order of steps as generator 0.
						case 2:
                            tpgeXPDRSettings.numSignalCFreq.Enabled = tgl.Value;
                            tpgeXPDRSettings.swhSignalCModulation.Enabled = tgl.Value;
							tpgeXPDRSettings.cboSignalCPath.Enabled = tgl.Value;
                            tpgeXPDRSettings.swhSignalCExtMod.Enabled = tgl.Value;
                            tpgeXPDRSettings.numSignalCPower.Enabled = tgl.Value;
							tpgeXPDRSettings.cboSignalCRiseFall.Enabled = tgl.Value;

							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].AcceptChanges();

							break;
						// Generator 3 uses the D controls and the D enable table, in the same
						// order of steps as generator 0.
						case 3:
                            tpgeXPDRSettings.numSignalDFreq.Enabled = tgl.Value;
                            tpgeXPDRSettings.swhSignalDModulation.Enabled = tgl.Value;
							tpgeXPDRSettings.cboSignalDPath.Enabled = tgl.Value;
                            tpgeXPDRSettings.swhSignalDExtMod.Enabled = tgl.Value;
                            tpgeXPDRSettings.numSignalDPower.Enabled = tgl.Value;
							tpgeXPDRSettings.cboSignalDRiseFall.Enabled = tgl.Value;

							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].AcceptChanges();

							break;
						// Generator 4 uses the E controls and the E enable table, in the same
						// order of steps as generator 0.
						case 4:
                            tpgeXPDRSettings.numSignalEFreq.Enabled = tgl.Value;
                            tpgeXPDRSettings.swhSignalEModulation.Enabled = tgl.Value;
							tpgeXPDRSettings.cboSignalEPath.Enabled = tgl.Value;
                            tpgeXPDRSettings.swhSignalEExtMod.Enabled = tgl.Value;
                            tpgeXPDRSettings.numSignalEPower.Enabled = tgl.Value;
							tpgeXPDRSettings.cboSignalERiseFall.Enabled = tgl.Value;

							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].AcceptChanges();

							break;
						// Generator 5 uses the F controls and the F enable table, the last of the
						// six. A seventh generator would need a case here and in every later
						// switch.
						case 5:
                            tpgeXPDRSettings.numSignalFFreq.Enabled = tgl.Value;
                            tpgeXPDRSettings.swhSignalFModulation.Enabled = tgl.Value;
							tpgeXPDRSettings.cboSignalFPath.Enabled = tgl.Value;
                            tpgeXPDRSettings.swhSignalFExtMod.Enabled = tgl.Value;
                            tpgeXPDRSettings.numSignalFPower.Enabled = tgl.Value;
							tpgeXPDRSettings.cboSignalFRiseFall.Enabled = tgl.Value;

							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = tgl.Value;
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].AcceptChanges();

							break;
						// A generator number from 6 to 255 changes no control and no flag here.
						// Execution still goes on to the unbound write, the commit switch and,
						// unless factory setup is active, SetSignalOnOff with that number.
						default:
							break;
					}
				}
				// Tested only after the enable switch above. For an unbound switch, the control
				// enables and flags are therefore set before the stored on/off value changes.
				if (!isBound)
				{
					// Unbound switch: nothing has stored the value yet, so column 7 is set
					// directly on the same table the bound path would reach.
					idx = Convert.ToByte(arr[0]);
					// Parses part 0 again exactly like the bound path, so the same values throw:
					// non-numeric text gives FormatException, negatives or values above 255 give
					// OverflowException.
					switch (idx)
					{
						case 0:
							// Only the stored state changes here. The setting controls and the
							// flag table were already updated above, as for a bound switch.
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = tgl.Value;
							// The boxed bool replaces whatever the row held in the OnOff column.
							// The row is not committed here; the commit follows in the next
							// switch, which runs for bound and unbound switches alike.
							break;
						case 1:
							// Generator 1 writes to the B settings table; the other cases follow
							// the same pattern for C to F.
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = tgl.Value;
							break;
						case 2:
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = tgl.Value;
							break;
						case 3:
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = tgl.Value;
							break;
						case 4:
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = tgl.Value;
							break;
						case 5:
							tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = tgl.Value;
							break;
						// An out-of-range generator number leaves every settings table untouched
						// for an unbound switch.
						default:
							break;
					}
				}

				// Runs for both bound and unbound switches: commits the settings row and copies
				// the state into column 7 of main table generator+1, so both data sets agree, e.g.
				// generator 0 uses settings table 1 and main table 1.
				idx = Convert.ToByte(arr[0]);
				// No default case: a generator number from 6 to 255 skips both the commit and the
				// main-table copy.
				switch (idx)
				{
					// AcceptChanges on the settings table commits the row after either the
					// binding's WriteValue or the direct write, so the new state is not left as a
					// pending edit. Here the settings side is committed before the main table is
					// touched.
					case 0:
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorA].AcceptChanges();
						// The main transponder table is indexed with the settings table's OnOff
						// column enum. The bool written is the same one stored in the settings
						// table, so after this line both data sets hold the same state for
						// generator 0.
						tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = tgl.Value;
						// Committing the main table at once means its row is never left Modified
						// by this handler.
						tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].AcceptChanges();
						break;
					// Generators 1 to 5 repeat the commit-copy-commit sequence on their own
					// settings and main tables.
					case 1:
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorB].AcceptChanges();
						tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = tgl.Value;
						tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].AcceptChanges();
						break;
					case 2:
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorC].AcceptChanges();
						tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = tgl.Value;
						tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].AcceptChanges();
						break;
					case 3:
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorD].AcceptChanges();
						tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = tgl.Value;
						tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].AcceptChanges();
						break;
					case 4:
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorE].AcceptChanges();
						tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = tgl.Value;
						tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].AcceptChanges();
						break;
					case 5:
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorF].AcceptChanges();
						tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = tgl.Value;
						tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].AcceptChanges();
						break;
				}

				// In factory setup the tables and controls still update, but no signal command is
				// sent.
				if (!tpgeXPDRSettings.FactorySetting)
				{
					// Frequency is read only when switching on. When switching off, freq_ stays 0
					// and the command carries 0 with state 0.
					if (tgl.Value)
					{
						// The unboxing cast requires column 0 to hold a double. Any other stored
						// type, or DBNull, throws InvalidCastException.
						switch (Convert.ToByte(arr[0]))
						{
							// Only the settings table is read for the frequency; the main table's
							// copy is not used. The value is whatever the settings row holds at
							// this moment, which can include an edit already committed by the
							// preceding switch.
							case 0:
								freq_ = (double)tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
								// Each case reads from its own generator's table and stops; none
								// falls through to another generator's frequency.
								break;
							case 1:
								freq_ = (double)tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
								break;
							case 2:
								freq_ = (double)tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
								break;
							case 3:
								freq_ = (double)tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
								break;
							case 4:
								freq_ = (double)tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
								break;
							case 5:
								freq_ = (double)tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
								break;
							// A generator number outside 0..5 leaves freq_ at 0. SetSignalOnOff
							// below is still called with that number.
							default:
								// Also reached for any generator number above 5. SetSignalOnOff
								// then gets freq_ 0 and a generator number parsed with
								// Convert.ToUInt16, which accepts values up to 65535. Any part 0
								// that reached this point already passed Convert.ToByte above, so
								// it lies between 0 and 255.
								break;
						}
					}

					// The third argument is the on/off state as a byte, 1 for on and 0 for off.
					// Example: generator 1 switched on with 1090.0 in column 0 of table 2 gives
					// (1, 1090.0, 1).
					SetSignalOnOff(Convert.ToUInt16(arr[0]), freq_, (byte)((tgl.Value) ? 1 : 0));
				}

				// Reached only on the fully handled path, after stored state and hardware are
				// updated. During page load this step is skipped.
				ThruCollectionForEnablingSoftKeys();
			}
			else
			{
				// Reached during page load, or when the tag has a negative index or an empty api
				// part. Enable state and flags stay consistent with the switch, but no data is
				// stored in column 7 and no signal command is sent.
				switch (Convert.ToByte(arr[0]))
				{
					// Part 0 is parsed only once in this branch, so non-numeric text or a value
					// outside 0 to 255 throws before any control changes. A negative index or
					// empty api does not stop the enable work here; only the storage and hardware
					// steps are left out.
					case 0:
                        tpgeXPDRSettings.numSignalAFreq.Enabled = tgl.Value;
                        tpgeXPDRSettings.swhSignalAModulation.Enabled = tgl.Value;
						tpgeXPDRSettings.cboSignalAPath.Enabled = tgl.Value;
                        tpgeXPDRSettings.swhSignalAExtMod.Enabled = tgl.Value;
                        tpgeXPDRSettings.numSignalAPower.Enabled = tgl.Value;
						tpgeXPDRSettings.cboSignalARiseFall.Enabled = tgl.Value;

						// Same per-control flag columns 0..5 as the handled path, committed at
						// once so loading a page leaves no pending changes.
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].AcceptChanges();

						// Ends the generator 0 work of the else branch; the handler returns after
						// this switch with no soft-key refresh.
						break;
					// Generators 1 to 5 in this branch repeat the handled path's enable cases word
					// for word, including the same column order and the immediate AcceptChanges on
					// each enable table.
					case 1:
                        tpgeXPDRSettings.numSignalBFreq.Enabled = tgl.Value;
                        tpgeXPDRSettings.swhSignalBModulation.Enabled = tgl.Value;
						tpgeXPDRSettings.cboSignalBPath.Enabled = tgl.Value;
                        tpgeXPDRSettings.swhSignalBExtMod.Enabled = tgl.Value;
                        tpgeXPDRSettings.numSignalBPower.Enabled = tgl.Value;
						tpgeXPDRSettings.cboSignalBRiseFall.Enabled = tgl.Value;

						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].AcceptChanges();

						break;
					case 2:
                        tpgeXPDRSettings.numSignalCFreq.Enabled = tgl.Value;
                        tpgeXPDRSettings.swhSignalCModulation.Enabled = tgl.Value;
						tpgeXPDRSettings.cboSignalCPath.Enabled = tgl.Value;
                        tpgeXPDRSettings.swhSignalCExtMod.Enabled = tgl.Value;
                        tpgeXPDRSettings.numSignalCPower.Enabled = tgl.Value;
						tpgeXPDRSettings.cboSignalCRiseFall.Enabled = tgl.Value;

						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].AcceptChanges();

						break;
					case 3:
                        tpgeXPDRSettings.numSignalDFreq.Enabled = tgl.Value;
                        tpgeXPDRSettings.swhSignalDModulation.Enabled = tgl.Value;
						tpgeXPDRSettings.cboSignalDPath.Enabled = tgl.Value;
                        tpgeXPDRSettings.swhSignalDExtMod.Enabled = tgl.Value;
                        tpgeXPDRSettings.numSignalDPower.Enabled = tgl.Value;
						tpgeXPDRSettings.cboSignalDRiseFall.Enabled = tgl.Value;

						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].AcceptChanges();

						break;
					case 4:
                        tpgeXPDRSettings.numSignalEFreq.Enabled = tgl.Value;
                        tpgeXPDRSettings.swhSignalEModulation.Enabled = tgl.Value;
						tpgeXPDRSettings.cboSignalEPath.Enabled = tgl.Value;
                        tpgeXPDRSettings.swhSignalEExtMod.Enabled = tgl.Value;
                        tpgeXPDRSettings.numSignalEPower.Enabled = tgl.Value;
						tpgeXPDRSettings.cboSignalERiseFall.Enabled = tgl.Value;

						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].AcceptChanges();

						break;
					case 5:
                        tpgeXPDRSettings.numSignalFFreq.Enabled = tgl.Value;
                        tpgeXPDRSettings.swhSignalFModulation.Enabled = tgl.Value;
						tpgeXPDRSettings.cboSignalFPath.Enabled = tgl.Value;
                        tpgeXPDRSettings.swhSignalFExtMod.Enabled = tgl.Value;
                        tpgeXPDRSettings.numSignalFPower.Enabled = tgl.Value;
						tpgeXPDRSettings.cboSignalFRiseFall.Enabled = tgl.Value;

						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = tgl.Value;
						tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].AcceptChanges();

						// Generator 5 in this branch updates only the F controls and the F enable
						// flags, with no on/off stored anywhere.
						break;
					// A generator number from 6 to 255 makes the else branch do nothing at all,
					// and the handler returns without error.
					default:
						break;
				}
			}
		}
	}
}
