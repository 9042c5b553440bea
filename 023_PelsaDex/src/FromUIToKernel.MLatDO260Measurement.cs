/*
 * Builds framed TMessage commands from the touch-screen UI and passes each one to
 * frmTMain.FromUIToKernel_SendMessage. Every method follows the same order. It sets the 0xCC sync
 * byte, a source byte, the message ID and sub-ID, then fills the payload with multi-byte integers
 * byte-reversed. It sets Length to the payload size plus 3, computes the checksum last, and sends.
 * The MLat methods read station settings from frmTMain.tpgeTrueMLat.datasetTrueMLat or from a list
 * of TMLatMsg entries, and the DO260 test methods carry waveforms, test parameters or bare start,
 * stop and reset commands. The measurement and DO260 status methods send an ASCII string under a
 * caller-chosen source byte, and the block-transmission pair sends raw definition bytes, recording
 * an expected acknowledgement, and then a start command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIDOR;
using TPGEUtilities;
using TPGEMessage;
using System.Windows;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.IO.Ports;
using System.Text;
using AlvaLor;

namespace PelsaDex
{    
    public static partial class FromUIToKernel
    {
        #region New MLAT messages (start)
        /*
         * MessageID 87
         * MessageSubID 0x80
         * Sets the MLat reply scenario commands needed to be sent to the six RStations, using the settings saved in the database, 
         * and loaded into the DataSet object datasetTrueMLat, at frmMain class
         */
        public static void MLat_RStations(byte scenario)
        {
            // The payload is six fixed 16-byte records, one per station R1 to R6, each laid out as
            // delay (2 bytes), adjusted power (2 bytes), latitude, longitude and altitude (4 bytes
            // each). The values come from row 0 of dataset tables 2 to 7 for delay and position,
            // and from the SignalGeneratorA to SignalGeneratorF tables for power. Any table
            // without a row 0 throws IndexOutOfRangeException before anything is sent.
            TMessage TransmitMessage = new TMessage();

            // Fill the Fixed part of the Header
            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = 0x01;                       // TouchScreen
            TransmitMessage.MessageID = (byte)MID.TRUE_MULTILAT;
            TransmitMessage.MessageSubID = (byte)TRUE_MULTILAT_SUBID.MLAT_SCENARIO_SETTINGS;

            // The size is 6 stations × 16 bytes = 96. Station k (0-based) starts at offset 16·k,
            // so R4 begins at 48.
            TransmitMessage.Packet = new byte[96];

            // Put Data into Packet
            byte[] bytes = BitConverter.GetBytes(Convert.ToInt16(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[2].Rows[0][9]));
            // Reversing the host-order bytes puts the high byte first on a little-endian host. For
            // example, a delay of 300 (0x012C) comes out of GetBytes as 2C 01 and is stored as 01
            // 2C.
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 0, 2);       //R1 DELAY
            // The raw power is read as a string and parsed with Convert.ToInt16, so a stored value
            // such as "10.5" throws FormatException. GetAdjustedPower also receives the release
            // number, a flag that is true unless ScenarioMode is ADVANCED, whether TTG7000Mode
            // equals 1, the scenario argument and the ready flag for the current WhichEProcessor.
            // The same argument set is repeated for every station, with only the signal-generator
            // table changing.
            UInt16 efpower = frmTMain.mytools.GetAdjustedPower(frmTMain.TxReleaseNumber, Convert.ToInt16(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[(int)eTrueMLatDataSetTables.SignalGeneratorA].Rows[0][(int)eTrueMLatSignalGenTableCols.Power].ToString()), 0, frmTMain.ScenarioMode == eTTGScenarioMode.ADVANCED ? false : true, frmTMain.TTG7000Mode == 1, scenario, frmTMain.ReadyVeryLowByEProcessor[(int)frmTMain.WhichEProcessor]);
            // The UInt16 returned by GetAdjustedPower is written big-endian in the same way as the
            // delay, into bytes 2 and 3 of the record.
            bytes = BitConverter.GetBytes(efpower);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 2, 2);       //R1 POWER SAVED
            // Positions are parsed from strings with the current culture and then narrowed to
            // float. Float keeps about 7 significant digits, so 40.123456789 is sent as roughly
            // 40.12346.
            Double latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[2].Rows[0][13].ToString());
            // The four float bytes pass through mytools.SwapFourBytes before being copied, and no
            // Array.Reverse is applied here. Column 13 fills the latitude slot at offset 4.
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 4, 4);  //R1 LATITUDE
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[2].Rows[0][14].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 8, 4);  //R1 LONGITUDE
            // Column 12 goes last, into the altitude slot at offset 12. The column order (13, 14,
            // 12) differs from the slot order, so it must be kept when editing.
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[2].Rows[0][12].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 12, 4); //R1 ALTITUDE

            // Station R2 repeats the R1 steps against table 3 and generator B, shifted by 16 bytes
            // to offsets 16 to 31.
            bytes = BitConverter.GetBytes(Convert.ToInt16(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[3].Rows[0][9]));
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 16, 2);      //R2 DELAY
            efpower = frmTMain.mytools.GetAdjustedPower(frmTMain.TxReleaseNumber, Convert.ToInt16(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[(int)eTrueMLatDataSetTables.SignalGeneratorB].Rows[0][(int)eTrueMLatSignalGenTableCols.Power].ToString()), 0, frmTMain.ScenarioMode == eTTGScenarioMode.ADVANCED ? false : true, frmTMain.TTG7000Mode == 1, scenario, frmTMain.ReadyVeryLowByEProcessor[(int)frmTMain.WhichEProcessor]);
            bytes = BitConverter.GetBytes(efpower);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 18, 2);      //R2 POWER SAVED
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[3].Rows[0][13].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 20, 4); //R2 LATITUDE
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[3].Rows[0][14].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 24, 4); //R2 LONGITUDE
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[3].Rows[0][12].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 28, 4); //R2 ALTITUDE

            // Station R3 uses table 4 and generator C, at offsets 32 to 47.
            bytes = BitConverter.GetBytes(Convert.ToInt16(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[4].Rows[0][9]));
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 32, 2);      //R3 DELAY
            efpower = frmTMain.mytools.GetAdjustedPower(frmTMain.TxReleaseNumber, Convert.ToInt16(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[(int)eTrueMLatDataSetTables.SignalGeneratorC].Rows[0][(int)eTrueMLatSignalGenTableCols.Power].ToString()), 0, frmTMain.ScenarioMode == eTTGScenarioMode.ADVANCED ? false : true, frmTMain.TTG7000Mode == 1, scenario, frmTMain.ReadyVeryLowByEProcessor[(int)frmTMain.WhichEProcessor]);
            bytes = BitConverter.GetBytes(efpower);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 34, 2);      //R3 POWER SAVED
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[4].Rows[0][13].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 36, 4); //R3 LATITUDE
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[4].Rows[0][14].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 40, 4); //R3 LONGITUDE
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[4].Rows[0][12].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 44, 4); //R3 ALTITUDE

            // Station R4 uses table 5 and generator D, at offsets 48 to 63.
            bytes = BitConverter.GetBytes(Convert.ToInt16(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[5].Rows[0][9]));
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 48, 2);      //R4 DELAY
            efpower = frmTMain.mytools.GetAdjustedPower(frmTMain.TxReleaseNumber, Convert.ToInt16(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[(int)eTrueMLatDataSetTables.SignalGeneratorD].Rows[0][(int)eTrueMLatSignalGenTableCols.Power].ToString()), 0, frmTMain.ScenarioMode == eTTGScenarioMode.ADVANCED ? false : true, frmTMain.TTG7000Mode == 1, scenario, frmTMain.ReadyVeryLowByEProcessor[(int)frmTMain.WhichEProcessor]);
            bytes = BitConverter.GetBytes(efpower);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 50, 2);      //R4 POWER SAVED
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[5].Rows[0][13].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 52, 4); //R4 LATITUDE
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[5].Rows[0][14].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 56, 4); //R4 LONGITUDE
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[5].Rows[0][12].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 60, 4); //R4 ALTITUDE

            // Station R5 uses table 6 and generator E, at offsets 64 to 79.
            bytes = BitConverter.GetBytes(Convert.ToInt16(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[6].Rows[0][9]));
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 64, 2);      //R5 DELAY
            efpower = frmTMain.mytools.GetAdjustedPower(frmTMain.TxReleaseNumber, Convert.ToInt16(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[(int)eTrueMLatDataSetTables.SignalGeneratorE].Rows[0][(int)eTrueMLatSignalGenTableCols.Power].ToString()), 0, frmTMain.ScenarioMode == eTTGScenarioMode.ADVANCED ? false : true, frmTMain.TTG7000Mode == 1, scenario, frmTMain.ReadyVeryLowByEProcessor[(int)frmTMain.WhichEProcessor]);
            bytes = BitConverter.GetBytes(efpower);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 66, 2);      //R5 POWER SAVED
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[6].Rows[0][13].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 68, 4); //R5 LATITUDE
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[6].Rows[0][14].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 72, 4); //R5 LONGITUDE
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[6].Rows[0][12].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 76, 4); //R5 ALTITUDE

            // Station R6 uses table 7 and generator F, at offsets 80 to 95, the last bytes of the
            // 96-byte packet.
            bytes = BitConverter.GetBytes(Convert.ToInt16(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[7].Rows[0][9]));
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 80, 2);      //R6 DELAY
            efpower = frmTMain.mytools.GetAdjustedPower(frmTMain.TxReleaseNumber, Convert.ToInt16(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[(int)eTrueMLatDataSetTables.SignalGeneratorF].Rows[0][(int)eTrueMLatSignalGenTableCols.Power].ToString()), 0, frmTMain.ScenarioMode == eTTGScenarioMode.ADVANCED ? false : true, frmTMain.TTG7000Mode == 1, scenario, frmTMain.ReadyVeryLowByEProcessor[(int)frmTMain.WhichEProcessor]);
            bytes = BitConverter.GetBytes(efpower);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 82, 2);      //R6 POWER SAVED
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[7].Rows[0][13].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 84, 4); //R6 LATITUDE
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[7].Rows[0][14].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 88, 4); //R6 LONGITUDE
            latitude3 = Convert.ToDouble(frmTMain.tpgeTrueMLat.datasetTrueMLat.Tables[7].Rows[0][12].ToString());
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude3)), 0, TransmitMessage.Packet, 92, 4); //R6 ALTITUDE

            // The packet is always 96 bytes here, so Length is always 99.
            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            // Send to Kernel
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }

        /*
         * MessageID 87
         * MessageSubID 0x82
         * Sends one or more Block Definition messages with the Aircraft information (to be included in the MLat replies), only for one aircraft
         */
        public static void MLat_BlockDefinition(List<TMLatMsg> lmsg)
        {
            // The method sends a single message whose payload holds one 4-byte pair per list
            // entry: the entry's INumber, followed by a block-definition word that combines DF and
            // an extended type number.
            TMessage TransmitMessage = new TMessage();
            // Fill the Fixed part of the Header
            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = 0x01;                       // TouchScreen
            TransmitMessage.MessageID = (byte)MID.TRUE_MULTILAT;
            TransmitMessage.MessageSubID = (byte)TRUE_MULTILAT_SUBID.MLAT_ETYPE_BLOCKDEF;

            byte[] bytes;
            Int16   blockdef = 0;
            // ETypeNumber is declared outside the loop and is reset to 0 for each entry. An entry
            // that is not DF 17, or whose name matches none of the checks, sends 0.
            UInt16  ETypeNumber = 0;
            string  sFrame = "";
            byte    ByteFrame = 0;

            // Four bytes per entry, so 5 entries give a 20-byte packet. An empty list gives a
            // zero-length packet, and the message is still sent with Length 3. The Int16 cast
            // limits the count that fits.
            Int16 messagelength = (Int16)(lmsg.Count * 2 * 2);
            TransmitMessage.Packet = new byte[messagelength];       // Two cells of two bytes per message

            // This running write offset advances by 2 after each of the two writes, so entry i
            // occupies bytes 4·i to 4·i+3.
            int pktcounter = 0;
            foreach (TMLatMsg o in lmsg)
            {
                #region Fill I Data
                // The host-order bytes of INumber are reversed, and only the first two bytes of
                // the reversed array are copied into the packet.
                bytes = BitConverter.GetBytes(o.INumber);
                System.Array.Reverse(bytes);
                Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, pktcounter, 2);
                pktcounter += 2;
                #endregion

                #region Fill ED238 Data
                // The reset runs on every pass, so a non-DF-17 entry that follows a DF 17 one
                // sends 0 and not the previous entry's number.
                ETypeNumber = 0;
                if (o.DF == 17)
                {
                    // Get the n-th extended message type included into the frame.
                    if (o.Name.ToUpper().Contains("AIRBORNE POSITION") ||
                        o.Name.ToUpper().Contains("SURFACE POSITION") ||
                        o.Name.ToUpper().Contains("NO POSITION INFORMATION"))
                    {
                        // GetBinFormat turns the frame into a binary-digit string of o.Size. The
                        // string must be at least 54 characters long, or Substring throws
                        // ArgumentOutOfRangeException.
                        sFrame = frmTMain.mytools.GetBinFormat(o.Frame, o.Size);       // Get secuence binary
                        // Convert.ToByte parses the single character at index 53 as a decimal
                        // number, so "0" gives 0 and "1" gives 1.
                        ByteFrame = System.Convert.ToByte(sFrame.Substring(53, 1));
                        ETypeNumber = ByteFrame;
                    }
                    // These checks are independent ifs, not else-ifs, so a later match overwrites
                    // an earlier one. A name containing both "IDENTIFICATION" and "TARGET STATE
                    // AND STATUS" ends with 4.
                    if (o.Name.ToUpper().Contains("VELOCITY OVER GROUND") ||
                        o.Name.ToUpper().Contains("AIRSPEED AND HEADING"))
                        ETypeNumber = 2;
                    if (o.Name.ToUpper().Contains("IDENTIFICATION"))
                        ETypeNumber = 3;
                    if (o.Name.ToUpper().Contains("TARGET STATE AND STATUS"))
                        ETypeNumber = 4;
                    if (o.Name.ToUpper().Contains("AIRCRAFT OPERATIONAL STATUS"))
                        ETypeNumber = 5;
                }
                // DF goes into the high byte and ETypeNumber into the low byte. For DF 17 with
                // type 3, (17 << 8) | 3 = 4355 = 0x1103, which is written as 11 03 after the
                // reverse on a little-endian host.
                blockdef = (Int16)(((o.DF << 8) | ETypeNumber));        // Left shift operator: shifts first operand the specified number of bits to the left
                bytes = BitConverter.GetBytes(blockdef);
                System.Array.Reverse(bytes);
                Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, pktcounter, 2);
                pktcounter += 2;
                #endregion
            }

            // With N entries, Length is 4·N + 3; for example, 5 entries give 23.
            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            // Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            // Send to Kernel
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        #endregion

        #region DO260Test
        /*
         * MessageID 0x60 - DO260Test
         * MessageSubID 0x80
         * Message For Setting GenAData waveform
         */
        public static void DO260Test_GenAData(byte random, byte triggersource, Int16 delay, Int16 df, byte[] waveform)
        {

            // The packet starts with a 6-byte header: random at byte 0, triggersource at byte 1,
            // delay at bytes 2 to 3 and df at bytes 4 to 5, both high byte first on a
            // little-endian host. The waveform bytes follow from offset 6.
            TMessage TransmitMessage = new TMessage();
            //sending by Kernel
            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = 0x01;

            TransmitMessage.MessageID = (byte)MID.DO260TEST;
            TransmitMessage.MessageSubID = (byte)DO260TEST_SUBID.GENADATA;

            // The payload is the waveform size plus the 6 header bytes. A 100-byte waveform gives
            // a 106-byte packet and Length 109. A null waveform throws NullReferenceException
            // here, before anything is sent.
            TransmitMessage.Packet = new byte[waveform.Length + (2 * 3)];
            TransmitMessage.Packet[0] = random;
            TransmitMessage.Packet[1] = triggersource;
            byte[] bytes = BitConverter.GetBytes(delay);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 2, 2);
            // df is passed as Int16 and written in two bytes, in the same big-endian form as
            // delay.
            bytes = BitConverter.GetBytes(df);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 4, 2);

            // The waveform is copied unchanged, with no byte reversal, so its byte order is
            // whatever the caller supplies.
            Buffer.BlockCopy(waveform, 0, TransmitMessage.Packet, (2 * 3), waveform.Length);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /// <summary>
        /// This method builds the same layout as DO260Test_GenAData, but with the GENBDATA sub-ID.
        /// The two methods differ only in that field.
        /// </summary>
        public static void DO260Test_GenBData(byte random, byte triggersource, Int16 delay, Int16 df, byte[] waveform)
        {

            TMessage TransmitMessage = new TMessage();
            //sending by Kernel
            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = 0x01;

            TransmitMessage.MessageID = (byte)MID.DO260TEST;
            TransmitMessage.MessageSubID = (byte)DO260TEST_SUBID.GENBDATA;

            TransmitMessage.Packet = new byte[waveform.Length + (2 * 3)];
            TransmitMessage.Packet[0] = random;
            TransmitMessage.Packet[1] = triggersource;
            byte[] bytes = BitConverter.GetBytes(delay);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 2, 2);
            bytes = BitConverter.GetBytes(df);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 4, 2);

            Buffer.BlockCopy(waveform, 0, TransmitMessage.Packet, (2 * 3), waveform.Length);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /// <summary>
        /// This method uses the same 6-byte header plus waveform layout, sent with the GENCDATA
        /// sub-ID.
        /// </summary>
        public static void DO260Test_GenCData(byte random, byte triggersource, Int16 delay, Int16 df, byte[] waveform)
        {

            TMessage TransmitMessage = new TMessage();
            //sending by Kernel
            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = 0x01;

            TransmitMessage.MessageID = (byte)MID.DO260TEST;
            TransmitMessage.MessageSubID = (byte)DO260TEST_SUBID.GENCDATA;

            TransmitMessage.Packet = new byte[waveform.Length + (2 * 3)];
            TransmitMessage.Packet[0] = random;
            TransmitMessage.Packet[1] = triggersource;
            byte[] bytes = BitConverter.GetBytes(delay);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 2, 2);
            bytes = BitConverter.GetBytes(df);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 4, 2);

            Buffer.BlockCopy(waveform, 0, TransmitMessage.Packet, (2 * 3), waveform.Length);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /// <summary>
        /// This method uses the same layout, sent with the GENDDATA sub-ID.
        /// </summary>
        public static void DO260Test_GenDData(byte random, byte triggersource, Int16 delay, Int16 df, byte[] waveform)
        {

            TMessage TransmitMessage = new TMessage();
            //sending by Kernel
            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = 0x01;

            TransmitMessage.MessageID = (byte)MID.DO260TEST;
            TransmitMessage.MessageSubID = (byte)DO260TEST_SUBID.GENDDATA;

            TransmitMessage.Packet = new byte[waveform.Length + (2 * 3)];
            TransmitMessage.Packet[0] = random;
            TransmitMessage.Packet[1] = triggersource;
            byte[] bytes = BitConverter.GetBytes(delay);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 2, 2);
            bytes = BitConverter.GetBytes(df);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 4, 2);

            Buffer.BlockCopy(waveform, 0, TransmitMessage.Packet, (2 * 3), waveform.Length);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /// <summary>
        /// This method uses the same layout, sent with the GENEDATA sub-ID.
        /// </summary>
        public static void DO260Test_GenEData(byte random, byte triggersource, Int16 delay, Int16 df, byte[] waveform)
        {

            TMessage TransmitMessage = new TMessage();
            //sending by Kernel
            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = 0x01;

            TransmitMessage.MessageID = (byte)MID.DO260TEST;
            TransmitMessage.MessageSubID = (byte)DO260TEST_SUBID.GENEDATA;

            TransmitMessage.Packet = new byte[waveform.Length + (2 * 3)];
            TransmitMessage.Packet[0] = random;
            TransmitMessage.Packet[1] = triggersource;
            byte[] bytes = BitConverter.GetBytes(delay);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 2, 2);
            bytes = BitConverter.GetBytes(df);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 4, 2);

            Buffer.BlockCopy(waveform, 0, TransmitMessage.Packet, (2 * 3), waveform.Length);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /// <summary>
        /// This method uses the same layout, sent with the GENFDATA sub-ID. It is the last of the
        /// six generator-data senders.
        /// </summary>
        public static void DO260Test_GenFData(byte random, byte triggersource, Int16 delay, Int16 df, byte[] waveform)
        {

            TMessage TransmitMessage = new TMessage();
            //sending by Kernel
            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = 0x01;

            TransmitMessage.MessageID = (byte)MID.DO260TEST;
            TransmitMessage.MessageSubID = (byte)DO260TEST_SUBID.GENFDATA;

            TransmitMessage.Packet = new byte[waveform.Length + (2 * 3)];

            TransmitMessage.Packet[0] = random;
            TransmitMessage.Packet[1] = triggersource;
            byte[] bytes = BitConverter.GetBytes(delay);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 2, 2);
            bytes = BitConverter.GetBytes(df);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 4, 2);

            Buffer.BlockCopy(waveform, 0, TransmitMessage.Packet, (2 * 3), waveform.Length);

            // As in the other generator methods, Length is the waveform size plus 6 header bytes
            // plus 3.
            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /*
         * MessageID 0x60 - DO260Test
         * MessageSubID 0x86
         * Message For Responding to Start Test
         */
        public static void DO260Test_TestFeatures(Int16 mode, Int16 ntrans, Int16 period, Int16 rstart, Int16 rwidth)
        {
            // The method packs five Int16 values, mode, ntrans, period, rstart and rwidth, into
            // consecutive 2-byte slots at offsets 0, 2, 4, 6 and 8, each high byte first on a
            // little-endian host.
            TMessage TransmitMessage = new TMessage();

            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = 0x01;
            // Length is fixed here, not derived from the packet: 10 payload bytes plus 3 gives 13.
            // The two must be changed together if a field is added.
            TransmitMessage.Length = 13;
            TransmitMessage.MessageID = (byte)MID.DO260TEST;
            TransmitMessage.MessageSubID = (byte)DO260TEST_SUBID.TESTFEATURES;

            TransmitMessage.Packet = new byte[10];         // 16 bits per cell in this example, Only 5 cells

            // For example, a mode of 2 is stored as 00 02 at bytes 0 and 1, and a period of 1000
            // (0x03E8) as 03 E8 at bytes 4 and 5.
            byte[] bytes = BitConverter.GetBytes(mode);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 0, 2);
            bytes = BitConverter.GetBytes(ntrans);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 2, 2);
            bytes = BitConverter.GetBytes(period);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 4, 2);
            bytes = BitConverter.GetBytes(rstart);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 6, 2);
            bytes = BitConverter.GetBytes(rwidth);
            System.Array.Reverse(bytes);
            Buffer.BlockCopy(bytes, 0, TransmitMessage.Packet, 8, 2);

            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //send
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }

        /*
         * MessageID 0x60 - DO260Test
         * MessageSubID 0x87
         * Message For Start
         */
        public static void DO260Test_StartTest()
        {
            // This is a command with no payload. An empty packet with Length 3 follows the
            // payload-plus-3 rule.
            TMessage TransmitMessage = new TMessage();

            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = 0x01;
            TransmitMessage.Length = 3;
            TransmitMessage.MessageID = (byte)MID.DO260TEST;
            // The sub-ID is a literal here, not a DO260TEST_SUBID member, so renumbering that enum
            // does not change it.
            TransmitMessage.MessageSubID = 0x87;

            TransmitMessage.Packet = new byte[0];

            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //send
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /*
         * MessageID 0x60 - DO260Test
         * MessageSubID 0x88
         * Message For Stop
         */
        public static void DO260Test_StopTest()
        {
            // This is the stop command: the same empty-payload frame as the start message, with
            // the sub-ID 0x88.
            TMessage TransmitMessage = new TMessage();

            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = 0x01;
            TransmitMessage.Length = 3;
            TransmitMessage.MessageID = (byte)MID.DO260TEST;
            TransmitMessage.MessageSubID = 0x88;

            TransmitMessage.Packet = new byte[0];

            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //send
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /*
         * MessageID 0x60 - DO260Test
         * MessageSubID 0x89
         * Message For Reset
         */
        public static void DO260Test_ResetTest()
        {
            // This is the reset command: the same empty-payload frame, with the sub-ID 0x89.
            TMessage TransmitMessage = new TMessage();

            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = 0x01;
            TransmitMessage.Length = 3;
            TransmitMessage.MessageID = (byte)MID.DO260TEST;
            TransmitMessage.MessageSubID = 0x89;

            TransmitMessage.Packet = new byte[0];

            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //send
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }

        #endregion

        #region DO260Mode
        public static void DO260_TestStatus(byte source, string svalue)
        {
            // Unlike most senders here, the source byte comes from the caller, not a fixed 0x01.
            // The payload is the ASCII text of svalue under DO260TEST sub-ID 0x0C.
            TMessage TransmitMessage = new TMessage();

            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = source;

            TransmitMessage.MessageID = (byte)MID.DO260TEST;
            TransmitMessage.MessageSubID = 0x0C;

            // Encoding.ASCII replaces any non-ASCII character with '?', one byte per character,
            // and a null string throws ArgumentNullException. For example, "PASS" becomes 4 bytes,
            // giving Length 7.
            TransmitMessage.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        #endregion

        #region Measurement_FromKernelToTouchScreen
        public static void Measurement_RelativePhase(byte source, string svalue)
        {
            // Each method in this region sends svalue as ASCII under message ID 0x95 with its own
            // sub-ID, using the caller's source byte. Only the sub-ID changes between them: 0x03
            // here.
            TMessage TransmitMessage = new TMessage();

            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = source;

            TransmitMessage.MessageID = 0x95;
            TransmitMessage.MessageSubID = 0x03;

            // An empty svalue gives a zero-length packet and Length 3, and the message is still
            // sent.
            TransmitMessage.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /// <summary>
        /// This is the same ASCII frame under ID 0x95, with the sub-ID 0x04.
        /// </summary>
        public static void Measurement_FrequencyError(byte source, string svalue)
        {
            TMessage TransmitMessage = new TMessage();

            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = source;

            TransmitMessage.MessageID = 0x95;
            TransmitMessage.MessageSubID = 0x04;

            TransmitMessage.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /// <summary>
        /// This is the same ASCII frame under ID 0x95, with the sub-ID 0x05.
        /// </summary>
        public static void Measurement_PulseAmplitude(byte source, string svalue)
        {
            TMessage TransmitMessage = new TMessage();

            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = source;

            TransmitMessage.MessageID = 0x95;
            TransmitMessage.MessageSubID = 0x05;

            TransmitMessage.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /// <summary>
        /// This is the same ASCII frame under ID 0x95, with the sub-ID 0x06.
        /// </summary>
        public static void Measurement_PulseSpacing(byte source, string svalue)
        {
            TMessage TransmitMessage = new TMessage();

            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = source;

            TransmitMessage.MessageID = 0x95;
            TransmitMessage.MessageSubID = 0x06;

            TransmitMessage.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /// <summary>
        /// This is the same ASCII frame under ID 0x95, with the sub-ID 0x07.
        /// </summary>
        public static void Measurement_PulseWidth(byte source, string svalue)
        {
            TMessage TransmitMessage = new TMessage();

            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = source;

            TransmitMessage.MessageID = 0x95;
            TransmitMessage.MessageSubID = 0x07;

            TransmitMessage.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /// <summary>
        /// This is the same ASCII frame under ID 0x95, with the sub-ID 0x08.
        /// </summary>
        public static void Measurement_PulseRise(byte source, string svalue)
        {
            TMessage TransmitMessage = new TMessage();

            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = source;

            TransmitMessage.MessageID = 0x95;
            TransmitMessage.MessageSubID = 0x08;

            TransmitMessage.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /// <summary>
        /// This is the same ASCII frame under ID 0x95, with the sub-ID 0x09.
        /// </summary>
        public static void Measurement_PulseFall(byte source, string svalue)
        {
            TMessage TransmitMessage = new TMessage();

            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = source;

            TransmitMessage.MessageID = 0x95;
            TransmitMessage.MessageSubID = 0x09;

            TransmitMessage.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /// <summary>
        /// This is the same ASCII frame under ID 0x95, with the sub-ID 0x0A.
        /// </summary>
        public static void Measurement_PhaseReversalPosition(byte source, string svalue)
        {
            TMessage TransmitMessage = new TMessage();

            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = source;

            TransmitMessage.MessageID = 0x95;
            TransmitMessage.MessageSubID = 0x0A; 

            TransmitMessage.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /// <summary>
        /// This is the same ASCII frame under ID 0x95. The sub-ID here is 0x0E, not the next value
        /// after 0x0A, while 0x0B belongs to Measurement_FrequencyComposite below.
        /// </summary>
        public static void Measurement_PhaseReversalWidth(byte source, string svalue)
        {
            TMessage TransmitMessage = new TMessage();

            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = source;

            TransmitMessage.MessageID = 0x95;
            TransmitMessage.MessageSubID = 0x0E;

            TransmitMessage.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        /// <summary>
        /// This is the same ASCII frame under ID 0x95, with the sub-ID 0x0B.
        /// </summary>
        public static void Measurement_FrequencyComposite(byte source, string svalue)
        {
            TMessage TransmitMessage = new TMessage();

            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = source;

            TransmitMessage.MessageID = 0x95;
            TransmitMessage.MessageSubID = 0x0B;

            TransmitMessage.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            TransmitMessage.Length = (ushort)(TransmitMessage.Packet.Length + 3);   //add 3 for length field
            //Compute the Checksum on the Complete Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            //sending
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        #endregion

        #region BlockTransmission
        /////////////////////////////////////////////////////////////
        // BlockTransmission_BlockDefinitionMessages
        // Send to Kernel a Block Definition message for the transmission of source blocks.
        // MID: 0x58  SubMID: 0x94 - BLOCK_TRANSMISSION_DEFINITIONS
        /////////////////////////////////////////////////////////////
        public static void BlockTransmission_BlockDefinitionMessages(byte[] data, UInt16 length)
        {
            // The caller supplies the whole definition payload. The method forwards the first
            // length bytes of data and records the acknowledgement it expects back.
            TMessage TransmitMessage = new TMessage();

            // Fill the Fixed part of the Header
            TransmitMessage.SyncChr = 0xCC;
            TransmitMessage.SourceChr = 0x01;
            // Length is derived from the length argument rather than from the packet. For example,
            // a length of 40 gives 43.
            TransmitMessage.Length = (UInt16)(length + 3);
            TransmitMessage.MessageID = (byte)MID.BLOCK_TRANSMISSION;
            TransmitMessage.MessageSubID = (byte)BLOCK_TRANSMISSION_SUBID.BLOCK_TRANSMISSION_DEFINITIONS;

            byte ack = TransmitMessage.MessageID;
            // The expected reply is recorded as the ID and sub-ID in two-digit upper-case hex,
            // joined together. With the 0x58 and 0x94 values given in the header comment, that is
            // "5894". It is stored before the message is sent.
            frmTMain.ExpectACKFromDSP = ack.ToString("X2") + TransmitMessage.MessageSubID.ToString("X2");

            TransmitMessage.Packet = new byte[length];
            // Only the first length bytes of data are copied. A data array shorter than length
            // makes Buffer.BlockCopy throw ArgumentException, and any extra bytes are ignored.
            Buffer.BlockCopy(data, 0, TransmitMessage.Packet, 0, length);

            //Compute the Checksum on the Message
            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            // Send to Kernel
            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);

        }
        /////////////////////////////////////////////////////////////
        // Start message
        // MID: 0x58
        // SUBMID: 0x95 - BLOCK_TRANSMISSION_START_TX
        /////////////////////////////////////////////////////////////
        public static void BlockTransmission_StartTx()
        {
            // This is the start command that follows the definitions. Unlike the definitions
            // message, it leaves ExpectACKFromDSP unchanged.
            TMessage TransmitMessage = new TMessage();
            TransmitMessage.SyncChr         = 0xCC;
            TransmitMessage.SourceChr       = 0x01;
            // 2 payload bytes plus 3 gives 5. This must change together with the packet size
            // below.
            TransmitMessage.Length          = 5;
            TransmitMessage.MessageID       = (byte)MID.BLOCK_TRANSMISSION;
            TransmitMessage.MessageSubID    = (byte)BLOCK_TRANSMISSION_SUBID.BLOCK_TRANSMISSION_START_TX;
            // The trigger value 1 is written high byte first, as 00 01, matching how the other
            // methods write 16-bit fields.
            TransmitMessage.Packet          = new byte[2] { 0x00, 0x01 };               //0x0001 is the trigger mode

            TransmitMessage.Checksum = TransmitMessage.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(TransmitMessage);
        }
        #endregion
    }
}
