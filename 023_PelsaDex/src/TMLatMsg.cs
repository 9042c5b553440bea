// One message of an MLat aircraft's block definition: the intruder, its downlink format, the message name and the frame in hex.
namespace PelsaDex
{
    public class TMLatMsg
    {
        public short INumber { get; set; }
        public byte DF { get; set; }
        public string Name { get; set; } = "";
        public string Frame { get; set; } = "";
        public int Size { get; set; }
    }
}
