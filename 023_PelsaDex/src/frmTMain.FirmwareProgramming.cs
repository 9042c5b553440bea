/*
 * Programs a list of firmware images one after another, as a polled state machine run on a
 * BackgroundWorker thread. tpgeswprogScreen holds the shared state: parallel lists of image paths
 * and firmware ids, the current list position, a primary state for what runs now, and a secondary
 * state for where to go once a wait ends. Commands go out through FromUIToKernel, and replies
 * arrive in DSPIDAcknowledgement, which wait states poll against the swatch stopwatch and
 * waitnumberOfMilliseconds. Each image follows this order: start command, open and count pages,
 * write pages with an acknowledgement each, flash or activate, optional reboot wait, then the next
 * image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SoltaVel;
using System.ComponentModel;
using System.ServiceProcess;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Linq;
using System.Runtime.InteropServices;
using UATencoding;
using System.IO;
using PelsaDex;

namespace PelsaDex
{
   public partial class frmTMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Executes the firmware programming.
        /// </summary>
        /// <param name="worker">The worker.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        private void ExecuteFirmwareProgramming(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            // These locals are declared outside the loop because one pass sets them and later
            // passes read them. pagesLeft is the page count of the open image. actualfirmware is
            // the id of the image being handled, which the abort and cancel paths use to pick the
            // grid row and end marker.
            int pagesLeft = 0; byte actualfirmware = 0;
            // bytesPageToRead is the read size for the next page, and k is the number of pages
            // sent for the current image. fileIndex and aux are used only while SeeInitializePage
            // walks back from the end of the file.
            int bytesPageToRead = 0; int k = 0; int fileIndex = 0; int aux = 0;
            // Each pass through this loop runs one step of the programming state machine and then
            // checks for user cancellation. Waiting states simply break without sleeping, so the
            // loop keeps polling until the stopwatch reaches its limit or an acknowledgement
            // arrives. Setting e.Cancel is the only way out.
            while (!e.Cancel)
            {
                // The state lives on tpgeswprogScreen rather than in a local, so it survives from
                // pass to pass. A state value with no case here does nothing, and the pass only
                // checks for cancellation.
                switch (tpgeswprogScreen.primaryprgState)
                {
                    // Initialize runs on the first pass only. It sends nothing to the device: its
                    // only screen refresh is EndUpdate, and then it goes straight to
                    // ReadImageFile.
                    case AlvaLor.eProgrammingStates.Initialize:
                        RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndUpdate).ToString());
                        tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.ReadImageFile;
                        break;

                    // ReadImageFile is where the run starts. It is also where every image returns
                    // when it ends, whether it passed, failed or went through a reboot, so this is
                    // where the list position moves on.
                    case AlvaLor.eProgrammingStates.ReadImageFile:
                        // The position is advanced before the bounds check, so it has to start one
                        // below the first list index. For example, with three image files it takes
                        // the values 0, 1 and 2 for programming, and 3 ends the run.
                        tpgeswprogScreen.posLImageFiles++;
                        // Inside this branch posLImageFiles already points at the image to
                        // program. The else branch runs once the position has passed the last
                        // entry.
                        if (tpgeswprogScreen.posLImageFiles < tpgeswprogScreen.LImageFiles.Count)
                        {
                            // This 70000 ms is the default timeout for the start acknowledgement.
                            // The chips handled below that set no timeout of their own
                            // (FirmWareId_8, _2, _3 and _7) keep this value.
                            waitnumberOfMilliseconds = 70000;
                            // The id is taken from LFirmwareIndex at the same position as the file
                            // in LImageFiles, so the two lists must stay the same length and
                            // order. The entry is converted through its string form and must read
                            // as a whole number from 0 to 255. Anything else makes Convert.ToByte
                            // throw, and nothing in this state catches it.
                            actualfirmware = Convert.ToByte(tpgeswprogScreen.LFirmwareIndex[tpgeswprogScreen.posLImageFiles].ToString());
                            // The transitional transmitter image (FirmWareId_11) has no grid row
                            // of its own. It is shown on row 9, the same row as FirmWareId_9, and
                            // every column update in this method applies the same mapping.
                            tpgeswprogScreen.dgdFirmWare.Invoke((MethodInvoker)delegate
                            {
                                // Grid changes go through Invoke because this method runs on the
                                // worker thread, and WinForms controls must be changed on the
                                // thread that created them. Clearing the selection first leaves
                                // only the image about to be programmed selected.
                                tpgeswprogScreen.dgdFirmWare.ClearSelection();
                                // The row index equals the firmware id except for the transitional
                                // image. For example, id 3 selects row 3, while FirmWareId_11
                                // selects row 9.
                                tpgeswprogScreen.dgdFirmWare.Rows[((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9 : actualfirmware)].Selected = true;
                            });
                            // Before the start command, both row highlights are turned off and the
                            // progress bar is reset. This keeps marks from the previous image from
                            // showing against this one.
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.HighlightActualRow).ToString(), "false");
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.HighlightSuccessfulRow).ToString(), "false");
                            // SetProgressBarMaximum and UpdateProgressBarValue are sent here
                            // without a value. SeeInitializePage later sets the maximum to the
                            // real page count.
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetProgressBarMaximum).ToString());
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.UpdateProgressBarValue).ToString());
                            // The row and the text travel in one string separated by a comma, for
                            // example "9,Programming" for FirmWareId_11. The Passed, Failed and
                            // Canceled updates later in this method use the same form.
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                             ((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9.ToString() : actualfirmware.ToString()) + ",Programming");
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetProgrammingResultColumnValue).ToString(), ((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9.ToString() : actualfirmware.ToString()));
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualRow).ToString(), "true");
                            // The acknowledgement is cleared before the start command is sent.
                            // Otherwise a reply left over from the previous image would satisfy
                            // the wait that follows.
                            DSPIDAcknowledgement = (byte)eDSPTrans.DspNoResponse;
                            // Each chip gets its own screen marker and start command. The number
                            // passed to Programming_StartProgrammingEPLD is not the firmware id:
                            // ids 0 and 1 send 0 and 1, FirmWareId_8 sends 2, ids 2 to 6 send 3 to
                            // 7, and FirmWareId_7 sends 9.
                            switch (actualfirmware)
                            {
                                // The selection text set here is shown for the chip being started,
                                // before its start command is sent.
                                case (byte)eFirmwareId.FirmWareId_9:
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualSelection).ToString(), "Transmitter DSP");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.StartTxDSP).ToString(), "");
                                    // Both transmitter DSP variants pause for 1000 ms before the
                                    // start command and then wait only 1000 ms for its
                                    // acknowledgement.
                                    mytools.ElapsedTime(1000);
                                    // FirmWareId_9 and FirmWareId_11 send the same kernel command.
                                    // Only the selection text and the start marker differ between
                                    // them.
                                    FromUIToKernel.Programming_StartProgrammingTxDSP();                                                          
                                    waitnumberOfMilliseconds = 1000;
                                    break;

                            case (byte)eFirmwareId.FirmWareId_11:
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualSelection).ToString(), "Transmitter DSP Transitional Version");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.StartTxDSPTransitional).ToString(), "");
                                    mytools.ElapsedTime(1000);
                                    FromUIToKernel.Programming_StartProgrammingTxDSP();
                                    waitnumberOfMilliseconds = 1000;
                                    break;

                            case (byte)eFirmwareId.FirmWareId_10:
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualSelection).ToString(), "Receiver DSP");
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.StartRxDSP).ToString(), "");
                                // The receiver DSP starts at once, without the 1000 ms pause the
                                // transmitter DSPs take. Like them, it waits only 1000 ms for its
                                // reply.
                                FromUIToKernel.Programming_StartProgrammingRxDSP();                                
                                waitnumberOfMilliseconds = 1000;
                                break;

                            case (byte)eFirmwareId.FirmWareId_0:
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualSelection).ToString(), "IO Receiver");
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.StartIORx).ToString(), "");                                
                                // The IO receiver, the IO transmitter and the three transmitter
                                // modules allow 300000 ms for the start acknowledgement, the
                                // longest wait in this state.
                                FromUIToKernel.Programming_StartProgrammingEPLD(0);
                                waitnumberOfMilliseconds = 300000;
                                break;

                            case (byte)eFirmwareId.FirmWareId_1:
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualSelection).ToString(), "IO Transmitter");
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.StartIOTx).ToString(), "");                                
                                FromUIToKernel.Programming_StartProgrammingEPLD(1);
                                waitnumberOfMilliseconds = 300000;
                                break;

                            case (byte)eFirmwareId.FirmWareId_8:
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualSelection).ToString(), "CHAMBER EPLD");
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.StartIOChamber).ToString(), "");
                                // FirmWareId_8 sends EPLD number 2 and keeps the 70000 ms default
                                // timeout, as do _2, _3 and _7 below.
                                FromUIToKernel.Programming_StartProgrammingEPLD(2);                                                                                                           
                                break;

                            case (byte)eFirmwareId.FirmWareId_2:
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualSelection).ToString(), "Receiver Module #1 FPGA EPLD");
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.StartRxM1FPGA).ToString(), "");                                
                                FromUIToKernel.Programming_StartProgrammingEPLD(3);
                                break;

                            case (byte)eFirmwareId.FirmWareId_3:
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualSelection).ToString(), "Receiver Module #2 FPGA EPLD");
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.StartRxM2FPGA).ToString(), "");                                
                                FromUIToKernel.Programming_StartProgrammingEPLD(4);
                                break;

                            case (byte)eFirmwareId.FirmWareId_4:
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualSelection).ToString(), "Transmitter Module #1 FPGA EPLD");
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.StartTxM1FPGA).ToString(), "");                                
                                FromUIToKernel.Programming_StartProgrammingEPLD(5);
                                waitnumberOfMilliseconds = 300000;
                                break;

                            case (byte)eFirmwareId.FirmWareId_5:
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualSelection).ToString(), "Transmitter Module #2 FPGA EPLD");
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.StartTxM2FPGA).ToString(), "");                                
                                FromUIToKernel.Programming_StartProgrammingEPLD(6);
                                waitnumberOfMilliseconds = 300000;
                                break;

                            case (byte)eFirmwareId.FirmWareId_6:
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualSelection).ToString(), "Transmitter Module #3 FPGA EPLD");
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.StartTxM3FPGA).ToString(), "");                                
                                FromUIToKernel.Programming_StartProgrammingEPLD(7);
                                waitnumberOfMilliseconds = 300000;
                                break;

                            case (byte)eFirmwareId.FirmWareId_7:
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualSelection).ToString(), "Antenna Simulator Switch Assembly FPGA  EPLD");
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.StartAntSimFPGA).ToString(), "");                                
                                // The antenna simulator assembly sends EPLD number 9; no id in
                                // this switch sends 8.
                                FromUIToKernel.Programming_StartProgrammingEPLD(9);
                                break;
                        }
                        // actionName is recorded now so that the screen message written when the
                        // reply arrives, or when the wait times out, is labelled with the step
                        // that caused it.
                        tpgeswprogScreen.actionName = "Start Programming";
                        // The next pass enters the wait state directly. No other work happens
                        // between sending the command and starting the wait.
                        tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.WaitActivationProgrammingStart;
                        // The primary state now waits for the acknowledgement. The secondary state
                        // records where to go once it arrives: here, opening the file and counting
                        // its pages.
                        tpgeswprogScreen.secondaryprgState = AlvaLor.eProgrammingStates.SeeInitializePage;
                        // The stopwatch is restarted after the start command has gone out, so the
                        // timeout is measured from the send. WaitActivationProgrammingStart reads
                        // it on every pass.
                        swatch.Reset(); swatch.Start();
                    }
                    else
                    {
                        // With no images left, the run moves to FinishTotalProgramming. An empty
                        // list reaches this branch on the first pass, so nothing is programmed and
                        // the run simply ends.
                        tpgeswprogScreen.actionName = "End Programming";
                        tpgeswprogScreen.actionResult = "";
                        // FinishTotalProgramming sets the same name and result again and writes
                        // them to the screen.
                        tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.FinishTotalProgramming;                       
                    }
                    break;

                case AlvaLor.eProgrammingStates.WaitActivationProgrammingStart:
                    // The method stays in this state until the acknowledgement changes or the
                    // current timeout expires. If the timeout expires, it falls through with
                    // DspNoResponse still set.
                    if (DSPIDAcknowledgement == (byte)eDSPTrans.DspNoResponse && swatch.ElapsedMilliseconds < waitnumberOfMilliseconds) break;
                    // The stopwatch is stopped and cleared as soon as the wait ends, so whichever
                    // state restarts it next starts from zero.
                    swatch.Stop(); swatch.Reset();
                    // Only DspResponseSuccess and DspResponseSuccessReboot let the image go on.
                    // Every other reply listed here sends the image to
                    // FinishAbortActionBeforeProgramming with a message naming the reply. So does
                    // a timeout, apart from the receiver DSP case below.
                    switch (DSPIDAcknowledgement)
                    {
                        case (byte)eDSPTrans.DspNoResponse:
                            // Getting no reply from the receiver DSP after its flash command
                            // (secondary state ReadImageFile) is not a failure. It is treated as
                            // the device rebooting, and the flow moves on to the reboot wait.
                            if (actualfirmware == (byte)eFirmwareId.FirmWareId_10)
                            {
                                switch (tpgeswprogScreen.secondaryprgState)
                                {
                                    // For the receiver DSP, a missing page acknowledgement is
                                    // still a failure. Its row needs no mapping, because
                                    // actualfirmware is FirmWareId_10 here.
                                    case AlvaLor.eProgrammingStates.SeeWritePage:
                                        tpgeswprogScreen.actionResult = "No acknowledge";
                                        // The abort state sends the end marker and returns to
                                        // ReadImageFile, so the next image is tried.
                                        tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.FinishAbortActionBeforeProgramming;
                                        RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                                        actualfirmware.ToString() + ",Failed");
                                        RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                                        tpgeswprogScreen.actionResult);
                                        break;

                                    // This branch is reached only after ClosingAndActivating has
                                    // sent the flash command, because that is the only place the
                                    // secondary state is set to ReadImageFile before a wait.
                                    case AlvaLor.eProgrammingStates.ReadImageFile:
                                        // The row is highlighted and a message is written, but the
                                        // chip is not marked yet. Marking waits until the version
                                        // check after the reboot.
                                        RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.HighlightActualRow).ToString(), "true");
                                        tpgeswprogScreen.actionResult = "Acknowledge and Wait for Device Reboot";
                                        RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                                        tpgeswprogScreen.actionResult);
                                        // Going to SeeWaitForReboot starts the receiver DSP reboot
                                        // sequence, the same sequence ClosingAndActivating uses
                                        // directly.
                                        tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.SeeWaitForReboot;
                                        break;

                                    // Any other step fails on timeout in the usual way, for
                                    // example the start command, whose secondary state is
                                    // SeeInitializePage.
                                    default:
                                        tpgeswprogScreen.actionResult = "No acknowledge";
                                        tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.FinishAbortActionBeforeProgramming;
                                        RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                                        actualfirmware.ToString() + ",Failed");
                                        RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                                        tpgeswprogScreen.actionResult);
                                        break;
                                }
                            }
                            else
                            {
                                // For every chip other than the receiver DSP, a timeout after any
                                // command is a failure, whatever step was waiting.
                                tpgeswprogScreen.actionResult = "No acknowledge";
                                tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.FinishAbortActionBeforeProgramming;
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                                ((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9.ToString() : actualfirmware.ToString()) + ",Failed");
                                RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                                tpgeswprogScreen.actionResult);
                            }
                            break;

                        // The checksum reply, like the other error replies below, marks the row
                        // Failed and moves to the abort state. That state then carries on with the
                        // next image.
                        case (byte)eDSPTrans.DspResponseChecksumError:
                            tpgeswprogScreen.actionResult = "Checksum Error";
                            tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.FinishAbortActionBeforeProgramming;
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                            ((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9.ToString() : actualfirmware.ToString()) + ",Failed");
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                            tpgeswprogScreen.actionResult);
                            break;

                        // On success the method continues with the step stored in the secondary
                        // state. For a page write, that means reading the next page. After
                        // activation, the chip is marked Passed and the method moves on to the
                        // next image.
                        case (byte)eDSPTrans.DspResponseSuccess:
                            // actionResult is set before the inner switch so that the activation
                            // message, and any later one that reuses actionResult, reads
                            // Acknowledge.
                            tpgeswprogScreen.actionResult = "Acknowledge";
                            switch (tpgeswprogScreen.secondaryprgState)
                            {
                                // After a page acknowledgement no message is written; only the
                                // progress is reported. This keeps the log from growing by one
                                // line per page.
                                case AlvaLor.eProgrammingStates.SeeWritePage:
                                    // Progress is reported with the number of pages already sent.
                                    worker.ReportProgress(tpgeswprogScreen.currentPage);
                                    break;

                                // ReadImageFile as the secondary state means the activation or
                                // flash command has just been acknowledged. This image is
                                // therefore finished and is marked Passed here.
                                case AlvaLor.eProgrammingStates.ReadImageFile:
                                    // The firmware id is re-read from the list so the correct row
                                    // and end marker are used for the image that has just been
                                    // activated.
                                    actualfirmware = Convert.ToByte(tpgeswprogScreen.LFirmwareIndex[tpgeswprogScreen.posLImageFiles].ToString());
                                    // The row highlight and the acknowledgement message come
                                    // before the Passed mark, and the progress bar is cleared for
                                    // the next image.
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.HighlightActualRow).ToString(), "true");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                                        tpgeswprogScreen.actionResult);
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetProgressBarCurrentValue).ToString(), "0");
                                    // Each chip closes with its own end marker. FirmWareId_11 is
                                    // written to row 9, as everywhere else in this method.
                                    switch (actualfirmware)
                                    {
                                        case (byte)eFirmwareId.FirmWareId_9:
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(), actualfirmware.ToString() + ",Passed");
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxDSP).ToString(), "");
                                            break;

                                        case (byte)eFirmwareId.FirmWareId_10:
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                                            actualfirmware.ToString() + ",Passed");
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndRxDSP).ToString(), "");
                                            break;

                                        case (byte)eFirmwareId.FirmWareId_0:
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                                            actualfirmware.ToString() + ",Passed");
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndIORx).ToString(), "");
                                            break;

                                        case (byte)eFirmwareId.FirmWareId_1:
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                                            actualfirmware.ToString() + ",Passed");
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndIOTx).ToString(), "");
                                            break;

                                        case (byte)eFirmwareId.FirmWareId_8:
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                                            actualfirmware.ToString() + ",Passed");
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndIOChamber).ToString(), "");
                                            break;

                                        case (byte)eFirmwareId.FirmWareId_2:
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                                            actualfirmware.ToString() + ",Passed");
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndRxM1FPGA).ToString(), "");
                                            break;

                                        case (byte)eFirmwareId.FirmWareId_3:
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                                            actualfirmware.ToString() + ",Passed");
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndRxM2FPGA).ToString(), "");
                                            break;

                                        case (byte)eFirmwareId.FirmWareId_4:
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                                            actualfirmware.ToString() + ",Passed");
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxM1FPGA).ToString(), "");
                                            break;

                                        case (byte)eFirmwareId.FirmWareId_5:
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                                            actualfirmware.ToString() + ",Passed");
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxM2FPGA).ToString(), "");
                                            break;

                                        case (byte)eFirmwareId.FirmWareId_6:
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                                            actualfirmware.ToString() + ",Passed");
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxM3FPGA).ToString(), "");
                                            break;

                                        case (byte)eFirmwareId.FirmWareId_7:
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(), actualfirmware.ToString() + ",Passed");
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndAntSimFPGA).ToString(), "");
                                            break;

                                        // The transitional image sends EndTxDSPTransitional, not
                                        // EndTxDSP, even though it shares row 9 with FirmWareId_9.
                                        case (byte)eFirmwareId.FirmWareId_11:
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                                            9.ToString() + ",Passed");
                                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxDSPTransitional).ToString(), "");
                                            break;
                                    }
                                    break;
                            }
                            // The secondary state becomes the next step. After the start command
                            // it is SeeInitializePage, which opens the file. After a page it is
                            // SeeWritePage, which sends the next page. After activation it is
                            // ReadImageFile, which moves on to the next image. The start
                            // acknowledgement has no branch in the switch above, so it writes no
                            // message.
                            tpgeswprogScreen.primaryprgState = tpgeswprogScreen.secondaryprgState;
                            break;

                        // A success-with-reboot reply always goes to the reboot wait, whatever the
                        // secondary state. The secondary state only decides which screen messages
                        // are shown first.
                        case (byte)eDSPTrans.DspResponseSuccessReboot:
                            tpgeswprogScreen.actionResult = "Acknowledge and Wait for Device Reboot";
                            switch (tpgeswprogScreen.secondaryprgState)
                            {
                                // A reboot reply during page writing still reports progress. After
                                // the reboot wait the flow goes on to ReadImageFile or
                                // SeeGetVersion, never back to page writing.
                                case AlvaLor.eProgrammingStates.SeeWritePage:
                                    worker.ReportProgress(tpgeswprogScreen.currentPage);
                                    break;

                                case AlvaLor.eProgrammingStates.ReadImageFile:
                                    // After a flash or activation command, the row is highlighted
                                    // and the reboot message is written before the wait begins.
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.HighlightActualRow).ToString(), "true");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                                    tpgeswprogScreen.actionResult);
                                   break;
                            }
                            // Nothing is marked here. The reboot states that follow decide whether
                            // the row reads Passed or Failed.
                            tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.SeeWaitForReboot;
                            break;

                        // This reply and the failure replies after it differ only in their screen
                        // text. Each marks the row Failed and goes to the abort state.
                        case (byte)eDSPTrans.DspResponseMessageUnknown:
                            tpgeswprogScreen.actionResult = "Message Unknown";
                            tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.FinishAbortActionBeforeProgramming;
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                            ((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9.ToString() : actualfirmware.ToString()) + ",Failed");
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                            tpgeswprogScreen.actionResult);
                            break;

                        case (byte)eDSPTrans.DspResponseIgnoredMessage:
                            tpgeswprogScreen.actionResult = "Message Ignored";
                            tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.FinishAbortActionBeforeProgramming;
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                            ((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9.ToString() : actualfirmware.ToString()) + ",Failed");
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                            tpgeswprogScreen.actionResult);
                            break;

                        // An identical image is marked Passed, but it goes through the abort path,
                        // so no pages are written for it.
                        case (byte)eDSPTrans.DspResponseSameFirmwareVersion:
                            tpgeswprogScreen.actionResult = "Image Identical";
                            tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.FinishAbortActionBeforeProgramming;
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                            ((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9.ToString() : actualfirmware.ToString()) + ",Passed");
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                            tpgeswprogScreen.actionResult);
                            break;

                        case (byte)eDSPTrans.DspResponseIncompleteData:
                            tpgeswprogScreen.actionResult = "Incomplete Data";
                            tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.FinishAbortActionBeforeProgramming;
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                            ((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9.ToString() : actualfirmware.ToString()) + ",Failed");
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                            tpgeswprogScreen.actionResult);
                            break;

                        case (byte)eDSPTrans.DspResponseValueOutOfRange:
                            tpgeswprogScreen.actionResult = "Value Out of Range";
                            tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.FinishAbortActionBeforeProgramming;
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                            ((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9.ToString() : actualfirmware.ToString()) + ",Failed");
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                            tpgeswprogScreen.actionResult);
                            break;

                        case (byte)eDSPTrans.DspResponseInexistingDevice:
                            tpgeswprogScreen.actionResult = "Inexistent Device";
                            tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.FinishAbortActionBeforeProgramming;
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                            ((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9.ToString() : actualfirmware.ToString()) + ",Failed");
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                            tpgeswprogScreen.actionResult);
                            break;

                        case (byte)eDSPTrans.DspResponseCommandFailed:
                            tpgeswprogScreen.actionResult = "Command Failed";
                            tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.FinishAbortActionBeforeProgramming;
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                            ((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9.ToString() : actualfirmware.ToString()) + ",Failed");
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                            tpgeswprogScreen.actionResult);
                            break;
                    }
                    break;

                // SeeInitializePage runs after the start acknowledgement. It opens the image,
                // counts the pages to send, and then either moves on to SeeWritePage or aborts
                // this image.
                case AlvaLor.eProgrammingStates.SeeInitializePage:
                    try
                    {
                        // The row highlights are swapped: the successful-row flag is turned on and
                        // the actual-row flag off.
                        RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.HighlightSuccessfulRow).ToString(), "true");
                        RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualRow).ToString(), "false");
                        // fstream and binReader are fields rather than locals because the file
                        // must stay open across many passes, one page per pass. It stays open
                        // until ClosingAndActivating or the abort state closes it. The file is
                        // opened read-only and must already exist.
                        fstream = new System.IO.FileStream(tpgeswprogScreen.LImageFiles[tpgeswprogScreen.posLImageFiles].ToString(), System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        binReader = new System.IO.BinaryReader(fstream);
                        actualfirmware = Convert.ToByte(tpgeswprogScreen.LFirmwareIndex[tpgeswprogScreen.posLImageFiles].ToString());
                        switch (actualfirmware)
                        {
                            case (byte)eFirmwareId.FirmWareId_9:
                            case (byte)eFirmwareId.FirmWareId_11:
                                // The page count uses integer division. For example, a 1300-byte
                                // DSP image gives 1300 / 512 = 2 pages. Writing stops once that
                                // many pages have been sent, so the trailing 276 bytes are not
                                // sent.
                                pagesLeft = (int)(fstream.Length / 512);
                                // pageRead is reused for every page of this image, and its length
                                // fixes the page size: 512 bytes for the DSP images.
                                pageRead = new byte[512];
                                break;

                            // The receiver DSP uses the same 512-byte pages and the same page
                            // count rule as the transmitter DSPs.
                            case (byte)eFirmwareId.FirmWareId_10:
                                pagesLeft = (int)(fstream.Length / 512);
                                pageRead = new byte[512];
                                break;

                            default:
                                // For the EPLD/FPGA images, pages are 256 bytes. The loop below
                                // works backwards from the end of the file and drops every
                                // trailing page in which DifferentFF matches no byte. For example,
                                // a 1024-byte file whose last page has no match gives 4 - 1 = 3
                                // pages.
                                pagesLeft = (int)(fstream.Length / 256);
                                // The buffer is allocated before the scan because the scan reads
                                // each trailing window into it.
                                pageRead = new byte[256];
                                aux = 1;
                                // aux counts pages from the end of the file: 1 is the last page, 2
                                // the one before it, and so on.
                                fileIndex = (int)fstream.Length - 256 * aux;
                                // The first window is the last 256 bytes of the file. Windows are
                                // aligned to the end of the file, not to page starts. For a
                                // 1000-byte file, pagesLeft starts at 3 and this first read covers
                                // bytes 744 to 999.
                                binReader.BaseStream.Position = fileIndex;
                                bytesPageRead = binReader.Read(pageRead, 0, 256);
                                // aux is advanced right after each read, so it always names the
                                // window to read next.
                                aux++;
                                // If no page in the whole file matches, fileIndex goes negative.
                                // Setting Position then throws, and the catch below reports the
                                // file as "Cannot open file".
                                while (!Array.Exists(pageRead, DifferentFF))
                                {
                                    // Each trailing window with no match removes one page from the
                                    // count. The window then moves 256 bytes further back, read at
                                    // Length minus 256 times aux.
                                    pagesLeft--;
                                    fileIndex = (int)fstream.Length - 256 * aux;
                                    binReader.BaseStream.Position = fileIndex;
                                    bytesPageRead = binReader.Read(pageRead, 0, 256);
                                    aux++;
                                }
                                break;
                        }
                        // The stream is rewound after the trailing-page scan so that page writing
                        // starts at byte 0.
                        binReader.BaseStream.Position = 0;
                        // A file shorter than one page, or one left with no pages after trimming,
                        // gives zero pages. It is reported the same way as a file that could not
                        // be opened.
                        if (pagesLeft > 0)
                        {
                            // currentPage is reset for each image, so page numbers on screen and
                            // in progress reports count from 1 within the image.
                            tpgeswprogScreen.currentPage = 0;
                            // k mirrors the number of pages sent so far. SeeWritePage compares it
                            // against pagesLeft to know when to stop.
                            k = tpgeswprogScreen.currentPage;
                            // The progress bar is scaled to this image's page count. For the
                            // 1024-byte example above, the maximum is 3.
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetProgressBarMaximum).ToString(), pagesLeft.ToString());
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetProgressBarCurrentValue).ToString(), pagesLeft.ToString());
                            tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.SeeWritePage;
                            // The page count is shown before the first page goes out. SeeWritePage
                            // then runs on the next pass.
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActionName).ToString(), "Reading Image File Pages (" + pagesLeft.ToString() + " pages) ...");
                        }
                        else
                        {
                            // The zero-page case is reported with the same name and result as the
                            // catch below, so the screen does not tell the two apart.
                            tpgeswprogScreen.actionName = "Open Image File (" + tpgeswprogScreen.LImageFiles[tpgeswprogScreen.posLImageFiles].ToString() + ")";
                            tpgeswprogScreen.actionResult = "Cannot open file";
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                            tpgeswprogScreen.actionResult);
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                             ((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9.ToString() : actualfirmware.ToString()) + ",Failed");
                            // The abort state does not close the file here, because the secondary
                            // state is SeeInitializePage, not SeeWritePage.
                            tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.FinishAbortActionBeforeProgramming;
                        }
                    }
                    catch (System.Exception)
                    {
                        // Any exception while opening, scanning or rewinding the file ends here
                        // and sends the image to the abort state. Examples are a missing file,
                        // denied access, or the negative position noted above.
                        tpgeswprogScreen.actionName = "Open Image File (" + tpgeswprogScreen.LImageFiles[tpgeswprogScreen.posLImageFiles].ToString() + ")";
                        tpgeswprogScreen.actionResult = "Cannot open file";
                        RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                        tpgeswprogScreen.actionResult);
                        RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                        ((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9.ToString() : actualfirmware.ToString()) + ",Failed");
                        tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.FinishAbortActionBeforeProgramming;
                    }
                    break;

                // ClosingAndActivating runs once SeeWritePage has run out of pages. It sends the
                // command that commits what was written.
                case AlvaLor.eProgrammingStates.ClosingAndActivating:
                    // The image file is closed here on the normal path. The abort path closes it
                    // only when the failure happened while pages were being written.
                    fstream.Close(); binReader.Close();
                    // Every chip gets 1000 ms for the flash or activation acknowledgement. The
                    // reply byte is cleared first, so a late page acknowledgement cannot be taken
                    // as the reply to this command.
                    waitnumberOfMilliseconds = 1000;
                    DSPIDAcknowledgement = (byte)eDSPTrans.DspNoResponse;
                    tpgeswprogScreen.actionName = "Flashing and Activation";
                    actualfirmware = Convert.ToByte(tpgeswprogScreen.LFirmwareIndex[tpgeswprogScreen.posLImageFiles].ToString());
                    switch (actualfirmware)
                    {
                        // The transmitter DSP images, like the EPLDs, wait for a flash
                        // acknowledgement before being marked Passed.
                        case (byte)eFirmwareId.FirmWareId_9:
                        case (byte)eFirmwareId.FirmWareId_11:
                            // When the transmitter DSP flash is acknowledged, the Success branch
                            // marks it Passed. A SuccessReboot reply sends it to the reboot wait
                            // instead.
                            FromUIToKernel.Programming_ProgramFlashTxDSP();
                            tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.WaitActivationProgrammingStart;
                            tpgeswprogScreen.secondaryprgState = AlvaLor.eProgrammingStates.ReadImageFile;
                            break;

                        // The receiver DSP gets no acknowledgement wait after the flash command.
                        // The method goes straight to the reboot sequence.
                        case (byte)eFirmwareId.FirmWareId_10:
                            FromUIToKernel.Programming_ProgramFlashRxDSP();
                            // The message is written here because no acknowledgement state runs
                            // for this chip after its flash command.
                            tpgeswprogScreen.actionResult = "Wait for Device Reboot";
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.HighlightActualRow).ToString(), "true");
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                            tpgeswprogScreen.actionResult);
                            tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.SeeWaitForReboot;
                            break;

                        default:
                            // Every other id, that is the EPLD and FPGA images, gets the same
                            // activate command. The command carries no chip number.
                            FromUIToKernel.Programming_ActivateEPLD();
                            tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.WaitActivationProgrammingStart;
                            tpgeswprogScreen.secondaryprgState = AlvaLor.eProgrammingStates.ReadImageFile;
                            break;
                    }
                    // The stopwatch is restarted for all three branches. For the receiver DSP,
                    // SeeWaitForReboot restarts it again before it is read.
                    swatch.Reset(); swatch.Start();
                    break;

                // SeeWritePage sends one page per pass, then hands over to
                // WaitActivationProgrammingStart for that page's reply. The acknowledgement case
                // returns here through the secondary state.
                case AlvaLor.eProgrammingStates.SeeWritePage:
                    actualfirmware = Convert.ToByte(tpgeswprogScreen.LFirmwareIndex[tpgeswprogScreen.posLImageFiles].ToString());
                    // The read size is chosen by the same id groups that chose the buffer size.
                    switch (actualfirmware)
                    {
                        case (byte)eFirmwareId.FirmWareId_9:
                        case (byte)eFirmwareId.FirmWareId_11:
                            bytesPageToRead = 512;
                            break;

                        case (byte)eFirmwareId.FirmWareId_10:
                            bytesPageToRead = 512;
                            break;

                        default:
                            bytesPageToRead = 256;
                            break;
                    }
                    // The read size must match the buffer allocated in SeeInitializePage: 512
                    // bytes for the DSPs and 256 bytes otherwise.
                    bytesPageRead = binReader.Read(pageRead, 0, bytesPageToRead);
                    // Writing ends when the file has no more bytes or when k reaches the page
                    // count. That limit is what leaves out any trailing partial page or trimmed
                    // pages.
                    if (bytesPageRead <= 0 || k == pagesLeft)
                    {
                        tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.ClosingAndActivating;
                    }
                    else
                    {
                        // The per-page acknowledgement timeout depends on the chip. The DSPs use
                        // 500 ms; FirmWareId_1, _4, _5 and _6 use 70000 ms; the rest keep this 800
                        // ms.
                        waitnumberOfMilliseconds = 800;
                        // The acknowledgement is cleared before the page is handed to the
                        // kernel, so only a reply to this page counts for it.
                        DSPIDAcknowledgement = (byte)eDSPTrans.DspNoResponse;
                        actualfirmware = Convert.ToByte(tpgeswprogScreen.LFirmwareIndex[tpgeswprogScreen.posLImageFiles].ToString());
                        switch (actualfirmware)
                        {
                            case (byte)eFirmwareId.FirmWareId_9:
                            case (byte)eFirmwareId.FirmWareId_11:
                                // The count returned by Read is passed with the buffer, so the
                                // kernel is told how many bytes of pageRead belong to this page.
                                FromUIToKernel.Programming_FillFlashMemoryImageTxDSP(pageRead, bytesPageRead);
                                waitnumberOfMilliseconds = 500;
                                break;

                            case (byte)eFirmwareId.FirmWareId_10:
                                FromUIToKernel.Programming_FillFlashMemoryImageRxDSP(pageRead, bytesPageRead);
                                waitnumberOfMilliseconds = 500;
                                break;

                            case (byte)eFirmwareId.FirmWareId_0:
                                // FirmWareId_0, _8, _2, _3 and _7 keep the 800 ms page timeout set
                                // above.
                                FromUIToKernel.Programming_WritePageEPLD(pageRead, bytesPageRead);
                                break;

                            case (byte)eFirmwareId.FirmWareId_1:
                                FromUIToKernel.Programming_WritePageEPLD(pageRead, bytesPageRead);
                                waitnumberOfMilliseconds = 70000;
                                break;

                            case (byte)eFirmwareId.FirmWareId_8:
                                FromUIToKernel.Programming_WritePageEPLD(pageRead, bytesPageRead);
                                break;

                            case (byte)eFirmwareId.FirmWareId_2:
                                FromUIToKernel.Programming_WritePageEPLD(pageRead, bytesPageRead);
                                break;

                            case (byte)eFirmwareId.FirmWareId_3:
                                FromUIToKernel.Programming_WritePageEPLD(pageRead, bytesPageRead);
                                break;

                            case (byte)eFirmwareId.FirmWareId_4:
                                FromUIToKernel.Programming_WritePageEPLD(pageRead, bytesPageRead);
                                waitnumberOfMilliseconds = 70000;
                                break;

                            case (byte)eFirmwareId.FirmWareId_5:
                                FromUIToKernel.Programming_WritePageEPLD(pageRead, bytesPageRead);
                                waitnumberOfMilliseconds = 70000;
                                break;

                            case (byte)eFirmwareId.FirmWareId_6:
                                FromUIToKernel.Programming_WritePageEPLD(pageRead, bytesPageRead);
                                waitnumberOfMilliseconds = 70000;
                                break;

                            case (byte)eFirmwareId.FirmWareId_7:
                                FromUIToKernel.Programming_WritePageEPLD(pageRead, bytesPageRead);
                                break;
                        }
                        // The page counter goes up after the send. With 3 pages, k is 1, 2 and 3
                        // after the three sends. On the following pass k equals pagesLeft, so the
                        // page just read is not sent, and the state moves to ClosingAndActivating.
                        tpgeswprogScreen.currentPage++;
                        k = tpgeswprogScreen.currentPage;
                        // The progress bar is advanced with the number of pages sent so far.
                        RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.UpdateProgressBarValue).ToString(), k.ToString());
                        // The worker blocks here until doReadPage is signalled elsewhere, before
                        // it starts the acknowledgement timer.
                        doReadPage.WaitOne();
                        // The page acknowledgement is labelled with this page number, for example
                        // "Read Page Number 2" for the second page.
                        tpgeswprogScreen.actionName = "Read Page Number " + k.ToString();
                        // Together, the two states mean: wait for this page's reply, then come
                        // back to SeeWritePage for the next page.
                        tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.WaitActivationProgrammingStart;
                        tpgeswprogScreen.secondaryprgState = AlvaLor.eProgrammingStates.SeeWritePage;
                        swatch.Reset(); swatch.Start();
                    }
                    break;

                // Every failure in this method, and the Image Identical reply, comes here. The
                // state clears the progress bar, sends the chip's end marker, closes the file if
                // it is still open, and moves on.
                case AlvaLor.eProgrammingStates.FinishAbortActionBeforeProgramming:
                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetProgressBarCurrentValue).ToString(), "0");
                    // The end marker is sent for the chip that ended. Its row was already marked
                    // by the state that chose this path.
                    switch (actualfirmware)
                    {
                        // After a transitional image ends this way, the list position is advanced
                        // one extra step. The following list entry is therefore skipped when
                        // ReadImageFile advances again.
                        case (byte)eFirmwareId.FirmWareId_11:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxDSPTransitional).ToString(), "");
                            // With 4 entries and a transitional failure at position 1, the
                            // position becomes 2 here, and ReadImageFile then advances to 3.
                            tpgeswprogScreen.posLImageFiles++;
                            break;

                        case (byte)eFirmwareId.FirmWareId_9:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxDSP).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_10:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndRxDSP).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_0:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndIORx).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_1:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndIOTx).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_8:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndIOChamber).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_2:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndRxM1FPGA).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_3:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndRxM2FPGA).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_4:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxM1FPGA).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_5:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxM2FPGA).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_6:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxM3FPGA).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_7:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndAntSimFPGA).ToString(), "");
                            break;

                    }

                    // The file is open only if the failure happened during page writing. In every
                    // other abort path it was either never opened or already closed in
                    // ClosingAndActivating.
                    if (tpgeswprogScreen.secondaryprgState == AlvaLor.eProgrammingStates.SeeWritePage)
                    {
                        // Both the stream and the reader are closed here, the same pair that
                        // ClosingAndActivating closes on the normal path.
                        fstream.Close(); binReader.Close();
                    }
                    // After a failure, the run continues with the next image rather than stopping.
                    tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.ReadImageFile;
                    break;

               // SeeWaitForReboot sets up a timed wait. For every chip it clears the reply byte
               // and moves to ActionWaitForReboot; only the wait length and the step after it
               // depend on the chip.
               case AlvaLor.eProgrammingStates.SeeWaitForReboot:
                    DSPIDAcknowledgement = (byte)eDSPTrans.DspNoResponse;
                    tpgeswprogScreen.primaryprgState = AlvaLor.eProgrammingStates.ActionWaitForReboot;
                    // The row is flagged as current again while the device reboots.
                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualRow).ToString(), "true");
                    // For the receiver DSP, the method waits 5000 ms and then closes the
                    // BrireRex process. After a further 50000 ms, it reconnects and checks
                    // versions before the chip is marked.
                    if (actualfirmware == (byte)eFirmwareId.FirmWareId_10)
                    {
                        mytools.ElapsedTime(5000);
                        ClosePendingProcess("BrireRex");
                        // The 50000 ms is counted from the stopwatch restart below, so it begins
                        // after the pause and the process close.
                        waitnumberOfMilliseconds = 50000;
                        tpgeswprogScreen.secondaryprgState = AlvaLor.eProgrammingStates.SeeGetVersion;
                    }
                    else
                    {
                        // Other chips wait a fixed 80000 ms for the reboot. After that they are
                        // marked Passed, with no check on the device.
                        waitnumberOfMilliseconds = 80000;
                        // After this wait the chip goes straight to ReadImageFile, where
                        // ActionWaitForReboot marks it.
                        tpgeswprogScreen.secondaryprgState = AlvaLor.eProgrammingStates.ReadImageFile;                        
                    }

                    // The stopwatch is restarted last, after any pause above, so the reboot wait
                    // is measured from here.
                    swatch.Reset(); swatch.Start();
                    break;

               // ActionWaitForReboot waits on time alone. DSPIDAcknowledgement is not checked, so
               // replies that arrive during the reboot have no effect.
               case AlvaLor.eProgrammingStates.ActionWaitForReboot:
                    if (swatch.ElapsedMilliseconds < waitnumberOfMilliseconds) break;
                    swatch.Stop(); swatch.Reset(); 
                    // The next state is taken from the secondary state before the switch below
                    // changes it. So SeeGetVersion still runs next, even though its branch sets
                    // the secondary state to ReadImageFile.
                    tpgeswprogScreen.primaryprgState = tpgeswprogScreen.secondaryprgState;
                    switch (tpgeswprogScreen.secondaryprgState)
                    {
                        // ReadImageFile here is the path for every chip except the receiver DSP.
                        // After the 80000 ms wait, the chip is marked Passed and the run goes on
                        // to the next image.
                        case AlvaLor.eProgrammingStates.ReadImageFile:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualRow).ToString(), "false");
                            // The id is taken again from the list at the current position to pick
                            // the row and end marker.
                            actualfirmware = Convert.ToByte(tpgeswprogScreen.LFirmwareIndex[tpgeswprogScreen.posLImageFiles].ToString());
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetProgressBarCurrentValue).ToString(), "0");
                            switch (actualfirmware)
                            {
                                case (byte)eFirmwareId.FirmWareId_11:
                                    // The transitional image is written to row 9 with its own end
                                    // marker.
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(), 9.ToString() + ",Passed");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxDSPTransitional).ToString(), "");
                                    break;

                                case (byte)eFirmwareId.FirmWareId_9:
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(), actualfirmware.ToString() + ",Passed");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxDSP).ToString(), "");
                                    break;

                                case (byte)eFirmwareId.FirmWareId_10:
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(), actualfirmware.ToString() + ",Passed");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndRxDSP).ToString(), "");
                                    break;

                                case (byte)eFirmwareId.FirmWareId_0:
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(), actualfirmware.ToString() + ",Passed");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndIORx).ToString(), "");
                                    break;

                                case (byte)eFirmwareId.FirmWareId_1:
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(), actualfirmware.ToString() + ",Passed");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndIOTx).ToString(), "");
                                    break;

                                case (byte)eFirmwareId.FirmWareId_8:
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(), actualfirmware.ToString() + ",Passed");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndIOChamber).ToString(), "");
                                    break;

                                case (byte)eFirmwareId.FirmWareId_2:
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(), actualfirmware.ToString() + ",Passed");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndRxM1FPGA).ToString(), "");
                                    break;

                                case (byte)eFirmwareId.FirmWareId_3:
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(), actualfirmware.ToString() + ",Passed");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndRxM2FPGA).ToString(), "");
                                    break;

                                case (byte)eFirmwareId.FirmWareId_4:
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(), actualfirmware.ToString() + ",Passed");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxM1FPGA).ToString(), "");
                                    break;

                                case (byte)eFirmwareId.FirmWareId_5:
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(), actualfirmware.ToString() + ",Passed");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxM2FPGA).ToString(), "");
                                    break;

                                case (byte)eFirmwareId.FirmWareId_6:
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(), actualfirmware.ToString() + ",Passed");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxM3FPGA).ToString(), "");
                                    break;

                                case (byte)eFirmwareId.FirmWareId_7:
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(), actualfirmware.ToString() + ",Passed");
                                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndAntSimFPGA).ToString(), "");
                                    break;
                            }
                            break;

                        // SeeGetVersion here is the receiver DSP path after its 50000 ms wait. The
                        // connection is rebuilt before versions can be answered.
                        case AlvaLor.eProgrammingStates.SeeGetVersion:
                            // The old connection is dropped and the version counters are cleared
                            // before the kernel restarts, so answers from before the reboot are
                            // not counted.
                            DisconnectTouchScreen("AN EXISTING CONNECTION WAS CLOSED BY THE PROGRAMMING PROCESS");
                            VersionsAnswered = false; numberversionsanswered = 0;
                            // RebootKernel runs after the counters are cleared and before the
                            // reconnect is requested.
                            RebootKernel();                            
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.ConnectTouchScreen).ToString());
                            // The worker blocks on doReadPage, the same event that paces page
                            // writes, until it is signalled. While it is blocked, the loop cannot
                            // reach the cancellation check.
                            doReadPage.WaitOne();
                            // Setting the secondary state now makes SeeGetVersion hand over to
                            // ReadImageFile when it ends.
                            tpgeswprogScreen.secondaryprgState = AlvaLor.eProgrammingStates.ReadImageFile;                                                        
                            // The method allows 100000 ms for version answers after the reconnect
                            // signal.
                            waitnumberOfMilliseconds = 100000;
                            // The stopwatch starts after doReadPage has been signalled, so the
                            // 100000 ms limit counts from the reconnect, not from the reboot.
                            swatch.Reset(); swatch.Start();
                            break;
                    }
                    break;

               // This state is entered only from ActionWaitForReboot, because SeeWaitForReboot
               // sets SeeGetVersion as the secondary state only for FirmWareId_10.
               case AlvaLor.eProgrammingStates.SeeGetVersion:
                    // The method waits until the versions are answered or the 100000 ms limit is
                    // reached.
                    if (!VersionsAnswered && swatch.ElapsedMilliseconds < waitnumberOfMilliseconds) break;
                    swatch.Stop(); 
                    swatch.Reset();
                    // The current-row flag is turned off before the row is marked.
                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetActualRow).ToString(), "false");
                    // The id is taken again from the list at the current position to pick the row
                    // and end marker.
                    actualfirmware = Convert.ToByte(tpgeswprogScreen.LFirmwareIndex[tpgeswprogScreen.posLImageFiles].ToString());
                    // The receiver DSP passes only if the versions were answered within the limit.
                    // Otherwise it is marked Failed.
                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(), ((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9.ToString() : actualfirmware.ToString()) + (VersionsAnswered ? ",Passed" : ",Failed"));
                    // The progress bar is cleared whatever the result.
                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetProgressBarCurrentValue).ToString(), "0");
                    // Since only FirmWareId_10 reaches this state, only the EndRxDSP branch is
                    // taken. The other branches repeat the end-marker mapping used elsewhere.
                    switch (actualfirmware)
                    {
                        case (byte)eFirmwareId.FirmWareId_11:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxDSPTransitional).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_9:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxDSP).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_10:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndRxDSP).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_0:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndIORx).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_1:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndIOTx).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_8:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndIOChamber).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_2:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndRxM1FPGA).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_3:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndRxM2FPGA).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_4:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxM1FPGA).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_5:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxM2FPGA).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_6:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndTxM3FPGA).ToString(), "");
                            break;

                        case (byte)eFirmwareId.FirmWareId_7:
                            RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.EndAntSimFPGA).ToString(), "");
                            break;
                    }
                    // Because the secondary state was set to ReadImageFile after the reboot, the
                    // method continues with the next image.
                    tpgeswprogScreen.primaryprgState = tpgeswprogScreen.secondaryprgState;
                    break;

                // FinishTotalProgramming clears the grid selection, zeroes the progress bar and
                // writes the final End Programming line.
                case AlvaLor.eProgrammingStates.FinishTotalProgramming:                    
                    // The selection is cleared through Invoke for the same reason as in
                    // ReadImageFile.
                    tpgeswprogScreen.dgdFirmWare.Invoke((MethodInvoker)delegate { tpgeswprogScreen.dgdFirmWare.ClearSelection(); });
                    tpgeswprogScreen.actionName = "End Programming";
                    tpgeswprogScreen.actionResult = "";                    
                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetProgressBarCurrentValue).ToString(), "0");
                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                    tpgeswprogScreen.actionResult);
                    // Setting e.Cancel ends the loop once every image has been handled.
                    e.Cancel = true;
                    break;
                }
                // On cancellation, the current image and every later one are marked Canceled, and
                // the loop ends.
                if (worker.CancellationPending)
                {
                    // The loop starts at the current position. With three images and cancellation
                    // while position 1 is handled, positions 1 and 2 are marked Canceled and
                    // position 0 keeps its result. After the last image the position equals the
                    // count, so nothing is marked.
                    for (int x = tpgeswprogScreen.posLImageFiles; x < tpgeswprogScreen.LImageFiles.Count; x++)
                    {
                        // The id is read per entry, so each remaining row gets its own mapping and
                        // command.
                        actualfirmware = Convert.ToByte(tpgeswprogScreen.LFirmwareIndex[x].ToString());
                        switch (actualfirmware)
                        {
                            case (byte)eFirmwareId.FirmWareId_9:
                            // Every remaining entry except FirmWareId_9 and FirmWareId_10 is sent
                            // an EPLD activate command, and that includes FirmWareId_11.
                            case (byte)eFirmwareId.FirmWareId_10:
                                break;

                            default:
                                // The EPLD activate command is sent once for every remaining entry
                                // that reaches this default, not only for the image in progress.
                                FromUIToKernel.Programming_ActivateEPLD();
                                break;
                        }

                        // FirmWareId_11 entries are again written to row 9.
                        RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetFirmwareColumnValue).ToString(),
                                            ((actualfirmware == (byte)eFirmwareId.FirmWareId_11) ? 9.ToString() : actualfirmware.ToString()) + ",Canceled");            
                    }
                    // The page number is shown only if cancellation happened while pages were
                    // being sent or acknowledged. It comes from the form's currentPage, not from
                    // tpgeswprogScreen.currentPage.
                    if (tpgeswprogScreen.primaryprgState == AlvaLor.eProgrammingStates.SeeWritePage || (tpgeswprogScreen.secondaryprgState == AlvaLor.eProgrammingStates.SeeWritePage))
                        tpgeswprogScreen.actionName = "Canceled by the user on page number " + currentPage.ToString();                   
                    else
                        tpgeswprogScreen.actionName = "Canceled by the user";
                    // The result text is left empty, so the cancel line carries only its action
                    // name.
                    tpgeswprogScreen.actionResult = "";                                        
                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                    tpgeswprogScreen.actionResult);
                    // The cancel message is shown first, followed by the usual "End Programming"
                    // line, so the log ends the same way as a completed run.
                    tpgeswprogScreen.actionName = "End Programming";
                    tpgeswprogScreen.actionResult = "";                                        
                    // The progress bar is zeroed before the closing line, as in
                    // FinishTotalProgramming.
                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.SetProgressBarCurrentValue).ToString(), "0");
                    RefreshControls(tpgeswprogScreen, ((short)eRefreshControls.GetMessageAckAndErrorToFillUI).ToString(), tpgeswprogScreen.actionName,
                                    tpgeswprogScreen.actionResult);
                    // Setting e.Cancel ends the while loop. On a BackgroundWorker it also makes
                    // RunWorkerCompletedEventArgs.Cancelled true. Because FinishTotalProgramming
                    // sets it too, a completed run is reported as cancelled in the same way.
                    e.Cancel = true;
                }
            }
       }
   }
}
