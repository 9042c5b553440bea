using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using TPGEMessage;
using Xunit;

namespace Tests
{
    public class PelsaDexTests
    {
        static readonly string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "023_PelsaDex", "bin", "Debug", "PelsaDex.exe"));

        /// <summary>A loopback listener in the kernel's place on 127.0.0.1:2050, as App.config names it.</summary>
        static TcpListener Kernel()
        {
            TcpListener kernel = new TcpListener(IPAddress.Loopback, 2050);
            for (DateTime end = DateTime.Now.AddSeconds(30); ; Thread.Sleep(500))
            {
                try { kernel.Start(); return kernel; }
                catch (SocketException) { if (DateTime.Now > end) throw; }
            }
        }

        /// <summary>The front end started as the README starts it, in its own folder under MONO_IOMAP=all.</summary>
        static Process FrontEnd()
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(exe) };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        /// <summary>
        /// The front end, started as the README starts it, connects to a loopback listener standing in for
        /// the kernel on 127.0.0.1:2050; the unit's versions sent to it (SystemSettings 0x43/0x0A, HW "21")
        /// come back through FromUIToKernel as the hardware release (SystemStatus 0x65/0x10, 21).
        /// </summary>
        [Fact]
        public void VersionsFromTheKernelAreAnsweredWithTheHardwareRelease()
        {
            TcpListener kernel = Kernel();
            Process frontEnd = FrontEnd();
            try
            {
                Task<TcpClient> accept = kernel.AcceptTcpClientAsync();
                Assert.True(accept.Wait(60000), "the front end did not connect");
                NetworkStream s = accept.Result.GetStream();
                s.ReadTimeout = 30000;
                byte[] versions = new byte[28];
                for (int i = 0; i < 24; i++) versions[i] = (byte)'1';
                versions[24] = (byte)'2'; versions[25] = (byte)'1';
                TMessage m = new TMessage { SyncChr = 0xCC, SourceChr = 0x06, MessageID = 0x43, MessageSubID = 0x0A, Packet = versions, Length = 31 };
                byte[] f = new byte[35];
                f[0] = 0xCC; f[1] = 0x06; f[2] = 0; f[3] = 31; f[4] = 0x43; f[5] = 0x0A;
                Buffer.BlockCopy(versions, 0, f, 6, 28);
                f[34] = m.GetChecksum();
                s.Write(f, 0, f.Length);
                // The first frame back: sync, source, length 4, ID, sub-ID, the release, checksum.
                byte[] back = Read(s, 8);
                TMessage r = new TMessage { SyncChr = back[0], SourceChr = back[1], Length = 4, MessageID = back[4], MessageSubID = back[5], Packet = new byte[] { back[6] } };
                Assert.Equal(new byte[] { 0xCC, 0x01, 0x00, 0x04, 0x65, 0x10, 21 }, new byte[] { back[0], back[1], back[2], back[3], back[4], back[5], back[6] });
                Assert.Equal(r.GetChecksum(), back[7]);
            }
            finally
            {
                if (!frontEnd.HasExited) frontEnd.Kill();
                frontEnd.WaitForExit(5000);
                kernel.Stop();
            }
        }

        /// <summary>
        /// With no database the wake-up agenda waits on its check; Cancel (clicked by xdotool, as a
        /// user would) ends it and Continue ends the wake-up: the front end logs in to the kernel and
        /// sets up the default processor's (TCAS) generators, each one's external modulation sent as
        /// its table holds it.
        /// </summary>
        [Fact]
        public void WithoutTheDatabaseContinueLogsInAndSetsUpTheGenerators()
        {
            TcpListener kernel = Kernel();
            Process frontEnd = FrontEnd();
            try
            {
                Task<TcpClient> accept = kernel.AcceptTcpClientAsync();
                Assert.True(accept.Wait(60000), "the front end did not connect");
                NetworkStream s = accept.Result.GetStream();
                s.ReadTimeout = 60000;
                List<string> frames = new List<string>();
                Task reader = Task.Run(() =>
                {
                    while (!frames.Contains("54 05 05 00"))
                    {
                        byte[] head = Read(s, 4);
                        byte[] body = Read(s, (head[2] << 8) | head[3]);
                        lock (frames) frames.Add(BitConverter.ToString(body, 0, body.Length - 1).Replace('-', ' '));
                    }
                });
                string window = Xdotool("search --sync --name ^Touch.Screen$").Split('\n')[0];
                // Cancel and Continue sit at 520 and 600 in the status bar, 715 down the window.
                Xdotool("mousemove --window " + window + " 558 715 click 1");
                for (int i = 0; i < 30; i++, reader.Wait(2000))
                {
                    lock (frames) if (frames.Exists(f => f.StartsWith("65 01"))) break;
                    Xdotool("mousemove --window " + window + " 638 715 click 1");
                }
                Assert.True(reader.Wait(60000), "no generator set-up");
                Assert.Equal("65 01 " + BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes("Touch Screen API")).Replace('-', ' '), frames.Find(f => f.StartsWith("65 01")));
                for (int gen = 0; gen < 6; gen++)
                    Assert.Contains("54 05 0" + gen + " 00", frames);
            }
            finally
            {
                if (!frontEnd.HasExited) frontEnd.Kill();
                frontEnd.WaitForExit(5000);
                kernel.Stop();
            }
        }

        /// <summary>
        /// A squitter capture read that fails (asked before any capture was set up) does not hold up the next one.
        /// </summary>
        [Fact]
        public void ACaptureReadAfterOneThatFailedIsNotHeldUp()
        {
            for (int i = 0; i < 2; i++)
            {
                Task read = Task.Run(() =>
                {
                    try { PelsaDex.S1403Class.SquitterCaptureGet(new[] { "SQCAPT?" }); }
                    catch (NullReferenceException) { }
                });
                Assert.True(read.Wait(10000), "capture read " + (i + 1) + " waits for good");
            }
        }

        /// <summary>
        /// The USER APXOR set with its selector quoted (as the query that reads it takes it) is the USER's, and the
        /// transponder's stays as it was.
        /// </summary>
        [Fact]
        public void TheUserAPXOrSetWithItsSelectorQuotedIsTheUsers()
        {
            PelsaDex.S1403Class.InterrogationSMenuGlobalAPXOR(new[] { "SMENU:GLOBAL:APXOR", "\"USER\"", "#H00A0B1" });
            Assert.Equal("00A0B1", PelsaDex.S1403Class.S1403UserAPXOr);
            Assert.Equal("000000", PelsaDex.S1403Class.S1403XPDRAPXOr);
        }

        static string Xdotool(string args)
        {
            Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        static byte[] Read(NetworkStream s, int n)
        {
            byte[] b = new byte[n];
            for (int got = 0; got < n;) got += s.Read(b, got, n - got);
            return b;
        }
    }

    /// <summary>Values the front end reads back or sends on from a screen: a burst spacing, the transponder's last state, the
    /// traffic generator's addresses.</summary>
    [Collection("FrontEnd")]
    public class PelsaDexFaultTestsC
    {
        readonly FrontEnd frontEnd;

        public PelsaDexFaultTestsC(FrontEnd frontEnd) { this.frontEnd = frontEnd; }

        /// <summary>
        /// A burst spacing entered on the keypad while a single interrogation runs goes to the kernel in whole 0.1 steps
        /// (54 A4, its last byte): 0.3 as 3 and 2.3 as 23, and so when the burst is turned on.
        /// </summary>
        [Fact]
        public void ABurstSpacingEnteredIsSentInItsWholeTenths()
        {
            frontEnd.Open("Transponder Test Menu");
            frontEnd.Set("panelMenu.Controls.pnl_Test Mode.Controls.cbo_Test Mode.SelectedItem", "Single Interrogation");
            frontEnd.Set("panelMenu.Controls.pnl_Interrogation.Controls.cbo_Interrogation.SelectedItem", "Mode A");
            frontEnd.Set("panelMenu.Controls.pnl_PRF.Controls.num_PRF.Value", 100.0);
            FrontEnd.Wait(() => (double)frontEnd.Get("tpgeXPDRSDX.numPRF.Value") == 100.0, "PRF not on the SDX screen", 10);
            int mark = frontEnd.Sent;
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", true);
            frontEnd.WaitFrame(mark, "54 96");
            FrontEnd.Wait(() => (bool)frontEnd.Get("tpgeXPDRSDX.grpTestMode.Enabled"), "the SDX controls not back once sent", 20);
            foreach (string[] spacing in new[] { new[] { "bnZero", "bnPeriod", "bnThree", "03" }, new[] { "bnTwo", "bnPeriod", "bnThree", "17" } })
            {
                mark = frontEnd.Sent;
                frontEnd.Tap("tpgeXPDRSDX.numBurstSpacing");
                for (int i = 0; i < 3; i++)
                    frontEnd.Tap("tpgeNumEntry." + spacing[i]);
                frontEnd.Tap("tpgeNumEntry.bnEnter");
                Assert.EndsWith(" 00 " + spacing[3], frontEnd.WaitFrame(mark, "54 A4"));
            }
            frontEnd.Set("tpgeXPDRSDX.chkBurst.Checked", false);
            mark = frontEnd.Sent;
            frontEnd.Set("tpgeXPDRSDX.chkBurst.Checked", true);
            Assert.EndsWith(" 00 17", frontEnd.WaitFrame(mark, "54 A4"));
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", false);
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// The transponder's last state read from a settings file that has no suppression value still restores the
        /// signal generators' saved frequencies (A's and F's).
        /// </summary>
        [Fact]
        public void TheLastStateWithoutASuppressionValueRestoresTheGenerators()
        {
            frontEnd.Open("Transponder Settings Menu");
            string settings = (string)frontEnd.Get("TTG7000XPDRSettingFile");
            string file = Path.Combine(Path.GetTempPath(), "TTGXPDRSettings.config");
            File.Copy(settings, file, true);
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(file, "SuppressionOut", "Suppression", "");
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(file, "SignalGeneratorA", "Frequency", "1050");
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(file, "SignalGeneratorF", "Frequency", "1090");
            try
            {
                frontEnd.Set("TTG7000XPDRSettingFile", file);
                frontEnd.Set("tpgeXPDRSettings.cmdLastState.Text", "Resettings");
                Assert.Equal("1050", frontEnd.Get("tpgeXPDRSettings.datasetXPDRMenu.Tables.1.Rows.0.ItemArray.0").ToString());
                Assert.Equal("1090", frontEnd.Get("tpgeXPDRSettings.datasetXPDRMenu.Tables.6.Rows.0.ItemArray.0").ToString());
            }
            finally
            {
                frontEnd.Set("TTG7000XPDRSettingFile", settings);
                File.Delete(file);
            }
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// When the address format turns from hex to octal, the traffic generator's addresses shown in hex are shown
        /// again in octal (00ABCD as 00125715, 001234 as 00011064), on the RTCA 317 screen too.
        /// </summary>
        [Fact]
        public void TheTrafficGeneratorsHexAddressesAreShownInOctalWhenTheFormatTurns()
        {
            frontEnd.Open("Traffic Generator Mode Menu");
            int own = (int)frontEnd.Get("ownRowNumber");
            object address = frontEnd.Get("tcasATGMode.dgdIntruders.Rows." + own + ".Cells.3.Value");
            object hex = frontEnd.Get("MSAddressHexFormat");
            try
            {
                foreach (string[] value in new[] { new[] { "00ABCD", "00125715" }, new[] { "001234", "00011064" } })
                {
                    frontEnd.Set("tcasATGMode.dgdIntruders.Rows." + own + ".Cells.3.Value", value[0]);
                    frontEnd.Set("MSAddressHexFormat", false);
                    frontEnd.Call("ABTG_AllMSAddressFormattedIntruders");
                    frontEnd.Set("MSAddressHexFormat", true);
                    Assert.Equal(value[1], frontEnd.Get("tcasATGMode.dgdIntruders.Rows." + own + ".Cells.3.Value"));
                }
            }
            finally
            {
                frontEnd.Set("MSAddressHexFormat", hex);
                frontEnd.Set("tcasATGMode.dgdIntruders.Rows." + own + ".Cells.3.Value", address);
            }
            frontEnd.Open("RTCA 317 Mode Menu");
            byte[] status = new byte[47];
            status[0] = 7;      // intruder 7
            status[5] = 3;      // Dual, its Mode S address in bytes 6 to 11
            frontEnd.Call("RTCA317_IntruderContent", status);
            string cell = "tcasRTCAMode.dgdIntruders.Rows." + ((int)frontEnd.Get("tcasRTCAMode.dgdIntruders.Rows.Count") - 1) + ".Cells." + (int)AlvaLor.eTPGERTCAModeIntruderGrid.Address + ".Value";
            try
            {
                frontEnd.Set(cell, "00ABCD");
                frontEnd.Set("MSAddressHexFormat", false);
                frontEnd.Call("RTCA_AllMSAddressFormattedIntruders");
                Assert.Equal("00125715", frontEnd.Get(cell));
            }
            finally
            {
                frontEnd.Set("MSAddressHexFormat", hex);
                frontEnd.Call("RTCA_ClearIntruderGrid");
            }
            frontEnd.Open("Main Menu");
        }
    }

    /// <summary>The touch front end (a front end of its own, as these cases change its scenario and its pages) on
    /// ordinary input that reaches its faults.</summary>
    public class PelsaDexFaultTestsB : IClassFixture<FrontEnd>
    {
        readonly FrontEnd frontEnd;

        public PelsaDexFaultTestsB(FrontEnd frontEnd) { this.frontEnd = frontEnd; }

        /// <summary>
        /// An intruder's two UAT/ADS-B messages, loaded with a scenario and shown in the UAT/ADS-B message grid, are
        /// each written back to their own scenario row when the details are updated: neither is lost, and each
        /// keeps its hex frame, its frame bytes (four bits a hex digit) and its FEC.
        /// </summary>
        [Fact]
        public void EachUATADSBMessageOfAnIntruderIsWrittenBackToItsOwnRow()
        {
            string path = Path.Combine(Path.GetTempPath(), "uatadsb-scenario.xml");
            System.Data.DataSet file = new System.Data.DataSet("dataSetScenario");
            System.Data.DataTable messages = file.Tables.Add("DynamicUATADSB");
            foreach (string column in new[] { "INumber", "MNumber", "MaskID", "Name", "LPayload", "SPayload", "FEC" })
                messages.Columns.Add(column, column.EndsWith("Number") || column == "MaskID" ? typeof(int) : typeof(string));
            messages.Rows.Add(1, 1, 7, "First", null, "0A0B0C", "11");
            messages.Rows.Add(1, 2, 7, "Second", null, "0D0E0F", "22");
            file.WriteXml(path, System.Data.XmlWriteMode.WriteSchema);
            try
            {
                frontEnd.Open("UAT Scenario Menu");
                Assert.Equal(true, frontEnd.Call("DoLoadScenario", path));
                frontEnd.Open("UAT Targets Menu");
                frontEnd.Set("tcasIntruder.numIntruder.Value", 1.0);
                frontEnd.Open("UAT Payload Fields Menu");
                frontEnd.Call("PopulateMLatUATADSBGrid", 1, "ADSB");
                Assert.Equal(2, frontEnd.Get("tpgeMLatUATADSB.dgdSquitter.RowCount"));
                // the fields of the message chosen, as the menu opened on it shows them
                frontEnd.Open("Main Menu");
                frontEnd.Open("UAT Payload Fields Menu");
                frontEnd.Call("UpdateMLatUATADSBFrame");
                string rows = "currentScenario.dataSetScenario.Tables." + (int)AlvaLor.eTPGEScenarioDataset.DynamicUATADSB + ".Rows.";
                Assert.Equal("0A0B0C", frontEnd.Get(rows + "0.ItemArray.5"));
                Assert.Equal("11", frontEnd.Get(rows + "0.ItemArray.6"));
                Assert.Equal("0D0E0F", frontEnd.Get(rows + "1.ItemArray.5"));
                Assert.Equal("22", frontEnd.Get(rows + "1.ItemArray.6"));
                Assert.Equal(3, frontEnd.Get(rows + "1.ItemArray.4.Length"));
                Assert.Equal((byte)0x0F, frontEnd.Get(rows + "1.ItemArray.4.2"));
            }
            finally
            {
                File.Delete(path);
                frontEnd.Open("Main Menu");
            }
        }

        /// <summary>
        /// The DME test settings asked for by a remote source while the DME transmitter page does not exist are
        /// answered as failed ("?"), with no exception.
        /// </summary>
        [Fact]
        public void DMESettingsWithoutTheDMEPageAreAnsweredAsFailed()
        {
            frontEnd.Set("tpgeDMETx", null);
            frontEnd.Set("sourceACT", (byte)5);
            int mark = frontEnd.Sent;
            frontEnd.Call("BeginWaitingForDMESettings");
            frontEnd.WaitFrame(mark, "40 01 3F");
        }
    }

    [Collection("FrontEnd")]
    public class PelsaDexFaultTestsA
    {
        readonly FrontEnd frontEnd;

        public PelsaDexFaultTestsA(FrontEnd frontEnd) { this.frontEnd = frontEnd; }

        /// <summary>
        /// A double interrogation row copied into the transmitter's settings with its JRA cell empty is copied
        /// whole: the common row takes address 0.
        /// </summary>
        [Fact]
        public void ADoubleInterrogationRowWithAnEmptyJRACellIsCopied()
        {
            frontEnd.Open("Interrogation Definition Menu");
            frontEnd.Open("Pulse Settings Menu");
            string before = Path.Combine(Path.GetTempPath(), "xpdrtx-before.xml"), dblBefore = Path.Combine(Path.GetTempPath(), "xpdrdbl-before.xml");
            frontEnd.Call("DoSaveXPDRTest", before);
            frontEnd.Call("DoSaveXPDRDBLInterrTest", dblBefore);
            int row = (int)frontEnd.Get("tpgeXPDRDBLInterr.dgdTransmitter.RowCount");
            frontEnd.Set("tpgeXPDRDBLInterr.dgdTransmitter.RowCount", row + 1);
            try
            {
                for (int c = 0; c < (int)frontEnd.Get("tpgeXPDRDBLInterr.dgdTransmitter.ColumnCount"); c++)
                    frontEnd.Set("tpgeXPDRDBLInterr.dgdTransmitter.Rows." + row + ".Cells." + c + ".Value", c == (int)PelsaDex.TxCol.JRA ? "" : "0");
                frontEnd.Call("UpdateXPDRTxFromXPDRDBLInterr", (short)row);
                Assert.Equal(0u, frontEnd.Get("tpgeXPDRTx.datasetXPDRTx.Tables.0.Rows.0.ItemArray.45"));
            }
            finally
            {
                frontEnd.Call("DoLoadXPDRDBLInterrTest", dblBefore);
                frontEnd.Call("DoLoadLoadXPDRTest", before);
                frontEnd.Open("Main Menu");
            }
        }

        /// <summary>
        /// The three uplink messages of a UAT target (loaded with the scenario, shown in the UAT/ADS-B grid), each
        /// row given a new frame, are each updated from their own row, and the scenario saved keeps them.
        /// </summary>
        [Fact]
        public void EachUplinkMessageRowUpdatesItsOwnMessage()
        {
            frontEnd.Open("Multi-Receiver UAT Targets Menu");
            frontEnd.Open("UAT Payload Fields Menu");
            string before = Path.Combine(Path.GetTempPath(), "uplinks-before.xml"), path = Path.Combine(Path.GetTempPath(), "uplinks.xml");
            frontEnd.Call("DoSaveScenario", before);
            int intruder = Convert.ToInt32(frontEnd.Get("tcasIntruder.numIntruder.Value"));
            DataSet file = new DataSet();
            file.ReadXml(before, XmlReadMode.ReadSchema);
            DataTable uplinks = file.Tables["DynamicUATADSB"];
            foreach (DataRow old in uplinks.Select("INumber = " + intruder))
                old.Delete();
            for (int m = 1; m <= 3; m++)
                uplinks.Rows.Add(intruder, m, 1, "Code 0 Airborne", "", "0" + m, "F" + m);
            file.WriteXml(path, XmlWriteMode.WriteSchema);
            try
            {
                Assert.Equal(true, frontEnd.Call("DoLoadScenario", path));
                frontEnd.Call("PopulateMLatUATADSBGrid", intruder, "ADSB");
                for (int r = 0; r < 3; r++)
                {
                    frontEnd.Set("tpgeMLatUATADSB.dgdSquitter.Rows." + r + ".Cells.2.Value", "A" + r);
                    frontEnd.Set("tpgeMLatUATADSB.dgdSquitter.Rows." + r + ".Cells.5.Value", "E" + r);
                }
                frontEnd.Call("UpdateMLatUATADSBMessage");
                frontEnd.Call("DoSaveScenario", path);
                file = new DataSet();
                file.ReadXml(path, XmlReadMode.ReadSchema);
                DataRow[] messages = file.Tables["DynamicUATADSB"].Select("INumber = " + intruder);
                Assert.Equal(new[] { "A0 E0", "A1 E1", "A2 E2" }, messages.Select(m => m["SPayload"] + " " + m["FEC"]));
            }
            finally
            {
                frontEnd.Call("DoLoadScenario", before);
                frontEnd.Open("Main Menu");
            }
        }
    }

    /// <summary>S1403 commands a remote host sends to the front end on the transponder test menu.</summary>
    [Collection("FrontEnd")]
    public class PelsaDexFaultTestsD
    {
        readonly FrontEnd frontEnd;

        public PelsaDexFaultTestsD(FrontEnd frontEnd) { this.frontEnd = frontEnd; }

        /// <summary>Sends the commands as a remote host does. Each starts the SDX test, at a PRF set first (at 0 the start
        /// throws), which is then stopped as a user stops it.</summary>
        void S1403(params string[] commands)
        {
            frontEnd.Set("panelMenu.Controls.pnl_PRF.Controls.num_PRF.Value", 100.0);
            foreach (string command in commands)
                frontEnd.Call("S1403_Gen", (byte)1, System.Text.Encoding.ASCII.GetBytes(command));
            FrontEnd.Wait(() => (bool)frontEnd.Get("tpgeXPDRSDX.grpTestMode.Enabled"), "the SDX controls not back once sent", 20);
            frontEnd.Tap("tpgeXPDRSDX.chkStartStop");
        }

        /// <summary>
        /// The double interrogation function gives the fourth pulse (A4) the P4 level sent before it (OFF), not P3's (CAL).
        /// </summary>
        [Fact]
        public void TheDoubleInterrogationGivesTheFourthPulseTheP4Level()
        {
            frontEnd.Open("Transponder Test Menu");
            frontEnd.Set("panelMenu.Controls.pnl_Test Mode.Controls.cbo_Test Mode.SelectedItem", "Single Interrogation");
            frontEnd.Set("panelMenu.Controls.pnl_Interrogation.Controls.cbo_Interrogation.SelectedItem", "Mode A/Mode S All Call");
            S1403((int)TPGEUtilities.eS1403Commands.P3 + ",CAL", (int)TPGEUtilities.eS1403Commands.P4 + ",OFF", ((int)TPGEUtilities.eS1403Commands.MODX).ToString());
            Assert.Equal("OFF", frontEnd.Get("tpgeXPDRSDX.dataSetSDX.Tables.0.Rows.0.ItemArray.29"));
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// An S menu entry switched off while another is on is off: the menu holds the entries 0 to 999 that the
        /// commands walk (and the Mode S sequence rebuilt after each).
        /// </summary>
        [Fact]
        public void AnSMenuEntrySwitchedOffWhileAnotherIsOnIsOff()
        {
            frontEnd.Open("Transponder Test Menu");
            int smenu = (int)TPGEUtilities.eS1403Commands.SMENU;
            S1403(smenu + ",1,ON", smenu + ",2,ON", smenu + ",2,OFF");
            Assert.Equal(true, frontEnd.Get("tpgeXPDRSDX.smenu.1.enable"));
            Assert.Equal(false, frontEnd.Get("tpgeXPDRSDX.smenu.2.enable"));
            frontEnd.Set("panelMenu.Controls.pnl_Test Mode.Controls.cbo_Test Mode.SelectedItem", "Interrogation Table");
            frontEnd.Set("panelMenu.Controls.pnl_Test Mode.Controls.cbo_Test Mode.SelectedItem", "Single Interrogation");
            frontEnd.Open("Main Menu");
        }
    }

    /// <summary>The touch front end (one of its own, as a case changes its culture) on
    /// ordinary input that reaches its faults.</summary>
    public class PelsaDexFaultTestsE : IClassFixture<FrontEnd>
    {
        readonly FrontEnd frontEnd;

        public PelsaDexFaultTestsE(FrontEnd frontEnd) { this.frontEnd = frontEnd; }

        /// <summary>
        /// A power entered on the interrogation table's screen while its grid has rows but none is current is taken into
        /// the screen's data set, with no exception.
        /// </summary>
        [Fact]
        public void APowerEnteredWithNoCurrentRowIsTaken()
        {
            frontEnd.Open("Interrogation Table Menu");
            int rows = (int)frontEnd.Get("tpgeXPDRSDXITable.dgdTransmitter.RowCount");
            if (rows == 0)
                frontEnd.Set("tpgeXPDRSDXITable.dgdTransmitter.RowCount", 1);
            frontEnd.Set("tpgeXPDRSDXITable.dgdTransmitter.CurrentCell", null);
            try
            {
                frontEnd.Set("tpgeXPDRSDXITable.numPower.Value", -30.0);
                Assert.Equal(-30.0, Convert.ToDouble(frontEnd.Get("tpgeXPDRSDXITable.dataSetITable.Tables.0.Rows.0.ItemArray." + (int)CYVIDOR.eXPDRSDXITableDisplayTableCols.Power)));
            }
            finally
            {
                frontEnd.Set("tpgeXPDRSDXITable.dgdTransmitter.RowCount", rows);
                frontEnd.Open("Main Menu");
            }
        }

        /// <summary>
        /// Under a culture whose decimal separator is a comma, values sent with a point (the fields are split on commas)
        /// are taken as sent: the double interrogation's interlace ratio 0.5 and P1 to P1 spacing 2.5, the interference's
        /// position 12.5.
        /// </summary>
        [Fact]
        public void ValuesSentWithAPointAreTakenUnderACommaCulture()
        {
            frontEnd.Open("Transponder Test Menu");
            // the front end's threads' culture, as a system set to it gives it (one set on the form's thread within a call
            // does not outlast the call); its number format read here, so that it goes along to the front end's domain
            string culture = "tpgeXPDRSDX.dataSetSDX.Locale.DefaultThreadCurrentCulture";
            System.Globalization.CultureInfo de = new System.Globalization.CultureInfo("de-DE");
            Assert.Equal(",", de.NumberFormat.NumberDecimalSeparator);
            frontEnd.Set(culture, de);
            try
            {
                frontEnd.Call("XPDRDBL_Settings", System.Text.Encoding.ASCII.GetBytes("7,0.5"));
                frontEnd.Call("XPDRDBL_Settings", System.Text.Encoding.ASCII.GetBytes("8,2.5"));
                frontEnd.Call("XPDRInterference_SetInterrogations", System.Text.Encoding.ASCII.GetBytes((int)PelsaDex.XpdrInterferenceCommand.InterferencePosition + ",12.5"));
            }
            finally
            {
                frontEnd.Set(culture, null);
            }
            Assert.Equal(0.5, frontEnd.Get("tpgeXPDRSDX.numIRatio.Value"));
            Assert.Equal(2.5, frontEnd.Get("tpgeXPDRSDX.numDBLSpacing.Value"));
            Assert.Equal(12.5, frontEnd.Get("tpgeXPDRSDX.pulseinterfpos"));
            frontEnd.Open("Main Menu");
        }
    }
}
