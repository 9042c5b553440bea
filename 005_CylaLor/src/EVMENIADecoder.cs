/*
 * Decodes 7-byte extended squitter payloads into values held on the instance: aircraft
 * identification, velocity, airborne position and altitude, surface position with movement and
 * track, and a version number. Each public Decode*Squitter method reads the type code from the top
 * five bits of byte 0 and overwrites the fields behind the read-only properties. Position decoding
 * keeps state across calls. Each position message stores its two 17-bit CPR codes as the even or
 * odd frame, chosen by the CPR bit. Only after both frames have arrived does a global decode run,
 * and it reports the frame just received. Surface decoding needs OwnLatitude and OwnLongitude to
 * be set first, and movement decoding reads DO260Version, which DecodeAOASquitter sets.
 */
using System;

namespace CylaLor
{
    public class EVMENIADecoder
    {
        /// <summary>
        /// Low three bits of byte 0 of an identification message. Only DecodeIdentificationSquitter
        /// and Initialize write it.
        /// </summary>
        private Byte category;
        public Byte DO260Version { get { return do260_version; } set { do260_version = value; } }
        /// <summary>
        /// Chooses the movement table in DecodeMovement. The values 0 and 1 use one table, and any
        /// other value uses the second.
        /// </summary>
        private Byte do260_version;
        /// <summary>
        /// Top five bits of byte 0. Every Decode*Squitter method overwrites it, including on
        /// subtypes that otherwise change nothing.
        /// </summary>
        private Byte formattypecode;
        public Byte FormatTypeCode { get { return formattypecode; } }
        private Double velocity;
        private Double heading;
        private Double latitude;
        private Double longitude;
        private Double altitude;
        /// <summary>
        /// Results of the most recent global decode for each parity. The position methods copy one
        /// pair of these into latitude and longitude.
        /// </summary>
        private Double even_latitude;
        private Double even_longitude;
        private Double odd_latitude;
        private Double odd_longitude;
        /// <summary>
        /// Eight characters that start as spaces (32). Initialize does not reset them, so they keep
        /// the last decoded callsign.
        /// </summary>
        private Byte[] ident = { 32, 32, 32, 32, 32, 32, 32, 32 };
        /// <summary>
        /// Reference position used only by DecodeSurfaceLatLong to resolve its 90-degree
        /// ambiguities. Initialize sets it to 0, which selects the no-shift branches.
        /// </summary>
        private Double own_lat;
        private Double own_lng;
        private Double own_altitude;
        private Double movement;
        private Double track;
        /// <summary>
        /// CPR parity of the most recent position message: 0 for an even frame, 1 for an odd frame.
        /// </summary>
        private int cpr;

        /// <summary>
        /// Raw 17-bit CPR codes, 0..131071. The airborne and surface paths share them.
        /// </summary>
        private UInt32 odd_latitude_code;
        private UInt32 odd_longitude_code;
        private UInt32 even_latitude_code;
        private UInt32 even_longitude_code;
        /// <summary>
        /// Milliseconds since UTC midnight when each frame was stored. Only the airborne path sets
        /// them.
        /// </summary>
        private UInt32 odd_time;
        private UInt32 even_time;

        /// <summary>
        /// Become true when a frame of that parity arrives. Only Initialize clears them, so after
        /// the first pair every later position message can trigger a decode.
        /// </summary>
        private bool odd_latlng;
        private bool even_latlng;
        private bool headingvalid;
        private bool movementvalid;
        private bool altitudeavailable;
        private bool velocityvalid;

        //function return value

        public Byte[] Ident { get { return ident; } }
        public Byte Category { get { return category; } }
        public Double Velocity { get { return velocity; } }
        public bool VelocityValid { get { return velocityvalid; } }
        public Double Heading { get { return heading; } }
        public Double Latitude { get { return latitude; } set { latitude = value; } }
        public Double Longitude { get { return longitude; } set { longitude = value; } }
        public Double Altitude { get { return altitude; } }
        public Double OwnLatitude { get { return own_lat; } set { own_lat = value; } }
        public Double OwnLongitude { get { return own_lng; } set { own_lng = value; } }
        public Double OwnAltitude { get { return own_altitude; } set { own_altitude = value; } }
        public Double Movement { get { return movement; } set { movement = value; } }
        public Double Track { get { return track; } set { track = value; } }
        public bool MovementValid { get { return movementvalid; } }
        public bool HeadingValid { get { return headingvalid; } }
        public bool AltitudeAvailable { get { return altitudeavailable; } }

