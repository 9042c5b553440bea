/*
 * Converts geographic positions to and from range and bearing from an own position, polar velocity
 * to and from rectangular velocity, and display strings to and from byte codes for TCAS, antenna
 * path, reply location, DO260 and UAT fields. Angles come in as degrees and become radians through
 * 0.0174532925199433. Within 80 degrees of the equator the code uses a flat local offset scaled by
 * Er; nearer a pole it uses a plane centred on that pole. String-to-code methods run independent
 * Contains tests, so the last match wins and no match keeps the default. Table lookups return the
 * index of an exact match, or 0. No method writes a field.
 */
using System;
using System.Collections;

namespace TPGEUtilities
{
    public partial class TPGEUtility
    {
        /// <summary>
        /// Puts the target latitude and longitude, in degrees, into vlat and vlng. The target lies
        /// hor_range from the own point along brg, measured clockwise from north: cos(brg) feeds
        /// the latitude step and sin(brg) the longitude step. hor_range must be in the same unit as
        /// Er and as the polar scale 3455.504118.
        /// </summary>
        public void CalculateLatitudeLongitude(bool slantrng, double hor_range, double brg, double alti, double own_altitude, double own_lat, double own_lon, ref double vlat, ref double vlng)
        {
            double ltg1, ltg2, ltc1, Eph, Eps;
            double R, c;

            // The flat branch divides by cos(ltg1), which shrinks toward zero near a pole. From 80
            // degrees of latitude on, the code projects onto a plane around the nearer pole
            // instead.
            if (Math.Abs(own_lat) < 80.0)
            {
                ltg1 = ltg2ltc(own_lat);
                ltg2 = own_lon * 0.0174532925199433;
                R = Er(own_lat);
                // The northward share of the range, hor_range*cos(brg)/R, is added to own latitude
                // after ltg2ltc. For example, brg 0 moves the whole range north and brg 90 moves
                // none.
                vlat = ltg1 + hor_range * Math.Cos(brg * 0.0174532925199433) / R;
                // vlat is converted back through ltc2ltg here, but the longitude step below still
                // uses ltg1, which is own latitude from ltg2ltc.
                vlat = ltc2ltg(vlat);

                // The eastward share is divided by R*cos(ltg1) to become radians of longitude,
                // added to own longitude in radians, then turned back into degrees. If that
                // quotient is 0.01, vlng grows by about 0.573 degrees.
                vlng = (ltg2 + hor_range * Math.Sin(brg * 0.0174532925199433) / (R * Math.Cos(ltg1))) / 0.0174532925199433;
            }
            else
            {
                if (own_lat > 0)
                {
                    if (own_lat != 90.0)
                    {
                        // R is the own point's distance from the north pole on the polar plane:
                        // colatitude in radians times 3455.504118. For own_lat 85 that is
                        // 5*0.0174533*3455.504 ≈ 301.55.
                        R = (90 - own_lat) * 0.0174532925199433 * 3455.504118;
                        // The own point sits on the plane at angle own_lon and distance R.
                        ltg1 = R * Math.Cos(own_lon * 0.0174532925199433);
                        ltg2 = R * Math.Sin(own_lon * 0.0174532925199433);
                        // Moving along brg means stepping toward angle own_lon - brg + 180 on the
                        // plane. Subtracting the vector at own_lon - brg does exactly that, so brg
                        // 0 heads straight at the pole.
                        Eph = ltg1 - hor_range * Math.Cos((own_lon - (brg)) * 0.0174532925199433);
                        Eps = ltg2 - hor_range * Math.Sin((own_lon - (brg)) * 0.0174532925199433);

                        c = Math.Sqrt(Eph * Eph + Eps * Eps);
                        vlat = 90 - (c / 3455.504118 / 0.0174532925199433);
                        // The target's angle on the plane is taken directly as its longitude.
                        vlng = Math.Atan2(Eps, Eph) / 0.0174532925199433;
                    }
                    else
                    {
                        // At the pole itself every direction points south, so latitude falls by
                        // the scaled range. own_lon acts as the reference direction for brg:
                        // own_lon 0 with brg 0 gives vlng 180.
                        vlat = 90 - (hor_range / 3455.504118 / 0.0174532925199433);
                        vlng = own_lon + 180.0 - brg;
                    }
                }
                else
                {
                    if (own_lat != -90.0)
                    {
                        // R is the distance from the south pole, using 90 + own_lat. For own_lat
                        // -85 and range 0, c equals R and vlat comes back as -85.
                        R = (90.0 + own_lat) * 0.0174532925199433 * 3455.504118;
                        // This plane measures angles in the opposite sense, so the own point is
                        // placed at angle -own_lon.
                        ltc1 = R * Math.Cos(-own_lon * 0.0174532925199433);
                        ltg1 = R * Math.Sin(-own_lon * 0.0174532925199433);
                        ltg2 = ltc1 - hor_range * Math.Cos((own_lon + (180 - brg)) * 0.0174532925199433);
                        Eph = ltg1 + hor_range * Math.Sin((own_lon + (180 - brg)) * 0.0174532925199433);

                        c = Math.Sqrt(ltg2 * ltg2 + Eph * Eph);
                        vlat = -90.0 + (c / 3455.504118 / 0.0174532925199433);
                        // The target's angle on this plane, taken from own angle (-own_lon), is its
                        // longitude east of own_lon.
                        vlng = own_lon + (Math.Atan2(Eph, ltg2) / 0.0174532925199433 + own_lon);
                    }
                    else
                    {
                        // At the south pole every direction is north. Longitude is own_lon + brg,
                        // so own_lon is again the reference direction for brg.
                        vlat = -90.0 + (hor_range / 3455.504118 / 0.0174532925199433);
                        vlng = own_lon + brg;
                    }
                }
            }

            // Folds vlng into [-180, 180] with a single 360 step, so it expects results within one
            // turn of that range. For example, 190 becomes -170 and -185 becomes 175.
            if (vlng > 0.0)
                vlng = vlng <= 180.0 ? vlng : vlng - 360.0;
            else
                vlng = vlng >= -180.0 ? vlng : vlng + 360.0;
        }

