/*
 * Converts external API requests into framed TMessage packets for the DSP, forwards calibration
 * SQL to the form's container and streams a dataset to touch-screen clients. Every packet builder
 * follows the same order: sync byte 0xCC, source byte, Length, message ID and sub ID, packet
 * bytes, then the checksum, which is computed last so it covers the finished fields, and the
 * message goes out through the form. The source byte is packed by CreateSourceChr and unpacked by
 * the Get* helpers, so the two sides must agree on the bit layout. The two interpreters map a text
 * token to a pulse enum value by substring search in a fixed priority order.
 */
using System;


using ListenerClass;
using MELRITIX;
using TPGEUtilities;
using simulationMode;
using TPGEMessage;
using RGS2000;
using DorbeVan;


namespace BrireRex
{
    public partial class IRSParser
    {
        #region Class Definitions

        /// <summary>
        /// Status codes kept as bytes so they can be placed straight into a reply.
        /// </summary>
        private const byte LastCommandSyntaxError = 1;
        private const byte ExecutionError = 2;

        /// <summary>
        /// The main form owns every communication path used here: the user connection lists, the
        /// GPIB link, the container and the DSP and UI send methods.
        /// </summary>
        private frmMain myform;
        /// <summary>
        /// Static, so the array is shared by every IRSParser instance rather than held per parser.
        /// </summary>
        private static IntruderData[] LDynamicIntruders;


        /// <summary>
        /// Static buffer that FromKernelToUI_HWEXEC_DataPacket sends in chunks; it must be assigned
        /// before that method runs or the Length read throws.
        /// </summary>
        private static byte[] DataPacketMessage;
        private const byte TTGReady = 0x20;

        #endregion

        /// <summary>
        /// Keeps only the form reference; no other state is set up, so the static fields start out
        /// null.
        /// </summary>
        public IRSParser(frmMain fmain)
        {
            myform = fmain;
        }

        /// <summary>
        /// Packs routing data into one byte: the low four bits hold the source, bit 4 holds the
        /// data-reply flag and bits 5 to 7 hold the sender's index in the connection list. For
        /// example, source 0x02, index 1 and data 1 give 0x02 | 0x20 | 0x10 = 0x32, which
        /// GetSourceChr, GetDataReply and GetSender turn back into 0x02, 1 and connection 1.
        /// </summary>
        private byte CreateSourceChr(byte source, UserConnection sender, byte data)
        {
            int index;
            byte gpibsource = source;
            switch (source)
            {
                // GPIB requests always use index 0, so GetSender maps them to the first connection
                // in the list.
                case (byte)eSources.GPIB:
                    // GPIB Source
                    index = 0x00;
                    gpibsource = (byte)(source | (index << 5) | (data << 4));
                    break;
                // SR puts the GPIB link's message reference in the upper nibble in place of the
                // index and reply bits; GetGPIBMessageReference reads it back with a right shift
                // by four.
                case (byte)eSources.SR:
                    gpibsource = (byte)(source |
                                        (myform.myGPIBComm.MessageReference <<
                                         4));
                    break;
                // When the sender's name is not in the list, IndexOf returns -1 and the raw source
                // is returned with no index or reply bits. The byte cast keeps only eight bits, so
                // only indexes 0 to 7 survive the round trip.
                default:
                    // Some other source client
                    if ((index = myform.myUserConnectionName.IndexOf(sender.Name)) >= 0)
                    {
                        gpibsource = (byte) (source | (index << 5) | (data << 4));
                    }
                    break;
            }
            return gpibsource;
        }

        /// <summary>
        /// Masks off everything above the low nibble, leaving only the source id.
        /// </summary>
        private byte GetSourceChr(int source)
        {
            return (byte) (source & 0x0F);
        }

        /// <summary>
        /// Returns every bit above the low nibble, so for SR sources it yields the stored message
        /// reference.
        /// </summary>
        private byte GetGPIBMessageReference(int source)
        {
            return (byte) (source >> 4);
        }

