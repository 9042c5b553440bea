#pragma warning disable 108


using System;
using System.Collections.Generic;

namespace ATC1400A
{
    /// <summary>
    /// Being static, the class holds one dictionary shared by the whole process, and its nested
    /// enums are reached from outside as CommandDictionary.CommandNumber and so on.
    /// </summary>
    public static class CommandDictionary
    {
        /// <summary>
        /// Keys are compared with the default case-sensitive ordinal string comparer, so "a" does
        /// not find "A". Until InitializeDictionary runs the dictionary is empty and every lookup
        /// misses. Values are stored as uint rather than as CommandNumber, so a comparison needs a
        /// cast, e.g. ParserDictionary["F?"] == (uint)CommandNumber.freq_req, which is 29.
        /// </summary>
        public static Dictionary<string, UInt32> ParserDictionary = new Dictionary<string, UInt32>();
        /// <summary>
        /// Set to true by InitializeDictionary and not reset anywhere in this class; it is the only
        /// record that the entries have been added.
        /// </summary>
        public static bool dictionary_initialized = false;

        /// <summary>
        /// Adds 102 keys that together cover all 99 CommandNumber members: AX1, AX2 and AX4 all
        /// give auxiliary (2), and T0 and TO both give t0 (68). Dictionary.Add throws
        /// ArgumentException on a key that already exists, so a second call fails at the first
        /// entry "!". The method does not read dictionary_initialized itself, so a caller has to
        /// test the flag before calling it.
        /// </summary>
        public static void InitializeDictionary()
        {
            dictionary_initialized = true;
            // The number comes from the enum member named on each line, not from the line's
            // position, so reordering these Add calls changes no value.
            ParserDictionary.Add("!", (uint)CommandNumber.local);
            ParserDictionary.Add("A", (uint)CommandNumber.acceleration);
            // Three keys share one value, so the stored number alone no longer tells AX1, AX2 and
            // AX4 apart; a caller that needs the digit has to keep the original string.
            ParserDictionary.Add("AX1", (uint)CommandNumber.auxiliary);
            ParserDictionary.Add("AX2", (uint)CommandNumber.auxiliary);
            ParserDictionary.Add("AX4", (uint)CommandNumber.auxiliary);
            ParserDictionary.Add("C?", (uint)CommandNumber.xpdr_code);
            ParserDictionary.Add("C.", (uint)CommandNumber.display_code);
            ParserDictionary.Add("CM0", (uint)CommandNumber.cm0);
            ParserDictionary.Add("CM1", (uint)CommandNumber.cm1);
            ParserDictionary.Add("D?", (uint)CommandNumber.dquery);
            ParserDictionary.Add("DC", (uint)CommandNumber.dc);
            ParserDictionary.Add("DCL.", (uint)CommandNumber.dcl);
            ParserDictionary.Add("DF=", (uint)CommandNumber.df);
            ParserDictionary.Add("DF0", (uint)CommandNumber.df0);
            ParserDictionary.Add("DF+", (uint)CommandNumber.dfp);
            ParserDictionary.Add("DF-", (uint)CommandNumber.dfm);
            ParserDictionary.Add("D.", (uint)CommandNumber.displayDistance);
            ParserDictionary.Add("DI=", (uint)CommandNumber.di);
            ParserDictionary.Add("DMEX", (uint)CommandNumber.dmex);
            ParserDictionary.Add("DMEY", (uint)CommandNumber.dmey);
            ParserDictionary.Add("DV2=", (uint)CommandNumber.dv2);
            ParserDictionary.Add("DV20", (uint)CommandNumber.dv20);
            ParserDictionary.Add("DV2+", (uint)CommandNumber.dv2plus);
            ParserDictionary.Add("DV2-", (uint)CommandNumber.dv2negative);
            ParserDictionary.Add("EQ0", (uint)CommandNumber.eq0);
            ParserDictionary.Add("EQ1", (uint)CommandNumber.eq1);
            ParserDictionary.Add("ES=", (uint)CommandNumber.es);
            ParserDictionary.Add("E0", (uint)CommandNumber.e0);
            ParserDictionary.Add("E1", (uint)CommandNumber.e1);
            ParserDictionary.Add("E%", (uint)CommandNumber.efficiency);
            // For F, P, R and V, the bare letter, the letter with ? and the letter with . are
            // three separate whole-string keys mapping to the plain, request or query, and display
            // members; F, F? and F. give 28, 29 and 30, with no prefix matching between them.
            ParserDictionary.Add("F", (uint)CommandNumber.freq);
            ParserDictionary.Add("F?", (uint)CommandNumber.freq_req);
            ParserDictionary.Add("F.", (uint)CommandNumber.freq_display);
            ParserDictionary.Add("FP1", (uint)CommandNumber.fp1);
            ParserDictionary.Add("FP2", (uint)CommandNumber.fp2);
            ParserDictionary.Add("ID0", (uint)CommandNumber.id0);
            ParserDictionary.Add("ID1", (uint)CommandNumber.id1);
            ParserDictionary.Add("ID2", (uint)CommandNumber.id2);
            ParserDictionary.Add("ID3=", (uint)CommandNumber.id3);
            ParserDictionary.Add("IDD=", (uint)CommandNumber.idd);
            ParserDictionary.Add("IDP=", (uint)CommandNumber.idp);
            ParserDictionary.Add("IP=", (uint)CommandNumber.ip);
            ParserDictionary.Add("IP0", (uint)CommandNumber.ip0);
            ParserDictionary.Add("NM0", (uint)CommandNumber.nm0);
            ParserDictionary.Add("NM1", (uint)CommandNumber.nm1);
            ParserDictionary.Add("P?", (uint)CommandNumber.prf_req);
            ParserDictionary.Add("P.", (uint)CommandNumber.prf_display);
            ParserDictionary.Add("PS=", (uint)CommandNumber.prf);
            ParserDictionary.Add("P0", (uint)CommandNumber.prf_off);
            ParserDictionary.Add("P1", (uint)CommandNumber.prf_on);
            ParserDictionary.Add("R", (uint)CommandNumber.range);
            ParserDictionary.Add("R?", (uint)CommandNumber.rangequery);
            ParserDictionary.Add("R.", (uint)CommandNumber.rangedisplay);
            ParserDictionary.Add("RF", (uint)CommandNumber.rf_level);
            ParserDictionary.Add("RI", (uint)CommandNumber.rangeinbound);
            ParserDictionary.Add("RO", (uint)CommandNumber.rangeoutbound);
            ParserDictionary.Add("RT0", (uint)CommandNumber.rt0);
            ParserDictionary.Add("RT1", (uint)CommandNumber.rt1);
            ParserDictionary.Add("RT2", (uint)CommandNumber.rt2);
            ParserDictionary.Add("S0", (uint)CommandNumber.s0);
            ParserDictionary.Add("S1", (uint)CommandNumber.s1);
            ParserDictionary.Add("SI0", (uint)CommandNumber.si0);
            ParserDictionary.Add("SI1", (uint)CommandNumber.si1);
            ParserDictionary.Add("SP0", (uint)CommandNumber.sp0);
            ParserDictionary.Add("SP1", (uint)CommandNumber.sp1);
            ParserDictionary.Add("SQ0", (uint)CommandNumber.sq0);
            ParserDictionary.Add("SQ1", (uint)CommandNumber.sq1);
            ParserDictionary.Add("SRM=", (uint)CommandNumber.srm);
            ParserDictionary.Add("TC0", (uint)CommandNumber.tc0);
            ParserDictionary.Add("TC1", (uint)CommandNumber.tc1);
            ParserDictionary.Add("T0", (uint)CommandNumber.t0);
            // TO spelled with the letter O is a second key for t0 (68), so either spelling of the
            // token resolves to the same command.
            ParserDictionary.Add("TO", (uint)CommandNumber.t0);
            ParserDictionary.Add("TD", (uint)CommandNumber.td);
            ParserDictionary.Add("TT", (uint)CommandNumber.tt);
            ParserDictionary.Add("UF?", (uint)CommandNumber.uf);
            ParserDictionary.Add("UP?", (uint)CommandNumber.up);
            ParserDictionary.Add("UW?", (uint)CommandNumber.uw);
            ParserDictionary.Add("U%?", (uint)CommandNumber.percent_reply);
            ParserDictionary.Add("V", (uint)CommandNumber.velocity);
            ParserDictionary.Add("V?", (uint)CommandNumber.velocityquery);
            ParserDictionary.Add("V.", (uint)CommandNumber.velocitydisplay);
            ParserDictionary.Add("WN", (uint)CommandNumber.wn);
            ParserDictionary.Add("WW", (uint)CommandNumber.ww);
            ParserDictionary.Add("X1", (uint)CommandNumber.x1);
            ParserDictionary.Add("X2", (uint)CommandNumber.x2);
            ParserDictionary.Add("XA", (uint)CommandNumber.xa);
            ParserDictionary.Add("XB", (uint)CommandNumber.xb);
            ParserDictionary.Add("XC", (uint)CommandNumber.xc);
            ParserDictionary.Add("XD", (uint)CommandNumber.xd);
            // XT is added after XD, but its member xt has value 82, below xa at 83, because the
            // values come from the enum and not from insertion order.
            ParserDictionary.Add("XT", (uint)CommandNumber.xt);
            ParserDictionary.Add("XA1", (uint)CommandNumber.xa1);
            ParserDictionary.Add("XA2", (uint)CommandNumber.xa2);
            ParserDictionary.Add("XP=", (uint)CommandNumber.xp);
            ParserDictionary.Add("XP0", (uint)CommandNumber.xp0);
            ParserDictionary.Add("XP1", (uint)CommandNumber.xp1);
            ParserDictionary.Add("XV=", (uint)CommandNumber.xv);
            ParserDictionary.Add("XV20", (uint)CommandNumber.xv20);
            ParserDictionary.Add("XV2+", (uint)CommandNumber.xv2p);
            ParserDictionary.Add("XV2-", (uint)CommandNumber.xv2n);
            ParserDictionary.Add("XV30", (uint)CommandNumber.xv30);
            ParserDictionary.Add("XV3+", (uint)CommandNumber.xv3p);
            ParserDictionary.Add("XV3-", (uint)CommandNumber.xv3n);
        }

