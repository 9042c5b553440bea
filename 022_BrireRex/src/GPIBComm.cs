/*
 * Runs the device (non-controller) side of a GPIB link. It receives command messages from the bus
 * controller and queues each one as a TAliens entry in the form's txbufferAliens ring. When the
 * controller addresses it to talk, it answers with the pending _outbuffer text, a "#"
 * scenario-state reply or the contents of a file. Several interchangeable receive engines do this
 * work: GPIBReceive, GPIBReceive_RDA, the GPIBNotify callback and DeviceLoop, and each blocks its
 * caller until RequestStop sets _shouldStop. GPIBConnect must run first because it creates
 * gpibBoard and the _ud descriptor. All the engines share _outbuffer, _rgsquery, the
 * _ibrsv/UpdateIBRSV serial-poll handshake and the static read buffers.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;

using NationalInstruments.NI4882;

using TPGEUtilities;
using TPGEAliens;

namespace BrireRex
{
    /// <summary>
    /// Instance state drives the bus protocol, but ibrdbuffer, ibrdbufferSecond, their pins and
    /// ibnotifycurrentIo are static, so every GPIBComm instance in the process shares them.
    /// </summary>
    public class GPIBComm
    {
        /// <summary>
        /// Serial poll response bytes. The ready test in GPIBReceive masks _ibrsv with 32, so 33
        /// &amp; 32 = 32 and 34 &amp; 32 = 32 both count as ready, while 0 &amp; 32 = 0 does not.
        /// </summary>
        public const byte GPIB_Ready = 32;
        /// <summary>
        /// Zero marks the device busy. The handshake loops below wait for _ibrsv to become or to
        /// stop being this value.
        /// </summary>
        public const byte GPIB_Not_Ready = 0;
        public const byte GPIB_ReadError = 33;
        public const byte GPIB_Start_Test = 34;

		/// <summary>
		/// Bit masks tested against the driver status word (ibsta). DeviceLoop combines them into
		/// myMask, for example 13 = TACS 8 + LACS 4 + DCAS 1.
		/// </summary>
		const Int32 DTAS = 0x0002;
		const Int32 DCAS = 0x0001;
		const Int32 TACS = 0x0008;
		const Int32 LACS = 0x0004;
		const Int32 CMPL = 0x0100;
        const Int32 ATT = 0x0010;
        const Int32 REM = 0x0040;
		const Int32 END = 0x2000;
		/// <summary>
		/// When TMO is set, the wait timed out, so GPIBReceive and GPIBReceive_RDA skip that pass
		/// entirely.
		/// </summary>
		const Int32 TMO = 0x4000;
        const Int32 ERR = -32768;

		/// <summary>
		/// Appended to every outgoing reply whenever DataTermination (_rgsterminator) is true.
		/// </summary>
		const char RGSEOL = (char)(0x03);		       
		
        /// <summary>
        /// The form owns the transmit ring, its lock flag and counters, the scenario and file
        /// flags, the event status register and error display, so every received message and reply
        /// goes through it.
        /// </summary>
        frmMain myform;
        /// <summary>
        /// Stored as the Sender of every request queued into txbufferAliens.
        /// </summary>
        public Board board;
        public Device ibdev;
        /// <summary>
        /// Created by GPIBConnect; nearly every method dereferences it, so they all need a
        /// successful connect first.
        /// </summary>
        public Board gpibBoard;

        /// <summary>
        /// Unit descriptor returned by ibfind; the raw gpib-32 and TTGGPIB calls address the
        /// interface through it.
        /// </summary>
        private Int32 _ud;
        /// <summary>
        /// Byte count of the message being queued. GPIBReceive also uses it briefly to hold the
        /// index of the first NUL before it becomes the length.
        /// </summary>
        private Int32 _ibrdcount;
        private byte _ibpad;
        private byte _ibsad;
        /// <summary>
        /// Serial poll response the device should present. Updateibrsv only records it here, and
        /// the receive loops copy it to gpibBoard.SerialPollResponseByte.
        /// </summary>
        private byte _ibrsv;
        private TimeoutValue _ibtmo;
        private Boolean _ibopen;
        private Boolean _rgsterminator;
        /// <summary>
        /// Reply waiting for the controller. The talker branches send it when non-empty and then
        /// reset it to "".
        /// </summary>
        private string _outbuffer;
		/// <summary>
		/// When set to scenario_state and _outbuffer is empty, a talker request is answered with
		/// "#".
		/// </summary>
		private eRGSTypeOfQuery _rgsquery;
		private eTTGScenarioMode _sourcecmd;
        private byte[] _ibrdbuffer = new byte[32768];
        /// <summary>
        /// Holds the most recent complete message as bytes before it is copied into a fresh array
        /// for the ring, so each new message overwrites it.
        /// </summary>
        private byte[] _gpibbuffer = new byte[32768];
        /// <summary>
        /// Count and write position used by gpibBoardRead and its callback to append chunks into
        /// _gpibbuffer.
        /// </summary>
        private Int32 _ibreadcount;
        private Int32 _offset;
        /// <summary>
        /// Volatile because RequestStop writes it from one thread while the receive loops poll it
        /// on another.
        /// </summary>
        private volatile bool _shouldStop = false;
        private Int32 ibnotifystatus;
        /// <summary>
        /// Static I/O state of the notification callback (IDLE, READING, WRITING); it decides
        /// whether a pending read or write must be stopped with ibstop first.
        /// </summary>
        private static ioState ibnotifycurrentIo = ioState.IDLE;
        /// <summary>
        /// Set after a successful ibwrta so that the next completion seen in the talker state calls
        /// ibstop.
        /// </summary>
        private Boolean ibnotifyibstop;
        /// <summary>
        /// Event mask used both to register GPIBNotificationsCallBack and to re-arm it after each
        /// call; the callback rewrites it as its state changes.
        /// </summary>
        private GpibStatusFlags mask2 = GpibStatusFlags.DeviceClear | GpibStatusFlags.Listener | GpibStatusFlags.Talker | GpibStatusFlags.IOComplete;
        private string ibnotifyreadstr = string.Empty;
        /// <summary>
        /// Rolling message reference kept in the range 1 to 15 by SetMessageReference.
        /// </summary>
        private byte _msgreference;
        private byte[] ibrdbuffer2  =  new byte[32768];
	    /// <summary>
	    /// Text of the last message queued by GPIBReceive_RDA or the notification callback.
	    /// </summary>
	    private string previousbuffer  =  string.Empty;
        /// <summary>
        /// True while a new _ibrsv value has not yet been written to the board; cleared by
        /// whichever loop applies it.
        /// </summary>
        private Boolean UpdateIBRSV = false;
        /// <summary>
        /// Selects which of the two static buffers the next ibrda fills. GPIBReceive_RDA flips it
        /// after each completed read, so consecutive reads alternate buffers.
        /// </summary>
        private Boolean  bufferInUse = false;
        private Boolean restartAsyncRead = false;
        /// <summary>
        /// Static 1024-byte target for asynchronous reads. Some paths replace it with a new array
        /// (1024 or 32768 bytes), which is why PinBuffer re-pins whenever the reference changes.
        /// </summary>
        private static byte[] ibrdbuffer  =  new byte[1024];
        private static byte[] ibrdbufferSecond = new byte[1024];
        /// <summary>
        /// Pin handles that keep the async read buffers fixed in memory while the driver still
        /// holds their address.
        /// </summary>
        private static GCHandle ibrdbufferPin;
        private static GCHandle ibrdbufferSecondPin;
        /// <summary>
        /// Keeps the last ibwrta source array pinned, because ibwrta returns before transmission
        /// ends.
        /// </summary>
        private GCHandle ibwrtaPin;
        /// <summary>
        /// Async I/O phase (Idle, Read, Write) shared by GPIBReceive_RDA, OnReadComplete and
        /// DeviceLoop to decide when to start, abort or finish a transfer.
        /// </summary>
        IOTYpe iotype_rda = IOTYpe.Idle;
        private string gpibReceivedString = "";
        /// <summary>
        /// Accumulates text across OnReadComplete calls until a newline arrives.
        /// </summary>
        private string onReadRcvString;
        private Boolean gpibReceivedData;
        private bool OnReadCallbackInProgress;
        /// <summary>
        /// Set by OnReadComplete when the completed message contains a '?'.
        /// </summary>
        private bool replyNoAck;
	    public bool trigger_state = true;

	    /// <summary>
	    /// Raw NI-488.2 entry points called on _ud. Arrays are marshalled as byte or char arrays,
	    /// so any string passed must carry its own NUL terminator.
	    /// </summary>
	    [DllImport("gpib-32.dll")]    
        static extern int ibfind([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 0)]char[] udname);

        /// <summary>
        /// Asynchronous read: the driver keeps the address of buffer[0] after the call returns and
        /// fills it later, so callers pin the array with PinBuffer before calling.
        /// </summary>
        [DllImport("gpib-32.dll")]
        static extern int ibrda(int ud, [In, Out] ref byte buffer, int cnt);

        [DllImport("gpib-32.dll")]
        static extern int ibrd(int ud, [In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 2)]byte[] buf, int cnt);

        [DllImport("gpib-32.dll")]
        static extern int ibpad(int ud, int v);

        [DllImport("gpib-32.dll")]
        static extern int ibrsc(int ud, int v);

        [DllImport("gpib-32.dll")]
        static extern int ibsad(int ud, int v);

        [DllImport("gpib-32.dll")]
        static extern int ibtmo(int ud, int v);

        [DllImport("gpib-32.dll")]
        static extern int ibwait(int ud, int mask);

        [DllImport("gpib-32.dll")]
        static extern int ibwrt(int ud, [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 2)]byte[] buf, int cnt);

        [DllImport("gpib-32.dll")]
        static extern int ibwrtf(int ud, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 1)]char[] filename);

        [DllImport("gpib-32.dll")]
        static extern int ibstop(int ud);

        [DllImport("gpib-32.dll")]
        static extern Int32 ThreadIbsta();

        [DllImport("gpib-32.dll")]
        static extern Int32 ThreadIbcntl();

        [DllImport("gpib-32.dll")]
        static extern int ibrsv(int ud, int v);

        [DllImport("gpib-32.dll")]
        static extern int ibonl(int ud, int v);

        [DllImport("gpib-32.dll")]
        static extern int ibconfig(int bdid, int option, int v);

        /// <summary>
        /// Asynchronous write: the source array must stay pinned until the write completes or is
        /// stopped, so callers pin it through ibwrtaPin.
        /// </summary>
        [DllImport("gpib-32.dll")]
        static extern int ibwrta(int ud, [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 2)]byte[] buf, int cnt);

        [DllImport("gpib-32.dll")]
        static extern int ThreadIberr();

        /// <summary>
        /// Wrapper library used by DeviceLoop; each call also returns the status word through the
        /// ref ushort.
        /// </summary>
        [DllImport("TTGGPIB.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetDeviceDescriptor(int boardid, int pad, int sad, int tmo, int eot, int eos);

        [DllImport("TTGGPIB.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReadData(int ud, byte[] buffer, int count, ref ushort status);

        /// <summary>
        /// Starts a read without a buffer argument; DeviceLoop collects the data afterwards with
        /// GetReadDataAsync once completion is seen.
        /// </summary>
        [DllImport("TTGGPIB.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReadDataAsync(int ud, int count, ref ushort status);


        [DllImport("TTGGPIB.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int WriteData(int ud, string command, int count, ref ushort status);

        [DllImport("TTGGPIB.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int WriteDataAsync(int ud, string command, int count, ref ushort status);

        [DllImport("TTGGPIB.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ClearDevice(int ud, ref ushort status);

        [DllImport("TTGGPIB.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetTimeout(int ud, int tmo, ref ushort status);

        [DllImport("TTGGPIB.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Abort(int ud, ref ushort status);

        [DllImport("TTGGPIB.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Wait(int ud, int mask, ref ushort status);

        /// <summary>
        /// Exposes the native export ThreadIbstat under the managed name ThreadIbStatus.
        /// </summary>
        [DllImport("TTGGPIB.dll", EntryPoint = "ThreadIbstat", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ThreadIbStatus(ref ushort status);
        
        /// <summary>
        /// Copies the bytes of the finished async read into buffer and returns their number through
        /// count.
        /// </summary>
        [DllImport("TTGGPIB.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetReadDataAsync(byte[] buffer, ref long count);

        private IAsyncResult _gpibReceiveIAsyncResult;
        
        /// <summary>
        /// Only stores the form and the defaults: no reply pending, no query, scenario mode ON.
        /// Nothing touches the driver until GPIBConnect.
        /// </summary>
        public GPIBComm(frmMain fmain)
        {
            myform = fmain;
            _outbuffer = "";
            _rgsquery = eRGSTypeOfQuery.noquery;
            _sourcecmd = eTTGScenarioMode.ON;
        }
        
        public Int32 ud
        {
            get { return _ud; }
            set { _ud = value; }
        }

        public byte ibpaddress
        {
            get { return _ibpad; }
            set { _ibpad = value; }
        }

        public byte ibsaddress
        {
            get { return _ibsad; }
            set { _ibsad = value; }
        }

        public TimeoutValue ibtimeout
        {
            get { return _ibtmo; }
            set { _ibtmo = value; }
        }

        /// <summary>
        /// Setting this property changes only the field; Updateibrsv or GPIBReset is what gets the
        /// value onto the board.
        /// </summary>
        public byte ibSerialPollResponseByte
        {
            get { return _ibrsv; }
            set { _ibrsv = value; }
        }

        /// <summary>
        /// Written by GPIBConnect with its result.
        /// </summary>
        public Boolean IsDeviceOpen
        {
            get { return _ibopen; }
            set { _ibopen = value; }
        }
        
        public string OutBuffer
        {
            get { return _outbuffer; }
            set { _outbuffer = value; }
        }

		public eRGSTypeOfQuery RGSQuery
		{
			get { return _rgsquery; }
			set { _rgsquery = value; }
		}

		public Boolean DataTermination
		{
			get { return _rgsterminator; }
			set { _rgsterminator = value; }
		}

		public eTTGScenarioMode SourceCmd
		{
			get { return _sourcecmd; }
			set { _sourcecmd = value; }
		}

		public byte MessageReference
		{
			get { return _msgreference; }
			set { _msgreference = value; }
		}

        /// <summary>
        /// Each receive loop tests the flag only at the top of an iteration, so a loop finishes its
        /// current pass, including any waits, before it exits.
        /// </summary>
        public void RequestStop()
        {
            _shouldStop = true;
        }

        /// <summary>
        /// Pins a buffer that the driver fills or reads asynchronously, and keeps it pinned until
        /// a different buffer takes its place in the same handle.
        /// </summary>
        private static void PinBuffer(ref GCHandle pin, byte[] buffer)
        {
            // Already pinned to the same array: keep it. If ibrdbuffer was replaced by a new
            // array, the references differ, the old handle is freed and the new array is pinned.
            if (pin.IsAllocated && object.ReferenceEquals(pin.Target, buffer))
            {
                return;
            }
            if (pin.IsAllocated)
            {
                pin.Free();
            }
            // The pinned handle stays allocated after the method returns; it is released only when
            // a different array takes its place.
            pin = GCHandle.Alloc(buffer, GCHandleType.Pinned);
        }

        /// <summary>
        /// Notification handler that, when addressed to listen, reads up to 32768 bytes into
        /// ibrdbuffer2, and when addressed to talk, writes "Test". It re-arms itself through the
        /// reenable mask.
        /// </summary>
        private void TestGPIB(object sender, NotifyData data)
        {
            Int32 ThreadIbstaus = (Int32)data.Status;
            if ((ThreadIbstaus & LACS) > 0)
            {
				try
				{
					ibrdbuffer2 = gpibBoard.ReadByteArray(32768);
					Int32 ibnotifyreadlen = ibrdbuffer2.Length;
					// The mask is re-armed on both success and failure so that later listen events
					// still call back.
					data.SetReenableMask(GpibStatusFlags.Listener | GpibStatusFlags.Talker | GpibStatusFlags.End);
				}
				catch (Exception)
				{
					data.SetReenableMask(GpibStatusFlags.Listener | GpibStatusFlags.Talker | GpibStatusFlags.End);
				}
            }
            if ((ThreadIbstaus & TACS) > 0)
            {
                gpibBoard.Write("Test");
                // After talking, Talker is left out of the reenable mask, so only listen and END
                // events bring the handler back.
                data.SetReenableMask(GpibStatusFlags.Listener | GpibStatusFlags.End);
            }
        }

        /// <summary>
        /// Opens the interface as a non-controller device: it stores the addresses and timeout,
        /// gets _ud from ibfind, and configures gpibBoard. It returns false, and sets IsDeviceOpen
        /// to false, when a GpibException is thrown.
        /// </summary>
        public Boolean GPIBConnect(Int32 boardNumber, byte primaryAddress, byte secondaryAddress, TimeoutValue timeoutValue)
        {
            Boolean result = true;

            try
            {                
                _ibpad = primaryAddress;
                _ibsad = secondaryAddress;
                _ibtmo = timeoutValue;
                // The device starts by presenting the ready byte to serial polls.
                _ibrsv = GPIB_Ready;

                // The name is passed as a char array with an explicit "\0", because ibfind is
                // declared with array marshalling rather than a string.
                _ud = ibfind("gpib0\0".ToCharArray());               
                
                gpibBoard = new Board(0);
                // One-second I/O timeout. GPIBReceive's Wait returns with TMO after at most this
                // long, so its stop flag is rechecked at least that often.
                gpibBoard.IOTimeout = TimeoutValue.T1s;
                gpibBoard.SetEndOnEndOfString = false;
                gpibBoard.SetEndOnWrite = true;
                gpibBoard.EndOfStringCharacter = 0x0a;
                // The board acts as a device answering the controller, not as system controller.
                gpibBoard.IsSystemController = false;
                gpibBoard.PrimaryAddress = primaryAddress;
                gpibBoard.SerialPollResponseByte = GPIB_Ready;
                // The EOS character is set, but reads are not terminated on it; message ends come
                // from EOI/END, and some loops also cut at a newline.
                gpibBoard.TerminateReadOnEndOfString = false;
                // Notification callbacks are not synchronized to a UI context, so
                // GPIBNotificationsCallBack runs on a driver thread.
                gpibBoard.SynchronizeCallbacks = false;
                // Clears any pending run request before a receive loop starts watching the flag.
                myform.ReadyToRunScenario = false;
            }
            catch (GpibException ex)
            {
            	string errorMsg = ex.Message;
                result = false;
            }
            _ibopen = result;
            return result;
        }
        
        /// <summary>
        /// Forces the ready byte both in the field and on the board at once, bypassing the deferred
        /// UpdateIBRSV path.
        /// </summary>
        public void GPIBReset()
        {
            _ibrsv = GPIB_Ready;
            gpibBoard.SerialPollResponseByte = _ibrsv;
        }

        public void GPIBDisconnect()
        {
            try
            {
                // Sets the stop flag, then waits a second so a running receive loop can see it
                // before the board is reset underneath it; any exception, including a missing
                // board, is swallowed.
                RequestStop();
                Thread.Sleep(1000);
                gpibBoard.Reset();
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// The new status byte is only recorded. A receive loop sees UpdateIBRSV (or, in
        /// DeviceLoop, a changed _ibrsv) and writes it to the board. Nothing happens before
        /// GPIBConnect has created the board.
        /// </summary>
        public void Updateibrsv(byte status)
		{
			if (gpibBoard != null)
			{
				_ibrsv = status;
				UpdateIBRSV = true;
			}
		}

		/// <summary>
		/// Unlike the status byte, a new primary address is applied to the board at once.
		/// </summary>
		public void Updateibpad(byte pad)
		{
			if (gpibBoard != null)
			{
				_ibpad = pad;
				gpibBoard.PrimaryAddress = _ibpad;
			}
		}

		/// <summary>
		/// For scenario_state and query only, this clears the pending reply and advances the
		/// reference through 1 to 15. For example, 14 becomes 15, 15 wraps to 1, and any value of
		/// 15 or more becomes 1.
		/// </summary>
		public void SetMessageReference(eRGSTypeOfQuery isquery)
        {
            if (isquery == eRGSTypeOfQuery.scenario_state || isquery == eRGSTypeOfQuery.query)
            {
                _outbuffer = string.Empty;

                if (_msgreference >= 15)
                {
                    _msgreference = 0x01;
                }
                else
                {
                    _msgreference++;
                }
            }
        }

        /// <summary>
        /// Synchronous engine that waits on board events and drives a small state machine through
        /// CurrentIoType, endRecv and the enevs mask. Listen events read a message with ibrd and
        /// queue it. Talk events send the file, _outbuffer or "#". Any exception ends the loop and
        /// is shown on the form.
        /// </summary>
        public void GPIBReceive()
        {
            IOTYpe CurrentIoType = IOTYpe.Idle;
            string ReadString = null;
            // Initial wake-up set: device clear, listen or talk addressing.
            GpibStatusFlags enevs = GpibStatusFlags.DeviceClear |
                                    GpibStatusFlags.Listener |
                                    GpibStatusFlags.Talker;

            bool endRecv = false;
            Int32 ThreadIbstatus;
            Int32 v;
            Int32 ibrdlength = 0;
            string s = string.Empty;

            try
            {
                while (!_shouldStop)
                {
                    // Blocks until an event in enevs occurs or IOTimeout expires; LastStatus then
                    // holds the status word.
                    gpibBoard.Wait(enevs);
                    ThreadIbstatus = (Int32)gpibBoard.LastStatus;

                    if ((ThreadIbstatus & (TMO)) == 0)
                    {
                        // On remote state, the form is told once; the WasSentGPIBRemote flag keeps
                        // later passes from repeating the notification.
                        if ((ThreadIbstatus & (REM)) >= 1)
						{
							if (!myform.WasSentGPIBRemote)
							{
							    myform.FromKernelToUI_Instruments_GPIB(true);
							}
						}

                        // A pending scenario run takes priority: the flag is consumed, the ready
                        // byte is requested, and the mask widens to trigger and I/O-complete
                        // events.
                        if (myform.ReadyToRunScenario)
                        {
                            myform.ReadyToRunScenario = false;
                            Updateibrsv(GPIB_Ready);
                            CurrentIoType = IOTYpe.Idle;
                            enevs = GpibStatusFlags.DeviceClear | GpibStatusFlags.DeviceTrigger | GpibStatusFlags.Listener | GpibStatusFlags.Talker | GpibStatusFlags.IOComplete;
                        }
                        else if (endRecv)
                        {
                            // A message finished on the previous pass (endRecv) is queued only if
                            // it is a read with content; otherwise the state just returns to Idle.
                            if (CurrentIoType == IOTYpe.Read && ibrdlength > 0)
                            {
                                myform.myGPIBESR.QueueNotEmpty = false;
                                myform.myGPIBESR.EventStatusRegister = 0x00;

                                // Queueing protocol shared with the other engines: wait for the
                                // ring lock, fill slot txptrWrite, advance the index, signal
                                // txdoInterpret, release the lock by setting LockedTxBufferAliens
                                // false, and count the command.
                                myform.WaitForUnLockTxBufferAliens();
                                
                                // Ring slots are created lazily and then reused, so each field of
                                // the TAliens is overwritten here.
                                if (myform.txbufferAliens[myform.txptrWrite] == null)
                                {
                                    myform.txbufferAliens[myform.txptrWrite] = new TAliens();
                                }

                                myform.txbufferAliens[myform.txptrWrite].Source = eAliensSources.UI;
                                myform.txbufferAliens[myform.txptrWrite].Action = eAliensActions.Requests;
                                myform.txbufferAliens[myform.txptrWrite].Sender = board;
                                _ibrdcount = ibrdlength;

                                // A fresh array per message, so the consumer keeps its own copy
                                // while _gpibbuffer is reused.
                                myform.txbufferAliens[myform.txptrWrite].Object = new byte[_ibrdcount];
                                Buffer.BlockCopy(_gpibbuffer, 0, (byte[])myform.txbufferAliens[myform.txptrWrite].Object, 0, _ibrdcount);
     
                                // The ring covers indices 0 to 16383. Writing slot 16383 wraps the
                                // index to 0 and sets txptrCircular; any other slot just
                                // increments.
                                if (myform.txptrWrite >= 16383)
                                {
                                    myform.txptrWrite = 0;
                                    myform.txptrCircular = true;
                                }
                                else
                                {
                                    myform.txptrWrite++;
                                }
                                
                                myform.txdoInterpret.Set();
                                myform.LockedTxBufferAliens = false;
                                myform.howmanycmds++;

								string message = Encoding.ASCII.GetString(_gpibbuffer, 0, _ibrdcount);
                                ibrdbuffer[0] = 0;
                                ibrdlength = 0;
                                ReadString = "";
                                CurrentIoType = IOTYpe.Idle;
                                endRecv = false;
                                // Replaces the static read buffer so the next ibrd starts on
                                // zeros; the NUL search below relies on unused bytes being zero.
                                ibrdbuffer = new byte[1024];

                                // Blocks with no time limit while the device is marked busy, until
                                // another thread changes _ibrsv, for example through Updateibrsv.
                                while (_ibrsv == GPIB_Not_Ready)
                                {
                                    Thread.Sleep(2);
                                }
                            }
                            else
                            {
                                CurrentIoType = IOTYpe.Idle;
                            }

                            // After a message is consumed, the loop waits again for clear,
                            // trigger, listen, talk or END.
                            enevs = GpibStatusFlags.DeviceClear | GpibStatusFlags.DeviceTrigger | GpibStatusFlags.Listener | GpibStatusFlags.Talker | GpibStatusFlags.End;
                        }
                        else
                        {
                            // Reads only when listen addressing is both reported and wanted in
                            // enevs, and the ready bit 32 is set in _ibrsv. For example, _ibrsv =
                            // 0 skips the read and leaves the data on the bus.
                            if ((ThreadIbstatus & ((Int32)enevs) & LACS) >= 1 && (_ibrsv & GPIB_Ready) == GPIB_Ready)
                            {
                                try
                                {
                                    // ibrd is never issued while a completed read is still waiting
                                    // to be queued.
                                    if (CurrentIoType != IOTYpe.Read)
                                    {
                                        ibrdbuffer = new byte[1024];
										v = ibrd(_ud, ibrdbuffer, 1024);
										// The whole 1024-byte buffer is decoded. Receiving "AB\n"
										// gives "AB\n" plus 1021 NULs, IndexOf('\0') returns 3,
										// and the Substring keeps "AB\n". With no NUL, the full
										// length is kept.
										ReadString += Encoding.ASCII.GetString(ibrdbuffer);
										Thread.Sleep(1);
										_ibrdcount = ReadString.IndexOf('\0');
										if (_ibrdcount == -1)
											ibrdlength = ReadString.Length;
										else
											ibrdlength = _ibrdcount;
										
										ReadString = ReadString.Substring(0, ibrdlength);
										// ibrd returns the status word; END means EOI ended this
										// transfer. Without END, the text stays in ReadString and
										// the next listen pass appends to it.
										if ((v & END) > 0)
                                        {
                                            endRecv = true;
                                            _gpibbuffer = Encoding.ASCII.GetBytes(ReadString);
                                            ReadString = string.Empty;
                                            CurrentIoType = IOTYpe.Read;
                                            // Listener is dropped from the mask so the next Wait
                                            // does not trigger another read before this message is
                                            // queued.
                                            enevs = GpibStatusFlags.DeviceClear | GpibStatusFlags.DeviceTrigger | GpibStatusFlags.Talker | GpibStatusFlags.IOComplete;
                                        }
                                    }
                                }
                                catch (Exception )
                                {
                                    // A failed read drops the partial state back to Idle without
                                    // reporting.
                                    CurrentIoType = IOTYpe.Idle;
                                }
                            }
                            else if ((ThreadIbstatus & ((Int32)enevs) & TACS) >= 1)
                            {
                                // A file transfer requested by the form takes precedence over any
                                // text reply when addressed to talk.
                                if (myform.ReadyToSendFile)
                                {
                                    try
                                    {
                                        gpibBoard.WriteFromFile(myform.RFFilePathName);
                                        CurrentIoType = IOTYpe.Idle;
                                    }
                                    catch (Exception ex)
                                    {
                                        CurrentIoType = IOTYpe.Idle;
                                        myform.ShowErrorIndicator(myform.cmdTray, 
                                                                  "GPIB Sending RF File - GPIB-PC is talker - " + ex.Message, 
                                                                  "Commands Failed", true);
                                    }
                                    finally
                                    {
                                        myform.ReadyToSendFile = false;
                                        // Whether or not the file was sent, the flag is cleared,
                                        // and after a one-second pause the event status register
                                        // is set to 1.
                                        Thread.Sleep(1000);
                                        myform.myGPIBESR.EventStatusRegister = 0x01;
                                        enevs = GpibStatusFlags.DeviceClear | GpibStatusFlags.Listener;
                                    }
                                }
                                else if (_outbuffer.Length > 0)
                                {
                                    try
                                    {
                                        // The terminator is added to the field itself, but the
                                        // finally block clears the field, so it is never appended
                                        // twice.
                                        if (_rgsterminator)
                                        {
                                            _outbuffer = _outbuffer + RGSEOL;
                                        }

                                        byte[] outbuffer = Encoding.ASCII.GetBytes(_outbuffer);
                                        // Sent with EOI on the last byte, so the controller sees
                                        // the end of the reply.
                                        gpibBoard.Write(outbuffer, DataTerminationMode.EodThenEoiOnSendOfLastByte);
                                    }
                                    catch (Exception ex)
                                    {
										string errorMsg = ex.Message;
                                        myform.ShowErrorIndicator(myform.cmdTray, "GPIB Receive - Write Output Buffer - " + ex.Message, "Commands Failed", true);
                                    }
                                    finally
                                    {
                                        // Runs even when the write fails: the queue and status
                                        // flags are reset, the reply and query are cleared, and
                                        // the mask returns to clear plus listen.
                                        myform.myGPIBESR.QueueNotEmpty = false;
                                        myform.myGPIBESR.EventStatusRegister = 0x01;
                                        CurrentIoType = IOTYpe.Idle;
                                        enevs = GpibStatusFlags.DeviceClear | GpibStatusFlags.Listener;
                                        _outbuffer = "";
                                        _rgsquery = eRGSTypeOfQuery.noquery;
                                    }
                                }
                                else if (_rgsquery == eRGSTypeOfQuery.scenario_state)
                                {
                                    // With no queued reply and a scenario-state query pending, the
                                    // device answers "#".
                                    _outbuffer = "#";

                                    if (_rgsterminator)
                                    {
                                        _outbuffer = _outbuffer + RGSEOL;
                                    }

                                    byte[] outbuffer = Encoding.ASCII.GetBytes(_outbuffer);
                                    // Short 10 ms timeout for the "#" reply; write failures are
                                    // ignored, and the finally block restores the one-second
                                    // default.
                                    gpibBoard.IOTimeout = TimeoutValue.T10ms;
                                    try
                                    {
                                        gpibBoard.Write(outbuffer);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    finally
                                    {
                                        gpibBoard.IOTimeout = TimeoutValue.T1s;
                                    }
                                    myform.myGPIBESR.QueueNotEmpty = false;
                                    myform.myGPIBESR.EventStatusRegister = 0x01;
                                    CurrentIoType = IOTYpe.Idle;
                                    // _rgsquery is left as scenario_state in this branch, so a
                                    // later talk request without other output answers "#" again.
                                    enevs = GpibStatusFlags.DeviceClear | GpibStatusFlags.Listener;
                                    _outbuffer = "";
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any unhandled exception ends the receive loop for good after showing the error.
                myform.ShowErrorIndicator(myform.cmdTray, "GPIB Receive - " + ex.Message, "Commands Failed", true);
            }
        }
        
        /// <summary>
        /// Completion callback for an asynchronous string read. It strips NULs, appends the chunk
        /// to onReadRcvString, and queues the whole accumulated text once it contains a newline,
        /// with the same busy/ready handshake as GPIBReceive_RDA. OnReadCallbackInProgress is true
        /// while it runs.
        /// </summary>
        private void OnReadComplete(IAsyncResult result)
        {
            int currlen = 0; 
            Stopwatch stopw = new Stopwatch();

            try 
            { 
                OnReadCallbackInProgress = true; 
 
                // obtain bytes that could be read asynchronously 
                gpibReceivedString = gpibBoard.EndReadString(result); 
                // Chunks accumulate, so for example "AB" then "C\n" queue "ABC\n" as one message.
                onReadRcvString = onReadRcvString + gpibReceivedString.Replace("\0", string.Empty); 
                currlen = onReadRcvString.Length; 
 
                if (currlen > 0 && onReadRcvString.Contains("\n"))
				{  
                    _gpibbuffer = Encoding.ASCII.GetBytes(onReadRcvString); 
                    // Records whether the message contained a question mark.
                    replyNoAck = onReadRcvString.Contains("?") ? true : false;
                    onReadRcvString = string.Empty; 

                    try
					{ 
                        myform.myGPIBESR.QueueNotEmpty = false; 
                        myform.myGPIBESR.EventStatusRegister = 0x00; 

                        stopw.Reset(); 
                        stopw.Start(); 

                        // From here on, the form's ring lock is taken and released by setting
                        // LockedTxBufferAliens false further down.
                        myform.WaitForUnLockTxBufferAliens(); 
 
                        if (myform.txbufferAliens[myform.txptrWrite] == null) 
                        { 
                            myform.txbufferAliens[myform.txptrWrite] = new TAliens(); 
                        } 
 
                        myform.txbufferAliens[myform.txptrWrite].Source = eAliensSources.UI; 
                        myform.txbufferAliens[myform.txptrWrite].Action = eAliensActions.Requests; 
                        myform.txbufferAliens[myform.txptrWrite].Sender = board; 
                        _ibrdcount = currlen; 
 
                        // Waits up to 500 ms for _ibrsv to become busy (0) before the message is
                        // placed in the ring.
                        while (_ibrsv != GPIB_Not_Ready && stopw.ElapsedMilliseconds < 500) 
                        { 
                            Thread.Sleep(2); 
                        } 
 
                        // Applies a status byte recorded by Updateibrsv during the wait.
                        if (UpdateIBRSV) 
                        { 
                            gpibBoard.SerialPollResponseByte = _ibrsv;  
                            UpdateIBRSV = false; 
                        } 
                         
                        // _ibrdcount is the character count of the accumulated text, which equals
                        // its byte count under ASCII encoding.
                        myform.txbufferAliens[myform.txptrWrite].Object = new byte[_ibrdcount]; 
                        Buffer.BlockCopy(_gpibbuffer, 0, (byte[])myform.txbufferAliens[myform.txptrWrite].Object, 0, _ibrdcount); 
 
                        if (myform.txptrWrite >= 16383) 
                        { 
                            myform.txptrWrite = 0; 
                            myform.txptrCircular = true; 
                        } 
                        else 
                        { 
                            myform.txptrWrite++; 
                        } 
 
                        myform.txdoInterpret.Set(); 
                        myform.LockedTxBufferAliens = false; 
                        myform.howmanycmds++; 
                        currlen = 0; 
 
                        stopw.Reset(); 
                        stopw.Start(); 
                        // After queueing, waits up to 500 ms for _ibrsv to leave the busy value,
                        // then applies any new byte.
                        while (_ibrsv == GPIB_Not_Ready && stopw.ElapsedMilliseconds < 500) 
                        { 
                            Thread.Sleep(2); 
                        } 
 
                        if (UpdateIBRSV) 
                        { 
                            gpibBoard.SerialPollResponseByte = _ibrsv;  
                            UpdateIBRSV = false; 
                        } 
                        stopw.Stop(); 
                    } 
                    catch (Exception ) 
                    { 
                    } 
                    finally 
                    { 
                        // Every outcome of the complete-message path returns the async state to
                        // Idle.
                        iotype_rda = IOTYpe.Idle; 
                        OnReadCallbackInProgress = false; 
                    } 
                } 
                else 
                { 
                    // Without a full line yet, a Write state is kept, so the read phase does not
                    // overwrite a talker reply in progress.
                    if (iotype_rda != IOTYpe.Write) 
                    { 
                        iotype_rda = IOTYpe.Idle; 
                    } 
                    OnReadCallbackInProgress = false; 
               }  
            } 
            catch (Exception ) 
            { 
                iotype_rda = IOTYpe.Idle; 
                OnReadCallbackInProgress = false; 
            } 
        }
        
        /// <summary>
        /// Polling engine built on ibrda. Each pass samples status with ibwait(ud, 0) and
        /// ThreadIbsta, then handles, in priority order, a scenario run, device clear, listen, talk
        /// and a pending status byte. Two pinned buffers alternate between reads, selected by
        /// bufferInUse. Exceptions inside listen handling are logged to the text file and the loop
        /// continues, while an outer exception ends it.
        /// </summary>
        public void GPIBReceive_RDA()
        {
            string ReadString = null;

            Int32 ThreadIbstatus;
            Int32 v;
            Int32 ibrdcount = 0;
            Stopwatch stopwatchRcv = new Stopwatch();
            Stopwatch stopwatchLoop = new Stopwatch();

            try
            {
                while (!_shouldStop)
                {
                    // A zero wait mask makes ibwait return at once with the current status rather
                    // than block, so the passes are paced by the Sleep calls.
                    ibwait(this.ud, 0);
                    
                    // Reads the status word of this thread's last GPIB call.
                    ThreadIbstatus = ThreadIbsta();
                    
                    if ((ThreadIbstatus & (TMO)) == 0)
                    {
                        if ((ThreadIbstatus & (REM)) >= 1)
						{
							if (!myform.WasSentGPIBRemote)
							{
								myform.FromKernelToUI_Instruments_GPIB(true);
							}
						}

                        if (myform.ReadyToRunScenario)
                        {
                            myform.ReadyToRunScenario = false;
                            Updateibrsv(GPIB_Ready);
                            iotype_rda = IOTYpe.Idle;
                        }
						else if ((ThreadIbstatus & DCAS) == DCAS)
						{
							// On device clear, any pending async I/O is stopped and a new
							// 1020-byte async read is armed into the buffer bufferInUse selects.
							ibstop(this.ud);
							
							// Both buffers are pinned every time, because either one may be the
							// target and the arrays may have been replaced.
							PinBuffer(ref ibrdbufferPin, ibrdbuffer);
							PinBuffer(ref ibrdbufferSecondPin, ibrdbufferSecond);
							if (bufferInUse)
								v = ibrda(this.ud, ref ibrdbuffer[0], 1020);
							else
								v = ibrda(this.ud, ref ibrdbufferSecond[0], 1020);
							iotype_rda = IOTYpe.Read;
							// Only 1020 bytes of the 1024-byte buffers are offered to the driver.
							Thread.Sleep(50);
						}
                        else if ((ThreadIbstatus & LACS) >= 1)
                        {
                            try
                            {
                                // END means the armed read has finished; without it, the else
                                // branch arms or maintains a read.
                                if ((ThreadIbstatus & END)==END)
                                {
                                    // ThreadIbcntl gives the number of bytes the last I/O moved.
                                    ibrdcount = ThreadIbcntl();
                                    Thread.Sleep(50);

                                    // The buffer decoded is the one the read was armed on;
                                    // flipping bufferInUse afterwards sends the next read to the
                                    // other array. For example, false decodes ibrdbufferSecond and
                                    // the next ibrda targets ibrdbuffer.
                                    if (bufferInUse)
                                        ReadString = Encoding.ASCII.GetString(ibrdbuffer, 0, ibrdcount);
                                    else
                                        ReadString = Encoding.ASCII.GetString(ibrdbufferSecond, 0, ibrdcount);
                                    bufferInUse = !bufferInUse ;
                                   
                                    if (ibrdcount > 0)
                                    {
                                        // Stops the async read before the message is handed on, so
                                        // the driver no longer writes into the buffer.
                                        ibstop(this.ud);
                                        if (ReadString.Contains("\n") )
                                        {
                                            // Keeps text up to and including the first newline.
                                            // For example, "ABC\nXY" becomes "ABC\n" with
                                            // ibrdcount 4.
                                            Int32 indexOfEOS = ReadString.IndexOf('\n');
                                            if (indexOfEOS < ReadString.Length)
                                            {
                                                ReadString = ReadString.Substring(0, indexOfEOS + 1);
                                                ibrdcount = ReadString.Length; 
                                            }
                                        }
										
										// Every received message is logged with its length before
										// it is queued.
										myform.WriteGPIBCommandstoTextFile(myform.cmdTray, "Length: " + ReadString.Length.ToString() + "   Message: " + ReadString);

										_gpibbuffer = Encoding.ASCII.GetBytes(ReadString);
                                        ReadString = string.Empty;
                                        iotype_rda = IOTYpe.Read;

                                        try
                                        {
                                            if (iotype_rda == IOTYpe.Read && ibrdcount > 0)
                                            {
                                                myform.myGPIBESR.QueueNotEmpty = false;
                                                myform.myGPIBESR.EventStatusRegister = 0x00;

                                                stopwatchRcv.Reset();
                                                stopwatchRcv.Start();

                                                myform.WaitForUnLockTxBufferAliens();

                                                if (myform.txbufferAliens[myform.txptrWrite] == null)
                                                {
                                                    myform.txbufferAliens[myform.txptrWrite] = new TAliens();
                                                }

                                                myform.txbufferAliens[myform.txptrWrite].Source = eAliensSources.UI;
                                                myform.txbufferAliens[myform.txptrWrite].Action = eAliensActions.Requests;
                                                myform.txbufferAliens[myform.txptrWrite].Sender = board;

                                                _ibrdcount = ibrdcount;
                                                // Waits up to 500 ms for _ibrsv to go busy, applies
                                                // any pending status byte, and only then fills the
                                                // ring slot.
                                                while (_ibrsv != GPIB_Not_Ready && stopwatchRcv.ElapsedMilliseconds < 500)
                                                {
                                                    Thread.Sleep(2);
                                                }

                                                if (UpdateIBRSV)
                                                {
                                                    gpibBoard.SerialPollResponseByte = _ibrsv;
                                                    UpdateIBRSV = false;
                                                }

                                                // ibrdcount is the trimmed character count; one
                                                // ASCII byte per character makes it match
                                                // _gpibbuffer's length.
                                                myform.txbufferAliens[myform.txptrWrite].Object = new byte[_ibrdcount];
                                                Buffer.BlockCopy(_gpibbuffer, 0, (byte[])myform.txbufferAliens[myform.txptrWrite].Object, 0, _ibrdcount);


                                                if (myform.txptrWrite >= 16383)
                                                {
                                                    myform.txptrWrite = 0;
                                                    myform.txptrCircular = true;
                                                }
                                                else
                                                {
                                                    myform.txptrWrite++;
                                                }

                                                myform.txdoInterpret.Set();
                                                myform.LockedTxBufferAliens = false;
                                                myform.howmanycmds++;

                                                previousbuffer = Encoding.ASCII.GetString(_gpibbuffer, 0, _ibrdcount);
                                                ibrdcount = 0;
                                                // Consumed-message state is reset here; iotype_rda
                                                // returns to Idle so the next pass without END arms
                                                // a new read.
                                                ReadString = "";
                                                iotype_rda = IOTYpe.Idle;

                                                stopwatchRcv.Reset();
                                                stopwatchRcv.Start();
                                                // Waits up to 500 ms for the device to leave the
                                                // busy state, then presents the new status byte.
                                                while (_ibrsv == GPIB_Not_Ready && stopwatchRcv.ElapsedMilliseconds < 500)
                                                {
                                                    Thread.Sleep(2);
                                                }

                                                if (UpdateIBRSV)
                                                {
                                                    gpibBoard.SerialPollResponseByte = _ibrsv;
                                                    UpdateIBRSV = false;
                                                }
                                                stopwatchRcv.Stop();
                                            }
                                        }
                                        catch (Exception )
                                        {
                                        }
                                    }
                                    else
                                    {
										// Logs a zero-length END result.
										myform.WriteGPIBCommandstoTextFile(myform.cmdTray, "Length: " + ReadString.Length.ToString() + "   Message: " + ReadString);
									}

                                    iotype_rda = IOTYpe.Idle;
                                    Thread.Sleep(50);
                                }
                                else
                                {
                                    // While listening without END, a new read is armed only if
                                    // none is pending. This is why Write or Idle here leads to
                                    // ibrda.
                                    if (iotype_rda != IOTYpe.Read)
                                    {
                                        Thread.Sleep(50);
                                        PinBuffer(ref ibrdbufferPin, ibrdbuffer);
                                        PinBuffer(ref ibrdbufferSecondPin, ibrdbufferSecond);
                                        if (bufferInUse)
                                            v = ibrda(this.ud, ref ibrdbuffer[0], 1020);
                                        else
                                            v = ibrda(this.ud, ref ibrdbufferSecond[0], 1020);
                                        iotype_rda = IOTYpe.Read;
                                    }
                                    else if (UpdateIBRSV)
                                    {
                                        // With a read already pending, a new status byte is
                                        // applied by stopping the read first and returning to
                                        // Idle, so the next pass arms a fresh read.
                                        ibstop(this.ud);
                                        gpibBoard.SerialPollResponseByte = _ibrsv;
                                        UpdateIBRSV = false;
                                        iotype_rda = IOTYpe.Idle;
                                    }
                                    
                                    Thread.Sleep(100);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Listen-handling errors go to the command log, and the loop
                                // carries on from Idle.
                                myform.WriteGPIBCommandstoTextFile(myform.cmdTray, ex.Message);
                                iotype_rda = IOTYpe.Idle;
                            }
                        }
                        else if ((ThreadIbstatus & TACS) >= 1)
                        {
                            // Any pending async read is stopped before the device talks.
                            ibstop(this.ud);
                            if (myform.ReadyToSendFile)
                            {
                                try
                                {
                                    gpibBoard.WriteFromFile(myform.RFFilePathName);
                                    iotype_rda = IOTYpe.Idle;
                                }
                                catch (Exception ex)
                                {
                                    iotype_rda = IOTYpe.Idle;
                                    myform.ShowErrorIndicator(myform.cmdTray, "GPIB Sending RF File - GPIB-PC is talker - " + ex.Message, "Commands Failed", true);
                                }
                                finally
                                {
                                    myform.ReadyToSendFile = false;
                                    Thread.Sleep(100);
                                    myform.myGPIBESR.EventStatusRegister = 0x01;

                                    stopwatchRcv.Reset();
                                    stopwatchRcv.Start();
                                    // Waits up to 500 ms for _ibrsv to be back at ready before
                                    // applying any pending byte.
                                    while (_ibrsv != GPIB_Ready && stopwatchRcv.ElapsedMilliseconds < 500)
                                    {
                                        Thread.Sleep(2);
                                    }

                                    if (UpdateIBRSV)
                                    {
                                        gpibBoard.SerialPollResponseByte = _ibrsv;
                                        UpdateIBRSV = false;
                                    }
                                }
                            }
                            else if (_outbuffer.Length > 0)
                            {
                                try
                                {
                                    // A one-character reply sets Idle here, but the finally block
                                    // below resets the state anyway.
                                    if (_outbuffer.Length == 1)
                                    {
                                        iotype_rda = IOTYpe.Idle;
                                    }

                                    if (_rgsterminator)
                                    {
                                        _outbuffer = _outbuffer + RGSEOL;
                                    }

                                    byte[] outbuffer = Encoding.ASCII.GetBytes(_outbuffer);
                                    // Reply is sent with EOI on the last byte; the finally block
                                    // clears it whether or not the write succeeded.
                                    gpibBoard.Write(outbuffer, DataTerminationMode.EodThenEoiOnSendOfLastByte);
                                }
                                catch (Exception ex)
                                {
									string errorMsg = ex.Message; 
									myform.ShowErrorIndicator(myform.cmdTray, "GPIB Receive - Write Output Buffer - " + ex.Message, "Commands Failed", true);
                                }
                                finally
                                {
                                    myform.myGPIBESR.QueueNotEmpty = false;
                                    myform.myGPIBESR.EventStatusRegister = 0x01;
                                    stopwatchRcv.Reset();
                                    stopwatchRcv.Start();
                                    // Same bounded wait for ready, followed by applying any
                                    // pending status byte.
                                    while (_ibrsv != GPIB_Ready && stopwatchRcv.ElapsedMilliseconds < 500)
                                    {
                                        Thread.Sleep(2);
                                    }

                                    if (UpdateIBRSV)
                                    {
                                        gpibBoard.SerialPollResponseByte = _ibrsv;
                                        UpdateIBRSV = false;
                                    }
                                    iotype_rda = IOTYpe.Idle;
                                    _outbuffer = "";
                                    _rgsquery = eRGSTypeOfQuery.noquery;
                                    Thread.Sleep(50);
                                }
                            }
                            else if (_rgsquery == eRGSTypeOfQuery.scenario_state)
                            {
                                // Without a queued reply, a scenario-state query is answered with
                                // "#"; write errors are ignored, and the query is cleared
                                // afterwards.
                                _outbuffer = "#";

                                if (_rgsterminator)
                                {
                                    _outbuffer = _outbuffer + RGSEOL;
                                }

                                byte[] outbuffer = Encoding.ASCII.GetBytes(_outbuffer);
                                try
                                {
                                    gpibBoard.Write(outbuffer, DataTerminationMode.EodThenEoiOnSendOfLastByte);
                                }
                                catch (Exception)
                                {
                                }
                                myform.myGPIBESR.QueueNotEmpty = false;
                                myform.myGPIBESR.EventStatusRegister = 0x01;

                                stopwatchRcv.Reset();
                                stopwatchRcv.Start();
                                while (_ibrsv != GPIB_Ready && stopwatchRcv.ElapsedMilliseconds < 500)
                                {
                                    Thread.Sleep(2);
                                }

                                if (UpdateIBRSV)
                                {
                                    gpibBoard.SerialPollResponseByte = _ibrsv;
                                    UpdateIBRSV = false;
                                }
                                iotype_rda = IOTYpe.Idle;
                                _outbuffer = "";
                                _rgsquery = eRGSTypeOfQuery.noquery;
                                Thread.Sleep(50);
                            }
                            else
                            {
                                // Addressed to talk with nothing to send: the loop only pauses.
                                Thread.Sleep(50);
                            }
                            // Every talker pass ends in the Write state, so the next listen pass
                            // without END arms a new read, and OnReadComplete leaves this state in
                            // place.
                            iotype_rda = IOTYpe.Write;
                       }
                        else if (UpdateIBRSV)
                        {
                            // With no bus activity, a pending status byte is applied directly.
                            gpibBoard.SerialPollResponseByte = _ibrsv;
                            UpdateIBRSV = false;
                            iotype_rda = IOTYpe.Idle;
                            Thread.Sleep(50);
                        }
                        else
                        {
                            Thread.Sleep(50);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // An exception outside the listen handling ends the loop after showing the error.
                myform.ShowErrorIndicator(myform.cmdTray, "GPIB Receive - " + ex.Message, "Commands Failed", true);
            }
        }

        /// <summary>
        /// Driver notification handler registered by GPIBNotify. It runs a state machine through
        /// ibnotifycurrentIo and mask2: device clear resets it, listen arms or collects an ibrda
        /// read, talk sends a file or starts an ibwrta write, and completion ends the I/O. It
        /// re-arms itself with mask2 unless a timeout was reported or an exception occurred.
        /// </summary>
        private void GPIBNotificationsCallBack(object sender, NotifyData e)
        {
            Int32 ibwrterr, ibrdlength = 0;
            string s = string.Empty;
            
            try
            {
                ibnotifystatus = (Int32)e.Status;
                // On a timeout status, nothing is handled and the notification is not re-armed.
                if ((ibnotifystatus & (TMO)) != TMO)
                {
                    if ((ibnotifystatus & DCAS) == DCAS)
                    {
                        ibnotifycurrentIo = ioState.IDLE;
                        // After a clear, the next wake-ups are clear, listen, talk or I/O
                        // complete.
                        mask2 = GpibStatusFlags.DeviceClear | GpibStatusFlags.Listener | GpibStatusFlags.Talker | GpibStatusFlags.IOComplete;
                    }
                    else if ((ibnotifystatus & LACS) == LACS)
                    {
                        if ((ibnotifystatus & (END)) == (END))
                        {
                            // Only an END event that moved data is processed; an END with a zero
                            // count just leaves the mask as it is.
                            if (e.Count > 0)
                            {
                                // The full static buffer is decoded and cut at the first NUL. For
                                // example, "ON\n" followed by zeros leaves "ON\n", length 3.
                                ibnotifyreadstr = ibnotifyreadstr + Encoding.ASCII.GetString(ibrdbuffer);
                                Thread.Sleep(1);
                                Int32 ibrdcount = ibnotifyreadstr.IndexOf('\0');
                                if (ibrdcount == -1)
                                    ibrdlength = ibnotifyreadstr.Length;
                                else
                                    ibrdlength = ibrdcount;
                                ibnotifyreadstr = ibnotifyreadstr.Substring(0, ibrdlength);

                                if (ibrdlength > 0)
                                {
                                    // The async read is stopped before its buffer contents are
                                    // handed to the ring.
                                    ibstop(_ud);
                                    _gpibbuffer = Encoding.ASCII.GetBytes(ibnotifyreadstr);
                                    ibnotifycurrentIo = ioState.READING;

                                    myform.WaitForUnLockTxBufferAliens(); 
                                    if (myform.txbufferAliens[myform.txptrWrite] == null) 
                                    { 
                                        myform.txbufferAliens[myform.txptrWrite] = new TAliens(); 
                                    } 
 
                                    myform.txbufferAliens[myform.txptrWrite].Source = eAliensSources.UI; 
                                    myform.txbufferAliens[myform.txptrWrite].Action = eAliensActions.Requests; 
                                    myform.txbufferAliens[myform.txptrWrite].Sender = board; 
                                    ibrdcount = ibrdlength; 
                                    myform.txbufferAliens[myform.txptrWrite].Object = new byte[ibrdcount]; 
                                    Buffer.BlockCopy(_gpibbuffer, 0, (byte[])myform.txbufferAliens[myform.txptrWrite].Object, 0, ibrdcount); 
 
                                    if (myform.txptrWrite >= 16383) 
                                    { 
                                        myform.txptrWrite = 0; 
                                        myform.txptrCircular = true; 
                                    } 
                                    else 
                                    { 
                                        myform.txptrWrite++; 
                                    } 
 
                                    myform.txdoInterpret.Set(); 
                                    myform.LockedTxBufferAliens = false; 
                                    myform.howmanycmds++; 
 
                                    previousbuffer = Encoding.ASCII.GetString(_gpibbuffer, 0, ibrdcount); 
                                    ibrdlength = 0; 
                                    ibnotifyreadstr = "";
                                    ibnotifycurrentIo = ioState.IDLE;
                                    // A new, larger zeroed buffer replaces the old one, so the
                                    // next ibrda needs a new pin, which PinBuffer provides because
                                    // the reference has changed.
                                    ibrdbuffer = new byte[32768];
                                }

                                // The mask is re-armed and the state marked READING whether or not
                                // text was found.
                                mask2 = GpibStatusFlags.DeviceClear | GpibStatusFlags.Listener | GpibStatusFlags.Talker | GpibStatusFlags.IOComplete;
                                ibnotifycurrentIo = ioState.READING;
                            }
                        }
                        else
                        {
                            // Listen addressing while a write is pending stops the write first;
                            // the 100 ms pause comes before the new read is armed.
                            if (ibnotifycurrentIo == ioState.WRITING)
                            {
                                ibstop(_ud);
                            }
                            Thread.Sleep(100);
                            PinBuffer(ref ibrdbufferPin, ibrdbuffer);
                            // The read is armed over the buffer's full current length, 1024 or
                            // 32768 bytes depending on which array it is at this point.
                            ibrda(_ud, ref ibrdbuffer[0], ibrdbuffer.Length);

                            mask2 = GpibStatusFlags.DeviceClear | GpibStatusFlags.Listener | GpibStatusFlags.Talker | GpibStatusFlags.IOComplete;
                            ibnotifycurrentIo = ioState.READING;
                        }
                    }
                    else if ((ibnotifystatus & TACS) == TACS)
                    {
						// Talk addressing aborts a pending read so the device can send.
						if (ibnotifycurrentIo == ioState.READING)
						{
							ibstop(_ud);
						}

                        if (myform.ReadyToSendFile)
                        {
                            try
                            {
                                gpibBoard.WriteFromFile(myform.RFFilePathName);
                            }
                            catch (Exception ex)
                            {
                                myform.ShowErrorIndicator(myform.cmdTray, "GPIB Sending RF File - GPIB-PC is talker - " + ex.Message, "Commands Failed", true);
                            }
                            finally
                            {
                                myform.ReadyToSendFile = false;
                                // One-second pause after a file transfer before the event status
                                // register is set.
                                Thread.Sleep(1000);
                                myform.myGPIBESR.EventStatusRegister = 0x01;
                            }
                        }
                        else if (_outbuffer.Length > 0)
                        {
                            // ibwrterr holds the status word ibwrta returns; a zero result sets
                            // ibnotifyibstop so the next completion calls ibstop.
                            ibwrterr = 0;
                            try
                            {
                                if (_rgsterminator)
                                {
                                    _outbuffer = _outbuffer + RGSEOL;
                                }

                                byte[] outbuffer = Encoding.ASCII.GetBytes(_outbuffer);
                                // The outgoing array stays pinned through ibwrtaPin after this
                                // method returns, because ibwrta sends from it in the background.
                                PinBuffer(ref ibwrtaPin, outbuffer);
                                ibwrterr = ibwrta(this.ud, outbuffer, outbuffer.Length);
                            }
                            catch (Exception ex)
                            {
                                string result = ex.Message;
                                myform.ShowErrorIndicator(myform.cmdTray, "GPIB Receive - Write Output Buffer - " + ex.Message, "Commands Failed", true);
							}
                            finally
                            {
                                if (ibwrterr == 0)
                                {
                                    ibnotifyibstop = true;
                                }
                                // The reply and query are cleared even when the write threw.
                                _outbuffer = "";
                                _rgsquery = eRGSTypeOfQuery.noquery;
                            }
                        }
                        else if (_rgsquery == eRGSTypeOfQuery.scenario_state)
                        {
                            // A scenario-state query with nothing queued is answered with "#".
                            // _rgsquery is not cleared here, so it answers again on the next talk
                            // request.
                            _outbuffer = "#";
                            if (_rgsterminator)
                            {
                                _outbuffer = _outbuffer + RGSEOL;
                            }

                            byte[] outbuffer = Encoding.ASCII.GetBytes(_outbuffer);
                            PinBuffer(ref ibwrtaPin, outbuffer);
                            ibwrterr = ibwrta(this.ud, outbuffer, outbuffer.Length);
                            if (ibwrterr == 0)
                            {
                                ibnotifyibstop = true;
                            }

                            _outbuffer = "";
                        }
                        else if ((ibnotifystatus & CMPL) == CMPL)
                        {
                            // A completion seen while still addressed to talk ends the async write
                            // with ibstop, once per flagged write.
                            if (ibnotifyibstop)
                            {
                                ibnotifyibstop = false;
                                ibstop(this.ud);                                
                            }
                        }
                        // Every talker pass leaves the state at WRITING, so a following listen
                        // event stops that write before reading.
                        ibnotifycurrentIo = ioState.WRITING;
                        mask2 = GpibStatusFlags.DeviceClear | GpibStatusFlags.Listener | GpibStatusFlags.Talker | GpibStatusFlags.IOComplete;
                    }
                    else if ((ibnotifystatus & CMPL) == CMPL)
                    {
                        // Completion outside any addressing returns to IDLE and drops IOComplete
                        // from the mask until the next clear or read.
                        ibnotifycurrentIo = ioState.IDLE;
                        mask2 = GpibStatusFlags.DeviceClear | GpibStatusFlags.Listener | GpibStatusFlags.Talker;
                    }

                    // Re-arms the notification with whatever mask the branch chose.
                    e.SetReenableMask(mask2);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed; because they skip SetReenableMask, no further
                // notifications are re-armed.
                s = ex.Message;
            }
        }
     
        /// <summary>
        /// Registers GPIBNotificationsCallBack with the starting mask2, then just sleeps in 100 ms
        /// steps until RequestStop, while the driver calls back on its own threads.
        /// </summary>
        public void GPIBNotify()
        {
            try
            {
                gpibBoard.Notify(mask2, new NotifyCallback(GPIBNotificationsCallBack), "");

                while (!_shouldStop)
                {
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                String s = ex.Message;
            }
        }

        /// <summary>
        /// Completion callback for gpibBoardRead. It ends the read and appends the received bytes
        /// to _gpibbuffer at _offset, moving _offset forward by the copied count.
        /// </summary>
        private void gpibBoardReadCallBack(IAsyncResult ar)
        {
            string errorMsg = string.Empty;
            Board gpibb = (Board)ar.AsyncState;

            try
            {
                // EndReadByteArray is called first, and the length it returns is the count. Bytes
                // received are appended at _offset in _gpibbuffer, which gpibBoardRead resets.
                byte[] _rdbuffer = gpibBoard.EndReadByteArray(ar);
                _ibreadcount = _rdbuffer.Length;
                if (_ibreadcount > 0)
                {
                    Int32 ibrdstate = (Int32)gpibBoard.LastStatus;

                    if (_rdbuffer.Length > 0)
                    {
                        // The copied length is taken from the board's LastCount instead of the
                        // array length.
                        _ibreadcount = gpibBoard.LastCount;
                        // Nothing bounds _offset + count against the 32768-byte _gpibbuffer;
                        // BlockCopy throws past it, and the catch only records the message.
                        Buffer.BlockCopy(_rdbuffer, 0, _gpibbuffer, _offset, _ibreadcount);
                        _offset = _offset + _ibreadcount;
                    }
                }
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }
        }

        /// <summary>
        /// Starts an asynchronous read of up to 1000 bytes and returns 1 once it is started, or 0
        /// if starting it threw; the data arrive later through gpibBoardReadCallBack.
        /// </summary>
        public Int32 gpibBoardRead()
        {
            try
            {
                // Resetting the offset first makes each call collect a new message from the start
                // of _gpibbuffer.
                _offset = 0;
                gpibBoard.BeginRead(1000, new AsyncCallback(gpibBoardReadCallBack), null);
                return 1;
            }
            catch (Exception ex)
            {
                string errorMsg = ex.Message;
                return 0;
            }
        }

        /// <summary>
        /// Static callback: the GPIBComm instance travels in AsyncState, which is how it reaches
        /// gpibBoard to finish the write.
        /// </summary>
        private static void gpibBoardWriteCallBack(IAsyncResult ar)
        {
            GPIBComm t = (GPIBComm)ar.AsyncState;

            try
            {
                t.gpibBoard.EndWrite(ar);
            }
            catch (Exception ex)
            {
                string errorMsg = ex.Message;
            }
        }

        /// <summary>
        /// Starts an asynchronous write of bufferWrite and returns 1 if it began, 0 if starting it
        /// threw; completion errors are swallowed in the callback.
        /// </summary>
        public Int32 gpibBoardPWrite(byte[] bufferWrite)
        {
            try
            {
                gpibBoard.BeginWrite(bufferWrite, new AsyncCallback(gpibBoardWriteCallBack), this);
                return 1;
            }
            catch (Exception ex)
            {
                string errorMsg = ex.Message;
                return 0;
            }
        }

        /// <summary>
        /// Engine built on the TTGGPIB wrappers. Each pass polls status and handles one event
        /// chosen by priority, with myMask narrowing which events count next. A read is started
        /// with ReadDataAsync, collected on completion with GetReadDataAsync and queued, and the
        /// serial poll byte is set to 0 while the message is handed over. It has no catch around
        /// the loop, so an exception thrown outside the inner try blocks leaves the method.
        /// </summary>
        public void DeviceLoop()
        {
            Int32 ThreadIbstatus;
            ushort status = 0;
            // 13 = DCAS 1 + LACS 4 + TACS 8: clear, listen and talk are all watched, and
            // completion is not.
            Int32 myMask = 13;
            // Snapshot of the status byte last written to the board; a difference from _ibrsv
            // means another thread has changed it.
            byte status_ibrsv = _ibrsv;
            byte _ibrsvStatus = _ibrsv;
            Stopwatch stopwatchStatus = new Stopwatch();

            while (!_shouldStop)
            {
                // Polls with a zero mask; the status word is then read back with ThreadIbStatus.
                Wait(_ud, 0, ref status);

                ThreadIbstatus = ThreadIbStatus(ref status);

                _ibrsvStatus = _ibrsv;

                if ((ThreadIbstatus & REM) >= 1)
                {
                    if (!myform.WasSentGPIBRemote)
                    {
                        myform.FromKernelToUI_Instruments_GPIB(true);
                    }
                }

                // A pending scenario run wins over everything else in this pass.
                if (myform.ReadyToRunScenario)
                {
                    myform.ReadyToRunScenario = false;
                    Updateibrsv(GPIB_Ready);
                }
                else if ((ThreadIbstatus & myMask & DCAS) == DCAS)
                {
                    // Device clear aborts any transfer and drops the pending reply.
                    Abort(_ud, ref status);
                    _outbuffer = "";
                    iotype_rda = IOTYpe.Idle;
                    // 12 = LACS 4 + TACS 8, so the same clear status is not handled again until
                    // the mask is reset to 13.
                    myMask = 12;
                    Thread.Sleep(5);
                }
                else if (status_ibrsv != _ibrsvStatus)
                {
                    // A changed _ibrsv is applied before any new transfer: pending I/O is stopped,
                    // the byte written, and the mask reset to 13.
                    ibstop(_ud);
                    status_ibrsv = _ibrsvStatus;
                    gpibBoard.SerialPollResponseByte = _ibrsvStatus;
                    UpdateIBRSV = false;
                    iotype_rda = IOTYpe.Idle;
                    myMask = 13;
                    Thread.Sleep(5);
                }
                else if ((ThreadIbstatus & myMask & LACS) == LACS)
                {
                    // Listen addressing during a pending write aborts the write first.
                    if (iotype_rda == IOTYpe.Write)
                    {
                        Abort(_ud, ref status);
                    }

                    // Requests 1020 bytes, leaving room in the 1024-byte ibrdbuffer that
                    // GetReadDataAsync later fills.
                    ReadDataAsync(_ud, 1020, ref status);
                    iotype_rda = IOTYpe.Read;
                    // 265 = CMPL 256 + TACS 8 + DCAS 1: listen is ignored while the read is
                    // pending, but completion, talk or clear still act.
                    myMask = 265;
                    Thread.Sleep(5);
                }
                else if ((ThreadIbstatus & myMask & TACS) == TACS)
                {
                    // Talk addressing during a pending read aborts the read first.
                    if (iotype_rda == IOTYpe.Read)
                    {
                        Abort(_ud, ref status);
                    }

                    if (!myform.ReadyToSendFile)
                    {
                        if (_outbuffer.Length > 0)
                        {
                            try
                            {
                                // Setting Idle for a one-character reply has no lasting effect,
                                // since the finally block sets Write.
                                if (_outbuffer.Length == 1)
                                {
                                    iotype_rda = IOTYpe.Idle;
                                }

                                if (_rgsterminator)
                                {
                                    _outbuffer = _outbuffer + RGSEOL;
                                }

                                // Sent through the wrapper as a string with its character count,
                                // the RGSEOL terminator included when enabled.
                                WriteData(_ud, _outbuffer, _outbuffer.Length, ref status);
                            }
                            catch (Exception ex)
                            {
                                string errorMsg = ex.Message;
                                myform.ShowErrorIndicator(myform.cmdTray, "GPIB Receive - Write Output Buffer - " + ex.Message, "Commands Failed", true);
                            }
                            finally
                            {
                                myform.myGPIBESR.QueueNotEmpty = false;
                                myform.myGPIBESR.EventStatusRegister = 0x01;
                                // After a reply is sent, the ready byte is written to the board,
                                // the field and the snapshot alike, so the changed-status branch
                                // does not fire on it.
                                gpibBoard.SerialPollResponseByte = GPIB_Ready;
                                _ibrsv = GPIB_Ready;
                                status_ibrsv = GPIB_Ready;

                                iotype_rda = IOTYpe.Write;
                                // 261 = CMPL 256 + LACS 4 + DCAS 1: while the write is pending,
                                // talk is ignored, and completion, listen or clear end it.
                                myMask = 261;
                                _rgsquery = eRGSTypeOfQuery.noquery;
                                Thread.Sleep(5);
                            }
                        }
                        else if (_rgsquery == eRGSTypeOfQuery.scenario_state)
                        {
                            // A "#" reply to a scenario-state query, with the same flag, byte and
                            // mask updates as a normal reply.
                            _outbuffer = "#";

                            if (_rgsterminator)
                            {
                                _outbuffer = _outbuffer + RGSEOL;
                            }

                            byte[] outbuffer = Encoding.ASCII.GetBytes(_outbuffer);

                            WriteData(_ud, _outbuffer, _outbuffer.Length, ref status);
                            myform.myGPIBESR.QueueNotEmpty = false;
                            myform.myGPIBESR.EventStatusRegister = 0x01;
                            gpibBoard.SerialPollResponseByte = GPIB_Ready;
                            _ibrsv = GPIB_Ready;
                            status_ibrsv = GPIB_Ready;
                            iotype_rda = IOTYpe.Write;
                            myMask = 261;
                            _rgsquery = eRGSTypeOfQuery.noquery;
                            Thread.Sleep(5);
                        }
                        else
                        {
                            // Talk addressing with nothing to send just returns to Idle with the
                            // full mask.
                            iotype_rda = IOTYpe.Idle;
                            myMask = 13;
                        }
                    }
                    else
                    {
                        try
                        {
                            // File transfer runs synchronously through the managed board; the
                            // finally block clears the request and resets state and mask.
                            gpibBoard.WriteFromFile(myform.RFFilePathName);
                        }
                        catch (Exception ex)
                        {
                            myform.ShowErrorIndicator(myform.cmdTray, "GPIB Sending RF File - GPIB-PC is talker - " + ex.Message, "Commands Failed", true);
                        }
                        finally
                        {
                            myform.ReadyToSendFile = false;
                            myform.myGPIBESR.EventStatusRegister = 0x01;
                            iotype_rda = IOTYpe.Idle;
                            myMask = 13;
                        }
                    }
                }
                else if ((ThreadIbstatus & myMask & CMPL) == CMPL)
                {
                    // Completion is seen only when myMask includes CMPL, that is, after a read
                    // (265) or a write (261).
                    if (iotype_rda == IOTYpe.Read)
                    {
                        long ibrdcnt = 0;
                        // Fetches the finished read into the static ibrdbuffer and its byte count
                        // into ibrdcnt.
                        GetReadDataAsync(ibrdbuffer, ref ibrdcnt);
                        myform.myGPIBESR.QueueNotEmpty = false;
                        myform.myGPIBESR.EventStatusRegister = 0x00;
                        // The device reports busy (0) to serial polls while the message is handed
                        // over.
                        gpibBoard.SerialPollResponseByte = 0x00;
                        _ibrsv = 0x00;
                        status_ibrsv = 0x00;

                        // Same ring protocol as the other engines: lock wait, slot fill, wrap at
                        // 16383, signal, release, count.
                        myform.WaitForUnLockTxBufferAliens();

                        if (myform.txbufferAliens[myform.txptrWrite] == null)
                        {
                            myform.txbufferAliens[myform.txptrWrite] = new TAliens();
                        }

                        myform.txbufferAliens[myform.txptrWrite].Source = eAliensSources.UI;
                        myform.txbufferAliens[myform.txptrWrite].Action = eAliensActions.Requests;
                        myform.txbufferAliens[myform.txptrWrite].Sender = board;

                        // A zero count still queues an empty message.
                        myform.txbufferAliens[myform.txptrWrite].Object = new byte[ibrdcnt];
                        Buffer.BlockCopy(ibrdbuffer, 0, (byte[])myform.txbufferAliens[myform.txptrWrite].Object, 0, (Int32)ibrdcnt);

                        if (myform.txptrWrite >= 16383)
                        {
                            myform.txptrWrite = 0;
                            myform.txptrCircular = true;
                        }
                        else
                        {
                            myform.txptrWrite++;
                        }

                        myform.txdoInterpret.Set();
                        myform.LockedTxBufferAliens = false;
                        myform.howmanycmds++;
                        
                        stopwatchStatus.Reset();
                        stopwatchStatus.Start();
                        // _ibrsv was set to 0 just above, so this waits up to 500 ms for another
                        // thread, through Updateibrsv for example, to change it, and then writes
                        // whatever value it has.
                        while (_ibrsv == GPIB_Not_Ready && stopwatchStatus.ElapsedMilliseconds < 500)
                        {
                            Thread.Sleep(2);
                        }
                        stopwatchStatus.Stop();
                        // Keeping the snapshot equal to the written byte stops the changed-status
                        // branch from firing for it.
                        status_ibrsv = _ibrsv;
                        gpibBoard.SerialPollResponseByte = status_ibrsv;
                        Thread.Sleep(5);
                    }
                    // A completed write only clears the reply that is still pending.
                    if (iotype_rda == IOTYpe.Write)
                    {
                        _outbuffer = "";
                        Thread.Sleep(5);
                    }

                    // Every completion returns to Idle with mask 13, so the next pass watches
                    // clear, listen and talk again.
                    iotype_rda = IOTYpe.Idle;
                    myMask = 13;
                }
                else
                {
                    // No matching event: pause 5 ms before polling again.
                    Thread.Sleep(5);
                }
            }
        }
    }
}