        /// <summary>
        /// Isolates bit 4 and shifts it down, so the result is always 0 or 1.
        /// </summary>
        private byte GetDataReply(int source)
        {
            return (byte) ((source & 0x10) >> 4);
        }

        /// <summary>
        /// Reads the index from bits 5 and up and returns null when the list is empty or the index
        /// falls outside it, so callers must handle a null sender.
        /// </summary>
        private UserConnection GetSender(int source)
        {
            // The connection list is indexed by position, so this relies on it keeping the order
            // it had when CreateSourceChr looked up the name.
            int index = source >> 5;
            UserConnection sender = null;
            if (myform.myUserConnection.Count > 0 && index >= 0 && index < myform.myUserConnection.Count)
                sender = (UserConnection) myform.myUserConnection[index];
            return sender;
        }

        /// <summary>
        /// Volatile, so a value written on one thread is seen by a loop polling it on another.
        /// </summary>
        private volatile bool _shouldStop;

        /// <summary>
        /// Private lock objects; only their identity matters, so each must stay a single instance
        /// for the life of the parser.
        /// </summary>
        private object syncAnalyzeMessagePacket = new object();
        private object syncDoDecoding = new object();

        /// <summary>
        /// Parses a comma-separated list of hexadecimal fields into a raw DSP message: fields 2 and
        /// 3 are the high and low bytes of Length, field 4 is the message ID, field 5 the sub ID,
        /// and the packet bytes start at field 6. Fields 0 and 1 are not read.
        /// </summary>
        private void FromExtAPIToDSP_Calibration_DSP(byte source, string iname, string value)
        {

            TMessage msg = new TMessage();
            String[] args = value.Split(',');

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;

            // For "a,b,00,05,10,02,AA,BB" the length is (0x00 << 8) | 0x05 = 5, giving a two-byte
            // packet AA BB. A field that is not hexadecimal makes Convert throw a FormatException.
            Int16 length =
                (Int16)
                    (((System.Convert.ToUInt16(args[2], 16) << 8)) |
                     (System.Convert.ToUInt16(args[3], 16)));

            msg.Length = (ushort) length;
            msg.MessageID = System.Convert.ToByte(args[4], 16);
            msg.MessageSubID = System.Convert.ToByte(args[5], 16);
            // Length counts three bytes beyond the packet, so the packet gets Length - 3 bytes. A
            // Length below 3 makes the array size negative and the allocation throws, and a list
            // with fewer than Length + 3 fields throws IndexOutOfRangeException in the loop.
            msg.Packet = new byte[msg.Length - 3]; // Allocate memory for Packet data

            { // Fill in the packet values
                int j = 0;
                for (int i = 0; i < msg.Packet.Length; i++)
                {
                    msg.Packet[j] = System.Convert.ToByte(args[i + 6], 16);
                    j++;
                }

            }

            msg.Checksum = msg.GetChecksum();
            myform.FromKernelToDSP_SendMessage(msg);
        }


        /// <summary>
        /// Passes the SQL text to the container unchanged; no parsing or checking happens here.
        /// </summary>
        private void FromExtAPIToDB_Calibration_SQL(string sdata)
        {
            myform.myContainer.ExecuteCalExecStr(sdata);
        }

        /// <summary>
        /// Sends a 4-byte packet laid out as transmitter number high, low, then frequency high,
        /// low, so Length is 4 + 3 = 7.
        /// </summary>
        private void FromExtAPIToDSP_TransmitterSettings_TxFrequency(byte source, ushort txnum, ushort value)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 0x7;
            msg.MessageID = (byte) eMessageIDAddress.TRANSMITTERSETTING;
            msg.MessageSubID = (byte) eTransmitterSettingsAddress.TxFrequency;
            msg.Packet = new byte[4];