        /// <summary>
        /// Values run from 0 to 98 without gaps and are assigned explicitly, so inserting a member
        /// in the middle shifts no other value, but a new member needs a number that is not yet
        /// used.
        /// </summary>
        public enum CommandNumber
        {
            local = 0,
            acceleration = 1,
            auxiliary = 2, //auxiliary 1pri, 2per etc.
            xpdr_code = 3,
            display_code = 4,
            cm0 = 5, //control mode
            cm1 = 6,
            dquery = 7, //display
            dc = 8,
            dcl = 9,
            df = 10, //display frequency
            df0 = 11,
            dfp = 12, //display frequency plus
            /// <summary>
            /// displayDistance (13) is declared between dfp and dfm, so D. gets a lower number than
            /// DF- (14) even though DF- is added to the dictionary first.
            /// </summary>
            displayDistance = 13,
            dfm = 14,
            di = 15,
            dmex = 16,
            dmey = 17,
            dv2 = 18,
            dv20 = 19,
            dv2plus = 20,
            dv2negative = 21,
            eq0 = 22,
            eq1 = 23,
            es = 24,
            e0 = 25,
            e1 = 26,
            efficiency = 27,
            freq = 28, //frequency
            freq_req = 29,
            freq_display = 30,
            fp1 = 31, //Frequency paint
            fp2 = 32, //Frequency paint
            id0 = 33, //identity
            id1 = 34,
            id2 = 35,
            id3 = 36,
            idd = 37,
            idp = 38,
            ip = 39, //ISLS - Antenna pattern
            ip0 = 40,
            nm0 = 41,
            nm1 = 42,
            prf_req = 43,
            prf_display = 44,
            prf = 45, //pulse rate frequency
            prf_off = 46,
            prf_on = 47,
            range = 48, //range
            rangequery = 49,
            rangedisplay = 50,
            rf_level = 51,
            rangeinbound = 52,
            rangeoutbound = 53,
            rt0 = 54,
            rt1 = 55,
            rt2 = 56,
            s0 = 57, //state
            s1 = 58,
            si0 = 59, //state interleave
            si1 = 60,
            sp0 = 61,
            sp1 = 62,
            sq0 = 63,
            sq1 = 64,
            srm = 65,
            tc0 = 66,
            tc1 = 67,
            t0 = 68, //test
            td = 69, //test diagnostics
            tt = 70, //test locator
            uf = 71,
            up = 72, //all mode A&C and S replies inhibits
            uw = 73, //the repling watchdog
            percent_reply = 74,
            velocity = 75,
            velocityquery = 76,
            velocitydisplay = 77,
            wn = 78, //wait for new
            ww = 79,
            x1 = 80, //X-modes 1 and 2, addition to CAS program, CHALLENGE IS DEFINED BY WN,WW AND [SRM]
            x2 = 81, 
            xt = 82,
            xa = 83,
            xb = 84,
            xc = 85,
            xd = 86,
            xa1 = 87,
            xa2 = 88,
            xp = 89,
            xp0 = 90,
            xp1 = 91,
            xv = 92,
            xv20 = 93,
            xv2p = 94,
            xv2n = 95,
            xv30 = 96,
            xv3p = 97,
            xv3n = 98
        }

