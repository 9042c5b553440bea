using System.Reflection;
using System.Text;
using RGS2000;
using Xunit;

namespace Tests
{
    // The command set's entry point is missing (see README); its block decoders are private and
    // are reached by reflection.
    public class RGS2000Tests
    {
        static RGSCommands Init()
        {
            RGSCommands set = new RGSCommands();
            typeof(RGSCommands).GetMethod("InitializeDictionary", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(set, null);
            return set;
        }

        static string Its(RGSCommands set, string message, out bool end)
        {
            object[] args = { message, Encoding.ASCII.GetBytes("") };
            end = (bool)typeof(RGSCommands).GetMethod("InterrogationSelect", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(set, args);
            return Encoding.ASCII.GetString((byte[])args[1]);
        }

        static bool Sdb(RGSCommands set, string message)
        {
            return (bool)typeof(RGSCommands).GetMethod("ScenarioDataBlock", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(set, new object[] { message });
        }

        [Fact]
        public void InterrogationSelect_SetsTheMeasurementUntilTheTerminator()
        {
            RGSCommands set = Init();
            bool end;
            Assert.Equal("", Its(set, "A T2", out end));
            Assert.Equal("", Its(set, "D 4", out end));
            Assert.Equal("", Its(set, "F b", out end));
            Assert.False(end);
            Its(set, "Z 0", out end);
            Assert.True(end);
            Assert.Equal((byte)measurementmode.T_WITH_REPLIES, set.measure_set.mode);
            Assert.Equal(4, set.measure_set.port);
            Assert.Equal((byte)antennaID.ELEV, set.measure_set.antenna);
        }

        [Fact]
        public void InterrogationSelect_RejectsBadArguments()
        {
            RGSCommands set = Init();
            bool end;
            Assert.Equal("ACKCMDERROR <D 5> Out of Range.", Its(set, "D 5", out end));
            Assert.Equal("ACKCMDERROR <B 1FF> Invalid Value.", Its(set, "B 1FF", out end));
            Assert.Equal("ACKCMDERROR <A X9> Invalid Type.", Its(set, "A X9", out end));
            Assert.Equal(0, set.measure_set.port);
        }

        [Fact]
        public void ScenarioDataBlock_DecodesReplyCriteria()
        {
            RGSCommands set = Init();
            Sdb(set, "A 0B");
            Sdb(set, "B 0001");
            Sdb(set, "C S");
            Sdb(set, "I 0212");
            intruder_settings i = set.intruder[0];
            Assert.True(i.active);
            Assert.Equal(1, i.tx);
            Assert.Equal(1, i.doreply[0]);
            Assert.Equal(1, i.replyto[0]);
            Assert.Equal(0x212, i.reply_criteria_1[0]);
            Assert.True(Sdb(set, "Z 0"));
        }
    }
}