            {
                // Fill in the TX Number
                byte[] arrayBytes = System.BitConverter.GetBytes(txnum);
                // On a little-endian host BitConverter yields the low byte first, so the reversal
                // puts the high byte first; txnum 0x0102 becomes 01 02.
                Array.Reverse(arrayBytes); // Reverse Array to arrange in byte order MSB->LSB
                Buffer.BlockCopy(arrayBytes, 0, msg.Packet, 0, 2);

                // Fill in the Frequency Value
                arrayBytes = System.BitConverter.GetBytes(value);
                Array.Reverse(arrayBytes);
                Buffer.BlockCopy(arrayBytes, 0, msg.Packet, 2, 2);
            }
            msg.Checksum = msg.GetChecksum();
            myform.FromKernelToDSP_SendMessage(msg);
        }

        /// <summary>
        /// A single-byte packet, so Length is 1 + 3 = 4; the value is passed on as given.
        /// </summary>
        private void FromExtAPIToDSP_SystemSettings_SelfSuppression(byte source, byte value)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 0x4;
            msg.MessageID = (byte) eMessageIDAddress.SYSTEMSETTINGS;
            msg.MessageSubID = (byte) eSystemSettingsAddress.FilterSelfSuppressionEnable;
            msg.Packet = new byte[1];