        /// <summary>
        /// Inverse of CalculateLatitudeLongitude. It puts into range and brg the distance and the
        /// clockwise bearing in [0, 360) from the own point to lat/lon, using the same units and
        /// the same 80-degree switch.
        /// </summary>
        public void CalculateRangeBrgPosition(byte type_airborne, double lat, double lon, double alti, double own_altitude, double own_lat, double own_lon, ref double range, ref double brg)
        {
            double relBearing;
            double ltg1, ltg2, ltc1, Eps, Eph;
            double Rn, Rn1;
            double tmp_lat, tmp_lon;

            // Both outputs start at zero before either branch fills them.
            relBearing = range = 0.0;


            double Rn2;
            // Only own_lat chooses the method, so a target across the 80-degree line is handled
            // the same way as the own point.
            if (Math.Abs(own_lat) < 80.0)
            {
                ltg1 = ltg2ltc(lat);
                ltg2 = lon * 0.0174532925199433;
                ltc1 = ltg2ltc(own_lat);
                Eps = own_lon * 0.0174532925199433;
                Rn = Er(own_lat);
                // Eph is the north offset, from the difference of the ltg2ltc-converted latitudes
                // times Rn. Eps is the east offset, from the longitude difference scaled by
                // Rn*cos(own latitude).
                Eph = (ltg1 - ltc1) * Rn;
                Eps = (ltg2 - Eps) * Rn * Math.Cos(ltc1);

                // Atan2(east, north) measures clockwise from north. For example, Eph 0 and Eps 10
                // give bearing 90 and range 10.
                relBearing = Math.Atan2(Eps, Eph) / 0.0174532925199433;
                range = Math.Sqrt(Eph * Eph + Eps * Eps);
            }
            else
            {

                if (own_lat > 0)
                {
                    // Rn and Rn1 are the distances of the own point and the target from the north
                    // pole, scaled as in CalculateLatitudeLongitude.
                    Rn = (90.0 - own_lat) * 0.0174532925199433 * 3455.504118;
                    Rn1 = (90.0 - lat) * 0.0174532925199433 * 3455.504118;

                    tmp_lat = Rn * Math.Cos(own_lon * 0.0174532925199433);
                    tmp_lon = Rn * Math.Sin(own_lon * 0.0174532925199433);

                    ltg1 = Rn1 * Math.Cos(lon * 0.0174532925199433);
                    ltg2 = Rn1 * Math.Sin(lon * 0.0174532925199433);
                    // Eps and Eph are the plane offset from the own point to the target.
                    Eps = ltg1 - tmp_lat;
                    Eph = ltg2 - tmp_lon;

                    // Reverses the plane direction rule own_lon - brg + 180. Example: own at
                    // longitude 0 with a target straight toward the pole gives Eps < 0 and Eph =
                    // 0, so Atan2 is 180 and the bearing is 0 + 180 - 180 = 0.
                    relBearing = own_lon + 180.0 - Math.Atan2(Eph, Eps) / 0.0174532925199433;
                    range = Math.Sqrt(Eps * Eps + Eph * Eph);
                }
                else
                {
                    // Rn2 is own distance from the south pole and Rn is the target's distance,
                    // both using 90 + latitude.
                    Rn2 = (90.0 + own_lat) * 0.0174532925199433 * 3455.504118;
                    Rn = (90.0 + lat) * 0.0174532925199433 * 3455.504118;

                    tmp_lat = Rn2 * Math.Cos(own_lon * 0.0174532925199433);
                    tmp_lon = Rn2 * Math.Sin(own_lon * 0.0174532925199433);

                    ltg1 = Rn * Math.Cos(lon * 0.0174532925199433);
                    ltg2 = Rn * Math.Sin(lon * 0.0174532925199433);
                    Eps = ltg1 - tmp_lat;
                    Eph = ltg2 - tmp_lon;

                    // On this plane the bearing is the offset's angle minus own_lon. A target
                    // nearer the south pole at the same longitude gives Atan2 180, so bearing 180.
                    // A target farther from that pole gives 0.
                    relBearing = Math.Atan2(Eph, Eps) / 0.0174532925199433 - own_lon;
                    range = Math.Sqrt(Eps * Eps + Eph * Eph);
                }
            }

            // Folds into [0, 360) with one add and then one subtract. For example, -30 becomes
            // 330, and 370 becomes 10.
            relBearing = relBearing < 0.0 ? relBearing + 360.0 : relBearing;
            relBearing = relBearing >= 360.0 ? relBearing - 360.0 : relBearing;

            brg = relBearing;
        }