        /// <summary>
        /// Resets decoded values, CPR codes, timestamps and validity flags so that even/odd pairing
        /// starts over. ident and own_altitude keep their values.
        /// </summary>
        public void Initialize()
        {
            category = 0;
            formattypecode = 0;
            do260_version = 0;
            velocity = 0.0f;
            heading = 0.0f;
            latitude = 0.0f;
            longitude = 0.0f;
            altitude = 0.0f;
            even_latitude = 0.0f;
            even_longitude = 0.0f;
            odd_latitude = 0.0f;
            odd_longitude = 0.0f;
            own_lat = 0.0f;
            own_lng = 0.0f;
            movement = 0.0f;
            track = 0.0f;

            cpr = 0;

            odd_latitude_code = 0;
            odd_longitude_code = 0;
            even_latitude_code = 0;
            even_longitude_code = 0;
            odd_time = 0;
            even_time = 0;

            odd_latlng = false;
            even_latlng = false;
            headingvalid = false;
            movementvalid = false;
            altitudeavailable = false;
            velocityvalid = false;
        }

        /// <summary>
        /// Unpacks eight 6-bit characters from bytes 1..6 (48 bits) into ident, in order. The input
        /// must hold at least 7 bytes.
        /// </summary>
        public void DecodeIdentificationSquitter(Byte[] input)
        {
            formattypecode = (Byte)((input[0] & 0xF8) >> 3);
            category = (Byte)(input[0] & 0x7);

            // Character 0 is bits 7..2 of byte 1. The following characters straddle byte
            // boundaries, each taking the leftover low bits of one byte and the high bits of the
            // next.
            Byte temp = (Byte)((input[1] & 0xFC) >> 2);
            // The test is true exactly when the 6-bit value is below 0x20. Such values get 0x40
            // added, so 0x01 becomes 0x41 'A' and 0x1A becomes 0x5A 'Z'. Values 0x20..0x3F are
            // already ASCII space, digits and punctuation, so 0x30 stays '0'.
            if (((temp & 0x30) == 0) || ((temp & 0x30) == 0x10))
            {
                ident[0] = (Byte)(temp | 0x40);
            }
            else
            {
                ident[0] = temp;
            }

            // Low two bits of byte 1 become bits 5..4, and the top nibble of byte 2 becomes bits
            // 3..0.
            temp = (Byte)(((input[1] & 0x03) << 4) | ((input[2] & 0xF0) >> 4));
            if (((temp & 0x30) == 0) || ((temp & 0x30) == 0x10))
            {
                ident[1] = (Byte)(temp | 0x40);
            }
            else
            {
                ident[1] = temp;
            }
            temp = (Byte)(((input[2] & 0x0F) << 2) | ((input[3] & 0xC0) >> 6));
            if (((temp & 0x30) == 0) || ((temp & 0x30) == 0x10))
            {
                ident[2] = (Byte)(temp | 0x40);
            }
            else
            {
                ident[2] = temp;
            }
            temp = (Byte)((input[3] & 0x3F));
            if (((temp & 0x30) == 0) || ((temp & 0x30) == 0x10))
            {
                ident[3] = (Byte)(temp | 0x40);
            }
            else
            {
                ident[3] = temp;
            }

            // Characters 4..7 repeat the three-byte pattern of characters 0..3 on bytes 4..6.
            temp = (Byte)((input[4] & 0xFC) >> 2);
            if (((temp & 0x30) == 0) || ((temp & 0x30) == 0x10))
            {
                ident[4] = (Byte)(temp | 0x40);
            }
            else
            {
                ident[4] = temp;
            }
            temp = (Byte)(((input[4] & 0x03) << 4) | ((input[5] & 0xF0) >> 4));
            if (((temp & 0x30) == 0) || ((temp & 0x30) == 0x10))
            {
                ident[5] = (Byte)(temp | 0x40);
            }
            else
            {
                ident[5] = temp;
            }
            temp = (Byte)(((input[5] & 0x0F) << 2) | ((input[6] & 0xC0) >> 6));
            if (((temp & 0x30) == 0) || ((temp & 0x30) == 0x10))
            {
                ident[6] = (Byte)(temp | 0x40);
            }
            else
            {
                ident[6] = temp;
            }
            temp = (Byte)((input[6] & 0x3F));
            if (((temp & 0x30) == 0) || ((temp & 0x30) == 0x10))
            {
                ident[7] = (Byte)(temp | 0x40);
            }
            else
            {
                ident[7] = temp;
            }
        }

