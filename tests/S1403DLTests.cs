/*
 * Checks that S1403DLCommands.IdentifyCommand turns one ASCII remote command line into an
 * ArrayList of byte-array lines for the kernel, and reports through its ref argument whether the
 * line was a query. Most tests read only the last entry of that list through Last, while the
 * generator test reads the first three to check their order. Setting s1403c_mode switches the set
 * to the semicolon-separated syntax checked in the last two tests.
 */
using System.Collections;
using System.Text;
using S1403DL;
using TPGEUtilities;
using Xunit;

namespace Tests
{
    public class S1403DLTests
    {
        /// <summary>
        /// Query starts as Command, so a line that is not a query leaves it there; the last list
        /// entry is decoded and its trailing NUL padding trimmed before comparing.
        /// </summary>
        static string Last(S1403DLCommands set, string line, out eRGSTypeOfQuery query)
        {
            query = eRGSTypeOfQuery.Command;
            ArrayList list = set.IdentifyCommand(Encoding.ASCII.GetBytes(line), ref query);
            return Encoding.ASCII.GetString((byte[])list[list.Count - 1]).TrimEnd('\0');
        }

        [Fact]
        public void Commands_DecodeToKernelCommands_QueriesAreMarked()
        {
            S1403DLCommands set = new S1403DLCommands();
            eRGSTypeOfQuery query;
            // A lower-case keyword and argument are accepted, and the quoted argument comes back
            // upper-cased.
            Assert.Equal("S1403CMDS 71,\"A\"", Last(set, "atc1400a:atcrbs \"a\"", out query));
            Assert.Equal(eRGSTypeOfQuery.Command, query);
            Assert.Equal("S1403CMDS 79,1.5", Last(set, "ATC1400A:P123:WIDTH 1.5", out query));
            Assert.Equal("S1403QUERY 72", Last(set, "ATC1400A:ATCRBS?", out query));
            Assert.Equal(eRGSTypeOfQuery.query, query);
        }

        [Fact]
        public void GeneratorNorm_RunsItsStepsInOrder()
        {
            eRGSTypeOfQuery query = eRGSTypeOfQuery.Command;
            ArrayList list = new S1403DLCommands().IdentifyCommand(Encoding.ASCII.GetBytes("ATC1400A:RF \"NORM\""), ref query);
            // These three entries are compared untrimmed, so each must be exactly that text.
            Assert.Equal(new[] { "SDXGEN 5,ON", "SLEEP 1000", "S1403CMDS 123" },
                new[] { Encoding.ASCII.GetString((byte[])list[0]), Encoding.ASCII.GetString((byte[])list[1]), Encoding.ASCII.GetString((byte[])list[2]) });
        }

        [Fact]
        public void BadArguments_AreRejectedWithTheirErrorText()
        {
            S1403DLCommands set = new S1403DLCommands();
            eRGSTypeOfQuery query;
            // A rejected line echoes the input between angle brackets followed by the reason,
            // while an unknown keyword gives NODECODE instead.
            Assert.Equal("ACKCMDERROR <ATC1400A:ATCRBS \"X\"> Invalid Argument", Last(set, "ATC1400A:ATCRBS \"X\"", out query));
            Assert.Equal("ACKCMDERROR <ATC1400A:P123:WIDTH 2.5> Out of Range", Last(set, "ATC1400A:P123:WIDTH 2.5", out query));
            Assert.Equal("NODECODE", Last(set, "NOSUCH:CMD 1", out query));
        }

        [Fact]
        public void S1403C_SprWithCal_SendsCal()
        {
            S1403DLCommands set = new S1403DLCommands { s1403c_mode = true };
            eRGSTypeOfQuery query;
            Assert.Equal("S1403CMDS 30,ON,\"CAL\"", Last(set, "SPR=ON;CAL", out query));
        }

        // A long sequence message: prefix, 28 octal digits and the 8-digit last field, sent as two
        // 56-bit words in hex, the second kept at its 14 digits.
        [Fact]
        public void S1403C_LongSequenceMessage_IsSentAsItsTwoWords()
        {
            S1403DLCommands set = new S1403DLCommands { s1403c_mode = true };
            eRGSTypeOfQuery query;
            Assert.Equal("XPDR_SEQ L,885397705397705397705329CBB8", Last(set, "SQ1;\"L\";17;0123456701234567012345670123;12345670", out query));
            Assert.Equal("XPDR_SEQ L,885397705397700029CBB829CBB8", Last(set, "SQ1;\"L\";17;0123456701234567000012345670;12345670", out query));
        }
    }
}