        /// <summary>
        /// Puts the target's planar offset from the own point into X and Y, rotated so that Y lies
        /// along ownheading and X points to its right.
        /// </summary>
        public void GetYXfromLatLng(double lat, double lng, double ownlat, double ownlng, double ownheading, ref double Y, ref double X)
        {
            // ltc_avg is the mean of the two latitudes in radians, so longitude is scaled at the
            // midpoint.
            double ltc_avg = ((ownlat + lat) / 2) * 0.01745329252;
            // R1 turns a degree of latitude difference into distance. R2 shrinks it by cos(mean
            // latitude) for longitude, because the inputs below are in degrees.
            double R1 = 0.01745329252 * Er(ltc_avg);
            double R2 = R1 * Math.Cos(ltc_avg);

            double X1, Y1;
            Y1 = ((lat - ownlat) * R1);
            X1 = ((lng - ownlng) * R2);
            double heading = ownheading * 0.01745329252;
            // Rotates by heading. With heading 90 and a target due east (X1 = d, Y1 = 0), X is 0
            // and Y is d. A target due north then gives X = -d, to the left. Y uses X1 and Y1, not
            // the new X, so these two lines can run in either order.
            X = (double)((X1 * Math.Cos(heading)) - (Y1 * Math.Sin(heading)));
            Y = (double)((X1 * Math.Sin(heading)) + (Y1 * Math.Cos(heading)));
        }

        /// <summary>
        /// Puts into pR the straight-line distance to the target, altitude included. It puts into
        /// pB the bearing in radians from own_head, folded into [0, 2π). own_head is subtracted as
        /// is, so it must be in radians.
        /// </summary>
        public void CalcRangeAndBearingECEF(double lat, double lng, double alti, double own_altitude, double own_lat, double own_lon, double own_head, ref double pR, ref double pB)
        {
            double[] sRelECEFPos = new double[3];
            double[] aXAxis = new double[3];
            double[] aYAxis = new double[2];
            double[] P = new double[3];
            double ltg1, ltg2, ltc1, ltc2, ltg3;
            double DblV1, DblV2;
            double dLatcStarR, dRPara;
            double pRTemp;
            Int16 i;

            // ltg3 and ltg1 are own and target longitude, ltc1 and ltc2 are latitudes through
            // ltg2ltc, and ltg2 and dLatcStarR are the raw latitudes in radians. DblV1 and DblV2
            // keep the raw latitudes for the altitude terms.
            ltg3 = own_lon * 0.0174532925199433;
            ltg1 = lng * 0.0174532925199433;
            ltc1 = ltg2ltc(own_lat);
            ltc2 = ltg2ltc(lat);
            ltg2 = own_lat * 0.0174532925199433;
            dLatcStarR = lat * 0.0174532925199433;
            DblV1 = ltg2;
            DblV2 = dLatcStarR;

            double Rn1 = Er(own_lat);
            double Rn2 = Er(lat);
            // Using dRPara = Rn2 - Rn1, each sRelECEFPos component below is dRPara*u_t + Rn1*(u_t
            // - u_o), where u_t and u_o are the target and own unit vectors. This equals Rn2*u_t -
            // Rn1*u_o, the target point minus the own point.
            dRPara = Rn2 - Rn1;

            // relative position of the track in ECEF coordinates
            sRelECEFPos[0] = dRPara * Math.Cos(ltg1) * Math.Cos(ltc2) + Rn1 * (Math.Cos(ltg1) * Math.Cos(ltc2) - Math.Cos(ltg3) * Math.Cos(ltc1));
            sRelECEFPos[1] = dRPara * Math.Sin(ltg1) * Math.Cos(ltc2) + Rn1 * (Math.Sin(ltg1) * Math.Cos(ltc2) - Math.Sin(ltg3) * Math.Cos(ltc1));
            sRelECEFPos[2] = dRPara * Math.Sin(ltc2) + Rn1 * (Math.Sin(ltc2) - Math.Sin(ltc1));

            // Both altitudes are scaled by the same factor so they can be added to the ground
            // vector.
            double hownAlti = own_altitude * 0.00016457871141452112;
            double htgtAlti = alti * 0.00016457871141452112;
            double dDelAlti = htgtAlti - hownAlti;

            P[0] = dDelAlti * Math.Cos(ltg1) * Math.Cos(DblV2) + hownAlti * (Math.Cos(ltg1) * Math.Cos(DblV2) - Math.Cos(ltg3) * Math.Cos(DblV1));
            P[1] = dDelAlti * Math.Sin(ltg1) * Math.Cos(DblV2) + hownAlti * (Math.Sin(ltg1) * Math.Cos(DblV2) - Math.Sin(ltg3) * Math.Cos(DblV1));
            P[2] = dDelAlti * Math.Sin(DblV2) + hownAlti * (Math.Sin(DblV2) - Math.Sin(DblV1));


            for (i = 0; i < 3; i++)
            {
                sRelECEFPos[i] += P[i];
            }

            DblV1 = 0.0;
            // pR is the Euclidean length of the combined vector, so an altitude difference alone
            // still gives a nonzero range.
            for (i = 0; i < 3; i++)
            {
                DblV1 += sRelECEFPos[i] * sRelECEFPos[i];
            }
            pR = Math.Sqrt(DblV1);

            //ownship movement vector	
            aXAxis[0] = -Math.Cos(ltg3) * Math.Sin(ltg2);
            // aXAxis is (-cos lon·sin lat, -sin lon·sin lat, cos lat) at the own point, the unit
            // vector pointing north there.
            aXAxis[1] = -Math.Sin(ltg3) * Math.Sin(ltg2);
            aXAxis[2] = Math.Cos(ltg2);

            // calculate track movement towards ownship	
            pRTemp = 0.0;
            // pRTemp is the dot product with that north vector: the northward part of the target
            // offset.
            for (i = 0; i < 3; i++)
            {
                pRTemp += aXAxis[i] * sRelECEFPos[i];
            }

            // calcualte tangento east in ownship location 
            aYAxis[0] = -Math.Sin(ltg3);
            aYAxis[1] = Math.Cos(ltg3);

            // calculate traget movement towards east of ownship	
            DblV1 = 0.0;
            for (i = 0; i < 2; i++)
            {
                DblV1 += aYAxis[i] * sRelECEFPos[i];
            }

            // Atan(east/north) covers only half a circle, and adding π when the north part is
            // negative completes it. Example: north -1 and east 1 give -π/4 + π = 3π/4,
            // south-east.
            if (Math.Abs(pRTemp) > 1E-30)
            {
                pB = Math.Atan(DblV1 / pRTemp);
                if (pRTemp < 0.0)
                {
                    pB = pB + 3.141592653589793;
                }
            }
            else
            {
                // When the north part is effectively zero, the target is placed due east (π/2) or
                // due west (-π/2), depending on which longitude is larger.
                if (lng > own_lon)
                    pB = 1.5707963267948966;
                else
                    pB = -1.5707963267948966;
            }

            // Subtracts own_head, then folds once each way. For example, -π/4 becomes 7π/4.
            pB = pB - own_head;
            if (pB < 0.0)
            {
                pB = pB + 6.283185307179586;
            }
            if (pB >= 6.283185307179586)
            {
                pB = pB - 6.283185307179586;
            }
        }

