/*
 * Handles three controls on the DME settings screen: a switch that turns one of six signal
 * generators on or off, a factory-setting button, and an antenna power combo box. The switch and
 * combo handlers read the control's Tag as comma-separated fields. The first field picks the
 * generator, and the second and third fields decide whether the change is processed or only
 * mirrored. Accepted changes are written into dmeSettingScreen.datasetXPDRMenu and
 * tpgeDME.datasetDME, and each touched table gets AcceptChanges. The handlers then call
 * SetSignalOnOff or SetAntennaPowerSwitch and refresh soft keys or the DME page. While a page is
 * loading, the switch handler only syncs control enable states and the enable tables.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using DorbeVan;
using SoltaVel;
using TPGEMessage;
using TPGEReedSol;
using AlvaLor;
using TPGEUtilities;
using SYTATIX;
using TalsaVex;
using UATencoding;

namespace PelsaDex
{
	public partial class frmTMain : Form
	{
		/// <summary>
		/// Tag must hold at least three fields, as "generator,number,name". For example, Tag
		/// "2,0,SigC" gives sText[0] "2", which selects the C controls and tables in every switch
		/// below, with nIndex 0 and strName "SigC". A first field outside 0..5 matches no case, so
		/// nothing is changed per generator. A negative second field, an empty name or
		/// dmeSettingScreen.LoadingPage being true sends control to the final else branch.
		/// </summary>
		private void HandleEventDMEGenOnOffOnStateChanged(object sender, ActionEventArgs e)
		{
			Switch obj = (Switch)sender;
			// The Split keeps empty entries, so "0,,x" still yields three fields. Fewer than three
			// fields makes sText[2] throw IndexOutOfRangeException before any state changes.
			string[] sText = obj.Tag.ToString().Split(new[] { ',' });
			// Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
			// outside -32768..32767. Only its sign matters here.
			int nIndex = Convert.ToInt16(sText[1]);
			string strName = sText[2];
			// Stays 0.0 unless the switch is on and factory setting is off, so turning a generator
			// off always sends frequency 0.0.
			double dFreq = 0.0;
            if (nIndex >= 0 && strName.Length > 0 && !dmeSettingScreen.LoadingPage)
			{
				// enable/disable controsl per DME selection
                if ((((obj.DataBindings["Value"].IsBinding))))
				{
					// WriteValue pushes the switch value to the bound source now rather than
					// waiting for validation. This lets the later steps, which read the datasets,
					// see the new state.
					obj.DataBindings["Value"].WriteValue();

					// Convert.ToByte throws for negative text or values above 255, so the first
					// Tag field must be a small non-negative number.
					byte index = Convert.ToByte(sText[0]);
					switch (index)
					{
						// Generator A: frequency, modulation, path, ext-mod and power controls
						// follow the switch. Unlike the loading path below, the rise/fall combo
						// and the SRiseFall column are left unchanged here.
						case 0:
							dmeSettingScreen.numSignalAFreq.Enabled = obj.Value;
							dmeSettingScreen.swhSignalAModulation.Enabled = obj.Value;
                            dmeSettingScreen.cboSignalAPath.Enabled = obj.Value;
							dmeSettingScreen.swhSignalAExtMod.Enabled = obj.Value;
							dmeSettingScreen.numSignalAPower.Enabled = obj.Value;
                            // update XPDR dataset
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = obj.Value;
                            // Commits table 8 by number rather than by enum name. Cases A through
                            // F commit tables 8 through 13 in order, so each generator's index
                            // plus 8 names its table.
                            dmeSettingScreen.datasetXPDRMenu.Tables[8].AcceptChanges();
							break;
						case 1:
							dmeSettingScreen.numSignalBFreq.Enabled = obj.Value;
							dmeSettingScreen.swhSignalBModulation.Enabled = obj.Value;
                            dmeSettingScreen.cboSignalBPath.Enabled = obj.Value;
							dmeSettingScreen.swhSignalBExtMod.Enabled = obj.Value;
							dmeSettingScreen.numSignalBPower.Enabled = obj.Value;
							// update XPDR dataset
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[9].AcceptChanges();
							break;
						case 2:
							dmeSettingScreen.numSignalCFreq.Enabled = obj.Value;
							dmeSettingScreen.swhSignalCModulation.Enabled = obj.Value;
                            dmeSettingScreen.cboSignalCPath.Enabled = obj.Value;
							dmeSettingScreen.swhSignalCExtMod.Enabled = obj.Value;
							dmeSettingScreen.numSignalCPower.Enabled = obj.Value;
							// update XPDR dataset
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[10].AcceptChanges();
							break;
						case 3:
							dmeSettingScreen.numSignalDFreq.Enabled = obj.Value;
							dmeSettingScreen.swhSignalDModulation.Enabled = obj.Value;
                            dmeSettingScreen.cboSignalDPath.Enabled = obj.Value;
							dmeSettingScreen.swhSignalDExtMod.Enabled = obj.Value;
							dmeSettingScreen.numSignalDPower.Enabled = obj.Value;
							// update XPDR dataset
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[11].AcceptChanges();
							break;
						case 4:
							dmeSettingScreen.numSignalEFreq.Enabled = obj.Value;
							dmeSettingScreen.swhSignalEModulation.Enabled = obj.Value;
                            dmeSettingScreen.cboSignalEPath.Enabled = obj.Value;
							dmeSettingScreen.swhSignalEExtMod.Enabled = obj.Value;
							dmeSettingScreen.numSignalEPower.Enabled = obj.Value;
							// update XPDR dataset
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[12].AcceptChanges();
							break;
						case 5:
							dmeSettingScreen.numSignalFFreq.Enabled = obj.Value;
							dmeSettingScreen.swhSignalFModulation.Enabled = obj.Value;
                            dmeSettingScreen.cboSignalFPath.Enabled = obj.Value;
							dmeSettingScreen.swhSignalFExtMod.Enabled = obj.Value;
							dmeSettingScreen.numSignalFPower.Enabled = obj.Value;
							// update XPDR dataset
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = obj.Value;
                            dmeSettingScreen.datasetXPDRMenu.Tables[13].AcceptChanges();
							break;
					}
				}
                else
				{
					byte index = Convert.ToByte(sText[0]);
					switch (index)
					{
						case 0:
							// With no binding, the new state goes straight into the OnOff column
							// of row 0 of generator A's table. The enable columns and control
							// Enabled flags are not touched on this branch.
							dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = obj.Value;
							break;
						case 1:
							dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = obj.Value;
							break;
						case 2:
							dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = obj.Value;
							break;
						case 3:
							dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = obj.Value;
							break;
						case 4:
							dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = obj.Value;
							break;
						case 5:
							dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff] = obj.Value;
							break;
					}
				}
				// Runs on both branches above. For generator index i, it commits XPDR table i+1
				// and copies the state into column 7 of row 0 of DME table i+2, then commits that
				// table. For example, index 3 commits XPDR table 4 and sets DME table 5 row 0
				// column 7.
				byte stateIndex = Convert.ToByte(sText[0]);
				switch (stateIndex)
				{
					case 0:
                        // AcceptChanges marks the rows unchanged, so later change tracking on this
                        // table starts from the state just written.
                        dmeSettingScreen.datasetXPDRMenu.Tables[1].AcceptChanges();
						tpgeDME.datasetDME.Tables[2].Rows[0][7] = obj.Value;
						tpgeDME.datasetDME.Tables[2].AcceptChanges();
						break;
					case 1:
                        dmeSettingScreen.datasetXPDRMenu.Tables[2].AcceptChanges();
						tpgeDME.datasetDME.Tables[3].Rows[0][7] = obj.Value;
						tpgeDME.datasetDME.Tables[3].AcceptChanges();
						break;
					case 2:
                        dmeSettingScreen.datasetXPDRMenu.Tables[3].AcceptChanges();
						tpgeDME.datasetDME.Tables[4].Rows[0][7] = obj.Value;
						tpgeDME.datasetDME.Tables[4].AcceptChanges();
						break;
					case 3:
                        dmeSettingScreen.datasetXPDRMenu.Tables[4].AcceptChanges();
						tpgeDME.datasetDME.Tables[5].Rows[0][7] = obj.Value;
						tpgeDME.datasetDME.Tables[5].AcceptChanges();
						break;
					case 4:
                        dmeSettingScreen.datasetXPDRMenu.Tables[5].AcceptChanges();
						tpgeDME.datasetDME.Tables[6].Rows[0][7] = obj.Value;
						tpgeDME.datasetDME.Tables[6].AcceptChanges();
						break;
					case 5:
                        dmeSettingScreen.datasetXPDRMenu.Tables[6].AcceptChanges();
						tpgeDME.datasetDME.Tables[7].Rows[0][7] = obj.Value;
						tpgeDME.datasetDME.Tables[7].AcceptChanges();
						break;
				}
                // In factory setting mode, the datasets are updated but SetSignalOnOff is not
                // called. Soft keys are still refreshed below.
                if (!dmeSettingScreen.FactorySetting)
				{
					// The frequency is only looked up when switching on. Switching off leaves
					// dFreq at 0.0.
					if (obj.Value)
					{
						// get signal frequency
						byte index = Convert.ToByte(sText[0]);
						switch (index)
						{
							case 0:
                                dFreq = Convert.ToDouble(dmeSettingScreen.datasetXPDRMenu.Tables[1].Rows[0][0]);
								break;
							case 1:
                                dFreq = Convert.ToDouble(dmeSettingScreen.datasetXPDRMenu.Tables[2].Rows[0][0]);
								break;
							case 2:
                                dFreq = Convert.ToDouble(dmeSettingScreen.datasetXPDRMenu.Tables[3].Rows[0][0]);
								break;
							case 3:
                                dFreq = Convert.ToDouble(dmeSettingScreen.datasetXPDRMenu.Tables[4].Rows[0][0]);
								break;
							case 4:
                                dFreq = Convert.ToDouble(dmeSettingScreen.datasetXPDRMenu.Tables[5].Rows[0][0]);
								break;
							case 5:
                                dFreq = Convert.ToDouble(dmeSettingScreen.datasetXPDRMenu.Tables[6].Rows[0][0]);
								break;
						}
					}
                    // Passes the generator index, the frequency and 1 for on or 0 for off. For
                    // example, turning generator B off calls SetSignalOnOff(1, 0.0, 0).
                    // Convert.ToUInt16 parses the same first Tag field again.
                    SetSignalOnOff(Convert.ToUInt16(sText[0]), dFreq, obj.Value ? (byte)1 : (byte)0);
				}
                // Runs after every processed toggle, whether or not a command was sent, so
                // soft-key states reflect the new dataset contents.
                ThruCollectionForEnablingSoftKeys();
			}
			else
			{
				// update DME signal setting when the state is unable on boot up
				switch (Convert.ToByte(sText[0]))
				{
					// Loading or rejected-tag path: generator A's controls, including the
					// rise/fall combo, follow the switch, along with all six enable columns
					// including SRiseFall. The DME dataset is not written and no generator command
					// is sent.
					case 0:
						dmeSettingScreen.numSignalAFreq.Enabled = obj.Value;
						dmeSettingScreen.swhSignalAModulation.Enabled = obj.Value;
                        dmeSettingScreen.cboSignalAPath.Enabled = obj.Value;
						dmeSettingScreen.swhSignalAExtMod.Enabled = obj.Value;
						dmeSettingScreen.numSignalAPower.Enabled = obj.Value;
						dmeSettingScreen.cboSignalARiseFall.Enabled = obj.Value;
						// update XPDR dataset
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = obj.Value;
                        // Commits table 8, matching the table the processed path commits for
                        // generator A. The remaining cases use tables 9 through 13 for B through
                        // F.
                        dmeSettingScreen.datasetXPDRMenu.Tables[8].AcceptChanges();
						break;
					case 1:
						dmeSettingScreen.numSignalBFreq.Enabled = obj.Value;
						dmeSettingScreen.swhSignalBModulation.Enabled = obj.Value;
                        dmeSettingScreen.cboSignalBPath.Enabled = obj.Value;
						dmeSettingScreen.swhSignalBExtMod.Enabled = obj.Value;
						dmeSettingScreen.numSignalBPower.Enabled = obj.Value;
						dmeSettingScreen.cboSignalBRiseFall.Enabled = obj.Value;
						// update XPDR dataset
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[9].AcceptChanges();
						break;
					case 2:
						dmeSettingScreen.numSignalCFreq.Enabled = obj.Value;
						dmeSettingScreen.swhSignalCModulation.Enabled = obj.Value;
                        dmeSettingScreen.cboSignalCPath.Enabled = obj.Value;
						dmeSettingScreen.swhSignalCExtMod.Enabled = obj.Value;
						dmeSettingScreen.numSignalCPower.Enabled = obj.Value;
						dmeSettingScreen.cboSignalCRiseFall.Enabled = obj.Value;
						// update XPDR dataset
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[10].AcceptChanges();
						break;
					case 3:
						dmeSettingScreen.numSignalDFreq.Enabled = obj.Value;
						dmeSettingScreen.swhSignalDModulation.Enabled = obj.Value;
                        dmeSettingScreen.cboSignalDPath.Enabled = obj.Value;
						dmeSettingScreen.swhSignalDExtMod.Enabled = obj.Value;
						dmeSettingScreen.numSignalDPower.Enabled = obj.Value;
						dmeSettingScreen.cboSignalDRiseFall.Enabled = obj.Value;
						// update XPDR dataset
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[11].AcceptChanges();
						break;
					case 4:
						dmeSettingScreen.numSignalEFreq.Enabled = obj.Value;
						dmeSettingScreen.swhSignalEModulation.Enabled = obj.Value;
                        dmeSettingScreen.cboSignalEPath.Enabled = obj.Value;
						dmeSettingScreen.swhSignalEExtMod.Enabled = obj.Value;
						dmeSettingScreen.numSignalEPower.Enabled = obj.Value;
						dmeSettingScreen.cboSignalERiseFall.Enabled = obj.Value;
						// update XPDR dataset
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[12].AcceptChanges();
						break;
					case 5:
						dmeSettingScreen.numSignalFFreq.Enabled = obj.Value;
						dmeSettingScreen.swhSignalFModulation.Enabled = obj.Value;
                        dmeSettingScreen.cboSignalFPath.Enabled = obj.Value;
						dmeSettingScreen.swhSignalFExtMod.Enabled = obj.Value;
						dmeSettingScreen.numSignalFPower.Enabled = obj.Value;
						dmeSettingScreen.cboSignalFRiseFall.Enabled = obj.Value;
						// update XPDR dataset
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Frequency] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Modulation] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Path] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.Power] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.ExtMod] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eXPDRMenuSignalGeneratorEnableTableCols.SRiseFall] = obj.Value;
                        dmeSettingScreen.datasetXPDRMenu.Tables[13].AcceptChanges();
						break;
				}
			}
		}

		/// <summary>
		/// Acts only when the button text contains "Settings", using a case-sensitive ordinal
		/// match. In that case it calls BeginWaitingForFSReady(11). Any exception is caught, the
		/// button text is reset, and the same text is stored in column 3 of row 0 of table 0 of
		/// currentDataSet. If this handler is attached to the button's TextChanged event, that
		/// reset raises it again. "Factory Setup" does not contain "Settings", so the repeated call
		/// does nothing.
		/// </summary>
		private void HandleEventDMEFactorySettingOnTextChanged(object sender, EventArgs e)
		{
			// restore DME back the factory settings
			Button btn = (Button)sender;
			// The wait cursor covers the call below. Because the catch takes every exception, the
			// cursor is always restored at the end.
			this.Cursor = Cursors.WaitCursor;
			// send the settings per DME factory state
			try
			{
				// change the state to FS setting
				if (btn.Text.ToString().Contains("Settings"))
				{
					// send Factory State Setup Command
					BeginWaitingForFSReady(11);
				}
			}
			catch(Exception)
			{
				// Resets both the button and its stored text, keeping the dataset and the control
				// in agreement after a failed start.
				btn.Text = "Factory Setup";
				currentDataSet.Tables[0].Rows[0][3] = "Factory Setup";
			}
			// Restores the hand cursor when ActivatedTouchCtrls is true and the default cursor
			// otherwise.
			this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

		/// <summary>
		/// Uses the same Tag gate as the signal switch: field two must be non-negative, field three
		/// non-empty, and no page may be loading. Unlike the switch handler, nothing happens when
		/// the gate fails. SelectedItem must be non-null, since its ToString is called on both
		/// paths.
		/// </summary>
		private void HandleEventDMEAntennaPwrSwitchOnSelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox combo = (ComboBox)sender;
			string[] sText = combo.Tag.ToString().Split(new[] { ',' });
			int nIndex = Convert.ToInt16(sText[1]);
			string strName = sText[2];
            if (nIndex >= 0 && strName.Length > 0 && !dmeSettingScreen.LoadingPage)
			{
                // A bound SelectedItem is pushed to its source at once. Otherwise the selected
                // text is written to column 4 of row 0 of XPDR table 0.
                if ((((combo.DataBindings["SelectedItem"].IsBinding))))
				{
					combo.DataBindings["SelectedItem"].WriteValue();
				}
				else
				{
                    // update XPDR dataset
                    dmeSettingScreen.datasetXPDRMenu.Tables[0].Rows[0][4] = combo.SelectedItem.ToString(); // used in XPDR
				}
				// Commits the whole XPDR dataset, not just table 0. Any pending edits in the other
				// tables are also marked unchanged.
				dmeSettingScreen.datasetXPDRMenu.AcceptChanges();
				// Mirrors the selected text into column 7 of row 0 of DME table 1, the same column
				// the switch handler uses for each generator's table.
				tpgeDME.datasetDME.Tables[1].Rows[0][7] = combo.SelectedItem.ToString();
				tpgeDME.datasetDME.Tables[1].AcceptChanges();

                // refresh DME Settings Menu if current menu, but not current page
                if (QueueLIFO_currentMenu.Contains((byte)collectionMenus.IndexOf("DME Settings Menu"))
                    && (currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("DME Settings Menu") != 0))
                {
                    // The page refresh runs before SetAntennaPowerSwitch, so the menu is rebuilt
                    // from the already committed datasets before the switch command is sent.
                    GoToPageName("DME Settings Menu");
                }
                // Sends the selected position. For example, the third item in the list sends 2.
                SetAntennaPowerSwitch((byte)combo.SelectedIndex);
            }
        }
	} // frmTMain
}
