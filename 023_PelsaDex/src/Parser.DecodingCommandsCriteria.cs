/*
 * Runs two long-lived worker loops and the availability predicates for queued commands. DoDecoding
 * takes message slots from the form's 16384-slot circular buffer and passes those with sync
 * character 204 to DoAnalyzeMessagePacket. DoCommands takes commands from the head of listCmds,
 * checks each one's Criteria, and either hands it to RefreshControls and waits on the matching
 * handshake event, or acknowledges its result code and shows its message. All shared state lives
 * on myform or frmTMain: the read and write indexes, the command list, the events and the wait
 * flags. RequestStop sets doInterpret and doDoCommands and raises _shouldStop so both loops can
 * end. The Criteria methods combine Utility option checks with PKeyIncludeFunctionality key
 * entries and return a bool.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceModel;

using TPGEMessage;

using AlvaLor;
using DorbeVan;
using TPGEReedSol;
using CYVIDOR;
using TPGEFruitPower;
using TalsaVex;
using GarneVik;


namespace PelsaDex
{
    public partial class Parser
    {
        /// <summary>
        /// Consumer loop for the circular message buffer. It runs until RequestStop sets
        /// _shouldStop and decodes one slot per pass. Any exception ends the loop for good and is
        /// reported on screen.
        /// </summary>
        public void DoDecoding()
        {
            // The try wraps the whole loop, not each packet. An exception from
            // DoAnalyzeMessagePacket on one slot therefore stops decoding of every later slot as
            // well, and ptrRead stays on the failing slot because the index update after the call
            // is never reached.
            try
            {
                // _shouldStop is tested only here, once per pass. A pass that is already decoding
                // a slot finishes DoAnalyzeMessagePacket and the index update before the loop
                // notices a stop request.
                while (!_shouldStop)
                {
                    // Equal read and write indexes mean every packet has been consumed. The upper
                    // bound keeps the index inside the 16384-slot array before it is used.
                    if ((myform.ptrRead != myform.ptrWrite) && (myform.ptrRead < 16384))
                    {
                        // Only slots whose sync character is 204 are decoded. Any other slot is
                        // skipped, but the read index still advances past it.
                        if (myform.bufferMsgs[myform.ptrRead].SyncChr == 204)
                        {
                            // The read index moves only after this call returns, so ptrRead still
                            // points at the slot being decoded for the whole of the call.
                            DoAnalyzeMessagePacket( myform.bufferMsgs[myform.ptrRead]);
                        }

                        // The buffer has 16384 slots, indexed 0 to 16383. After the last slot the
                        // read index wraps to 0, so 16383 goes to 0 rather than to 16384.
                        if (myform.ptrRead >= 16383)
                        {
                            // Example: with ptrRead at 16383 and ptrWrite at 5, slot 16383 is
                            // decoded and ptrRead becomes 0. The next five passes decode slots 0
                            // to 4, then the indexes match at 5 and the loop goes to the wait.
                            myform.ptrRead = 0;
                            // Wrapping the reader clears the flag that marks the writer as having
                            // wrapped, so the two pointers are again on the same lap.
                            myform.ptrCircular = false;
                        }
                        else
                        {
                            // Any index from 0 to 16382 moves up by one, so 100 becomes 101.
                            // ptrCircular is left untouched on this path and changes only when the
                            // reader wraps.
                            myform.ptrRead++;
                        }
                    }
                    else
                    {
                        // Sleeps until the writer signals new data or RequestStop sets the event;
                        // without this wait the loop would spin on an empty buffer.
                        myform.doInterpret.WaitOne();
                        // The read index can be left at 16384 or above when the first test fails,
                        // and the loop would never advance past it; resetting it here lets
                        // decoding resume at slot 0.
                        if (myform.ptrRead >= 16384) 
                        {
                            // The reset happens only after the wait returns, so an out-of-range
                            // index still makes the loop block once on doInterpret before it is
                            // corrected. Only the reader's index changes here: ptrWrite and
                            // ptrCircular keep their values, and if ptrWrite is not 0 the next
                            // passes decode from slot 0 upward.
                            myform.ptrRead = 0;
                        }
                    }
                }
            }
            catch (Exception ex) 
            {
                // Leaving the loop here stops all further packet decoding until the thread is
                // started again.
                myform.ShowErrorIndicator(myform.txtMenuName, "Message Packet Decoding - " + ex.Message, "Commands Failed", true);
            }
        }

        /// <summary>
        /// Runs queued screen commands one at a time, always from the head of listCmds. Each
        /// command is removed only after its screen work, and any wait that follows it, has
        /// finished.
        /// </summary>
        public void DoCommands()
        {
            // As in DoDecoding, one try covers the whole loop. An exception from a Criteria call,
            // a refresh or an Action conversion ends command processing. The failing command stays
            // at the head of listCmds, because the RemoveTaskFromList call for it is never
            // reached.
            try
            {
                // _shouldStop is read again only after the previous command's refresh, wait and
                // removal have all finished. A stop request that arrives while a command is
                // running takes effect at the start of the next pass.
                while (!_shouldStop)
                {
                    // Every test below reads listCmds[0] afresh instead of caching it. In this
                    // method only RemoveTaskFromList shortens the list, so one pass works on one
                    // command. Each Action comparison goes through Convert.ToInt16, so an Action
                    // that cannot be converted to a 16-bit integer throws and ends the loop
                    // through the catch.
                    if (myform.listCmds.Count > 0)
                    {
                        // The status indicator is started for any queued command except
                        // CheckCommunicationFailed, so that command never shows the busy
                        // indicator. It is not restarted while it is already running.
                        if ((myform.backQueueStatusIndicator != null) && (!myform.backQueueStatusIndicator.IsBusy) &&
                            ((myform.listCmds[0] != null) && (Convert.ToInt16(myform.listCmds[0].Action) != (int)eAction.CheckCommunicationFailed)))
                        {
                            // The indicator step is skipped when backQueueStatusIndicator is null
                            // and also when the head is null. A null head is still removed further
                            // down, so it leaves the indicator untouched.
                            myform.BeginQueueStatusIndicator();
                        }

                        // While an unexpected process is being waited on, the head command is
                        // neither run nor removed, so the loop keeps checking it on each pass.
                        if (!myform.WaitingForUnexpectedProcess)
                        {
                            // A null head has no Criteria, Value or Action to read, so it goes
                            // straight to the removal in the else branch and is never refreshed or
                            // acknowledged.
                            if (myform.listCmds[0] != null)
                            {
                                // Criteria is evaluated at run time, not at enqueue time, so the
                                // options installed at this moment decide whether the command is
                                // offered.
                                myform.listCmds[0].Available = myform.listCmds[0].Criteria();
                                // Available is written back onto the queued command before it is
                                // tested, so the stored flag always matches the latest evaluation.
                                // Example: a command whose Criteria is Criteria6 is available only
                                // when TCASAvailable returns true and the TCAS_FILE_SCENARIOS key
                                // entry is true. If either is false, the command takes the
                                // unavailable branch further down and is never passed to
                                // RefreshControls.
                                if (myform.listCmds[0].Available)
                                {
                                    // The commands in this list finish on another thread. Each
                                    // group below raises a flag and then blocks on the event that
                                    // thread signals. A command in this list that matches none of
                                    // the groups below is not refreshed at all. Any command
                                    // outside the list goes to the generic path, which waits on
                                    // doScenarioMember.
                                    if ((Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.GetSelectedSettings) ||              
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.GetSelectedSettingsMode) ||
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SavePublicParameters) ||            
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SavedPublicParameters) ||           
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.GetTcasVersionInformation) ||       
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.ShowInfoMessage) ||                 
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.DisplayDisarmedTcas) ||             
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.DisplayTcasInfo) ||                 
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.GetScenarioAuditTrail) ||           
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.GetPresetImmediateWX) ||            
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.LogToManualMode) ||                 
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.PlayRTCAScenario) ||                
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.PlaySimulaScenario) ||               
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.AckTimeStampRequest) ||              
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.ResultsDetected) ||                  
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.TestResultsDisplay) ||      //295
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.AlarmReceived) ||           
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SetWXReport) ||             
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SetWXReportValue) ||        
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SetAltitudeFilter) ||       
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SetAltitudeFilterValue) ||
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SelectAltitudeReport) ||      //326
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.ShowFPGatewayParameter) ||
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SelectAltitudeFilterValue) ||
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.FormatWxStatusandType) ||      //308
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SelectWXReport) ||             //316
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SelectWXReportValue) ||        //315
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SetDatalink) ||                //294
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SetIntruderData) ||            //303
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SimulationTestDataCompilation) ||    //332
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SimulationTestSolicited) ||      //338
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.DisplayAlertMessage) ||     //341
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SelectedWIntResume) ||      //342
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.RemoveSelectedWIntruder) ||    //348
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.HostReceiveAlarmSVC) ||        //355
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.RecvCallbackWX) ||              //370
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.DF16Replies) ||                //325
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.PingCommunication) ||                //379
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.ExportError) ||
                                        (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.ZipCompleted)
                                        )
                                    {
                                        // The settings flag must be raised before RefreshControls,
                                        // so the handler knows to signal doBackProcess. It is
                                        // lowered only after the wait returns.
                                        if (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.GetSelectedSettings) //238)
                                        {
                                            // Two flags are raised for this command: the
                                            // request-specific settings flag and the shared
                                            // doBackProcessWaitOne. The handler can therefore tell
                                            // a settings request apart from the plain
                                            // doBackProcess group further down, which raises only
                                            // doBackProcessWaitOne.
                                            myform.doBackProcessForSettings = true;
                                            myform.doBackProcessWaitOne = true;
                                            // The five command fields are passed to
                                            // RefreshControls exactly as queued. It is the wait on
                                            // the next line, not the return of this call, that
                                            // marks the end of the command's work.
                                            myform.RefreshControls(myform.listCmds[0].Control, myform.listCmds[0].Action, myform.listCmds[0].Value, myform.listCmds[0].Name, myform.listCmds[0].Attributes);
                                            // WaitOne is called with no timeout, so the loop stays
                                            // here until doBackProcess is set. Nothing in
                                            // DoCommands sets this event itself.
                                            myform.doBackProcess.WaitOne();
                                            myform.doBackProcessWaitOne = false;
                                            myform.doBackProcessForSettings = false;
                                        }

                                        // This follows the same order as GetSelectedSettings, but
                                        // uses the settings-mode flag.
                                        if (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.GetSelectedSettingsMode) //239)
                                        {
                                            myform.doBackProcessForSettingsMode = true;
                                            myform.doBackProcessWaitOne = true;
                                            // A GetSelectedSettingsMode command never matches the
                                            // GetSelectedSettings test above. For any given
                                            // command, at most one of these two blocks runs, and
                                            // the handler sees only one of the two request flags
                                            // raised.
                                            myform.RefreshControls(myform.listCmds[0].Control, myform.listCmds[0].Action, myform.listCmds[0].Value, myform.listCmds[0].Name, myform.listCmds[0].Attributes);
                                            myform.doBackProcess.WaitOne();
                                            myform.doBackProcessWaitOne = false;
                                            myform.doBackProcessForSettingsMode = false;
                                        }

                                        // No refresh is issued here. The code only waits for the
                                        // external compile worker to finish, and only while it is
                                        // busy and no solicited compile is running. If
                                        // SetWXReportValue does not meet this condition, it falls
                                        // through without a refresh.
                                        if ((Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SetWXReportValue) &&
                                            (!myform.SolicitedScenarioCompileData) && (myform.backExternalCmdsCompile != null) && (myform.backExternalCmdsCompile.IsBusy) )
                                        {
                                            // Example: a SetWXReportValue that arrives while
                                            // backExternalCmdsCompile is busy and no solicited
                                            // compile is running waits here for doBackProcess. The
                                            // same command that arrives while the worker is idle
                                            // or null, or during a solicited compile, goes
                                            // straight on to removal with no wait.
                                            myform.doBackProcessWaitOne = true;
                                            // This is the same doBackProcess event that the
                                            // settings blocks use. Because no refresh was issued
                                            // first, whatever sets doBackProcess while the compile
                                            // worker is running is what releases this thread.
                                            myform.doBackProcess.WaitOne();
                                            myform.doBackProcessWaitOne = false;
                                        }

                                        // The groups below do not share any action. Every command
                                        // in the outer list therefore gets at most one refresh and
                                        // one wait. SetWXReportValue appears in neither this group
                                        // nor the page group, so its only possible wait is the
                                        // conditional one above, and when that condition is false
                                        // it gets none.
                                        if ((Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SavePublicParameters) ||
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SavedPublicParameters) ||
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.GetTcasVersionInformation) ||
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SetWXReport) ||
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SelectAltitudeReport) ||      //326
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.ShowFPGatewayParameter) ||
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SelectAltitudeFilterValue) ||
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SetDatalink) ||                //294
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SetIntruderData) ||            //303
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SetAltitudeFilter) ||
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.RecvCallbackWX) ||              //370
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SetAltitudeFilterValue) ||
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.ExportError) ||
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.ZipCompleted)
                                            )
                                        {
                                            // doBackProcessWaitOne tells the refresh handler that
                                            // this thread is blocked, so it must call Set on
                                            // doBackProcess. If the flag were set after
                                            // RefreshControls, the signal could be missed.
                                            myform.doBackProcessWaitOne = true;
                                            // This is the plain doBackProcess path. Unlike the
                                            // settings blocks, no request-specific flag is raised,
                                            // so only doBackProcessWaitOne tells the handler that
                                            // a thread is blocked.
                                            myform.RefreshControls(myform.listCmds[0].Control, myform.listCmds[0].Action, myform.listCmds[0].Value, myform.listCmds[0].Name, myform.listCmds[0].Attributes);
                                            myform.doBackProcess.WaitOne();
                                            myform.doBackProcessWaitOne = false;
                                        }

                                        // Commands in this group wait on the static
                                        // frmTMain.doMoveToPage, not on doBackProcess.
                                        // ResultsDetected and TestResultsDisplay are both in this
                                        // group, and none of its actions appears in the
                                        // doBackProcess group above.
                                        if ((Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.ShowInfoMessage) ||
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.DisplayDisarmedTcas) ||
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.GetPresetImmediateWX) ||
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.LogToManualMode) ||
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.DisplayTcasInfo) ||
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.GetScenarioAuditTrail) ||
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.PlayRTCAScenario) ||                //296
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.FormatWxStatusandType) ||       //308
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.PlaySimulaScenario) ||              //250
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.AckTimeStampRequest) ||         //288
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.TestResultsDisplay) ||     //295
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.AlarmReceived) ||               //313
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.ResultsDetected) ||                 //339
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SimulationTestDataCompilation) ||    //332
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SimulationTestSolicited) ||      //338
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.DisplayAlertMessage) ||    //341
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SelectWXReport) ||                //316
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SelectWXReportValue) ||        //315
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.SelectedWIntResume) ||      //342
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.RemoveSelectedWIntruder) ||    //348
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.HostReceiveAlarmSVC) ||            //355
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.DF16Replies) ||                //325
                                            (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.PingCommunication)      //379
                                            )
                                        {
                                            // These commands change the page. The thread waits on
                                            // the static doMoveToPage event, and the flag is
                                            // raised first so that the page change signals it.
                                            myform.doMoveToPageWaitOne = true;
                                            // The wait flag is a field of myform, but the event it
                                            // pairs with is static on frmTMain. Every frmTMain
                                            // instance therefore shares the same doMoveToPage
                                            // event.
                                            myform.RefreshControls(myform.listCmds[0].Control, myform.listCmds[0].Action, myform.listCmds[0].Value, myform.listCmds[0].Name, myform.listCmds[0].Attributes);
                                            // This wait also has no timeout. The loop stays here
                                            // until doMoveToPage is set, and RequestStop does not
                                            // set this event.
                                            frmTMain.doMoveToPage.WaitOne();
                                            myform.doMoveToPageWaitOne = false;
                                        }

                                    }
                                    else
                                    {
                                        // This is the generic path: refresh, then block until
                                        // doScenarioMember is signalled.
                                        myform.RefreshControls(myform.listCmds[0].Control, myform.listCmds[0].Action, myform.listCmds[0].Value, myform.listCmds[0].Name, myform.listCmds[0].Attributes);
                                        // Any command outside the special list always takes this
                                        // path. HeadingAndTrackAnglePlot is one of them, so its
                                        // extra handling below runs only after doScenarioMember
                                        // has been signalled for it.
                                        frmTMain.doScenarioMember.WaitOne();
                                    }

                                    // This runs after the command's refresh and wait. The DF16
                                    // reply grid is created once, on first use, and an existing
                                    // intruder view is disposed only when a scope is current.
                                    if (Convert.ToInt16(myform.listCmds[0].Action) == (int)eAction.HeadingAndTrackAnglePlot) 
                                    {
                                        // The null test makes the DF16 setup happen once. Later
                                        // HeadingAndTrackAnglePlot commands find the field already
                                        // set and skip both calls.
                                        if (null == myform.tcasDF16Replies)
                                        {
                                            myform.InitializeDF16RepliesControlEvents();
                                            // CreateInitialRow reads myform.tcasDF16Replies right
                                            // after the initializer runs, so that call has to
                                            // leave the field non-null. If it stays null, this
                                            // line throws and the catch ends the command loop.
                                            myform.CreateInitialRow(myform.tcasDF16Replies.dataSetDF16Replies);
                                        }

                                        // When there is no current scope, the intruder view is
                                        // kept whatever its state, and only the DF16 setup above
                                        // can have changed anything for this command.
                                        if (null != frmTMain.currentScope)
                                        {
                                            if (null != myform.tcasIntruder)
                                            {
                                                // Dispose comes before the reference is cleared.
                                                // Clearing it makes the null test above fail for the
                                                // next plot command, so this code never disposes the
                                                // same view twice.
                                                myform.tcasIntruder.Dispose();
                                                myform.tcasIntruder = null;
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // For an unavailable command, Value is read as a byte result
                                    // code. A code that does not parse is ignored. Any code other
                                    // than ERR_NoError is acknowledged to the kernel, except
                                    // during a TTG reset.
                                    byte iResult;
                                    // Byte.TryParse accepts only whole numbers from 0 to 255. A
                                    // Value of "3" gives 3, while "256", "-1", "abc" or null all
                                    // fail, and in those cases no acknowledgement is sent.
                                    if (Byte.TryParse(myform.listCmds[0].Value, out iResult))
                                    {
                                        // iResult is a byte compared against ERR_NoError cast to
                                        // int. A parsed code equal to that value counts as success
                                        // and is not acknowledged, and every other parsed code is
                                        // acknowledged unless a TTG reset is running.
                                        if ((iResult != (int)eResult.ERR_NoError) && (!myform.IsTTGResetRunning))
                                        {
                                            // The acknowledgement is sent before any warning is
                                            // shown. The kernel is therefore answered even if the
                                            // message wait below keeps this thread blocked for a
                                            // long time.
                                            FromUIToKernel.Acknowledge_ACK(iResult, "?");
                                        }
                                    }

                                    // ShowMessage and the acknowledgement are independent. An
                                    // unavailable command can be acknowledged with no message,
                                    // show a message with no acknowledgement, or do both, always
                                    // acknowledgement first.
                                    if ((myform.listCmds[0].ShowMessage) && (!myform.IsTTGResetRunning) )
                                    {
                                        // Shows the command's own message as a warning on the main
                                        // screen and waits for it to be closed. Both are skipped
                                        // during a TTG reset.
                                        myform.RefreshControls(frmTMain.mainScreen, Convert.ToInt16(eAction.ShowWarningMessage).ToString(), myform.listCmds[0].Message, "", true);
                                        // This is the same doScenarioMember event that the generic
                                        // path waits on, so closing the warning releases the loop
                                        // in the same way that a generic command's completion
                                        // does.
                                        frmTMain.doScenarioMember.WaitOne();
                                    }
                                }

                                // The head is removed only after its handling is complete. If this
                                // call is skipped, the same command runs again on the next pass.
                                RemoveTaskFromList();                              
                            }
                            else
                            {
                                // A null entry at the head is discarded, so it cannot block the
                                // queue.
                                RemoveTaskFromList();
                            }
                        }                                       
                    }
                    else
                    {
                        // With an empty queue the busy indicator is cancelled. DoEvents gives the
                        // cancellation a chance to be processed before this thread blocks.
                        if ((myform.backQueueStatusIndicator != null) && (myform.backQueueStatusIndicator.IsBusy))
                        {
                            // The indicator is cancelled only when it exists and reports busy.
                            // Repeated passes over an empty queue therefore do not cancel it again
                            // once IsBusy has gone false.
                            myform.backQueueStatusIndicator.CancelAsync();
                            // Application.DoEvents processes the messages waiting in the queue of
                            // the calling thread and returns before the wait below begins.
                            Application.DoEvents();
                        }
                        // Blocks until a new command is queued or RequestStop is called.
                        myform.doDoCommands.WaitOne();
                    }
                }               
            }
            catch (Exception ex)
            {
                // The stack trace is included in this message, unlike the decoding error. After
                // this the command loop has ended.
                myform.ShowErrorIndicator(myform.txtMenuName, "Message Packet Action - " + ex.Message + "(" + ex.StackTrace + ")", "Commands Failed", true);
            }
        }
   
        /// <summary>
        /// Both events are signalled, so that either blocked loop wakes up, sees _shouldStop on its
        /// next check, and exits. A loop blocked on any other event is not woken here.
        /// </summary>
        public void RequestStop()
        {
            // doInterpret is the event that DoDecoding waits on when the read and write indexes
            // are equal.
            myform.doInterpret.Set();
            // doDoCommands is the event that DoCommands waits on when listCmds is empty.
            myform.doDoCommands.Set();
            // _shouldStop is read at the top of each pass of both loops. Nothing in this file
            // clears it, so once it is true neither loop starts another pass.
            _shouldStop = true;
        }

        /// <summary>
        /// The Criteria methods below decide whether a queued command is available. TCAS alone, or
        /// the matching scenario option, is enough here.
        /// </summary>
        private static bool Criteria0()
        {
            // The || short-circuits: when TCASAvailable returns true, TCASABTGScenarioAvailable is
            // not called at all.
            return (Utility.TCASAvailable() || Utility.TCASABTGScenarioAvailable());
        }

        /// <summary>
        /// Same shape as Criteria0, with the RTCA scenario option as the alternative to TCAS.
        /// </summary>
        private static bool Criteria1()    
        {
            return (Utility.TCASAvailable() || Utility.TCASRTCAScenarioAvailable());
        }

        /// <summary>
        /// Same shape as Criteria0, with the Simula scenario option as the alternative to TCAS.
        /// </summary>
        private static bool Criteria2()    
        {
            return (Utility.TCASAvailable() || Utility.TCASSimulaScenarioAvailable());
        }

        private static bool Criteria3()   
        {
            // Needs TCAS or TCAS scenarios, and additionally the TCAS_FILE_SCENARIOS key
            // functionality. Criteria4 and Criteria5 test the same conditions in the opposite
            // order.
            return ((Utility.TCASAvailable() || Utility.TCASScenarioAvailable()) && (frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS]));
        }

        /// <summary>
        /// Equivalent to Criteria3 in result. Here the key entry is read first, so when it is false
        /// neither Utility check is called.
        /// </summary>
        private static bool Criteria4()    
        {
            return ((frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS])) && ((Utility.TCASAvailable()) || (Utility.TCASScenarioAvailable()));

        }

        /// <summary>
        /// Same expression as Criteria4, evaluated in the same order.
        /// </summary>
        private static bool Criteria5()
        {
            return ((frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS])) && ((Utility.TCASAvailable()) || (Utility.TCASScenarioAvailable()));
        }

        /// <summary>
        /// Example: TCAS installed but the TCAS_FILE_SCENARIOS entry false gives false. Unlike
        /// Criteria3, the TCAS scenario option on its own is never enough here, because
        /// TCASAvailable is required.
        /// </summary>
        private static bool Criteria6()
        {
            return Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        /// <summary>
        /// Same test as Criteria6: TCAS and the TCAS_FILE_SCENARIOS key entry are both required.
        /// </summary>
        private static bool Criteria7()
        {
            return Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        /// <summary>
        /// Same test as Criteria6.
        /// </summary>
        private static bool Criteria8()
        {
            return Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        /// <summary>
        /// Same test as Criteria6.
        /// </summary>
        private static bool Criteria9()
        {
            return Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        /// <summary>
        /// Same test as Criteria6.
        /// </summary>
        private static bool Criteria10()
        {
            return Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        /// <summary>
        /// Same test as Criteria6.
        /// </summary>
        private static bool Criteria11()
        {
            return Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        /// <summary>
        /// Same test as Criteria6.
        /// </summary>
        private static bool Criteria12()
        {
            return Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        /// <summary>
        /// Same test as Criteria6.
        /// </summary>
        private static bool Criteria13()
        {
            return Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        /// <summary>
        /// Same test as Criteria6, although it sits between Criteria13 and Criteria14.
        /// </summary>
        private static bool Criteria81()
        {
            return Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        private static bool Criteria14()
        {
            // Every listed option must be installed, and the release number must satisfy Is7000.
            return Utility.TCASAvailable() && Utility.PELRIZAAvailable() && Utility.XPDRAvailable() && Utility.UATAvailable() && Utility.MRAvailable() && frmTMain.mytools.Is7000(frmTMain.TxReleaseNumber);
        }

        /// <summary>
        /// Same six-way test as Criteria14. Is7000 runs only after all five options report
        /// available, because &amp;&amp; stops at the first false result.
        /// </summary>
        private static bool Criteria15()
        {
            return Utility.TCASAvailable() && Utility.PELRIZAAvailable() && Utility.XPDRAvailable() && Utility.UATAvailable() && Utility.MRAvailable() && frmTMain.mytools.Is7000(frmTMain.TxReleaseNumber);
        }

        /// <summary>
        /// Same test as Criteria14.
        /// </summary>
        private static bool Criteria16()
        {
            return Utility.TCASAvailable() && Utility.PELRIZAAvailable() && Utility.XPDRAvailable() && Utility.UATAvailable() && Utility.MRAvailable() && frmTMain.mytools.Is7000(frmTMain.TxReleaseNumber);
        }

        /// <summary>
        /// Same test as Criteria14.
        /// </summary>
        private static bool Criteria17()
        {
            return Utility.TCASAvailable() && Utility.PELRIZAAvailable() && Utility.XPDRAvailable() && Utility.UATAvailable() && Utility.MRAvailable() && frmTMain.mytools.Is7000(frmTMain.TxReleaseNumber);
        }

        /// <summary>
        /// Always true. A command that uses it is always available, so in DoCommands it never takes
        /// the unavailable branch with its acknowledgement and warning.
        /// </summary>
        private static bool Criteria18()
        {
            return true;
        }

        /// <summary>
        /// Always true, like Criteria18.
        /// </summary>
        private static bool Criteria19()
        {
            return true;          
        }
        /// <summary>
        /// Same six-way test as Criteria14, including the Is7000 release check.
        /// </summary>
        private static bool Criteria20()
        {
            return Utility.TCASAvailable() && Utility.PELRIZAAvailable() && Utility.XPDRAvailable() && Utility.UATAvailable() && Utility.MRAvailable() && frmTMain.mytools.Is7000(frmTMain.TxReleaseNumber);
        }

        /// <summary>
        /// Always true. The same holds for Criteria22 to Criteria38 below.
        /// </summary>
        private static bool Criteria21()
        {
            return true;
        }

        private static bool Criteria22()
        {
            return true;
        }

        private static bool Criteria23()
        {
            return true;
        }

        private static bool Criteria24()
        {
            return true;
        }

        private static bool Criteria25()
        {
            return true;
        }

        private static bool Criteria26()
        {
            return true;
        }

        private static bool Criteria27()
        {
            return true;
        }

        private static bool Criteria28()
        {
            return true;
        }

        private static bool Criteria29()
        {
            return true;
        }

        private static bool Criteria30()
        {
            return true;
        }

        private static bool Criteria31()
        {
            return true;
        }

        private static bool Criteria32()
        {
            return true;
        }

        private static bool Criteria33()
        {
            return true;
        }

        private static bool Criteria34()
        {
            return true;
        }

        private static bool Criteria35()
        {
            return true;
        }

        private static bool Criteria36()
        {
            return true;
        }

        private static bool Criteria37()
        {
            return true;
        }

        private static bool Criteria38()
        {
            return true;
        }
        /// <summary>
        /// The result can be true only when PELRIZAAvailable returns true. If it returns false,
        /// none of the other calls is made.
        /// </summary>
        private static bool Criteria39()
        {
            // All of the PELRIZA, DO260, MLat, S-fruit and ELM file-scenario options are required
            // together.
            return Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && Utility.SELEXDO260Available() && Utility.MLatTxBlockAvailable() && Utility.SFruitTableAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS];
        }

        /// <summary>
        /// Same test as Criteria39: all six conditions must hold together.
        /// </summary>
        private static bool Criteria40()
        {
            return Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && Utility.SELEXDO260Available() && Utility.MLatTxBlockAvailable() && Utility.SFruitTableAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS];
        }

        /// <summary>
        /// Always true. The same holds for Criteria42 to Criteria44.
        /// </summary>
        private static bool Criteria41()
        {
            return true;
        }

        private static bool Criteria42()
        {
            return true;
        }

        private static bool Criteria43()
        {
            return true;
        }

        private static bool Criteria44()
        {
            return true;
        }

        /// <summary>
        /// Same test as Criteria6: TCAS plus the TCAS_FILE_SCENARIOS key entry.
        /// </summary>
        private static bool Criteria45()
        {
            return Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        /// <summary>
        /// Same test as Criteria6.
        /// </summary>
        private static bool Criteria46()
        {
            return Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        /// <summary>
        /// Always true. The same holds for Criteria48 to Criteria51.
        /// </summary>
        private static bool Criteria47()
        {
            return true;
        }

        private static bool Criteria48()
        {
            return true;
        }

        private static bool Criteria49()
        {
            return true;
        }

        private static bool Criteria50()
        {
            return true;
        }

        private static bool Criteria51()
        {
            return true;
        }

        /// <summary>
        /// Same test as Criteria6.
        /// </summary>
        private static bool Criteria52()
        {
            return Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        /// <summary>
        /// Same test as Criteria6.
        /// </summary>
        private static bool Criteria53()
        {
            return Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        /// <summary>
        /// Always true. The same holds for Criteria55 to Criteria58 and Criteria82.
        /// </summary>
        private static bool Criteria54()
        {
            return true;
        }

        private static bool Criteria55()
        {
            return true;
        }

        private static bool Criteria56()
        {
            return true;
        }

        private static bool Criteria57()
        {
            return true;
        }

        private static bool Criteria58()
        {
            return true;
        }

        private static bool Criteria82()
        {
            return true;
        }

        private static bool Criteria59()
        {
            // Available when any one family is fully enabled: TCAS, PELRIZA, UAT, or MR with
            // multi-scenario. Each family also needs its own file-scenario key.
            if ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS]) || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS]) ||
                (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.UAT_FILE_SCENARIOS]) || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.MODES_FILE_SCENARIOS_VC]))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same test as Criteria59. Example: TCAS installed without the TCAS scenario option, but
        /// MR, MultiSce and the MODES_FILE_SCENARIOS_VC key all present. The first group is false
        /// and the fourth is true, so the result is true.
        /// </summary>
        private static bool Criteria60()
        {
            if ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS]) || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS]) ||
                (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.UAT_FILE_SCENARIOS]) || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.MODES_FILE_SCENARIOS_VC]))
                return true;
            else
                return false;
        }

        /// <summary>
        /// The PELRIZA group from Criteria59 on its own: PELRIZA, its scenario option and the
        /// ELM_FILE_SCENARIOS key must all hold.
        /// </summary>
        private static bool Criteria61()
        {
            return Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS];
        }

        /// <summary>
        /// Same test as Criteria61.
        /// </summary>
        private static bool Criteria62()
        {
            return Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS];
        }

        private static bool Criteria63()
        {
            // This is like Criteria59, but the family scenario options are not checked; only the
            // base option and the key are.
            if ((Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS]) || (Utility.PELRIZAAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS]) ||
                (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.UAT_FILE_SCENARIOS]) || (Utility.MRAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.MODES_FILE_SCENARIOS_VC]))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same test as Criteria63. Example: UAT installed with the UAT_FILE_SCENARIOS key and no
        /// other option present gives true through the third group alone.
        /// </summary>
        private static bool Criteria64()
        {
            if ((Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS]) || (Utility.PELRIZAAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS]) ||
                (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.UAT_FILE_SCENARIOS]) || (Utility.MRAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.MODES_FILE_SCENARIOS_VC]))
                return true;
            else
                return false;
            }

        /// <summary>
        /// Always true.
        /// </summary>
        private static bool Criteria83()
        {
            return true;
        }

        /// <summary>
        /// Same test as Criteria63.
        /// </summary>
        private static bool Criteria65()
        {
            if ((Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS]) || (Utility.PELRIZAAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS]) ||
                (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.UAT_FILE_SCENARIOS]) || (Utility.MRAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.MODES_FILE_SCENARIOS_VC]))
                return true;
            else
                return false;
            }

        /// <summary>
        /// Same test as Criteria63.
        /// </summary>
        private static bool Criteria84()
        {
            if ((Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS]) || (Utility.PELRIZAAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS]) ||
                (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.UAT_FILE_SCENARIOS]) || (Utility.MRAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.MODES_FILE_SCENARIOS_VC]))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same test as Criteria63.
        /// </summary>
        private static bool Criteria85()
        {
            if ((Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS]) || (Utility.PELRIZAAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS]) ||
                (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.UAT_FILE_SCENARIOS]) || (Utility.MRAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.MODES_FILE_SCENARIOS_VC]))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Stricter than Criteria6, because the TCAS scenario option is also required. Example:
        /// TCAS and the key present without the scenario option gives false.
        /// </summary>
        private static bool Criteria86()
        {
            return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        /// <summary>
        /// Same test as Criteria86.
        /// </summary>
        private static bool Criteria87()
        {
            return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        /// <summary>
        /// Always true.
        /// </summary>
        private static bool Criteria88()
        {
            return true;
        }

        /// <summary>
        /// Same test as Criteria59.
        /// </summary>
        private static bool Criteria66()
        {
            if ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS]) || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS]) ||
                (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.UAT_FILE_SCENARIOS]) || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.MODES_FILE_SCENARIOS_VC]))
                return true;
            else
                return false;
            }

        /// <summary>
        /// Same test as Criteria59.
        /// </summary>
        private static bool Criteria67()
        {
            if ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS]) || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS]) ||
                (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.UAT_FILE_SCENARIOS]) || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.MODES_FILE_SCENARIOS_VC]))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same test as Criteria59.
        /// </summary>
        private static bool Criteria68()
        {
            if ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS]) || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS]) ||
                (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.UAT_FILE_SCENARIOS]) || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.MODES_FILE_SCENARIOS_VC]))
                return true;
            else
                return false;
            }

        /// <summary>
        /// Same test as Criteria59.
        /// </summary>
        private static bool Criteria89()
        {
            if ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS]) || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS]) ||
                (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.UAT_FILE_SCENARIOS]) || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.MODES_FILE_SCENARIOS_VC]))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same test as Criteria86: TCAS, the TCAS scenario option and the TCAS_FILE_SCENARIOS key
        /// entry together. The same holds for Criteria70 to Criteria74.
        /// </summary>
        private static bool Criteria69()
        {
            return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        private static bool Criteria70()
        {
            return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        private static bool Criteria71()
        {
            return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        private static bool Criteria72()
        {
            return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        private static bool Criteria73()
        {
            return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        private static bool Criteria74()
        {
            return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        /// <summary>
        /// Example: PELRIZA and the ELM key present but the PELRIZA scenario option missing, with
        /// UAT installed alongside its key. The first group is false and the second is true, so the
        /// result is true.
        /// </summary>
        private static bool Criteria75()
        {
            // Because && binds tighter than ||, this means: the PELRIZA group as a whole, or UAT
            // together with its key.
            return (Utility.PELRIZAAvailable()) && (Utility.PELRIZAScenarioAvailable()) && (frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.ELM_FILE_SCENARIOS]) || 
                    (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.UAT_FILE_SCENARIOS]);
        }


        /// <summary>
        /// Always true.
        /// </summary>
        private static bool Criteria76()
        {
            return true;
        }

        /// <summary>
        /// Same test as Criteria86. The same holds for Criteria78 to Criteria80.
        /// </summary>
        private static bool Criteria77()
        {
            return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        private static bool Criteria78()
        {
            return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        private static bool Criteria79()
        {
            return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }

        private static bool Criteria80()
        {
            return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)ActiveSettings.eSettings.TCAS_FILE_SCENARIOS];
        }
    }
}