        /// <summary>
        /// Splits a speed and a track, in degrees clockwise from north, into an east part vx (sine)
        /// and a north part vy (cosine). Track 90 and speed 100 give vx 100 and vy about 0.
        /// </summary>
        public void GetRectFromPolar(double track, double velocity, ref double vx, ref double vy)
        {
            vx = velocity * Math.Sin(track * 0.0174532925199433);
            vy = velocity * Math.Cos(track * 0.0174532925199433);
        }

        /// <summary>
        /// Subtracts 360 once from values above 180 and leaves everything else unchanged. For
        /// example, 270 gives -90, 180 stays 180, and -200 stays -200.
        /// </summary>
        public double AdjustTrackTo180Interval(double value)
        {
            double temp = value;
            if (temp > 180.0)
            {
                temp = temp - 360.0;
            }
            return temp;


        }

        /// <summary>
        /// Adds 360 once to negative values. For example, -90 gives 270, and 0 stays 0.
        /// </summary>
        public double AdjustTrackTo360Interval(double value)
        {
            double temp = value;
            if (temp < 0.0)
            {
                temp = 360.0 + temp;
            }
            return temp;
        }

        public void GetPolarFromRect(double vx, double vy, ref double velocity, ref double track)
        {

            //      X axis 	
            //        |
            //        |
            // ----------------	Y axis
            //        |
            //        |
            velocity = Math.Sqrt(Math.Pow(vx, 2) + Math.Pow(vy, 2));
            // Atan2(vx, vy) gives the track clockwise from north, reversing GetRectFromPolar with
            // a result in (-180, 180]. For example, vx -1 and vy 0 give -90.
            track = AdjustTrackTo180Interval(Math.Atan2(vx, vy) * 57.29577951308232);

        }

        /// <summary>
        /// Codes 0 to 7. "No TCAS Sensitivity Level" does not contain any "Sensitivity Level N", so
        /// it stays at 0, as does any unmatched text. A null svalue throws on Contains.
        /// </summary>
        public byte GetSL(string svalue)
        {
            byte bvalue = 0;
            if (svalue.Contains("No TCAS Sensitivity Level"))
            {
                bvalue = 0;
            }
            if (svalue.Contains("Sensitivity Level 1"))
            {
                bvalue = 1;
            }
            if (svalue.Contains("Sensitivity Level 2"))
            {
                bvalue = 2;
            }
            if (svalue.Contains("Sensitivity Level 3"))
            {
                bvalue = 3;
            }
            if (svalue.Contains("Sensitivity Level 4"))
            {
                bvalue = 4;
            }
            if (svalue.Contains("Sensitivity Level 5"))
            {
                bvalue = 5;
            }
            if (svalue.Contains("Sensitivity Level 6"))
            {
                bvalue = 6;
            }
            if (svalue.Contains("Sensitivity Level 7"))
            {
                bvalue = 7;
            }
            return bvalue;
        }

        public string GetSLName(byte bvalue)
        {
            string svalue = "No TCAS Sensitivity Level";
            // Inverse of GetSL. Values above 7 fall through to "No TCAS Sensitivity Level", which
            // GetSL reads back as 0.
            switch (bvalue)
            {
                case 0:
                    svalue = "No TCAS Sensitivity Level";
                    break;
                case 1:
                    svalue = "Sensitivity Level 1";
                    break;
                case 2:
                    svalue = "Sensitivity Level 2";
                    break;
                case 3:
                    svalue = "Sensitivity Level 3";
                    break;
                case 4:
                    svalue = "Sensitivity Level 4";
                    break;
                case 5:
                    svalue = "Sensitivity Level 5";
                    break;
                case 6:
                    svalue = "Sensitivity Level 6";
                    break;
                case 7:
                    svalue = "Sensitivity Level 7";
                    break;
            }
            return svalue;
        }

        public byte GetPath(byte releasenumber, int value)
        {
            // When Is5000 is true, only two codes exist: 0 stays 0, and any other value becomes 5
            // and so returns 8.
            if (Is5000(releasenumber))
            {
                if (value == 0)
                {
                    value = 0;
                }
                else
                {
                    value = 5;
                }
            }


            // Turns a GetPathName index into the code GetPath(string) produces, so indexes 0 to 4
            // stay as they are and 5 and up gain 3. For example, 5 ("B1") gives 8 and 9
            // ("Bottom(All)") gives 12, as GetPath(string) gives for "B1" and "Bottom".
            return (byte)((value >= 5) ? (value + 3) : value);
        }

