/*
 * Exercises the kernel in two ways. A class fixture launches the DSP board program and the kernel
 * under mono, and socket tests talk to the kernel's port 2050 as a front end would, framing and
 * unframing messages by hand. Other tests build a frmMain without running its constructor and
 * drive its private decoders and command handlers through reflection. Send, Receive and Fill share
 * one frame layout: sync 0xCC, a source byte, a big-endian length counting ID, sub-ID, packet and
 * checksum, then TMessage's checksum. The in-process tests set only the kernel fields their path
 * reaches, then read results from OutBuffer, the event status register, the queued alien buffer, a
 * file or a loopback socket.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using BrireRex;
using TPGEAliens;
using TPGEMessage;
using TPGEUtilities;
using Xunit;

namespace Tests
{
    /// <summary>Starts the DSP board stand-in and the kernel as the README does, for the whole class.</summary>
    public class KernelProcesses : IDisposable
    {
        /// <summary>
        /// Every process launched, so that Dispose can stop each one, in launch order.
        /// </summary>
        readonly List<Process> started = new List<Process>();

        /// <summary>
        /// The DSP board program is launched before the kernel. Both paths are taken from the
        /// folder three levels above the test binaries' folder.
        /// </summary>
        public KernelProcesses()
        {
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));
            Start(Path.Combine(root, "stubs", "DSPBoard", "bin", "Debug", "DSPBoard.exe"));
            Start(Path.Combine(root, "022_BrireRex", "bin", "Debug", "BrireRex.exe"));
        }

        /// <summary>
        /// Runs the executable under mono from its own folder, so that any paths it resolves
        /// against the current directory land there. MONO_IOMAP=all is set in its environment.
        /// </summary>
        void Start(string exe)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(exe) };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            started.Add(Process.Start(info));
        }

        /// <summary>
        /// Kills only the processes still running, then gives each up to 5 s to exit, so a hung one
        /// cannot stall the fixture for long.
        /// </summary>
        public void Dispose()
        {
            foreach (Process p in started)
            {
                if (!p.HasExited) p.Kill();
                p.WaitForExit(5000);
            }
        }
    }

    /// <summary>
    /// All tests share one running kernel and DSP board through the fixture. Socket tests can
    /// therefore see frames caused by other connections, and they filter frames by ID.
    /// </summary>
    public class BrireRexTests : IClassFixture<KernelProcesses>
    {
        /// <summary>A front end on the kernel's touch port, waiting up to a minute for the kernel to listen.</summary>
        static TcpClient Connect()
        {
            // Retries every 500 ms, because the kernel may not be listening yet when the first
            // test runs. Once the 60 s have passed, the last SocketException is rethrown.
            for (DateTime end = DateTime.Now.AddSeconds(60); ; System.Threading.Thread.Sleep(500))
            {
                try { return new TcpClient("127.0.0.1", 2050); }
                catch (SocketException) { if (DateTime.Now > end) throw; }
            }
        }

        static NetworkStream FrontEnd()
        {
            NetworkStream s = Connect().GetStream();
            // A one-second read timeout turns a quiet stream into an IOException. Receive catches
            // it so that it can go back and check its deadline instead of blocking.
            s.ReadTimeout = 1000;
            return s;
        }

        /// <summary>
        /// Builds a frame from the test front end, with source byte 0x01.
        /// </summary>
        static void Send(NetworkStream s, byte id, byte subid, params byte[] packet)
        {
            TMessage m = new TMessage { SyncChr = 0xCC, SourceChr = 0x01, MessageID = id, MessageSubID = subid, Packet = packet };
            // The length counts ID, sub-ID and checksum on top of the packet. An empty packet
            // gives a length of 3 and a 7-byte frame.
            m.Length = (ushort)(packet.Length + 3);
            byte[] f = new byte[m.Length + 4];
            f[0] = m.SyncChr; f[1] = m.SourceChr; f[2] = (byte)(m.Length >> 8); f[3] = (byte)m.Length; f[4] = id; f[5] = subid;
            Buffer.BlockCopy(packet, 0, f, 6, packet.Length);
            // The checksum is taken from the TMessage holding the same fields, so it is computed
            // exactly as the kernel's own message type computes it.
            f[f.Length - 1] = m.GetChecksum();
            s.Write(f, 0, f.Length);
        }

        /// <summary>The first frame with this ID and sub-ID within the time given, checksum checked; null if none.</summary>
        static TMessage Receive(NetworkStream s, byte id, byte subid, int seconds)
        {
            // Any read that returns 0, any byte other than 0xCC and any timeout go back to the
            // deadline check. The loop therefore resynchronises on the next sync byte.
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end;)
            {
                byte[] head = new byte[4];
                try { if (s.Read(head, 0, 1) == 0 || head[0] != 0xCC) continue; Fill(s, head, 1, 3); }
                catch (IOException) { continue; }
                // The body is read whole before the ID test, so a frame with another ID is
                // consumed and dropped, not left half-read in the stream.
                byte[] body = new byte[(head[2] << 8) | head[3]];
                Fill(s, body, 0, body.Length);
                TMessage m = new TMessage { SyncChr = head[0], SourceChr = head[1], Length = (ushort)body.Length, MessageID = body[0], MessageSubID = body[1], Packet = new byte[body.Length - 3] };
                Buffer.BlockCopy(body, 2, m.Packet, 0, m.Packet.Length);
                // A bad checksum fails the test outright. The frame is not skipped.
                Assert.Equal(m.GetChecksum(), body[body.Length - 1]);
                if (m.MessageID == id && m.MessageSubID == subid) return m;
            }
            return null;
        }

        /// <summary>
        /// Loops until exactly n bytes have been placed from offset at, treating read timeouts as
        /// "try again". It has no deadline of its own.
        /// </summary>
        static void Fill(NetworkStream s, byte[] b, int at, int n)
        {
            for (int got = 0; got < n;)
            {
                try { got += s.Read(b, at + got, n - got); } catch (IOException) { }
            }
        }

        [Fact]
        public void AFrontEndIsToldTheDspAddressAndTheLoadedDictionary()
        {
            NetworkStream ui = FrontEnd();
            // The first status frame, 0x65/0x0D, carries the DSP's address as ASCII. With the DSP
            // board on the same host, that address is 127.0.0.1.
            Assert.Equal("127.0.0.1", Encoding.ASCII.GetString(Receive(ui, 0x65, 0x0D, 10).Packet));
            // Told at once when the dictionary is loaded, else the moment loading ends.
            Assert.NotNull(Receive(ui, 0x65, 0x0B, 30));
        }

        [Fact]
        public void TheKernelAnswersAnActivityRequestItself()
        {
            NetworkStream ui = FrontEnd();
            // An empty packet is sent. The answer must come from the kernel itself (source 0x01),
            // not from the DSP, and carry the single byte 0.
            Send(ui, 0x52, 0x04);
            TMessage answer = Receive(ui, 0x52, 0x04, 30);
            Assert.Equal(0x01, answer.SourceChr);
            Assert.Equal(new byte[] { 0 }, answer.Packet);
        }

        /// <summary>A front end that resets after another has connected is dropped: the next is still told the
        /// status, and the acknowledge goes to its sender alone.</summary>
        [Fact]
        public void ACommandGoesToTheDspAndItsAcknowledgeBackToTheFrontEndThatSentIt()
        {
            // A raw connection is made without reading anything. It is reset later so that the
            // kernel must drop it while other front ends stay connected.
            TcpClient gone = Connect();
            NetworkStream other = FrontEnd();
            Assert.NotNull(Receive(other, 0x65, 0x0D, 10));
            // The one-second pause gives the kernel time to notice the reset before the next front
            // end connects.
            gone.Client.Close(0); // a reset
            System.Threading.Thread.Sleep(1000);
            NetworkStream ui = FrontEnd();
            Assert.NotNull(Receive(ui, 0x65, 0x0D, 10));
            TMessage ack = null;
            // The kernel reaches the DSP once its adapter reads up; until then the command finds no DSP.
            for (DateTime end = DateTime.Now.AddSeconds(60); ack == null && DateTime.Now < end;)
            {
                // A Version request is resent every 3 s, because a command sent before the kernel
                // reaches the DSP gets no ACK.
                Send(ui, (byte)eMessageID.SystemSettings, (byte)eSystemSettingsMessageSubID.Version);
                ack = Receive(ui, (byte)eMessageID.Acknowledge, (byte)eAcknowledgeMessageSubID.ACK, 3);
            }
            Assert.Equal(0x01, ack.SourceChr);
            // The ACK's packet echoes the acknowledged command's ID and sub-ID, and it arrives
            // with the kernel's source byte 0x01.
            Assert.Equal(new byte[] { (byte)eMessageID.SystemSettings, (byte)eSystemSettingsMessageSubID.Version }, ack.Packet);
            // The other connected front end must see no copy of the ACK within 2 s.
            Assert.Null(Receive(other, (byte)eMessageID.Acknowledge, (byte)eAcknowledgeMessageSubID.ACK, 2));
        }

        /// <summary>Runs a receive decoder on its own thread: true if it returns within 5 s.</summary>
        static bool Returns(Action decode)
        {
            // Exceptions are swallowed, so a decoder that throws still counts as returning. Only a
            // hang makes the result false. The thread is a background thread, so a hung decoder
            // does not keep the runner alive.
            System.Threading.Thread t = new System.Threading.Thread(() => { try { decode(); } catch (Exception) { } }) { IsBackground = true };
            t.Start();
            return t.Join(5000);
        }

        static frmMain Abtg()
        {
            // No constructor runs. Every field is left at its default except the two header IDs
            // set below, and finalization is suppressed for this half-built object.
            frmMain k = (frmMain)FormatterServices.GetUninitializedObject(typeof(frmMain));
            GC.SuppressFinalize(k);
            k.ABTGHeaderID04 = 4;
            k.ABTGHeaderID05 = 5;
            return k;
        }

        [Fact]
        public void AnAbtgHeaderReadWithoutItsLengthIsKeptForTheNextRead()
        {
            TClientClass c = new TClientClass(Abtg());
            BindingFlags own = BindingFlags.NonPublic | BindingFlags.Instance;
            byte[] read = (byte[])typeof(TClientClass).GetField("bufferRead", own).GetValue(c);
            // The ints 4 and 40 are copied as 8 raw bytes: a 0x04 header that announces 40 bytes.
            // Only those 8 have been read so far.
            Buffer.BlockCopy(new[] { 4, 40 }, 0, read, 0, 8);
            MethodInfo analyze = typeof(TClientClass).GetMethod("AnalyzeBufferRead", own);
            Assert.True(Returns(() => analyze.Invoke(c, new object[] { 8 })));
            // dstOffset of 8 means the 8 bytes stay at the start of the buffer, and the next read
            // is appended after them.
            Assert.Equal(8, typeof(TClientClass).GetField("dstOffset", own).GetValue(c));
        }

        [Fact]
        public void AbtgBytesWithNoKnownHeaderAreSteppedOver()
        {
            ClientClass c = new ClientClass(Abtg());
            byte[] read = (byte[])typeof(ClientClass).GetField("bufferRead", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
            // Twelve bytes of the value 7 contain neither header ID 4 nor 5. The decoder must walk
            // past them and return within 5 s.
            Buffer.BlockCopy(new[] { 7, 7, 7 }, 0, read, 0, 12);
            MethodInfo analyze = typeof(ClientClass).GetMethod("AnalyzeBufferRead", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.True(Returns(() => analyze.Invoke(null, new object[] { c, 12 })));
        }

        /// <summary>Hands each read to the client's decoder as its read callback does; gives back the first frame queued.</summary>
        static byte[] AbtgQueuedAfterReads(Func<frmMain, object> client, params int[][] reads)
        {
            // Gives the uninitialized kernel only what queueing a frame touches: the alien buffer,
            // the interpret event and AliensFlagLock.
            frmMain k = Abtg();
            k.bufferAliens = new TAliens[16384];
            k.doInterpret = new System.Threading.AutoResetEvent(false);
            typeof(frmMain).GetField("AliensFlagLock", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(k, new object());
            object c = client(k);
            byte[] read = (byte[])c.GetType().GetField("bufferRead", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
            // Both flags are asked for because ClientClass's decoder is static and takes the
            // client as an argument, while TClientClass's is an instance method. The invoke below
            // picks its arguments by IsStatic.
            MethodInfo analyze = c.GetType().GetMethod("AnalyzeBufferRead", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            foreach (int[] r in reads)
            {
                // Each read overwrites the start of bufferRead, with the length in bytes, as a
                // socket read into that buffer would.
                Buffer.BlockCopy(r, 0, read, 0, r.Length * 4);
                analyze.Invoke(analyze.IsStatic ? null : c, analyze.IsStatic ? new object[] { c, r.Length * 4 } : new object[] { r.Length * 4 });
            }
            // Only the first queued entry is looked at, and it is expected to be a TMessage.
            return ((TMessage)k.bufferAliens[0].Object).Packet;
        }

        [Fact]
        public void AnAbtgTrafficFrameReadAfterItsHeaderFrameIsQueuedWithThatHeader()
        {
            // A 0x04 frame of 20 bytes (contents length 123, TGID 1, threat count 7) ends one read;
            // its 0x05 frame of 12 bytes comes in the next.
            int[] frame04 = { 4, 20, 123, 0x070001, 0 }, frame05 = { 5, 12, 0 };
            // The expected packet is 27 bytes: the first 15 bytes of the 20-byte 0x04 frame (ID,
            // length, 123, then the bytes 1, 0, 7), followed by the whole 12-byte 0x05 frame.
            byte[] queued = { 4, 0, 0, 0, 20, 0, 0, 0, 123, 0, 0, 0, 1, 0, 7, 5, 0, 0, 0, 12, 0, 0, 0, 0, 0, 0, 0 };
            Assert.Equal(queued, AbtgQueuedAfterReads(k => new ClientClass(k), frame04, frame05));
            // Both client classes must queue exactly the same bytes for the same two reads.
            Assert.Equal(queued, AbtgQueuedAfterReads(k => new TClientClass(k), frame04, frame05));
        }

        // Text commands: every reader (GPIB, USB, external API) stops at the product-key check, which
        // no key passes here, so these enter the kernel just behind it, where AnalyzeGPIBBufferRead
        // hands a command set's result to the kernel's action, and read the GPIB reply from its
        // output buffer and event status register.

        /// <summary>A kernel with the parts the text path uses, as frmMain makes and loads them.</summary>
        static frmMain Kernel()
        {
            // An uninitialized kernel given the dictionary, the 488.2, ATC-1400A and S1403DL
            // parsers, the status register, GPIB output and the identity string.
            frmMain k = (frmMain)FormatterServices.GetUninitializedObject(typeof(frmMain));
            GC.SuppressFinalize(k);
            k.myTTG7000Dictionary = new SoltaVel.TDictionary();
            k.myTTG7000Dictionary.TTG7000_AddItems();
            k.myTTG7000Dictionary.TTG7000GoTo_AddItems();
            k.myI4882Parser = new I4882SR.I4882();
            k.myATC1400ACommands = new ATC1400A.ATC1400ACommands();
            k.myS1403DLCommands = new S1403DL.S1403DLCommands();
            k.myGPIBESR = new GPIB_488P2_Status_Reporting.GPIBESR();
            k.myGPIBComm = new GPIBComm(k);
            k.InstrumentIDN = "ZALLENIX;TTG-XXXX RF Test Set;90-7000-0001";
            return k;
        }

        /// <summary>AnalyzeGPIBBufferRead's steps for one command set's result: status by syntax, message reference, action.</summary>
        static bool Act(frmMain k, ArrayList commands, eRGSTypeOfQuery query)
        {
            // Only a first word, upper-cased and cut at the first space, that the TTG7000
            // dictionary maps to a nonzero value gets its status set by syntax. For "*ESE 300" the
            // word looked up is "*ESE".
            if (k.myTTG7000Dictionary.TTG7000_GetValue(Encoding.ASCII.GetString((byte[])commands[0]).Split(' ')[0].ToUpper()) != 0)
                k.SetStatusRegisterBySyntax("!", query, commands);
            k.myGPIBComm.SetMessageReference(query);
            MethodInfo act = typeof(IRSParser).GetMethod("DoActionAccordingKey", BindingFlags.NonPublic | BindingFlags.Instance);
            // DoActionAccordingKey is called on a fresh IRSParser as a PARSE from the GPIB source.
            // Its bool result tells whether the command set's result was taken.
            return (bool)act.Invoke(new IRSParser(k), new object[] { null, eAliensActions.PARSE, eSourceChr.GPIB, commands, null });
        }

        static bool Gpib488p2(frmMain k, string text)
        {
            eRGSTypeOfQuery query = eRGSTypeOfQuery.Command;
            k.myGPIBComm.OutBuffer = "";
            // The parser may change query by reference, for example to a query for "*IDN?", and
            // Act then receives that updated value.
            return Act(k, k.myI4882Parser.IdentifyCommand(Encoding.ASCII.GetBytes(text), ref query), query);
        }

        [Fact]
        public void A488p2CommandIsAnsweredOnGpibAndOneOutOfRangeWithItsError()
        {
            frmMain k = Kernel();
            Assert.True(Gpib488p2(k, "*IDN?"));
            Assert.Equal(k.InstrumentIDN, k.myGPIBComm.OutBuffer);
            Assert.True(Gpib488p2(k, "*ESE 300"));
            Assert.Equal("<*ESE 300> Out of Range.", k.myGPIBComm.OutBuffer);
            // Both bits of the mask 0x21 must be set in the event status register after the
            // out-of-range command.
            Assert.Equal(0x21, k.myGPIBESR.EventStatusRegister & 0x21);
        }

        [Fact]
        public void AnInstrumentCommandReachesTheFrontEndAsItsKernelCommandAndOneOutOfRangeIsAnswered()
        {
            frmMain k = Kernel();
            // Port 0 lets the system pick a free port, so this fake front end never clashes with
            // the kernel's 2050.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TcpClient ui = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            k.myUserConnection = new ArrayList { new ListenerClass.UserConnection(listener.AcceptTcpClient()) };
            k.myUserConnectionName = new ArrayList { "Touch" };
            // These lock fields are null on an uninitialized kernel, so each is given an object
            // before any broadcast.
            foreach (string lockName in new[] { "BroadcastLock", "thisLock" })
                typeof(frmMain).GetField(lockName, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(k, new object());

            // ATC-1400A RF50: RF level -50 on the SDX generator, forwarded to the touch front end.
            Assert.True(Act(k, k.myATC1400ACommands.IdentifyCommand(Encoding.ASCII.GetBytes("RF50")), eRGSTypeOfQuery.Command));
            NetworkStream s = ui.GetStream();
            s.ReadTimeout = 5000;
            // The forwarded frame is read from the accepted connection's client end, which is
            // registered as the "Touch" front end.
            TMessage gen = Receive(s, (byte)eMessageID.SDX2000, (byte)SDX2000.eSDX2000.ReachGen, 5);
            Assert.EndsWith(",-50,ATC", Encoding.ASCII.GetString(gen.Packet));

            // OutBuffer is cleared so that the next assertion sees only the reply to RF200.
            k.myGPIBComm.OutBuffer = "";
            Assert.True(Act(k, k.myATC1400ACommands.IdentifyCommand(Encoding.ASCII.GetBytes("RF200")), eRGSTypeOfQuery.Command));
            Assert.Equal("<RF200> PARAMETER OUT OF RANGE.", k.myGPIBComm.OutBuffer);
            listener.Stop();
        }

        /// <summary>A dynamic Mode S intruder whose reply probability changes from pattern 5 (1) to 2 (0.4)
        /// at its next waypoint: the front end is told that waypoint's pattern.</summary>
        [Fact]
        public void ADynamicIntrudersChangedReplyProbabilityReachesTheFrontEndAsItsPattern()
        {
            frmMain k = Kernel();
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TcpClient ui = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            k.myUserConnection = new ArrayList { new ListenerClass.UserConnection(listener.AcceptTcpClient()) };
            k.myUserConnectionName = new ArrayList { "Touch" };
            foreach (string lockName in new[] { "BroadcastLock", "thisLock" })
                typeof(frmMain).GetField(lockName, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(k, new object());
            k.mytools = new TPGEUtility();
            k.myRGS2000Parser = new RGS2000.RGSCommands();
            // One Mode S intruder with two waypoints. Waypoint 1 is at 10 s and the stop time is
            // 20 s. Its reply probability pattern is 5 at the start and 2 after.
            RGS2000.intruder_settings intruder = new RGS2000.intruder_settings(1) { type = (byte)'S', waypoints = 2, stop_time = 20 };
            intruder.time[1] = 10;
            intruder.reply_probability[0] = 5;
            intruder.reply_probability[1] = intruder.reply_probability[2] = 2;
            k.myRGS2000Parser.intruder[0] = intruder;

            // Called on a fresh IRSParser, this reads the intruder from myRGS2000Parser and sends
            // its waypoints to the front end as 0x53/0x22 frames.
            typeof(IRSParser).GetMethod("DoExtractIntruderFromStructure", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new IRSParser(k), null);
            NetworkStream s = ui.GetStream();
            s.ReadTimeout = 5000;
            string waypoint = "";
            // Each frame's text from byte 22 onward is read until one starts with "Reply Prob.
            // Pattern", or until no frame comes within 5 s. In that case the last text read stays
            // in place and fails the assertion.
            for (TMessage m; !waypoint.StartsWith("Reply Prob. Pattern") && (m = Receive(s, 0x53, 0x22, 5)) != null;)
                waypoint = Encoding.ASCII.GetString(m.Packet, 22, m.Packet.Length - 22);
            // Pattern 2 must reach the front end as the probability 0.4.
            Assert.Equal("Reply Prob. Pattern:0.4:", waypoint);
            listener.Stop();
        }

        [Fact]
        public void AnUnknownCommandIsTakenByNoCommandSetAndAnsweredWithTheCommandError()
        {
            frmMain k = Kernel();
            byte[] foo = Encoding.ASCII.GetBytes("FOO");
            eRGSTypeOfQuery query = eRGSTypeOfQuery.Command;
            // None of the three command sets accepts FOO, so every Act call returns false.
            Assert.False(Gpib488p2(k, "FOO"));
            Assert.False(Act(k, k.myATC1400ACommands.IdentifyCommand(foo), query));
            Assert.False(Act(k, k.myS1403DLCommands.IdentifyCommand(foo, ref query), query));
            // The line AnalyzeGPIBBufferRead answers with when no command set took the command.
            Assert.True(Act(k, new ArrayList { Encoding.ASCII.GetBytes("ACKCMDERROR <FOO> Invalid Command") }, query));
            Assert.Equal("<FOO> Invalid Command", k.myGPIBComm.OutBuffer);
            Assert.Equal(0x21, k.myGPIBESR.EventStatusRegister & 0x21);
        }

        [Fact]
        public void ADownlinkBufferRequestWithNoInterrogationLoggedIsAnsweredWithHash()
        {
            frmMain k = Kernel();
            // The request is taken as coming from a 488.2 command with message reference 1, so the
            // answer is written to GPIB output.
            k.myGPIBComm.SourceCmd = eTTGScenarioMode.I488_Command;
            k.myGPIBComm.MessageReference = 1;
            DoWorkEventArgs work = new DoWorkEventArgs(new ArrayList { null, eSourceChr.GPIB, (byte)1 });
            // The worker's DoWork and completion handlers are run directly, one after the other,
            // on the test thread. DoWork's Result is passed to completion unchanged.
            typeof(frmMain).GetMethod("backCreateDLBuffer_DoWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(k, new object[] { null, work });
            typeof(frmMain).GetMethod("backCreateDLBuffer_RunWorkerCompleted", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(k, new object[] { null, new RunWorkerCompletedEventArgs(work.Result, null, false) });
            Assert.Equal("#", k.myGPIBComm.OutBuffer);
        }

        [Fact]
        public void ASecondGoActiveWhileTheFirstStillWaitsIsTakenWithoutAThrow()
        {
            frmMain k = Kernel();
            // Gives the kernel the shared memory, standby stopwatch and worker that the wait for
            // activation uses. DoWork is bound to the kernel's private handler.
            k.DualPort = new uint[8192];
            k.TARAStandby = new Stopwatch();
            k.backWaitingACT = new BackgroundWorker();
            k.backWaitingACT.DoWork += (DoWorkEventHandler)Delegate.CreateDelegate(typeof(DoWorkEventHandler), k,
                typeof(frmMain).GetMethod("backWaitingACT_DoWork", BindingFlags.NonPublic | BindingFlags.Instance));
            k.BeginWaitingACT(null, eSourceChr.GPIB);
            // The second call comes while the first wait is still running. Starting a busy
            // BackgroundWorker again throws InvalidOperationException, so this call must not
            // restart it.
            k.BeginWaitingACT(null, eSourceChr.GPIB);
            // The first wait is still running after both calls.
            Assert.True(k.backWaitingACT.IsBusy);
            k.DualPort[4] = 1; // the unit is ready: the wait ends
        }

        [Fact]
        public void TrafficArrivingAfterRecordingIsTurnedOffIsNotWritten()
        {
            frmMain k = Kernel();
            // A fresh temporary file receives the recording. It is deleted at the end of the test.
            k.ABTGRecordingToPathName = Path.GetTempFileName();
            k.ABTG_TurnOnOffRecordingTo(true);
            k.ABTG_RecordingTo(new byte[] { 1, 2 });
            k.ABTG_TurnOnOffRecordingTo(false);
            k.ABTG_RecordingTo(new byte[] { 3, 4 });
            // The file holds the bytes 2 and 0, then the data 1 and 2. The bytes 3 and 4 written
            // after recording was turned off are absent.
            Assert.Equal(new byte[] { 2, 0, 1, 2 }, File.ReadAllBytes(k.ABTGRecordingToPathName));
            File.Delete(k.ABTGRecordingToPathName);
        }
    }
}
