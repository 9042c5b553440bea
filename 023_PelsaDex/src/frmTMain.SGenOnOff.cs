/*
 * Reacts to one of six signal-generator on/off switches on the settings form and passes the new
 * state through the UI and several DataSets. The handler reads which generator fired from the
 * switch's comma-separated Tag. On the full path it enables or disables that generator's edit
 * controls, mirrors the state into TCAS-menu tables, records it in the MLAT or Multi receiver
 * dataset, and, outside factory-setting mode, calls SetSignalOnOff with the stored frequency.
 * While a page loads, or when the Tag's second field is negative or its third is empty, it only
 * updates the controls and their mirror table. Generators 0–5 map to tables 9–14 for control
 * state, tables 1–6 for signal settings and tables 2–7 in the receiver dataset.
 */
#define TRACE

namespace PelsaDex
{
	#region Using directives

	using System;
	using System.ServiceProcess;
	using System.Windows.Forms;
	using NationalInstruments.UI;
	using NationalInstruments.UI.WindowsForms;
	using SYTATIX;
	using DorbeVan;
	using TPGEMessage;
	using TPGEUtilities;


	#endregion

	/// <summary>
	/// Summary description for frmTMain.
	/// </summary>
	public partial class frmTMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// The Tag is expected as "generator,SGenIndex,signalName". For example, "2,1,SigC" selects
		/// case 2 (generator C, mirror table 11, settings table 3, receiver table 4), and fields 1
		/// and 2 only decide which path runs. A Tag with fewer than three fields throws
		/// IndexOutOfRangeException when the split result is indexed, and a non-numeric field
		/// throws FormatException from Convert.
		/// </summary>
		private void HandleEventSGenOnOffOnStateChanged(System.Object sender, NationalInstruments.UI.ActionEventArgs e)
		{
			// The cast assumes every sender is a Measurement Studio Switch; any other sender
			// throws InvalidCastException before anything changes.
			NationalInstruments.UI.WindowsForms.Switch senderSwitch = (NationalInstruments.UI.WindowsForms.Switch) sender;
			// Split keeps empty fields, so a Tag such as "0,1," yields an empty signal name and
			// sends the event down the controls-only path.
			string[] senderInfo = senderSwitch.Tag.ToString().Split(',');
			// Convert.ToInt16 rejects values outside the 16-bit range. The result is only compared
			// against zero below, so a negative index sends the event down the controls-only path.
			int SGenIndex = Convert.ToInt16(senderInfo[1]);
			string senderSwitchSignalName = senderInfo[2];

			// Receiver-dataset table index for the generator. It is set in the switch that accepts
			// tables 1–6, and a generator field outside 0–5 leaves it at 0.
			int squitter = 0;
			// Stays 0 unless the switch is turned on outside factory-setting mode, so
			// SetSignalOnOff receives 0 whenever it is told to switch a generator off.
			double sg_Freq_MHzX1000 = 0;
						
			// The full path needs a non-negative index, a non-empty signal name and no page load
			// in progress. While currentSettings.LoadingPage is true, the controls still follow
			// the switch, but no table outside 9–14 changes and SetSignalOnOff is not called.
			if (((SGenIndex>=0) && (senderSwitchSignalName.Length>0)) && !currentSettings.LoadingPage)
			{
				
				// A switch with an active binding on Value stores its state through that binding.
				// For an unbound switch, the else branch writes the state by hand into column 9 of
				// the generator's settings table.
				if (senderSwitch.DataBindings["Value"].IsBinding)
				{
					// WriteValue pushes the switch's current Value into its bound data source
					// immediately instead of waiting for the binding's own update.
					senderSwitch.DataBindings["Value"].WriteValue();

					// Field 0 of the Tag, 0 to 5, selects generator A to F. Convert.ToByte throws
					// OverflowException for values outside 0–255, and any value from 6 up falls to
					// default and changes nothing here.
					switch (Convert.ToByte(senderInfo[0]))
					{
						#region S-Gen A
						case 0:
							// For generator A every edit control follows the switch: when it is
							// off, frequency, modulation, path, external modulation, phase, power
							// and rise/fall cannot be edited.
							this.currentSettings.numSignalAFreq.Enabled = senderSwitch.Value;
							this.currentSettings.swhSignalAModulation.Enabled = senderSwitch.Value;
							this.currentSettings.cboSignalAPath.Enabled = senderSwitch.Value;
							this.currentSettings.swhSignalAExtMod.Enabled = senderSwitch.Value;
							this.currentSettings.numSignalAPhase.Enabled = senderSwitch.Value;
							this.currentSettings.numSignalAPower.Enabled = senderSwitch.Value;
							this.currentSettings.cboSignalARiseFall.Enabled = senderSwitch.Value;
							// Table 9 mirrors the enabled state for generator A. Columns 0–4, 6
							// and 8 are set, while columns 5 and 7 keep their previous values.
							// Cases B–F repeat this pattern with tables 10–14.
							this.currentSettings.datasetTCASMenu.Tables[9].Rows[0][0] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[9].Rows[0][1] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[9].Rows[0][2] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[9].Rows[0][3] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[9].Rows[0][4] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[9].Rows[0][6] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[9].Rows[0][8] = senderSwitch.Value;
							// AcceptChanges commits the row, so these mirror values are not left
							// as pending changes in the DataSet.
							this.currentSettings.datasetTCASMenu.Tables[9].AcceptChanges();
							break;
						#endregion

						#region S-Gen B
						case 1:
							this.currentSettings.numSignalBFreq.Enabled = senderSwitch.Value;
							this.currentSettings.swhSignalBModulation.Enabled = senderSwitch.Value;
							this.currentSettings.cboSignalBPath.Enabled = senderSwitch.Value;
							this.currentSettings.swhSignalBExtMod.Enabled = senderSwitch.Value;
							this.currentSettings.numSignalBPhase.Enabled = senderSwitch.Value;
							this.currentSettings.numSignalBPower.Enabled = senderSwitch.Value;
							this.currentSettings.cboSignalBRiseFall.Enabled = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[10].Rows[0][0] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[10].Rows[0][1] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[10].Rows[0][2] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[10].Rows[0][3] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[10].Rows[0][4] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[10].Rows[0][6] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[10].Rows[0][8] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[10].AcceptChanges();
							break;
						#endregion
						
						#region S-Gen C
						case 2:
							this.currentSettings.numSignalCFreq.Enabled = senderSwitch.Value;
							this.currentSettings.swhSignalCModulation.Enabled = senderSwitch.Value;
							this.currentSettings.cboSignalCPath.Enabled = senderSwitch.Value;
							this.currentSettings.swhSignalCExtMod.Enabled = senderSwitch.Value;
							this.currentSettings.numSignalCPhase.Enabled = senderSwitch.Value;
							this.currentSettings.numSignalCPower.Enabled = senderSwitch.Value;
							this.currentSettings.cboSignalCRiseFall.Enabled = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[11].Rows[0][0] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[11].Rows[0][1] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[11].Rows[0][2] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[11].Rows[0][3] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[11].Rows[0][4] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[11].Rows[0][6] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[11].Rows[0][8] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[11].AcceptChanges();
							break;
						#endregion

						#region S-Gen D
						case 3:
							this.currentSettings.numSignalDFreq.Enabled = senderSwitch.Value;
							this.currentSettings.swhSignalDModulation.Enabled = senderSwitch.Value;
							this.currentSettings.cboSignalDPath.Enabled = senderSwitch.Value;
							this.currentSettings.swhSignalDExtMod.Enabled = senderSwitch.Value;
							this.currentSettings.numSignalDPhase.Enabled = senderSwitch.Value;
							this.currentSettings.numSignalDPower.Enabled = senderSwitch.Value;
							this.currentSettings.cboSignalDRiseFall.Enabled = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[12].Rows[0][0] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[12].Rows[0][1] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[12].Rows[0][2] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[12].Rows[0][3] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[12].Rows[0][4] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[12].Rows[0][6] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[12].Rows[0][8] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[12].AcceptChanges();
							break;
						#endregion

						#region S-Gen E
						case 4:
							this.currentSettings.numSignalEFreq.Enabled = senderSwitch.Value;
							this.currentSettings.swhSignalEModulation.Enabled = senderSwitch.Value;
							this.currentSettings.cboSignalEPath.Enabled = senderSwitch.Value;
							this.currentSettings.swhSignalEExtMod.Enabled = senderSwitch.Value;
							this.currentSettings.numSignalEPhase.Enabled = senderSwitch.Value;
							this.currentSettings.numSignalEPower.Enabled = senderSwitch.Value;
							this.currentSettings.cboSignalERiseFall.Enabled = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[13].Rows[0][0] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[13].Rows[0][1] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[13].Rows[0][2] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[13].Rows[0][3] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[13].Rows[0][4] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[13].Rows[0][6] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[13].Rows[0][8] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[13].AcceptChanges();
							break;
						#endregion

						#region S-Gen F
						case 5:
							this.currentSettings.numSignalFFreq.Enabled = senderSwitch.Value;
							this.currentSettings.swhSignalFModulation.Enabled = senderSwitch.Value;
							this.currentSettings.cboSignalFPath.Enabled = senderSwitch.Value;
							this.currentSettings.swhSignalFExtMod.Enabled = senderSwitch.Value;
							this.currentSettings.numSignalFPhase.Enabled = senderSwitch.Value;
							this.currentSettings.numSignalFPower.Enabled = senderSwitch.Value;
							this.currentSettings.cboSignalFRiseFall.Enabled = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[14].Rows[0][0] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[14].Rows[0][1] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[14].Rows[0][2] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[14].Rows[0][3] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[14].Rows[0][4] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[14].Rows[0][6] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[14].Rows[0][8] = senderSwitch.Value;
							this.currentSettings.datasetTCASMenu.Tables[14].AcceptChanges();
							break;
						#endregion

						// Unknown generator index: no controls or mirror table change, but the
						// code after this switch still runs.
						default:
							break;
					}
				}
				else
				{
					// Unbound switch: column 9 of the generator's settings table (table 1 for A
					// through table 6 for F) takes the switch state directly, because no binding
					// will write it.
					switch (Convert.ToByte(senderInfo[0]))
					{
						#region S-Gen A
						case 0:
							this.currentSettings.datasetTCASMenu.Tables[1].Rows[0][9] = senderSwitch.Value;
							break;
						#endregion
						#region S-Gen B
						case 1:
							this.currentSettings.datasetTCASMenu.Tables[2].Rows[0][9] = senderSwitch.Value;
							break;
						#endregion
						#region S-Gen C
						case 2:
							this.currentSettings.datasetTCASMenu.Tables[3].Rows[0][9] = senderSwitch.Value;
							break;
						#endregion
						#region S-Gen D
						case 3:
							this.currentSettings.datasetTCASMenu.Tables[4].Rows[0][9] = senderSwitch.Value;
							break;
						#endregion
						#region S-Gen E
						case 4:
							this.currentSettings.datasetTCASMenu.Tables[5].Rows[0][9] = senderSwitch.Value;
							break;
						#endregion
						#region S-Gen F
						case 5:
							this.currentSettings.datasetTCASMenu.Tables[6].Rows[0][9] = senderSwitch.Value;
							break;
						#endregion
					}
				}

				// Tables 1–6 are accepted whichever branch wrote column 9. Squitter gets the
				// receiver table index, which is the generator index plus 2, so A gives 2 and F
				// gives 7.
				switch (Convert.ToByte(senderInfo[0]))
				{
					#region S-Gen A
					case 0:
						this.currentSettings.datasetTCASMenu.Tables[1].AcceptChanges();
						squitter = ((WhichEProcessor == (TPGEUtilities.eEProcessor.MLAT))? 0x0002 : 0x0002);
						break;
					#endregion
					#region S-Gen B
					case 1:
						this.currentSettings.datasetTCASMenu.Tables[2].AcceptChanges();
						squitter = ((WhichEProcessor == (TPGEUtilities.eEProcessor.MLAT))? 0x0003 : 0x0003);
						break;
					#endregion
					#region S-Gen C
					case 2:
						this.currentSettings.datasetTCASMenu.Tables[3].AcceptChanges();
						squitter = ((WhichEProcessor == (TPGEUtilities.eEProcessor.MLAT))? 0x0004 : 0x0004);
						break;
					#endregion
					#region S-Gen D
					case 3:
						this.currentSettings.datasetTCASMenu.Tables[4].AcceptChanges();
						squitter = ((WhichEProcessor == (TPGEUtilities.eEProcessor.MLAT))? 0x0005 : 0x0005);
						break;
					#endregion
					#region S-Gen E
					case 4:
						this.currentSettings.datasetTCASMenu.Tables[5].AcceptChanges();
						squitter = ((WhichEProcessor == (TPGEUtilities.eEProcessor.MLAT))? 0x0006 : 0x0006);
						break;
					#endregion
					#region S-Gen F
					case 5:
						this.currentSettings.datasetTCASMenu.Tables[6].AcceptChanges();
						squitter = ((WhichEProcessor == (TPGEUtilities.eEProcessor.MLAT))? 0x0007 : 0x0007);
						break;
					#endregion
				}

				// The switch state is copied into column 9 of the chosen receiver table and
				// accepted; any other eEProcessor value leaves both receiver datasets untouched.
				// For example, generator D (index 3) writes datasetMLAT.Tables[5] or
				// datasetMultiRx.Tables[5].
				switch (WhichEProcessor)
				{
					case (TPGEUtilities.eEProcessor.MLAT):
						this.tpgemlat.datasetMLAT.Tables[squitter].Rows[0][9] = senderSwitch.Value;
						this.tpgemlat.datasetMLAT.Tables[squitter].AcceptChanges();
						break;
					// The Multi case uses the same table index and column as MLAT, only in
					// datasetMultiRx.
					case (TPGEUtilities.eEProcessor.MULTI):
						this.tpgemulti.datasetMultiRx.Tables[squitter].Rows[0][9] = senderSwitch.Value;
						this.tpgemulti.datasetMultiRx.Tables[squitter].AcceptChanges();
						break;
				}
				
				// In factory-setting mode the datasets are updated but SetSignalOnOff is not
				// called.
				if(!this.currentSettings.FactorySetting)
				{
					// Turning on reads the frequency from column 0 of the settings table. The
					// (double) cast is an unboxing conversion, so the column must hold a boxed
					// double or an InvalidCastException is thrown.
					if(senderSwitch.Value)
					{
						switch (Convert.ToByte(senderInfo[0]))
						{
							#region S-Gen A
							case 0:
								// For generator A the frequency comes from table 1; B–F read
								// tables 2–6 the same way.
								sg_Freq_MHzX1000 = (double) (this.currentSettings.datasetTCASMenu.Tables[1].Rows[0][0]);
								break;
							#endregion

							#region S-Gen B
							case 1:
								sg_Freq_MHzX1000 = (double) (this.currentSettings.datasetTCASMenu.Tables[2].Rows[0][0]);
								break;
							#endregion

							#region S-Gen C
							case 2:
								sg_Freq_MHzX1000 = (double) (this.currentSettings.datasetTCASMenu.Tables[3].Rows[0][0]);
								break;
							#endregion

							#region S-Gen D
							case 3:
								sg_Freq_MHzX1000 = (double) (this.currentSettings.datasetTCASMenu.Tables[4].Rows[0][0]);
								break;
							#endregion

							#region S-Gen E
							case 4:
								sg_Freq_MHzX1000 = (double) (this.currentSettings.datasetTCASMenu.Tables[5].Rows[0][0]);
								break;
							#endregion

							#region S-Gen F
							case 5:
								sg_Freq_MHzX1000 = (double) (this.currentSettings.datasetTCASMenu.Tables[6].Rows[0][0]);
								break;
							#endregion
						}
					}
					else
					{
						// Turning off clears column 1 of the settings table. This write comes
						// after the AcceptChanges above, so the row carries it as a pending
						// modification.
						switch (Convert.ToByte(senderInfo[0]))
						{
							#region S-Gen A
							case 0:
								this.currentSettings.datasetTCASMenu.Tables[1].Rows[0][1] = false;
								break;
							#endregion

							#region S-Gen B
							case 1:
								this.currentSettings.datasetTCASMenu.Tables[2].Rows[0][1] = false;
								break;
							#endregion

							#region S-Gen C
							case 2: 
								this.currentSettings.datasetTCASMenu.Tables[3].Rows[0][1] = false;
								break;
							#endregion

							#region S-Gen D
							case 3: 
								this.currentSettings.datasetTCASMenu.Tables[4].Rows[0][1] = false;
								break;
							#endregion

							#region S-Gen E
							case 4: 
								this.currentSettings.datasetTCASMenu.Tables[5].Rows[0][1] = false;
								break;
							#endregion

							#region S-Gen F
							case 5: 
								this.currentSettings.datasetTCASMenu.Tables[6].Rows[0][1] = false;
								break;
							#endregion
						}
					}
					// Field 0 is converted again, to UInt16, for the call, and the last argument
					// is 1 for on and 0 for off. For example, turning C on with a stored frequency
					// of 1234.5 calls SetSignalOnOff(2, 1234.5, 1), and turning it off calls
					// SetSignalOnOff(2, 0, 0).
					SetSignalOnOff(Convert.ToUInt16(senderInfo[0]), sg_Freq_MHzX1000, ((senderSwitch.Value)?((byte)(1)):((byte)(0))));
				}

				// ThruCollectionForEnablingSoftKeys is called only on the full path, after every
				// dataset update above, and is skipped while a page loads.
				this.ThruCollectionForEnablingSoftKeys();
			}
			else
			{
				// Controls-only path: the same control enabling and table 9–14 mirroring as the
				// bound case above, with no write to tables 1–6 or the receiver datasets and no
				// call to SetSignalOnOff.
				switch (Convert.ToByte(senderInfo[0]))
				{
					#region S-Gen A
					// Generator A uses mirror table 9; cases B–F below use tables 10–14 with their
					// matching controls.
					case 0:
						this.currentSettings.numSignalAFreq.Enabled = senderSwitch.Value;
						this.currentSettings.swhSignalAModulation.Enabled = senderSwitch.Value;
						this.currentSettings.cboSignalAPath.Enabled = senderSwitch.Value;
						this.currentSettings.swhSignalAExtMod.Enabled = senderSwitch.Value;
						this.currentSettings.numSignalAPhase.Enabled = senderSwitch.Value;
						this.currentSettings.numSignalAPower.Enabled = senderSwitch.Value;
						this.currentSettings.cboSignalARiseFall.Enabled = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[9].Rows[0][0] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[9].Rows[0][1] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[9].Rows[0][2] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[9].Rows[0][3] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[9].Rows[0][4] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[9].Rows[0][6] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[9].Rows[0][8] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[9].AcceptChanges();
						break;
					#endregion
					#region S-Gen B
					case 1:
						this.currentSettings.numSignalBFreq.Enabled = senderSwitch.Value;
						this.currentSettings.swhSignalBModulation.Enabled = senderSwitch.Value;
						this.currentSettings.cboSignalBPath.Enabled = senderSwitch.Value;
						this.currentSettings.swhSignalBExtMod.Enabled = senderSwitch.Value;
						this.currentSettings.numSignalBPhase.Enabled = senderSwitch.Value;
						this.currentSettings.numSignalBPower.Enabled = senderSwitch.Value;
						this.currentSettings.cboSignalBRiseFall.Enabled = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[10].Rows[0][0] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[10].Rows[0][1] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[10].Rows[0][2] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[10].Rows[0][3] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[10].Rows[0][4] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[10].Rows[0][6] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[10].Rows[0][8] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[10].AcceptChanges();
						break;
					#endregion
					#region S-Gen C
					case 2:
						this.currentSettings.numSignalCFreq.Enabled = senderSwitch.Value;
						this.currentSettings.swhSignalCModulation.Enabled = senderSwitch.Value;
						this.currentSettings.cboSignalCPath.Enabled = senderSwitch.Value;
						this.currentSettings.swhSignalCExtMod.Enabled = senderSwitch.Value;
						this.currentSettings.numSignalCPhase.Enabled = senderSwitch.Value;
						this.currentSettings.numSignalCPower.Enabled = senderSwitch.Value;
						this.currentSettings.cboSignalCRiseFall.Enabled = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[11].Rows[0][0] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[11].Rows[0][1] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[11].Rows[0][2] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[11].Rows[0][3] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[11].Rows[0][4] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[11].Rows[0][6] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[11].Rows[0][8] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[11].AcceptChanges();
						break;
					#endregion
					#region S-Gen D
					case 3:
						this.currentSettings.numSignalDFreq.Enabled = senderSwitch.Value;
						this.currentSettings.swhSignalDModulation.Enabled = senderSwitch.Value;
						this.currentSettings.cboSignalDPath.Enabled = senderSwitch.Value;
						this.currentSettings.swhSignalDExtMod.Enabled = senderSwitch.Value;
						this.currentSettings.numSignalDPhase.Enabled = senderSwitch.Value;
						this.currentSettings.numSignalDPower.Enabled = senderSwitch.Value;
						this.currentSettings.cboSignalDRiseFall.Enabled = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[12].Rows[0][0] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[12].Rows[0][1] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[12].Rows[0][2] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[12].Rows[0][3] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[12].Rows[0][4] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[12].Rows[0][6] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[12].Rows[0][8] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[12].AcceptChanges();
						break;
					#endregion
					#region S-Gen E
					case 4:
						this.currentSettings.numSignalEFreq.Enabled = senderSwitch.Value;
						this.currentSettings.swhSignalEModulation.Enabled = senderSwitch.Value;
						this.currentSettings.cboSignalEPath.Enabled = senderSwitch.Value;
						this.currentSettings.swhSignalEExtMod.Enabled = senderSwitch.Value;
						this.currentSettings.numSignalEPhase.Enabled = senderSwitch.Value;
						this.currentSettings.numSignalEPower.Enabled = senderSwitch.Value;
						this.currentSettings.cboSignalERiseFall.Enabled = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[13].Rows[0][0] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[13].Rows[0][1] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[13].Rows[0][2] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[13].Rows[0][3] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[13].Rows[0][4] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[13].Rows[0][6] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[13].Rows[0][8] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[13].AcceptChanges();
						break;
					#endregion
					#region S-Gen F
					// Generator F, the last case, mirrors into table 14. A generator field above 5
					// matches no case here, and the handler returns without changes.
					case 5:
						this.currentSettings.numSignalFFreq.Enabled = senderSwitch.Value;
						this.currentSettings.swhSignalFModulation.Enabled = senderSwitch.Value;
						this.currentSettings.cboSignalFPath.Enabled = senderSwitch.Value;
						this.currentSettings.swhSignalFExtMod.Enabled = senderSwitch.Value;
						this.currentSettings.numSignalFPhase.Enabled = senderSwitch.Value;
						this.currentSettings.numSignalFPower.Enabled = senderSwitch.Value;
						this.currentSettings.cboSignalFRiseFall.Enabled = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[14].Rows[0][0] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[14].Rows[0][1] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[14].Rows[0][2] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[14].Rows[0][3] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[14].Rows[0][4] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[14].Rows[0][6] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[14].Rows[0][8] = senderSwitch.Value;
						this.currentSettings.datasetTCASMenu.Tables[14].AcceptChanges();
						break;
					#endregion
				}
			}
		}
	}
}