        public byte GetPath(byte releasenumber, string svalue)
        {
            byte bvalue = 0;

            // In the Is5000 case only "Top" (0) and "Bottom" (8) are recognised, and anything else
            // gives 0.
            if (Is5000(releasenumber))
            {
                if (svalue.Contains("Top"))
                {
                    bvalue = 0;
                }
                if (svalue.Contains("Bottom"))
                {

                    bvalue = 8;
                }
            }
            else
            {
                // Codes T1-T4 as 0-3, Top as 4, B1-B4 as 8-11 and Bottom as 12. Later tests win,
                // so "Top(All)" gives 4. Unmatched text gives 0, the same as T1.
                if (svalue.Contains("T1"))
                {
                    bvalue = 0;
                }
                if (svalue.Contains("T2"))
                {
                    bvalue = 1;
                }
                if (svalue.Contains("T3"))
                {
                    bvalue = 2;
                }
                if (svalue.Contains("T4"))
                {
                    bvalue = 3;
                }
                if (svalue.Contains("Top"))
                {
                    bvalue = 4;
                }
                if (svalue.Contains("B1"))
                {
                    bvalue = 8;
                }
                if (svalue.Contains("B2"))
                {
                    bvalue = 9;
                }
                if (svalue.Contains("B3"))
                {
                    bvalue = 10;
                }
                if (svalue.Contains("B4"))
                {
                    bvalue = 11;
                }
                if (svalue.Contains("Bottom"))
                {
                    bvalue = 12;
                }
            }
            return bvalue;
        }

        public byte GetSquitterPath(string svalue)
        {
            byte bvalue = 0;
            // "Both" is tested last, so it wins over the other names. Unmatched text gives 0, the
            // same as "None".
            if (svalue.Contains("None"))
            {
                bvalue = 0;
            }
            if (svalue.Contains("Top Only"))
            {
                bvalue = 1;
            }
            if (svalue.Contains("Bottom Only"))
            {
                bvalue = 2;
            }
            if (svalue.Contains("Both"))
            {
                bvalue = 3;
            }
            return bvalue;
        }

        public string GetSquitterPathName(byte bvalue)
        {
            // Any value above 3 gives "Top Only", which GetSquitterPath reads back as 1.
            string svalue = "Top Only";
            switch (bvalue)
            {
                case 0:
                    svalue = "None";
                    break;
                case 1:
                    svalue = "Top Only";
                    break;
                case 2:
                    svalue = "Bottom Only";
                    break;
                case 3:
                    svalue = "Both";
                    break;
            }
            return svalue;
        }
       
        /// <summary>
        /// Gives the chamber path for a transmitter id. Release 0 maps "Gen A" to B1 and "Gen B" to
        /// B2. Releases 1-9, 20 and 21 swap these. Any other release keeps B2 for both.
        /// </summary>
        public string GetChamberPathName(string txid, byte release)
        {
            string path = "B2";
            switch (release)
            {
                case 0:
                    {
                        if (txid.Contains("Gen A"))
                        {
                            path = "B1";
                        }
                        if (txid.Contains("Gen B"))
                        {
                            path = "B2";
                        }
                    }
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 20:
                case 21:
                    {
                        if (txid.Contains("Gen A"))
                        {
                            path = "B2";
                        }
                        if (txid.Contains("Gen B"))
                        {
                            path = "B1";
                        }
                    }
                    break;
            }


            // These tests run after the switch for every release, so "Gen C" always gives B3 and
            // "Gen D" B4. Since D is tested last, it wins if both appear.
            if (txid.Contains("Gen C"))
            {
                path = "B3";
            }
            if (txid.Contains("Gen D"))
            {
                path = "B4";
            }

            return path;
        }

        public string GetPathName(byte bvalue)
        {
            string path = "T1";
            // Names the indexes 0 to 9 that GetPath(byte, int) expects. Any other value gives
            // "T1".
            switch (bvalue)
            {
                case 0:
                    path = "T1";
                    break;
                case 1:
                    path = "T2";
                    break;
                case 2:
                    path = "T3";
                    break;
                case 3:
                    path = "T4";
                    break;
                case 4:
                    path = "Top(All)";
                    break;
                case 5:
                    path = "B1";
                    break;
                case 6:
                    path = "B2";
                    break;
                case 7:
                    path = "B3";
                    break;
                case 8:
                    path = "B4";
                    break;
                case 9:
                    path = "Bottom(All)";
                    break;
            }
            return path;
        }

        public byte GetReplyLocation(string svalue)
        {
            // Codes 0 to 4, with "By Altitude" tested last. Unmatched text gives 0, "Bottom Only".
            byte bvalue = 0;
            if (svalue.Contains("Bottom Only"))
            {
                bvalue = 0;
            }
            if (svalue.Contains("Top Only"))
            {
                bvalue = 1;
            }
            if (svalue.Contains("Alternating"))
            {
                bvalue = 2;
            }
            if (svalue.Contains("Both"))
            {
                bvalue = 3;
            }
            if (svalue.Contains("By Altitude"))
            {
                bvalue = 4;
            }
            return bvalue;
        }

