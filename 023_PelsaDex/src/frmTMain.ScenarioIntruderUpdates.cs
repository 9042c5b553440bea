/*
 * Decodes byte payloads that update one scenario intruder: a Mode C dynamic packet, a Mode S
 * static packet, a Mode S dynamic packet, and a Mode S dynamic coord-reply packet. Each handler
 * reads fields at fixed offsets. Two-byte integers are built high byte first, while four-byte
 * values go through BitConverter in the platform's byte order. Except for the coord-reply handler,
 * each handler remaps the channel byte by TxReleaseNumber and writes the decoded values into every
 * row that currentScenario.GetIntruder returns; the Mode S handlers may then add a DF16 reply
 * through AddDF16ReplyTable and an ID reply row to a dataset table. Every handler reports
 * exceptions through ShowErrorIndicator and signals doScenarioMember in its finally block, so that
 * signal happens on every exit.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;

using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain
    {
        #region SCENARIO PARSERS

        /// <summary>
        /// Decodes a Mode C dynamic packet of at least 53 bytes, since the highest index read is
        /// 52, and copies the values into each eIType.Intruder row for the intruder number. A
        /// shorter array throws IndexOutOfRangeException, which the catch below reports.
        /// </summary>
        public void Scenario_UpdateModeCDynamicIntruder(byte[] data)
        {
            try
            {
                // The same scratch buffer serves every four-byte field; each BlockCopy overwrites
                // all four bytes before conversion, so no bytes carry over from the previous
                // field.
                byte[]      utempb  = new byte[4];      // use to convert floats in payload
                // Bytes 0 and 1 form the intruder number, high byte first: 0x00,0x05 gives 5, and
                // values from 0x8000 up turn negative after the short cast.
                short       sATOut  = (short)(data[0] << 8 | data[1]);
                // Any nonzero byte converts to true; only 0 gives false.
                bool        bSquit  = Convert.ToBoolean(data[2]);
                byte        pTxCh   = data[3];
                int         iAddress;                   // 3A-12
                byte        pFS;
                byte        pDR;
                byte        pUM;
                byte        pRIS;
                byte        pRQS;
                byte        pRII;
                byte        pRQI;

                double      dLat    = 0;                // dial latitude
                double      dLon    = 0;                // dial longitude

                double      fRng;
                double      fBrg;
                double      fEle;
                double      fAdjRng;
                double      fAdjBrg;
                double      fAdjEle;
                double      fLen;
                double      fLbeg;
                double      fLend;


                byte        pRIA;
                byte        pRIE;
                byte        pSquit;

                byte        pSP1;


                #region SET CHANNEL AND ENCODING_A

                // For release 0 the wire channel is shifted up by one: 0 becomes 1, 1 becomes 2, 2
                // becomes 3, and any other value becomes 1.
                if (TxReleaseNumber == 0)
                {
                    switch (pTxCh)
                    {
                        case 0:
                            pTxCh = 1;
                            break;
                        case 1:
                            pTxCh = 2;
                            break;
                        case 2:
                            pTxCh = 3;
                            break;
                        default:
                            pTxCh = 1;
                            break;
                    }
                }
                else if (TxReleaseNumber <= 9 ||
                         TxReleaseNumber >= 20 && TxReleaseNumber <= 21
                        )
                {
                    // Covers releases up to 9 and 20 to 21, because && binds tighter than ||. This
                    // branch maps 0 to 0, 1 to 2, 2 to 3 and anything else to 0. Reading data[3]
                    // gives the same value as pTxCh here, since pTxCh has not changed yet.
                    switch (data[3])
                    {
                        case 0:
                            pTxCh = 0;
                            break;
                        case 1:
                            pTxCh = 2;
                            break;
                        case 2:
                            pTxCh = 3;
                            break;
                        default:
                            pTxCh = 0;
                            break;
                    }
                }
                else if (TxReleaseNumber >= 50 && TxReleaseNumber <= 55 ||
                         TxReleaseNumber == 80 ||
                         TxReleaseNumber == 85)
                {
                    // Releases 50 to 55, 80 and 85 use the same mapping as the branch above. A
                    // release number that fits none of the three branches leaves pTxCh as the raw
                    // byte 3.
                    switch (data[3])
                    {
                        case 0:
                            pTxCh = 0;
                            break;
                        case 1:
                            pTxCh = 2;
                            break;
                        case 2:
                            pTxCh = 3;
                            break;
                        default:
                            pTxCh = 0;
                            break;
                    }
                }

                #endregion


                // Index 4 through  7 - Address 3A-12
                Buffer.BlockCopy(data, 4, utempb, 0, 4);

                // The address is read in the platform's byte order, unlike the two-byte fields,
                // which are assembled high byte first; on a little-endian host, byte 4 is the
                // lowest byte.
                iAddress = BitConverter.ToInt32(utempb, 0);

                // Bytes 8 to 13 are single-byte fields kept as read; several of them are turned
                // into names by mytools lookups when they are written to the row.
                pFS     = data[8];
                pDR     = data[9];
                pUM     = data[10];
                pRIS    = data[11];
                pRQS    = data[12];
                pSP1    = data[13];

                // Range is an unsigned big-endian 16-bit value that is then negated, so it falls
                // between 0 and -65535: 0x01,0x2C gives 300, which is stored as -300.
                fRng = (data[14] << 8 | data[15]);
                fRng = fRng * -1;

                // Bytes 16 to 47 hold eight consecutive four-byte floats, each widened to double:
                // bearing, elevation, three adjusted values, length, and the fLbeg/fLend pair.
                Buffer.BlockCopy(data, 16, utempb, 0, 4);
                fBrg    = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 20, utempb, 0, 4);
                fEle    = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 24, utempb, 0, 4);
                fAdjRng = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 28, utempb, 0, 4);
                fAdjBrg = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 32, utempb, 0, 4);
                fAdjEle = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 36, utempb, 0, 4);
                fLen    = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 40, utempb, 0, 4);
                fLbeg   = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 44, utempb, 0, 4);
                fLend   = BitConverter.ToSingle(utempb, 0);

                // Bytes 48 to 52 close the packet; byte 52 is the last index this handler reads.
                pRIA    = data[48];
                pRIE    = data[49];
                pSquit  = data[50];
                pRII    = data[51];
                pRQI    = data[52];

                // GetIntruder may return zero, one or several rows for the number. Each row gets
                // identical values, and with zero rows the packet changes nothing.
                DataRow[] row = currentScenario.GetIntruder(sATOut, eIType.Intruder);
                for (int i = 0; i < row.Length; i ++)
                {
                    // BeginEdit suspends change events and constraint checks on the row until
                    // EndEdit, so the many column writes below are applied as one edit.
                    row[i].BeginEdit();
                    row[i][1]   = "Mode C";
                    row[i][2]   = bSquit;
                    row[i][38]  = mytools.GetTxChannelName(pTxCh);
                    // The address is split into 3-bit groups for columns 24, 23, 22 and 21, lowest
                    // group first. For 0x4ABC this gives column 24 = 4, column 23 = 7, column 22 =
                    // 2 and column 21 = 5.
                    row[i][24]  = (short)(iAddress & 0x07);
                    row[i][23]  = (short)((iAddress & 0x38) >> 3);
                    row[i][22]  = (short)((iAddress & 0x1C0) >> 6);
                    row[i][21]  = (short)((iAddress & 0xE00) >> 9);
                    // Bit 14 becomes a boolean (true for 0x4ABC). Bits 12 and 13 and every bit
                    // above 14 are not stored.
                    row[i][25]  = Convert.ToBoolean((short)((iAddress & 0x4000) >> 14));

                    row[i][16]  = pFS;
                    row[i][17]  = pRIS;
                    // Columns 51 to 54 hold names rather than raw bytes. pDR and pRQS go through
                    // the reply-location lookup, and pUM and pSP1 go through the quadrant lookup.
                    row[i][51]  = mytools.GetReplyLocationName(pDR);
                    row[i][52]  = mytools.GetReplyQuadrantName(pUM);
                    row[i][53]  = mytools.GetReplyLocationName(pRQS);
                    row[i][54]  = mytools.GetReplyQuadrantName(pSP1);

                    // The negated range is written to both column 13 and column 14.
                    row[i][13]  = fRng;
                    row[i][14]  = fRng;
                    row[i][10]  = fBrg;

                    row[i][9]   = fEle;
                    row[i][8]   = fAdjRng;

                    row[i][18]  = fAdjBrg;
                    row[i][19]  = fAdjEle;
                    row[i][20]  = fLen;

                    row[i][3]   = fLbeg;
                    row[i][4]   = fLend;

                    // Column 15 is set to true on every update, whatever the packet holds.
                    row[i][15]  = true;

                    // pRIE and pSquit become booleans: any nonzero byte is true.
                    row[i][48]  = Convert.ToBoolean(pRIE);
                    row[i][7]   = Convert.ToBoolean(pSquit);

                    row[i][60]  = pRII;
                    row[i][61]  = pRQI;

                    // Position uses the adjusted range fAdjRng, not fRng, together with bearing,
                    // elevation, the slant-range checkbox and own-ship altitude and position. dLat
                    // and dLon are overwritten through ref. The inputs do not change inside the
                    // loop, so every row gets the same position.
                    mytools.CalculateLatitudeLongitude(currentScenario.chkSlantRange.Checked,
                                                       fBrg,
                                                       fEle,
                                                       fAdjRng,
                                                       mytools.OwnAltitude,
                                                       mytools.OwnLatitude,
                                                       mytools.OwnLongitude,
                                                       ref dLat,
                                                       ref dLon);

                    row[i][40]  = dLat;
                    row[i][41]  = dLon;


                    row[i].EndEdit();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a short packet, is reported here and not
                // rethrown; rows whose edit ended before the failure keep their new values.
                ShowErrorIndicator(txtMenuName,
                               "Scenario Message Packet Parse - Update Mode C Dynamic -" + ex.Message,
                               "Commands Failed",
                               true);
            }
            finally
            {
                // Runs on every exit path, so doScenarioMember is signalled even when parsing
                // failed.
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Decodes a Mode S static packet. Fixed fields run through byte 62; then come two ASCII
        /// strings whose lengths are bytes 61 and 62, starting at byte 63. The handler updates the
        /// eIType.Individual rows for the intruder number. When the strings are non-empty, it then
        /// adds a DF16 reply through AddDF16ReplyTable and an ID reply row to table 35.
        /// </summary>
        public void Scenario_UpdateModeSStaticIntruder(byte[] data)
        {
            try
            {
                // Scratch target for the Int16.TryParse calls below. Each ternary reads it right
                // after its own TryParse, and arguments are evaluated left to right, so sharing
                // one variable does not mix values.
                short       sSSC    = 0;
                byte[]      utempb  = new byte[4];          // use to convert floats in payload
                short       sATOut  = (short)(data[0] << 8 | data[1]);
                bool        bEnable = Convert.ToBoolean(data[2]);
                byte        pTxCh   = data[3];

                int         iAddress;                       // 3-12

                byte        pCA;
                byte        pRQS;
                byte        pSL;
                byte        pSP;
                byte        pRIS;
                byte        pRILoc;

                double      dLat    = 0;                    // dial latitude
                double      dLon    = 0;                    // dial longitude

                double      fRng;
                double      fBrg;
                double      fEle;
                double      fLen;

                byte        pRFP;
                byte        pCGI;
                byte        pSqP;
                byte        pRCF;
                byte        pAPI;

                double      fRIA;
                double      fRIE;
                double      fBurstBeginTime;
                double      fBurstEndTime;
                double      fRIL;

                byte        pRNC;
                byte        pSCC;
                byte        pCCC;

                byte        pAA;
                byte        pAPF;
                byte        pBA;

                double      fClimb;

                string      sAltA8;
                string      sIDA8;

                bool        bRCF;
                bool        bSquit;


                #region SET CHANNEL AND ENCODING_A

                // Same channel remapping by TxReleaseNumber as in the Mode C handler.
                if (TxReleaseNumber == 0)
                {
                    switch (pTxCh)
                    {
                        case 0:
                            pTxCh = 1;
                            break;
                        case 1:
                            pTxCh = 2;
                            break;
                        case 2:
                            pTxCh = 3;
                            break;
                        default:
                            pTxCh = 1;
                            break;
                    }
                }
                else if (TxReleaseNumber <= 9 ||
                         TxReleaseNumber >= 20 && TxReleaseNumber <= 21
                        )
                {
                    switch (data[3])
                    {
                        case 0:
                            pTxCh = 0;
                            break;
                        case 1:
                            pTxCh = 2;
                            break;
                        case 2:
                            pTxCh = 3;
                            break;
                        default:
                            pTxCh = 0;
                            break;
                    }
                }
                else if (TxReleaseNumber >= 50 && TxReleaseNumber <= 55 ||
                         TxReleaseNumber == 80 ||
                         TxReleaseNumber == 85)
                {
                    switch (data[3])
                    {
                        case 0:
                            pTxCh = 0;
                            break;
                        case 1:
                            pTxCh = 2;
                            break;
                        case 2:
                            pTxCh = 3;
                            break;
                        default:
                            pTxCh = 0;
                            break;
                    }
                }

                #endregion


                // Index 4 through  7 - Address 3-12
                Buffer.BlockCopy(data, 4, utempb, 0, 4);

                // The address is read in the platform's byte order, like the Mode C handler.
                iAddress    = BitConverter.ToInt32(utempb, 0);

                pCA         = data[8];
                pRQS        = data[9];
                pSL         = data[10];
                pSP         = data[11];
                pRIS        = data[12];
                pRILoc      = data[13];

                // Range and climb are each big-endian unsigned 16-bit values that are then
                // negated: 0x00,0x64 gives -100.
                fRng        = data[14] << 8 | data[15];
                fRng        *= -1;
                fClimb      = data[16] << 8 | data[17];
                fClimb      *= -1;

                // Bytes 18 to 29 hold three floats: bearing, elevation and fLen. All three feed
                // the position calculation below.
                Buffer.BlockCopy(data, 18, utempb, 0, 4);
                fBrg        = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 22, utempb, 0, 4);
                fEle        = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 26, utempb, 0, 4);
                fLen        = BitConverter.ToSingle(utempb, 0);

                pRFP        = data[30];
                pCGI        = data[31];
                pSqP        = data[32];
                pRCF        = data[33];
                pAPI        = data[34];

                pRNC        = data[35];
                pSCC        = data[36];
                pCCC        = data[37];

                pAA         = data[38];
                pAPF        = data[39];
                pBA         = data[40];

                // From here, floats are read directly from data at their offsets, which gives the
                // same result as copying into utempb first.
                fRIA            = BitConverter.ToSingle(data, 41);  // applicable adjusted replies
                fRIE            = BitConverter.ToSingle(data, 45);
                fBurstBeginTime = BitConverter.ToSingle(data, 49);
                fBurstEndTime   = BitConverter.ToSingle(data, 53);
                fRIL            = BitConverter.ToSingle(data, 57);

                // Each length byte is 0 to 255. The ID string starts right after the altitude
                // string, so the packet needs 63 plus both lengths in bytes, or GetString throws
                // into the catch.
                byte pAltA8Len  = data[61];
                byte pIDA8Len   = data[62];

                sAltA8      = Encoding.ASCII.GetString(data, 63, pAltA8Len);
                sIDA8       = Encoding.ASCII.GetString(data, 63 + pAltA8Len, pIDA8Len);

                // bRCF is forced false when pCGI is 0; otherwise it is true for any nonzero pRCF.
                bRCF = pCGI == 0 ? false : Convert.ToBoolean(pRCF);
                // bSquit is forced false when pSqP is 0; otherwise it follows the scenario's
                // squitter checkbox rather than any packet bit.
                bSquit = pSqP == 0 ? false : currentScenario.chkDoSquitter.Checked;

                // Static updates target eIType.Individual rows, and their column layout differs
                // from the dynamic handler: for example, the address goes to column 3 here and to
                // column 5 there.
                DataRow[] row = currentScenario.GetIntruder(sATOut, eIType.Individual);

                for (int i = 0; i < row.Length; i++)
                {
                    row[i].BeginEdit();
                    row[i][1]   = "Mode S TCAS Only";
                    row[i][2]   = bEnable;

                    row[i][5]   = bRCF;
                    row[i][47]  = bSquit;
                    row[i][36]  = mytools.GetTxChannelName(pTxCh);
                    // The address is stored as uint, so an int with its top bit set becomes a
                    // large unsigned value rather than a negative one.
                    row[i][3]   = (uint)iAddress;

                    // pCA values below 8 are raised to 8 before the name lookup (3 gets the name
                    // for 8). pRQS values above 7 fall back to 0 (9 gets the name for 0).
                    row[i][27]  = mytools.GetRIName(pCA < 0x8 ? (byte)0x8 : pCA);
                    row[i][26]  = mytools.GetRIName(pRQS > 0x7 ? (byte)0x0 : pRQS);
                    row[i][25]  = mytools.GetSLName(pSL);
                    row[i][24]  = Convert.ToBoolean(pSP);

                    row[i][4]   = Convert.ToBoolean(pRIS);
                    row[i][10]  = mytools.GetReplyLocationName(pRILoc);
                    row[i][12]  = fRng;
                    row[i][11]  = fClimb;
                    row[i][8]   = fBrg;
                    row[i][7]   = fEle;
                    row[i][6]   = fLen;

                    row[i][13]  = pRFP;

                    // The same pCGI and pSqP bytes that gated bRCF and bSquit are stored here as
                    // probability-pattern names.
                    row[i][37]  = mytools.GetProbabilityPatternName(pCGI);
                    row[i][41]  = mytools.GetProbabilityPatternName(pSqP);

                    row[i][48]  = fRIA;
                    row[i][49]  = fRIE;

                    // The squitter path name always comes from the fixed index 3, whatever the
                    // packet holds.
                    row[i][45]  = mytools.GetSquitterPathName(3);
                    row[i][63]  = pAPI;

                    row[i][55]  = pRNC;
                    row[i][56]  = pSCC;
                    row[i][57]  = pCCC;

                    row[i][58]  = pAA;
                    row[i][59]  = pAPF;

                    row[i][62]  = pBA;

                    // Position is computed from fLen rather than the negated range. The inputs
                    // stay the same on each pass, so every row gets the same latitude and
                    // longitude.
                    mytools.CalculateLatitudeLongitude(currentScenario.chkSlantRange.Checked,
                                                       fBrg,
                                                       fEle,
                                                       fLen,
                                                       mytools.OwnAltitude,
                                                       mytools.OwnLatitude,
                                                       mytools.OwnLongitude,
                                                       ref dLat,
                                                       ref dLon);

                    row[i][38]  = dLat;
                    row[i][39]  = dLon;


                    row[i].EndEdit();
                }


                #region UPDATE REPLY TABLES



                #region INDIVIDUAL DF16 AP REPLIES

                // An empty altitude string skips the DF16 reply; otherwise exactly one reply is
                // added per packet.
                if(sAltA8.Length > 0)
                {
                    short                   sDF16PassingSeqA8   = 0;
                    // Existing DF16 replies for this intruder number come back sorted by
                    // NInterval, highest first. The new sequence is the first row's column 12 plus
                    // one (4 gives 5), and 0 when none exist. A column 12 value that does not
                    // parse as Int16 throws into the catch.
                    DataRow[]               rAddDF16            = currentScenario.SelectDF16Replies("INumber = " + sATOut.ToString(),
                                                                                                    "NInterval DESC",
                                                                                                    eIType.Individual);
                    if (rAddDF16.Length > 0)
                    {
                        sDF16PassingSeqA8 = (short)(Convert.ToInt16(rAddDF16[0][12].ToString()) + 1);
                    }

                    // An end time below 0 or past the scenario length is replaced by the length:
                    // 900 with a limit of 600 becomes 600, and -1 also becomes 600. The begin time
                    // is passed on unchecked.
                    if (fBurstEndTime < 0 || fBurstEndTime > tcasScenario.numSecs.Value)
                        fBurstEndTime = tcasScenario.numSecs.Value;

                    // The binary pattern must have at least 60 characters, because the last slice
                    // read ends at index 59; a shorter one makes Substring throw into the catch.
                    string sBDF16PatternA8 = mytools.GetBinFormat(sAltA8, sAltA8.Length);

                    // The five slices start at 32, 40, 54, 58 and 59 and are 8, 14, 4, 1 and 1
                    // characters long. Each is parsed with Int16.TryParse; a slice that fails
                    // falls back to 48 for the first and to 0 for the rest. The burst times and
                    // the computed sequence finish the argument list.
                    AddDF16ReplyTable(Convert.ToInt16(sATOut),
                                      1,                                                        // add DF16 reply
                                      (UInt32)iAddress,
                                      "Static",
                                      true,
                                      0,
                                      0,
                                  

                        Int16.TryParse(sBDF16PatternA8.Substring(32, 8), out sSSC) == false ? (short)48 : sSSC,
                        Int16.TryParse(sBDF16PatternA8.Substring(40, 14), out sSSC) == false ? (short)0 : sSSC,
                        Int16.TryParse(sBDF16PatternA8.Substring(54, 4), out sSSC) == false ? (short)0 : sSSC,
                        Int16.TryParse(sBDF16PatternA8.Substring(58, 1), out sSSC) == false ? (short)0 : sSSC,
                        Int16.TryParse(sBDF16PatternA8.Substring(59, 1), out sSSC) == false ? (short)0 : sSSC,

                                      fBurstBeginTime,
                                      fBurstEndTime,
                                      sDF16PassingSeqA8);

                }


                #endregion


                #region INDIVIDUAL DF16 ID REPLIES

                // An empty ID string skips the ID reply row.
                if (sIDA8.Length > 0)
                {
                    #region ID PATTERN REPLY PROCESSING

                    // An 8-character ID string is right-padded with '0' to 56 characters; any
                    // other length is padded to 112. PadRight never shortens, so longer output
                    // keeps its length.
                    string sDF16PatternID = mytools.GetBinFormat(sIDA8, sIDA8.Length).PadRight(sIDA8.Length == 8 ? 56 : 112, '0');

                    byte[]  utIDMessage         = new byte[14];
                    // A 56-character pattern fills bytes 7 to 13 of the 14-byte buffer, leaving
                    // bytes 0 to 6 zero; a 112-character pattern fills all 14. A pattern longer
                    // than 112, or one whose length is not a multiple of 8, throws in the loop
                    // below.
                    int     iOutputBytesStart   = sDF16PatternID.Length == 56 ? 7 : 0;

                    for (int i = 0; i < sDF16PatternID.Length; i += 8)
                    {
                        // Each 8-character slice is read as base 2, so "00010001" becomes 0x11;
                        // any character other than 0 or 1 throws.
                        utIDMessage[iOutputBytesStart++] = Convert.ToByte(sDF16PatternID.Substring(i, 8), 2);
                    }

                    // The returned list is used by position: items 1 and 2 drive the encoding,
                    // item 3 fills the masking column, and item 1 also chooses the one-shot mode
                    // below.
                    List<object>    objMaskableMessageInfo  = myContainer.GetMaskInfo(utIDMessage, 1);
                    ushort[]        usOutputIDReply         = new ushort[14];
                    UInt32          outPI                   = 0;

                    // sDF16PatternID is passed by ref, and the hex string below is built from
                    // whatever value this call leaves in it, not from the padded input.
                    mytools.Encoding_ByMode(Convert.ToByte(objMaskableMessageInfo[1]),
                                            Convert.ToByte(objMaskableMessageInfo[2]),
                                            (uint)iAddress,
                                            (uint)mytools.OwnModeSAA,
                                            ref sDF16PatternID,
                                            ref usOutputIDReply,
                                            ref outPI
                                            );

                    // Static ID replies go to table 35; the dynamic handler writes the same
                    // columns into table 36.
                    DataRow idReplyRow = currentScenario.dataSetScenario.Tables[35].NewRow();

                    idReplyRow[0]     = Convert.ToInt16(sATOut);
                    string sRIS = mytools.GetHexFormat(sDF16PatternID);
                    // The last six characters of the hex string are dropped, so 28 characters are
                    // stored as 22; a string shorter than six characters throws.
                    idReplyRow[5]     = sRIS.Substring(0, sRIS.Length - 6);

                    // Masking Parameters
                    idReplyRow[4]     = objMaskableMessageInfo[3].ToString();
                    // Item 1 chooses the one-shot mode. 0x01, 0x02 and any unlisted value take
                    // entry 0; 0x03, 0x04, 0x08 and 0x0B take entry 1; 0x09 takes entry 2; 0x0A
                    // and 0x18 both take entry 4.
                    switch (Convert.ToByte(objMaskableMessageInfo[1]))
                    {
                        case 0x01:
                        case 0x02:
                            idReplyRow[3] = mytools.OneShotDataModes[0];
                            break;
                        case 0x09:
                            idReplyRow[3] = mytools.OneShotDataModes[2];
                            break;
                        case 0x03:
                        case 0x04:
                        case 0x08:
                        case 0x0B:
                            idReplyRow[3] = mytools.OneShotDataModes[1];
                            break;
                        case 0x18:
                            idReplyRow[3] = mytools.OneShotDataModes[4];
                            break;
                        case 0x0A:
                            idReplyRow[3] = mytools.OneShotDataModes[4];
                            break;
                        default:
                            idReplyRow[3] = mytools.OneShotDataModes[0];
                            break;
                    }

                    // Column 1 takes the fRIL float from bytes 57 to 60, and column 2 is set to
                    // true for every row added here.
                    idReplyRow[1]     = fRIL;
                    idReplyRow[2]     = true;


                    // Add PI Parameters to table for later use
                    idReplyRow[8]     = iAddress;

                    // The row is added only after every column is set, so a failure earlier in
                    // this block leaves table 35 without a partial row.
                    currentScenario.dataSetScenario.Tables[35].Rows.Add(idReplyRow);

                    #endregion
                }

                #endregion

                #endregion

            }
            catch (Exception ex)
            {
                // Failures are reported and not rethrown; intruder rows, and a DF16 reply added
                // before the fault, stay in place.
                ShowErrorIndicator(txtMenuName,
                               "Scenario Message Packet Parse - Update Mode S Static -" + ex.Message,
                               "Commands Failed",
                               true);
            }
            finally
            {
                // Signals doScenarioMember on both success and failure.
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Decodes a Mode S dynamic packet shaped like the static one but with more floats. Fixed
        /// fields run through byte 74, and the two strings start at byte 75. The handler updates
        /// the eIType.Intruder rows. It then adds a DF16 reply whose interval is held inside the
        /// packet's fLbeg/fLend window, plus an ID reply row to table 36.
        /// </summary>
        public void Scenario_UpdateModeSDynamicIntruder(byte[] data)
        {
            try
            {
                short       sSSC    = 0;
                byte[]      utempb  = new byte[4];          // use to convert floats in payload
                short       sATOut  = (short)(data[0] << 8 | data[1]);
                bool        bEnable = Convert.ToBoolean(data[2]);
                byte        pTxCh   = data[3];


                int         iAddress;                       // 3-12

                byte        pCA;
                byte        pRQS;
                byte        pSL;
                byte        pSP;
                byte        pRIS;
                byte        pRILoc;

                double      dLat    = 0;      // dial latitude
                double      dLon    = 0;      // dial longitude

                double      fRng;
                double      fBrg;
                double      fEle;

                double      fLbeg;
                double      fLend;
                double      fBbeg;
                double      fBend;
                double      fEbeg;

                double      fIbeg;
                double      fIend;

                double      fLen;

                byte        pRFP;
                byte        pCGI;
                byte        pSqP;
                byte        pRCF;
                byte        pAPI;

                double      fRIL;

                byte        pRNC;
                byte        pSCC;
                byte        pCCC;

                byte        pAA;
                byte        pAPF;
                byte        pBA;

                double      fClimb;

                string      sAltA8;
                string      sIDA8;

                bool        bRCF;
                bool        bSquit;


                #region SET CHANNEL AND ENCODING_A

                // Same channel remapping by TxReleaseNumber as in the Mode C handler.
                if (TxReleaseNumber == 0)
                {
                    switch (pTxCh)
                    {
                        case 0:
                            pTxCh = 1;
                            break;
                        case 1:
                            pTxCh = 2;
                            break;
                        case 2:
                            pTxCh = 3;
                            break;
                        default:
                            pTxCh = 1;
                            break;
                    }
                }
                else if (TxReleaseNumber <= 9 ||
                         TxReleaseNumber >= 20 && TxReleaseNumber <= 21
                        )
                {
                    switch (data[3])
                    {
                        case 0:
                            pTxCh = 0;
                            break;
                        case 1:
                            pTxCh = 2;
                            break;
                        case 2:
                            pTxCh = 3;
                            break;
                        default:
                            pTxCh = 0;
                            break;
                    }
                }
                else if (TxReleaseNumber >= 50 && TxReleaseNumber <= 55 ||
                         TxReleaseNumber == 80 ||
                         TxReleaseNumber == 85)
                {
                    switch (data[3])
                    {
                        case 0:
                            pTxCh = 0;
                            break;
                        case 1:
                            pTxCh = 2;
                            break;
                        case 2:
                            pTxCh = 3;
                            break;
                        default:
                            pTxCh = 0;
                            break;
                    }
                }

                #endregion


                // Index 4 through  7 - Address 3A-12
                Buffer.BlockCopy(data, 4, utempb, 0, 4);

                // The address is read in the platform's byte order.
                iAddress    = BitConverter.ToInt32(utempb, 0);

                pCA         = data[8];
                pRQS        = data[9];
                pSL         = data[10];
                pSP         = data[11];
                pRIS        = data[12];
                pRILoc      = data[13];

                // Range and climb are negated big-endian unsigned 16-bit values, as in the static
                // handler.
                fRng        = data[14] << 8 | data[15];
                fRng        *= -1;
                fClimb      = data[16] << 8 | data[17];
                fClimb      *= -1;

                // Bytes 18 to 49 hold eight floats: bearing, elevation and fLen, then fBbeg, fBend
                // and fEbeg, then the fLbeg/fLend window that later bounds the reply interval.
                Buffer.BlockCopy(data, 18, utempb, 0, 4);
                fBrg        = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 22, utempb, 0, 4);
                fEle        = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 26, utempb, 0, 4);
                fLen        = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 30, utempb, 0, 4);
                fBbeg       = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 34, utempb, 0, 4);
                fBend       = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 38, utempb, 0, 4);
                fEbeg       = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 42, utempb, 0, 4);
                fLbeg       = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 46, utempb, 0, 4);
                fLend       = BitConverter.ToSingle(utempb, 0);


                pRFP        = data[50];
                pCGI        = data[51];
                pSqP        = data[52];
                pRCF        = data[53];
                pAPI        = data[54];

                pRNC        = data[55];
                pSCC        = data[56];
                pCCC        = data[57];

                pAA         = data[58];
                pAPF        = data[59];
                pBA         = data[60];

                // Bytes 61 to 72 hold the reply interval's begin and end and fRIL, read directly
                // from data.
                fIbeg       = BitConverter.ToSingle(data, 61);
                fIend       = BitConverter.ToSingle(data, 65);
                fRIL        = BitConverter.ToSingle(data, 69);

                // The packet needs 75 plus both string lengths in bytes, or GetString throws into
                // the catch.
                byte pAltA8Len  = data[73];
                byte pIDA8Len   = data[74];

                sAltA8      = Encoding.ASCII.GetString(data, 75, pAltA8Len);
                sIDA8       = Encoding.ASCII.GetString(data, 75 + pAltA8Len, pIDA8Len);

                // Same gating as the static handler: pCGI of 0 forces bRCF false, and pSqP of 0
                // forces bSquit false; otherwise bSquit follows the squitter checkbox.
                bRCF = pCGI == 0 ? false : Convert.ToBoolean(pRCF);
                bSquit = pSqP == 0 ? false : currentScenario.chkDoSquitter.Checked;

                // Dynamic updates target eIType.Intruder rows, whose column numbers are mostly
                // offset from the static layout.
                DataRow[] row = currentScenario.GetIntruder(sATOut, eIType.Intruder);
                for (int i = 0; i < row.Length; i++)
                {
                    row[i].BeginEdit();
                    row[i][1]   = "Mode S TCAS Only";
                    row[i][2]   = bEnable;

                    row[i][7]   = bRCF;
                    row[i][49]  = bSquit;
                    row[i][38]  = mytools.GetTxChannelName(pTxCh);
                    // The address is stored as a signed int here, unlike the uint in the static
                    // handler.
                    row[i][5]   = iAddress;

                    // Same clamping as the static handler: pCA below 8 becomes 8, and pRQS above 7
                    // becomes 0.
                    row[i][29]  = mytools.GetRIName(pCA < 0x8 ? (byte)0x8 : pCA);
                    row[i][28]  = mytools.GetRIName(pRQS > 0x7 ? (byte)0x0 : pRQS);
                    row[i][27]  = mytools.GetSLName(pSL);
                    row[i][26]  = Convert.ToBoolean(pSP);

                    row[i][6]   = Convert.ToBoolean(pRIS);
                    row[i][12]  = mytools.GetReplyLocationName(pRILoc);
                    row[i][14]  = fRng;
                    row[i][13]  = fClimb;
                    row[i][10]  = fBrg;
                    row[i][9]   = fEle;
                    row[i][8]   = fLen;

                    // These are stored as read. The interval clamping further down reads fLbeg and
                    // fLend but changes only fIbeg and fIend, which are not written to the row.
                    row[i][18]  = fBbeg;
                    row[i][19]  = fBend;
                    row[i][20]  = fEbeg;
                    row[i][3]   = fLbeg;
                    row[i][4]   = fLend;

                    row[i][15]  = pRFP;

                    row[i][39]  = mytools.GetProbabilityPatternName(pCGI);
                    row[i][43]  = mytools.GetProbabilityPatternName(pSqP);

                    row[i][47]  = mytools.GetSquitterPathName(3);
                    row[i][63]  = pAPI;

                    row[i][55]  = pRNC;
                    row[i][56]  = pSCC;
                    row[i][57]  = pCCC;

                    row[i][58]  = pAA;
                    row[i][59]  = pAPF;

                    row[i][62]  = pBA;


                    // Position comes from bearing, elevation and fLen, and is the same for every
                    // row in the loop.
                    mytools.CalculateLatitudeLongitude(currentScenario.chkSlantRange.Checked,
                                                       fBrg,
                                                       fEle,
                                                       fLen,
                                                       mytools.OwnAltitude,
                                                       mytools.OwnLatitude,
                                                       mytools.OwnLongitude,
                                                       ref dLat,
                                                       ref dLon);

                    row[i][40]  = dLat;
                    row[i][41]  = dLon;

                    row[i].EndEdit();
                }




                #region UPDATE REPLY TABLES

                #region INDIVIDUAL DF16 AP REPLIES / COORD REPLIES

                // An empty altitude string skips the DF16 reply.
                if (sAltA8.Length > 0)
                {
                    short                   sDF16PassingSeqA8   = 0;
                    // The next sequence is the first row's column 12 plus one when replies are
                    // sorted by NInterval descending, or 0 when there are none; the lookup uses
                    // eIType.Intruder.
                    DataRow[]               rAddDF16            = currentScenario.SelectDF16Replies("INumber = " + sATOut.ToString(),
                                                                                                    "NInterval DESC",
                                                                                                    eIType.Intruder);
                    if (rAddDF16.Length > 0)
                    {
                        sDF16PassingSeqA8 = (short)(Convert.ToInt16(rAddDF16[0][12].ToString()) + 1);
                    }

                    // When begin equals end, only the end is reset to fLend, and the begin is kept
                    // even if it lies outside the window: with a window of 10 to 100, 20 and 20
                    // become 20 and 100.
                    if (fIbeg == fIend)
                    {
                        fIend       = fLend;
                    }
                    else
                    {
                        // Otherwise each end is pulled back into the window on its own: with a
                        // window of 10 to 100, begin 5 and end 150 become 10 and 100, and an end
                        // below 10 also becomes 100.
                        if (fIbeg < fLbeg || fIbeg > fLend)
                        {
                            fIbeg = fLbeg;
                        }

                        if (fIend > fLend || fIend < fLbeg)
                        {
                            fIend = fLend;
                        }
                    }

                    // At least 60 binary characters are needed for the slices read below, or
                    // Substring throws into the catch.
                    string sBDF16PatternA8 = mytools.GetBinFormat(sAltA8, sAltA8.Length);

                    // Same slices and fallbacks as the static handler; the "Dynamic" tag and the
                    // clamped interval replace the static burst times.
                    AddDF16ReplyTable(Convert.ToInt16(sATOut),
                                      1,
                                      (UInt32)iAddress,
                                      "Dynamic",
                                      true,
                                      0,
                                      0,

                        Int16.TryParse(sBDF16PatternA8.Substring(32, 8), out sSSC) == false ? (short)48 : sSSC,
                        Int16.TryParse(sBDF16PatternA8.Substring(40, 14), out sSSC) == false ? (short)0 : sSSC,
                        Int16.TryParse(sBDF16PatternA8.Substring(54, 4), out sSSC) == false ? (short)0 : sSSC,
                        Int16.TryParse(sBDF16PatternA8.Substring(58, 1), out sSSC) == false ? (short)0 : sSSC,
                        Int16.TryParse(sBDF16PatternA8.Substring(59, 1), out sSSC) == false ? (short)0 : sSSC,

                                      fIbeg,
                                      fIend,
                                      sDF16PassingSeqA8);

                }

                #endregion


                #region INDIVIDUAL DF16 ID REPLIES / COORD REPLIES

                // An empty ID string skips the ID reply row.
                if (sIDA8.Length > 0)
                {
                    #region ID PATTERN REPLY PROCESSING

                    // 8-character ID strings are padded to 56 characters and all others to 112, as
                    // in the static handler.
                    string sDF16PatternID = mytools.GetBinFormat(sIDA8, sIDA8.Length).PadRight(sIDA8.Length == 8 ? 56 : 112, '0');

                    byte[]  utIDMessage         = new byte[14];
                    // A 56-character pattern fills the upper seven bytes of the 14-byte buffer; a
                    // 112-character pattern fills all of them.
                    int     iOutputBytesStart   = sDF16PatternID.Length == 56 ? 7 : 0;

                    for (int i = 0; i < sDF16PatternID.Length; i += 8)
                    {
                        utIDMessage[iOutputBytesStart++] = Convert.ToByte(sDF16PatternID.Substring(i, 8), 2);
                    }

                    // Items 1 and 2 of this list drive the encoding, and item 3 fills the masking
                    // column.
                    List<object>    objMaskableMessageInfo  = myContainer.GetMaskInfo(utIDMessage, 1);
                    ushort[]        usOutputIDReply         = new ushort[14];
                    UInt32          outPI                   = 0;

                    // The pattern comes back through ref, and the stored hex string is built from
                    // that returned value.
                    mytools.Encoding_ByMode(Convert.ToByte(objMaskableMessageInfo[1]),
                                            Convert.ToByte(objMaskableMessageInfo[2]),
                                            (uint)iAddress,
                                            (uint)mytools.OwnModeSAA,
                                            ref sDF16PatternID,
                                            ref usOutputIDReply,
                                            ref outPI
                                            );

                    // Dynamic ID replies go to table 36.
                    DataRow idReplyRow = currentScenario.dataSetScenario.Tables[36].NewRow();

                    idReplyRow[0]     = Convert.ToInt16(sATOut);
                    string sRIS = mytools.GetHexFormat(sDF16PatternID);
                    // The last six hex characters are dropped before storing.
                    idReplyRow[5]     = sRIS.Substring(0, sRIS.Length - 6);

                    // Masking Parameters
                    idReplyRow[4]     = objMaskableMessageInfo[3].ToString();
                    // Same mode mapping as the static handler: entry 0 by default and for 0x01 and
                    // 0x02, entry 1 for 0x03, 0x04, 0x08 and 0x0B, entry 2 for 0x09, and entry 4
                    // for 0x0A and 0x18.
                    switch (Convert.ToByte(objMaskableMessageInfo[1]))
                    {
                        case 0x01:
                        case 0x02:
                            idReplyRow[3] = mytools.OneShotDataModes[0];
                            break;
                        case 0x09:
                            idReplyRow[3] = mytools.OneShotDataModes[2];
                            break;
                        case 0x03:
                        case 0x04:
                        case 0x08:
                        case 0x0B:
                            idReplyRow[3] = mytools.OneShotDataModes[1];
                            break;
                        case 0x18:
                            idReplyRow[3] = mytools.OneShotDataModes[4];
                            break;
                        case 0x0A:
                            idReplyRow[3] = mytools.OneShotDataModes[4];
                            break;
                        default:
                            idReplyRow[3] = mytools.OneShotDataModes[0];
                            break;
                    }

                    // Column 1 takes fRIL from bytes 69 to 72, and column 8 keeps the address for
                    // later use.
                    idReplyRow[1]     = fRIL;
                    idReplyRow[2]     = true;
                    idReplyRow[8]     = iAddress;

                    // The row is added only after all its columns are set.
                    currentScenario.dataSetScenario.Tables[36].Rows.Add(idReplyRow);

                    #endregion
                }

                #endregion


                #endregion

            }
            catch (Exception ex)
            {
                // Failures are reported and not rethrown; row edits and a DF16 reply already made
                // stay in place.
                ShowErrorIndicator(txtMenuName,
                               "Scenario Message Packet Parse - Update Mode S Dynamic -" + ex.Message,
                               "Commands Failed",
                               true);
            }
            finally
            {
                // Signals doScenarioMember on every exit path.
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Decodes a coord-reply packet for a dynamic intruder and only adds a DF16 reply; it
        /// writes no intruder row and no ID reply. Bytes 0 and 1 are the intruder number, 2 to 5
        /// the address, and 6 to 21 four floats. Every byte from 22 to the end is the ASCII
        /// pattern.
        /// </summary>
        public void Scenario_UpdateModeSDynamicIntruderCoordReply(byte[] data)
        {
            try
            {
                short       sSSC    = 0;
                byte[]      utempb  = new byte[4];              // use to convert floats in payload
                // The intruder number is read high byte first, as in the other handlers.
                short       sATOut  = (short)(data[0] << 8 | data[1]);

                int         iAddress;                           // 3-12

                Buffer.BlockCopy(data, 2, utempb, 0, 4);
                // The address starts at byte 2 here, not at byte 4 as in the other handlers,
                // because this packet has no enable or channel bytes.
                iAddress = BitConverter.ToInt32(utempb, 0);

                Buffer.BlockCopy(data, 6, utempb, 0, 4);
                // The four floats are the fLbeg/fLend window followed by the requested fIbeg/fIend
                // interval, each in the platform's byte order.
                double      fLbeg       = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 10, utempb, 0, 4);
                double      fLend       = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 14, utempb, 0, 4);
                double      fIbeg       = BitConverter.ToSingle(utempb, 0);

                Buffer.BlockCopy(data, 18, utempb, 0, 4);
                double      fIend       = BitConverter.ToSingle(utempb, 0);


                // The pattern takes every byte after 21, with no length prefix. A 22-byte packet
                // gives an empty string and adds nothing, and fewer than 22 bytes gives a negative
                // count that throws into the catch.
                string      sAltA8  = Encoding.ASCII.GetString(data, 22, data.Length - 22);

                
                if (sAltA8.Length > 0)
                {
                    short                   sDF16PassingSeqA8   = 0;
                    // The sequence is taken from the existing eIType.Intruder DF16 replies: the
                    // first row by NInterval descending, plus one, or 0 when there are none.
                    DataRow[]               rAddDF16            = currentScenario.SelectDF16Replies("INumber = " + sATOut.ToString(),
                                                                                                    "NInterval DESC",
                                                                                                    eIType.Intruder);
                    if (rAddDF16.Length > 0)
                    {
                        sDF16PassingSeqA8 = (short)(Convert.ToInt16(rAddDF16[0][12].ToString()) + 1);
                    }

                    // Same interval clamping as the dynamic handler: equal values reset only the
                    // end to fLend, and otherwise each end is pulled back into fLbeg to fLend.
                    if (fIbeg == fIend)
                    {
                        fIend       = fLend;
                    }
                    else
                    {
                        if (fIbeg < fLbeg || fIbeg > fLend)
                        {
                            fIbeg = fLbeg;
                        }

                        if (fIend > fLend || fIend < fLbeg)
                        {
                            fIend = fLend;
                        }
                    }

                    // The pattern must have at least 60 binary characters for the slices read
                    // below.
                    string sBDF16PatternA8 = mytools.GetBinFormat(sAltA8, sAltA8.Length);

                    // Same slice parsing and fallbacks (48 for the first slice, 0 for the rest) as
                    // the other handlers, tagged "Dynamic" with the clamped interval.
                    AddDF16ReplyTable(Convert.ToInt16(sATOut),
                                      1,
                                      (UInt32)iAddress,
                                      "Dynamic",
                                      true,
                                      0,
                                      0,

                        Int16.TryParse(sBDF16PatternA8.Substring(32, 8), out sSSC) == false ? (short)48 : sSSC,
                        Int16.TryParse(sBDF16PatternA8.Substring(40, 14), out sSSC) == false ? (short)0 : sSSC,
                        Int16.TryParse(sBDF16PatternA8.Substring(54, 4), out sSSC) == false ? (short)0 : sSSC,
                        Int16.TryParse(sBDF16PatternA8.Substring(58, 1), out sSSC) == false ? (short)0 : sSSC,
                        Int16.TryParse(sBDF16PatternA8.Substring(59, 1), out sSSC) == false ? (short)0 : sSSC,

                                      fIbeg,
                                      fIend,
                                      sDF16PassingSeqA8);

                }
            }
            catch (Exception ex)
            {
                // Failures are reported here and not rethrown.
                ShowErrorIndicator(txtMenuName,
                               "Scenario Message Packet Parse - Update Mode S Dynamic Coord Reply -" + ex.Message,
                               "Commands Failed",
                               true);
            }
            finally
            {
                // Signals doScenarioMember whether or not a reply was added.
                doScenarioMember.Set();
            }
        }
        #endregion
    }
}