        // Parameter numbers of the test set's commands (SDXGEN/SDXMEAS, SDXATCRBS, SDXPULSE,
        // DMEPARAMETERS, XPDRPARAMETERS, XPDRDBLPARAMETERS) that IdentifyCommand sends. Where
        // S1403DL or MELRITIX send the same setting as a literal number, the member takes it.
        public enum scpi_SDX_COMMANDS
        {
            /// <summary>
            /// Values are explicit and leave gaps: no member is 8 or 9, so casting 8 to this enum
            /// yields an unnamed value and Enum.IsDefined returns false for it.
            /// </summary>
            SDX_GEN_XPDR_RF_FREQ = 0,
            XPDR_RF_LEVEL = 1,
            SDX_GEN_XPDR_SQUITTER = 2,
            SDX_GEN_PULSE_FREQ = 3,
            SDX_GEN_XPDR_FIRST_PP = 4,
            XPDR_ONOFF = 5, //S1403DL: "SDXGEN 5,ON|OFF|CW"
            SDX_GEN_XPDR_1090_EXT_TRIGGER_OUT = 6,
            DME_ERROR_RPT = 7,
            XPDR_ERROR_RPT = 10, //S1403DL: "SDXGEN 10,INT|REP"
            XPDR_MEAS_UUT_RT_MODE_A = 11,
            XPDR_MEAS_UUT_RT_MODE_C = 12,
            XPDR_MEAS_UUT_RT_MODE_AC = 13,
            XPDR_MEAS_CALC_SYST_DELAY = 14,
            XPDR_MEAS_FREQ_TOL = 15,
            DME_LVL = 16
        }