        public string GetReplyLocationName(byte bvalue)
        {
            string svalue = "Bottom Only";
            // Inverse of GetReplyLocation. Values above 4 give "Bottom Only".
            switch (bvalue)
            {
                case 0:
                    svalue = "Bottom Only";
                    break;
                case 1:
                    svalue = "Top Only";
                    break;
                case 2:
                    svalue = "Alternating";
                    break;
                case 3:
                    svalue = "Both";
                    break;
                case 4:
                    svalue = "By Altitude";
                    break;
            }
            return svalue;
        }

        public string GetVBReplyLocationName(byte bvalue)
        {
            string svalue = "Bottom Only";
            // Only 0 is "Bottom Only"; every nonzero value names "Top Only".
            switch (bvalue)
            {
                case 0:
                    svalue = "Bottom Only";
                    break;
                case 1:
                    svalue = "Top Only";
                    break;
                default:
                    svalue = "Top Only";
                    break;
            }
            return svalue;
        }

        public byte GetWSReplyLocation(string svalue)
        {
            // Recognises only three names, so "Alternating" or "Both" fall back to 0. "By
            // Altitude" gives 4, not 2.
            byte bvalue = 0;
            if (svalue.Contains("Bottom Only"))
            {
                bvalue = 0;
            }
            if (svalue.Contains("Top Only"))
            {
                bvalue = 1;
            }
            if (svalue.Contains("By Altitude"))
            {
                bvalue = 4;
            }
            return bvalue;
        }

        /// <summary>
        /// Only 0, 1, 2 and 4 are named; any other value gives "Bottom Only".
        /// </summary>
        public string GetWSReplyLocationName(byte bvalue)
        {
            string svalue = "Bottom Only";
            switch (bvalue)
            {
                case 0:
                    svalue = "Bottom Only";
                    break;
                case 1:
                    svalue = "Top Only";
                    break;
                case 2:
                // Code 2 also shows as "By Altitude", which GetWSReplyLocation reads back as 4.
                case 4:
                    svalue = "By Altitude";
                    break;
            }
            return svalue;
        }

        /// <summary>
        /// Splits the bearing into eight 45-degree sectors centred on 0, 45, ..., 315, in
        /// ChamberPathLoss order. Each entry is converted with ToString and Convert.ToInt16,
        /// so a loss must be a whole number. The result is power - loss + 30, with a
        /// floor of 20. For example, bearing 90 and power 10 with a loss of 0 at entry 2 give 40.
        /// </summary>
        public UInt16 GetChamberPower(double bearing, UInt16 power)
        {
            // Stays 0 if no sector matches, which happens for NaN, and is then raised to 20 by the
            // floor. Bearings below 0 or above 360 land in entry 0 through its two open-ended
            // tests.
            UInt16 chamberPower = 0;
            
            // ChamberPathLoss = [Up,NE,E,SE,Dn,SW,W,NW]
            if (bearing <= 22.5 || bearing > 337.5)
            {
                chamberPower = (UInt16)(power - Convert.ToInt16(ChamberPathLoss[0].ToString()) + 30);
            }
            else if (bearing > 22.5 && bearing <= 67.5)
            {
                chamberPower = (UInt16)(power - Convert.ToInt16(ChamberPathLoss[1].ToString()) + 30);
            }
            else if (bearing > 67.5 && bearing <= 112.5)
            {
                chamberPower = (UInt16)(power - Convert.ToInt16(ChamberPathLoss[2].ToString()) + 30);
            }
            else if (bearing > 112.5 && bearing <= 157.5)
            {
                chamberPower = (UInt16)(power - Convert.ToInt16(ChamberPathLoss[3].ToString()) + 30);
            }
            else if (bearing > 157.5 && bearing <= 202.5)
            {
                chamberPower = (UInt16)(power - Convert.ToInt16(ChamberPathLoss[4].ToString()) + 30);
            }
            else if (bearing > 202.5 && bearing <= 247.5)
            {
                chamberPower = (UInt16)(power - Convert.ToInt16(ChamberPathLoss[5].ToString()) + 30);
            }
            else if (bearing > 247.5 && bearing <= 292.5)
            {
                chamberPower = (UInt16)(power - Convert.ToInt16(ChamberPathLoss[6].ToString()) + 30);
            }
            else if (bearing > 292.5 && bearing <= 337.5)
            {
                chamberPower = (UInt16)(power - Convert.ToInt16(ChamberPathLoss[7].ToString()) + 30);
            }

            if (chamberPower < 20) { chamberPower = 20; }
            return chamberPower;
        }

        public byte GetProbabilityPattern(double dvalue)
        {
            byte bvalue = 0;
            // Uses exact double equality, so only these literal values match. For example, 0.2 +
            // 0.4 evaluates to 0.6000000000000001 and gives 0, as does 0 or any other value.
            if (dvalue == 0.2)
            {
                bvalue = 1;
            }
            else if (dvalue == 0.4)
            {
                bvalue = 2;
            }
            else if (dvalue == 0.6)
            {
                bvalue = 3;
            }
            else if (dvalue == 0.8)
            {
                bvalue = 4;
            }
            else if (dvalue == 1.0)
            {
                bvalue = 5;
            }

            return bvalue;
        }

        public string GetProbabilityPatternName(byte ivalue)
        {
            string svalue = "1";
            // Inverse of GetProbabilityPattern. Values above 5 give "1", which reads back as 5.
            switch (ivalue)
            {
                case 0:
                    svalue = "0";
                    break;
                case 1:
                    svalue = "0.2";
                    break;
                case 2:
                    svalue = "0.4";
                    break;
                case 3:
                    svalue = "0.6";
                    break;
                case 4:
                    svalue = "0.8";
                    break;
                case 5:
                    svalue = "1";
                    break;
            }
            return svalue;
        }