            {
                msg.Packet[0] = value;
            }
            msg.Checksum = msg.GetChecksum();
            myform.FromKernelToDSP_SendMessage(msg);
        }

        /// <summary>
        /// Transmitter number and value go out as single bytes, so Length is 2 + 3 = 5; the same
        /// layout is used for power, rise/fall, path and external modulation.
        /// </summary>
        private void FromExtAPIToDSP_TransmitterSettings_TxCWPulse(byte source, byte txnum, byte value)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 0x5;
            msg.MessageID = (byte) eMessageIDAddress.TRANSMITTERSETTING;
            msg.MessageSubID = (byte) eTransmitterSettingsAddress.TxCWPulse;
            msg.Packet = new byte[2];

            {
                msg.Packet[0] = txnum;
                msg.Packet[1] = value;
            }
            msg.Checksum = msg.GetChecksum();
            myform.FromKernelToDSP_SendMessage(msg);
        }

        private void FromExtAPIToDSP_TransmitterSettings_TxPower(byte source, byte txnum, byte value)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 0x5;
            msg.MessageID = (byte) eMessageIDAddress.TRANSMITTERSETTING;
            msg.MessageSubID = (byte) eTransmitterSettingsAddress.TxPower;
            msg.Packet = new byte[2];

            {
                msg.Packet[0] = txnum;
                msg.Packet[1] = value;
            }
            msg.Checksum = msg.GetChecksum();
            myform.FromKernelToDSP_SendMessage(msg);
        }

        /// <summary>
        /// Same 4-byte, high-byte-first layout as the frequency message, only with the phase sub
        /// ID.
        /// </summary>
        private void FromExtAPIToDSP_TransmitterSettings_TxPhase(byte source, ushort txnum, ushort value)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 0x07;
            msg.MessageID = (byte) eMessageIDAddress.TRANSMITTERSETTING;
            msg.MessageSubID = (byte) eTransmitterSettingsAddress.TxPhase;
            msg.Packet = new byte[4];

            {
                // Fill in the TX Number
                byte[] arrayBytes = System.BitConverter.GetBytes(txnum);
                Array.Reverse(arrayBytes); // Reverse Array to arrange in byte order MSB->LSB
                Buffer.BlockCopy(arrayBytes, 0, msg.Packet, 0, 2);

                // Fill in the Phase Value
                arrayBytes = System.BitConverter.GetBytes(value);
                Array.Reverse(arrayBytes);
                Buffer.BlockCopy(arrayBytes, 0, msg.Packet, 2, 2);
            }
            msg.Checksum = msg.GetChecksum();
            myform.FromKernelToDSP_SendMessage(msg);
        }

        private void FromExtAPIToDSP_TransmitterSettings_TxRiseFall(byte source, byte txnum, byte value)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 0x5;
            msg.MessageID = (byte) eMessageIDAddress.TRANSMITTERSETTING;
            msg.MessageSubID = (byte) eTransmitterSettingsAddress.TxRiseFall;
            msg.Packet = new byte[2];

            {
                msg.Packet[0] = txnum;
                msg.Packet[1] = value;
            }
            msg.Checksum = msg.GetChecksum();
            myform.FromKernelToDSP_SendMessage(msg);
        }

        private void FromExtAPIToDSP_TransmitterSettings_TxPath(byte source, byte txnum, byte value)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 0x5;
            msg.MessageID = (byte) eMessageIDAddress.TRANSMITTERSETTING;
            msg.MessageSubID = (byte) eTransmitterSettingsAddress.TxPath;
            msg.Packet = new byte[2];

            msg.Packet[0] = txnum;
            msg.Packet[1] = value;
            msg.Checksum = msg.GetChecksum();
            myform.FromKernelToDSP_SendMessage(msg);
        }

        private void FromExtAPIToDSP_TransmitterSettings_TxExtMod(byte source, byte txnum, byte value)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 0x5;
            msg.MessageID = (byte) eMessageIDAddress.TRANSMITTERSETTING;
            msg.MessageSubID = (byte) eTransmitterSettingsAddress.TxExtMod;
            msg.Packet = new byte[2];

            {
                msg.Packet[0] = txnum;
                msg.Packet[1] = value;
            }
            msg.Checksum = msg.GetChecksum();
            myform.FromKernelToDSP_SendMessage(msg);
        }

        /// <summary>
        /// Splits DataPacketMessage into chunks of at most 1000 bytes and sends each chunk to every
        /// connection whose name contains the Touch id, using the CM source.
        /// </summary>
        private void FromKernelToUI_HWEXEC_DataPacket()
        {
            int step = 0;
            int size = 0;

            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte) eSources.CM;
            // This starting Length is replaced for every chunk before the checksum is computed.
            msg.Length = 0xB;
            msg.MessageID = (byte) eMessageIDAddress.HWEXEC;
            msg.MessageSubID = (byte) eDatasetStreamingAddress.DataSetPacket;

            do
            {
                // The size is whatever is left, capped at 1000. For a 2500-byte buffer the chunks
                // are 1000, 1000 and 500, and after the third one step reaches 3000 and the loop
                // ends.
                size = DataPacketMessage.Length - step < 1000 ? DataPacketMessage.Length - step : 1000;
                msg.Packet = null;
                msg.Packet = new byte[size];

                Buffer.BlockCopy(DataPacketMessage, step, msg.Packet, 0, size);
                step += 1000;
                // Length is recomputed from the chunk size before the checksum, since the last
                // chunk is usually shorter.
                msg.Length = (ushort) (msg.Packet.Length + 3);
                msg.Checksum = msg.GetChecksum();

                // The name list and the connection list are read by the same index, so they must
                // stay in step.
                for (int i = 0; i < myform.myUserConnectionName.Count; i++)
                {
                    if (myform.myUserConnectionName[i].ToString().Contains(eCommID.Touch.ToString()))
                    {
                        UserConnection sender = (UserConnection) myform.myUserConnection[i];
                        myform.FromKernelToUI_SendMessage(sender, msg);
                    }
                }
            } while (step <= DataPacketMessage.Length);
        }

        /// <summary>
        /// Tests the token against the pulse names in a fixed order and stops at the first match.
        /// Each assignment inside an if stores the match result in bindex, which becomes the return
        /// value. When nothing matches, false is returned and position keeps the caller's value.
        /// </summary>
        private bool HWEXEC_IndexOfInterpreter_ATCRBSInfoPulses(string svalue, ref int position)
        {
            Type t = typeof (eATCRBSInfoPulses);
            bool bindex = false;

            // Contains matches substrings, so the order decides the result: F1 is tested before
            // F1C, so a token containing F1C is reported as F1, and one containing P1C is reported
            // as P1.
            bool bF1 = svalue.Length >= Enum.GetName(t, eATCRBSInfoPulses.F1).Length &&
                       svalue.Contains(Enum.GetName(t, eATCRBSInfoPulses.F1));
            if (bindex = bF1)
                position = (int) eATCRBSInfoPulses.F1;
            else
            {
                bool bF2 = svalue.Length >= Enum.GetName(t, eATCRBSInfoPulses.F2).Length &&
                           svalue.Contains(Enum.GetName(t, eATCRBSInfoPulses.F2));
                if (bindex = bF2)
                    position = (int) eATCRBSInfoPulses.F2;
                else
                {
                    bool bP1 = svalue.Length >= Enum.GetName(t, eATCRBSInfoPulses.P1).Length &&
                               svalue.Contains(Enum.GetName(t, eATCRBSInfoPulses.P1));
                    if (bindex = bP1)
                        position = (int) eATCRBSInfoPulses.P1;
                    else
                    {
                        bool bP2 = svalue.Length >= Enum.GetName(t, eATCRBSInfoPulses.P2).Length &&
                                   svalue.Contains(Enum.GetName(t, eATCRBSInfoPulses.P2));
                        if (bindex = bP2)
                            position = (int) eATCRBSInfoPulses.P2;
                        else
                        {
                            bool bP3 = svalue.Length >= Enum.GetName(t, eATCRBSInfoPulses.P3).Length &&
                                       svalue.Contains(Enum.GetName(t, eATCRBSInfoPulses.P3));
                            if (bindex = bP3)
                                position = (int) eATCRBSInfoPulses.P3;
                            else
                            {
                                bool bP4 = svalue.Length >= Enum.GetName(t, eATCRBSInfoPulses.P4).Length &&
                                           svalue.Contains(Enum.GetName(t, eATCRBSInfoPulses.P4));
                                if (bindex = bP4)
                                    position = (int) eATCRBSInfoPulses.P4;
                                else
                                {
                                    bool bX1 = svalue.Length >= Enum.GetName(t, eATCRBSInfoPulses.X1).Length &&
                                               svalue.Contains(Enum.GetName(t, eATCRBSInfoPulses.X1));
                                    if (bindex = bX1)
                                        position = (int) eATCRBSInfoPulses.X1;
                                    else
                                    {
                                        bool bD1 = svalue.Length >= Enum.GetName(t, eATCRBSInfoPulses.D1).Length &&
                                                   svalue.Contains(Enum.GetName(t, eATCRBSInfoPulses.D1));
                                        if (bindex = bD1)
                                            position = (int) eATCRBSInfoPulses.D1;
                                        else
                                        {
                                            bool bD2 = svalue.Length >= Enum.GetName(t, eATCRBSInfoPulses.D2).Length &&
                                                       svalue.Contains(Enum.GetName(t, eATCRBSInfoPulses.D2));
                                            if (bindex = bD2)
                                                position = (int) eATCRBSInfoPulses.D2;
                                            else
                                            {
                                                bool bD3 = svalue.Length >=
                                                           Enum.GetName(t, eATCRBSInfoPulses.D3).Length &&
                                                           svalue.Contains(Enum.GetName(t, eATCRBSInfoPulses.D3));
                                                if (bindex = bD3)
                                                    position = (int) eATCRBSInfoPulses.D3;
                                                else
                                                {
                                                    bool bD4 = svalue.Length >=
                                                               Enum.GetName(t, eATCRBSInfoPulses.D4).Length &&
                                                               svalue.Contains(Enum.GetName(t, eATCRBSInfoPulses.D4));
                                                    if (bindex = bD4)
                                                        position = (int) eATCRBSInfoPulses.D4;
                                                    else
                                                    {
                                                        bool bF1C = svalue.Length >=
                                                                    Enum.GetName(t, eATCRBSInfoPulses.F1C).Length &&
                                                                    svalue.Contains(
                                                                        Enum.GetName(t, eATCRBSInfoPulses.F1C));
                                                        if (bindex = bF1C)
                                                            position = (int) eATCRBSInfoPulses.F1C;
                                                        else
                                                        {
                                                            bool bF2C =
                                                                svalue.Length >=
                                                                Enum.GetName(t, eATCRBSInfoPulses.F2C).Length &&
                                                                svalue.Contains(Enum.GetName(t, eATCRBSInfoPulses.F2C));
                                                            if (bindex = bF2C)
                                                                position = (int) eATCRBSInfoPulses.F2C;
                                                            else
                                                            {
                                                                bool bP1C =
                                                                    svalue.Length >=
                                                                    Enum.GetName(t, eATCRBSInfoPulses.P1C).Length &&
                                                                    svalue.Contains(
                                                                        Enum.GetName(t, eATCRBSInfoPulses.P1C));
                                                                if (bindex = bP1C)
                                                                    position = (int) eATCRBSInfoPulses.P1C;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return bindex;
        }

        /// <summary>
        /// Same first-match scan for Mode S tokens in the order P1, P2, DF, UF; with no match it
        /// returns false and leaves position unchanged.
        /// </summary>
        private bool HWEXEC_IndexOfInterpreter_ModeSInfoPulses(string svalue, ref int position)
        {
            Type t = typeof (eModeSInfoPulse);
            bool bindex = false;

            bool bP1 = svalue.Length >= Enum.GetName(t, eModeSInfoPulse.P1).Length &&
                       svalue.Contains(Enum.GetName(t, eModeSInfoPulse.P1));
            if (bindex = bP1)
                position = (int) eModeSInfoPulse.P1;
            else
            {
                bool bP2 = svalue.Length >= Enum.GetName(t, eModeSInfoPulse.P2).Length &&
                           svalue.Contains(Enum.GetName(t, eModeSInfoPulse.P2));
                if (bindex = bP2)
                    position = (int) eModeSInfoPulse.P2;
                else
                {
                    bool bDF = svalue.Length >= Enum.GetName(t, eModeSInfoPulse.DF).Length &&
                               svalue.Contains(Enum.GetName(t, eModeSInfoPulse.DF));
                    if (bindex = bDF)
                        position = (int) eModeSInfoPulse.DF;
                    else
                    {
                        bool bUF = svalue.Length >= Enum.GetName(t, eModeSInfoPulse.UF).Length &&
                                   svalue.Contains(Enum.GetName(t, eModeSInfoPulse.UF));
                        if (bindex = bUF)
                            position = (int) eModeSInfoPulse.UF;
                    }
                }
            }

            return bindex;
        }

        #region Fixed_Intruders MANAGEMENT

        /// <summary>
        /// Static predicate fields, shared by all IRSParser instances; the code here only declares
        /// them, so they stay null until something assigns them.
        /// </summary>
        private static Predicate<intruder_settings> mode_s_eltypecode;
        private static Predicate<intruder_settings> squitterModes;

        private static Predicate<double> defDouble;
        private static Predicate<string> invalidString;
        private static Predicate<short> defShort;
        private static Predicate<Int16> defInt;
        private static Predicate<Int16> defUInt;

        /// <summary>
        /// Like the other predicates, a static, shared field that is null until assigned.
        /// </summary>
        private static Predicate<string> invalidString_1088;

        private static Predicate<string> invalidString2;

        private static Predicate<string> invalidString3;
        private static Predicate<string> invalidString4;
        private static Predicate<byte> invalidByte;

        #endregion
    }
}
