/*
 * Turns text lines arriving on the hardware executor's host serial port into queued work items,
 * and sends framed messages back out over GPIB. Incoming bytes are appended to
 * myHost_bufferDecoding and split at carriage returns. Simulation, live or VCOM data lines become
 * TMessage frames, and each consumed line is written into the bufferAliens ring, whose write index
 * runs from 0 to 16383; doInterpret is then signalled. FromKernelToGPIB_SendMessage does the
 * reverse, turning a TMessage into an uppercase hex string. A background worker waits for the TARA
 * side, then sets the flags that let the scenario run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using ListenerClass;
using TPGEUtilities;
using System.Threading;
using SoltaVel;
using System.Linq;
using TPGEMessage;
using GarneVik;
using MELRITIX;
using System.Text;
using TPGEAliens;
using ATC1400A;
using SDX2000;
using S1403DL;
using simulationMode;
using I4882SR;
using RGS2000;
using System.ComponentModel;
using System.Data;
using DorbeVan;
using NationalInstruments.NI4882;

namespace BrireRex
{
    public partial class frmMain : Form
    {
        #region public add HWEXEC 05272013
        #region SplitDataReceived(public void)
        /// <summary>
        ///  为硬件执行器的Host端口数据接收，重构分离接收数据，集登记在BufferAliens中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="source">eAliensSources</param>
        /// <param name="bufferRead"></param>
        /// <param name="bytesRead"></param>
        public void SplitDataReceived(SerialPort sender, eAliensSources source, byte[] bufferRead, int bytesRead)
        {
            // ptrStartStrParser marks where the current unconsumed line begins inside
            // myHost_bufferDecoding; everything before it has already been queued.
            int ptrStartStrParser = 0;
            byte[] bufferChrParser;
            byte[] bufferLeft;
            string strTemp = string.Empty;
            TMessage myTMessage = new TMessage();
            int mylenBuffer;
            bool isSplited = false;
            try
            {
                // Clamps the count so the copy below never reads past the supplied array.
                if (bytesRead > bufferRead.Length)
                {
                    bytesRead = bufferRead.Length;
                }
                if (bytesRead > 0)
                {
                    // If the saved partial line plus the new bytes would not fit, or the offset is
                    // negative, the partial line is discarded by restarting at offset 0, and the
                    // new data is truncated to the decoding buffer's size.
                    if (myHost_mbufferOffset < 0 || myHost_mbufferOffset + bytesRead > myHost_bufferDecoding.Length)
                    {
                        myHost_mbufferOffset = 0;
                        if (bytesRead > myHost_bufferDecoding.Length)
                        {
                            bytesRead = myHost_bufferDecoding.Length;
                        }
                    }
                    // New bytes are appended after any partial line kept from the previous call,
                    // so a line split across two reads is parsed as one.
                    System.Buffer.BlockCopy(bufferRead, 0, myHost_bufferDecoding, myHost_mbufferOffset, bytesRead);
                    mylenBuffer = myHost_mbufferOffset + bytesRead;
                    ptrStartStrParser = 0;
                    isSplited = false;
                    // Each carriage return (0x0d) ends a candidate line that runs from
                    // ptrStartStrParser up to, but not including, the CR.
                    for (int ptrChr = 0; ptrChr < mylenBuffer; ptrChr++)
                    {
                        if (myHost_bufferDecoding[ptrChr] == 0x0d)
                        {
                            bufferChrParser = new byte[ptrChr - ptrStartStrParser];
                            System.Buffer.BlockCopy(myHost_bufferDecoding, ptrStartStrParser, bufferChrParser, 0, ptrChr - ptrStartStrParser);
                            // Line feeds are trimmed from both ends, so the LF of a CR LF pair,
                            // left at the start of the next line, is removed here.
                            strTemp = System.Text.Encoding.ASCII.GetString(bufferChrParser, 0, ptrChr - ptrStartStrParser).TrimStart('\n');
                            strTemp = strTemp.TrimEnd('\n');
                            myTMessage = new TMessage();
                            bool isSimData = false;
                            // Simulation and live data lines are recognised only when simulation
                            // mode is on; otherwise they fall through to the ordinary path.
                            if (SimulationStatus == eRealSimStatus.On)
                            {

                                if (strTemp.Contains(":TTG7000:SIM:DATA") || strTemp.Contains(":TTG7000:SIMULATION:DATA")
                                    || strTemp.Contains(":TTG:SIM:DATA") || strTemp.Contains(":TTG:SIMULATION:DATA")
                                    || strTemp.Contains(":TTG7000:LIVE:DATA") || strTemp.Contains(":TTG:LIVE:DATA"))
                                {
                                    // A simulation or live line is consumed only when its CR is
                                    // directly followed by LF within this buffer and the line is
                                    // at least 0xb2 (178) bytes long. Otherwise isSplited stays
                                    // false and the start pointer does not move, so the text is
                                    // rescanned as part of a longer line at a later CR or kept for
                                    // the next call.
                                    isSplited = myHost_bufferDecoding[ptrChr] == 0x0d && ptrChr + 1 < mylenBuffer && myHost_bufferDecoding[ptrChr + 1] == 0x0a && (ptrChr - ptrStartStrParser >= 0xb2);
                                    List<byte> HMS = new List<byte>();
                                    // The packet is prefixed with the reception time as four ints
                                    // from BitConverter (hour, minute, second, millisecond): 16
                                    // bytes in the machine's byte order.
                                    HMS.AddRange(BitConverter.GetBytes(DateTime.Now.Hour));
                                    HMS.AddRange(BitConverter.GetBytes(DateTime.Now.Minute));
                                    HMS.AddRange(BitConverter.GetBytes(DateTime.Now.Second));
                                    HMS.AddRange(BitConverter.GetBytes(DateTime.Now.Millisecond));
                                    Byte[] arrHMS = HMS.ToArray();
                                    if (strTemp.Contains(":TTG7000:SIM:DATA") || strTemp.Contains(":TTG7000:SIMULATION:DATA")
                                        || strTemp.Contains(":TTG:SIM:DATA") || strTemp.Contains(":TTG:SIMULATION:DATA"))
                                    {
                                        // For SIM data, the raw bytes after the first space become
                                        // the payload; if there is no space, FindIndex returns -1
                                        // and the whole line is used.
                                        int ptr = Array.FindIndex(bufferChrParser, b => b == 32);
                                        byte[] bufferTemp = new byte[bufferChrParser.Length - (ptr + 1)];
                                        System.Buffer.BlockCopy(bufferChrParser, ptr + 1, bufferTemp, 0, bufferChrParser.Length - (ptr + 1));
                                        myTMessage.Packet = new byte[bufferTemp.Length + arrHMS.Length];
                                        System.Buffer.BlockCopy(arrHMS, 0, myTMessage.Packet, 0, arrHMS.Length);
                                        System.Buffer.BlockCopy(bufferTemp, 0, myTMessage.Packet, arrHMS.Length, bufferTemp.Length);
                                    }
                                    else
                                    {
                                        string[] fields = strTemp.Split(' ');
                                        // For LIVE data, the second space-separated field is
                                        // converted by mytools.StringToByteArray; a line without a
                                        // space gives an empty payload after the timestamp.
                                        byte[] bufferTemp = fields.Length > 1 ? mytools.StringToByteArray(fields[1]) : new byte[0];
                                        myTMessage.Packet = new byte[bufferTemp.Length + arrHMS.Length];
                                        System.Buffer.BlockCopy(arrHMS, 0, myTMessage.Packet, 0, arrHMS.Length);
                                        System.Buffer.BlockCopy(bufferTemp, 0, myTMessage.Packet, arrHMS.Length, bufferTemp.Length);
                                    }
                                    myTMessage.SyncChr = 0xCC;
                                    myTMessage.SourceChr = 0x07;
                                    // Length counts MessageID, MessageSubID, the packet and the
                                    // checksum, hence packet length plus 3;
                                    // FromKernelToGPIB_SendMessage uses Length to size its frame.
                                    myTMessage.Length = (ushort)(myTMessage.Packet.Length + 3);
                                    myTMessage.MessageID = 0xC2;
                                    myTMessage.MessageSubID = 12;
                                    myTMessage.Checksum = myTMessage.GetChecksum();
                                    isSimData = true;
                                }
                            }
                            // Every line that is not simulation data is consumed at its CR,
                            // whether or not it carries VCOM data.
                            if (!isSimData)
                            {
                                if (VCOMStatus == eRealSimStatus.On)
                                {
                                    if (strTemp.Contains(":TTG7000:VCOM:DATA") || strTemp.Contains(":TTG:VCOM:DATA"))
                                    {
                                        int ptr = Array.FindIndex(bufferChrParser, b => b == 32);
                                        byte[] bufferTemp = new byte[bufferChrParser.Length - (ptr + 1)];
                                        System.Buffer.BlockCopy(bufferChrParser, ptr + 1, bufferTemp, 0, bufferChrParser.Length - (ptr + 1));

                                        string[] fields = strTemp.Split(' ');
                                        // The VCOM payload is the second space-separated field
                                        // converted by mytools.StringToByteArray, with no
                                        // timestamp prefix.
                                        myTMessage.Packet = fields.Length > 1 ? mytools.StringToByteArray(fields[1]) : new byte[0];
                                        myTMessage.SyncChr = 0xCC;
                                        myTMessage.SourceChr = 0x06;
                                        myTMessage.Length = (ushort)(myTMessage.Packet.Length + 3);
                                        myTMessage.MessageID = 0xB0;
                                        myTMessage.MessageSubID = 1;
                                        myTMessage.Checksum = myTMessage.GetChecksum();
                                    }
                                }
                                isSplited = true;
                            }
                            if (isSplited)
                            {
                                // If trimming removed any line feed, the byte after the CR is
                                // skipped too. Example: "\nABC" CR LF gives raw length 4 and
                                // trimmed length 3, so ptrChr moves past the LF. "ABC" CR LF gives
                                // 3 and 3, so the LF starts the next line and is trimmed there.
                                if (Encoding.ASCII.GetString(bufferChrParser, 0, ptrChr - ptrStartStrParser).Length == strTemp.Length)
                                {
                                    ptrStartStrParser = ptrChr + 1;
                                }
                                else
                                {
                                    ptrChr++;
                                    ptrStartStrParser = ptrChr + 1;
                                }
                                // Writes into the shared ring happen between
                                // WaitForUnLockBufferAliens and the clearing of LockedBufferAliens
                                // below; an existing slot object is reused rather than replaced.
                                WaitForUnLockBufferAliens();
                                if (bufferAliens[ptrWrite] == null)
                                {
                                    bufferAliens[ptrWrite] = new TAliens();
                                }
                                if (myTMessage != null)
                                {
                                    // Frames built above (simulation/live or VCOM) are queued as
                                    // TMessage objects with source vHostPort; any other line is
                                    // queued under the caller's source as its text plus raw bytes.
                                    if ((myTMessage.MessageID == 0xC2 && myTMessage.MessageSubID == 12) || (myTMessage.MessageID == 0xB0 && myTMessage.MessageSubID == 1))
                                    {
                                        bufferAliens[ptrWrite].Source = eAliensSources.vHostPort;
                                        bufferAliens[ptrWrite].Action = eAliensActions.Write;
                                        bufferAliens[ptrWrite].Sender = sender;
                                        bufferAliens[ptrWrite].Object = myTMessage;
                                    }
                                    else
                                    {
                                        bufferAliens[ptrWrite].Source = source;
                                        bufferAliens[ptrWrite].Action = eAliensActions.Write;
                                        bufferAliens[ptrWrite].Sender = sender;
                                        bufferAliens[ptrWrite].Object = new object[] { strTemp, bufferChrParser };
                                    }
                                }
                                else
                                {
                                    bufferAliens[ptrWrite].Source = source;
                                    bufferAliens[ptrWrite].Action = eAliensActions.Write;
                                    bufferAliens[ptrWrite].Sender = sender;
                                    bufferAliens[ptrWrite].Object = new object[] { strTemp, bufferChrParser };
                                }
                                // The write index wraps from 16383 to 0, and ptrCircular records
                                // that the ring has wrapped.
                                if (ptrWrite >= 16383)
                                {
                                    ptrWrite = 0;
                                    ptrCircular = true;
                                }
                                else
                                {
                                    ptrWrite++;
                                }
                                // doInterpret is signalled after each queued line, before the lock
                                // flag is cleared.
                                doInterpret.Set();
                                LockedBufferAliens = false;
                            }
                        }
                    }
                    // Bytes after the last consumed line are moved to the front and kept for the
                    // next call. Example: offset 5, 10 new bytes, last line consumed up to index
                    // 12: 3 bytes are kept and the offset becomes 5 + 10 - 12 = 3.
                    if (ptrStartStrParser < mylenBuffer)
                    {
                        bufferLeft = new byte[mylenBuffer - ptrStartStrParser];
                        System.Buffer.BlockCopy(myHost_bufferDecoding, ptrStartStrParser, bufferLeft, 0, mylenBuffer - ptrStartStrParser);
                        myHost_mbufferOffset += bytesRead - ptrStartStrParser;
                        System.Buffer.BlockCopy(bufferLeft, 0, myHost_bufferDecoding, 0, myHost_mbufferOffset);
                    }
                    else
                    {
                        myHost_mbufferOffset = 0;
                    }
                }
            }
            catch (Exception ee)
            {
                // Any exception ends parsing of this chunk without rethrowing; the offset and ring
                // state are left as they were at that point.
                string str = ee.Message;
            }
        }
        #endregion

        #region serialPortUSB_DataReceived(private void)
        /// <summary>
        /// 为硬件执行器的Host端口数据接收，hun初使化的串口，
        /// 当有串口收到数据时激发此函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPortUSB_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads the bytes waiting on the port and hands them to the splitter tagged as
            // USB-port input; lines that are not frames are queued under this source.
            int bytesRead = serialPortUSB.BytesToRead;
            byte[] bufferRead = new Byte[bytesRead];
            serialPortUSB.Read(bufferRead, 0, bytesRead);
            SplitDataReceived(serialPortUSB, eAliensSources.vUSBPort, bufferRead, bufferRead.Length);
        }
        #endregion

        #region serialPortUSB_ErrorReceived(private void)
        /// <summary>
        /// 为硬件执行器的Host端口，hun初使化的串口错误。
        /// 当有串口出现错误时激发此函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPortUSB_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            int ii = 0;
            ii++;
        }
        #endregion

        #region serialPortUSB_PinChanged(private void)
        /// <summary>
        /// 为硬件执行器的Host端口，hun初使化的串口引脚状态。
        /// 当有串口出现引脚状态改变时激发此函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPortUSB_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            // Reports the CTS line state to the UI on each pin change.
            FromKernelToUI_Instruments_USB(serialPortUSB.CtsHolding);
        }
        #endregion

        #region FromKernelToGPIB_SendMessage(public void)
        /// <summary> 
        /// 为硬件执行器的Host端口发送信息
        /// </summary>
        /// <param name="msg"></param>
        public void FromKernelToGPIB_SendMessage(TMessage msg)
        {
            ushort j;
            byte[] buffer;
            // Only one thread at a time builds and assigns a frame inside this block.
            lock (GPIBLock)
            {
                j = 0;
                // The frame is 4 bytes longer than Length: sync, source and the two Length bytes.
                // Example: a 2-byte packet has Length 5, giving 9 bytes: CC, source, 00, 05, ID,
                // SubID, two packet bytes and the checksum.
                buffer = new byte[msg.Length + 4];
                // Only messages whose sync byte is 0xCC are sent; any other message produces no
                // output.
                if (msg.SyncChr == 0xCC)
                {
                    buffer[j++] = msg.SyncChr;
                    buffer[j++] = msg.SourceChr;
                    // Length is written high byte first.
                    buffer[j++] = (byte)((msg.Length & 0xff00) >> 8);
                    buffer[j++] = (byte)((msg.Length & 0x00ff) >> 0);
                    buffer[j++] = msg.MessageID;
                    buffer[j++] = msg.MessageSubID;
                    if (msg.Packet != null && msg.Packet.Length > 0)
                    {
                        System.Buffer.BlockCopy(msg.Packet, 0, buffer, j, msg.Packet.Length);
                        j += (ushort)(msg.Packet.Length);
                    }
                    // j now indexes the last byte, which holds the checksum as stored in msg.
                    buffer[j] = msg.Checksum;

                    StringBuilder str = new StringBuilder();
                    // Each byte becomes two hex digits, uppercased, so the GPIB output has twice
                    // as many characters as the frame has bytes.
                    for (j = 0; j < buffer.Length; j++)
                    {
                        str.Append(Convert.ToString(buffer[j], 16).PadLeft(2, '0'));
                    }
                    myGPIBComm.OutBuffer = str.ToString().ToUpper();
                }
            }
        }
        #endregion

        #region BeginWaitingForTARAReady(public void)
        /// <summary>
        /// 等待TARA准备运行场景参数
        /// </summary>
        public void BeginWaitingForTARAReady()
        {
            // Turns on the TARA indicator, clears WasSentScenarioData and restarts the TARAStandby
            // timer before starting the wait thread. WasSentRequestToSendScenarioData is not reset
            // here, so the DSP request is sent only if that flag is already false. RunWorkerAsync
            // throws InvalidOperationException if the worker is still busy.
            FromKernelToUI_Instruments_HWEXEC_TARA(true);
            WasSentScenarioData = false;
            TARAStandby.Reset();
            TARAStandby.Start();
            backWaitingTARAReady.RunWorkerAsync();
        }

        /// <summary>
        /// Polls every 100 ms. The first poll that finds WasSentRequestToSendScenarioData false
        /// sets it and calls FromKernelToUI_HWEXEC_SendDataToDSP. The loop ends only when more than
        /// 13000 ms have passed since the timer restarted and WasSentScenarioData is true; it has
        /// no other exit.
        /// </summary>
        private void WaitingForTARAReady(BackgroundWorker worker, DoWorkEventArgs e)
        {
            bool b = true;
            while (b)
            {
                Thread.Sleep(100);
                if (!WasSentRequestToSendScenarioData)
                {
                    WasSentRequestToSendScenarioData = true;
                    FromKernelToUI_HWEXEC_SendDataToDSP();
                }
                if ((TARAStandby.ElapsedMilliseconds > 13000) && WasSentScenarioData)
                {
                    b = false;
                }
                else
                {
                    b = true;
                }
            }
        }

        /// <summary>
        /// 等待TARA准备运行场景参数线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backWaitingTARAReady_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            WaitingForTARAReady(worker, e);
        }

        /// <summary>
        /// 等待TARA准备运行场景参数线程结束处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backWaitingTARAReady_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Runs after the wait loop ends. It clears the indicator and timer, then sets the
                // ready flags before calling FromKernelToUI_HWEXEC_RunScenario, so that call
                // already sees the ready state.
                FromKernelToUI_Instruments_HWEXEC_TARA(false);
                TARAStandby.Stop();
                TARAStandby.Reset();

                ReadyToRunScenario = true;
                WriteToChamberFile = false;
                WasStoppedScenario = false;
                ReadyToCreatingParsedDBTable = true;
                FromKernelToUI_HWEXEC_RunScenario();
                // After the scenario is started, updates the GPIB serial-poll status byte with
                // 0x22.
                myGPIBComm.Updateibrsv(0x22);
            }
            catch (Exception ee)
            {
                // A failure in any step skips the remaining steps and is not reported.
                string ss = ee.Message;
            }
        }
        #endregion

        #region BeginCreateHWEXECRFFile(public void)
        /// <summary>
        /// 启用硬件执行器创建读场景线程
        /// </summary>
        public void BeginCreateHWEXECRFFile()
        {
            // RunWorkerAsync throws InvalidOperationException if backCreateRFFile is still
            // running.
            backCreateRFFile.RunWorkerAsync();
        }
        #endregion

        #region HWEXEC_StringFormat(private string)
        /// <summary>
        /// 校正HWEXEC存储数据到DB的格式
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private string HWEXEC_StringFormat(string s)
        {
            string ss = "";
            // Values shorter than 6 characters are padded on the right to 6; values of 6 or more
            // characters get two trailing spaces. Example: "AB" becomes "AB    " and "ABCDEFG"
            // becomes "ABCDEFG  ". A null argument throws.
            if (s.Length < 6)
            {
                ss = s.PadRight(6, ' ');
            }
            else
            {
                ss = s + "  ";
            }
            return ss;
        }
        #endregion
        #endregion
    }
}
