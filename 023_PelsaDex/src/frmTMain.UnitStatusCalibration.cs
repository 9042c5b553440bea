/*
 * Builds comma-separated unit status and error rows and appends them to remote log files through a
 * WCF service. It also runs several background sequences of the main form: a transponder sync
 * wait, a queued chain of startup tasks for each processor, and a state machine that prepares a
 * netsh command for a static adapter address and reports the address to the DSP. Each log row has
 * a matching header builder that must keep the same column count and order. The sync paths signal
 * doBackProcess whether they succeed or time out, so a process blocked on that event is released
 * either way. Factory calibration values are written to a calibration file first and then sent to
 * the kernel in fixed index groups.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.IO.Ports;
using System.ServiceProcess;
using System.Data.OleDb;
using System.ServiceModel;   //Necessary for the WCF implementation
using System.ComponentModel;   //Necessary for the WCF implementation

using GarneVik;
using SYTATIX;
using TPGEMessage;
using TPGEExportData;
using DorbeVan;
using TPGEUtilities;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {

        /// <summary>
        /// Builds one CSV data row for the status log, in the same 24-column order as
        /// GetUnitStatusHeader. Adding, removing or moving a field here needs the same change
        /// there, or the columns shift. Values are appended without quoting, so a value that holds
        /// a comma adds a column. Any exception raised here, such as one from a null grid cell
        /// value, reaches WriteLogStatus, which catches it and returns false.
        /// </summary>
        private string GetUnitStatus()
        {
            StringBuilder myUnitStatus = new StringBuilder();

            // The date uses a custom format in which "/" stands for the culture's date separator.
            // The time comes from the culture's short time pattern, so the text of both depends on
            // the machine's regional settings.
            myUnitStatus.Append(DateTime.Today.ToString("MM/dd/yy"));
            myUnitStatus.Append(',');
            myUnitStatus.Append(DateTime.Now.ToShortTimeString());
            myUnitStatus.Append(',');

            // Picks one of three fixed unit names. The last is used when Is7000 rejects
            // TxReleaseNumber; otherwise the first or second is chosen by what IsMadeInZALLENIX
            // returns for the product key.
            myUnitStatus.Append(mytools.Is7000(TxReleaseNumber) ?
                                        mytools.IsMadeInZALLENIX(TTG7000ProductKey) ? "TTG-7000" : "RGS-2000NG" :
                                        "TTG-5000");
            myUnitStatus.Append(',');
            // The part number column comes from the Information cell of the first row of the
            // versions grid. Value.ToString() throws if that cell holds null.
            myUnitStatus.Append(mainScreen.dgdVersions.Rows[0].Cells[(int)eInformationGridView.Information].Value.ToString());
            myUnitStatus.Append(',');
            myUnitStatus.Append(myVersions.SN);
            myUnitStatus.Append(',');
            myUnitStatus.Append(myVersions.HW);
            myUnitStatus.Append(',');
            myUnitStatus.Append(myVersions.SW);
            myUnitStatus.Append(',');
            myUnitStatus.Append(TTG7000ProductKey);
            myUnitStatus.Append(',');
            // IsCorrectConfiguration is evaluated when the row is built, so this column shows the
            // configuration at logging time as YES or NO.
            myUnitStatus.Append(IsCorrectConfiguration() ? "YES" : "NO");
            myUnitStatus.Append(','); ;
            // A fixed literal fills the User Interface Version column, and the Server Version
            // column that follows takes TPGE7000KernelVersion.
            myUnitStatus.Append("23.06.2001");
            myUnitStatus.Append(',');
            myUnitStatus.Append(TPGE7000KernelVersion);
            myUnitStatus.Append(',');
            myUnitStatus.Append(myVersions.RxDSP); // Subrack Receiver DSP and Processor
            myUnitStatus.Append(',');
            myUnitStatus.Append(myVersions.RxFPGA); // Subrack Receiver Distribution EPLD (FPGA)
            myUnitStatus.Append(',');
            myUnitStatus.Append(myVersions.TxDSP); // Transmitter Timing EPLD (FPGA)
            myUnitStatus.Append(',');
            myUnitStatus.Append(myVersions.TxFPGA); // Transmitter Main EPLD (FPGA)
            myUnitStatus.Append(',');
            myUnitStatus.Append(myVersions.RxMod1FPGA);
            myUnitStatus.Append(',');
            myUnitStatus.Append(myVersions.RxMod2FPGA);
            myUnitStatus.Append(',');
            myUnitStatus.Append(myVersions.TxMod1FPGA);
            myUnitStatus.Append(',');
            myUnitStatus.Append(myVersions.TxMod2FPGA);
            myUnitStatus.Append(',');
            myUnitStatus.Append(myVersions.TxMod3FPGA);
            myUnitStatus.Append(',');
            myUnitStatus.Append(myVersions.Switch);
            myUnitStatus.Append(',');
            // When the chamber version text contains a question mark, the column holds N/A.
            // Otherwise the value is read from the grid row indexed by the Chamber enum member,
            // not from myVersions.Chamber itself.
            myUnitStatus.Append(!myVersions.Chamber.Contains("?") ? mainScreen.dgdVersions.Rows[(int)eInformationGridView.Chamber].Cells[(int)eInformationGridView.Information].Value.ToString() : "N/A");
            myUnitStatus.Append(',');
            // The last two columns report the database reachability flag and the last error text.
            // An empty DBMessageError is written as No Error, so the final field is not left
            // blank.
            myUnitStatus.Append(IsDBAccessible ? "YES" : "NO");
            myUnitStatus.Append(',');
            myUnitStatus.Append(DBMessageError.Length > 0 ? DBMessageError : "No Error");


            return myUnitStatus.ToString();

        }

        /// <summary>
        /// Header line for the status log, written by WriteLogStatus before a data row only when
        /// HasTransactions reports false for the file. Its 24 labels line up position by position
        /// with GetUnitStatus; the label Antenna Simulator FPGA Version heads the myVersions.Switch
        /// value.
        /// </summary>
        private string GetUnitStatusHeader()
        {
            StringBuilder myUnitStatus = new StringBuilder();

            myUnitStatus.Append("Date");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Time");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Unit");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Part Number");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Serial Number");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Hardware Version");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Software Version");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Product Key");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Configuration Valid");
            myUnitStatus.Append(',');
            myUnitStatus.Append("User Interface Version");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Server Version");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Receiver DSP Version");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Receiver FPGA Version");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Transmitter DSP Version");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Transmitter FPGA Version");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Receiver Module#1 FPGA Version");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Receiver Module#2 FPGA Version");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Transmitter Module#1 FPGA Version");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Transmitter Module#2 FPGA Version");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Transmitter Module#2 FPGA Version");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Antenna Simulator FPGA Version");
            myUnitStatus.Append(',');
            myUnitStatus.Append("Chamber Version");
            myUnitStatus.Append(',');
            myUnitStatus.Append("DB Accessible");
            myUnitStatus.Append(',');
            myUnitStatus.Append("DB Message Error");

            return myUnitStatus.ToString();

        }

        /// <summary>
        /// Header line for the error log, 14 columns matching GetUnitErrors in order. Unlike the
        /// status header it has no product key or firmware module columns, and it ends with the
        /// source and message columns.
        /// </summary>
        private string GetUnitErrorsHeader()
        {
            StringBuilder myUnitErrors = new StringBuilder();

            myUnitErrors.Append("Date");
            myUnitErrors.Append(',');
            myUnitErrors.Append("Time");
            myUnitErrors.Append(',');
            myUnitErrors.Append("Unit");
            myUnitErrors.Append(',');
            myUnitErrors.Append("Part Number");
            myUnitErrors.Append(',');
            myUnitErrors.Append("Serial Number");
            myUnitErrors.Append(',');
            myUnitErrors.Append("Hardware Version");
            myUnitErrors.Append(',');
            myUnitErrors.Append("Software Version");
            myUnitErrors.Append(',');
            myUnitErrors.Append("Configuration Valid");
            myUnitErrors.Append(',');
            myUnitErrors.Append("User Interface Version");
            myUnitErrors.Append(',');
            myUnitErrors.Append("Server Version");
            myUnitErrors.Append(',');

            myUnitErrors.Append("DB Accessible");
            myUnitErrors.Append(',');
            myUnitErrors.Append("DB Message Error");
            myUnitErrors.Append(',');

            myUnitErrors.Append("Application Source");
            myUnitErrors.Append(',');
            myUnitErrors.Append("Message Error");

            return myUnitErrors.ToString();

        }

        /// <summary>
        /// Builds one error-log row. It carries the same unit fields as the status row up to the
        /// server version, without the product key, then the database state, then the caller's
        /// source and message. WriteLogErrors replaces commas in msg before calling this, but
        /// source is appended as given.
        /// </summary>
        private string GetUnitErrors(string source, string msg)
        {
            StringBuilder myUnitErrors = new StringBuilder();

            myUnitErrors.Append(DateTime.Today.ToString("MM/dd/yy"));
            myUnitErrors.Append(',');
            myUnitErrors.Append(DateTime.Now.ToShortTimeString());
            myUnitErrors.Append(',');
            myUnitErrors.Append(mytools.Is7000(TxReleaseNumber) ?
                                        mytools.IsMadeInZALLENIX(TTG7000ProductKey) ? "TTG-7000" : "RGS-2000NG" :
                                        "TTG-5000");
            myUnitErrors.Append(',');
            myUnitErrors.Append(mainScreen.dgdVersions.Rows[0].Cells[(int)eInformationGridView.Information].Value.ToString());
            myUnitErrors.Append(',');
            myUnitErrors.Append(myVersions.SN);
            myUnitErrors.Append(',');
            myUnitErrors.Append(myVersions.HW);
            myUnitErrors.Append(',');
            myUnitErrors.Append(myVersions.SW);
            myUnitErrors.Append(',');
            myUnitErrors.Append(IsCorrectConfiguration() ? "YES" : "NO");
            myUnitErrors.Append(','); ;
            myUnitErrors.Append("23.06.2001");
            myUnitErrors.Append(',');
            myUnitErrors.Append(TPGE7000KernelVersion);
            myUnitErrors.Append(',');


            myUnitErrors.Append(IsDBAccessible ? "YES" : "NO");
            myUnitErrors.Append(',');
            myUnitErrors.Append(DBMessageError.Length > 0 ? DBMessageError : "No Error");
            myUnitErrors.Append(',');

            // Source and message go last, so the fixed unit columns stay aligned with the header
            // whatever the message holds.
            myUnitErrors.Append(source);
            myUnitErrors.Append(',');
            myUnitErrors.Append(msg);

            return myUnitErrors.ToString();

        }


        private bool WriteLogStatus()
        {
            bool retValue = false;
            try
            {
                BasicHttpBinding binding = new BasicHttpBinding();
                EndpointAddress endpointAddress = new System.ServiceModel.EndpointAddress("http://" + WCFIPAddress + ":" + WCFPort + "/ServiceData.svc");
                ChannelFactory<WCFTTGStatus.IServiceData> channelFactory = new System.ServiceModel.ChannelFactory<WCFTTGStatus.IServiceData>(binding, endpointAddress);
                WCFTTGStatus.IServiceData proxy = channelFactory.CreateChannel();


                // The header goes in first only when HasTransactions returns false for this file.
                // That way a file with no transactions starts with column names, and later calls
                // append only data rows.
                if (!proxy.HasTransactions("TTG/LogStatus.csv"))
                {
                    proxy.SaveDataToLogFile("TTG/LogStatus.csv", GetUnitStatusHeader());
                }

                proxy.SaveDataToLogFile("TTG/LogStatus.csv", GetUnitStatus());
                ((IClientChannel)proxy).Close();
                channelFactory.Close();
                retValue = true;
            }
            catch
            {
            }

            return retValue;
        }
        /// <summary>
        /// Uses the same channel pattern as WriteLogStatus but writes to TTG/LogErrors.csv with its
        /// own header. Failures are swallowed and nothing is returned, so a caller cannot tell
        /// whether the entry was logged.
        /// </summary>
        private void WriteLogErrors(string source, string msg)
        {
            try
            {
                BasicHttpBinding binding = new BasicHttpBinding();
                EndpointAddress endpointAddress = new System.ServiceModel.EndpointAddress("http://" + WCFIPAddress + ":" + WCFPort + "/ServiceData.svc");
                ChannelFactory<WCFTTGStatus.IServiceData> channelFactory = new System.ServiceModel.ChannelFactory<WCFTTGStatus.IServiceData>(binding, endpointAddress);
                WCFTTGStatus.IServiceData proxy = channelFactory.CreateChannel();


                if (!proxy.HasTransactions("TTG/LogErrors.csv"))
                {
                    proxy.SaveDataToLogFile("TTG/LogErrors.csv", GetUnitErrorsHeader());
                }
                // Commas in msg become spaces so the message stays a single CSV field; for
                // example, "timeout, retry" is logged as "timeout  retry".
                proxy.SaveDataToLogFile("TTG/LogErrors.csv", GetUnitErrors(source, msg.Replace(',', ' ')));
                ((IClientChannel)proxy).Close();
                channelFactory.Close();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Polling hand-off between two timers. Each tick retries opening the temperature control
        /// serial port. Once temp_control_detected is true after the attempt, this timer is
        /// disabled and the temperature reading timer is enabled; until then this timer keeps
        /// firing and retrying.
        /// </summary>
        private void tmrCheckFanControllerModule_Tick(object sender, EventArgs e)
        {
            OpenTemperatureControlSerialPort();
            if (temp_control_detected)
            {
                tmrCheckFanControllerModule.Enabled = false;
                tmrReadUnitTemperature.Enabled = true;
            }
        }


        /// <summary>
        /// Handles the reply to an instrument setting query. A reply whose source is not the System
        /// source is acknowledged back to the kernel with its result, and sourceACT is then set
        /// back to System; a System reply is not acknowledged. In both cases, a process blocked on
        /// doBackProcess is released when doBackProcessWaitOne is set.
        /// </summary>
        public void TTG_InstrumentSetting_ReplyToQuery(byte source, string result)
        {
            if (source != (byte)eISource.System)
            {
                FromUIToKernel.Acknowledge_ACK(source, result);
                sourceACT = (byte)eISource.System;
            }

            if (doBackProcessWaitOne)
            {
                doBackProcess.Set();
            }
        }

        /// <summary>
        /// Starts the transponder synchronization in the background,
        /// or releases the waiting process when no transponder is available.
        /// </summary>
        /// <param name="mode"></param>
        private void BeginXPDRSyncTo(byte mode)
        {

            // With a transponder object present, the wait runs on backXPDRSyncTo, whose completion
            // handler signals doBackProcess. Without one, the event is signalled here at once so
            // the waiting process does not block. RunWorkerAsync throws if the worker is still
            // busy from a previous call.
            if (tpgeXPDRSDX != null)
            {
                backXPDRSyncTo.RunWorkerAsync(mode);
            }
            else
            {
                if (doBackProcessWaitOne)
                {
                    doBackProcess.Set();
                }
            }

        }

        /// <summary>
        /// Runs on the worker thread. It first pushes the mode to the transponder control as a
        /// DBUpdate refresh. It then polls the transponder's reply jitter every 10 ms until the
        /// jitter parses as a non-zero number or StartStandBy passes S1403TIMEOUT milliseconds. For
        /// example, if the jitter keeps reading 0 or text that does not parse, the loop ends only
        /// at the timeout; a reading such as 0.2 ends it at the next check.
        /// </summary>
        private void backXPDRSyncTo_DoWork(object sender, DoWorkEventArgs e)
        {
            double XPDRJitter = 0D;

            short mycontrol = (short)eControlType.DBUpdate;

            this.RefreshControls(tpgeTransponder, mycontrol.ToString(), ((byte)e.Argument).ToString(), "", null);

            // StartStandBy is a shared stopwatch that is reset and started here and stopped in the
            // completion handler. Another use of it during the wait would change when the timeout
            // is reached.
            StartStandBy.Reset();
            StartStandBy.Start();

            // The second half of the condition reads the jitter again, so one pass can call
            // GetReplyJitter twice. The loop ends on either a non-zero reading or the timeout, and
            // nothing records which one occurred.
            while ((!double.TryParse(tpgeXPDRSDX.GetReplyJitter(), out XPDRJitter) || (double.TryParse(tpgeXPDRSDX.GetReplyJitter(), out XPDRJitter) && (double)XPDRJitter == 0D)) && StartStandBy.ElapsedMilliseconds <= tpgeXPDRSDX.S1403TIMEOUT)
            {
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs after the polling loop, whether it ended on a reading or on the timeout. It stops
        /// the shared stopwatch and releases any process blocked on doBackProcess.
        /// </summary>
        private void backXPDRSyncTo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StartStandBy.Stop();

            if (doBackProcessWaitOne)
            {
                doBackProcess.Set();
            }

        }

        /// <summary>
        /// This procedure handles chained processes, depending on which transponder is used.
        /// The chained processes for MHR are PowerMode, OEM and Compile.
        /// </summary>
        private void DoMRChainedProcesses()
        {
            // Each call dequeues and handles at most one MRTCR task, so the caller must call again
            // to advance the chain. A task whose worker is busy is still removed from the queue
            // and is not started.
            if (QueueTasks[(byte)eProcessor.MRTCR].Count > 0)
            {
                switch (QueueTasks[(byte)eProcessor.MRTCR].Dequeue())
                {
                    case eTasks.PowerMode:
                        // The power mode wait starts when its worker has not been created yet or
                        // is idle. The mode is looked up in PowerModeByEProcessor for the current
                        // WhichEProcessor.
                        if (backWaitingForHighPwr == null || (!backWaitingForHighPwr.IsBusy))
                        {

                            BeginWaitingForHighPowerReady((byte)PowerModeByEProcessor[(byte)WhichEProcessor]);
                        }
                        break;
                    case eTasks.OEM:
                        if (backWaitingForOEM == null || (!backWaitingForOEM.IsBusy))
                        {
                            // When nothing is selected in the OEM combo box, the first OEM port is
                            // used; otherwise GetOEM maps the selection text.
                            BeginWaitingForOEMReady(mainScreen.cboOEM.SelectedItem == null ? (byte)eIPPort.OEM1 : mytools.GetOEM(mainScreen.cboOEM.SelectedItem.ToString())); // Mode Initial transponder is OEM or ATCRBS
                        }
                        break;
                    case eTasks.Compile:
                        // Compiling needs an existing, idle worker; if backExternalCmdsCompile is
                        // null, the dequeued task is dropped.
                        if (backExternalCmdsCompile != null && (!backExternalCmdsCompile.IsBusy))
                        {
                            BeginCompileScenarioData((byte)eExternalCmdsMode.MRTCR_ModeX);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// This procedure handles chained processes, depending on which transponder is used.
        /// The chained processes for UAT are PowerMode, OEM and Compile.
        /// </summary>
        private void DoUATChainedProcesses()
        {
            // UAT variant of the same one-task-per-call dispatch. Here the power mode and OEM
            // steps also require their workers to exist already, so a null worker drops the task
            // instead of starting it.
            if (QueueTasks[(byte)eProcessor.UAT].Count > 0)
            {
                switch (QueueTasks[(byte)eProcessor.UAT].Dequeue())
                {
                    case eTasks.PowerMode:
                        if (backWaitingForHighPwr != null && (!backWaitingForHighPwr.IsBusy))
                        {

                            // The UAT chain passes a fixed value of 1 for the power mode and for
                            // the compile mode, rather than looking either up per processor.
                            BeginWaitingForHighPowerReady(1);
                        }
                        break;
                    case eTasks.OEM:
                        if (backWaitingForOEM != null && (!backWaitingForOEM.IsBusy))
                        {
                            // The extra true argument to BeginWaitingForOEMReady is passed only on
                            // the UAT path.
                            BeginWaitingForOEMReady(mainScreen.cboOEM.SelectedItem == null ? (byte)eIPPort.OEM1 : mytools.GetOEM(mainScreen.cboOEM.SelectedItem.ToString()), true); // Mode is OEM or ATCRBS
                        }
                        break;
                    case eTasks.Compile:
                        if (backExternalCmdsCompile != null && (!backExternalCmdsCompile.IsBusy))
                        {
                            BeginCompileScenarioData(1);
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// This procedure handles chained processes, depending on which transponder is used.
        /// The chained processes for 1090 are PowerMode, OEM, Compile and processor initialization.
        /// </summary>
        private void DoTCASChainedProcesses()
        {

            // TCAS dispatch. For the first three tasks it matches the MRTCR one, except that it
            // compiles in TCAS mode. It adds processor initialization, which runs directly on the
            // calling thread instead of through a worker.
            if (QueueTasks[(byte)eProcessor.TCAS].Count > 0)
            {
                switch (QueueTasks[(byte)eProcessor.TCAS].Dequeue())
                {
                    case eTasks.PowerMode:
                        if (backWaitingForHighPwr == null || (!backWaitingForHighPwr.IsBusy))
                        {

                            BeginWaitingForHighPowerReady((byte)PowerModeByEProcessor[(byte)WhichEProcessor]);
                        }
                        break;
                    case eTasks.OEM:
                        if (backWaitingForOEM == null || (!backWaitingForOEM.IsBusy))
                        {
                            BeginWaitingForOEMReady(mainScreen.cboOEM.SelectedItem == null ? (byte)eIPPort.OEM1 : mytools.GetOEM(mainScreen.cboOEM.SelectedItem.ToString())); // Mode Initial transponder is OEM or ATCRBS
                        }
                        break;
                    case eTasks.Compile:
                        if (backExternalCmdsCompile != null && (!backExternalCmdsCompile.IsBusy))
                        {
                            BeginCompileScenarioData((byte)eExternalCmdsMode.TCAS);
                        }
                        break;
                    case eTasks.InitializeProcessor:
                        InitializeTCASProcessor();
                        break;
                }
            }
        }


        /// <summary>
        /// This procedure handles chained processes, depending on which transponder is used.
        /// The chained processes for 1030 are PowerMode, OEM, Compile and processor initialization.
        /// </summary>
        private void DoXPDRChainedProcesses()
        {
            // XPDR dispatch. It differs from the TCAS one only in the compile mode; its
            // initialization step also calls InitializeTCASProcessor.
            if (QueueTasks[(byte)eProcessor.XPDR].Count > 0)
            {
                switch (QueueTasks[(byte)eProcessor.XPDR].Dequeue())
                {
                    case eTasks.PowerMode:
                        if (backWaitingForHighPwr == null || (!backWaitingForHighPwr.IsBusy))
                        {

                            BeginWaitingForHighPowerReady((byte)PowerModeByEProcessor[(byte)WhichEProcessor]);
                        }
                        break;
                    case eTasks.OEM:
                        if (backWaitingForOEM == null || (!backWaitingForOEM.IsBusy))
                        {
                            BeginWaitingForOEMReady(mainScreen.cboOEM.SelectedItem == null ? (byte)eIPPort.OEM1 : mytools.GetOEM(mainScreen.cboOEM.SelectedItem.ToString())); // Mode Initial transponder is OEM or ATCRBS
                        }
                        break;
                    case eTasks.Compile:
                        if (backExternalCmdsCompile != null && (!backExternalCmdsCompile.IsBusy))
                        {
                            BeginCompileScenarioData((byte)eExternalCmdsMode.SXPDR);
                        }
                        break;
                    case eTasks.InitializeProcessor:
                        InitializeTCASProcessor();
                        break;
                }
            }
        }

        /// <summary>
        /// Validates the requested adapter settings, derives the next address, prepares a hidden
        /// netsh command on procExec and starts backRefreshDSPIP. The argument list holds, in
        /// order, the process, id, ip and the next address. The worker reads entries 2 and 3, so
        /// these positions must not change. On invalid input an error box is shown and no worker
        /// starts.
        /// </summary>
        private void BeginSetDefaultDSPAdpaterSettings(string id, string netid, string ip, string subnet, string gateway)
        {
            ArrayList myArgs = new ArrayList();
            byte ipsegment = 0;
            string ipnext = "";

            bool isValid = true;
            string[] ipsegments = ip.Split('.');


            // The wake-up agenda moves to the raw-frame step before validation, so it changes even
            // when the input is rejected. The previous step is kept in WakeUpStepDoing.
            WakeUpStepDoing = WakeUpStep;
            WakeUpStep = eWakeUpAgenda.EnableRawFrameForDSP;

            // The address must have exactly four dot-separated parts, each parsing as a byte from
            // 0 to 255. A part such as 300, or an empty part, fails the check.
            if (ipsegments.Length == 4 && byte.TryParse(ipsegments[0], out ipsegment) && byte.TryParse(ipsegments[1], out ipsegment) && byte.TryParse(ipsegments[2], out ipsegment) && byte.TryParse(ipsegments[3], out ipsegment))
            {
                StringBuilder ipnextsb = new StringBuilder();

                // The next address copies the first three parts and adds one to the last, wrapping
                // through the 0xff mask: a last part of 10 gives 11, and 255 gives 0.
                byte ipsth = byte.TryParse(ipsegments[3], out ipsegment) ? ipsegment : (byte)1;
                ipnextsb.Append(ipsegments[0]);
                ipnextsb.Append('.');
                ipnextsb.Append(ipsegments[1]);
                ipnextsb.Append('.');
                ipnextsb.Append(ipsegments[2]);
                ipnextsb.Append('.');
                ipnextsb.Append((ipsth + 1) & 0xff);
                ipnext = ipnextsb.ToString();
            }
            else
            {
                // Only one message box is shown for bad input, because the later check runs only
                // while isValid is still true.
                MessageBox.Show("Invalid IP Addresss.",
                                               AppTitle,
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Error);
                isValid = false;
            }

            IPAddress ipcheck;
            // Subnet and gateway only need to parse as IP addresses. A network id containing a
            // double quote is rejected because the id is wrapped in quotes on the netsh command
            // line; a null netid passes this check.
            if (isValid && (!IPAddress.TryParse(subnet, out ipcheck) || !IPAddress.TryParse(gateway, out ipcheck) || (netid != null && netid.Contains("\""))))
            {
                MessageBox.Show("Invalid IP Addresss.",
                                               AppTitle,
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Error);
                isValid = false;
            }

            if (isValid)
            {
                // The command is netsh interface ip set address with the quoted adapter name,
                // static, the address, subnet mask and gateway, and a trailing 1 in the gateway
                // metric position. Only StartInfo is assigned here; the process object is handed
                // to the worker through the argument list.
                ProcessStartInfo startInfo = new ProcessStartInfo("netsh", "interface ip set address " + "\"" + netid + "\"" + " " + "static" + " " + ip + " " + subnet + " " + gateway + " " + 1);
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                procExec.StartInfo = startInfo;
                myArgs.Add(procExec);
                myArgs.Add(id);
                myArgs.Add(ip);
                myArgs.Add(ipnext);

                // Init must be set before the worker starts, because ExecuteDSPIPAddressChanges
                // begins from whatever primarydspIPState holds.
                primarydspIPState = eSetIPAddressStates.Init;
                backRefreshDSPIP.RunWorkerAsync(myArgs);


            }

        }

        /// <summary>
        /// State machine run on backRefreshDSPIP's thread, looping without pause until e.Cancel is
        /// set. primarydspIPState holds the current step, and secondarydspIPState holds the step to
        /// enter after the timed wait in SetADAPTERReportingError. Success path: Init,
        /// SetDefaultDSPNetworkConnection, WaitingForSetReply, a 5000 ms wait, then Exit. On
        /// failure or no reply within 10000 ms: a 1000 ms wait, ResetSystemInConsequence, then
        /// Exit. If ReportingToDSP returns false, the machine goes straight to Exit.
        /// </summary>
        private void ExecuteDSPIPAddressChanges(BackgroundWorker worker, DoWorkEventArgs e)
        {
            while (!e.Cancel)
            {
                switch (primarydspIPState)
                {
                    case eSetIPAddressStates.Init:

                        primarydspIPState = eSetIPAddressStates.SetDefaultDSPNetworkConnection;

                        break;

                    case eSetIPAddressStates.SetDefaultDSPNetworkConnection:
                        // ReportingToDSP receives the requested address and the next one, argument
                        // entries 2 and 3. On success the acknowledgement is set to isProcessing,
                        // so the next state waits until that value changes.
                        if (ReportingToDSP(((ArrayList)e.Argument)[2].ToString(), ((ArrayList)e.Argument)[3].ToString()))
                        {
                            DSPIDAcknowledgement = (byte)eIPnDSP.isProcessing;

                            RefreshControls(this, ((short)eControlType.OperationWithMessage).ToString(), "DSP default network connection ...", bool.TrueString, null);

                            waitnumberOfMilliseconds = 10000;
                            primarydspIPState = eSetIPAddressStates.WaitingForSetReply;
                            secondarydspIPState = eSetIPAddressStates.SetADAPTERReportingError;

                            // The stopwatch restarts here, so the 10000 ms reply window counts
                            // from the report and not from the start of the worker.
                            swatch.Reset();
                            swatch.Start();
                        }
                        else
                        {
                            primarydspIPState = eSetIPAddressStates.Exit;
                        }
                        break;

                    case eSetIPAddressStates.WaitingForSetReply:
                        // The wait ends when the acknowledgement moves off isProcessing or 10000
                        // ms pass. A timeout leaves isProcessing in place and so takes the default
                        // branch below.
                        if (DSPIDAcknowledgement != (byte)eIPnDSP.isProcessing || swatch.ElapsedMilliseconds >= waitnumberOfMilliseconds)
                        {
                            swatch.Stop();
                            swatch.Reset();

                            switch (DSPIDAcknowledgement)
                            {
                                // On success, the next state is SetADAPTERReportingError with a
                                // 5000 ms wait that then leads to Exit, and the report is saved
                                // through SaveIPReportToDSP.
                                case (byte)eIPnDSP.Success:

                                    primarydspIPState = secondarydspIPState;
                                    SaveIPReportToDSP(((ArrayList)e.Argument)[2].ToString(), ((ArrayList)e.Argument)[3].ToString());
                                    mytools.ElapsedTime(10);
                                     waitnumberOfMilliseconds = 5000;
                                    secondarydspIPState = eSetIPAddressStates.Exit;
                                     swatch.Reset();
                                    swatch.Start();


                                    break;

                                // Any other acknowledgement, including a timeout, clears the busy
                                // message and still saves the report. It then schedules a 1000 ms
                                // wait that leads to ResetSystemInConsequence.
                                default:
                                    RefreshControls(this, ((short)eControlType.OperationWithMessage).ToString(), "", bool.FalseString, null);

                                    primarydspIPState = secondarydspIPState;
                                    SaveIPReportToDSP(((ArrayList)e.Argument)[2].ToString(), ((ArrayList)e.Argument)[3].ToString());
                                    mytools.ElapsedTime(10);

                                    waitnumberOfMilliseconds = 1000;
                                    secondarydspIPState = eSetIPAddressStates.ResetSystemInConsequence;

                                    swatch.Reset();
                                    swatch.Start();
                                    break;
                            }

                        }
                        break;

                    case eSetIPAddressStates.SetADAPTERReportingError:
                        // Generic timed pause: once waitnumberOfMilliseconds has passed on swatch,
                        // the machine moves to the state queued in secondarydspIPState.
                        if (swatch.ElapsedMilliseconds >= waitnumberOfMilliseconds)
                        {
                            swatch.Stop();
                            swatch.Reset();

                            primarydspIPState = secondarydspIPState;
                                

                        }

                        break;
                    case eSetIPAddressStates.ResetSystemInConsequence:

                        
                        // secondarydspIPState keeps ResetSystemInConsequence, so the completion
                        // handler can tell that the run failed.
                        primarydspIPState = eSetIPAddressStates.Exit;
                        secondarydspIPState = eSetIPAddressStates.ResetSystemInConsequence;

                        RefreshControls(this,
                                                        ((short)eControlType.ErrorMessage).ToString(),
                                                        "DSP default network connection failed",
                                                         string.Empty,
                                                         false);

                        break;


                    // Setting e.Cancel both ends the loop and makes the worker report the run as
                    // cancelled to RunWorkerCompleted.
                    case eSetIPAddressStates.Exit:
                        RefreshControls(this, ((short)eControlType.OperationWithMessage).ToString(), "", bool.FalseString, null);
                        e.Cancel = true;

                        break;
                }

                // A cancel request on the worker also stops the loop, after the current state step
                // finishes.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }

            }
        }

        /// <summary>
        /// Connects the BackgroundWorker event signature to ExecuteDSPIPAddressChanges, which needs
        /// the worker so it can watch CancellationPending.
        /// </summary>
        private void backRefreshDSPIP_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker w = sender as BackgroundWorker;
            ExecuteDSPIPAddressChanges(w, e);
        }

        /// <summary>
        /// Releases procExec, requests the reboot prompt through RefreshControls and moves the
        /// wake-up agenda to the transceiver step. The reboot control receives True unless the run
        /// ended through ResetSystemInConsequence, in which case it receives False.
        /// </summary>
        private void backRefreshDSPIP_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Close frees the resources held by the Process object. The same procExec instance
            // gets a new StartInfo on the next BeginSetDefaultDSPAdpaterSettings call.
            procExec.Close();

            //------------------------------------------------------------------
            // This will ask the user if he wants to reboot the computer or not.
            // If Yes, the computer wiLL reset in ~10 seconds and
            // do another subscription with the new IP address 
            // if clicked on No, the user needs to manually restart
            // the computer to take new IP address into account until then,
            // communication will not be established with the Subrack DSP processor
            //------------------------------------------------------------------

            RefreshControls(this,
                                            ((short)eControlType.Reboot).ToString(),
                                            (secondarydspIPState != eSetIPAddressStates.ResetSystemInConsequence).ToString(),
                                             string.Empty,
                                             null);

            // The agenda moves to Transceivers whether or not the address change succeeded.
            WakeUpStep = eWakeUpAgenda.Transceivers;
        }



        /// <summary>
        /// This routine is used to save Factory Calibrations parameters
        /// </summary>
        private void SaveFactoryCalibrationParameters()
        {
            /***************** XPDR MODE ***************************/
            #region XPDR MODE
            /* Top */
            /* Width */
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSWidth", "P1 Width", TopATCRBSP1Width.ToString());
            // Sections are named by antenna (top or bottom), signal type (ATCRBS or Mode S) and
            // width or start, with one key per pulse.
            // SetTopATCRBSWidthFactoryCalibrationParameters writes the same TopATCRBSWidth section
            // and keys, so renaming a key must be done in both places.
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSWidth", "P2 Width", TopATCRBSP2Width.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSWidth", "P3 Width", TopATCRBSP3Width.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSWidth", "P4 Width", TopATCRBSP4Width.ToString());

            /* Bottom */
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSWidth", "P1 Width", BottomATCRBSP1Width.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSWidth", "P2 Width", BottomATCRBSP2Width.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSWidth", "P3 Width", BottomATCRBSP3Width.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSWidth", "P4 Width", BottomATCRBSP4Width.ToString());

            /* Start */
            /* Top */
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSStart", "P1 Start", TopATCRBSP1Start.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSStart", "P2 Start", TopATCRBSP2Start.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSStart", "P3 Start", TopATCRBSP3Start.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSStart", "P4 Start", TopATCRBSP4Start.ToString());

            /* Bottom */
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSStart", "P1 Start", BottomATCRBSP1Start.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSStart", "P2 Start", BottomATCRBSP2Start.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSStart", "P3 Start", BottomATCRBSP3Start.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSStart", "P4 Start", BottomATCRBSP4Start.ToString());

            #endregion

            /********************** MODE S ***********************/
            #region MODE SA,SB and Squitters
            /********************** MODE SA ****************/
            /* Top */
            /* Width */
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSWidth", "P1 Width", TopModeSP1Width.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSWidth", "P2 Width", TopModeSP2Width.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSWidth", "P5 Width", TopModeSP5Width.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSWidth", "P6 Width", TopModeSP6Width.ToString());


            /* Bottom */
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSWidth", "P1 Width", BottomModeSP1Width.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSWidth", "P2 Width", BottomModeSP2Width.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSWidth", "P5 Width", BottomModeSP5Width.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSWidth", "P6 Width", BottomModeSP6Width.ToString());



            /* Start */
            /* Top */
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSStart", "P2 Start", TopModeSP2Start.ToString());
            // The Mode S start group has no P1 key; it stores the P2, P5, P6 and SPR start values.
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSStart", "P5 Start", TopModeSP5Start.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSStart", "P6 Start", TopModeSP6Start.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSStart", "SPR Start", TopModeSSPRStart.ToString());

            /* Bottom */
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSStart", "P2 Start", BottomModeSP2Start.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSStart", "P5 Start", BottomModeSP5Start.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSStart", "P6 Start", BottomModeSP6Start.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSStart", "SPR Start", BottomModeSSPRStart.ToString());

            #endregion

            #region Receivers

            // Each receiver threshold has its own section with the single key MTL, split by
            // frequency and antenna.
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "LogVideo1090MTLTop", "MTL", LogVideo1090MTLTop.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "LogVideo1090MTLBottom", "MTL", LogVideo1090MTLBottom.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "LogVideo1030MTLTop", "MTL", LogVideo1030MTLTop.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "LogVideo1030MTLBottom", "MTL", LogVideo1030MTLBottom.ToString());
            #endregion

        }


        /// <summary>
        /// This routine is used to send Factory Calibrations parameters to the instrument
        /// </summary>
        private void SetFactoryCalibrationParameters()
        {

            /************ TRANSMITTER ******************/
            #region MODE XPDR,CS,SA,SB and Squitters
            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(
                                                                                                    0,
                                                                                                    TopATCRBSP1Width,
                                                                                                    TopATCRBSP2Width,
                                                                                                    TopATCRBSP3Width,
                                                                                                    TopATCRBSP4Width
                                                                                                    );

            // Transmitter groups are sent by index: 0 and 2 are the top and bottom ATCRBS widths,
            // 1 and 3 the top and bottom Mode S widths, 4 and 6 the ATCRBS starts, and 5 and 7 the
            // Mode S starts. Mode S values are passed with P6 before P5 (widths P1, P2, P6, P5;
            // starts P2, P6, P5, SPR), unlike the order used in the file. The argument positions
            // must therefore be kept as written.
            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(
                                                                                                    1,
                                                                                                    TopModeSP1Width,
                                                                                                    TopModeSP2Width,
                                                                                                    TopModeSP6Width,
                                                                                                    TopModeSP5Width
                                                                                                    );

            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(
                                                                                                    2,
                                                                                                    BottomATCRBSP1Width,
                                                                                                    BottomATCRBSP2Width,
                                                                                                    BottomATCRBSP3Width,
                                                                                                    BottomATCRBSP4Width
                                                                                                    );

            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(
                                                                                                    3,
                                                                                                    BottomModeSP1Width,
                                                                                                    BottomModeSP2Width,
                                                                                                    BottomModeSP6Width,
                                                                                                    BottomModeSP5Width
                                                                                                    );
            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(
                                                                                        4,
                                                                                        TopATCRBSP1Start,
                                                                                        TopATCRBSP2Start,
                                                                                        TopATCRBSP3Start,
                                                                                        TopATCRBSP4Start
                                                                                        );

            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(
                                                                                        5,
                                                                                        TopModeSP2Start,
                                                                                        TopModeSP6Start,
                                                                                        TopModeSP5Start,
                                                                                        TopModeSSPRStart
                                                                                        );

            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(
                                                                                        6,
                                                                                        BottomATCRBSP1Start,
                                                                                        BottomATCRBSP2Start,
                                                                                        BottomATCRBSP3Start,
                                                                                        BottomATCRBSP4Start
                                                                                        );

            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(
                                                                                        7,
                                                                                        BottomModeSP2Start,
                                                                                        BottomModeSP6Start,
                                                                                        BottomModeSP5Start,
                                                                                        BottomModeSSPRStart
                                                                                        );
            #endregion


            #region Receivers
            // Receiver thresholds are sent one per call. The selector is the calibration enum
            // member's GetHashCode cast to byte.
            FromUIToKernel.ReceiverSettings_SetFactoryCalibrationParameters(
                                    (byte)eCalibrationFactorySettings.Top1090MHz.GetHashCode(),
                                    LogVideo1090MTLTop
                                    );
            FromUIToKernel.ReceiverSettings_SetFactoryCalibrationParameters(
                        (byte)eCalibrationFactorySettings.Top1030MHz.GetHashCode(),
                        LogVideo1030MTLTop
                        );

            FromUIToKernel.ReceiverSettings_SetFactoryCalibrationParameters(
                        (byte)eCalibrationFactorySettings.Bottom1090MHz.GetHashCode(),
                        LogVideo1090MTLBottom
                        );
            FromUIToKernel.ReceiverSettings_SetFactoryCalibrationParameters(
                        (byte)eCalibrationFactorySettings.Bottom1030MHz.GetHashCode(),
                        LogVideo1030MTLBottom
                        );
            #endregion

        }
        /// <summary>
        /// Applies all factory calibration values. The wait cursor shows while the file is written
        /// first and the values are then sent to the kernel; the default cursor is restored
        /// afterwards.
        /// </summary>
        public void DoFactoryCalibrationParameters()
        {

            this.Cursor = Cursors.WaitCursor;

            SaveFactoryCalibrationParameters();
           
            SetFactoryCalibrationParameters();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Applies only the top ATCRBS width group. It writes the same four keys as
        /// SaveFactoryCalibrationParameters and sends the same index 0 group as
        /// SetFactoryCalibrationParameters, leaving every other group untouched.
        /// </summary>
        public void SetTopATCRBSWidthFactoryCalibrationParameters()
        {

            this.Cursor = Cursors.WaitCursor;
            //Save
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSWidth", "P1 Width", TopATCRBSP1Width.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSWidth", "P2 Width", TopATCRBSP2Width.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSWidth", "P3 Width", TopATCRBSP3Width.ToString());
            ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSWidth", "P4 Width", TopATCRBSP4Width.ToString());
            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(
                                                                                                        0,
                                                                                                        TopATCRBSP1Width,
                                                                                                        TopATCRBSP2Width,
                                                                                                        TopATCRBSP3Width,
                                                                                                        TopATCRBSP4Width
                                                                                                        );
            this.Cursor = Cursors.Default;
        }
    }
}
