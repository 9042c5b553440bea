/*
 * Runs the form's background jobs and the query replies that go with them. One loop drains a
 * 16384-slot circular packet buffer (bufferDB, read by dbptrRead, filled up to dbptrWrite and
 * woken through dbdoWriter) into myContainer. Other jobs build hex reply frames from a logged
 * interrogation row or a received-data row, wait up to 13 s for DualPort[4] to become nonzero, and
 * poll raw IDs until a stopped scenario goes quiet. Every reply is routed by eSourceChr to a USB
 * serial port, a remote connection or the GPIB status register. For the RF file,
 * BeginCreatingParsedDBTable sets ExportLikeHWReport, the parsed-table job's completion starts
 * BeginCreateHWEXECRFFile, and the RF-file completion then reads and clears that flag.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using TPGEAliens;
using TPGEMessage;
using SoltaVel;
using TPGEDictionary = SoltaVel;
using ListenerClass;
using TPGEUtilities;
using DorbeVan;
using GarneVik;

namespace BrireRex
{
  public partial class frmMain : Form
  {
    /// <summary>
    /// Hands the raising worker and its event args to CreateHWEXECRFFile, so that work runs on the
    /// worker thread.
    /// </summary>
    private void backCreateRFFile_DoWork(object sender, DoWorkEventArgs e)
    {
      // Get the BackgroundWorker that raised this event.
      BackgroundWorker worker = sender as BackgroundWorker;

      // Start the time-consuming operation.
      CreateHWEXECRFFile(worker, e);
    }

    /// <summary>
    /// In normal mode this marks the file as ready to send. When the run was started as a hardware
    /// report (a non-empty path given to BeginCreatingParsedDBTable), it signals the UI instead and
    /// clears the flag, so the next run defaults to normal mode.
    /// </summary>
    private void backCreateRFFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (!ExportLikeHWReport)
      {
        ReadyToSendFile = true;
      }
      else 
      {
        FromKernelToUI_Receiver_EndOfHWReport();
        ExportLikeHWReport = false;
      }
    }






    /// <summary>
    /// packet[0] selects the datagram type, and the remaining Length-1 bytes are copied into data
    /// for the container, so packet must hold at least one byte. Types other than the three handled
    /// here are ignored. Squitter and extended packets are stored and counted only while FIFOMask
    /// is nonzero; ATE packets are stored regardless of FIFOMask and are not counted.
    /// </summary>
    public void WriteToDB(byte[] packet)
    {
      byte[] data = new byte[packet.Length - 1];

      switch (packet[0])
      {
        case (byte)DataGramType.SQUITTER:
          if (packet[0] > 0)
          {
            if (FIFOMask != 0)
            {
              // rcvrcount sums the first payload byte while counterrcvd counts packets. Two
              // squitters whose packet[1] values are 3 and 5 add 8 and 2 respectively.
              rcvrcount = rcvrcount + packet[1];
              counterrcvd = counterrcvd + 1;

              System.Buffer.BlockCopy(packet, 1, data, 0, packet.Length - 1);
              
              myContainer.AddRcvdSquitter(data);
            }
          }
          break;

        case (byte)DataGramType.EXTENDED:
          if (packet[0] > 0)
          {
            if (FIFOMask != 0)
            {
              rcvrcount = rcvrcount + packet[1];
              counterrcvd = counterrcvd + 1;

              System.Buffer.BlockCopy(packet, 1, data, 0, packet.Length - 1);

              myContainer.AddRcvdUAT(data);
            }
          }
          break;

        // Payload byte 0 holds the number of 10-byte ATE frames that follow. Frame i starts at
        // data[1 + i*10], so a count of 2 reads bytes 1-10 and 11-20.
        case (byte)DataGramType.MULTIPLE_ATES:
          
          System.Buffer.BlockCopy(packet, 1, data, 0, packet.Length - 1);

          if (data[0] > 0)
          {
            // The same 10-byte array is refilled for each frame before each AddATEFrame call.
            byte[] frame2 = new byte[1 * 10];

            for (int i = 0; i < data[0]; i++) 
            {
              System.Buffer.BlockCopy(data, 1 + (i * 10), frame2, 0, 1 * 10);
              myContainer.AddATEFrame(frame2);
            }
          }
          break;
      }
    }


    /// <summary>
    /// Starts the consumer loop. BackgroundWorker.RunWorkerAsync throws InvalidOperationException
    /// if the writer is already running, so this must be called only once per run.
    /// </summary>
    private void BeginDBWriter()
    {
      backDBWriter.RunWorkerAsync();
    }


    /// <summary>
    /// Works as the consumer side of the circular buffer. It stores one entry per pass while the
    /// read pointer trails the write pointer, and blocks on dbdoWriter once it has caught up.
    /// Cancellation is checked only after a store or after WaitOne returns, so a blocked writer
    /// stops only after its next signal.
    /// </summary>
    private void WritingToDB(BackgroundWorker worker, DoWorkEventArgs e)
    {
      try
      {
        while (!e.Cancel)
        {
          if ((dbptrRead != dbptrWrite) && (dbptrRead < 16384))
          {
            WriteToDB((byte[])bufferDB[dbptrRead]);

            // Slot 16383 is the last one. Reading it wraps the pointer to 0 and clears
            // dbptrCircular.
            if (dbptrRead < 16383) { dbptrRead++; }
            else { dbptrRead = 0; dbptrCircular = false; }
          }
          else
          {
            dbdoWriter.WaitOne();
            if (dbptrRead >= 16384) { dbptrRead = 0; }
          }

          if (worker.CancellationPending)
          { e.Cancel = true; }
        }
      }
      catch (Exception ex)
      {
        // Any exception ends the loop for good. The writer does not restart itself; the error is
        // only shown on the tray indicator.
        ShowErrorIndicator(cmdTray, "DB Writer - " + ex.Message, "Commands Failed", true);
      }
    }

    private void backDBWriter_DoWork(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker worker = sender as BackgroundWorker;
      // Start the time-consuming operation.
      WritingToDB(worker, e);
    }

    private void backDBWriter_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {}






    /// <summary>
    /// A request that arrives while the worker is missing or busy is dropped and gets no reply. The
    /// argument list is positional, [sender, source, msgreference], and both the worker and the
    /// completion handler read it by index.
    /// </summary>
    public void BeginCreateDLBuffer(object sender, eSourceChr source, byte msgreference)
    {
      if ((backCreateDLBuffer != null) && (!backCreateDLBuffer.IsBusy))
      {
        ArrayList args = new ArrayList();
        args.Add(sender);
        args.Add(source);
        args.Add(msgreference);

        // Start the asynchronous operation.
        backCreateDLBuffer.RunWorkerAsync(args);
      }
    }



    /// <summary>
    /// Packs only the first row of DTInterrDataLog into a 32-byte frame. The layout is: bytes 0-1
    /// time count, byte 2 address flags, byte 3 mode flag, bytes 4-6 pressure, byte 7 pressure low
    /// byte, byte 8 reply flags, and the aircraft address from byte 10. The frame is returned as 64
    /// uppercase hex characters. An empty table yields an empty answer, which becomes "#" in the
    /// completion handler.
    /// </summary>
    private void CreateDLBuffer(BackgroundWorker worker, DoWorkEventArgs e)
    {
      ArrayList margs = new ArrayList();
      byte[] frame = new byte[32];
      byte[] data;
      string answer = "";
      byte[] AircraftAddress;
      short RGSChannel;
      short CAChannel;
      byte[] asframe = new byte[7];

      DataTable DTData = DTInterrDataLog;

      int row = 0;

      if (DTData.Rows.Count > 0)
      {
        senddlbufferrwaid = Convert.ToInt32(DTData.Rows[row][0]);

        RGSChannel = Convert.ToInt16(DTData.Rows[row][12]);
        short tmp;
        // ch is 0 unless RGSChannel is 56, in which case it is 56. It offsets the decode field
        // numbers below, so channel 56 reads fields 70 and 89 instead of 14 and 33.
        if (RGSChannel != 56) { tmp = 0; } else { tmp = RGSChannel; }
        byte ch = (byte)tmp;

        int dataid = Convert.ToInt32(DTData.Rows[row][3]);

        CAChannel = Convert.ToByte(DTData.Rows[row][2]);
        byte transpondermode = Convert.ToByte(DTData.Rows[row][1]);
        AircraftAddress = (byte[])DTData.Rows[row][11];
        // Column 7 holds hex text and is trimmed before parsing, so " 1A2B " gives 0x1A2B (6699).
        int pressure = Convert.ToInt32(DTData.Rows[row][7].ToString().Trim(), 16);
        senddlbuffertime = Convert.ToInt32(DTData.Rows[row][5]);        
        short antena = (Convert.ToInt16(DTData.Rows[row][9]));
        short quadrant = (Convert.ToInt16((DTData.Rows[row][8])));


        // The time value is divided by 1000 and multiplied by 20, then truncated to short. For
        // example, 2500 becomes 50.
        short cntr = (short)((double)senddlbuffertime / 1000 * 20); 

        //162.3.2 and 162.3.3 ATE content
        data = BitConverter.GetBytes(cntr);

        // BitConverter follows machine byte order. On a little-endian machine, 50 gives
        // frame[0]=0x32 and frame[1]=0x00.
        System.Buffer.BlockCopy(data, 0, frame, 0, 2);
        //162.3.4 ADDRESS PARAMETERS
        byte result = 0b11111111;
        byte mask = 0b10000000;

        result &= (byte)~mask;            //Bit 7       
        mask = 0b01000000;
        switch (transpondermode)
        {
          case (byte)TPGEDictionary.RegisterK4.RFTransponderMode.ModeC: { result &= (byte)~mask; result |= mask; break; }
          case (byte)TPGEDictionary.RegisterK4.RFTransponderMode.ModeS: { result &= (byte)~mask; break; }
        }
        mask = 0b00100000;
        if (RGSChannel == 56) { result &= (byte)~mask; } else { result &= (byte)~mask; result |= mask; }
        mask = 0b00010000;
        result &= (byte)~mask; result |= mask;
        mask = 0b00001000;
        if (mytools.IsS1Present(transpondermode)) { result &= (byte)~mask; result |= mask; } else { result &= (byte)~mask; }
        mask = 0b00000100;
        if (mytools.IsModeAType(transpondermode)) { result &= (byte)~mask; result |= mask; } else { result &= (byte)~mask; }
        mask = 0b00000010;
        if (antena == 1) { result &= (byte)~mask; result |= mask; } else { result &= (byte)~mask; }
        mask = 0b00000001;
        result &= (byte)~mask; result |= 0b00000001;

        frame[2] = result;

        // frame[3] is 0x01 for ModeC and 0x00 for ModeS. Any other mode keeps bit 0 from the
        // all-ones start and also gives 0x01.
        result = 0b11111111;
        mask = 0b10000000;
        result &= (byte)~mask;
        mask = 0b01111110;
        result &= (byte)~mask;
        mask = 0b00000001;
        switch (transpondermode)
        {
          case (byte)TPGEDictionary.RegisterK4.RFTransponderMode.ModeC: { result &= (byte)~mask; result |= mask; break; }
          case (byte)TPGEDictionary.RegisterK4.RFTransponderMode.ModeS: { result &= (byte)~mask; break; }
        }
        frame[3] = result;
        
        // Taking bytes 2, 1, 0 of the little-endian int writes its low three bytes in big-endian
        // order. 0x1A2B is stored as 00 1A 2B.
        data = BitConverter.GetBytes(pressure);
        frame[4] = data[2];
        frame[5] = data[1];
        frame[6] = data[0];

        // Both known modes store the low pressure byte, so 0x1A2B gives 0x2B. Any other mode
        // leaves frame[7] at 0.
        switch (transpondermode)
        {
          case (byte)TPGEDictionary.RegisterK4.RFTransponderMode.ModeC:
            {
              frame[7] = (byte)(pressure & 0xff);
              break;
            }
          case (byte)TPGEDictionary.RegisterK4.RFTransponderMode.ModeS:
            {
              frame[7] = (byte)pressure;
              break;
            }
        }        

        // frame[8] again starts as all ones. Bit 7 is cleared for ModeC and set for ModeS. Bit 6
        // marks antenna 1, and bit 5 is cleared only for quadrant 4. Bits 4-3 map quadrant 0 to
        // 00, 3 to 01, 1 to 10 and 2 to 11; any other quadrant keeps 11.
        result = 0b11111111;
        mask = 0b10000000;
        switch (transpondermode) 
        {
          case (byte)TPGEDictionary.RegisterK4.RFTransponderMode.ModeC:
            { result &= (byte)~mask; break; }
          case (byte)TPGEDictionary.RegisterK4.RFTransponderMode.ModeS:
            { result &= (byte)~mask; result |= mask; break; }
        }
        mask = 0b01000000;
        if (antena == 1) { result &= (byte)~mask; result |= mask; } else { result &= (byte)~mask; }
        mask = 0b00100000;
        if (quadrant == 4) { result &= (byte)~mask; } else { result &= (byte)~mask; result |= mask; }
        mask = 0b00011000;
        switch (quadrant)
        {
          case 0: { result &= (byte)~mask; break; }
          case 3: { result &= (byte)~mask; result |= 0b00001000; break; }
          case 1: { result &= (byte)~mask; result |= 0b00010000; break; }
          case 2: { result &= (byte)~mask; result |= 0b00011000; break; }
        }
        mask = 0b00000110;
        // The format type defaults to 7. It stays 7 for ModeS, for any ModeC downlink format not
        // listed, and for any DF16 decode value other than 48-50.
        byte formattype = 7;           
        byte df = Convert.ToByte(DTData.Rows[row][6]);
        switch (transpondermode)
        {
          case (byte)TPGEDictionary.RegisterK4.RFTransponderMode.ModeC:
            {
              switch (df)
              {
                case (byte)RGS2000.SSRModeS.DF0:
                  // For DF0, the address is placed in the second half of a 14-byte buffer before
                  // field 14+ch is decoded. A decoded value of zero gives type 3; anything else
                  // gives type 1.
                  asframe = new byte[14];
                  System.Buffer.BlockCopy(AircraftAddress, 0, asframe, 7, 7);
                  if (myContainer.GetDecodeFieldValue(dataid, 14 + ch, asframe) == 0)
                    { formattype = 3; } 
                  else
                    { formattype = 1; }
                  break;
                case (byte)RGS2000.SSRModeS.DF16:
                  short ecinfo = (short)myContainer.GetDecodeFieldValue(dataid, 33 + ch, AircraftAddress);
                  switch (ecinfo)
                  {
                    case 48: { formattype = 5; break; }
                    case 49: { formattype = 3; break; }
                    case 50: { formattype = 3; break; }  
                  }
                  break;
                case (byte)RGS2000.SSRModeS.DF20:
                  formattype = 3;
                  break;
              }
            }
            break;
          case (byte)TPGEDictionary.RegisterK4.RFTransponderMode.ModeS:
            { formattype = 7; break; }
        }
        // formattype is ORed in without a shift, and bit 0 is cleared afterwards. As a result,
        // type 3 leaves 0b010 in the low three bits and type 7 leaves 0b110.
        result &= (byte)~mask; result |= formattype;
        mask = 0b00000001;
        result &= (byte)~mask;
        frame[8] = result;
        // The address is copied from byte 10, so it must fit in the 22 remaining bytes. Byte 9
        // stays 0.
        System.Buffer.BlockCopy(AircraftAddress, 0, frame, 10, AircraftAddress.Length);


        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < frame.Length; i++)
        {
          sb.Append(Convert.ToString(frame[i], 16).PadLeft(2, '0'));
        }
        answer = sb.ToString().ToUpper();
      }

      // Clearing the table after every build, whether or not a row was found, means each logged
      // row answers exactly one request.
      DTInterrDataLog.Clear();

      // The result is laid out as [sender, source, reference, answer]. The completion handler
      // reads the answer at index 3.
      margs.Add(((ArrayList)e.Argument)[0]);
      margs.Add(((ArrayList)e.Argument)[1]);
      margs.Add(((ArrayList)e.Argument)[2]);
      margs.Add(answer);
      e.Result = margs;
    }


    private void backCreateDLBuffer_DoWork(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker worker = sender as BackgroundWorker;
      try
      {
        CreateDLBuffer(worker, e);
      }
      catch
      {
        // An empty answer makes the completion handler reply "#". The log table may not exist.
        if (DTInterrDataLog != null) DTInterrDataLog.Clear();
        // Copying the incoming argument list keeps the same index layout, so the completion
        // handler can treat a failure like any other result.
        ArrayList margs = new ArrayList((ArrayList)e.Argument);
        margs.Add("");
        e.Result = margs;
      }
    }

    /// <summary>
    /// An empty answer is replaced by "#". USB and remote sources get an ACK message on their own
    /// channel, while GPIB answers are turned into status register bits using the reference byte.
    /// Any other source value gets no reply.
    /// </summary>
    private void backCreateDLBuffer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {     
      string answer = "#";

      if (((string)((ArrayList)e.Result)[3]).Length > 0) 
      { answer = (string)((ArrayList)e.Result)[3]; }

      switch ((eSourceChr)(((ArrayList)e.Result)[1]))
      {
        case eSourceChr.USB: { FromKernelToUSB_ACK_Message((SerialPort)(((ArrayList)e.Result)[0]), answer); break; }
        case eSourceChr.REMOTE: { FromKernelToExtAPI_ACK_Message((UserConnection)(((ArrayList)e.Result)[0]), answer); break; }
        case eSourceChr.GPIB: { SetStatusRegisterByAnswer(answer, (byte)(((ArrayList)e.Result)[2])); break; }
      }
    }


    public void BeginWaitingACT(object sender, eSourceChr source)
    {
      // A request is dropped without any reply while a previous wait is still running.
      if (backWaitingACT.IsBusy) { return; }

      ArrayList args = new ArrayList();
      args.Add(sender);
      args.Add(source);

      // Restarting the stopwatch here makes the 13-second timeout count from this request, not
      // from an earlier one.
      TARAStandby.Reset();
      TARAStandby.Start();

      // Start the asynchronous operation.
      backWaitingACT.RunWorkerAsync(args);
    }

    /// <summary>
    /// Polls every 10 ms until DualPort[4] is nonzero or more than 13000 ms have passed, so the
    /// wait is bounded at roughly 13 s. Worker cancellation is not checked. The arguments pass
    /// through unchanged as the result.
    /// </summary>
    private void WaitingForACTReady(BackgroundWorker worker, DoWorkEventArgs e)
    {
      bool waitingforACT = true;

      while (waitingforACT)
      {
        if (TARAStandby.ElapsedMilliseconds > 13000) { waitingforACT = false; }
        if (DualPort[4] > 0) { waitingforACT = false; }        
        Thread.Sleep(10);
      }

      e.Result = e.Argument;
    }

    private void backWaitingACT_DoWork(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker worker = sender as BackgroundWorker;
      WaitingForACTReady(worker, e);
    }

    /// <summary>
    /// DualPort[4] is read at completion time and formatted as four uppercase hex digits, so 0x2A
    /// is sent as "002A". If the wait timed out with the value still at 0, the reply is "0000".
    /// </summary>
    private void backWaitingACT_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {      
      switch ((eSourceChr)(((ArrayList)e.Result)[1]))
      {
        case eSourceChr.USB: { FromKernelToUSB_Scenario_Runtime((SerialPort)((ArrayList)e.Result)[0], Encoding.ASCII.GetBytes(Convert.ToString(DualPort[4], 16).ToUpper().PadLeft(4, '0'))); break; }
        case eSourceChr.REMOTE: { FromKernelToExtAPI_Scenario_Runtime((UserConnection)((ArrayList)e.Result)[0], Convert.ToString(DualPort[4], 16).ToUpper().PadLeft(4, '0')); break; }
        case eSourceChr.GPIB: { myGPIBComm.OutBuffer = Convert.ToString(DualPort[4], 16).ToUpper().PadLeft(4, '0'); break; }
      }
    }



    /// <summary>
    /// Defaults are ws 0, quad 0 and antenna 1. They are overwritten only when the first row's
    /// column 0 equals 1, and each column falls back to its own default if it fails to parse. A row
    /// of [1, "2", "5", "3"] gives antenna 2, ws 5 and quad 3.
    /// </summary>
    private void GetWSQuad(ref int ws, ref byte quad, ref byte antenna)
    {      
        ws      = 0;
        quad    = 0;
        antenna = 1;

        DataTable DTData = myContainer.GetWSGroup();

        if (DTData.Rows.Count > 0)
        {
            if ((int)DTData.Rows[0][0] == 1)
            {
                int result = 0;
                ws = int.TryParse(DTData.Rows[0][2].ToString(), out result) ? result : 0;
                quad = int.TryParse(DTData.Rows[0][3].ToString(), out result) ? (byte)result : (byte)0;
                antenna = int.TryParse(DTData.Rows[0][1].ToString(), out result) ? (byte)result : (byte)1;
            }
        }  
    }

    /// <summary>
    /// Replies synchronously to a memory read. Segment and offset are parsed as hex, and only
    /// segment 0x7000 with offset 0x0087 or 0x03E9 produces a memory line; every other case,
    /// including parse failures, replies "?". The line echoes the parser's original segment and
    /// offset strings.
    /// </summary>
    public void BeginReadMemory(object sender, eSourceChr source, byte reference)
    {
      short segment = 0;
      short offset = 0;

      int ws = 0;
      byte quad = 0;
      byte antenna = 1;

      StringBuilder sb = new StringBuilder();

      if ((short.TryParse(myRGS2000Parser.mem_segment, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out segment)))
      {
        if ((segment == 0x7000))
        {
          if (
            ((short.TryParse(myRGS2000Parser.mem_offset, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out offset))))
          {
            switch (offset)
            {
              //SS ACTIVE FILE - FIRST 7 BYTES
              case 0x0087:
                GetWSQuad(ref ws, ref quad, ref antenna);
                sb.Append("M ");
                sb.Append(myRGS2000Parser.mem_segment);
                sb.Append(":");
                sb.Append(myRGS2000Parser.mem_offset);
                sb.Append(" ");
                // ws is written as two uppercase hex digits before the fixed bytes. For example,
                // ws 10 with strings "7000" and "0087" gives "M 7000:0087 0A61616161616161
                // .aaaaaaa".
                sb.Append(ws.ToString("X2"));
                sb.Append("61616161616161");
                sb.Append(" .aaaaaaa");  
              break;

              //SS INFORMATIONAL COMMAND
              case 0x03E9:
                GetWSQuad(ref ws, ref quad, ref antenna);
                sb.Append("M ");
                sb.Append(myRGS2000Parser.mem_segment);
                sb.Append(":");
                sb.Append(myRGS2000Parser.mem_offset);
                sb.Append(" ");
                sb.Append("0");
                // A leading "0" followed by the quadrant code returned by GetRGSReplyQuadrant
                // forms the first part of the reply data.
                sb.Append(mytools.GetRGSReplyQuadrant(quad).ToString());
                sb.Append("00000000AA5556");
                sb.Append(" ......UV");
                break;

              default:
                sb.Append("?");
                break;
            }
          }
          else { sb.Append("?"); }
        }
        else { sb.Append("?"); }
      }
      else { sb.Append("?"); }

      switch (source)
      {
        case eSourceChr.USB: { FromKernelToUSB_ACK_Message((SerialPort)sender, sb.ToString()); break; }
        case eSourceChr.GPIB: { SetStatusRegisterByAnswer(sb.ToString(), reference); break; }
        case eSourceChr.REMOTE: { FromKernelToExtAPI_ACK_Message((UserConnection)sender, sb.ToString()); break; }
      }
    }

    /// <summary>
    /// Reads column 0 of rows 0-9 in the order 0,1,2,3,8,4,5,6,7,9, so row 8 appears in fifth
    /// place. A cell that does not parse counts as 0. Any non-empty table must hold at least ten
    /// rows, or the row indexer throws. An empty table replies with ten "#" fields.
    /// </summary>
    public void RcvrMsgTypeCount(object sender, eSourceChr source, byte reference)
    {
      int msgtype = 0;
      
      StringBuilder sb = new StringBuilder();
      DataTable DTData = myContainer.GetMsgTypeCnts();

      if (DTData.Rows.Count > 0)
      {
        sb.Append(int.TryParse(DTData.Rows[0][0].ToString(), out msgtype) ? msgtype : 0);
        sb.Append(",");
        sb.Append(int.TryParse(DTData.Rows[1][0].ToString(), out msgtype) ? msgtype : 0);
        sb.Append(",");
        sb.Append(int.TryParse(DTData.Rows[2][0].ToString(), out msgtype) ? msgtype : 0);
        sb.Append(",");
        sb.Append(int.TryParse(DTData.Rows[3][0].ToString(), out msgtype) ? msgtype : 0);
        sb.Append(",");
        sb.Append(int.TryParse(DTData.Rows[8][0].ToString(), out msgtype) ? msgtype : 0);
        sb.Append(",");
        sb.Append(int.TryParse(DTData.Rows[4][0].ToString(), out msgtype) ? msgtype : 0);
        sb.Append(",");
        sb.Append(int.TryParse(DTData.Rows[5][0].ToString(), out msgtype) ? msgtype : 0);
        sb.Append(",");
        sb.Append(int.TryParse(DTData.Rows[6][0].ToString(), out msgtype) ? msgtype : 0);
        sb.Append(",");
        sb.Append(int.TryParse(DTData.Rows[7][0].ToString(), out msgtype) ? msgtype : 0);
        sb.Append(",");
        sb.Append(int.TryParse(DTData.Rows[9][0].ToString(), out msgtype) ? msgtype : 0);
      }
      else
      {
        sb.Append("#");
        sb.Append(",");
        sb.Append("#");
        sb.Append(",");
        sb.Append("#");
        sb.Append(",");
        sb.Append("#");
        sb.Append(",");
        sb.Append("#");
        sb.Append(",");
        sb.Append("#");
        sb.Append(",");
        sb.Append("#");
        sb.Append(",");
        sb.Append("#");
        sb.Append(",");
        sb.Append("#");
        sb.Append(",");
        sb.Append("#");
      }

      switch (source)
      {
        case eSourceChr.USB: { FromKernelToUSB_ACK_Message((SerialPort)sender, sb.ToString()); break; }
        case eSourceChr.GPIB: { SetStatusRegisterByAnswer(sb.ToString(), reference); break; }
        case eSourceChr.REMOTE: { FromKernelToExtAPI_ACK_Message((UserConnection)sender, sb.ToString()); break; }
      }
    }



    
    /// <summary>
    /// There is no IsBusy check here. Calling this while the worker is still running makes
    /// RunWorkerAsync throw InvalidOperationException.
    /// </summary>
    public void BeginCreateTTGDLBuffer(object sender, eSourceChr source, byte reference)
    {
      ArrayList args = new ArrayList();
      args.Add(sender);
      args.Add(source);
      args.Add(reference);

      // Start the asynchronous operation.
      backCreateTTGDLBuffer.RunWorkerAsync(args);
    }


    /// <summary>
    /// Fetches a received-data row using the stored squitter and raw id cursors. It saves that
    /// row's ids and adds one to the squitter id so the next call moves on. The result is a 25-byte
    /// frame returned as 50 hex characters. A missing row or any exception yields "EMPTY", so this
    /// answer is never empty and the completion handler never substitutes "#".
    /// </summary>
    private void CreateTTGDLBuffer(BackgroundWorker worker, DoWorkEventArgs e)
    {
      ArrayList margs = new ArrayList();
      byte[] frame2 = new byte[25];
      string answer = "EMPTY";

      try 
      {
        DataTable DTData = myContainer.GetReceivedDataLog(sendttgdlbuffersquitterid, sendttgdlbufferrawid);

        int row = 0;

        if (DTData.Rows.Count > 0)
        {
          sendttgdlbuffersquitterid = Convert.ToInt32(DTData.Rows[row][0]);
          sendttgdlbufferrawid = Convert.ToInt32(DTData.Rows[row][1]);
                    
          sendttgdlbuffersquitterid = sendttgdlbuffersquitterid + 1; 
          
          frame2[0] = Convert.ToByte(DTData.Rows[row][2]);
          byte[] bitstream = (byte[])DTData.Rows[row][3];


          // icaoaddress is built from a leading zero and the first three bitstream bytes. The
          // shifts below pick bits from it; for example, 0xABCDEF gives (>>20)&7 = 2 and
          // (>>16)&0x80 = 0x80.
          int icaoaddress = mytools.GetInt32Value(new byte[] { 0, bitstream[0], bitstream[1], bitstream[2] }); 

          switch (frame2[0])
          {
            case (byte)DataGramType.SSR_Short:
            case (byte)DataGramType.SSR_Long_UPL:
            case (byte)DataGramType.MULTIPLE_ATES:
            case (byte)DataGramType.EXTENDED:
            case (byte)DataGramType.SSR_Long_UPL_SUPl:
            case (byte)DataGramType.SSR_Long:
              {
                // The whole bitstream is copied from byte 1, so it must fit in 24 bytes. This copy
                // runs before the writes to bytes 15-24, which overwrite any bitstream bytes that
                // land there.
                System.Buffer.BlockCopy(bitstream, 0, frame2, 1, bitstream.Length);
                break;
              }
            case (byte)DataGramType.SQUITTER:
              {
                // For a squitter with address 0xABCDEF, byte 2 gets (0xABCDEF/256)&0xFF = 0xCD and
                // byte 3 gets 2.
                frame2[1] = (byte)(bitstream[0] & 0xf);
                frame2[2] = (byte)((icaoaddress / 256) & 0xff);
                frame2[3] = (byte)((icaoaddress >> 20) & 0x7);
                break;
              }
            case (byte)DataGramType.SSR_Short_UPL_SUPl:
              {
                // This takes bits 19-16, so 0xABCDEF gives 0xB.
                frame2[1] = (byte)((icaoaddress >> 16) & 0xf);
                break;
              }
          }


          switch (frame2[0])
          {
            case (byte)DataGramType.EXTENDED: 
              {
                // Keeps bits 6-4 of the first byte in column 4. SSR_Long shifts left by 4 first,
                // so its bits 2-0 move up and 0x05 becomes 0x50.
                frame2[15] = (byte)(Convert.ToByte(((byte[])DTData.Rows[row][4])[0]) & 0x70);
                break;
              }
            case (byte)DataGramType.SSR_Long:
              {
                frame2[15] = (byte)((Convert.ToByte(((byte[])DTData.Rows[row][4])[0]) << 4) & 0x70);
                break;
              }
            case (byte)DataGramType.SSR_Short:
            case (byte)DataGramType.MULTIPLE_ATES:
              {
                frame2[15] = (byte)(Convert.ToByte(((byte[])DTData.Rows[row][4])[0]) & 0x80);
                break;
              }
            case (byte)DataGramType.SSR_Long_UPL:
              {
                // Moves bit 23 of the address to bit 7.
                frame2[15] = (byte)(((icaoaddress >> 23) & 0x1) << 7);
                break;
              }
            case (byte)DataGramType.SQUITTER:
              {
                frame2[15] = (byte)((icaoaddress >> 16) & 0x80);
                break;
              }
            case (byte)DataGramType.SSR_Long_UPL_SUPl:
            case (byte)DataGramType.SSR_Short_UPL_SUPl:
              {
                // Bits 22-20 are brought down by dividing by 2^20, then shifted to bits 6-4. For
                // 0xABCDEF, 0x200000/0x100000 = 2, which gives 0x20.
                frame2[15] = (byte)(((icaoaddress & 0b00000000011100000000000000000000) / 0b00000000000100000000000000000000 & 0xf) << 4);
                break;
              }
          }



          // 161.3.5.1 BITSTREAM - COPY THE VALUE TO BYTE 16 (TRASPONDER ID) PRESENT AT TX OUTPUT
          bitstream = (byte[])DTData.Rows[row][5];

          switch (frame2[0])
          {
            case (byte)DataGramType.SSR_Short:
            case (byte)DataGramType.MULTIPLE_ATES:
            case (byte)DataGramType.EXTENDED:
            case (byte)DataGramType.SSR_Long:
              {
                // Bytes 16-18 are filled from column 5 only for these four types; all other types
                // leave them 0.
                System.Buffer.BlockCopy(bitstream, 0, frame2, 16, 3);
                break;
              }
          }

          //161.3.4.1 SCENARIO ID
          bitstream = (byte[])DTData.Rows[row][6];

          // Column 6 must hold at least six bytes. A shorter value throws, and the frame is
          // answered as "EMPTY".
          System.Buffer.BlockCopy(bitstream, 0, frame2, 19, 6);

          StringBuilder sb = new StringBuilder();
          for (int i = 0; i < frame2.Length; i++)
          {
            sb.Append(Convert.ToString(frame2[i], 16).PadLeft(2, '0'));
          }
          answer = sb.ToString().ToUpper();
        }
      }
      catch
      { answer = "EMPTY"; }  
      finally
      {
        // Running in finally means the [sender, source, reference, answer] layout is built even
        // after an exception.
        margs.Add(((ArrayList)e.Argument)[0]);
        margs.Add(((ArrayList)e.Argument)[1]);
        margs.Add(((ArrayList)e.Argument)[2]);
        margs.Add(answer);
        e.Result = margs;
      }      
    }


    private void backCreateTTGDLBuffer_DoWork(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker worker = sender as BackgroundWorker;
      // Start the time-consuming operation.
      CreateTTGDLBuffer(worker, e);
    }

    private void backCreateTTGDLBuffer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      string answer = "#";

      if (((string)((ArrayList)e.Result)[3]).Length > 0) 
      { answer = (string)((ArrayList)e.Result)[3]; }

      switch ((eSourceChr)(((ArrayList)e.Result)[1]))
      {
        case (eSourceChr.USB): { FromKernelToUSB_ACK_Message((SerialPort)(((ArrayList)e.Result)[0]), answer); break; }
        case (eSourceChr.GPIB): { SetStatusRegisterByAnswer(answer, (byte)(((ArrayList)e.Result)[2])); break; }
        case (eSourceChr.REMOTE): { FromKernelToExtAPI_ACK_Message((UserConnection)(((ArrayList)e.Result)[0]), answer); break; }
      }
    }



    /// <summary>
    /// An empty path writes rf_log.txt in the startup folder in normal mode. A non-empty path turns
    /// on hardware-report export to that path and notifies the UI before the worker starts.
    /// ExportLikeHWReport is later read by both completion handlers.
    /// </summary>
    public void BeginCreatingParsedDBTable(string pathname)
    {
      ReadyToCreatingParsedDBTable = false;

      ExportLikeHWReport = pathname.Length > 0;

      RFFilePathName = ExportLikeHWReport ? pathname : Application.StartupPath + "\\rf_log.txt";

      if (ExportLikeHWReport) { FromKernelToUI_Instruments_HWEXEC_File(true); }
      backCreateDBParsedTable.RunWorkerAsync();
    }

    /// <summary>
    /// The connection opened here is closed by the completion handler. The loop polls GetLastRawID
    /// once a second, passing the previous id. It ends only when WasStoppedScenario is set and the
    /// id did not grow during the last second; for example, 120 followed by 120 after a stop ends
    /// the loop. Worker cancellation is not checked.
    /// </summary>
    private void DoCreatingParsedDBTable(BackgroundWorker worker, DoWorkEventArgs e)
    {
      int lastrawid = 0;
      int lastrawidbyename = 0;
      
      myContainer.OpenConnection();      

      while (!e.Cancel)
      {
        lastrawidbyename = lastrawid;
        lastrawid = myContainer.GetLastRawID(lastrawid);


        Thread.Sleep(1000);

        if (WasStoppedScenario && ((lastrawid - lastrawidbyename) <= 0)) 
        { e.Cancel = true; }
      }
    }

    private void backCreateDBParsedTable_DoWork(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker worker = sender as BackgroundWorker;
      DoCreatingParsedDBTable(worker, e);
    }

    /// <summary>
    /// When a scenario was stopped, this starts RF file creation once for each of the two flags
    /// that is set. Resetting WasStoppedScenario prepares the next run.
    /// </summary>
    private void backCreateDBParsedTable_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      myContainer.CloseConnection();

      if (WasStoppedScenario)
      {
        if (HWEXECWaitingForEndRFLog)
        { 
          BeginCreateHWEXECRFFile(); 
          HWEXECWaitingForEndRFLog = false;
        }
        if (ExportLikeHWReport) { BeginCreateHWEXECRFFile(); }
      }

      WasStoppedScenario = false;
    }

    /// <summary>
    /// Packs an intruder record. Bytes 0-3 hold the int key in machine order. Bytes 4-5 and 12-13
    /// hold items 3 and 5 as reversed int16, which is big-endian on a little-endian machine. Bytes
    /// 6-11 hold the callsign padded to six characters, with only the first six copied. Byte 14 is
    /// item 7 and bytes 15-42 are seven floats. Bytes 43-44 are items 14 and 1, bytes 45-46 give
    /// the two string lengths (cast to byte), and the two ASCII strings follow from byte 47. Float
    /// items must be boxed floats, or the unboxing cast throws.
    /// </summary>
    public void FromKernelToDB_RTCA317_IntruderContent(ArrayList icollection)
    {
      byte[] pressalt_info   = Encoding.ASCII.GetBytes(icollection[0].ToString());
      byte[] bitstream_info  = Encoding.ASCII.GetBytes(icollection[6].ToString());
    
      byte[] data = new byte[pressalt_info.Length + bitstream_info.Length + 47];
    
      int aa        = Convert.ToInt32(icollection[2]);
    
      System.Buffer.BlockCopy(BitConverter.GetBytes(aa), 0, data, 0, 4);
    
      byte[] tiu = BitConverter.GetBytes(Convert.ToInt16(icollection[3]));
      Array.Reverse(tiu);
      System.Buffer.BlockCopy(tiu, 0, data, 4, 2);
    
      byte[] callsign = Encoding.ASCII.GetBytes(icollection[4].ToString().PadRight(6, ' '));
      System.Buffer.BlockCopy(callsign, 0, data, 6, 6);
    
      tiu = BitConverter.GetBytes(Convert.ToInt16(icollection[5]));
      Array.Reverse(tiu);
      System.Buffer.BlockCopy(tiu, 0, data, 12, 2);
    
      data[14] = Convert.ToByte(icollection[7]);
    
      System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[8]), 0, data, 15, 4);
      System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[9]), 0, data, 19, 4);
      System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[10]), 0, data, 23, 4);
      System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[11]), 0, data, 27, 4);
      System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[12]), 0, data, 31, 4);
      System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[13]), 0, data, 35, 4);
      System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[15]), 0, data, 39, 4);
    
      data[43]    = Convert.ToByte(icollection[14]);
      data[44]    = Convert.ToByte(icollection[1]);
      data[45]    = (byte)pressalt_info.Length;
      data[46]    = (byte)bitstream_info.Length;

      System.Buffer.BlockCopy(pressalt_info, 0, data, 47, pressalt_info.Length);
      System.Buffer.BlockCopy(bitstream_info, 0, data, 47 + pressalt_info.Length, bitstream_info.Length);
    
      myContainer.AddDO317Target(aa, data);
    }

    /// <summary>
    /// Uses the same layout as the RTCA317 record, except that a uint from item 18 is inserted at
    /// bytes 43-46. Everything after it moves up by four bytes, so the strings start at 51. For
    /// example, a 3-character pressure string and a 10-character bitstream give a 64-byte record
    /// with the bitstream at byte 54.
    /// </summary>
    public void FromKernelToDB_Simula_IntruderContent(ArrayList icollection)
    {
      byte[] pressalt_info  = Encoding.ASCII.GetBytes(icollection[0].ToString());
      byte[] bitstream_info = Encoding.ASCII.GetBytes(icollection[6].ToString());

      byte[] data = new byte[pressalt_info.Length + bitstream_info.Length + 51];

      int aa = Convert.ToInt32(icollection[2]);

      System.Buffer.BlockCopy(BitConverter.GetBytes(aa), 0, data, 0, 4);

      byte[] tiu = BitConverter.GetBytes(Convert.ToInt16(icollection[3]));
      Array.Reverse(tiu);
      System.Buffer.BlockCopy(tiu, 0, data, 4, 2);

      byte[] callsign = Encoding.ASCII.GetBytes(icollection[4].ToString().PadRight(6, ' '));
      System.Buffer.BlockCopy(callsign, 0, data, 6, 6);

      tiu = BitConverter.GetBytes(Convert.ToInt16(icollection[5]));
      Array.Reverse(tiu);
      System.Buffer.BlockCopy(tiu, 0, data, 12, 2);

      data[14] = Convert.ToByte(icollection[7]);

      System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[8]), 0, data, 15, 4);
      System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[9]), 0, data, 19, 4);
      System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[10]), 0, data, 23, 4);
      System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[11]), 0, data, 27, 4);
      System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[12]), 0, data, 31, 4);
      System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[13]), 0, data, 35, 4);
      System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[15]), 0, data, 39, 4);
      System.Buffer.BlockCopy(BitConverter.GetBytes((uint)icollection[18]), 0, data, 43, 4); 

      data[47] = Convert.ToByte(icollection[14]);
      data[48] = Convert.ToByte(icollection[1]);
      data[49] = (byte)pressalt_info.Length;
      data[50] = (byte)bitstream_info.Length;

      System.Buffer.BlockCopy(pressalt_info, 0, data, 51, pressalt_info.Length);
      System.Buffer.BlockCopy(bitstream_info, 0, data, 51 + pressalt_info.Length, bitstream_info.Length);

      myContainer.AddDO317Target(aa, data);
    }
  }
}
