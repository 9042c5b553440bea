// Mode S frames as the screens (018, 023, 026) build them: parity (AP/PI field) by encoding mode, a frame split into its fields, the enhanced surveillance request of an interrogation.
using System;

namespace TPGEUtilities
{
    public partial class TPGEUtility
    {
        // Mode S parity generator polynomial x^24 + ... + 1 (1111111111111010000001001), x^24 left out.
        private const uint ModeSGenerator = 0xFFF409;

        // Mask encoding modes of the 1030 interrogations (uplink); the other modes (messages 1 and 2,
        // replies 9, BDS 10, Comm-B 24) are 1090 replies and squitters (downlink).
        private static readonly byte[] UplinkEncodingModes = { 3, 4, 8, 11, 14, 15, 16, 17, 18, 19 };

        /// <summary>
        /// Mode S parity of a string of bits: the remainder of the bits times x^24 divided by the generator.
        /// </summary>
        private uint GetModeSParity(string bits)
        {
            uint crc = 0;
            foreach (char c in bits)
            {
                uint top = ((crc >> 23) & 1) ^ (c == '1' ? 1u : 0u);
                crc = (crc << 1) & 0xFFFFFF;
                if (top == 1)
                    crc ^= ModeSGenerator;
            }
            return crc;
        }

        /// <summary>
        /// The address as an uplink AP field carries it: the 24 high coefficients of address times generator.
        /// </summary>
        private uint UplinkAddress(uint address)
        {
            ulong product = 0, generator = 0x1000000 | ModeSGenerator;
            for (int i = 0; i < 24; i++)
                if (((address >> i) & 1) == 1)
                    product ^= generator << i;
            return (uint)(product >> 24) & 0xFFFFFF;
        }

        /// <summary>
        /// Writes the last 24 bits of a 56- or 112-bit frame: the parity of the bits before them, on an
        /// uplink overlaid with the address, on a downlink with the address (DF0, 4, 5, 16, 20, 21...),
        /// the interrogator code (DF11) or nothing (DF17, 18, 19). Returns the field written.
        /// </summary>
        private uint SetParityField(ref string bits, bool uplink, uint address, uint interrogator)
        {
            if (bits.Length != 56 && bits.Length != 112)
                return 0;
            uint field = GetModeSParity(bits.Substring(0, bits.Length - 24));
            int df = Convert.ToInt32(bits.Substring(0, 5), 2);
            if (uplink)
                field ^= UplinkAddress(address & 0xFFFFFF);
            else if (df == 11)
                field ^= interrogator & 0x7F;
            else if (df < 17 || df > 19)
                field ^= address & 0xFFFFFF;
            bits = bits.Substring(0, bits.Length - 24) + Convert.ToString(field, 2).PadLeft(24, '0');
            return field;
        }

        /// <summary>
        /// Encodes a frame of length bits by its mask encoding mode: an interrogation's AP field takes
        /// the parity over the own (interrogated) address, a reply's or squitter's AP/PI field the
        /// parity over the replying address. bits is rewritten, encoded gets the frame's bytes in
        /// order, parity the AP/PI field.
        /// </summary>
        public void Encoding_ByMode(byte mode, byte length, uint address, long ownaddress, ref string bits, ref ushort[] encoded, ref uint parity)
        {
            bits = bits.PadRight(length, '0').Substring(0, length);
            bool uplink = Array.IndexOf(UplinkEncodingModes, mode) >= 0;
            parity = SetParityField(ref bits, uplink, uplink ? (uint)ownaddress : address, 0);
            for (int i = 0; i < encoded.Length && i * 8 + 8 <= bits.Length; i++)
                encoded[i] = Convert.ToUInt16(bits.Substring(i * 8, 8), 2);
        }

        /// <summary>
        /// Parity of a message the transmitter or a one-shot sends: mode 1 is an interrogation to
        /// address, any other a reply or squitter from address (DF11 with the interrogator code).
        /// </summary>
        public void AddressedSquittersParity(int mode, uint address, uint interrogator, ref string bits)
        {
            SetParityField(ref bits, mode == 1, address, interrogator);
        }

        /// <summary>
        /// A stored frame (hex, length bits) encoded again for address and own address and split: its
        /// format (first 5 bits), the 3 bits after it (CA, AF, FS...), its data field in hex (ME/MB/MV,
        /// bits 32-87 of a long frame; bits 8-31 of a short one), the AP/PI field and the frame in hex.
        /// A reply or squitter that announces its address (DF11, DF17) takes address in its AA field.
        /// </summary>
        public void SplitFrameMessage(uint address, uint ownaddress, byte mode, byte length, string hexframe, ref byte format, ref byte subfield, ref string data, ref uint parity, ref string frame)
        {
            string bits = GetBinFormat(hexframe, length);
            bits = bits.Substring(bits.Length - length);
            format = Convert.ToByte(bits.Substring(0, 5), 2);
            if (Array.IndexOf(UplinkEncodingModes, mode) < 0 && (format == 11 || format == 17))
                bits = bits.Remove(8, 24).Insert(8, Convert.ToString(address & 0xFFFFFF, 2).PadLeft(24, '0'));
            ushort[] encoded = new ushort[14];
            Encoding_ByMode(mode, length, address, ownaddress, ref bits, ref encoded, ref parity);
            subfield = Convert.ToByte(bits.Substring(5, 3), 2);
            data = length > 56 ? GetHexFormat(bits.Substring(32, length - 56)) : GetHexFormat(bits.Substring(8, 24));
            frame = GetHexFormat(bits);
        }

        /// <summary>
        /// The enhanced surveillance request of an interrogation (UF4, 5, 20, 21) given in hex: DI 7
        /// (extended data readout), the BDS register asked for (RR less 16 its first digit, RRS its
        /// second) and the IIS code (first 4 bits of SD). Any other format asks for none.
        /// </summary>
        public void GetEnhancedInfo(string hexframe, ref bool enhanced, ref byte bds, ref byte iis)
        {
            string bits = GetBinFormat(hexframe, hexframe.Length * 4);
            int uf = Convert.ToInt32(bits.Substring(0, 5), 2);
            enhanced = false;
            bds = 0;
            iis = 0;
            if (bits.Length < 32 || (uf != 4 && uf != 5 && uf != 20 && uf != 21))
                return;
            int rr = Convert.ToInt32(bits.Substring(8, 5), 2);
            enhanced = Convert.ToInt32(bits.Substring(13, 3), 2) == 7;
            iis = Convert.ToByte(bits.Substring(16, 4), 2);
            if (rr >= 16)
                bds = (byte)(((rr - 16) << 4) | Convert.ToInt32(bits.Substring(20, 4), 2));
        }
    }
}