        public enum scpi_SDXATCRBS_COMMANDS
        {
            /// <summary>
            /// No explicit values, so these are 0 to 3 in declaration order; inserting or
            /// reordering a member renumbers every member after it.
            /// </summary>
            SDXATCRBS_XMTR_ATC_RBS_MODE,
            SDXATCRBS_XMTR_INTERROGATION_MODE,
            SDXATCRBS_XMTR_DI_TIMING,
            SDXATCRBS_DELTAI_ONOFF
        }

        public enum SCPI_SDXPULSE_COMMANDS
        {
            /// <summary>
            /// The only member takes the implicit value 0.
            /// </summary>
            SDXPULSE_DELTAI_SPACING
        }

        /// <summary>
        /// The settings MELRITIX also sends keep its numbers: efficiency 0, squitter 2, range 4,
        /// reply delay 7, velocity 10, reply in/out 11, acceleration 14, ident 16, dot 18, echo
        /// on/off 33 and echo level 34.
        /// </summary>
        public enum scpi_DME_COMMANDS
        {
            /// <summary>
            /// Explicit values with gaps, such as nothing between 7 and 10 or between 23 and 31, so
            /// a number inside a gap maps to no member name.
            /// </summary>
            DME_SQ_TELE = 0,
            DME_SQ_OUTPUT = 2,
            DME_HIGH_DWELL_TIME = 4,
            DME_REPLY_DELAY = 7,
            DME_COUNT = 10,
            DME_REPLY_TYPE = 11,
            DME_DI_TIME = 14,
            DME_CLK = 16,
            DME_DOT_TIME = 18,
            DME_MODE = 23,
            DME_SP_INTRVL_SEARCH = 31,
            DME_PS_INTRVL = 32,
            DME_PWR_ACQ_OPTION = 33,
            DME_PWR_ACQ_CAL = 34,
            DME_ACQ_PWR_MODE = 41,
            DME_DRIFT = 42,
            DME_SP_DWELL_SEARCH = 43,
            DME_PULSE_TO_PULSE = 44,
            DME_SY_SP_SQ = 45
        }

        public enum xpdr_PARAMS_COMMANDS
        {
            /// <summary>
            /// Implicit values 0 to 8 in declaration order, so XPDR_P6_LOCK is 8, and adding a
            /// member before it moves it to 9.
            /// </summary>
            XPDR_POWER,
            XPDR_POWER_MODE_A_MODE_C,
            XPDR_CAL_POWER,
            XPDR_P1_WIDTH,
            XPDR_P2_WIDTH,
            XPDR_P3_WIDTH,
            XPDR_P2_TIME,
            XPDR_P3_TIME,
            XPDR_P6_LOCK
        }

        public enum scpi_XPDRDBLPARAMETERS_VAR_COMMANDS
        {
            /// <summary>
            /// The only member takes the implicit value 0.
            /// </summary>
            XPDRDBL_POWER
        }
    }
};