        public byte GetModeSType(string svalue)
        {
            // Codes 0 to 4, with "ADS-R" tested last. Unmatched text gives 0, the same as "FFS".
            byte bvalue = 0;
            if (svalue.Contains("FFS"))
            {
                bvalue = 0;
            }
            if (svalue.Contains("Mode S Extended"))
            {
                bvalue = 1;
            }
            if (svalue.Contains("TIS-B Only"))
            {
                bvalue = 2;
            }
            if (svalue.Contains("Mode S TCAS Only"))
            {
                bvalue = 3;
            }
            if (svalue.Contains("ADS-R"))
            {
                bvalue = 4;
            }
            return bvalue;
        }


        public byte GetRIAQ0(string svalue)
        {
            // Codes 0 to 7. "Not Assigned(RI=1)" includes the closing parenthesis, so it is not
            // matched by other text such as "Not Assigned(RI=15)". Unmatched text gives 0.
            byte bvalue = 0;
            if (svalue.Contains("Non on-board TCAS"))
            {
                bvalue = 0;
            }
            if (svalue.Contains("Not Assigned(RI=1)"))
            {
                bvalue = 1;
            }
            if (svalue.Contains("No Resolution"))
            {
                bvalue = 2;
            }
            if (svalue.Contains("Vertical only Resolution"))
            {
                bvalue = 3;
            }
            if (svalue.Contains("Vertical and Horizontal"))
            {
                bvalue = 4;
            }
            if (svalue.Contains("Not Assigned(RI=5)"))
            {
                bvalue = 5;
            }
            if (svalue.Contains("Not Assigned(RI=6)"))
            {
                bvalue = 6;
            }
            if (svalue.Contains("Not Assigned(RI=7)"))
            {
                bvalue = 7;
            }
            return bvalue;
        }

        public byte GetRIAQ1(string svalue)
        {
            // Starts at 8 rather than 0, so unmatched text still gives a code in this table's
            // range of 8 to 15.
            byte bvalue = 8;
            if (svalue.Contains("No Airspeed"))
            {
                bvalue = 8;
            }
            if (svalue.Contains("Airspeed <= 75"))
            {
                bvalue = 9;
            }
            if (svalue.Contains("75 < Airspeed <= 150"))
            {
                bvalue = 10;
            }
            if (svalue.Contains("150 < Airspeed <= 300"))
            {
                bvalue = 11;
            }
            if (svalue.Contains("300 < Airspeed <= 600"))
            {
                bvalue = 12;
            }
            if (svalue.Contains("600 < Airspeed <= 1200"))
            {
                bvalue = 13;
            }
            if (svalue.Contains("1200 < Airspeed"))
            {
                bvalue = 14;
            }
            if (svalue.Contains("Not Assigned(RI=15)"))
            {
                bvalue = 15;
            }
            return bvalue;
        }

        public byte GetRI(string svalue)
        {
            // Covers codes 0 to 15 from both tables. Unmatched text gives 0.
            byte bvalue = 0;
            if (svalue.Contains("Non on-board TCAS"))
            {
                bvalue = 0;
            }
            if (svalue.Contains("Not Assigned(RI=1)"))
            {
                bvalue = 1;
            }
            if (svalue.Contains("No Resolution"))
            {
                bvalue = 2;
            }
            if (svalue.Contains("Vertical only Resolution"))
            {
                bvalue = 3;
            }
            if (svalue.Contains("Vertical and Horizontal"))
            {
                bvalue = 4;
            }
            if (svalue.Contains("Not Assigned(RI=5)"))
            {
                bvalue = 5;
            }
            if (svalue.Contains("Not Assigned(RI=6)"))
            {
                bvalue = 6;
            }
            if (svalue.Contains("Not Assigned(RI=7)"))
            {
                bvalue = 7;
            }
            if (svalue.Contains("No Airspeed"))
            {
                bvalue = 8;
            }
            if (svalue.Contains("Airspeed <= 75"))
            {
                bvalue = 9;
            }
            if (svalue.Contains("75 < Airspeed <= 150"))
            {
                bvalue = 10;
            }
            if (svalue.Contains("150 < Airspeed <= 300"))
            {
                bvalue = 11;
            }
            if (svalue.Contains("300 < Airspeed <= 600"))
            {
                bvalue = 12;
            }
            if (svalue.Contains("600 < Airspeed <= 1200"))
            {
                bvalue = 13;
            }
            if (svalue.Contains("1200 < Airspeed"))
            {
                bvalue = 14;
            }
            if (svalue.Contains("Not Assigned(RI=15)"))
            {
                bvalue = 15;
            }
            return bvalue;
        }

        public string GetRIName(byte bvalue)
        {
            string svalue = "Non on-board TCAS";
            // Inverse of GetRI for 0 to 15. Larger values give "Non on-board TCAS".
            switch (bvalue)
            {
                case 0:
                    svalue = "Non on-board TCAS";
                    break;
                case 1:
                    svalue = "Not Assigned(RI=1)";
                    break;
                case 2:
                    svalue = "No Resolution";
                    break;
                case 3:
                    svalue = "Vertical only Resolution";
                    break;
                case 4:
                    svalue = "Vertical and Horizontal";
                    break;
                case 5:
                    svalue = "Not Assigned(RI=5)";
                    break;
                case 6:
                    svalue = "Not Assigned(RI=6)";
                    break;
                case 7:
                    svalue = "Not Assigned(RI=7)";
                    break;
                case 8:
                    svalue = "No Airspeed";
                    break;
                case 9:
                    svalue = "Airspeed <= 75";
                    break;
                case 10:
                    svalue = "75 < Airspeed <= 150";
                    break;
                case 11:
                    svalue = "150 < Airspeed <= 300";
                    break;
                case 12:
                    svalue = "300 < Airspeed <= 600";
                    break;
                case 13:
                    svalue = "600 < Airspeed <= 1200";
                    break;
                case 14:
                    svalue = "1200 < Airspeed";
                    break;
                case 15:
                    svalue = "Not Assigned(RI=15)";
                    break;
            }
            return svalue;
        }

