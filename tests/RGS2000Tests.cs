/*
 * Sends ASCII command lines to RGSCommands and checks three things: the text it answers, the query
 * kind it writes back through its ref argument, and the intruder and memory state it keeps between
 * calls. Block openers such as SDB and ITS start a block. Inside it, single-letter lines only
 * collect values until Z closes the block, so the order of lines matters. Each test builds its own
 * RGSCommands because that state carries from one line to the next.
 */
using System.Text;
using RGS2000;
using TPGEUtilities;
using Xunit;

namespace Tests
{
    // Each line goes through IdentifyCommand as the kernel hands it over.
    public class RGS2000Tests
    {
        /// <summary>
        /// Encodes the line as ASCII and presets the query kind to ANSWER_TO_DSP. It then decodes
        /// only the first byte array of the returned list, so a caller that reads query afterwards
        /// sees whatever IdentifyCommand left there.
        /// </summary>
        static string Send(RGSCommands set, string line, out eRGSTypeOfQuery query)
        {
            query = eRGSTypeOfQuery.ANSWER_TO_DSP;
            return Encoding.ASCII.GetString((byte[])set.IdentifyCommand(Encoding.ASCII.GetBytes(line), ref query)[0]);
        }

        /// <summary>
        /// Overload for checks that only look at the answer text.
        /// </summary>
        static string Send(RGSCommands set, string line)
        {
            eRGSTypeOfQuery query;
            return Send(set, line, out query);
        }

        [Fact]
        public void ScenarioDataBlock_FillsTheIntruderAndCompiles()
        {
            RGSCommands set = new RGSCommands();
            // Inside the SDB block every line answers NOACTION, and the values land in intruder 0
            // only once Z closes it. For example, "I 0212" gives reply_criteria_1[0] of hex 212,
            // which is 530.
            foreach (string line in new[] { "SDB", "A 0B", "B 0001", "C S", "I 0212", "Z 0" })
                Assert.Equal("NOACTION", Send(set, line));
            intruder_settings i = set.intruder[0];
            Assert.True(i.active);
            Assert.Equal(1, i.tx);
            Assert.Equal(1, i.replyto[0]);
            Assert.Equal(0x212, i.reply_criteria_1[0]);
            // Closing the block returns the group to None, so the lower-case "csd" after it is
            // decoded as an ordinary command and answers BEGINCSD.
            Assert.Equal(eCommandGroup.None, set.CommandGroup);
            Assert.Equal("BEGINCSD", Send(set, "csd"));
        }

        [Fact]
        public void AnIntruderResentWithOneTimeAndNoReplyCriteria_HasNoWaypoints()
        {
            RGSCommands set = new RGSCommands();
            foreach (string line in new[] { "SDB", "A 0B", "B 0001", "C S", "I 0212", "Z 0", "SDB", "B 0001", "D 00C8", "Z 0" })
                Send(set, line);
            Assert.Equal(0, set.intruder[0].waypoints);
        }

        [Fact]
        public void AWaypointClosedWithoutANewTime_HasNoBearingRateAndStaysStatic()
        {
            RGSCommands set = new RGSCommands();
            foreach (string line in new[] { "SDB", "A 0B", "B 0001", "C S", "D 0064", "E 1388", "F 005A", "I 0212", "I 0212", "Z 0" })
                Send(set, line);
            Assert.Equal(0.0, set.intruder[0].bearingrate[0]);
            Assert.False(set.intruder[0].dyn_static);
        }

        [Fact]
        public void InterrogationSelect_SendsTheMeasurementAtTheTerminator_AndRejectsBadValues()
        {
            RGSCommands set = new RGSCommands();
            // Inside the ITS block a rejected line echoes itself in angle brackets with its
            // reason, and the block stays open for the lines that follow.
            Send(set, "ITS");
            Assert.Equal("NOACTION", Send(set, "A T2"));
            Assert.Equal("ACKCMDERROR <D 5> Out of Range.", Send(set, "D 5"));
            Assert.Equal("ACKCMDERROR <B 1FF> Invalid Value.", Send(set, "B 1FF"));
            Assert.Equal("ACKCMDERROR <A X9> Invalid Type.", Send(set, "A X9"));
            Send(set, "D 4");
            Send(set, "F b");
            // The accepted D 4 shows as the fourth of the eleven comma-separated values sent when
            // Z closes the block.
            Assert.Equal("MEASUREMENT_SETTING 1,0,0,4,0,0,0,0,0,0,0", Send(set, "Z"));
            // The block is closed: a letter alone is no command.
            Assert.Equal("NODECODE", Send(set, "D 4"));
        }

        [Fact]
        public void Queries_SetTheirKindAndWhatTheKernelReadsBack()
        {
            RGSCommands set = new RGSCommands();
            eRGSTypeOfQuery query;
            // Queries set their own kind: ?PW is copied on to the DSP as PULSE_WIDTH?, while ?DL
            // answers SDLB and marks scenario_state.
            Assert.Equal("PULSE_WIDTH?", Send(set, "?PW", out query));
            Assert.Equal(eRGSTypeOfQuery.COPY_QUERY_TO_DSP, query);
            Assert.Equal("SDLB", Send(set, "?DL", out query));
            Assert.Equal(eRGSTypeOfQuery.scenario_state, query);
            // SEG only stores the segment. MRD then stores the offset and answers MRD? as a query,
            // so the kernel reads the address back from mem_segment and mem_offset.
            Send(set, "SEG 7000");
            Assert.Equal("MRD?", Send(set, "MRD 0087", out query));
            Assert.Equal(eRGSTypeOfQuery.query, query);
            Assert.Equal("7000", set.mem_segment);
            Assert.Equal("0087", set.mem_offset);
        }

        [Fact]
        public void Commands_DecodeTheirValue_AndBadOrUnknownOnesAreRefused()
        {
            RGSCommands set = new RGSCommands();
            eRGSTypeOfQuery query;
            // CBF takes its value in hex: 406 hex is 4 × 256 + 6 = 1030. A value it refuses, or a
            // command with no value, answers Invalid Value, and an unknown mnemonic answers
            // NODECODE.
            Assert.Equal("CBF_RGS 1030", Send(set, "CBF 406", out query));
            Assert.Equal(eRGSTypeOfQuery.Command, query);
            Assert.Equal("ACKCMDERROR <OEM 100> Invalid Value.", Send(set, "OEM 100"));
            Assert.Equal("ACKCMDERROR <CAF> Invalid Value.", Send(set, "CAF"));
            Assert.Equal("NODECODE", Send(set, "XYZ 1"));
        }
    }
}
