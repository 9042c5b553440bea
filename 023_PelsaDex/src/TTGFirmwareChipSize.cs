// The firmware chip sizes the kernel reports for each board, one byte each, in the order of its reply.
namespace PelsaDex
{
    public struct TTGFirmwareChipSize
    {
        public byte RxIO;
        public byte XMTIO;
        public byte Chamber;
        public byte RX1;
        public byte RX2;
        public byte TXB1;
        public byte TXB2;
        public byte TXB3;
        public byte Spare;
        public byte AntennaSim;
    }
}
