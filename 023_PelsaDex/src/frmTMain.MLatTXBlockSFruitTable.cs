/*
 * Applies remote commands, received as comma-separated ASCII bytes, to the multilateration
 * transmit block page, the fruit table page and the scenario state of the main form. Each handler
 * decodes its parameters, writes them into the matching page's controls only when that page object
 * exists, and reports parse or control errors through ShowErrorIndicator instead of throwing. Most
 * handlers end by setting doScenarioMember, which releases whatever is waiting for the update to
 * finish. The start handlers and the DSP acknowledgement handler reply to the sender through
 * FromUIToKernel and wake waiting work through doBackProcess and doDSPCmdSignalization.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using AlvaLor;
using TPGEUtilities;


namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets the message counts on the multilateration page from a list of up to five numbers.
        /// The values are taken by position: AA doublets, AC doublets, mode A, mode C, then mode S.
        /// The list is rebuilt afterwards from the new counts.
        /// </summary>
        private void MLatTXBlock_NMessages(byte[] data)
        {
            // The fields are taken by position only, so a message with fewer fields than a control
            // needs throws IndexOutOfRangeException, and the catch below reports it.
            string[] MLatParams = Encoding.ASCII.GetString(data).Split(',');
            double val = 0.0;

            try
            {
                if (tpgeSMLat != null)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The list and the five map slots are cleared first, so DoMLatList builds from
                    // zero and not on top of the old entries.
                    tpgeSMLat.MLatList.Clear();
                    tpgeSMLat.MLatMap[0] = 0;
                    tpgeSMLat.MLatMap[1] = 0;
                    tpgeSMLat.MLatMap[2] = 0;
                    tpgeSMLat.MLatMap[3] = 0;
                    tpgeSMLat.MLatMap[4] = 0;
                    // The AA count is always written. A field that fails to parse becomes 0, so
                    // "abc" sets the control to 0 rather than failing.
                    tpgeSMLat.numDoubletsAA.Value = (double.TryParse(MLatParams[0], out val) ? val : 0);

                    // The remaining counts are written only while their control is enabled, so a
                    // value for a disabled control is ignored even if it parses.
                    if (tpgeSMLat.numDoubletsAC.Enabled)
                    {
                        tpgeSMLat.numDoubletsAC.Value = (double.TryParse(MLatParams[1], out val) ? val : 0);
                    }

                    if (tpgeSMLat.numModeA.Enabled)
                    {
                        tpgeSMLat.numModeA.Value = (double.TryParse(MLatParams[2], out val) ? val : 0);
                    }

                    if (tpgeSMLat.numModeC.Enabled)
                    {
                        tpgeSMLat.numModeC.Value = (double.TryParse(MLatParams[3], out val) ? val : 0);
                    }

                    if (tpgeSMLat.numModeS.Enabled)
                    {
                        tpgeSMLat.numModeS.Value = (double.TryParse(MLatParams[4], out val) ? val : 0);
                    }

                    // Runs after every count is in place, so the rebuilt list reflects the values
                    // from this message.
                    DoMLatList();
                    // The cursor goes back to a hand when touch controls are active and to the
                    // default cursor otherwise.
                    this.Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // A bad field or a control that rejects its value ends up here; the error is shown
                // and not thrown again.
                ShowErrorIndicator(txtMenuName,
                    $"Refresh Controls - TX Block Number of Messages - {ex.Message}",
                    "Update Failed",
                    true);
            }
            finally
            {
                // In finally, so a waiting thread is released whether or not the update succeeded.
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Updates one ATCRBS pulse setting from a three-field message: the attribute (1 width, 2
        /// position, 3 power, 4 enable), the pulse index, and the raw value text.
        /// </summary>
        private void MLatTXBlock_ATCRBSPulses(byte[] data)
        {
            // The third field is passed on as text; this method doesn't check it and leaves
            // parsing to the tpgeSMLat update methods.
            string[] MLatParams = Encoding.ASCII.GetString(data).Split(',');

            try
            {
                if (tpgeSMLat != null)
                {
                    // i is fixed at 1, so the second argument of every update call below is 0.
                    int i = 1;
                    // Convert.ToByte throws on text that isn't a number or on a value above 255.
                    // That exception is caught below. An attribute outside 1 to 4 matches no case
                    // and changes nothing.
                    switch (Convert.ToByte(MLatParams[0]))
                    {
                        case 1:
                            // A pulse index of 0 to 15 maps to column 1 to 16. For example,
                            // "1,3,450" calls UpdatePulseWidthData(6, 0, 4, "450"). An index above
                            // 15 is silently ignored.
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: tpgeSMLat.UpdatePulseWidthData(6, i-1, 1, MLatParams[2]); break;
                                case 1: tpgeSMLat.UpdatePulseWidthData(6, i - 1, 2, MLatParams[2]); break;
                                case 2: tpgeSMLat.UpdatePulseWidthData(6, i - 1, 3, MLatParams[2]); break;
                                case 3: tpgeSMLat.UpdatePulseWidthData(6, i - 1, 4, MLatParams[2]); break;
                                case 4: tpgeSMLat.UpdatePulseWidthData(6, i - 1, 5, MLatParams[2]); break;
                                case 5: tpgeSMLat.UpdatePulseWidthData(6, i - 1, 6, MLatParams[2]); break;
                                case 6: tpgeSMLat.UpdatePulseWidthData(6, i - 1, 7, MLatParams[2]); break;
                                case 7: tpgeSMLat.UpdatePulseWidthData(6, i - 1, 8, MLatParams[2]); break;
                                case 8: tpgeSMLat.UpdatePulseWidthData(6, i - 1, 9, MLatParams[2]); break;
                                case 9: tpgeSMLat.UpdatePulseWidthData(6, i - 1, 10, MLatParams[2]); break;
                                case 10: tpgeSMLat.UpdatePulseWidthData(6, i - 1, 11, MLatParams[2]); break;
                                case 11: tpgeSMLat.UpdatePulseWidthData(6, i - 1, 12, MLatParams[2]); break;
                                case 12: tpgeSMLat.UpdatePulseWidthData(6, i - 1, 13, MLatParams[2]); break;
                                case 13: tpgeSMLat.UpdatePulseWidthData(6, i - 1, 14, MLatParams[2]); break;
                                case 14: tpgeSMLat.UpdatePulseWidthData(6, i - 1, 15, MLatParams[2]); break;
                                case 15: tpgeSMLat.UpdatePulseWidthData(6, i - 1, 16, MLatParams[2]); break;
                            }
                            break;
                        // Same index mapping, but through UpdatePulsePosData with group 7.
                        case 2:
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: tpgeSMLat.UpdatePulsePosData(7, i - 1, 1, MLatParams[2]); break;
                                case 1: tpgeSMLat.UpdatePulsePosData(7, i - 1, 2, MLatParams[2]); break;
                                case 2: tpgeSMLat.UpdatePulsePosData(7, i - 1, 3, MLatParams[2]); break;
                                case 3: tpgeSMLat.UpdatePulsePosData(7, i - 1, 4, MLatParams[2]); break;
                                case 4: tpgeSMLat.UpdatePulsePosData(7, i - 1, 5, MLatParams[2]); break;
                                case 5: tpgeSMLat.UpdatePulsePosData(7, i - 1, 6, MLatParams[2]); break;
                                case 6: tpgeSMLat.UpdatePulsePosData(7, i - 1, 7, MLatParams[2]); break;
                                case 7: tpgeSMLat.UpdatePulsePosData(7, i - 1, 8, MLatParams[2]); break;
                                case 8: tpgeSMLat.UpdatePulsePosData(7, i - 1, 9, MLatParams[2]); break;
                                case 9: tpgeSMLat.UpdatePulsePosData(7, i - 1, 10, MLatParams[2]); break;
                                case 10: tpgeSMLat.UpdatePulsePosData(7, i - 1, 11, MLatParams[2]); break;
                                case 11: tpgeSMLat.UpdatePulsePosData(7, i - 1, 12, MLatParams[2]); break;
                                case 12: tpgeSMLat.UpdatePulsePosData(7, i - 1, 13, MLatParams[2]); break;
                                case 13: tpgeSMLat.UpdatePulsePosData(7, i - 1, 14, MLatParams[2]); break;
                                case 14: tpgeSMLat.UpdatePulsePosData(7, i - 1, 15, MLatParams[2]); break;
                                case 15: tpgeSMLat.UpdatePulsePosData(7, i - 1, 16, MLatParams[2]); break;
                            }
                            break;
                        // Same index mapping, but through UpdatePulsePwrData with group 8.
                        case 3:
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 1, MLatParams[2]); break;
                                case 1: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 2, MLatParams[2]); break;
                                case 2: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 3, MLatParams[2]); break;
                                case 3: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 4, MLatParams[2]); break;
                                case 4: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 5, MLatParams[2]); break;
                                case 5: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 6, MLatParams[2]); break;
                                case 6: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 7, MLatParams[2]); break;
                                case 7: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 8, MLatParams[2]); break;
                                case 8: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 9, MLatParams[2]); break;
                                case 9: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 10, MLatParams[2]); break;
                                case 10: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 11, MLatParams[2]); break;
                                case 11: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 12, MLatParams[2]); break;
                                case 12: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 13, MLatParams[2]); break;
                                case 13: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 14, MLatParams[2]); break;
                                case 14: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 15, MLatParams[2]); break;
                                case 15: tpgeSMLat.UpdatePulsePwrData(8, i - 1, 16, MLatParams[2]); break;
                            }
                            break;
                        // Same index mapping, but through UpdatePulseEnableData with group 9.
                        case 4:
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 1, MLatParams[2]); break;
                                case 1: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 2, MLatParams[2]); break;
                                case 2: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 3, MLatParams[2]); break;
                                case 3: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 4, MLatParams[2]); break;
                                case 4: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 5, MLatParams[2]); break;
                                case 5: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 6, MLatParams[2]); break;
                                case 6: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 7, MLatParams[2]); break;
                                case 7: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 8, MLatParams[2]); break;
                                case 8: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 9, MLatParams[2]); break;
                                case 9: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 10, MLatParams[2]); break;
                                case 10: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 11, MLatParams[2]); break;
                                case 11: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 12, MLatParams[2]); break;
                                case 12: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 13, MLatParams[2]); break;
                                case 13: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 14, MLatParams[2]); break;
                                case 14: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 15, MLatParams[2]); break;
                                case 15: tpgeSMLat.UpdatePulseEnableData(9, i - 1, 16, MLatParams[2]); break;
                            }
                            break;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Conversion errors and out-of-range fields are reported here; earlier updates in
                // the same call are not undone.
                ShowErrorIndicator(txtMenuName,
                    $"Refresh Controls - MLat Tx Block ATCRBS Pulses - {ex.Message}",
                    "Update Failed",
                    true);
            }
            finally
            {
                // The waiting thread is released on both success and failure.
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Works like the ATCRBS pulse handler, but uses groups 10 to 13 and only four pulse
        /// indexes.
        /// </summary>
        private void MLatTXBlock_ModeSPulses(byte[] data)
        {
            string[] MLatParams = Encoding.ASCII.GetString(data).Split(',');

            try
            {
                if (tpgeSMLat != null)
                {
                    int i = 1;
                    // The attributes are 1 width, 2 position, 3 power and 4 enable. A pulse index
                    // of 0 to 3 maps to column 1 to 4, so "3,2,-5" calls UpdatePulsePwrData(12, 0,
                    // 3, "-5"). Indexes 4 and above are ignored.
                    switch (Convert.ToByte(MLatParams[0]))
                    {
                        case 1:
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: tpgeSMLat.UpdatePulseWidthData(10, i - 1, 1, MLatParams[2]); break;
                                case 1: tpgeSMLat.UpdatePulseWidthData(10, i - 1, 2, MLatParams[2]); break;
                                case 2: tpgeSMLat.UpdatePulseWidthData(10, i - 1, 3, MLatParams[2]); break;
                                case 3: tpgeSMLat.UpdatePulseWidthData(10, i - 1, 4, MLatParams[2]); break;
                            }
                            break;
                        case 2:
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: tpgeSMLat.UpdatePulsePosData(11, i - 1, 1, MLatParams[2]); break;
                                case 1: tpgeSMLat.UpdatePulsePosData(11, i - 1, 2, MLatParams[2]); break;
                                case 2: tpgeSMLat.UpdatePulsePosData(11, i - 1, 3, MLatParams[2]); break;
                                case 3: tpgeSMLat.UpdatePulsePosData(11, i - 1, 4, MLatParams[2]); break;
                            }
                            break;
                        case 3:
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: tpgeSMLat.UpdatePulsePwrData(12, i - 1, 1, MLatParams[2]); break;
                                case 1: tpgeSMLat.UpdatePulsePwrData(12, i - 1, 2, MLatParams[2]); break;
                                case 2: tpgeSMLat.UpdatePulsePwrData(12, i - 1, 3, MLatParams[2]); break;
                                case 3: tpgeSMLat.UpdatePulsePwrData(12, i - 1, 4, MLatParams[2]); break;
                            }
                            break;
                        case 4:
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: tpgeSMLat.UpdatePulseEnableData(13, i - 1, 1, MLatParams[2]); break;
                                case 1: tpgeSMLat.UpdatePulseEnableData(13, i - 1, 2, MLatParams[2]); break;
                                case 2: tpgeSMLat.UpdatePulseEnableData(13, i - 1, 3, MLatParams[2]); break;
                                case 3: tpgeSMLat.UpdatePulseEnableData(13, i - 1, 4, MLatParams[2]); break;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(txtMenuName,
                    $"Refresh Controls - MLat Block Mode S Pulses - {ex.Message}",
                    "Update Failed",
                    true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Handles a remote start for the multilateration transmit block. If the block is
        /// available, starting is left to the checkbox. Otherwise the sender gets an
        /// acknowledgement here and a waiting background process is woken.
        /// </summary>
        private void MLatTXBlock_Start(byte source)
        {
            // The source is kept in sourceACT so it can be acknowledged. The value 8 is the one
            // for which no acknowledgement is sent.
            sourceACT = source;
            // The start path only runs when the page exists and isn't already started. Every other
            // case drops to the else branch, which only acknowledges.
            if ((tpgeSMLat != null) && (!tpgeSMLat.chkStartStop.Checked))
            {

                if (Utility.MLatTxBlockAvailable())
                {
                    // Returns at once, without acknowledging or signalling doBackProcess in this
                    // method.
                    tpgeSMLat.chkStartStop.Checked = true;
                    return;
                }
                else
                {
                    // Reached only when the block is unavailable; the message is logged and the
                    // acknowledgement below still goes out.
                    TTGInterface_Messages(DateTime.Now.ToString() + " - Functionality not available.", false);
                }
                if (sourceACT != 8)
                {
                    // The reply character is "." when OEMSelectIndex is 9 and "*" otherwise.
                    // sourceACT is then reset to 8, so the field no longer holds the sender.
                    FromUIToKernel.Acknowledge_ACK(sourceACT, mytools.OEMSelectIndex == 9 ? "." : "*");
                    sourceACT = 8;
                }
                // doBackProcess is set only when doBackProcessWaitOne says something is waiting on
                // it.
                if (doBackProcessWaitOne)
                {
                    doBackProcess.Set();
                }
            }
            else
            {
                // Covers a missing page or a block that is already running; the sender is
                // acknowledged and the waiter woken just as in the unavailable case.
                if (sourceACT != 8) 
                {
                    FromUIToKernel.Acknowledge_ACK(sourceACT,mytools.OEMSelectIndex == 9 ? "." : "*");
                    sourceACT = 8;
                }
                if (doBackProcessWaitOne)
                {
                    doBackProcess.Set();
                }
            }
        }

        /// <summary>
        /// Recalculates intruder positions after the own-ship position changes. It is skipped when
        /// docalculation is false or when the current scenario is of a type listed in the first
        /// condition.
        /// </summary>
        private void Scenario_UpdateIntrudersPosFromExternalSource(bool docalculation)
        {
            if (currentScenario != null)
            {
                // The SLSFRUIT1090, MULTIREPLYRUNSCENARIO and MultiCollisionAlerts scenario types
                // are never recalculated here.
                if ((docalculation) && (currentScenario.ScenarioType != eScenarioType.SLSFRUIT1090) && 
                    (currentScenario.ScenarioType != eScenarioType.MULTIREPLYRUNSCENARIO) && (currentScenario.ScenarioType != eScenarioType.MultiCollisionAlerts))
                {
                    // A stopped scenario is always recalculated. A running one is recalculated
                    // unless it is a FLYINGSCENARIO or MultiTracks scenario.
                    if (((IsScenarioRunning) && (scenarioRunning != eScenarioType.FLYINGSCENARIO) && (scenarioRunning != eScenarioType.MultiTracks)) || 
                        (!IsScenarioRunning))
                    {
                        // The waypoint selection picks the direction. Index 0 derives latitude and
                        // longitude from the own position. Indexes 1 and 2 derive range and
                        // bearing instead. Any other index does nothing.
                        switch (currentScenario.cboWaypoints.SelectedIndex)
                        {
                            case 0:
                                currentScenario.ReCalculateLatAndLong(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                                break;
                            case 1:
                            case 2:
                                currentScenario.ReCalculateRangeAndBearing(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts the given process as it is; the caller must have filled in its StartInfo.
        /// </summary>
        private void ChangesIP_StartNetSHProcess(Process p)
        {
            p.Start();
        }

        /// <summary>
        /// Passes the flag to the system IP host page, or does nothing when that page isn't open.
        /// </summary>
        private void ChangesIP_SysIPHostRefresh(bool value)
        {
            if (tpgeSysIPHost != null)
            {
                tpgeSysIPHost.DoRefresh = value;
            }
        }

        /// <summary>
        /// Records an acknowledgement from the DSP and acts on it. It stores the ID and a
        /// four-character hex code, adds both to the collections that are switched on, releases a
        /// sender waiting for that exact code, and then handles acknowledgement IDs 0 and 1.
        /// </summary>
        private void Interface_ReviewACKFromDSP(byte ack, byte[] data)
        {
            this.DSPIDAcknowledgement =(ack);
            // The first two bytes become uppercase hex, so {0x1A, 0x05} gives "1A05". data must
            // hold at least two bytes.
            cmdHexAcknowledgement = data[0].ToString("X2") + data[1].ToString("X2");


            // The general and measurement collections are filled independently, and each receives
            // the ID and the code as a pair.
            if (AddToCollectionCmdHexAcknowledgement) 
            {
                collectioncmdHexAcknowledgement.Add(this.cmdHexAcknowledgement);
                collectionDSPIDAcknowledgement.Add(this.DSPIDAcknowledgement);
            }
            if (AddToMeasCollectionCmdHexAcknowledgement)
            {
                meascollectionDSPIDAcknowledgement.Add(this.DSPIDAcknowledgement);
                meascollectioncmdHexAcknowledgement.Add(this.cmdHexAcknowledgement);
            }

            // The waiting command thread is released only on an exact match with ExpectACKFromDSP.
            // Any other code leaves it waiting.
            if ((WaitingForDSPACK) && (this.cmdHexAcknowledgement.CompareTo(frmTMain.ExpectACKFromDSP) == 0))
            {
                doDSPCmdSignalization.Set();
            }

            // Only IDs 0 and 1 have extra handling; any other ID ends after the recording above.
            switch (ack)
            {
                case 0:
                    if (IsScenarioRunning)
                    {
                        // ID 0 stops the background sender of scenario data while a scenario runs.
                        // CancelAsync only requests the stop, and the worker must check for it.
                        if (backHWEXECSendScenarioData != null)
                        {
                            if (this.backHWEXECSendScenarioData.IsBusy)
                            {
                               this.backHWEXECSendScenarioData.CancelAsync();
                            }
                        }
                    }
                    break;
                case 0x01:

                    // The check searches the whole collected history, not just this code. So an
                    // acknowledgement for the transmitter mode that arrived earlier also enables
                    // the frequency. Collecting then stops, so the check runs only once.
                    if ((CheckingForUATFreqAck) && (collectioncmdHexAcknowledgement.Contains(DSPACKForTransmitterMode)))
                    {
                        currentScenario.EnableFrequency(true);
                        CheckingForUATFreqAck = false;
                        this.AddToCollectionCmdHexAcknowledgement = false;
                    }
                    return;
            }
        }
        /// <summary>
        /// Builds the TCAS main page and switches to the fruit table menu only when the release and
        /// product key include TCAS. ProceedMovetoPage runs in every case.
        /// </summary>
        private void MoveToSFruitTableMenu()
        {
            if (mytools.IsTCASInclude(TxReleaseNumber, TTG7000ProductKey))
            {
                CreateTTGTCASMainPage();

                GoToPageName("Fruit Table Menu");
            }
            ProceedMovetoPage();
        }

        /// <summary>
        /// For SLSFRUIT1090 scenarios, moves to the fruit table menu unless it is already showing.
        /// In all other cases it just proceeds with the page move.
        /// </summary>
        private void SFruitTableGoTo()
        {
           if (scenarioTypeSelected == eScenarioType.SLSFRUIT1090)
           {
               // A negative currentMenu skips the menu lookup and goes straight to
               // ProceedMovetoPage, which avoids indexing collectionMenus with -1.
               if ((currentMenu >= 0) && (collectionMenus[currentMenu].ToString().CompareTo("Fruit Table Menu") != 0))
               {
                   MoveToSFruitTableMenu();
               }else
                    ProceedMovetoPage();
           }else
            ProceedMovetoPage();
        }

        /// <summary>
        /// Loads a fruit table named in the message from the application's Fruit Tables folder,
        /// replies to the sender with a success or failure character, and then releases the waiting
        /// thread.
        /// </summary>
        private void SFruitTable_Load(byte source,byte[] data)
        {
             string ext = ".CSV";

                // The whole message is the file name; no comma splitting is done here.
                string SFruitTableName = Encoding.ASCII.GetString(data);

                if (tpgeSFruitTable != null)
                {

                    // ".CSV" is added when the name has no dot. A name with exactly one dot keeps
                    // its extension, so "ABC.txt" stays "ABC.txt". A name with two or more dots
                    // gets ".CSV" unless its last part is CSV in any case. So "a.b.txt" becomes
                    // "a.b.txt.CSV", while "a.b.csv" is unchanged.
                    if (!SFruitTableName.Contains("."))
                    {
                        SFruitTableName += ext;
                    }else
                    {
                        string[] NameSplit = SFruitTableName.Split('.');
                        if (NameSplit.Length > 2)
                        {
                            if (NameSplit[NameSplit.Length - 1].ToUpper().CompareTo(ext.Substring(1).ToUpper()) != 0)
                            {
                                SFruitTableName += ext;
                            }
                        }
                    }

                    // The path is built by joining strings under Application.StartupPath.
                    string FullpathFruitName = Application.StartupPath + "\\Scripts\\Fruit Tables\\" + SFruitTableName;

                    bool bLoaded =this.DoLoadSFruitTable(FullpathFruitName);

                  
                    // Success replies "." when OEMSelectIndex is 9 and "*" otherwise. Failure
                    // replies "?" in both cases.
                    FromUIToKernel.Scenario_CSD(source, mytools.OEMSelectIndex == 9 ? (bLoaded ? "." : "?") : (bLoaded ? "*" : "?"));
                } else
                {
                    // With no fruit table page there is nothing to load into, so the reply is
                    // always "?".
                    FromUIToKernel.Scenario_CSD(source,"?");
                }
                // Runs after the reply. Unlike the other handlers, it isn't inside a finally
                // block.
                doScenarioMember.Set();
        }

        /// <summary>
        /// Saves the current fruit table under the given name in the Fruit Tables folder, with no
        /// reply to the sender, then releases the waiting thread.
        /// </summary>
        private void SFruitTable_Save(byte[] data)
        {
            if (tpgeSFruitTable != null)
                {
                    string ext = ".CSV";
                    // Path.GetFileName drops any folder part, so the file is written directly
                    // inside the Fruit Tables folder.
                    string SFruitTableName = Path.GetFileName(Encoding.ASCII.GetString(data));

                    // Uses the same extension rules as loading, so a name that loads correctly
                    // also saves to the same file.
                    if (!SFruitTableName.Contains("."))
                    {
                        SFruitTableName += ext;
                    } else
                    {
                        string[] NameSplit = SFruitTableName.Split('.');
                        if (NameSplit.Length > 2)
                        {
                            if (NameSplit[NameSplit.Length - 1].ToUpper().CompareTo(ext.Substring(1).ToUpper()) != 0)
                            {
                                SFruitTableName += ext;
                            }
                        }
                    }
                    string FullpathFruitName = Application.StartupPath + "\\Scripts\\Fruit Tables\\" + SFruitTableName;
                    DoSaveSFruitTable(FullpathFruitName);
                }
            doScenarioMember.Set();
        }

        /// <summary>
        /// Applies one fruit table setting. The first field picks the setting and the fields after
        /// it carry its values. Problems with conversion or indexing are reported through the error
        /// indicator, and the waiting thread is always released.
        /// </summary>
        private void SFruitTable_UpdateAttributes(byte[] data)
        {
            
            byte ArmOrModOrSnsple = 0;
            short valMshift = 0;
            Int16 rowId = 0;
            string[] SFruitTableParams = Encoding.ASCII.GetString(data).Split(',');

            try
            {
                if (tpgeSFruitTable != null)
                {
                    // Codes 0 to 7 select a setting; any other value changes nothing.
                    switch (Convert.ToByte(SFruitTableParams[0]))
                    {
                        case 0:
                            // Code 0 changes start/stop only if fruit table functionality is
                            // available; otherwise a message is logged. Convert.ToBoolean accepts
                            // only "True" or "False" in any case, so "1" throws and is reported.
                            if (Utility.SFruitTableAvailable())
                            {
                                tpgeSFruitTable.chkStartStop.Checked = Convert.ToBoolean(SFruitTableParams[1]);
                            }
                            else
                            {
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Functionality not available.", false);
                            }
                            break;
                        case 1:
                            // Code 1 sets start/stop without the availability check used by code
                            // 0.
                            tpgeSFruitTable.chkStartStop.Checked = Convert.ToBoolean(SFruitTableParams[1]);
                            break;
                        case 2:
                            // Code 2 only changes the reset button's text; nothing else is reset
                            // here.
                            tpgeSFruitTable.cmdReset.Text = "Resetting";
                            break;
                        case 3:
                            tpgeSFruitTable.numATCRBSGens.Value = Convert.ToDouble(SFruitTableParams[1]);
                            break;
                        case 4:
                            tpgeSFruitTable.numModeSGens.Value = Convert.ToDouble(SFruitTableParams[1]);
                            break;
                        case 5:
                            // The row comes from the absolute field value minus 20. For example,
                            // "5,-23,7" gives |−23| − 20 = 3, so column 1 of row 3 becomes "7".
                            // Fields below 20 in absolute value give a negative row, and the grid
                            // indexer throws for it. Math.Abs also throws OverflowException for
                            // -32768. Both cases end in the catch.
                            rowId = (short)(Math.Abs(Convert.ToInt16(SFruitTableParams[1])) - 20);
                            // Only the upper bound is checked; a row at or past the grid's row
                            // count is skipped without an error.
                            if (rowId < tpgeSFruitTable.dgdFruitTable.Rows.Count)
                            {
                                // A value that isn't a valid short is written as "0". Code 6 works
                                // the same way but writes to column 2.
                                tpgeSFruitTable.dgdFruitTable[1, rowId].Value = (short.TryParse(SFruitTableParams[2], out valMshift) ? valMshift.ToString() : "0");
                            }
                            break;
                        case 6:
                            rowId = (Int16)(Math.Abs(Convert.ToInt16(SFruitTableParams[1])) - 20);
                            if (rowId < tpgeSFruitTable.dgdFruitTable.Rows.Count)
                            {
                                tpgeSFruitTable.dgdFruitTable[2, rowId].Value = (short.TryParse(SFruitTableParams[2], out valMshift) ? valMshift.ToString() : "0");
                            }
                            break;
                        case 7:
                            // Code 7 selects one of five DF counts by its second field: 0 DF4, 1
                            // DF5, 2 DF17, 3 DF20, 4 DF21. A count is written only while its
                            // control is enabled.
                            ArmOrModOrSnsple = Convert.ToByte(SFruitTableParams[1]);

                            switch (ArmOrModOrSnsple)
                            {
                                case 0:
                                    if (tpgeSFruitTable.numDF4.Enabled)
                                    {
                                        tpgeSFruitTable.numDF4.Value = Convert.ToDouble(SFruitTableParams[2]);
                                    }
                                    break;
                                case 1:
                                    if (tpgeSFruitTable.numDF5.Enabled)
                                    {
                                        tpgeSFruitTable.numDF5.Value = Convert.ToDouble(SFruitTableParams[2]);
                                    }
                                    break;
                                case 2:
                                    if (tpgeSFruitTable.numDF17.Enabled)
                                    {
                                        tpgeSFruitTable.numDF17.Value = Convert.ToDouble(SFruitTableParams[2]);
                                    }
                                    break;
                                case 3:
                                    if (tpgeSFruitTable.numDF20.Enabled)
                                    {
                                        tpgeSFruitTable.numDF20.Value = Convert.ToDouble(SFruitTableParams[2]);
                                    }
                                    break;
                                case 4:
                                    if (tpgeSFruitTable.numDF21.Enabled)
                                    {
                                        tpgeSFruitTable.numDF21.Value = Convert.ToDouble(SFruitTableParams[2]);
                                    }
                                    break;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors in any case are reported under the same title and are not thrown again.
                ShowErrorIndicator(txtMenuName,
                    $"Refresh Controls - Fruit Table Update Attributes - {ex.Message}",
                    "Update Failed",
                    true);
            }
            finally
            {
                // In finally, so the waiting thread is released even when the message was bad.
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Handles a remote start for the fruit table the same way MLatTXBlock_Start does, but
        /// checks fruit table availability and uses the fruit table's start/stop checkbox.
        /// </summary>
        private void SFruitTable_Start(byte source)
        {
            sourceACT = source;
            if ((tpgeSFruitTable != null) && (!tpgeSFruitTable.chkStartStop.Checked))
            {
   
                // When the table is available, checking the box is the only action and the method
                // returns without acknowledging. Otherwise the unavailability is logged, then the
                // sender is acknowledged and the background waiter released.
                if (Utility.SFruitTableAvailable())
                {
                    tpgeSFruitTable.chkStartStop.Checked = true;
                    return;
                }
                else
                {
                    TTGInterface_Messages(DateTime.Now.ToString() + " - Functionality not available.", false);
                }
                if (sourceACT != 8)
                {
                    FromUIToKernel.Acknowledge_ACK(sourceACT, mytools.OEMSelectIndex == 9 ? "." : "*");
                    sourceACT = 8;
                }
                if (doBackProcessWaitOne)
                {
                    doBackProcess.Set();
                }
            }
            else
            {
                if (sourceACT != 8)
                {
                    FromUIToKernel.Acknowledge_ACK(sourceACT, mytools.OEMSelectIndex == 9 ? "." : "*");
                    sourceACT = 8;
                }
                if (doBackProcessWaitOne)
                {
                    doBackProcess.Set();
                }
            }
        }
    }
}