        public byte GetTCASScenarioMode(string svalue)
        {
            // Finds the index of an entry equal to svalue, so case and spacing must match exactly.
            // A miss returns 0, the same as the first entry.
            int bvalue = Array.FindIndex(IModeTCASScenario, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        /// <summary>
        /// do260 equal to 3 selects the DO260C table; any other value selects the other table.
        /// </summary>
        public byte GetGPSAntennaLateral(string svalue, int do260)
        {
            int bvalue = Array.FindIndex((do260 == 3) ? GPSAntennaLateralDO260C : GPSAntennaLateral, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetGPSAntennaLongitudinal(string svalue, int do260)
        {
            // do260 3 searches GPSAntennaLongitudinalDO260C and any other value searches
            // GPSAntennaLongitudinal. In both cases a miss gives 0.
            int bvalue = Array.FindIndex((do260 == 3) ? GPSAntennaLongitudinalDO260C : GPSAntennaLongitudinal, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetXPDRAntennaOffset(string svalue, int do260)
        {
            // Both values of do260 search XPDRAntennaOffsetDO260C. The result is the matching
            // index, or 0.
            int bvalue = Array.FindIndex((do260 == 3) ? XPDRAntennaOffsetDO260C : XPDRAntennaOffsetDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetAOSXPDRSI(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? AOSTSIDO260C : AOSTSIDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetAOSTxPower(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? AOSTxPowerDO260C : AOSTxPowerDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetAOSRCE(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? AOSRCEDO260C : AOSRCEDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetAOSDAA(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? AOSDAADO260C : AOSDAADO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetAOSSDA(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? AOSSDADO260C : AOSSDADO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetAOSHV(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? AOSHVDO260C : AOSHVDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetAOSCAS(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? AOSCASDO260C : AOSCASDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetAOSNACp(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? AOSNACpDO260C : AOSNACpDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        /// <summary>
        /// The two GVA tables differ only at index 3, so "Reserved" and "&lt;= 10m" are each found
        /// only in their own table.
        /// </summary>
        public byte GetAOSGVA(string svalue, int do260)
        {
            int bvalue = Array.FindIndex((do260 == 3) ? AOSGVADO260C : AOSGVADO260B, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetAOSSIL(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? AOSSILDO260C : AOSSILDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetAOSVersion(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? AOSVersionDO260C : AOSVersionDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetHVAPIC(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? HVAPICDO260C : HVAPICDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetASEPS(string svalue, int do260)
        {
            int bvalue;

            // do260 3 uses the DO260C table and 0 uses ASEPSDO260. Every other value, negatives
            // included, uses ASEPSDO260AB.
            switch (do260)
            {
                case 3:
                    bvalue = Array.FindIndex(ASEPSDO260C, s => s == svalue);
                    break;
                case 0:
                    bvalue = Array.FindIndex(ASEPSDO260, s => s == svalue);
                    break;
                default:
                    bvalue = Array.FindIndex(ASEPSDO260AB, s => s == svalue);
                    break;
            }

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetASEPSPeakEDROffset(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? ASEPSPeakEDROffsetDO260C : ASEPSPeakEDROffsetDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetNACv(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? NACvDO260C : NACvDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetEmitterCategorySetA(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? EmitterCategorySetADO260C : EmitterCategorySetADO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetEmitterCategorySetB(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? EmitterCategorySetBDO260C : EmitterCategorySetBDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetEmitterCategorySetC(string svalue, int do260)
        {
            //Applies to both DO260 (A or B) and DO260C, same array
            int bvalue = Array.FindIndex((do260 == 3) ? EmitterCategorySetCDO260C : EmitterCategorySetCDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        /// <summary>
        /// do260 3 selects the DO-282C table; any other value selects the other table.
        /// </summary>
        public byte GetUATEmitterCategory(string svalue, int do260)
        {
            int bvalue = Array.FindIndex((do260 == 3) ? UATEmitterCategoryDO282C : UATEmitterCategory, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetUATNACp(string svalue, int do260)
        {
            // Searches AOSNACpDO260C, the same table GetAOSNACp uses, so both give the same code
            // for the same text.
            int bvalue = Array.FindIndex((do260 == 3) ? AOSNACpDO260C : AOSNACpDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        public byte GetUATNACv(string svalue, int do260)
        {
            // Searches NACvDO260C, the same table GetNACv uses.
            int bvalue = Array.FindIndex((do260 == 3) ? NACvDO260C : NACvDO260C, s => s == svalue);

            return (bvalue < 0) ? (byte)0 : (byte)bvalue;
        }

        /// <summary>
        /// "Airborne Subsonic" gives 0 and "On Ground" gives 2.
        /// </summary>
        public byte GetUATAGState(string svalue, int do260 = 0)
        {
            // Searches UATAGState whatever do260 is, which is why do260 can be left out. Unmatched
            // text gives 0, the same code as "Airborne Subsonic".
            int bvalue = Array.FindIndex((do260 == 3) ? UATAGState : UATAGState, s => s == svalue);

            return (bvalue < 0) ? (byte) 0 : (byte) bvalue;
        }
    }
}
