/*
 * Keeps the SMB and Mode S pulse settings in step across three places: the form's controls, the
 * bound data set and the pulse tables. It also sends computed pulse timings to the kernel. The
 * value-change handlers split the sender's Tag on commas and skip all work while the page's
 * LoadingPulsePage flag is set. Otherwise they write the control value into currentDataSet, commit
 * it with AcceptChanges, and pass the new value to tpgeSMLat or currentScenario under a numeric
 * table code. The refresh methods read five rows per transmitter (pulse, delta width, delta
 * position, delta amplitude, enable) and hand their item arrays to the page's UpdateDisplayTable.
 * CalculateSMBStartStopPulsePosition reads those rows for the first low-power generator, builds 20
 * start, stop and info words, and sends them for sequences 0 to 5.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using NationalInstruments.UI;
using System.ServiceModel;
using NationalInstruments.UI.WindowsForms;
using System.Runtime.Serialization.Formatters;
using AlvaLor;

namespace PelsaDex
{
	public partial class frmTMain : Form
	{
		/// <summary>
		/// Instance whose datasetMLAT tables 8 and 9 give the base start times that
		/// CalculateSMBStartStopPulsePosition adds the position deltas to.
		/// </summary>
		public TPGEMLat tpgemlat;
		/// <summary>
		/// Static, so every form instance shares it; the SMB handlers read and write the SMB ATCRBS
		/// and SMB Mode S pulse data through it, and the null test in
		/// CalculateSMBStartStopPulsePosition depends on it.
		/// </summary>
		public static TPGESMLat tpgeSMLat;
		/// <summary>
		/// Mode S pulse page; its LoadingPulsePage flag gates the SMS handlers and its cboTxID
		/// index picks the transmitter row that is updated in currentScenario.
		/// </summary>
		public TPGEModeSPulse tcasSModeSPulse;
		/// <summary>
		/// SMB ATCRBS pulse page; its LoadingPulsePage flag and cboTxID selection drive the SMB
		/// ATCRBS handlers and the reset of the ATCRBS pulse info tables.
		/// </summary>
		public TPGEATCRBSPulse tcasSMBATCRBSPulse;
		/// <summary>
		/// SMB Mode S pulse page; its LoadingPulsePage flag and cboTxID selection drive the SMBMSP
		/// handlers.
		/// </summary>
		public TPGEModeSPulse tcasSMBModeSPulse;
		
		
		/// <summary>
		/// Builds one pulse list of 20 entries and sends it to the kernel. Entries 0 to 15 come
		/// from the ATCRBS rows and entries 16 to 19 come from the Mode S rows. Any exception
		/// inside the try block leaves the method without anything further being sent.
		/// </summary>
		void CalculateSMBStartStopPulsePosition()
		{
			// This read sits outside the try block, so an exception raised here is not caught by
			// the handler below.
			string StxId = mytools.LowPowerGenerators[0];
			try
			{
				// With no SMLat object nothing is computed or sent, and the method returns
				// quietly.
				if (tpgeSMLat != null)
				{
					// STEP 1 read the data from the MLAT table
					DataRow[] dr1 = tpgeSMLat.GetATCRBSPulse(StxId);
					// Only the first row of each result is read, and only columns from 1 upward
					// are used. An empty result makes the later [0] indexing throw, which ends the
					// method through the catch.
					DataRow[] dr2 = tpgeSMLat.GetATCRBSPulseDeltaWidth(StxId);
					DataRow[] dr3 = tpgeSMLat.GetATCRBSPulseDeltaPosition(StxId);
					DataRow[] dr4 = tpgeSMLat.GetATCRBSPulseDeltaAmplitude(StxId);
					DataRow[] dr5 = tpgeSMLat.GetATCRBSPulseEnable(StxId);
					
					// The Mode S rows supply four pulses each, read from columns 1 to 4.
					DataRow[] dr6 = tpgeSMLat.GetModeSPulse(StxId);
					DataRow[] dr7 = tpgeSMLat.GetModeSPulseDeltaWidth(StxId);
					DataRow[] dr8 = tpgeSMLat.GetModeSPulseDeltaPosition(StxId);
					DataRow[] dr9 = tpgeSMLat.GetModeSPulseDeltaAmplitude(StxId);
					DataRow[] dr10 = tpgeSMLat.GetModeSPulseEnable(StxId);
					
					
					// STEP 2 buffer the data to make sure it is up to date
					Int16[] duStartPulseTime = new Int16[20];
					// Indexes 0 to 15 hold the ATCRBS pulses and 16 to 19 hold the Mode S pulses,
					// in the same order in all three arrays.
					Int16[] duStopPulseTime = new Int16[20];
					Int16[] uInfo = new Int16[20];
					
					// This is a substring match on column 1's text, so any value containing the
					// characters -450 sets the flag, not only an exact -450.
					bool p2pulse = dr1[0].ItemArray[1].ToString().Contains("-450");
					// The extra stop offset is 0 when exactly one ATCRBS pulse is counted as on,
					// or when the flag above is set; otherwise it is 14. For example, three pulses
					// on and no -450 gives 14, which is added to every ATCRBS stop time below.
					Int16 ATCRBSduedOffset = (QuantityOfPulseOn(dr5[0].ItemArray) == 1 || p2pulse)? (Int16)0 : (Int16)14;
					
					bool mSp2pulse = dr6[0].ItemArray[1].ToString().Contains("-450");
					// Same rule for Mode S with 16 in place of 14, using the Mode S enable row and
					// its own -450 test.
					Int16 ModeSduedOffset = (QuantityOfPulseOn(dr10[0].ItemArray) == 1 || mSp2pulse)? (Int16)0 : (Int16)16;
					
					
					// Start equals the base value plus the position delta divided by 25. The base
					// comes from table 8 row 0, read at even columns 0, 2 and on up to 30. Integer
					// division truncates toward zero: a base of 120 with delta 60 gives 120 + 2 =
					// 122, and delta -30 gives 120 - 1 = 119. Text that is not a number, or is out
					// of Int16 range, throws in Convert.ToInt16 and ends the method.
					duStartPulseTime[0] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][0].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[1].ToString()) / 25));
					duStartPulseTime[1] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][2].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[2].ToString()) / 25));
					duStartPulseTime[2] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][4].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[3].ToString()) / 25));
					duStartPulseTime[3] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][6].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[4].ToString()) / 25));
					duStartPulseTime[4] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][8].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[5].ToString()) / 25));
					duStartPulseTime[5] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][10].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[6].ToString()) / 25));
					duStartPulseTime[6] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][12].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[7].ToString()) / 25));
					duStartPulseTime[7] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][14].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[8].ToString()) / 25));
					duStartPulseTime[8] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][16].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[9].ToString()) / 25));
					duStartPulseTime[9] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][18].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[10].ToString()) / 25));
					duStartPulseTime[10] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][20].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[11].ToString()) / 25));
					duStartPulseTime[11] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][22].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[12].ToString()) / 25));
					duStartPulseTime[12] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][24].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[13].ToString()) / 25));
					duStartPulseTime[13] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][26].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[14].ToString()) / 25));
					duStartPulseTime[14] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][28].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[15].ToString()) / 25));
					duStartPulseTime[15] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[8].Rows[0][30].ToString()) + (Convert.ToInt16(dr3[0].ItemArray[16].ToString()) / 25));
					
					// The Mode S starts use table 9 instead, at columns 0, 2, 4 and 6, with the
					// position deltas from the Mode S rows at columns 1 to 4.
					duStartPulseTime[16] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[9].Rows[0][0].ToString()) + (Convert.ToInt16(dr8[0].ItemArray[1].ToString()) / 25));
					duStartPulseTime[17] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[9].Rows[0][2].ToString()) + (Convert.ToInt16(dr8[0].ItemArray[2].ToString()) / 25));
					duStartPulseTime[18] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[9].Rows[0][4].ToString()) + (Convert.ToInt16(dr8[0].ItemArray[3].ToString()) / 25));
					duStartPulseTime[19] = (Int16)(Convert.ToInt16(tpgemlat.datasetMLAT.Tables[9].Rows[0][6].ToString()) + (Convert.ToInt16(dr8[0].ItemArray[4].ToString()) / 25));
					
					
					// Stop is the already computed start plus width/25 plus the ATCRBS offset.
					// Start times must therefore be filled first. Example: start 122, width 50
					// gives 2, offset 14 gives 122 + 2 + 14 = 138.
					duStopPulseTime[0] = (Int16)(duStartPulseTime[0] + ((Convert.ToInt16(dr2[0].ItemArray[1].ToString()) / 25) + ATCRBSduedOffset));
					duStopPulseTime[1] = (Int16)(duStartPulseTime[1] + ((Convert.ToInt16(dr2[0].ItemArray[2].ToString()) / 25) + ATCRBSduedOffset));
					duStopPulseTime[2] = (Int16)(duStartPulseTime[2] + ((Convert.ToInt16(dr2[0].ItemArray[3].ToString()) / 25) + ATCRBSduedOffset));
					duStopPulseTime[3] = (Int16)(duStartPulseTime[3] + ((Convert.ToInt16(dr2[0].ItemArray[4].ToString()) / 25) + ATCRBSduedOffset));
					duStopPulseTime[4] = (Int16)(duStartPulseTime[4] + ((Convert.ToInt16(dr2[0].ItemArray[5].ToString()) / 25) + ATCRBSduedOffset));
					duStopPulseTime[5] = (Int16)(duStartPulseTime[5] + ((Convert.ToInt16(dr2[0].ItemArray[6].ToString()) / 25) + ATCRBSduedOffset));
					duStopPulseTime[6] = (Int16)(duStartPulseTime[6] + ((Convert.ToInt16(dr2[0].ItemArray[7].ToString()) / 25) + ATCRBSduedOffset));
					duStopPulseTime[7] = (Int16)(duStartPulseTime[7] + ((Convert.ToInt16(dr2[0].ItemArray[8].ToString()) / 25) + ATCRBSduedOffset));
					duStopPulseTime[8] = (Int16)(duStartPulseTime[8] + ((Convert.ToInt16(dr2[0].ItemArray[9].ToString()) / 25) + ATCRBSduedOffset));
					duStopPulseTime[9] = (Int16)(duStartPulseTime[9] + ((Convert.ToInt16(dr2[0].ItemArray[10].ToString()) / 25) + ATCRBSduedOffset));
					duStopPulseTime[10] = (Int16)(duStartPulseTime[10] + ((Convert.ToInt16(dr2[0].ItemArray[11].ToString()) / 25) + ATCRBSduedOffset));
					duStopPulseTime[11] = (Int16)(duStartPulseTime[11] + ((Convert.ToInt16(dr2[0].ItemArray[12].ToString()) / 25) + ATCRBSduedOffset));
					duStopPulseTime[12] = (Int16)(duStartPulseTime[12] + ((Convert.ToInt16(dr2[0].ItemArray[13].ToString()) / 25) + ATCRBSduedOffset));
					duStopPulseTime[13] = (Int16)(duStartPulseTime[13] + ((Convert.ToInt16(dr2[0].ItemArray[14].ToString()) / 25) + ATCRBSduedOffset));
					duStopPulseTime[14] = (Int16)(duStartPulseTime[14] + ((Convert.ToInt16(dr2[0].ItemArray[15].ToString()) / 25) + ATCRBSduedOffset));
					duStopPulseTime[15] = (Int16)(duStartPulseTime[15] + ((Convert.ToInt16(dr2[0].ItemArray[16].ToString()) / 25) + ATCRBSduedOffset));
					
					// Mode S stops add ModeSduedOffset instead, so the two offsets never mix
					// between the two pulse groups.
					duStopPulseTime[16] = (Int16)(duStartPulseTime[16] + ((Convert.ToInt16(dr7[0].ItemArray[1].ToString()) / 25) + ModeSduedOffset));
					duStopPulseTime[17] = (Int16)(duStartPulseTime[17] + ((Convert.ToInt16(dr7[0].ItemArray[2].ToString()) / 25) + ModeSduedOffset));
					duStopPulseTime[18] = (Int16)(duStartPulseTime[18] + ((Convert.ToInt16(dr7[0].ItemArray[3].ToString()) / 25) + ModeSduedOffset));
					duStopPulseTime[19] = (Int16)(duStartPulseTime[19] + ((Convert.ToInt16(dr7[0].ItemArray[4].ToString()) / 25) + ModeSduedOffset));
					
					
					// Packs two flags: bit 1 is set when the amplitude delta is non-zero, and bit
					// 0 is set when the pulse is enabled. Amplitude -3 and enabled gives (1 << 1)
					// | 1 = 3; amplitude 0 and disabled gives 0. Convert.ToBoolean accepts only
					// True or False text in any letter case, and throws on anything else.
					uInfo[0] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[1].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[1].ToString()) ? 1 : 0));
					uInfo[1] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[2].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[2].ToString()) ? 1 : 0));
					uInfo[2] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[3].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[3].ToString()) ? 1 : 0));
					uInfo[3] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[4].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[4].ToString()) ? 1 : 0));
					uInfo[4] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[5].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[5].ToString()) ? 1 : 0));
					uInfo[5] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[6].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[6].ToString()) ? 1 : 0));
					uInfo[6] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[7].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[7].ToString()) ? 1 : 0));
					uInfo[7] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[8].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[8].ToString()) ? 1 : 0));
					uInfo[8] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[9].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[9].ToString()) ? 1 : 0));
					uInfo[9] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[10].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[10].ToString()) ? 1 : 0));
					uInfo[10] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[11].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[11].ToString()) ? 1 : 0));
					uInfo[11] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[12].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[12].ToString()) ? 1 : 0));
					uInfo[12] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[13].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[13].ToString()) ? 1 : 0));
					uInfo[13] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[14].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[14].ToString()) ? 1 : 0));
					uInfo[14] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[15].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[15].ToString()) ? 1 : 0));
					uInfo[15] = (Int16)(((Convert.ToInt16(dr4[0].ItemArray[16].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr5[0].ItemArray[16].ToString()) ? 1 : 0));
					
					
					// Same packing for the four Mode S pulses, from the Mode S amplitude and
					// enable rows.
					uInfo[16] = (Int16)(((Convert.ToInt16(dr9[0].ItemArray[1].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr10[0].ItemArray[1].ToString()) ? 1 : 0));
					uInfo[17] = (Int16)(((Convert.ToInt16(dr9[0].ItemArray[2].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr10[0].ItemArray[2].ToString()) ? 1 : 0));
					uInfo[18] = (Int16)(((Convert.ToInt16(dr9[0].ItemArray[3].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr10[0].ItemArray[3].ToString()) ? 1 : 0));
					uInfo[19] = (Int16)(((Convert.ToInt16(dr9[0].ItemArray[4].ToString()) == 0) ? 0 : 1) << 1 | (Convert.ToBoolean(dr10[0].ItemArray[4].ToString()) ? 1 : 0));
					
					// The same three arrays go out for sequence numbers 0 through 5 in order, with
					// mytools.ElapsedTime(50) called after each send.
					FromUIToKernel.Scenario_PulseSequence(0, duStartPulseTime, duStopPulseTime, uInfo);
					mytools.ElapsedTime(50);
					FromUIToKernel.Scenario_PulseSequence(1, duStartPulseTime, duStopPulseTime, uInfo);
					mytools.ElapsedTime(50);
					FromUIToKernel.Scenario_PulseSequence(2, duStartPulseTime, duStopPulseTime, uInfo);
					mytools.ElapsedTime(50);
					FromUIToKernel.Scenario_PulseSequence(3, duStartPulseTime, duStopPulseTime, uInfo);
					mytools.ElapsedTime(50);
					FromUIToKernel.Scenario_PulseSequence(4, duStartPulseTime, duStopPulseTime, uInfo);
					mytools.ElapsedTime(50);
					FromUIToKernel.Scenario_PulseSequence(5, duStartPulseTime, duStopPulseTime, uInfo);
					mytools.ElapsedTime(50);
				}
			}
			catch (Exception ex)
			{
				// this happens if the kernel has not been initialized such as when simulating on the PC
			}
		}

		//SMB region
		void HandleEventSMBPulseReplyOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			// SMB ATCRBS reply value. The Tag must hold at least three comma-separated parts:
			// index 1 must be numeric and index 2 is the binding name. Fewer parts or non-numeric
			// text throws here, and this handler does not catch it.
			NumericEdit selectedBox = (NumericEdit)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			
			// A negative handler number or an empty binding name skips the update. So does a set
			// LoadingPulsePage flag, which keeps changes made while the page is being filled from
			// being written back.
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSMBATCRBSPulse.LoadingPulsePage)
			{
				// WriteValue pushes the control value into its data source before AcceptChanges
				// commits every pending change in currentDataSet.
				selectedBox.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				
				
				// The value goes in as text, under table code 4 and field 1, for the row at the
				// current transmitter index.
				frmTMain.tpgeSMLat.UpdatePulseData(4, tcasSMBATCRBSPulse.cboTxID.SelectedIndex, 1, selectedBox.Value.ToString());
			}
		}

		void HandleEventSMBPRiseFallOnSelectedIndexChanged(Object sender, EventArgs e)
		{
			// The rise/fall choice is written under two codes below, so the same field is updated
			// for the table codes that the ATCRBS and Mode S SMB handlers each use.
			ComboBox selectedBox = (ComboBox)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSMBATCRBSPulse.LoadingPulsePage)
			{
				selectedBox.DataBindings["SelectedItem"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				// Code 4 is the table this page's reply handler writes to; code 5 is the one the
				// SMB Mode S handlers use. Both receive field 2 with the same text.
				frmTMain.tpgeSMLat.UpdatePulseData(4, tcasSMBATCRBSPulse.cboTxID.SelectedIndex, 2, selectedBox.SelectedItem.ToString());
				frmTMain.tpgeSMLat.UpdatePulseData(5, tcasSMBATCRBSPulse.cboTxID.SelectedIndex, 2, selectedBox.SelectedItem.ToString());
			}
		}
		
		/// <summary>
		/// Reads the five ATCRBS rows for the transmitter from tpgeSMLat and redraws the SMB ATCRBS
		/// page from the first row of each.
		/// </summary>
		void RefreshSMBATCRBSControls(String stxid)
		{
			// If a lookup returns no rows, the [0] indexing below throws to the caller.
			DataRow[] dr = tpgeSMLat.GetATCRBSPulse(stxid);
			DataRow[] dr1 = tpgeSMLat.GetATCRBSPulseDeltaWidth(stxid);
			DataRow[] dr2 = tpgeSMLat.GetATCRBSPulseDeltaPosition(stxid);
			DataRow[] dr3 = tpgeSMLat.GetATCRBSPulseDeltaAmplitude(stxid);
			DataRow[] dr4 = tpgeSMLat.GetATCRBSPulseEnable(stxid);
			
			tcasSMBATCRBSPulse.UpdateDisplayTable(dr[0].ItemArray, dr1[0].ItemArray, dr2[0].ItemArray, dr3[0].ItemArray, dr4[0].ItemArray);
		}
		
		void HandleEventSMBPulseTxIDOnSelectedIndexChanged(Object sender, EventArgs e)
		{
			// Changing the transmitter reloads the whole page for the newly selected item's text,
			// not for its index.
			ComboBox selectedBox = (ComboBox)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSMBATCRBSPulse.LoadingPulsePage)
			{
				selectedBox.DataBindings["SelectedItem"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				
				RefreshSMBATCRBSControls(selectedBox.SelectedItem.ToString());
				// Runs after the refresh, so the soft key pass sees the table values of the new
				// transmitter.
				ThruCollectionForEnablingSoftKeys();
			}
		}

		void HandleEventSMBGPulseWidthOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			// Tag index 0 is also parsed here; it gives the pulse column that the width change
			// applies to.
			NumericEdit selectedBox = (NumericEdit)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			Int16 jHandler = Convert.ToInt16(strHandler[0]);
			
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSMBATCRBSPulse.LoadingPulsePage)
			{
				selectedBox.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				
				// Table code 6 with the column from Tag index 0, so each width box updates only
				// its own pulse.
				frmTMain.tpgeSMLat.UpdatePulseWidthData(6, tcasSMBATCRBSPulse.cboTxID.SelectedIndex, jHandler, selectedBox.Value.ToString());
			}
		}

		void HandleEventSMBPulsePosOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			// Same Tag layout as the width handler, with index 0 naming the pulse whose position
			// changes.
			NumericEdit selectedBox = (NumericEdit)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			Int16 jHandler = Convert.ToInt16(strHandler[0]);
			
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSMBATCRBSPulse.LoadingPulsePage)
			{
				selectedBox.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				
				
				// Position deltas are written under code 7; CalculateSMBStartStopPulsePosition
				// divides these by 25 when building start times.
				frmTMain.tpgeSMLat.UpdatePulsePosData(7, tcasSMBATCRBSPulse.cboTxID.SelectedIndex, jHandler, selectedBox.Value.ToString());
			}
		}

		void HandleEventSMBPulsePwrOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			// Same Tag layout, for the amplitude delta of one SMB ATCRBS pulse.
			NumericEdit selectedBox = (NumericEdit)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			Int16 jHandler = Convert.ToInt16(strHandler[0]);
			
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSMBATCRBSPulse.LoadingPulsePage)
			{
				selectedBox.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				
				// Table code 8. A zero amplitude value later clears bit 1 of that pulse's info
				// word.
				frmTMain.tpgeSMLat.UpdatePulsePwrData(8, tcasSMBATCRBSPulse.cboTxID.SelectedIndex, jHandler, selectedBox.Value.ToString());
			}
		}

		void HandleEventSMBPulseOnOffOnCheckedChanged(Object sender, EventArgs e)
		{
			// The check box's Checked state is bound; Tag index 0 picks the pulse.
			CheckBox selectedBox = (CheckBox)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			Int16 jHandler = Convert.ToInt16(strHandler[0]);
			
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSMBATCRBSPulse.LoadingPulsePage)
			{
				selectedBox.DataBindings["Checked"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				
				// bool.ToString gives True or False, which is the text Convert.ToBoolean reads
				// back when the info words are built.
				frmTMain.tpgeSMLat.UpdatePulseEnableData(9, tcasSMBATCRBSPulse.cboTxID.SelectedIndex, jHandler, selectedBox.Checked.ToString());
			}
		}

		void HandleEventSMBPulseInfoResetOnTextChanged(Object sender, EventArgs e)
		{
			// Runs on every text change of the button, but acts only while the text contains
			// Resetting. Setting the text back to Reset fires the event again, and that second
			// call does nothing because the test fails.
			Button selectedBox = (Button)sender;
			
			try
			{
				if (selectedBox.Text.ToString().Contains("Resetting"))
				{
					if (frmTMain.currentScenario != null)
					{
						// Rebuilds the ATCRBS pulse info tables for the selected transmitter
						// index, then redraws the page from the new values. Both steps are skipped
						// when currentScenario is null.
						frmTMain.tpgeSMLat.InitializeATCRBSPulseInfoTables(tcasSMBATCRBSPulse.cboTxID.SelectedIndex);
						RefreshSMBATCRBSControls(tcasSMBATCRBSPulse.cboTxID.SelectedItem.ToString());
					}
					
					selectedBox.Text = "Reset";
					// Column 59 of the first row of table 0 is set to match the button text.
					frmTMain.currentDataSet.Tables[0].Rows[0][59] = "Reset";
				}
			}
			catch (Exception ex)
			{
				// this happens if the kernel has not been initialized such as when simulating on the PC
				selectedBox.Text = "Reset";
				// Even on failure the text and its stored column return to Reset, so the button
				// does not remain in its resetting state.
				frmTMain.currentDataSet.Tables[0].Rows[0][59] = "Reset";
			}
		}
		
		// mode S region
		void HandleEventSMSPReplyOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			// Mode S reply value; the same Tag and loading checks apply, but the target is
			// currentScenario, not tpgeSMLat.
			NumericEdit selectedBox = (NumericEdit)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSModeSPulse.LoadingPulsePage)
			{
				selectedBox.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				
				// Written under table code 19, field 1, for the selected transmitter index.
				frmTMain.currentScenario.UpdatePulseData(19, tcasSModeSPulse.cboTxID.SelectedIndex, 1, selectedBox.Value.ToString());
			}
		}

		void HandleEventSMSPRiseFallOnSelectedIndexChanged(Object sender, EventArgs e)
		{
			// Mode S rise/fall; written to two tables like the SMB version.
			ComboBox selectedBox = (ComboBox)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSModeSPulse.LoadingPulsePage)
			{
				selectedBox.DataBindings["SelectedItem"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				// Codes 19 and 18 both receive field 2, so both tables hold the same rise/fall
				// text.
				frmTMain.currentScenario.UpdatePulseData(19, tcasSModeSPulse.cboTxID.SelectedIndex, 2, selectedBox.SelectedItem.ToString());
				frmTMain.currentScenario.UpdatePulseData(18, tcasSModeSPulse.cboTxID.SelectedIndex, 2, selectedBox.SelectedItem.ToString());
			}
		}
		
		void RefreshSModeSControls(String stxid)
		{
			// Reads the Mode S rows from currentScenario, so it needs currentScenario to be set
			// and each lookup to return at least one row.
			DataRow[] dr = currentScenario.GetModeSPulse(stxid);
			DataRow[] dr1 = currentScenario.GetModeSPulseDeltaWidth(stxid);
			DataRow[] dr2 = currentScenario.GetModeSPulseDeltaPosition(stxid);
			DataRow[] dr3 = currentScenario.GetModeSPulseDeltaAmplitude(stxid);
			DataRow[] dr4 = currentScenario.GetModeSPulseEnable(stxid);
			
			tcasSModeSPulse.UpdateDisplayTable(dr[0].ItemArray, dr1[0].ItemArray, dr2[0].ItemArray, dr3[0].ItemArray, dr4[0].ItemArray);
		}
		
		
		void HandleEventSMSPTxIDOnSelectedIndexChanged(Object sender, EventArgs e)
		{
			// Transmitter change for the Mode S page; the page is reloaded for the new selection
			// before the soft keys are updated.
			ComboBox selectedBox = (ComboBox)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSModeSPulse.LoadingPulsePage)
			{
				selectedBox.DataBindings["SelectedItem"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				
				RefreshSModeSControls(selectedBox.SelectedItem.ToString());
				ThruCollectionForEnablingSoftKeys();
			}
		}

		void HandleEventSMSPWidthOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			// Tag index 0 gives the Mode S pulse column whose width changes.
			NumericEdit selectedBox = (NumericEdit)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			Int16 jHandler = Convert.ToInt16(strHandler[0]);
			
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSModeSPulse.LoadingPulsePage)
			{
				selectedBox.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				
				// Mode S widths go to code 24 in currentScenario, separate from the SMB code 6.
				frmTMain.currentScenario.UpdatePulseWidthData(24, tcasSModeSPulse.cboTxID.SelectedIndex, jHandler, selectedBox.Value.ToString());
			}
		}

		void HandleEventSMSPPosOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			// Same layout as the width handler, for one Mode S pulse's position.
			NumericEdit selectedBox = (NumericEdit)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			Int16 jHandler = Convert.ToInt16(strHandler[0]);
			
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSModeSPulse.LoadingPulsePage)
			{
				selectedBox.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				
				// Mode S positions go to code 25.
				frmTMain.currentScenario.UpdatePulsePosData(25, tcasSModeSPulse.cboTxID.SelectedIndex, jHandler, selectedBox.Value.ToString());
			}
		}

		void HandleEventSMSPPwrOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			// Amplitude delta of one Mode S pulse, column from Tag index 0.
			NumericEdit selectedBox = (NumericEdit)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			Int16 jHandler = Convert.ToInt16(strHandler[0]);
			
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSModeSPulse.LoadingPulsePage)
			{
				selectedBox.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				
				// Mode S amplitudes go to code 26.
				frmTMain.currentScenario.UpdatePulsePwrData(26, tcasSModeSPulse.cboTxID.SelectedIndex, jHandler, selectedBox.Value.ToString());
			}
		}

		void HandleEventSMSPOnOffOnCheckedChanged(Object sender, EventArgs e)
		{
			// Enable state of one Mode S pulse, taken from Checked.
			CheckBox selectedBox = (CheckBox)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			Int16 jHandler = Convert.ToInt16(strHandler[0]);
			
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSModeSPulse.LoadingPulsePage)
			{
				selectedBox.DataBindings["Checked"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				
				// Stored as True or False text under code 27.
				frmTMain.currentScenario.UpdatePulseEnableData(27, tcasSModeSPulse.cboTxID.SelectedIndex, jHandler, selectedBox.Checked.ToString());
			}
		}

		void HandleEventSMSPulsoInfoResetOnTextChanged(Object sender, EventArgs e)
		{
			// Same resetting pattern as the SMB reset button: it acts only while the text contains
			// Resetting, and setting it back to Reset ends the cycle.
			Button selectedBox = (Button)sender;
			
			try
			{
				if (selectedBox.Text.ToString().Contains("Resetting"))
				{
					if (frmTMain.currentScenario != null)
					{
						// Rebuilds the Mode S pulse info tables in currentScenario for the
						// selected index, then redraws the page.
						frmTMain.currentScenario.InitializeModeSPulseInfoTables(tcasSModeSPulse.cboTxID.SelectedIndex);
						RefreshSModeSControls(tcasSModeSPulse.cboTxID.SelectedItem.ToString());
					}
					
					selectedBox.Text = "Reset";
					// Here the stored column is 19, not the 59 used by the SMB reset.
					frmTMain.currentDataSet.Tables[0].Rows[0][19] = "Reset";
				}
			}
			catch (Exception ex)
			{
				// this happens if the kernel has not been initialized such as when simulating on the PC
				selectedBox.Text = "Reset";
				// Failure still returns the button and its column to Reset.
				frmTMain.currentDataSet.Tables[0].Rows[0][19] = "Reset";
			}
		}
		
		void HandleEventSMBMSPReplyOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			// SMB Mode S reply value; it is gated by the SMB Mode S page's loading flag and
			// written through tpgeSMLat.
			NumericEdit selectedBox = (NumericEdit)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSMBModeSPulse.LoadingPulsePage)
			{
				selectedBox.DataBindings["Value"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				
				
				// Code 5, field 1: the SMB Mode S counterpart of the code 4 reply update.
				frmTMain.tpgeSMLat.UpdatePulseData(5, tcasSMBModeSPulse.cboTxID.SelectedIndex, 1, selectedBox.Value.ToString());
			}
		}

		void HandleEventSMBMSPRiseFallOnSelectedIndexChanged(Object sender, EventArgs e)
		{
			// SMB Mode S rise/fall; it updates the same two codes as the SMB ATCRBS rise/fall
			// handler, in the reverse order.
			ComboBox selectedBox = (ComboBox)sender;

			String[] strHandler = selectedBox.Tag.ToString().Split(new char[] {','});
			Int16 iHandler = Convert.ToInt16(strHandler[1]);
			String sBindName = strHandler[2];
			
			if (iHandler >= 0 && sBindName.Length > 0 && !this.tcasSMBModeSPulse.LoadingPulsePage)
			{
				selectedBox.DataBindings["SelectedItem"].WriteValue();
				frmTMain.currentDataSet.AcceptChanges();
				
				// Code 5 first, then code 4; both get field 2 with the selected text.
				frmTMain.tpgeSMLat.UpdatePulseData(5, tcasSMBModeSPulse.cboTxID.SelectedIndex, 2, selectedBox.SelectedItem.ToString());
				
				frmTMain.tpgeSMLat.UpdatePulseData(4, tcasSMBModeSPulse.cboTxID.SelectedIndex, 2, selectedBox.SelectedItem.ToString());
			}
		}
		
		/// <summary>
		/// Reads the Mode S rows from tpgeSMLat, the same source that
		/// CalculateSMBStartStopPulsePosition uses for pulses 16 to 19, and redraws the SMB Mode S
		/// page.
		/// </summary>
		void RefreshSMBModeSControls(String stxid)
		{
			DataRow[] dr = tpgeSMLat.GetModeSPulse(stxid);
			DataRow[] dr1 = tpgeSMLat.GetModeSPulseDeltaWidth(stxid);
			DataRow[] dr2 = tpgeSMLat.GetModeSPulseDeltaPosition(stxid);
			DataRow[] dr3 = tpgeSMLat.GetModeSPulseDeltaAmplitude(stxid);
			DataRow[] dr4 = tpgeSMLat.GetModeSPulseEnable(stxid);
			
			// Each argument is the first matching row's item array; an empty lookup throws before
			// the page is touched.
			tcasSMBModeSPulse.UpdateDisplayTable(dr[0].ItemArray, dr1[0].ItemArray, dr2[0].ItemArray, dr3[0].ItemArray, dr4[0].ItemArray);
		}
	}
}
