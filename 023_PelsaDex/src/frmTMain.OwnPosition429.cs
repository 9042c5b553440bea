using System;
using System.Linq;
using System.Windows.Forms;

using System.Threading;       // note the inclusion of the Threading namespace - see below

using DorbeVan;
using TPGEMessage;
using TPGEReedSol;
using SoltaVel;
using AlvaLor;
using TPGEUtilities;
using System.ComponentModel;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Cancels the UAT dynamic worker only in UTC_TIMING_AND_PRIVATETIMER mode; in any other
        /// timestamp mode the worker is left running. During a dynamic scenario of the listed types
        /// it is kept alive while LUATDynamics still holds entries.
        /// </summary>
        private void StopDoUTCPCTime()
        {
            if (this.backUATDynamicList != null && this.backUATDynamicList.IsBusy)
            {
                if (RcvrTimeStampMode == TPGEUtilities.eTimeStampMode.UTC_TIMING_AND_PRIVATETIMER)
                {
                    if (IsScenarioRunning)
                    {                        
                        if (ScenarioMode == TPGEUtilities.eTTGScenarioMode.DYNAMIC)
                        {
                            if (scenarioRunning == TPGEUtilities.eScenarioType.UAT_STRATEGIC_RI ||
                                scenarioRunning == TPGEUtilities.eScenarioType.SLOPES ||
                                scenarioRunning == TPGEUtilities.eScenarioType.UAT_FASTER_THAN_REAL_TIME ||
                                (currentScenario.ScenarioType == TPGEUtilities.eScenarioType.SWEEP_RANGE && scenarioRunning == TPGEUtilities.eScenarioType.UAT_LOWRATE))
                            {
                                // A count of zero or less means no dynamics remain, so the worker
                                // may stop even though the scenario is still running.
                                if (LUATDynamics.Count <= 0)
                                {
                                    this.backUATDynamicList.CancelAsync();
                                }
                                // else, we will keep backUATDynamicList running until the sweep scenario is finished
                                // the above applies for a sweep-range running UAT_LOWRATE and UAT_FASTER_THAN_REAL_TIME
                                //------------------------------             
                                // otherwise if no sweep, please just stop this thread
                            }
                            else
                            {
                                this.backUATDynamicList.CancelAsync();
                            }
                        }
                        else
                        {
                            this.backUATDynamicList.CancelAsync();
                        }
                    }
                    else
                    {
                        this.backUATDynamicList.CancelAsync();
                    }
                }                
            }
        }

        private void DoQueueUATL(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // e.Cancel is only set after the CancellationPending check, so after CancelAsync the
            // loop can run one more pass and queue one more waypoint before it exits;
            // RunWorkerCompleted then clears the queue.
            while (!e.Cancel)
            {
                if (RcvrTimeStampMode == TPGEUtilities.eTimeStampMode.UTC_TIMING_AND_PRIVATETIMER)
                {                    
                    FromUIToKernel.ReceiverSettings_SetTimeStamp((byte)RcvrTimeStampMode);                    
                }
                if (IsScenarioRunningAndReadyForUATDynamic)
                {
                    // The post-increment gives each queued waypoint the next private runtime value
                    // (0, 1, 2 ... one per 250 ms pass), and the counter only advances while the
                    // ready flag is set.
                    this.QueueUATL.Enqueue(DoUATL(this.myprivateruntime++));                    
                }
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
                // The 250 ms pause paces waypoint generation at about four per second.
                Thread.Sleep(250);
            }
        }

        private void backUATDynamicList_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            DoQueueUATL(worker, e);
        }

        private void backUATDynamicList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The ready flag is reset so a later restart of the worker does not queue waypoints
            // before the scenario sets it again; any waypoints still queued are discarded.
            this.IsScenarioRunningAndReadyForUATDynamic = false;
            if (this.QueueUATL.Count > 0)
            {
                this.QueueUATL.Clear();
            }
        }

        /// <summary>
        ///     Retrieve from the DB (at a regular interval) the actual own-position and related data.
        ///     Can be from either input source or from a simulated own position such as UAT ownposition.
        /// </summary>
        private void backOwnPosition_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only the connection check runs on the worker thread; the own-ship reads happen in
            // RunWorkerCompleted on the UI thread.
            ItIsConnectedToDB = myContainer.IsConnectedToDB();            
        }

        private void backOwnPosition_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When the database is not connected, the own-ship values in mytools keep their
            // previous values and the display is not reinitialised.
            if (ItIsConnectedToDB)
            {
                mytools.OwnAltitude = myContainer.GetOwnAltitude();
                mytools.OwnLatitude = myContainer.GetOwnLatitude();
                mytools.OwnLongitude = myContainer.GetOwnLongitude();
                mytools.OwnNSVelocity = myContainer.GetOwnNSVelocity();
                mytools.OwnEWVelocity = myContainer.GetOwnEWVelocity();
                mytools.OwnVerticalRate = myContainer.GetOwnVerticalRate();
                mytools.OwnModeSAA = myContainer.GetOwnModeSAddress();
                mytools.OwnHeading = myContainer.GetOwnHeading();
                
                // Convert.ToInt16 of a bool gives 1 for true and 0 for false.
                myContainer.SetRelativeTime(Convert.ToInt16(IsRcvdSetToRelativeTime));

                // changes the mask according to the selected system(s) 
                InitCustomizeMask();
                
                InitializeTrafficDisplay();
                ClearRcvrATELinesTable();

                // turn on the CLEAR TCAS LINES TABLE here
                myContainer.SetTrapMask(1);
            }            
        }

        private void SetOwnAircraftSource(byte osource)
        {            
            // Any value other than 1 to 3, including 0, selects the database as the own-aircraft
            // source.
            switch (osource)
            {
                case 1: // 429 ADAHRS-1
                    FromUIToKernel.Scenario_SetOwnSource(FruitType.ARINC_429_ADIRS_1);
                    break;
                case 2: // 429 ADAHRS-2
                    FromUIToKernel.Scenario_SetOwnSource(FruitType.ARINC_429_ADIRS_2);
                    break;
                case 3: // 429 ADAHRS-3
                    FromUIToKernel.Scenario_SetOwnSource(FruitType.ARINC_429_ADIRS_3);
                    break;
                default:// default, DB - database
                    FromUIToKernel.Scenario_SetOwnSource(FruitType.DB);
                    break;
            }            
        }        
    
        /// <summary>
        ///     Stop the 429 data request when the scenario begins to run
        /// </summary>
        private void Stop429OwnPosition()
        {
            if (this.back429OwnPosition != null && this.back429OwnPosition.IsBusy)
            {
                this.back429OwnPosition.CancelAsync();
            }
        }

        /// <summary>
        ///     Start to request and fetch 429 ownposition data from the device
        /// </summary>
        private void BeginEnable429Input(byte osource)
        {
            SetOwnAircraftSource(osource);
            if (this.back429OwnPosition != null &&
                !this.back429OwnPosition.IsBusy)
            {
                // Polling starts when no scenario runs, or when a scenario runs and the source is
                // not the database.
                if (!IsScenarioRunning || (IsScenarioRunning && osource != (byte)FruitType.DB))
                {
                    // get the initial 429 information

                    this.DSPIDAcknowledgement = 12;
                    // The acknowledgement state is cleared before the request so the reply is
                    // checked against fresh values.
                    this.cmdHexAcknowledgement = "";                    
                    FromUIToKernel.Scenario_GetOwnAircraft();
                    // The stopwatch is restarted so the next periodic request comes 5000 ms after
                    // this one.
                    this.owatch.Reset();
                    this.owatch.Start();
                    this.back429OwnPosition.RunWorkerAsync();
                }
            }

            // stop 429 running               
            if (this.back429OwnPosition != null &&
                this.back429OwnPosition.IsBusy &&
                IsScenarioRunning && osource == (byte)FruitType.DB)
            {
                // stop 429 running               
                Stop429OwnPosition();
            }
        }

        /// <summary>
        ///     Retrieve 429 data from the device and update owntrack data
        ///     With any update to previous 429 label, it just bypasses the updating process (occurs at the start of tpgr running up,
        ///     when the 429 source becomes the owntrack source (see CmdBeginButton_Click)
        /// </summary>
        private void ExecuteContinuous429OwnPosRequest(BackgroundWorker worker, DoWorkEventArgs e)
        {
            while (!e.Cancel)
            {
                if (this.owatch.IsRunning)
                {
                    // Own-aircraft data is requested again every 5 s; the stopwatch is stopped and
                    // restarted so the interval is measured from this request.
                    if (this.owatch.ElapsedMilliseconds >= 5000)
                    {
                        this.owatch.Stop();
                        this.DSPIDAcknowledgement = 12;
                        this.cmdHexAcknowledgement = "";                        
                        FromUIToKernel.Scenario_GetOwnAircraft();
                        this.owatch.Reset();
                        this.owatch.Start();
                    }
                }
                
                // careful, the rest of traffic updates won't be updating properly (except the CA for own ID)
                // unless we stop the 429 before the scenario CMD BUTTON is pressed.
                // As long as the 429 polling continue, the track variables (such as current position, speed, etc.) will get updated and stop the scenario 
                // unless the scenario was built in such way that sweep alt is in increasing mode (as long the altitude sweep changes, the TPGR keep going).
                // Because when the retrieved (from a 429 unit) ownposition pevious vs. new are equal for a certain time,
                // TPGR's engine consider the owntrack occurs to be lost & considers that the scenario must stop as well.
                if (this.DoBackRangeCalculation == true)
                {
                    // Own position is only updated when no tcasIntruder control is shown; the flag
                    // is cleared afterwards so the update happens once per request.
                    if (this.panelDisplay.Controls.Count <= 0 || !this.panelDisplay.Controls.Contains(this.tcasIntruder))
                    {
                        UpdateOwnPositionFrom429Source();
                        this.DoBackRangeCalculation = false;
                    }
                }
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
                // The 10 ms pause keeps the loop responsive to cancellation and to the 5 s timer.
                Thread.Sleep(10);
            }            
        }

        private void back429OwnPosition_DoWork(object sender, DoWorkEventArgs e)        
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            ExecuteContinuous429OwnPosRequest(worker, e);
        }

        private void back429OwnPosition_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The pending update is repeated once after the loop exits, so a flag set during the
            // last pass is not lost.
            if (this.DoBackRangeCalculation == true)
            {
                if (this.panelDisplay.Controls.Count <= 0 || !this.panelDisplay.Controls.Contains(this.tcasIntruder))
                {
                    UpdateOwnPositionFrom429Source();
                    this.DoBackRangeCalculation = false;
                }
            }
        }

        /// <summary>
        /// Status 1 is always sent; status 0 is sent only when no scenario runs; any other value is
        /// ignored.
        /// </summary>
        private void DoMakePowerPathEffect(byte status)
        {                       
            switch (status)
            {
                case 1:
                    FromUIToKernel.Debugging_MakePowerPathEffect(status);
                    break;
                case 0:
                    if (!IsScenarioRunning)
                    {
                        FromUIToKernel.Debugging_MakePowerPathEffect(status);
                    }
                    break;
            }
        }
    }
}
