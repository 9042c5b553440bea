/*
 * Event handlers and helpers for a user control keep its combo boxes, numeric inputs and group
 * boxes in step with the first rows of tables in dataSetSDX and with the matching controls on
 * measScope. Outside page loading, the selection handlers compare the new item with the stored
 * text, push a change through the data binding and call AcceptChanges; they then adjust
 * visibility, call their delegate field, and copy the value onto measScope. ReplyInfoVisibility
 * reads TypeTableEntry and cboTestMode, and any pulse selection it changes re-enters
 * cboPulseChar_SelectedIndexChanged. The VisibleChanged and EnabledChanged handlers store control
 * flags in tables 12 and 2, and the power helpers clamp range distances to limits from mytools.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DorbeVan;
using TPGEUtilities;

namespace CYVIDOR
{
	// Token: 0x02000003 RID: 3
	public partial class TPGEXPDRSDX : UserControl
	{
		private void ReplyInfoVisibility()
		{
			// The reply source starts as None and stays None when test mode index 3 is selected or
			// an entry has no sync mode. It is only compared with _synctarget below, so it decides
			// whether the min/max delay tracking is reset.
			eXPDRReplySource eXPDRReplySource = eXPDRReplySource.None;

			// Every reply field is blanked first, so no value from the previous entry survives;
			// the branches below then fill in only the "N/A" markers for that entry.
			txtTopInterr.Text = "";
			txtBottomInterr.Text = "";
			txtMCTopPercReply.Text = "";
			txtMCBottomPercReply.Text = "";
			txtMSTopPercReply.Text = "";
			txtMSBottomPercReply.Text = "";
			txtIReplyDelay.Text = "";
			txtIReplyJitter.Text = "";
			txtReplyAltitude.Text = "";
			txtReplyModeACode.Text = "";

			// Under test mode 3 the whole switch is skipped, so the group caption is not changed
			// and every field stays blank.
			if (cboTestMode.SelectedIndex != 3)
			{
				// Pulse indices 14, 15, 16, 17 and 19 form one set. Entries 4, 5 and 6 move any
				// pulse choice outside that set to 14. Entries 0 to 3 and 7 to 11 move a choice
				// inside it to 0. Setting SelectedIndex raises cboPulseChar_SelectedIndexChanged,
				// so LoadingPage blocks this while data is being loaded. For example, entry 6 with
				// pulse 3 becomes 14, and entry 0 with pulse 15 becomes 0.
				switch (TypeTableEntry)
				{
					case 6:
						grpIReplyInfoSync.Text = "Reply Info. (Sync to a Mode S)";
						eXPDRReplySource = eXPDRReplySource.ModeS;
						txtReplyAltitude.Text = "N/A";
						txtReplyModeACode.Text = "N/A";
						if (!LoadingPage && cboPulseChar.SelectedIndex != 19 && cboPulseChar.SelectedIndex != 14 && cboPulseChar.SelectedIndex != 15 && cboPulseChar.SelectedIndex != 16 && cboPulseChar.SelectedIndex != 17)
						{
							cboPulseChar.SelectedIndex = 14;
						}
						break;
					case 0:
					case 2:
						grpIReplyInfoSync.Text = ((TypeTableEntry == 0) ? "Reply Info. (Sync to a Mode A)" : "Reply Info. (Sync to a Mode A Only All Call)");
						eXPDRReplySource = eXPDRReplySource.ModeA;
						txtReplyAltitude.Text = "N/A";
						if (!LoadingPage && (cboPulseChar.SelectedIndex == 19 || cboPulseChar.SelectedIndex == 14 || cboPulseChar.SelectedIndex == 15 || cboPulseChar.SelectedIndex == 16 || cboPulseChar.SelectedIndex == 17))
						{
							cboPulseChar.SelectedIndex = 0;
						}
						break;
					case 4:
						grpIReplyInfoSync.Text = "Reply Info. (Sync to a Mode A/Mode S All Call)";
						eXPDRReplySource = eXPDRReplySource.ModeS;
						txtReplyAltitude.Text = "N/A";
						if (!LoadingPage && cboPulseChar.SelectedIndex != 19 && cboPulseChar.SelectedIndex != 14 && cboPulseChar.SelectedIndex != 15 && cboPulseChar.SelectedIndex != 16 && cboPulseChar.SelectedIndex != 17)
						{
							cboPulseChar.SelectedIndex = 14;
						}
						break;
					case 1:
					case 3:
						grpIReplyInfoSync.Text = ((TypeTableEntry == 1) ? "Reply Info. (Sync to a Mode C)" : "Reply Info. (Sync to a Mode C Only All Call)");
						eXPDRReplySource = eXPDRReplySource.ModeA;
						txtReplyModeACode.Text = "N/A";
						if (!LoadingPage && (cboPulseChar.SelectedIndex == 19 || cboPulseChar.SelectedIndex == 14 || cboPulseChar.SelectedIndex == 15 || cboPulseChar.SelectedIndex == 16 || cboPulseChar.SelectedIndex == 17))
						{
							cboPulseChar.SelectedIndex = 0;
						}
						break;
					// Entry 5 reports ModeA as its source but pushes the pulse choice into the
					// same set as the ModeS entries.
					case 5:
						grpIReplyInfoSync.Text = "Reply Info. (Sync to a Mode C/Mode S All Call)";
						eXPDRReplySource = eXPDRReplySource.ModeA;
						txtReplyModeACode.Text = "N/A";
						if (!LoadingPage && cboPulseChar.SelectedIndex != 19 && cboPulseChar.SelectedIndex != 14 && cboPulseChar.SelectedIndex != 15 && cboPulseChar.SelectedIndex != 16 && cboPulseChar.SelectedIndex != 17)
						{
							cboPulseChar.SelectedIndex = 14;
						}
						break;
					case 7:
					case 8:
					case 9:
					case 10:
						grpIReplyInfoSync.Text = "Reply Info. (Sync N/A)";
						txtReplyAltitude.Text = "N/A";
						txtReplyModeACode.Text = "N/A";

						txtTopInterr.Text = "N/A";
						txtBottomInterr.Text = "N/A";
						txtMCTopPercReply.Text = "N/A";
						txtMCBottomPercReply.Text = "N/A";
						txtMSTopPercReply.Text = "N/A";
						txtMSBottomPercReply.Text = "N/A";
						txtIReplyDelay.Text = "N/A";
						txtIReplyJitter.Text = "N/A";

						if (!LoadingPage && (cboPulseChar.SelectedIndex == 19 || cboPulseChar.SelectedIndex == 14 || cboPulseChar.SelectedIndex == 15 || cboPulseChar.SelectedIndex == 16 || cboPulseChar.SelectedIndex == 17))
						{
							cboPulseChar.SelectedIndex = 0;
						}
						break;
					case 11:
						grpIReplyInfoSync.Text = "Reply Info. (Sync to an Alternate Mode A/Mode C)";
						eXPDRReplySource = eXPDRReplySource.ModeA;
						if (!LoadingPage && (cboPulseChar.SelectedIndex == 19 || cboPulseChar.SelectedIndex == 14 || cboPulseChar.SelectedIndex == 15 || cboPulseChar.SelectedIndex == 16 || cboPulseChar.SelectedIndex == 17))
						{
							cboPulseChar.SelectedIndex = 0;
						}
						break;
					// Unlisted entries mark every field N/A but leave cboPulseChar as it is.
					default:
						grpIReplyInfoSync.Text = "Reply Info. (Sync N/A)";
						txtReplyAltitude.Text = "N/A";
						txtReplyModeACode.Text = "N/A";
						txtTopInterr.Text = "N/A";
						txtBottomInterr.Text = "N/A";
						txtMCTopPercReply.Text = "N/A";
						txtMCBottomPercReply.Text = "N/A";
						txtMSTopPercReply.Text = "N/A";
						txtMSBottomPercReply.Text = "N/A";
						txtIReplyDelay.Text = "N/A";
						txtIReplyJitter.Text = "N/A";
						break;
				}
			}
			// This method does not assign _synctarget, so the reset happens on every call whose
			// source differs from it.
			if (eXPDRReplySource != _synctarget)
			{
				ResetMaxMinDelay();
			}
			// Modes 0 and 4 use 35-pixel rows without scroll bars, except that entry 11 uses 20.
			// Every other mode uses 20-pixel rows with a vertical scroll bar. RowTemplate only
			// affects rows created after this point.
			switch (cboTestMode.SelectedIndex)
			{
				case 0:
				case 4:
					dgdReply.RowTemplate.Height = ((TypeTableEntry == 11) ? 20 : 35);
					dgdReply.ScrollBars = ScrollBars.None;
					break;
				default:
					dgdReply.RowTemplate.Height = 20;
					dgdReply.ScrollBars = ScrollBars.Vertical;
					break;
			}
		}

		// Token: 0x0600006D RID: 109 RVA: 0x00005284 File Offset: 0x00004684
		public void ResetMaxMinDelay()
		{
			// Minimums are set to 1000000 and maximums to 0. Each of the two _modeminmaxdelay
			// slots gets a new two-element array with the large value first and 0 second.
			_maxdelay = 0;
			_mindelay = 1000000;
			_maxjitter = 0;
			_minjitter = 1000000;
			_modeminmaxdelay[0] = new int[]
			{
				1000000,
				0
			};
			_modeminmaxdelay[1] = new int[]
			{
				1000000,
				0
			};
		}

		// Token: 0x0600006F RID: 111 RVA: 0x00005388 File Offset: 0x00004788
		private void CreateAlternateTable(short topbot)
		{
			// Two rows are appended to table 18, "Mode A" with key 0 from the first row of table 4
			// and "Mode C" with key 1 from the first row of table 7. Both source tables must have
			// at least one row. The column mapping shifts source 4–6 to 5–7 and source 12–14 to
			// 19–21, keeps 2, 3 and 15–17 in place, and leaves column 4 unset. The method never
			// clears table 18, so each call adds two more rows.
			DataRow dataRow = dataSetSDX.Tables[18].NewRow();
			dataRow[23] = topbot;
			dataRow[0] = (short)0;
			dataRow[1] = "Mode A";
			dataRow[2] = dataSetSDX.Tables[4].Rows[0][2];
			dataRow[3] = dataSetSDX.Tables[4].Rows[0][3];
			dataRow[5] = dataSetSDX.Tables[4].Rows[0][4];
			dataRow[6] = dataSetSDX.Tables[4].Rows[0][5];
			dataRow[7] = dataSetSDX.Tables[4].Rows[0][6];
			dataRow[19] = dataSetSDX.Tables[4].Rows[0][12];
			dataRow[20] = dataSetSDX.Tables[4].Rows[0][13];
			dataRow[21] = dataSetSDX.Tables[4].Rows[0][14];
			dataRow[15] = dataSetSDX.Tables[4].Rows[0][15];
			dataRow[16] = dataSetSDX.Tables[4].Rows[0][16];
			dataRow[17] = dataSetSDX.Tables[4].Rows[0][17];
			dataSetSDX.Tables[18].Rows.Add(dataRow);
			dataRow = dataSetSDX.Tables[18].NewRow();
			dataRow[23] = topbot;
			dataRow[0] = (short)1;
			dataRow[1] = "Mode C";
			dataRow[2] = dataSetSDX.Tables[7].Rows[0][2];
			dataRow[3] = dataSetSDX.Tables[7].Rows[0][3];
			dataRow[5] = dataSetSDX.Tables[7].Rows[0][4];
			dataRow[6] = dataSetSDX.Tables[7].Rows[0][5];
			dataRow[7] = dataSetSDX.Tables[7].Rows[0][6];
			dataRow[19] = dataSetSDX.Tables[7].Rows[0][12];
			dataRow[20] = dataSetSDX.Tables[7].Rows[0][13];
			dataRow[21] = dataSetSDX.Tables[7].Rows[0][14];
			dataRow[15] = dataSetSDX.Tables[7].Rows[0][15];
			dataRow[16] = dataSetSDX.Tables[7].Rows[0][16];
			dataRow[17] = dataSetSDX.Tables[7].Rows[0][17];
			dataSetSDX.Tables[18].Rows.Add(dataRow);
		}

		// Token: 0x06000070 RID: 112 RVA: 0x00005630 File Offset: 0x00004A30
		public void UpdateAlternateTable(short topbot)
		{
			// Column 23 of every row in table 18 is rewritten with topbot, the same column
			// CreateAlternateTable fills. This lets the top/bottom choice change without
			// rebuilding the rows.
			foreach (DataRow dataRow in dataSetSDX.Tables[18].Rows)
			{
				dataRow.BeginEdit();
				dataRow[23] = topbot;
				dataRow.EndEdit();
			}
		}

		// Token: 0x06000286 RID: 646 RVA: 0x00024F30 File Offset: 0x00024330
		private void cboInterrType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (br != null)
			{
				// The binding is written and the controls are rebuilt only when the stored text in
				// column 21 differs from the selection. Reselecting the same type, or any change
				// during loading, skips SetControlsByMode.
				if (!LoadingPage && dataSetSDX.Tables[0].Rows[0][21].ToString().CompareTo(cboInterrType.SelectedItem.ToString()) != 0)
				{
					cboInterrType.DataBindings["SelectedItem"].WriteValue();
					dataSetSDX.AcceptChanges();
					SetControlsByMode((byte)cboInterrType.SelectedIndex);
				}
				previousMode = cboInterrType.SelectedIndex;
				// TypeTableEntry must be set before ReplyInfoVisibility runs, because that method
				// reads it to choose the caption and pulse coercion. S1403AtcrbsMode is 0 for even
				// indices 0–4 and 1 for odd indices 1–5; any higher index leaves it unchanged.
				TypeTableEntry = (byte)cboInterrType.SelectedIndex;
				switch (cboInterrType.SelectedIndex)
				{
					case 0:
					case 2:
					case 4:
						S1403AtcrbsMode = 0;
						break;
					case 1:
					case 3:
					case 5:
						S1403AtcrbsMode = 1;
						break;
				}
				grpDBLReplyInfo.Visible = false;
				ReplyInfoVisibility();
				br.Invoke(sender, e);
			}
		}

        // Token: 0x0600028B RID: 651 RVA: 0x0002509C File Offset: 0x0002449C
        private void cboTrigger_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (bt != null)
			{
				if (!LoadingPage)
				{
					// actionEvent becomes ByUser only when the selection differs from the stored
					// column 48 and None when it matches. During loading it keeps its previous
					// value.
					if (dataSetSDX.Tables[0].Rows[0][48].ToString().CompareTo(cboTrigger.SelectedItem.ToString()) != 0)
					{
						actionEvent = eActionEvent.ByUser;
						cboTrigger.DataBindings["SelectedItem"].WriteValue();
						dataSetSDX.AcceptChanges();
					}
					else
					{
						actionEvent = eActionEvent.None;
					}
				}
				// Index 0 shows only triggerLevel, 1 shows numAA with its label, and 2 and 3 show
				// numWS, lblWS, lblQuadrant and cboQuad. Other indices leave visibility as it was.
				// Visibility changes can raise the VisibleChanged handlers below, which record the
				// flags in table 12.
				switch (cboTrigger.SelectedIndex)
				{
					case 0:
						triggerLevel.Visible = true;
						numAA.Visible = false;
						lblAA.Visible = false;
						numWS.Visible = false;
						lblWS.Visible = false;
						lblQuadrant.Visible = false;
						cboQuad.Visible = false;
						break;
					case 2:
					case 3:
						triggerLevel.Visible = false;
						numAA.Visible = false;
						lblAA.Visible = false;
						numWS.Visible = true;
						lblWS.Visible = true;
						lblQuadrant.Visible = true;
						cboQuad.Visible = true;
						break;
					case 1:
						triggerLevel.Visible = false;
						numAA.Visible = true;
						lblAA.Visible = true;
						numWS.Visible = false;
						lblWS.Visible = false;
						lblQuadrant.Visible = false;
						cboQuad.Visible = false;
						break;
				}
				bt.Invoke(sender, e);
				// measScope's trigger source is set after the delegate call and uses the same
				// index as cboTrigger.
				measScope.sourcesTrig.SelectedIndex = cboTrigger.SelectedIndex;
			}
		}

		// Token: 0x06000280 RID: 640 RVA: 0x000246CC File Offset: 0x00023ACC
		private void cboTestMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (bs != null)
			{
				// The burst flag is cleared and the counts are reinitialised before the mode
				// branches; the branches below may set the flag back to true.
				NoOneShotBurstRunning = false;
				InitializeIntRplCnts();
				previousTest = cboTestMode.SelectedIndex;
                grpIReplyInfo.Visible = true;
				syncSlot = 0;
				// Each of the five modes shows one interrogation group and sets which check boxes
				// are enabled. Mode 3 also collapses the second split panel. Mode 1 leaves
				// _instrument at its previous value.
				switch (cboTestMode.SelectedIndex)
				{
					case 0:
						msmode = eSDXModeSModes.eSDXMDSNone;
						grpDBLInterr.Visible = false;
						grpBlockTx.Visible = false;
						grpInterrTable.Visible = false;
						grpNormal.Visible = true;
						chkInterference.Enabled = true;
						chkSuppressionOut.Enabled = true;
						chkBurst.Enabled = false;
						_instrument = eSDXInstruments.eSDX1401Mtr;
						splitMain.Panel2Collapsed = false;
						break;
					case 4:
						msmode = eSDXModeSModes.eSDXMDSNone;
						grpDBLInterr.Visible = false;
						grpBlockTx.Visible = false;
						grpInterrTable.Visible = false;
						grpNormal.Visible = true;
						chkInterference.Enabled = false;
						chkSuppressionOut.Enabled = true;
						chkBurst.Enabled = false;
						_instrument = eSDXInstruments.eSDX1401Mtr;
						splitMain.Panel2Collapsed = false;
						break;
					case 1:
						msmode = eSDXModeSModes.eSDXMDSSelectivePoll;
						grpNormal.Visible = false;
						grpBlockTx.Visible = false;
						grpInterrTable.Visible = false;
						grpDBLInterr.Visible = true;
						chkInterference.Enabled = true;
						chkSuppressionOut.Enabled = true;
						chkBurst.Enabled = false;
						splitMain.Panel2Collapsed = false;
						break;
					case 2:
						msmode = eSDXModeSModes.eSDXMDSACPoll;
						grpNormal.Visible = false;
						grpBlockTx.Visible = false;
						grpInterrTable.Visible = true;
						grpDBLInterr.Visible = false;
						chkInterference.Enabled = true;
						chkSuppressionOut.Enabled = true;
						chkBurst.Enabled = true;
						_instrument = eSDXInstruments.eSDX1401Str;
						splitMain.Panel2Collapsed = false;
						break;
					case 3:
						msmode = eSDXModeSModes.eSDXMDSNone;
						grpNormal.Visible = false;
						grpDBLInterr.Visible = false;
						grpBlockTx.Visible = true;
						grpInterrTable.Visible = false;
						chkInterference.Enabled = false;
						chkSuppressionOut.Enabled = false;
						chkBurst.Enabled = false;
						_instrument = eSDXInstruments.eSDX1402;
						splitMain.Panel2Collapsed = true;
						break;
				}
				InterrogationMode = (byte)cboTestMode.SelectedIndex;
				// The choice is compared with column 43 of table 0. As with the trigger,
				// actionEvent changes only outside loading.
				if (!LoadingPage)
				{
					if (dataSetSDX.Tables[0].Rows[0][43].ToString().CompareTo(cboTestMode.SelectedItem.ToString()) != 0)
					{
						actionEvent = eActionEvent.ByUser;
						cboTestMode.DataBindings["SelectedItem"].WriteValue();
						dataSetSDX.AcceptChanges();
					}
					else
					{
						actionEvent = eActionEvent.None;
					}
				}

                // _previousstep still holds the mode from the last call here, so leaving mode 3
                // unchecks chkStartStop, and entering mode 3 unchecks it directly. Modes 1 and 2
                // repopulate the mask table, and mode 2 applies the current PRF through SetPRF.
                switch (cboTestMode.SelectedIndex)
				{
					case 0:
					case 4:
						chkBurst.Checked = false;
                        chkInterlace.Checked = false;
						NoOneShotBurstRunning = true;
						if (_previousstep == 3)
						{
							chkStartStop.Checked = false;
						}
						break;
					case 1:
						PopulateMaskTable();
						chkBurst.Checked = false;
						NoOneShotBurstRunning = true;
						if (_previousstep == 3)
						{
							chkStartStop.Checked = false;
						}
						break;
					case 2:
						PopulateMaskTable();
						chkInterlace.Checked = false;
						SetPRF(2, 0, (double)numPRF.Value);
						if (_previousstep == 3)
						{
							chkStartStop.Checked = false;
						}
						break;
					case 3:
						chkInterference.Checked = false;
						chkSuppressionOut.Checked = false;
						chkBurst.Checked = false;
						chkStartStop.Checked = false;
						break;
				}
				_previousstep = cboTestMode.SelectedIndex;
				if (!LoadingPage)
				{
					skipactions = true;
					// skipactions is raised around SetPowerRange. The power-mode index falls back
					// to 0 when cboPMode has no item, shows empty text, or has a negative index.
					SetPowerRange(cboTestMode.SelectedIndex, cboPMode.SelectedItem != null && cboPMode.SelectedItem.ToString() != "" && cboPMode.SelectedIndex >= 0 ? cboPMode.SelectedIndex : 0);
					skipactions = false;
				}
				bs.Invoke(sender, e);
				// After the delegate call, mode 2 restores the burst check from column 42 of the
				// first row of table 17, when that row exists. The one-shot flag is the inverse of
				// that check, and the counts are reinitialised again to match.
				if (cboTestMode.SelectedIndex == 2 && dataSetSDX.Tables[17].Rows.Count > 0)
				{
					chkBurst.Checked = (bool)dataSetSDX.Tables[17].Rows[0][42];
					NoOneShotBurstRunning = !chkBurst.Checked;
					InitializeIntRplCnts();
				}
			}
		}

		// Token: 0x06000282 RID: 642 RVA: 0x00024B98 File Offset: 0x00023F98
		private int GetMeaPulseChar(int value)
		{
			// Indices 0–17 map to themselves, 18 to 29, 19 to 30 and 20 to 31. Any other value,
			// including negatives, gives 0. For example, selecting index 19 sets measScope's pulse
			// combo to 30.
			int result = 0;
			switch (value)
			{
				case 0:
					result = 0;
					break;
				case 1:
					result = 1;
					break;
				case 2:
					result = 2;
					break;
				case 3:
					result = 3;
					break;
				case 4:
					result = 4;
					break;
				case 5:
					result = 5;
					break;
				case 6:
					result = 6;
					break;
				case 7:
					result = 7;
					break;
				case 8:
					result = 8;
					break;
				case 9:
					result = 9;
					break;
				case 10:
					result = 10;
					break;
				case 11:
					result = 11;
					break;
				case 12:
					result = 12;
					break;
				case 13:
					result = 13;
					break;
				case 14:
					result = 14;
					break;
				case 15:
					result = 15;
					break;
				case 16:
					result = 16;
					break;
				case 17:
					result = 17;
					break;
				case 18:
					result = 29;
					break;
				case 20:
					result = 31;
					break;
				case 19:
					result = 30;
					break;
			}
			return result;
		}

		// Token: 0x0600028E RID: 654 RVA: 0x000251BC File Offset: 0x000245BC
		private void cboPulseChar_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (bu != null)
			{
				// The stored column 47 is only compared and written back. Unlike the trigger and
				// test-mode handlers, this one does not touch actionEvent.
				if (!LoadingPage && dataSetSDX.Tables[0].Rows[0][47].ToString().CompareTo(cboPulseChar.SelectedItem.ToString()) != 0)
				{
					cboPulseChar.DataBindings["SelectedItem"].WriteValue();
					dataSetSDX.AcceptChanges();
				}
				// SPR is shown only for pulse index 19. Its VisibleChanged handler then records
				// the flag and calls cd.
				switch (cboPulseChar.SelectedIndex)
				{
					case 19:
						SPR.Visible = true;
						break;
					default:
						SPR.Visible = false;
						break;
				}
				bu.Invoke(sender, e);
				measScope.cboPulseChar.SelectedIndex = GetMeaPulseChar(cboPulseChar.SelectedIndex);
			}
		}

		// Token: 0x06000292 RID: 658 RVA: 0x000252D4 File Offset: 0x000246D4
		private void swTopBottom_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
		{
			if (bv != null)
			{
				bv.Invoke(sender, e);
				measScope.TopBotSw.Value = swTopBottom.Value;
				// A true switch value sends numCabLoss to measScope and a false value sends
				// numCabLossBot, so the scope's cable loss follows the switch position.
				measScope.CableLoss = (swTopBottom.Value ? numCabLoss.Value : numCabLossBot.Value);
			}
		}

		// Token: 0x06000294 RID: 660 RVA: 0x000252FC File Offset: 0x000246FC
		private void Port_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (bw != null)
			{
				bw.Invoke(sender, e);
				// This handler and the four below share one pattern: they do nothing while their
				// delegate field is null, call it, then copy the control's new value or index onto
				// measScope.
				measScope.Port.SelectedIndex = Port.SelectedIndex;
			}
		}

		// Token: 0x06000296 RID: 662 RVA: 0x0002531C File Offset: 0x0002471C
		private void numWS_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (bx != null)
			{
				bx.Invoke(sender, e);
				measScope.whisper_shout.Value = numWS.Value;
			}
		}

		// Token: 0x06000298 RID: 664 RVA: 0x0002533C File Offset: 0x0002473C
		private void numAA_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (bz != null)
			{
				bz.Invoke(sender, e);
				measScope.numAA.Value = numAA.Value;
			}
		}

		// Token: 0x0600029A RID: 666 RVA: 0x0002535C File Offset: 0x0002475C
		private void triggerLevel_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (ca != null)
			{
				ca.Invoke(sender, e);
				measScope.triggerLevel.Value = triggerLevel.Value;
			}
		}

		// Token: 0x0600029B RID: 667 RVA: 0x0002537A File Offset: 0x0002477A
		private void cboQuad_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cb != null)
			{
				cb.Invoke(sender, e);
				measScope.cboQuad.SelectedIndex = cboQuad.SelectedIndex;
			}
		}

		// Token: 0x0600029D RID: 669 RVA: 0x00025398 File Offset: 0x00024798
		private void triggerLevel_VisibleChanged(object sender, EventArgs e)
		{
			// This handler and the next two write to the first row of table 12 with no delegate
			// check, so they also run during loading. Columns 7, 8, 10 and 9 hold the visibility
			// of triggerLevel, numWS, numAA and cboQuad.
			dataSetSDX.Tables[12].Rows[0][7] = triggerLevel.Visible;
		}

		// Token: 0x0600029F RID: 671 RVA: 0x000253C0 File Offset: 0x000247C0
		private void numWS_VisibleChanged(object sender, EventArgs e)
		{
			dataSetSDX.Tables[12].Rows[0][8] = numWS.Visible;
		}

		// Token: 0x060002A1 RID: 673 RVA: 0x000253E8 File Offset: 0x000247E8
		private void numAA_VisibleChanged(object sender, EventArgs e)
		{
			dataSetSDX.Tables[12].Rows[0][10] = numAA.Visible;
		}

		// Token: 0x060002A3 RID: 675 RVA: 0x00025410 File Offset: 0x00024810
		private void cboQuad_VisibleChanged(object sender, EventArgs e)
		{
			dataSetSDX.Tables[12].Rows[0][9] = cboQuad.Visible;
		}

		// Token: 0x060002A5 RID: 677 RVA: 0x00025438 File Offset: 0x00024838
		private void SPR_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (cc != null)
			{
				cc.Invoke(sender, e);
				measScope.SPR.Value = SPR.Value;
			}
		}

		// Token: 0x060002A7 RID: 679 RVA: 0x00025458 File Offset: 0x00024858
		private void SPR_VisibleChanged(object sender, EventArgs e)
		{
			if (cd != null)
			{
				// actionEvent is set to ByUser before column 4 is written and cd is called,
				// whatever caused the visibility to change.
				actionEvent = eActionEvent.ByUser;
				dataSetSDX.Tables[12].Rows[0][4] = SPR.Visible;
				cd.Invoke(sender, e);
			}
		}

		// Token: 0x060002BC RID: 700 RVA: 0x00028E94 File Offset: 0x00028294
		public void EnableScopeMeasurement()
		{
			// The scope's Normal switch follows chkStartStop. swhBurst is enabled only when burst
			// and start/stop are both checked.
			measScope.Normal.Value = chkStartStop.Checked;
			swhBurst.Enabled = (chkBurst.Checked && chkStartStop.Checked);
		}

        // Token: 0x060002BE RID: 702 RVA: 0x00028EC0 File Offset: 0x000282C0
        private void chkStartStop_CheckedChanged(object sender, EventArgs e)
		{
			if (ce != null)
			{
				// cmdLoad is disabled while the run is checked. When the run is unchecked with
				// burst checked, a busy backBurstOneShot is asked to cancel; if no worker is busy,
				// swhBurst is switched off.
				cmdLoad.Enabled = !chkStartStop.Checked;
				if (!chkStartStop.Checked && chkBurst.Checked)
					if (backBurstOneShot != null && backBurstOneShot.IsBusy)
				{
						backBurstOneShot.CancelAsync();
					}
				else
				{
					swhBurst.Value = false;
				}
				ce.Invoke(sender, e);
			}
		}

        // Token: 0x060002C0 RID: 704 RVA: 0x00028F44 File Offset: 0x00028344
        private void chkStartStop_EnabledChanged(object sender, EventArgs e)
		{
			// Columns 3 and 4 of the first row of table 2 hold the Enabled state of chkStartStop
			// and grpTestMode; the group handlers below use columns 0 to 2.
			dataSetSDX.Tables[2].Rows[0][3] = chkStartStop.Enabled;
		}

		// Token: 0x060002C2 RID: 706 RVA: 0x00028FC8 File Offset: 0x000283C8
		private void chkCapture_CheckedChanged(object sender, EventArgs e)
		{
			if (cf != null)
			{
				cf.Invoke(sender, e);
			}
		}

		// Token: 0x060002C3 RID: 707 RVA: 0x00028FE0 File Offset: 0x000283E0
		private void numPRF_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (cg != null)
			{
				// One PRF value drives three things: the periodic query rate, the interference PRF
				// and _genprf. The cast to short truncates toward zero, so a PRF of 450.7 stores
				// 450.
				PeriodicQueriesRate = PercentReplyTimerInterval((double)numPRF.Value);
				SetInterferencePRF((double)numPRF.Value);
				_genprf = (short)numPRF.Value;
				cg.Invoke(sender, e);
			}
		}

		// Token: 0x060002C5 RID: 709 RVA: 0x00029038 File Offset: 0x00028438
		private void grpTestMode_EnabledChanged(object sender, EventArgs e)
		{
			dataSetSDX.Tables[2].Rows[0][4] = grpTestMode.Enabled;
		}

		// Token: 0x060002C7 RID: 711 RVA: 0x00029060 File Offset: 0x00028460
		private void grpNormal_EnabledChanged(object sender, EventArgs e)
		{
			dataSetSDX.Tables[2].Rows[0][0] = grpNormal.Enabled;
		}

		// Token: 0x060002C9 RID: 713 RVA: 0x00029088 File Offset: 0x00028488
		private void grpBlockTx_EnabledChanged(object sender, EventArgs e)
		{
			dataSetSDX.Tables[2].Rows[0][1] = grpBlockTx.Enabled;
		}

		// Token: 0x060002CB RID: 715 RVA: 0x000290B0 File Offset: 0x000284B0
		private void grpDBLInterr_EnabledChanged(object sender, EventArgs e)
		{
			dataSetSDX.Tables[2].Rows[0][2] = grpDBLInterr.Enabled;
		}

		// Token: 0x060002EB RID: 747 RVA: 0x00029678 File Offset: 0x00028A78
		private double GetPowerDevMaxRange(double value)
		{
			// The gap from value to numPower's maximum is capped at mytools.XPDRMaxPwrDev. For
			// example, a maximum of 10 and a value of 4 give 6, unless the cap is lower.
			return (numPower.Range.Maximum - value > mytools.XPDRMaxPwrDev) ? mytools.XPDRMaxPwrDev : (numPower.Range.Maximum - value);
		}

		// Token: 0x060002EC RID: 748 RVA: 0x000296A8 File Offset: 0x00028AA8
		private double GetPowerDevMaxRange(double maxrange, double value)
		{
			// This overload applies the same cap but takes the upper limit from the caller instead
			// of numPower.
			return (maxrange - value > mytools.XPDRMaxPwrDev) ? mytools.XPDRMaxPwrDev : (maxrange - value);
		}

		// Token: 0x060002ED RID: 749 RVA: 0x000296CC File Offset: 0x00028ACC
		public double GetPowerDevMaxRange()
		{
			double result = 0.0;
			// Column 42 of table 0's first row is parsed. When it is empty or not a number, 9.0 is
			// returned instead.
			if (!double.TryParse(dataSetSDX.Tables[0].Rows[0][42].ToString(), out result))
			{
				return 9.0;
			}
			else
			return result;
		}

		// Token: 0x060002EE RID: 750 RVA: 0x0002970C File Offset: 0x00028B0C
		private double GetTBPowerDevMaxRange(double value)
		{
			// This works like GetPowerDevMaxRange but caps the gap with mytools.XPDRMaxTBPwrDev.
			return (numPower.Range.Maximum - value > mytools.XPDRMaxTBPwrDev) ? mytools.XPDRMaxTBPwrDev : (numPower.Range.Maximum - value);
		}

		// Token: 0x060002EF RID: 751 RVA: 0x0002973C File Offset: 0x00028B3C
		private double GetTBPowerDevMaxRange(double maxrange, double value)
		{
			return (maxrange - value > mytools.XPDRMaxTBPwrDev) ? mytools.XPDRMaxTBPwrDev : (maxrange - value);
		}

		// Token: 0x060002F0 RID: 752 RVA: 0x00029760 File Offset: 0x00028B60
		private double GetPowerDevMinRange(double value)
		{
			// The gap from value to numPower's minimum is raised to at least
			// mytools.XPDRMinPwrDev. For example, a minimum of 0 and a value of 5 give -5, unless
			// the floor is higher.
			return (numPower.Range.Minimum - value < mytools.XPDRMinPwrDev) ? mytools.XPDRMinPwrDev : (numPower.Range.Minimum - value);
		}

		// Token: 0x060002F1 RID: 753 RVA: 0x00029790 File Offset: 0x00028B90
		private double GetPowerDevMinRange(double minrange, double value)
		{
			// This overload applies the same floor to a caller-supplied lower limit.
			return (minrange - value < mytools.XPDRMinPwrDev) ? mytools.XPDRMinPwrDev : (minrange - value);
		}

		// Token: 0x060002F2 RID: 754 RVA: 0x000297B4 File Offset: 0x00028BB4
		private double GetTBPowerDevMinRange(double value)
		{
			// This works like GetPowerDevMinRange but uses the floor mytools.XPDRMinTBPwrDev.
			return (numPower.Range.Minimum - value < mytools.XPDRMinTBPwrDev) ? mytools.XPDRMinTBPwrDev : (numPower.Range.Minimum - value);
		}

		// Token: 0x060002F3 RID: 755 RVA: 0x000297E4 File Offset: 0x00028BE4
		private double GetTBPowerDevMinRange(double minrange, double value)
		{
			// This overload applies the XPDRMinTBPwrDev floor to a caller-supplied lower limit.
			return (minrange - value < mytools.XPDRMinTBPwrDev) ? mytools.XPDRMinTBPwrDev : (minrange - value);
		}
	}
}