        /// <summary>
        /// Subtype is the low three bits of byte 0. Subtypes 1 and 2 give signed north/south and
        /// east/west components, and subtypes 3 and 4 give a heading plus a single speed. Any other
        /// subtype leaves velocity, heading and their flags unchanged.
        /// </summary>
        public void DecodeVelocitySquitter(Byte[] input)
        {
            Double temp;
            Double NSVel, EWVel;
            bool NSVelValid = false;
            bool EWVelValid = false;

            formattypecode = (Byte)((input[0] & 0xF8) >> 3);

            Byte SubType = ((Byte)(input[0] & 0x7));

            switch (SubType)
            {
                case 1:
                case 2:
                    // 10-bit north/south magnitude from the low two bits of byte 1 and all of byte
                    // 2, 0..1023. Zero means no data.
                    temp = (UInt32)(((input[1] & 0x03) << 8) + input[2]);
                    if (temp != 0)
                    {
                        // Raw value n encodes n-1. Bit 0x04 of byte 1 negates it, and subtype 2
                        // scales by 4. For example, a raw value of 101 with the sign bit set gives
                        // -100, or -400 under subtype 2.
                        temp--;
                        NSVelValid = true;
                        if ((input[1] & 0x04) == 0x04)
                        {
                            temp = temp * -1;
                        }
                        if (SubType == 2)
                        {
                            temp *= 4;
                        }
                    }
                    else
                    {
                        temp = 0;
                        NSVelValid = false;
                    }
                    NSVel = temp;

                    // 10-bit east/west magnitude from the low seven bits of byte 3 and the top
                    // three bits of byte 4. Its sign is bit 0x80 of byte 3.
                    temp = (UInt32)(((input[3] & 0x7F) << 3) + ((input[4] & 0xE0) >> 5));
                    if (temp != 0)
                    {
                        temp--;
                        EWVelValid = true;
                        if ((input[3] & 0x80) == 0x80)
                        {
                            temp = temp * -1;
                        }
                        if (SubType == 2)
                        {
                            temp *= 4;
                        }
                    }
                    else
                    {
                        EWVelValid = false;
                        temp = 0;
                    }
                    EWVel = temp;

                    // Velocity and heading count as valid only when both components are present.
                    // If either is missing, both values and both flags are cleared.
                    if (NSVelValid)
                    {
                        if (EWVelValid)
                        {
                            velocity = Math.Sqrt(Math.Pow(EWVel, 2) + Math.Pow(NSVel, 2));
                            // Atan2(NS, EW) gives the angle from the east axis toward north in the
                            // range -180..180. For example, EW = 100 and NS = -100 give a velocity
                            // of about 141.42 and a heading of -45.
                            heading = (double)Math.Atan2(NSVel, EWVel) * 180.0 / Math.PI;
                            velocityvalid = true;
                            headingvalid = true;
                        }
                        else
                        {
                            velocity = 0.0;
                            heading = 0.0;
                            velocityvalid = false;
                            headingvalid = false;
                        }
                    }
                    else
                    {
                        velocity = 0.0;
                        heading = 0.0;
                        velocityvalid = false;
                        headingvalid = false;
                    }
                    break;
                case 3:
                case 4:
                    // Bit 0x04 of byte 1 is the heading-valid status flag, separate from the
                    // 10-bit value read below.
                    if ((input[1] & 0x04) == 0x04)
                    {
                        // 10-bit heading scaled by 360/1024, so a raw value of 256 gives 90
                        // degrees.
                        temp = (UInt32)(((input[1] & 0x03) << 8) + input[2]);
                        heading = temp * 90.0 / 256.0;
                        headingvalid = true;
                    }
                    else
                    {
                        heading = 0.0;
                        headingvalid = false;
                    }

                    // Same field and n-1 rule as the east/west component, with no sign. Subtype 4
                    // multiplies by 4, so a raw value of 51 gives 50, or 200 under subtype 4.
                    temp = (UInt32)(((input[3] & 0x7F) << 3) + ((input[4] & 0xE0) >> 5));
                    if (temp != 0)
                    {
                        temp--;
                        if (SubType == 4)
                        {
                            temp *= 4;
                        }
                        velocity = temp;
                        velocityvalid = true;
                    }
                    else
                    {
                        velocityvalid = false;
                        velocity = 0.0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Milliseconds since the current UTC midnight, 0..86,399,999. Only the airborne pairing
        /// window uses it.
        /// </summary>
        private UInt32 GetUTCMSFromMidnight()
        {
            return (UInt32)DateTime.UtcNow.TimeOfDay.TotalMilliseconds;
        }

        /// <summary>
        /// Converts a 12-bit Q=0 altitude code in Gray form. C1 is the 100-foot part, C2 is an
        /// 8-bit Gray number in 500-foot steps, and the parity of C2 decides whether the 100-foot
        /// sequence runs forward or reversed.
        /// </summary>
        private double ConvertQBitZeroToAltitude(UInt16 code)
        {
            // Code bits 0x800, 0x200 and 0x080 become bits 2, 1 and 0 of C1, giving 0..7.
            UInt16 C1 = (UInt16)(((code & 0x0800) >> 9) + ((code & 0x0200) >> 8) + ((code & 0x0080) >> 7));
            // Eight scattered code bits are gathered into C2, with bit 7 from 0x04, bit 6 from
            // 0x01, bit 5 from 0x400, bit 4 from 0x100, bit 3 from 0x40, bit 2 from 0x20, bit 1
            // from 0x08 and bit 0 from 0x02.
            UInt16 C2 = (UInt16)((((code & 0x0400) >> 2) + ((code & 0x0100) >> 1) + (code & 0x40) +
                                    (code & 0x20) + ((code & 0x08) << 1) + ((code & 0x02) << 2) +
                                    ((code & 0x04) << 8) + ((code & 0x01) << 9)) >> 3);
            // Gray-to-binary conversion starts with the top bit, which is the same in both forms.
            UInt16 C4 = (UInt16)(C2 & 0x80);
            int i;
            UInt16 trans;
            UInt16 Ones;
            UInt16[] A = { 0, 400 };
            UInt16[] B = { 100, 300 };
            UInt16[] C = { 200, 200 };
            UInt16[] D = { 300, 100 };
            UInt16[] E = { 400, 0 };
            double alt = 0.0f;

            // Each lower binary bit is the binary bit above it XOR the Gray bit at that position.
            // The shift reads C4 >> (i + 1) because + binds tighter than >>. For example, Gray
            // 00000011 becomes binary 2.
            for (i = 6; i >= 0; i--)
            {
                C4 = (UInt16)(C4 | ((((C4 >> i + 1) & 1) ^ ((C2 >> i) & 1)) << i));
            }

            // Counts the set bits of the Gray value. Odd parity selects column 1 of the tables,
            // which reverses the 100-foot order.
            for (i = 0, Ones = 0; i < 8; i++)
            {
                if (((C2 >> i) & 1) == 1)
                {
                    Ones++;
                }
            }

            trans = (UInt16)(Ones & 1);

            // C1 values 0, 5 and 7 add nothing. For example, C1 = 1 with even parity adds A[0] =
            // 0.
            switch (C1)
            {
                case 1: alt = A[trans]; break;
                case 2: alt = C[trans]; break;
                case 3: alt = B[trans]; break;
                case 4: alt = E[trans]; break;
                case 5: alt = 0.0; break;
                case 6: alt = D[trans]; break;
                case 7: alt = 0.0; break;
            }

            // Continuing the example of Gray 00000011, C1 = 1 with even parity gives 0 + 2*500 -
            // 1200 = -200.
            alt += C4 * 500 - 1200;

            return alt;
        }

        /// <summary>
        /// A code of 0 means no altitude and clears altitudeavailable. Any other code sets the flag
        /// and is decoded as either 25-unit steps (Q bit 0x10 set) or the Gray form.
        /// </summary>
        private double DecodedAltitude(UInt16 value)
        {
            Double tempAlt;
            if (value != 0)
            {
                UInt16 qBit = (UInt16)((value & 0x10) >> 4);
                if (qBit == 1)
                {
                    // Removes the Q bit and closes the gap, giving an 11-bit N, so the result is
                    // N*25 - 1000. For example, code 0x830 gives N = 0x410 = 1040 and an altitude
                    // of 25000.
                    value = (UInt16)(((value & 0x0FE0) >> 1) | (value & 0x0F));
                    tempAlt = value * 25 - 1000;
                }
                else
                {
                    tempAlt = ConvertQBitZeroToAltitude(value);
                }
                altitudeavailable = true;
            }
            else
            {
                tempAlt = 0.0;
                altitudeavailable = false;
            }
            return tempAlt;
        }

        /// <summary>
        /// Global CPR decode of the stored even and odd codes into both frames' positions. rlat1
        /// and rlon1 hold the even codes, and rlat0 and rlon0 hold the odd ones. It returns false
        /// and writes nothing when the two latitudes fall in different longitude-zone counts.
        /// </summary>
        private bool DecodeAirborneLatLong()
        {
            UInt32 Nz = 15;
            double dlati, dlatj;
            double rlat0, rlat1, rlati, rlatj, rlon0, rlon1, rloni, rloni1;
            UInt32 NLi, NLi1;
            UInt32 NLio, NLi1o;
            bool NLValid = false;
            double Dloni, Dlonj;
            long Zj;
            Int32 Ni, Nj;

            // With Nz = 15, even latitude zones are 360/60 = 6 degrees wide and odd zones are
            // 360/59 (about 6.1017) degrees.
            dlati = (double)360.0 / (4.0 * Nz);
            dlatj = (double)360.0 / ((4.0 * Nz) - 1.0);

            rlat1 = even_latitude_code;
            rlat0 = odd_latitude_code;
            rlon1 = even_longitude_code;
            rlon0 = odd_longitude_code;
            // Latitude zone index, rounded to the nearest integer by adding 0.5 and taking the
            // floor.
            Zj = (long)Math.Floor((((59.0 * rlat1) - (60.0 * rlat0)) / Math.Pow(2, 17)) + 0.5);
            // Zone plus fraction. For example, Zj = 8 and an even code of 65536 give 6*(8 + 0.5) =
            // 51 degrees. C# % keeps the sign of Zj, and values at or beyond ±270 are folded by
            // 360.
            rlati = (dlati * ((Zj % 60) + (rlat1 / Math.Pow(2.0, 17))));
            if (rlati >= 270.0) { rlati -= 360.0; }
            else if (rlati <= -270.0) { rlati += 360.0; }
            rlatj = (dlatj * ((Zj % 59) + (rlat0 / Math.Pow(2.0, 17))));
            if (rlatj >= 270.0) { rlatj -= 360.0; }
            else if (rlatj <= -270.0) { rlatj += 360.0; }

            // Number of longitude zones at each latitude, truncated to an integer by the cast.
            NLi = (UInt32)(2.0 * Math.PI /
                           Math.Acos(1.0 -
                            (1.0 - Math.Cos((Math.PI / (2.0 * Nz)))) /
                            Math.Pow(Math.Cos((Math.PI * rlati / 180.0)), 2)));
            NLi1 = (UInt32)(2.0 * Math.PI /
                           Math.Acos(1.0 -
                            (1.0 - Math.Cos((Math.PI / (2.0 * Nz)))) /
                            Math.Pow(Math.Cos((Math.PI * rlatj / 180.0)), 2)));
            // Requiring equal zone counts also makes Ni and Nj equal below.
            if ((NLi == NLi1)) { NLValid = true; }
            if (!NLValid) { return false; }
            // Clamps the divisors to at least 1 so that the zone widths and modulos avoid division
            // by zero. The odd frame uses one zone fewer.
            if (((Int32)NLi < 1)) { NLio = 1; } else { NLio = NLi; }
            if (((Int32)(NLi1 - 1) < 1)) { NLi1o = 1; } else { NLi1o = NLi1 - 1; }
            Dloni = (double)(360.0 / NLio);
            Dlonj = (double)(360.0 / NLi1o);
            // Longitude zone index from both longitude codes, rounded the same way as Zj.
            Ni = (Int32)Math.Floor((((rlon1 * (NLi - 1.0)) - (rlon0 * NLi)) /
                            (Math.Pow(2, 17)) + 0.5));
            Nj = (Int32)Math.Floor((((rlon1 * (NLi1 - 1.0)) - (rlon0 * NLi1)) /
                            (Math.Pow(2, 17)) + 0.5));
            // Zone width times (zone + fraction). The even frame uses NL zones and the odd frame
            // uses NL-1 zones.
            rloni = Dloni * (Ni % (int)(NLio) + (rlon1 / Math.Pow(2, 17)));
            rloni1 = Dlonj * (Nj % (int)(NLi1o) + (rlon0 / Math.Pow(2, 17)));
            // Brings each longitude into the range -180..180 by a single 360-degree shift.
            if ((rloni >= (double)180.0))
            {
                rloni -= 360.0;
            }
            else if ((rloni < -180.0))
            {
                rloni += 360.0;
            }
            if ((rloni1 >= (double)180.0))
            {
                rloni1 -= 360.0;
            }
            else if ((rloni1 < -180.0))
            {
                rloni1 += 360.0;
            }

            even_latitude = rlati;
            even_longitude = rloni;
            odd_latitude = rlatj;
            odd_longitude = rloni1;

            return true;
        }

        /// <summary>
        /// Decodes altitude on every call, then stores the CPR codes by parity with a timestamp.
        /// Latitude and Longitude change only when both parities are present, they are less than 10
        /// seconds apart, and the global decode succeeds. Otherwise they keep their previous
        /// values.
        /// </summary>
        public void DecodeAirbornePositionSquitter(Byte[] input)
        {
            UInt16 AltitudeCode;
            UInt32 align_even_lat;
            UInt32 align_even_lon;
            bool decode_result;

            formattypecode = (Byte)((input[0] & 0xF8) >> 3);

            // 12-bit altitude code from byte 1 and the top nibble of byte 2.
            AltitudeCode = (UInt16)((input[1] << 4) | ((input[2] & 0xF0) >> 4));
            altitude = DecodedAltitude(AltitudeCode);

            // Bit 0x04 of byte 2 gives the frame parity.
            cpr = ((input[2] & 0x04) >> 2) & 0x01;

            // 17-bit latitude from the low two bits of byte 2, byte 3 and the top seven bits of
            // byte 4. 17-bit longitude from bit 0 of byte 4, byte 5 and byte 6. Despite the names,
            // these hold the codes of either parity.
            align_even_lat = (UInt32)((input[2] & 0x03) << 15) | (UInt32)(input[3] << 7) | (UInt32)((input[4] & 0xFE) >> 1);
            align_even_lon = (UInt32)((input[4] & 0x01) << 16) | (UInt32)(input[5] << 8) | input[6];

            if (cpr == 0)
            {
                even_latlng = true;
                even_latitude_code = align_even_lat;
                even_longitude_code = align_even_lon;
                even_time = GetUTCMSFromMidnight();
            }
            else
            {
                odd_latlng = true;
                odd_latitude_code = align_even_lat;
                odd_longitude_code = align_even_lon;
                odd_time = GetUTCMSFromMidnight();
            }

            if (even_latlng && odd_latlng)
            {
                // The cast to long makes the subtraction signed, so Math.Abs sees the true gap
                // rather than a wrapped UInt32.
                if (Math.Abs(odd_time - (long)even_time) < 10000)
                {
                    decode_result = DecodeAirborneLatLong();
                    if (decode_result)
                    {
                        // Reports the position of the frame that just arrived, so the output
                        // follows the newest message.
                        if (cpr == 0)
                        {
                            latitude = even_latitude;
                            longitude = even_longitude;
                        }
                        else
                        {
                            latitude = odd_latitude;
                            longitude = odd_longitude;
                        }
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Surface variant of the global decode. Zones are a quarter of the airborne size, so
        /// latitude and longitude come out ambiguous by 90 degrees and are resolved against own_lat
        /// and own_lng. It does not check that the zone counts match and always writes all four
        /// results.
        /// </summary>
        private void DecodeSurfaceLatLong()
        {
            UInt32 Nz = 15;
            Double dlati, dlatj;
            Double rlat0, rlat1, rlati, rlatj, rlon0, rlon1, rloni, rloni1;
            UInt32 NLi, NLi1;
            UInt32 NLio, NLi1o;
            long Zj;
            Int32 Ni, Nj;

            // Quarter-size zones: 1.5 degrees for the even frame and about 1.5254 degrees for the
            // odd frame.
            dlati = 360.0 / (4.0 * Nz) / 4.0;
            dlatj = 360.0 / ((4.0 * Nz) - 1) / 4.0;

            rlat1 = even_latitude_code;
            rlat0 = odd_latitude_code;
            rlon1 = even_longitude_code;
            rlon0 = odd_longitude_code;
            Zj = (long)Math.Floor((((59.0 * rlat1) - (60.0 * rlat0)) / Math.Pow(2, 17)) + 0.5);
            rlati = (dlati * ((Zj % 60) + (rlat1 / Math.Pow(2.0, 17))));
            rlatj = (dlatj * ((Zj % 59) + (rlat0 / Math.Pow(2.0, 17))));
            // Moves each latitude into the hemisphere of own_lat. For example, a result of 40 with
            // own_lat = -30 becomes -50. When own_lat is exactly 0, neither latitude is changed.
            if (own_lat < 0)
            {
                if (rlati >= 0)
                {
                    rlati -= 90;
                }
            }
            else if (own_lat > 0)
            {
                if (rlati < 0)
                {
                    rlati += 90;
                }
            }
            if (own_lat < 0)
            {
                if (rlatj >= 0)
                {
                    rlatj -= 90;
                }
            }
            else if (own_lat > 0)
            {
                if (rlatj < 0)
                {
                    rlatj += 90;
                }
            }

            NLi = (UInt32)(2.0 * Math.PI /
                           Math.Acos(1.0 -
                            (1.0 - Math.Cos((Math.PI / (2.0 * Nz)))) /
                            Math.Pow(Math.Cos((Math.PI * rlati / 180.0)), 2.0)));
            NLi1 = (UInt32)(2.0 * Math.PI /
                           Math.Acos(1.0 -
                            (1.0 - Math.Cos((Math.PI / (2.0 * Nz)))) /
                            Math.Pow(Math.Cos((Math.PI * rlatj / 180.0)), 2.0)));

            // Same clamping as the airborne decode, keeping divisors at least 1.
            if (((Int32)NLi < 1)) { NLio = 1; } else { NLio = NLi; }
            if (((Int32)(NLi1 - 1) < 1)) { NLi1o = 1; } else { NLi1o = NLi1 - 1; }

            Nj = (Int32)Math.Floor((((rlon1 * (NLi1 - 1.0)) - (rlon0 * NLi1)) /
                            (Math.Pow(2, 17)) + 0.5));
            Ni = (Int32)Math.Floor((((rlon1 * (NLi - 1.0)) - (rlon0 * NLi)) /
                            (Math.Pow(2, 17)) + 0.5));
            // Longitude zones span 90/NL degrees, so the raw result covers a single 90-degree
            // quadrant.
            rloni = (90.0 / NLio) * ((Ni % NLio) + (rlon1 / Math.Pow(2, 17)));
            rloni1 = (90.0 / (NLi1o)) * ((Nj % (NLi1o)) + (rlon0 / Math.Pow(2, 17)));

            // Picks the quadrant from own_lng and the sign of the even result, and applies the
            // same shift to the odd longitude. For example, 30 with own_lng = 120 becomes 120, and
            // 30 with own_lng = -100 becomes -150. own_lng in 0..90, or outside -180..180, falls
            // to the last branch.
            if (own_lng >= 90 && own_lng < 180)
            {
                if (rloni < 0)
                {
                    rloni += 180;
                    rloni1 += 180;
                }
                else
                {
                    rloni += 90;
                    rloni1 += 90;
                }
            }
            else if ((own_lng >= -90 && own_lng < 0))
            {
                if (rloni > 0)
                {
                    rloni -= 90;
                    rloni1 -= 90;
                }
            }
            else if (own_lng >= -180 && own_lng < -90)
            {
                if (rloni < 0)
                {
                    rloni += -90;
                    rloni1 += -90;
                }
                else
                {
                    rloni -= 180;
                    rloni1 -= 180;
                }
            }
            else
            {
                if (rloni < 0)
                {
                    rloni += 90;
                    rloni1 += 90;
                }
            }

            even_latitude = rlati;
            even_longitude = rloni;
            odd_latitude = rlatj;
            odd_longitude = rloni1;
        }

        /// <summary>
        /// Maps the 7-bit movement code to a value and sets movementvalid. Every code 0..127 lands
        /// in exactly one branch of either table, so the flag is always updated. Codes flagged
        /// invalid return small marker numbers, so callers should check MovementValid before using
        /// Movement.
        /// </summary>
        private double DecodeMovement(Byte[] input)
        {
            // Low three bits of byte 0 followed by the top nibble of byte 1.
            UInt32 extMov = (UInt32)((input[0] & 0x7) << 4) | (UInt32)((input[1] & 0xF0) >> 4);
            Double tempMvt = 0.0f;
            switch (do260_version)
            {
                case 0:
                case 1:
                    if (extMov == 0)
                    {
                        tempMvt = 0.0f;
                        movementvalid = false;
                    }
                    else if (extMov == 1)
                    {
                        tempMvt = 1.0f;
                        movementvalid = false;
                    }
                    else if (extMov == 124)
                    {
                        tempMvt = 2.0f;
                        movementvalid = false;
                    }
                    else if (extMov == 125)
                    {
                        tempMvt = 3.0f;
                        movementvalid = false;
                    }
                    else if (extMov == 126)
                    {
                        tempMvt = 4.0f;
                        movementvalid = false;
                    }
                    else if (extMov == 127)
                    {
                        tempMvt = 5.0f;
                        movementvalid = false;
                    }
                    else if (extMov >= 2 && extMov <= 8)
                    {
                        // Steps of 0.125 starting at 0.125, so code 5 gives 0.5. Later bands step
                        // by 0.25, 0.5, 1, 2 and 5, ending at 170 for code 123.
                        tempMvt = (extMov - 2) * 0.125f + 0.125f;
                        movementvalid = true;
                    }
                    else if (extMov >= 9 && extMov <= 12)
                    {
                        tempMvt = (extMov - 9) * 0.25f + 1;
                        movementvalid = true;
                    }
                    else if (extMov >= 13 && extMov <= 38)
                    {
                        tempMvt = (extMov - 13) * 0.5f + 2;
                        movementvalid = true;
                    }
                    else if (extMov >= 39 && extMov <= 93)
                    {
                        tempMvt = (extMov - 39) * 1 + 15;
                        movementvalid = true;
                    }
                    else if (extMov >= 94 && extMov <= 108)
                    {
                        tempMvt = (extMov - 94) * 2 + 70;
                        movementvalid = true;
                    }
                    else if (extMov >= 109 && extMov <= 123)
                    {
                        tempMvt = (extMov - 109) * 5 + 100;
                        movementvalid = true;
                    }
                    break;

                // Second table for any version other than 0 or 1. Code 2 is also a marker here,
                // and each band starts slightly higher, so code 123 gives 175.
                default:
                    if (extMov == 0)
                    {
                        tempMvt = 0.0f;
                        movementvalid = false;
                    }
                    else if (extMov == 1)
                    {
                        tempMvt = 1.0f;
                        movementvalid = false;
                    }
                    else if (extMov == 2)
                    {
                        tempMvt = 2.0f;
                        movementvalid = false;
                    }
                    else if (extMov == 124)
                    {
                        tempMvt = 3.0f;
                        movementvalid = false;
                    }
                    else if (extMov == 125)
                    {
                        tempMvt = 4.0f;
                        movementvalid = false;
                    }
                    else if (extMov == 126)
                    {
                        tempMvt = 5.0f;
                        movementvalid = false;
                    }
                    else if (extMov == 127)
                    {
                        tempMvt = 6.0f;
                        movementvalid = false;
                    }
                    else if (extMov >= 3 && extMov <= 8)
                    {
                        // Code 3 gives 0.2708333, and code 8 gives 5*0.1458333 + 0.2708333, or
                        // about 1.0.
                        tempMvt = (extMov - 3) * 0.1458333 + 0.2708333;
                        movementvalid = true;
                    }
                    else if (extMov >= 9 && extMov <= 12)
                    {
                        tempMvt = (extMov - 9) * 0.25f + 1.25f;
                        movementvalid = true;
                    }
                    else if (extMov >= 13 && extMov <= 38)
                    {
                        tempMvt = (extMov - 13) * 0.5f + 2.5f;
                        movementvalid = true;
                    }
                    else if (extMov >= 39 && extMov <= 93)
                    {
                        tempMvt = (extMov - 39) * 1 + 16;
                        movementvalid = true;
                    }
                    else if (extMov >= 94 && extMov <= 108)
                    {
                        tempMvt = (extMov - 94) * 2 + 72;
                        movementvalid = true;
                    }
                    else if (extMov >= 109 && extMov <= 123)
                    {
                        tempMvt = (extMov - 109) * 5 + 105;
                        movementvalid = true;
                    }
                    break;
            }
            return tempMvt;
        }

        /// <summary>
        /// Status bit 0x08 of byte 1 gates the track. The local track hides the field of the same
        /// name, which the caller assigns. headingvalid is shared with the velocity decode, so
        /// after a surface message HeadingValid describes Track.
        /// </summary>
        private double DecodeTrack(Byte[] input)
        {
            UInt32 temp;
            double track = 0.0f;

            if ((input[1] & 0x8) == 0)
            {
                headingvalid = false;
                return 0.0f;
            }
            // 7-bit track from the low three bits of byte 1 and the top nibble of byte 2, scaled
            // by 360/128. For example, 32 gives 90 degrees.
            temp = (UInt32)((input[1] & 0x7) << 4) | (UInt32)((input[2] & 0xF0) >> 4);

            track = 2.8125 * temp;
            headingvalid = true;
            return track;
        }

        /// <summary>
        /// Uses the same bit layout as the airborne path but has no altitude, timestamp or time
        /// window, and it shares the same code fields and parity flags. Movement and track are
        /// decoded on every call, whether or not a position was produced.
        /// </summary>
        public void DecodeSurfacePositionSquitter(Byte[] input)
        {
            formattypecode = (Byte)((input[0] & 0xF8) >> 3);
            cpr = ((input[2] & 0x04) >> 2) & 0x01;

            // Stores the codes under the parity given by bit 0x04 of byte 2.
            if (cpr == 0)
            {
                even_latlng = true;
                even_latitude_code = (UInt32)((input[2] & 3) << 15) | (UInt32)(input[3] << 7) | (UInt32)((input[4] & 0xFE) >> 1);
                even_longitude_code = (UInt32)((input[4] & 0x01) << 16) | (UInt32)(input[5] << 8) | input[6];
            }
            else
            {
                odd_latlng = true;
                odd_latitude_code = (UInt32)((input[2] & 3) << 15) | (UInt32)(input[3] << 7) | (UInt32)((input[4] & 0xFE) >> 1);
                odd_longitude_code = (UInt32)((input[4] & 0x01) << 16) | (UInt32)(input[5] << 8) | input[6];
            }

            // Once both parities have been seen, every surface message recomputes the position and
            // reports the frame just received.
            if(odd_latlng && even_latlng)
            {
                DecodeSurfaceLatLong();
                if(cpr == 0)
                {
                    latitude = even_latitude;
                    longitude = even_longitude;
                }
                else
                {
                    latitude = odd_latitude;
                    longitude = odd_longitude;
                }
            }
            // DecodeMovement reads do260_version, so the version message must be decoded first for
            // the matching table to apply.
            movement = DecodeMovement(input);
            track = DecodeTrack(input);

            return;
        }

        /// <summary>
        /// Records only the type code and a version number, which later affects how surface
        /// movement is decoded.
        /// </summary>
        public void DecodeAOASquitter(Byte[] input)
        {
            formattypecode = (Byte)((input[0] & 0xF8) >> 3);
            // Version is the top three bits of byte 5, 0..7.
            do260_version = (Byte)((input[5] & 0xE0) >> 5);
        }
    }
}
