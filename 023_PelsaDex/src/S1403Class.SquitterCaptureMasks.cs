/*
 * Builds a list of mask IDs for squitter capture and serves captured frames back as text replies,
 * using static state shared across S1403Class. SquitterCaptureMask reads the bits of CaptureFilter
 * and joins name-resolved mask-ID groups into CaptureMaskid. The RTCA_ORIG flag decides which
 * names each group holds. Captured frames sit as rows in CaptureTable: SquitterCaptureCountQuery
 * reports how many there are, SquitterCaptureClear resets the table or only raises CaptureClear
 * while CaptureState is true, and SquitterCaptureGet removes one row under autoEvent and formats
 * it. PreviousCaptureTime carries the last row's timestamp from one SquitterCaptureGet call to the
 * next, and a reset sets it back to zero.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.Threading;
using System.Data;

namespace PelsaDex
{
    public static partial class S1403Class
    {
        /// <summary>
        /// Holds the captured frames; each row's column 2 must hold a byte array of at least 25
        /// bytes when SquitterCaptureGet reads it. It may be null; the count query treats null as
        /// zero rows.
        /// </summary>
        private static DataTable CaptureTable;
        /// <summary>
        /// Mask IDs picked by SquitterCaptureMask. Each call replaces the whole array, with the
        /// groups laid out in filter-bit order.
        /// </summary>
        private static UInt32[] CaptureMaskid;
        /// <summary>
        /// Uses two passes over CaptureFilter. The first pass fetches the selected groups and sums
        /// their lengths, and the second copies them end to end into a new CaptureMaskid. Both
        /// passes must test the same bits in the same order, or the copies would run past the array
        /// or leave zeros at its end.
        /// </summary>
        private static void SquitterCaptureMask()
        {
            // Groups whose bit is clear stay empty, so they add 0 to this sum.
            int total = 0;
            // Each group starts as an empty array rather than null, so .Length and Array.Copy work
            // for groups that were never fetched.
            UInt32[] DF11Maskid = new UInt32[] { };
            UInt32[] DF17IMaskid = new UInt32[] { };
            UInt32[] DF17SMaskid = new UInt32[] { };
            UInt32[] DF17AMaskid = new UInt32[] { };
            UInt32[] DF17TMaskid = new UInt32[] { };
            UInt32[] DF17VMaskid = new UInt32[] { };
            UInt32[] DF17EMaskid = new UInt32[] { };
            UInt32[] DF17OMaskid = new UInt32[] { };
            UInt32[] DF17PMaskid = new UInt32[] { };
            int i = 0;
            // The bits map 0x04 to DF11, 0x08 to I, 0x10 to S, 0x20 to A, 0x40 to T and V, 0x80 to
            // E and P, and 0x100 to O. Bits 0x01 and 0x02 are not read here.
            if (((CaptureFilter & 0x04) != 0))
            {
                DF11Maskid = S1403Class.SquitterDF11Mask();
            }
            if (((CaptureFilter & 0x08) != 0))
            {
                DF17IMaskid = S1403Class.SquitterDF17IMask();
            }
            if (((CaptureFilter & 0x10) != 0))
            {
                DF17SMaskid = S1403Class.SquitterDF17SMask();
            }
            if (((CaptureFilter & 0x20) != 0))
            {
                DF17AMaskid = S1403Class.SquitterDF17AMask();
            }
            // In each mode exactly one of these two groups is non-empty. Under RTCA_ORIG, V gives
            // the four velocity and airspeed masks; otherwise, T gives the two Airborne Position
            // Type 15 masks.
            if (((CaptureFilter & 0x40) != 0))
            {
                DF17TMaskid = S1403Class.SquitterDF17TMask();
                DF17VMaskid = S1403Class.SquitterDF17VMask();
            }
            // E and P request the same eight names, the operational-status and target-state masks.
            // E returns them under RTCA_ORIG and P otherwise, so this bit yields the same eight
            // IDs in both modes.
            if (((CaptureFilter & 0x80) != 0))
            {
                DF17EMaskid = S1403Class.SquitterDF17EMask();
                DF17PMaskid = S1403Class.SquitterDF17PMask();
            }
            if (((CaptureFilter & 0x100) != 0))
            {
                DF17OMaskid = S1403Class.SquitterDF17OMask();
            }
            // Example: with CaptureFilter 0x0C under RTCA_ORIG, total is 1 + 4 = 5. With every bit
            // from 0x04 to 0x100 set, both modes request the same 55 names, grouped differently.
            total = (DF11Maskid.Length + DF17AMaskid.Length + DF17EMaskid.Length + DF17IMaskid.Length
                + DF17OMaskid.Length + DF17SMaskid.Length + DF17TMaskid.Length + DF17VMaskid.Length + DF17PMaskid.Length);
            // A fresh array of the exact size; the previous CaptureMaskid is dropped.
            S1403Class.CaptureMaskid = new UInt32[total];
            // i is the write offset. Example with 0x0C: the DF11 ID lands at index 0, the four I
            // IDs at indices 1 to 4, and i ends at 5, equal to total. The copy order is DF11, I,
            // S, A, T, V, E, P, O, which sets the order of IDs in CaptureMaskid.
            if (((CaptureFilter & 0x04) != 0))
            {
                Array.Copy(DF11Maskid, 0, CaptureMaskid, i, DF11Maskid.Length);
                i += DF11Maskid.Length;
            }
            if (((CaptureFilter & 0x08) != 0))
            {
                Array.Copy(DF17IMaskid, 0, CaptureMaskid, i, DF17IMaskid.Length);
                i += DF17IMaskid.Length;
            }
            if (((CaptureFilter & 0x10) != 0))
            {
                Array.Copy(DF17SMaskid, 0, CaptureMaskid, i, DF17SMaskid.Length);
                i += DF17SMaskid.Length;
            }
            if (((CaptureFilter & 0x20) != 0))
            {
                Array.Copy(DF17AMaskid, 0, CaptureMaskid, i, DF17AMaskid.Length);
                i += DF17AMaskid.Length;
            }
            if (((CaptureFilter & 0x40) != 0))
            {
                Array.Copy(DF17TMaskid, 0, CaptureMaskid, i, DF17TMaskid.Length);
                i += DF17TMaskid.Length;
                Array.Copy(DF17VMaskid, 0, CaptureMaskid, i, DF17VMaskid.Length);
                i += DF17VMaskid.Length;
            }
            if (((CaptureFilter & 0x80) != 0))
            {
                Array.Copy(DF17EMaskid, 0, CaptureMaskid, i, DF17EMaskid.Length);
                i += DF17EMaskid.Length;
                Array.Copy(DF17PMaskid, 0, CaptureMaskid, i, DF17PMaskid.Length);
                i += DF17PMaskid.Length;
            }
            if (((CaptureFilter & 0x100) != 0))
            {
                Array.Copy(DF17OMaskid, 0, CaptureMaskid, i, DF17OMaskid.Length);
                i += DF17OMaskid.Length;
            }
        }
        /// <summary>
        /// Replies with the current row count, then a fixed second field of 256. For example, 12
        /// rows give "12,256".
        /// </summary>
        public static string SquitterCaptureCountQuery()
        {
            if (CaptureTable != null)
            {
                return CaptureTable.Rows.Count.ToString() + ",256";
            }
            else
            {
                return "0,256";
            }
        }
        /// <summary>
        /// Clearing is deferred while CaptureState is true: only the CaptureClear flag is raised,
        /// and the table and timing state are left as they are.
        /// </summary>
        public static void SquitterCaptureClear()
        {
            if (CaptureState == true)
            {
                CaptureClear = true;
            }
            else
            {
                // The new DataTable has no rows and no columns. Resetting PreviousCaptureTime to 0
                // makes the next SquitterCaptureGet reply start with "0.0,".
                CaptureTable = new DataTable();
                FirstCapture = true;
                PreviousCaptureTime = 0;
                CaptureClear = false;
            }
        }
        /// <summary>
        /// Formats and removes the last captured row. ldata must have at least two elements, and
        /// ldata[1] is compared with the text "A" including its double-quote characters. The reply
        /// is "interval,flag,mode,capF,#data", where N mode adds a second "#" field. For an empty
        /// table it returns a zero-filled placeholder.
        /// </summary>
        public static string SquitterCaptureGet(string[] ldata)
        {
            string captureBack;
            captureBack = "";
            // Blocks until another holder of autoEvent signals it. The wait resets the shared
            // event, and it is set again before returning, even when an error occurs. Any code
            // that waits on or sets the event must run in step with this handoff.
            autoEvent.WaitOne();
            try
            {
            if (CaptureTable.Rows.Count != 0)
            {
                // The last row is taken each time, so repeated calls consume rows from the end of
                // the table toward its start.
                DataRow row = CaptureTable.Rows[CaptureTable.Rows.Count - 1];
                long time=0;
                byte[] tmptime = new byte[8];
                byte[] tmpbuff = new byte[25];
                // Array.Copy throws if the column-2 array has fewer than 25 bytes, and bytes past
                // 25 are ignored. Working on a copy keeps the masking below from touching the
                // row's own array.
                Array.Copy((byte[])row[2], tmpbuff, 25);
                // Bytes 19 to 24 go into tmptime[2..7]. After the reversal, byte 24 sits at index
                // 0 and byte 19 at index 5, with zeros above them, so a little-endian BitConverter
                // reads a 48-bit big-endian count. Example: bytes 19 to 24 of 00 00 00 00 01 00
                // give time = 256.
                Array.Copy(tmpbuff, 19, tmptime, 2, 6);
                Array.Reverse(tmptime);
                time = BitConverter.ToInt64(tmptime, 0);
                // Mode A and every other value of ldata[1] (N) differ only in the mode letter and
                // in how the trailing zero field is added.
                if (string.Compare(ldata[1], "\"A\"")==0)
                {
                    byte capF;
                    string szCapture;
                    // The first reply after a reset, or with no earlier timestamp stored, reports
                    // an interval of 0.0.
                    if (PreviousCaptureTime == 0)
                    {
                        captureBack = "0.0,";
                    }
                    else
                    {
                        // The interval is the absolute tick difference times 0.000000025, shown
                        // with one decimal. Example: a previous value of 1,000,000 and a time of
                        // 41,000,000 give 40,000,000 × 0.000000025 = 1.0, so the field is "1.0,".
                        // Math.Abs keeps the field from going negative whichever timestamp is
                        // larger.
                        captureBack = ((double)(Math.Abs(time - PreviousCaptureTime) * 0.000000025)).ToString("f1") + ",";
                    }
                    // Stored so the next call measures its interval from this row.
                    PreviousCaptureTime = time;
                    // capF is the top five bits of byte 1, or of byte 8 when byte 1 is zero. That
                    // byte then keeps only its low three bits, so the hex text below does not
                    // repeat capF's bits. Example: byte 1 = 0x8D gives capF = 0x88 >> 3 = 17, and
                    // byte 1 becomes 0x05.
                    if (tmpbuff[1] == 0)
                    {
                        capF = (byte)((tmpbuff[8] & 0xF8) >> 3);
                        tmpbuff[8] = (byte)(tmpbuff[8] & 0x07);
                    }
                    else
                    {
                        capF = (byte)((tmpbuff[1] & 0xF8) >> 3);
                        tmpbuff[1] = (byte)(tmpbuff[1] & 0x07);
                    }
                    // The second field is 0 when the high bit of byte 15 is set, and 1 when it is
                    // clear.
                    captureBack += ((tmpbuff[15] & 0x80) != 0) ? "0,A," : "1,A,";
                    captureBack += capF.ToString() + ",#";
                    szCapture = "";
                    // The 25 bytes become 50 hex digits, with byte k at characters 2k and 2k+1.
                    szCapture = BitConverter.ToString(tmpbuff).Replace("-", "");
                    if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, "HEX") == 0)
                    {
                        // When capF < 16, Substring(17,7) takes the low nibble of byte 8 plus
                        // bytes 9 to 11, which is 7 digits. Otherwise Substring(3,21) takes the
                        // low nibble of byte 1 plus bytes 2 to 11, which is 21 digits. In mode A
                        // the zero digits are appended inside the same field.
                        captureBack += "H" + ((capF < 16) ? szCapture.Substring(17, 7) : szCapture.Substring(3, 21)) + "000000";
                    }
                    else
                    {
                        // The octal form goes through mytools.StringHextoStringOctal and is
                        // left-padded with zeros to 9 or 28 digits, matching the short or long hex
                        // case.
                        captureBack += "Q" + ((capF < 16) ? frmTMain.mytools.StringHextoStringOctal(szCapture.Substring(17, 7)).PadLeft(9, '0') : frmTMain.mytools.StringHextoStringOctal(szCapture.Substring(3, 21)).PadLeft(28, '0')) + "00000000";
                    }
                        
                }
                else
                {
                    // This branch matches the A branch except for the letter N and the trailing
                    // zeros, which go into their own ",#H000000" or ",#Q00000000" field.
                    byte capF;
                    string szCapture;
                    if (PreviousCaptureTime == 0)
                    {
                        captureBack = "0.0,";
                    }
                    else
                    {
                        captureBack =  ((double)(Math.Abs(time - PreviousCaptureTime) * 0.000000025)).ToString("f1") +","; 
                    }
                    PreviousCaptureTime = time;
                    if (tmpbuff[1] == 0)
                    {
                        capF = (byte)((tmpbuff[8] & 0xF8) >> 3);
                        tmpbuff[8] = (byte)(tmpbuff[8] & 0x07);
                    }
                    else
                    {
                        capF = (byte)((tmpbuff[1] & 0xF8) >> 3);
                        tmpbuff[1] = (byte)(tmpbuff[1] & 0x07);
                    }
                    captureBack += ((tmpbuff[15] & 0x80) != 0) ? "0,N," : "1,N,";
                    captureBack += capF.ToString() + ",#";
                    szCapture = "";
                    szCapture = BitConverter.ToString(tmpbuff).Replace("-", "");
                    if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, "HEX") == 0)
                    {
                        captureBack += "H" + ((capF<16) ? szCapture.Substring(17,7): szCapture.Substring(3,21)) +",#H000000";
                    }
                    else
                    {
                        captureBack += "Q" + ((capF < 16) ? frmTMain.mytools.StringHextoStringOctal(szCapture.Substring(17, 7)).PadLeft(9, '0') : frmTMain.mytools.StringHextoStringOctal(szCapture.Substring(3, 21)).PadLeft(28, '0')) + ",#Q00000000";
                    }
                }
                // The row is removed only after formatting, and while the event is still held, so
                // the count query drops by one with each successful read.
                CaptureTable.Rows.Remove(row);
            }
            else
            {
                // With no rows, a fixed zero placeholder in the selected mode and format is
                // returned, and PreviousCaptureTime is left unchanged.
                if (string.Compare(ldata[1], "\"A\"")==0)
                {
                    if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, "HEX") == 0)
                    {
                        captureBack = "0.0,0,A,0,#H0000000000000";
                    }
                    else
                    {
                        captureBack = "0.0,0,A,0,#Q00000000000000000";
                    }
                }
                else
                {
                    if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, "HEX") == 0)
                    {
                        captureBack = "0.0,0,N,0,#H0000000,#H000000";
                    }
                    else
                    {
                        captureBack = "0.0,0,N,0,#Q000000000,#Q00000000";
                    }
                }
            }
            }
            finally
            {
                // Signals the shared event, letting the next waiting caller proceed.
                autoEvent.Set();
            }
            return captureBack;
        }
        /// <summary>
        /// Returns a single-element group with the ID that the container resolves for the name
        /// "DF11".
        /// </summary>
        public static UInt32[] SquitterDF11Mask()
        {
            return new UInt32[] { (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("DF11") };
        }
        /// <summary>
        /// Always returns four IDs, for identification types 1 to 4, in that order.
        /// </summary>
        public static UInt32[] SquitterDF17IMask()
        {
            return new UInt32[] {(UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Identification Type 1"),
                (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Identification Type 2"),
                (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Identification Type 3"),
                (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Identification Type 4")
              };
        }
        /// <summary>
        /// Under RTCA_ORIG, returns eight IDs: the airborne and surface operational-status masks
        /// for versions 0 to 2, then target state subtypes 1 and 0. Otherwise it returns an empty
        /// group, and SquitterDF17PMask supplies the same list.
        /// </summary>
        public static UInt32[] SquitterDF17EMask()
        {
            UInt32[] masks;

            if (RTCA_ORIG)
            {
                masks = new UInt32[] { (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Aircraft Operational Status Type 31 " +
                                                                       "Version 0"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Aircraft Operational Status Type 31 Version " +
                                                                       "0"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Aircraft Operational Status Type 31 Version " +
                                                                       "1"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Aircraft Operational Status Type 31 Version " +
                                                                       "1"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Aircraft Operational Status Type 31 Version " +
                                                                       "2"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Aircraft Operational Status Type 31 Version " +
                                                                       "2"),

                                       (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Target State And Status Type 29 Subtype 1"),
                                       (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Target State And Status Type 29 Subtype 0")
                                      };
            }
            else
            {
                masks = new UInt32[] { };
            }

     

            return masks;
        }
        /// <summary>
        /// Mirrors SquitterDF17EMask: it is empty under RTCA_ORIG and otherwise returns the same
        /// eight names in the same order, so filter bit 0x80 gives identical IDs in both modes.
        /// </summary>
        public static UInt32[] SquitterDF17PMask()
        {
            UInt32[] masks;

            if (RTCA_ORIG)
            {
                masks = new UInt32[] { };
            }
            else
            {
                masks = new UInt32[]{(UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Aircraft Operational Status Type 31 Version " +
                                                                       "0"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Aircraft Operational Status Type 31 Version " +
                                                                       "0"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Aircraft Operational Status Type 31 Version " +
                                                                       "1"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Aircraft Operational Status Type 31 Version " +
                                                                       "1"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Aircraft Operational Status Type 31 Version " +
                                                                       "2"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Aircraft Operational Status Type 31 Version " +
                                                                       "2"),

                                       (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Target State And Status Type 29 Subtype 1"),
                                       (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Target State And Status Type 29 Subtype 0")
                                      };
            }

            return masks;
        }
        /// <summary>
        /// Under RTCA_ORIG, returns an empty group, and the Type 15 masks come from
        /// SquitterDF17AMask instead. Otherwise it returns the even and odd Type 15
        /// airborne-position masks.
        /// </summary>
        public static UInt32[] SquitterDF17TMask()
        {
            UInt32[] masks;

            if (RTCA_ORIG)
            {
                masks = new UInt32[] { };
            }
            else
            {
                masks = new UInt32[] { (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 15 (Even)"),
                                          (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 15 (Odd)")
                                        };
            }
            return masks;
        }
        /// <summary>
        /// Under RTCA_ORIG, returns eight surface-position masks, types 5 to 8, odd and even.
        /// Otherwise it returns only types 5 and 6, and types 7 and 8 move into SquitterDF17AMask.
        /// </summary>
        public static UInt32[] SquitterDF17SMask()
        {
           UInt32[] masks;

           if (RTCA_ORIG)
            {
                masks = new UInt32[]{(UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 5 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 6 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 5 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 6 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 7 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 8 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 7 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 8 (Even)")
                                        };
            }
            else
            {
                masks = new UInt32[]{(UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 5 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 6 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 5 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 6 (Even)")
                                       };
            }

            return masks;
        }
        /// <summary>
        /// Under RTCA_ORIG, returns the two velocity-over-ground and two airspeed-and-heading
        /// masks. Otherwise it returns an empty group, and those four names appear in
        /// SquitterDF17OMask.
        /// </summary>
        public static UInt32[] SquitterDF17VMask()
        {
            UInt32[] masks;

           if (RTCA_ORIG)
            {
                 masks = new UInt32[] { (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Velocity Over Ground Subtype 1"),
                                          (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Velocity Over Ground Subtype 2"),
                                          (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airspeed and Heading Subtype 3"),
                                          (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airspeed and Heading Subtype 4")
                                        };
           }
           else
           {
               masks = new UInt32[] { };
           }

          return masks;
        }
        /// <summary>
        /// Under RTCA_ORIG, returns 28 IDs: airborne positions of types 9 to 18 and 20 to 22, even
        /// then odd, plus the two no-position masks. Otherwise it returns 16 IDs: types 9 to 14,
        /// even then odd, plus surface-position types 7 and 8.
        /// </summary>
        public static UInt32[] SquitterDF17AMask()
        {
            UInt32[] masks;

            if (RTCA_ORIG)
            {
               masks = new UInt32[]{(UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 9 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 10 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 11 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 12 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 13 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 14 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 15 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 16 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 17 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 18 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 20 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 21 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 22 (Even)"),

                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 9 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 10 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 11 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 12 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 13 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 14 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 15 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 16 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 17 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 18 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 20 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 21 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 22 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - No Position Information (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - No Position Information (Odd)")
                                        };
            }
            else
            {
                masks = new UInt32[]{(UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 9 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 10 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 11 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 12 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 13 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 14 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 9 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 10 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 11 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 12 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 13 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 14 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 7 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 8 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 7 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Surface Position Type 8 (Even)")
                                        };
            }

            return masks;
        }
        /// <summary>
        /// Under RTCA_ORIG, returns only the two emergency-status masks. Otherwise it returns 20
        /// IDs: those two, airborne positions of types 16 to 18 and 20 to 22 (even, then odd), the
        /// two no-position masks and the four velocity masks that SquitterDF17AMask and
        /// SquitterDF17VMask carry in the other mode.
        /// </summary>
        public static UInt32[] SquitterDF17OMask()
        {
            UInt32[] masks;

            if (RTCA_ORIG)
            {
                masks = new UInt32[] { (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Aircraft Status Emergency " +
                                                                        "Priority Status"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Aircraft Status Emergency " +
                                                                        "Priority Status Version 2")
                                        };
            }
            else
            {
                 masks = new UInt32[]{(UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Aircraft Status Emergency " +
                                                                        "Priority Status"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Aircraft Status Emergency " +
                                                                        "Priority Status Version 2"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 16 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 17 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 18 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 20 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 21 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 22 (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 16 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 17 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 18 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 20 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 21 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airborne Position Type 22 (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - No Position Information (Even)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - No Position Information (Odd)"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Velocity Over Ground Subtype 1"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Velocity Over Ground Subtype 2"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airspeed and Heading Subtype 3"),
                                        (UInt32)frmTMain.myContainer.GetMaskIDbyMaskName("Extended Squitter - Airspeed and Heading Subtype 4")
                                        };
            }

            return masks;
        }
    }
}
