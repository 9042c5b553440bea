/*
 * Builds and sends the multilateration block scenario and handles the controls of its panels.
 * DoMLatBlockTransmission sends the control parameters to the kernel. It then turns every listed
 * message within the frame period into a timed byte frame, sorts the frames, and adds a closing
 * frame. The frames go out in chunks of up to 100, and the method then blocks until feedback
 * arrives. Most handlers split the control's Tag, commit the bound value to currentDataSet, and
 * then either recalculate message times, clear the list, or act once on a pending
 * tpgeSMLat.actionEvent request. The Load, Save and Reset buttons act when their text shows a
 * progress word and then put their label back, while start/stop switches between sending the block
 * and stopping transmission.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using TPGEUtilities;
using GarneVik;
using AlvaLor;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.ServiceProcess;
using System.Drawing.Drawing2D;

using TPGEExportData;

namespace PelsaDex
{
    public partial class frmTMain : Form
	{
		#region Class Attributes

		/// <summary>
		/// Shared across all instances; passed to RefreshControls when requesting feedback after a
		/// block is sent.
		/// </summary>
		public static EVMENIAVersions mainScreen;
		public static TPGESMLat evmeniaSMLat;
		/// <summary>
		/// Block panel whose ValidTimeUSecs and dataset check typed times, and whose cmdMEFields
		/// button is reused on a grid double-click.
		/// </summary>
		public TPGESMLatBlock tpgeSMLatB;
		#endregion

		#region Class ManagedStrings


		#endregion

        /// <summary>
        /// Stopped when the start/stop checkbox is cleared.
        /// </summary>
        private Stopwatch swatchtxblock = new Stopwatch();

		/// <summary>
		/// Starts unsignalled; the stop path sets it only when doBackProcessWaitOne is true, and as
		/// an auto-reset event each Set releases one waiting thread.
		/// </summary>
		public AutoResetEvent doBackProcess = new AutoResetEvent(false);




        // Infrastructure
        #region Scenario Common Routinus/Functions

        #region Multilateration

        #region Routine/Functions

        private void DoMLatBlockTransmission()
        {
            // Runs before anything reads tpgeSMLat.MLatList below.
            DoMLatList();

            //Send Control parameters
            FromUIToKernel.Scenario_FruitControl(Convert.ToByte(tpgeSMLat.chkReplyIntFruits.Checked));
            // With the continuous/interrupt switch on, hit is forced to 1 and miss to 0 whatever
            // the numeric fields hold; a checked no-limit box sends 0 as the transmission count.
            FromUIToKernel.BlockTransmission_BlockAttributes(
                tpgeSMLat.swhContInterrupt.Value ? (byte)1 : (byte)tpgeSMLat.numHit.Value,
                tpgeSMLat.swhContInterrupt.Value ? (byte)0 : (byte)tpgeSMLat.numMiss.Value,
                (int)tpgeSMLat.numFramePeriod.Value,
                tpgeSMLat.chkNoLimit.Checked ? (ushort)0 : (ushort)tpgeSMLat.numNTx.Value);
            //Send block of datafields first
            double LastTime = mytools.MaxTimeUSecs(tpgeSMLat.numFramePeriod.Value);
            // Each frame list has five entries: a type name, two sender IDs, a message ID, and at
            // index 4 the payload bytes that are later packed.
            ArrayList FrameArray;
            List<BMessage> BMessages = new List<BMessage>();

            //do only if good  MLat in the MLatList
            if (tpgeSMLat.MLatList.Count > 0)
            {
                foreach (TPGEFruitPower.MLatMessage item in tpgeSMLat.MLatList)
                {
                    // Messages later than the frame period's maximum time are left out of the
                    // block entirely.
                    if (item.Time <= LastTime)
                    {
                        FrameArray = new ArrayList();
                        FrameArray.Add("m_pelriza");
                        FrameArray.Add(0); FrameArray.Add(0); FrameArray.Add((byte)0); //SenderID, RefSenderID, MessageID in the LRSFrame
                        FrameArray.Add(CreateMLatMessageBuffer(item));
                        // Time is shifted by 10 and then multiplied by 1000/25, which is 40; for
                        // example Time 2.5 gives 12.5 * 40 = 500. The int cast truncates any
                        // fraction.
                        BMessages.Add(new BMessage((int)((item.Time + 10) * 1000 / 25), 0, FrameArray));
                    }
                }
            }

            // Ascending by Time, so payloads are packed in transmit order.
            BMessages.Sort(delegate(BMessage w1, BMessage w2)
            {
                return w1.Time.CompareTo(w2.Time);
            });

            //Send the last block with 0 time, as that will be transmitted first as well, 
            //in case of concatenating to the main stream (like sensor0 fruit) it will start the new block there
            byte[] arrBuf = new byte[] { 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255 };

            FrameArray = new ArrayList();
            FrameArray.Add("m_pelriza");
            FrameArray.Add(0); FrameArray.Add(0); FrameArray.Add((byte)0); //SenderID, RefSenderID, MessageID in the LRSFrame
            FrameArray.Add(arrBuf);
            BMessages.Add(new BMessage(0, 0, FrameArray));

            // Chunking: LoopIterations is Count/100 truncated and the loop runs one more time than
            // that. With 250 frames it makes 3 passes (0-99, 100-199, 200-249). With exactly 200
            // it also makes 3 passes, but the third covers 200-199, packs nothing, and is skipped
            // by the pos check.
            int BSize = 0;
            //Account for the block size ~ 100 per recording...
            int LoopIterations = (int)(BMessages.Count / 100f);
            int StartTokeep = 0;
            int keepbmcount = 100;
            for (int i = 0; i <= LoopIterations; i++)
            {
                // Clamps the window end to the list size on the final pass.
                if (keepbmcount > BMessages.Count)
                    keepbmcount = BMessages.Count;

                BSize = 0;
                for (int count = StartTokeep; count < keepbmcount; count++)
                {
                    // First pass sizes the chunk buffer from the index-4 payload lengths.
                    if (BMessages[count].FrameArray.Count > 4)
                        BSize += (ushort)((byte[])BMessages[count].FrameArray[4]).Length;
                }

                byte[] fusionbytes = new byte[BSize];
                ushort pos = 0;

                for (int count = StartTokeep; count < keepbmcount; count++)
                {
                    // Every frame built in this method has five entries, so this check and the
                    // sizing check agree and the copied bytes fill fusionbytes exactly.
                    if (BMessages[count].FrameArray.Count > 1)
                    {
                        FrameArray = BMessages[count].FrameArray;
                        Buffer.BlockCopy((byte[])FrameArray[4], 0, fusionbytes, pos, ((byte[])FrameArray[4]).Length);
                        pos += (ushort)((byte[])FrameArray[4]).Length;
                    }
                }

                // Empty chunks are never sent.
                if (pos > 0)
                {
                    FromUIToKernel.BlockTransmission_BlockDefinitionMessages(fusionbytes, pos);
                    mytools.ElapsedTime(30);
                }

                // Slides the window forward by 100 frames.
                StartTokeep = keepbmcount;
                keepbmcount += 100;

            }

            //wait feedback
            doScenarioMember.Reset();
            // The Reset just above clears any stale signal before the request is made. WaitOne
            // then blocks this thread, with no timeout, until other code sets doScenarioMember.
            RefreshControls(mainScreen, ((short)246).ToString(), GetRcvrMask().ToString(), "", null);
            doScenarioMember.WaitOne();
        }


        #endregion

		#region Event Handlers

		/// <summary>
		/// Tag format for these handlers: entry 1 must parse as Int16 and entry 2 is a control
		/// name. A Tag with fewer than three comma-separated parts throws IndexOutOfRangeException,
		/// and a non-numeric entry 1 throws FormatException. The handler acts only when KB &gt;= 0
		/// and the name is non-empty.
		/// </summary>
		private void HandleEventSMLatAutoMixOnCheckedChanged(object sender, EventArgs e)
		{
			CheckBox chkCtrl = (CheckBox)sender;
            string[] tagdata = chkCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				this.Cursor = Cursors.WaitCursor;

				//Update Data Model
				if (chkCtrl.DataBindings["Checked"].IsBinding)
				{
					chkCtrl.DataBindings["Checked"].WriteValue();//commit peding row , override databinding logic,updateMode=never,update dsset
					// AcceptChanges marks the committed row unchanged, so the dataset keeps no
					// pending edit.
					currentDataSet.AcceptChanges();
				}

				//discard previous declared MLats
				if (tpgeSMLat.MLatList.Count > 0)
				{
					// Changing the mix setting invalidates any list built earlier. The list and
					// the five map counters are zeroed together, but only when the list holds
					// something.
					tpgeSMLat.MLatList.Clear();
					tpgeSMLat.MLatMap[0] = 0; //begin trasnmitter index
					tpgeSMLat.MLatMap[1] = 0; //end trasnmitter index
					tpgeSMLat.MLatMap[2] = 0; //Inputs permutation used registry
					tpgeSMLat.MLatMap[3] = 0; //primary transmitter position
					tpgeSMLat.MLatMap[4] = 0; //trasnmitters count
				}

				this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
			}
		}

		/// <summary>
		/// After committing the new spacing, the message times are recalculated so a later
		/// transmission uses times based on it.
		/// </summary>
		private void HandleEventSMLatDoubletsAASpacingOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				this.Cursor = Cursors.WaitCursor;

				//Update Data Model
				if (numCtrl.DataBindings["Value"].IsBinding)
				{
					numCtrl.DataBindings["Value"].WriteValue();
					currentDataSet.AcceptChanges();
				}

				// Runs after the commit so the recalculation sees the new value in the dataset.
				ReCalculateMLatListMsgTime();

				this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
			}
		}

		/// <summary>
		/// Same as the AA spacing handler, for the AC spacing field.
		/// </summary>
		private void HandleEventSMLatDoubletsACSpacingOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				this.Cursor = Cursors.WaitCursor;

				//Update Data Model
				if (numCtrl.DataBindings["Value"].IsBinding)
				{
					numCtrl.DataBindings["Value"].WriteValue();
					currentDataSet.AcceptChanges();
				}

				ReCalculateMLatListMsgTime();

				this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
			}
		}

		/// <summary>
		/// Reacts to text changes and acts only when the text contains "Loading". Setting it back
		/// to "Load" raises this event again, but that text fails the check, so there is no loop.
		/// </summary>
		private void HandleEventSMLatLoadOnTextChanged(object sender, EventArgs e)
		{
			Button button = (Button)sender;

			try
			{
				if (button.Text.ToString().Contains("Loading"))
				{
					ExplorerStyleViewer_Open(sender, "Open File", eLoadSaveActions.LoadMLatBlock, ".CSV");
					button.Text = "Load";
					// Column 11 of the first row holds the Load button's label and is reset along
					// with the button.
					currentDataSet.Tables[0].Rows[0][11] = "Load";
				}
			}
			catch (Exception ex)
			{
				string message = ex.Message;
				button.Text = "Load";
				currentDataSet.Tables[0].Rows[0][11] = "Load";
			}
		}

		/// <summary>
		/// Same as the AA spacing handler, for the general message spacing field.
		/// </summary>
		private void HandleEventSMLatMsgsSpacingOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				this.Cursor = Cursors.WaitCursor;

				//Update Data Model
				if (numCtrl.DataBindings["Value"].IsBinding)
				{
					numCtrl.DataBindings["Value"].WriteValue();
					currentDataSet.AcceptChanges();
				}

				ReCalculateMLatListMsgTime();

				this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
			}
		}

		/// <summary>
		/// Consumes a refresh request left in tpgeSMLat.actionEvent. A split-panel request
		/// refreshes the button options at once, while a whole request only sets
		/// AuthorizedRefreshPages. The request is reset to None so it is handled once.
		/// </summary>
		private void HandleEventSMLatNDoubletsAAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB = Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				switch (tpgeSMLat.actionEvent)
				{
                    case eActionEvent.RefreshUserInterface_SplitPanel:
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;
                    case eActionEvent.RefreshUserInterface_Whole:
                        AuthorizedRefreshPages = true;
                        break;
                    default:
                        break;
				}
				tpgeSMLat.actionEvent = eActionEvent.None;
			}
		}

		/// <summary>
		/// Same pending-request handling as the NDoubletsAA handler.
		/// </summary>
		private void HandleEventSMLatNDoubletsACOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				switch (tpgeSMLat.actionEvent)
				{
					case eActionEvent.RefreshUserInterface_SplitPanel:
						RefreshSplitCollectionButtonOptionsInPages(true);
						break;
					case eActionEvent.RefreshUserInterface_Whole:
						AuthorizedRefreshPages = true;
						break;
					default:
						break;
				}
				tpgeSMLat.actionEvent = eActionEvent.None;
			}
		}

		/// <summary>
		/// Same pending-request handling as the NDoubletsAA handler.
		/// </summary>
		private void HandleEventSMLatNModeAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				switch (tpgeSMLat.actionEvent)
				{
					case eActionEvent.RefreshUserInterface_SplitPanel:
						RefreshSplitCollectionButtonOptionsInPages(true);
						break;
					case eActionEvent.RefreshUserInterface_Whole:
						AuthorizedRefreshPages = true;
						break;
					default:
						break;
				}
				tpgeSMLat.actionEvent = eActionEvent.None;
			}
		}

		/// <summary>
		/// Same pending-request handling as the NDoubletsAA handler.
		/// </summary>
		private void HandleEventSMLatNModeCOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				switch (tpgeSMLat.actionEvent)
				{
					case eActionEvent.RefreshUserInterface_SplitPanel:
						RefreshSplitCollectionButtonOptionsInPages(true);
						break;
					case eActionEvent.RefreshUserInterface_Whole:
						AuthorizedRefreshPages = true;
						break;
					default:
						break;
				}
				tpgeSMLat.actionEvent = eActionEvent.None;
			}
		}

		/// <summary>
		/// Same pending-request handling as the NDoubletsAA handler.
		/// </summary>
		private void HandleEventSMLatNModeSOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				switch (tpgeSMLat.actionEvent)
				{
					case eActionEvent.RefreshUserInterface_SplitPanel:
						RefreshSplitCollectionButtonOptionsInPages(true);
						break;
					case eActionEvent.RefreshUserInterface_Whole:
						AuthorizedRefreshPages = true;
						break;
					default:
						break;
				}
				tpgeSMLat.actionEvent = eActionEvent.None;
			}
		}

		/// <summary>
		/// Only commits the bound Checked value; nothing else changes here.
		/// </summary>
		private void HandleEventSMLatReplyIntFruitsOnCheckedChanged(object sender, EventArgs e)
		{
			CheckBox chkCtrl = (CheckBox)sender;
            string[] tagdata = chkCtrl.Tag.ToString().Split(',');
			Int16 KB = Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB>= 0 && CtrlName.Length > 0)
			{
				if (chkCtrl.DataBindings["Checked"].IsBinding)
				{
					chkCtrl.DataBindings["Checked"].WriteValue();//commit peding row , override databinding logic,updateMode=never,update dsset
					currentDataSet.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// Acts only while the text contains "Resetting", then restores "Reset" on the button and
		/// in column 13, whether Multilateration_Reset succeeds or throws.
		/// </summary>
		private void HandleEventSMLatResetOnTextChanged(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			try
			{
				if (button.Text.ToString().Contains("Resetting"))
				{
					Multilateration_Reset();
					button.Text = "Reset";
					currentDataSet.Tables[0].Rows[0][13] = "Reset";
				}
			}
			catch (Exception ex)
			{
				string message = ex.Message;
				button.Text = "Reset";
				currentDataSet.Tables[0].Rows[0][13] = "Reset";
			}
		}

		/// <summary>
		/// Has an extra filename argument, so it is called directly rather than wired as a plain
		/// EventHandler. A non-empty name saves straight to that file; null or empty opens the CSV
		/// save dialog.
		/// </summary>
		private void HandleEventSMLatSaveOnTextChanged(object sender, EventArgs e, string filename)
		{
			Button button = (Button)sender;
			try
			{
				if (button.Text.ToString().Contains("Saving"))
				{
                    if (filename != null && filename.Length > 0)
                    {
                        DoSaveMLatBlock(filename);
                    }
                    else
                    {
					    ExplorerStyleViewer_Open(sender, "Save File As", eLoadSaveActions.SaveMLatBlock, ".CSV");
                    }
					button.Text = "Save";
					currentDataSet.Tables[0].Rows[0][12] = "Save";
				}
			}
			catch (Exception ex)
			{
				string message = ex.Message;
				// Failures are reported through TTGInterface_Messages with a timestamp before the
				// label and column 12 are restored.
				TTGInterface_Messages(DateTime.Now.ToString() + " - " + message, false);
				button.Text = "Save";
				currentDataSet.Tables[0].Rows[0][12] = "Save";
			}
		}

        /// <summary>
        /// Starting marks the scenario as running an MLAT block and selects MULTILATERATION.
        /// Stopping sets scenarioRunning to NONE but leaves scenarioTypeSelected as it was.
        /// </summary>
        private void HandleEventSMLatStartStopOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkCtrl = (CheckBox)sender;
            string[] tagdata = chkCtrl.Tag.ToString().Split(',');
            Int16 KB = Convert.ToInt16(tagdata[1]);
            string CtrlName = tagdata[2];

            if (KB >= 0 && CtrlName.Length > 0)
            {
                //Update Data Model
                if (chkCtrl.DataBindings["Checked"].IsBinding)
                {
                    chkCtrl.DataBindings["Checked"].WriteValue();//commit peding row , override databinding logic,updateMode=never,update dsset
                    currentDataSet.AcceptChanges();
                }

                IsScenarioRunning = chkCtrl.Checked;
                scenarioRunning = IsScenarioRunning ? eScenarioType.MLAT_BLOCK : eScenarioType.NONE;
                if(IsScenarioRunning)
                {
                    scenarioTypeSelected = eScenarioType.MULTILATERATION;
                }


                if (chkCtrl.Checked)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Runs on the UI thread under a wait cursor, so the form is busy until it
                    // returns.
                    DoSendingMLatBlockDatatoDSP();

                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
                else
                {
                    swatchtxblock.Stop();
                    // Stops the stopwatch and tells the kernel to stop block transmission.
                    FromUIToKernel.BlockTransmission_StopTx();
                    if (doBackProcessWaitOne)
                    {
                        // Releases a background wait on doBackProcess only when one is flagged as
                        // waiting.
                        doBackProcess.Set();
                    }
                }
            }
        }

		#endregion
		#endregion

		#region Scenario_SingleMultilateration

		#region Routine/Functions
		#endregion

		#region Event Handlers

		/// <summary>
		/// Same pending-request handling as the NDoubletsAA handler, driven by the switch state
		/// change.
		/// </summary>
		private void HandleEventContInterruptOnStateChanged(object sender, ActionEventArgs e)
		{
			NationalInstruments.UI.WindowsForms.Switch wtCtrl = (NationalInstruments.UI.WindowsForms.Switch)sender;
			string[] tagdata = wtCtrl.Tag.ToString().Split(',');
			Int16 KB = Convert.ToInt16(tagdata[1]);
            string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				switch (tpgeSMLat.actionEvent)
				{
					case eActionEvent.RefreshUserInterface_SplitPanel:
						RefreshSplitCollectionButtonOptionsInPages(true);
						break;
					case eActionEvent.RefreshUserInterface_Whole:
						AuthorizedRefreshPages = true;
						break;
					default:
						break;
				}
				tpgeSMLat.actionEvent = eActionEvent.None;
			}
		}

		/// <summary>
		/// Same pending-request handling, for the no-limit checkbox.
		/// </summary>
		private void HandleEventSMLatNoLimitOnCheckedChanged(object sender, EventArgs e)
		{
			CheckBox chkCtrl = (CheckBox)sender;
            string[] tagdata = chkCtrl.Tag.ToString().Split(',');
			Int16 KB = Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				switch (tpgeSMLat.actionEvent)
				{
					case eActionEvent.RefreshUserInterface_SplitPanel:
						RefreshSplitCollectionButtonOptionsInPages(true);
						break;
					case eActionEvent.RefreshUserInterface_Whole:
						AuthorizedRefreshPages = true;
						break;
					default:
						break;
				}
				tpgeSMLat.actionEvent = eActionEvent.None;
			}
		}

		/// <summary>
		/// Requires Value to be data-bound: unlike the spacing handlers there is no IsBinding
		/// check, and the indexer yields null for a missing binding.
		/// </summary>
		private void HandleEventSMLatHitOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB = Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				numCtrl.DataBindings["Value"].WriteValue();//commit peding row , override databinding logic,updateMode=never,update dsset
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Commits the miss count the same way; a bound Value is required.
		/// </summary>
		private void HandleEventSMLatMissOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
                numCtrl.DataBindings["Value"].WriteValue();//commit peding row , override databinding logic,updateMode=never,update dsset
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Commits the frame period, which DoMLatBlockTransmission later uses as the cut-off time
		/// and sends as an attribute.
		/// </summary>
		private void HandleEventSMLatFramePeriodOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				numCtrl.DataBindings["Value"].WriteValue();//commit peding row , override databinding logic,updateMode=never,update dsset
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Commits the transmission count; a bound Value is required.
		/// </summary>
		private void HandleEventSMLatNTxOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				numCtrl.DataBindings["Value"].WriteValue();//commit peding row , override databinding logic,updateMode=never,update dsset
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Commits the value; a bound Value is required.
		/// </summary>
		private void HandleEventSMLatBAAOrigOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				numCtrl.DataBindings["Value"].WriteValue();//commit peding row , override databinding logic,updateMode=never,update dsset
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Selection changes only re-evaluate which soft keys are enabled.
		/// </summary>
		private void HandleEventSMLatBMasksOnSelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox cmbCtrl = (ComboBox)sender;
			ThruCollectionForEnablingSoftKeys();
		}

		/// <summary>
		/// Commits the value; a bound Value is required.
		/// </summary>
		private void HandleEventSMLatBPhaseOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				numCtrl.DataBindings["Value"].WriteValue();//commit peding row , override databinding logic,updateMode=never,update dsset
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Commits the value; a bound Value is required.
		/// </summary>
		private void HandleEventSMLatBPwrLvlOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				numCtrl.DataBindings["Value"].WriteValue();//commit peding row , override databinding logic,updateMode=never,update dsset
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Commits the checkbox state; a bound Checked property is required.
		/// </summary>
		private void HandleEventSMLatBSDIOnCheckedChanged(object sender, EventArgs e)
		{
			CheckBox chkCtrl = (CheckBox)sender;
			string[] tagdata = chkCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
				chkCtrl.DataBindings["Checked"].WriteValue();//commit peding row , override databinding logic,updateMode=never,update dsset
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// An invalid time shows a message and is rolled back. It reverts to the previous value
		/// when that one is valid, otherwise to column 11 of the block table's first row. Only a
		/// valid time is committed.
		/// </summary>
		private void HandleEventSMLatBTimeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numCtrl = (NumericEdit)sender;
			string[] tagdata = numCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];
			if (KB >= 0 && CtrlName.Length > 0)
			{
				if (!tpgeSMLatB.ValidTimeUSecs(numCtrl.Value))
				{
					MessageBox.Show("Invalid Time(us)", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);

					if (!tpgeSMLatB.ValidTimeUSecs(e.OldValue))
						numCtrl.Value = Convert.ToDouble(tpgeSMLatB.dataSetSMLatBlock.Tables[0].Rows[0][11]);
					else
						numCtrl.Value = e.OldValue;
				}
				else
				{
                    numCtrl.DataBindings["Value"].WriteValue();//commit peding row , override databinding logic,updateMode=never,update dsset
					currentDataSet.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// Treats a double-click on a transmitter row as a click on the block panel's ME fields
		/// button, and does nothing while tpgeSMLatB is null.
		/// </summary>
		private void HandleEventSMLatBTransmitterOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (tpgeSMLatB != null)
			{
				HandleOnClickOnButtonOptionEvent(tpgeSMLatB.cmdMEFields, new EventArgs());
			}
		}

		/// <summary>
		/// Entering a row re-evaluates which soft keys are enabled.
		/// </summary>
		private void HandleEventSMLatBTransmitterOnRowEnter(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dgvCtrl = (DataGridView)sender;
            ThruCollectionForEnablingSoftKeys();
		}

		/// <summary>
		/// Commits the checkbox state; a bound Checked property is required.
		/// </summary>
		private void HandleEventSMLatBXBitOnCheckedChanged(object sender, EventArgs e)
		{
			CheckBox chkCtrl = (CheckBox)sender;
			string[] tagdata = chkCtrl.Tag.ToString().Split(',');
			Int16 KB =Convert.ToInt16(tagdata[1]);
			string CtrlName = tagdata[2];

			if (KB >= 0 && CtrlName.Length > 0)
			{
                chkCtrl.DataBindings["Checked"].WriteValue();//commit peding row , override databinding logic,updateMode=never,update dsset
				currentDataSet.AcceptChanges();
			}
		}

		#endregion

		#endregion
		#endregion

    }
}
