/*
 * Drives ATC1400ACommands as the GPIB path does: Send turns a command string into ASCII bytes,
 * passes them to IdentifyCommand and decodes each byte array of the returned list back into text.
 * Each test makes a fresh instance, but the object keeps state between sends, such as the RF
 * level, the frequency and its offset, the DME mode and the offset signs, so the order of the
 * sends is part of each check.
 */
using System.Collections;
using System.Linq;
using System.Text;
using ATC1400A;
using Xunit;

namespace Tests
{
    public class ATC1400ATests
    {
        // As the kernel's IRSParser: the GPIB bytes go in, the list of commands for the test set comes out.
        static string[] Send(ATC1400ACommands atc, string input)
        {
            ArrayList list = atc.IdentifyCommand(Encoding.ASCII.GetBytes(input));
            // Cast<byte[]> throws if the list holds anything other than byte arrays, so a reply of
            // another type fails the test instead of being skipped.
            return list.Cast<byte[]>().Select(b => Encoding.ASCII.GetString(b)).ToArray();
        }

        [Fact]
        public void RfLevel_BecomesTheNegativeGeneratorLevel()
        {
            ATC1400ACommands atc = new ATC1400ACommands();
            // Lower case and surrounding blanks and CR LF are accepted, and the level 50 is kept
            // and sent as -50.
            Assert.Equal(new[] { "SDXGEN 1,-50,ATC" }, Send(atc, " rf50\r\n"));
            Assert.Equal(-50, atc.rf_level);
        }

        [Fact]
        public void BadArguments_AreAnsweredWithTheirErrors()
        {
            ATC1400ACommands atc = new ATC1400ACommands();
            // Each error reply quotes the command text between angle brackets; an unknown command
            // gives NODECODE instead.
            Assert.Equal(new[] { "ATC1400OUTOFRANGE <RF128> PARAMETER OUT OF RANGE." }, Send(atc, "RF128"));
            Assert.Equal(new[] { "ATC1400BADPARAMETER <DF=X> BAD PARAMETER STRING." }, Send(atc, "DF=X"));
            Assert.Equal(new[] { "ATC1400OUTOFRANGE <F951> PARAMETER OUT OF RANGE." }, Send(atc, "F951"));
            Assert.Equal(new[] { "NODECODE" }, Send(atc, "QQ"));
        }

        [Fact]
        public void FrequencyOffset_IsAppliedBySignAndClampedToTheBand()
        {
            ATC1400ACommands atc = new ATC1400ACommands();
            Assert.Equal(new[] { "SDXGEN 0,1220" }, Send(atc, "F1220"));
            // DF=5 only stores the offset size, so the generator frequency is still 1220.
            Assert.Equal(new[] { "SDXGEN 0,1220" }, Send(atc, "DF=5"));
            // 1220 + 5 would be 1225, yet 1223 is expected, so the sum is held at the band's upper
            // end; DF- gives 1220 - 5 = 1215, which needs no clamping.
            Assert.Equal(new[] { "SDXGEN 0,1223" }, Send(atc, "DF+"));
            Assert.Equal(new[] { "SDXGEN 0,1215" }, Send(atc, "DF-"));
            // The minus offset stays in force for a new F command, and DF0 removes it, giving 1220
            // again.
            Assert.Equal(new[] { "SDXGEN 0,1215" }, Send(atc, "F1220"));
            Assert.Equal(new[] { "SDXGEN 0,1220" }, Send(atc, "DF0"));
        }

        [Fact]
        public void RangeCommand_GoesToTheDmeOnlyInDmeMode()
        {
            ATC1400ACommands atc = new ATC1400ACommands();
            Assert.Equal(new[] { "NOACTION" }, Send(atc, "R100"));
            // False selects DME mode; with the default value the R command is answered with
            // NOACTION.
            atc.xpdr_dme = false;
            Assert.Equal(new[] { "DMEPARAMETERS 4,100,ATC" }, Send(atc, "R100"));
            Assert.Equal(new[] { "ATC1400OUTOFRANGE <R400> PARAMETER OUT OF RANGE." }, Send(atc, "R400"));
        }

        [Fact]
        public void DmeMinusSpacing_KeepsItsSignForANewValue()
        {
            ATC1400ACommands atc = new ATC1400ACommands();
            atc.xpdr_dme = false;
            Send(atc, "DV2-");
            // The minus sign set by DV2- carries over, so DV2=3 is sent as -3 for parameter 32.
            Assert.Equal(new[] { "DMEPARAMETERS 32,-3,ATC" }, Send(atc, "DV2=3"));
        }

        [Fact]
        public void PulseDeviation_WithBothOffsetsOn_SendsP2AndP3()
        {
            ATC1400ACommands atc = new ATC1400ACommands();
            Send(atc, "XV2+");
            Send(atc, "XV3+");
            // With both offsets on, a 0.5 deviation gives one reply per pulse: 2.5 for parameter 6
            // and 8.5 for parameter 7.
            Assert.Equal(new[] { "XPDRPARAMETERS 6,2.5", "XPDRPARAMETERS 7,8.5" }, Send(atc, "XV=0.5"));
        }

        [Fact]
        public void CwOutput_TurnsTheTransponderOffAndWaitsFirst()
        {
            ATC1400ACommands atc = new ATC1400ACommands();
            // The transponder is turned off and a 1000 wait is sent before the CW generator
            // command, in this order.
            Assert.Equal(new[] { "XPDR OFF", "SLEEP 1000", "SDXGEN 5,CW,ATC" }, Send(atc, "RT2"));
        }
    }
}
