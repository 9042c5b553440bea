/*
 * Writes a small VCOM XML folder to the temp directory and checks how VCOMInfo.CreateVMessagesList
 * joins its three files. Each message in Messages.xml has its producer channel found in
 * Applications.xml, and that application's machine address taken from Machines.xml. The producer
 * list holds the IP address, followed by port, protocol and client/server type once the channel is
 * found. Names match regardless of case here (ch1 against Ch1, host1 against HOST1).
 */
using System;
using System.Collections;
using System.IO;
using SYTATIX;
using Xunit;

namespace Tests
{
    public class SYTATIXTests
    {
        // Writes the three VCOM files into "<root>/VCOM XML Files" and returns root.
        static string WriteVcomFiles(string channel, string beforeChannels = "")
        {
            // A GUID in the folder name gives every call its own root, so repeated runs never read
            // one another's files.
            string root = Path.Combine(Path.GetTempPath(), "vcom" + Guid.NewGuid().ToString("N"));
            string dir = Path.Combine(root, "VCOM XML Files");
            Directory.CreateDirectory(dir);
            // The first message has the non-numeric period "abc", one header field with value 7
            // and two parameters. The second message has period 40 and no producer.
            File.WriteAllText(Path.Combine(dir, "Messages.xml"), "<?xml version=\"1.0\"?><Messages>" +
                "<Message Comment=\"Track\" Type=\"T1\" CommunicationType=\"UDP\" CommunicationPeriod=\"abc\">" +
                "<ProducerApplication Name=\"Sim\" ChannelName=\"" + channel + "\"/>" +
                "<Header><Field Name=\"id\" Type=\"int\" Dimension=\"1\" Value=\"7\"/></Header>" +
                "<Parameters><Parameter Name=\"lat\" Type=\"double\" Dimension=\"1\"/><Parameter Name=\"lng\" Type=\"double\" Dimension=\"1\"/></Parameters>" +
                "</Message><Message Comment=\"Own\" Type=\"T2\" CommunicationType=\"TCP\" CommunicationPeriod=\"40\"/></Messages>");
            // beforeChannels goes inside Application ahead of Channels, so a caller can check that
            // an extra child does not disturb the channel lookup.
            File.WriteAllText(Path.Combine(dir, "Applications.xml"), "<?xml version=\"1.0\"?><Applications>" +
                "<Application Name=\"Sim\" MachineName=\"host1\">" + beforeChannels + "<Channels>" +
                "<Channel Name=\"Ch1\" PortNumber=\"5000\" ProtocolType=\"UDP\" ClientServerType=\"Server\"/>" +
                "</Channels></Application></Applications>");
            File.WriteAllText(Path.Combine(dir, "Machines.xml"), "<?xml version=\"1.0\"?><Machines>" +
                "<Machine Name=\"HOST1\"><EthernetCards><EthernetCard IPAddress=\"127.0.0.1\"/></EthernetCards></Machine></Machines>");
            return root;
        }

        [Fact]
        public void CreateVMessagesListReadsMessagesWithProducerHeadersAndParameters()
        {
            VCOMInfo info = new VCOMInfo();
            info.CreateVMessagesList(WriteVcomFiles("ch1"));

            // Each header and parameter is an ArrayList read by the position of an eVCOMHeaders or
            // eVCOMParameters member.
            Assert.Equal(2, info.LVMessages.Count);
            VMessages track = info.LVMessages[0];
            Assert.Equal("Track", track.Name);
            Assert.Equal((short)500, track.CommunicationPeriod);   // "abc" falls back to 500
            Assert.Equal(new ArrayList { "127.0.0.1", "5000", "UDP", "Server" }, track.Producer);
            Assert.Equal("7", ((ArrayList)track.Headers[0])[(int)eVCOMHeaders.Value]);
            Assert.Equal(2, track.Parameters.Count);
            Assert.Equal("lng", ((ArrayList)track.Parameters[1])[(int)eVCOMParameters.Name]);
            Assert.Equal((short)40, info.LVMessages[1].CommunicationPeriod);
            // T2 has no ProducerApplication, so its Producer is an empty list rather than null.
            Assert.Empty(info.LVMessages[1].Producer);
        }

        [Fact]
        public void AnApplicationChildBeforeChannelsStillGivesOneAddressThenThePort()
        {
            VCOMInfo info = new VCOMInfo();
            info.CreateVMessagesList(WriteVcomFiles("ch1", "<Notes/>"));
            Assert.Equal(new ArrayList { "127.0.0.1", "5000", "UDP", "Server" }, info.LVMessages[0].Producer);
        }

        [Fact]
        public void UnknownChannelGivesOnlyTheAddressAndMissingFolderThrows()
        {
            VCOMInfo info = new VCOMInfo();
            // A channel name absent from Applications.xml still yields the machine address, but no
            // port, protocol or role.
            info.CreateVMessagesList(WriteVcomFiles("Nope"));
            Assert.Equal(new ArrayList { "127.0.0.1" }, info.LVMessages[0].Producer);

            // A root without the VCOM XML Files folder fails with an IOException instead of giving
            // an empty list.
            Assert.ThrowsAny<IOException>(() => info.CreateVMessagesList(Path.Combine(Path.GetTempPath(), "novcom" + Guid.NewGuid().ToString("N"))));
        }
    }
}
