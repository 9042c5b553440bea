/*
 * Tests MELRITIXCommand's translation of commands into kernel command strings. IdentifyCommand
 * takes a whole received line and returns the resulting commands. DecodeCommand takes one
 * already-parsed entry of a numbered group and leaves its result in the static
 * MELRITIXCommand.command. Decode reads that field straight after the call. The query type comes
 * back through a ref argument in both paths.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text;
using MELRITIX;
using TPGEUtilities;
using Xunit;

namespace Tests
{
    public class MELRITIXTests
    {
        // The kernel hands each received line to IdentifyCommand and acts on the commands returned.
        static string[] Identify(string line, out eRGSTypeOfQuery query)
        {
            query = eRGSTypeOfQuery.not_applicable;
            ArrayList l = new MELRITIXCommand().IdentifyCommand(Encoding.ASCII.GetBytes(line), ref query);
            return l.Cast<byte[]>().Select(b => Encoding.ASCII.GetString(b)).ToArray();
        }

        // A parsed command of a group known by number: { id, arguments, text, header, query flag }.
        static string Decode(uint id, bool isquery, string[] args, out eRGSTypeOfQuery query)
        {
            query = eRGSTypeOfQuery.not_applicable;
            // The same "CMD" serves as text and header, so every error text from this path shows
            // "<CMD>".
            ArrayList lparsed = new ArrayList { new object[] { id, new ArrayList(args), "CMD", "CMD", isquery } };
            ArrayList lcommand = new ArrayList();
            MELRITIXCommand.DecodeCommand(lparsed, 0, ref lcommand, ref query);
            return Encoding.ASCII.GetString(MELRITIXCommand.command);
        }

        [Fact]
        public void SystemResetQueuesTheResetSequenceAndRejectsArguments()
        {
            eRGSTypeOfQuery query;
            // The reset expands into a sequence; only its first entry and its last two are
            // checked.
            string[] cmds = Identify("RESET_TTG", out query);
            Assert.Equal("BEGINTTGRESET", cmds[0]);
            Assert.Equal("ENDTTGRESET", cmds[cmds.Length - 2]);
            Assert.Equal("TTGREFRESHVERSION", cmds[cmds.Length - 1]);
            Assert.Equal(eRGSTypeOfQuery.NO_RESPONSE, query);
            // An argument makes the reset an error, an unknown command gives NODECODE, and both
            // are answered from one line.
            Assert.Equal(new[] { "ACKCMDERROR <RESET_TTG 1> Invalid Argument", "NODECODE" }, Identify("RESET_TTG 1; NOSUCHCOMMAND", out query));
        }

        /// <summary>
        /// Range examples: a threshold of 512 passes and 2000 is out of range, and SFRUITFREQ
        /// accepts -30 but calls -10 out of range. Each group sets its own query type, even on an
        /// error: CHAR for PULSE_WIDTH, Cmd for the scope and SFRUIT commands, and eRGSSetupandLog
        /// for SIMULAON.
        /// </summary>
        [Theory]
        [InlineData("PULSE_WIDTH", "PULSE_WIDTH?", eRGSTypeOfQuery.CHAR)]
        [InlineData("SET_SCOPE_MODE?", "MEASPARAMETERS 0,3", eRGSTypeOfQuery.Cmd)]
        [InlineData("SET_SCOPE_TRIG_THRESHOLD 512", "MEASPARAMETERS 2,512", eRGSTypeOfQuery.Cmd)]
        [InlineData("SET_SCOPE_TRIG_THRESHOLD 2000", "ACKCMDERROR <SET_SCOPE_TRIG_THRESHOLD 2000> Out of Range", eRGSTypeOfQuery.Cmd)]
        [InlineData("SET_SCOPE_TRIG_THRESHOLD x", "ACKCMDERROR <SET_SCOPE_TRIG_THRESHOLD x> Invalid Argument", eRGSTypeOfQuery.Cmd)]
        [InlineData("MEASURE_SINGLE a1", "MEASPARAMETERS 11,24", eRGSTypeOfQuery.Cmd)]
        [InlineData("SFRUITONOFF", "SFRUITONOFF ON", eRGSTypeOfQuery.Cmd)]
        [InlineData("SFRUITFREQ -30,100", "SFRUIT 4,-30,100", eRGSTypeOfQuery.Cmd)]
        [InlineData("SFRUITFREQ -10,100", "ACKCMDERROR <SFRUITFREQ -10,100> Out of Range", eRGSTypeOfQuery.Cmd)]
        [InlineData("SIMULAON", "SIMULA ON", eRGSTypeOfQuery.eRGSSetupandLog)]
        [InlineData("SIMULAON 1", "ACKCMDERROR <SIMULAON 1> Invalid Argument", eRGSTypeOfQuery.eRGSSetupandLog)]
        public void NamedGroupsDecodeTheLineIntoTheKernelCommand(string line, string expected, eRGSTypeOfQuery expectedquery)
        {
            eRGSTypeOfQuery query;
            Assert.Equal(new[] { expected }, Identify(line, out query));
            Assert.Equal(expectedquery, query);
        }

        /// <summary>
        /// Text arguments are upper-cased ("in" becomes IN, "on" becomes ON). Queries send fixed
        /// forms such as 255, QUERY or 0,0,3. Argumentless MLAT sends ON. For 70, 45 is accepted
        /// and 91 is out of range.
        /// </summary>
        [Theory]
        [InlineData(1018u, false, "50", "DMEPARAMETERS 0,50,TTG")]                 // DME
        [InlineData(1018u, false, "101", "ACKCMDERROR <CMD> Out of Range")]
        [InlineData(1018u, false, "abc", "ACKCMDERROR <CMD> Invalid Argument")]
        [InlineData(1023u, false, "in", "DMEPARAMETERS 11,IN,TTG")]
        [InlineData(1023u, false, "UP", "ACKCMDERROR <CMD> Invalid Argument")]
        [InlineData(70u, false, "45", "OWNLATSET 45")]                            // own aircraft
        [InlineData(70u, false, "91", "ACKCMDERROR <CMD> Out of Range")]
        [InlineData(70u, true, null, "OWNLATSET 255")]
        [InlineData(11u, false, "on", "SETTINGSTEST ON")]                         // settings
        [InlineData(11u, true, null, "SETTINGSTEST QUERY")]
        [InlineData(66u, false, "3", "ACKCMDERROR <CMD> Invalid Argument")]       // OEM: no key unlocks one
        [InlineData(66u, false, "16", "ACKCMDERROR <CMD> Out of Range")]
        [InlineData(1520u, false, "a2b2", "M429 0,0,1")]                          // 429
        [InlineData(1520u, false, "A9B9", "ACKCMDERROR <CMD> Invalid Argument")]
        [InlineData(1520u, true, null, "M429 0,0,3")]
        [InlineData(0x056Bu, false, null, "MLATTXBLOCKONOFF ON")]                 // MLAT
        [InlineData(0x056Bu, false, "1", "ACKCMDERROR <CMD> Invalid Argument")]
        public void NumberedGroupsDecodeAParsedCommand(uint id, bool isquery, string arg, string expected)
        {
            eRGSTypeOfQuery query;
            // A null arg stands for an empty argument list.
            Assert.Equal(expected, Decode(id, isquery, arg == null ? new string[0] : new[] { arg }, out query));
        }

        [Fact]
        public void OnACommaDecimalMachineAPointValueIsReadAndSentWithAPoint()
        {
            // The culture is restored in finally, so later tests on this thread keep the original
            // settings.
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                eRGSTypeOfQuery query;
                // de-DE uses a comma as the decimal separator, yet 45.5 is read and sent back with
                // a point.
                Assert.Equal("OWNLATSET 45.5", Decode(70, false, new[] { "45.5" }, out query));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ReceiverStatusIsAQueryEvenWhenRejected()
        {
            eRGSTypeOfQuery query;
            // Receiver status sets the query type to Query both when it succeeds and when an
            // argument makes it fail.
            Assert.Equal("RCVRSTATUS", Decode(3, false, new string[0], out query));
            Assert.Equal(eRGSTypeOfQuery.Query, query);
            Assert.Equal("ACKCMDERROR <CMD> Invalid Argument", Decode(3, false, new[] { "1" }, out query));
            Assert.Equal(eRGSTypeOfQuery.Query, query);
        }
    }
}
