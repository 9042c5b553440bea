/*
 * Turns command text and field names into integer codes through four public string-to-int tables,
 * and turns enum values back into member names. dTTG7000 maps every command string to an
 * eDictionaryTTG7000 value. gTTG7000 holds four of those same commands with the same values.
 * wpTTG7000 maps display field names to eDictionaryWPTTG7000 values, and wpwTTG7000 maps the same
 * names to small literal integers. Each table starts empty and is filled only by its AddItems
 * method, so that method must run once before any lookup. Until then every GetValue call returns
 * KeyNotFound, and a second fill throws on its first duplicate Add. The GetKey methods work in the
 * opposite direction through Enum.GetName and never read the tables.
 */
namespace SoltaVel
{
    public partial class TDictionary
    {
        /// <summary>
        /// Sentinel that all four GetValue methods return when the key is absent. It is a public
        /// instance field rather than a constant, so each lookup returns whatever it holds at the
        /// moment of the call. With its initial -1 it cannot collide with any value in wpwTTG7000,
        /// because every literal written there lies between 0 and 29. Callers that compare results
        /// against this field instead of a literal -1 stay correct if the field is reassigned.
        /// </summary>
        public int KeyNotFound = -1;
        /// <summary>
        /// Command table filled by TTG7000_AddItems. Keys use the default comparer, which is
        /// ordinal and case-sensitive, so "cha_freq" does not match "CHA_FREQ". Names ending in "?"
        /// are separate keys that map to separate *_QUERY members. Each value is an enum member
        /// cast to int, so adding a key requires the matching member to already exist in
        /// eDictionaryTTG7000, or the code does not compile.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, int> dTTG7000 = new System.Collections.Generic.Dictionary<string, int>();
        /// <summary>
        /// Holds four command names whose values equal their entries in dTTG7000, filled by
        /// TTG7000GoTo_AddItems. A hit therefore returns the same number as the full command table,
        /// and a miss marks the command as one outside this group.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, int> gTTG7000 = new System.Collections.Generic.Dictionary<string, int>();
        /// <summary>
        /// Maps display field names, which contain spaces, dots and parentheses, to
        /// eDictionaryWPTTG7000 values. The names must be matched exactly, including punctuation
        /// and spacing.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, int> wpTTG7000 = new System.Collections.Generic.Dictionary<string, int>();
        /// <summary>
        /// Holds the same field names as wpTTG7000 but with integers written as literals rather
        /// than enum casts, and several names share one number. It is filled in the same method as
        /// wpTTG7000, so the two tables are populated together.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, int> wpwTTG7000 = new System.Collections.Generic.Dictionary<string, int>();
        
        //----------------------------------------------------
        // Command Dictionary
        //----------------------------------------------------
        public void TTG7000_AddItems()
        {
            //System command
            dTTG7000.Add("IDENTIFICATION", (int)eDictionaryTTG7000.IDENTIFICATION);
            // TTG7000_AddItems is the only code shown that fills dTTG7000, and the first key it
            // adds is "IDENTIFICATION". Dictionary.Add throws ArgumentException when a key already
            // exists. A second call therefore fails on that first key and leaves the table
            // unchanged. A repeated key inside this list would instead stop the fill partway,
            // leaving every later command unregistered. Where an entry sits among the Add calls
            // has no effect on lookup, because the table is hashed.
            dTTG7000.Add("ESE", (int)eDictionaryTTG7000.ESE);
            dTTG7000.Add("ESEQUERY", (int)eDictionaryTTG7000.ESEQUERY);
            dTTG7000.Add("ESRQUERY", (int)eDictionaryTTG7000.ESRQUERY);
            dTTG7000.Add("OPTQUERY", (int)eDictionaryTTG7000.OPTQUERY);
            dTTG7000.Add("SRE", (int)eDictionaryTTG7000.SRE);
            dTTG7000.Add("SREQUERY", (int)eDictionaryTTG7000.SREQUERY);
            dTTG7000.Add("CLSESREXECERROR", (int)eDictionaryTTG7000.CLSESREXECERROR);
            dTTG7000.Add("SYSTEMERRORQUERY", (int)eDictionaryTTG7000.SYSTEMERRORQUERY);
            dTTG7000.Add("TTGNAME", (int)eDictionaryTTG7000.TTGNAME);
            dTTG7000.Add("TTGPKEY", (int)eDictionaryTTG7000.TTGPKEY);
            dTTG7000.Add("TTGPNUMBER", (int)eDictionaryTTG7000.TTGPNUMBER);
            dTTG7000.Add("TTGSNUMBER", (int)eDictionaryTTG7000.TTGSNUMBER);
            dTTG7000.Add("TTGHW", (int)eDictionaryTTG7000.TTGHW);
            dTTG7000.Add("TTGSW", (int)eDictionaryTTG7000.TTGSW);
            dTTG7000.Add("TTGLASTCAL", (int)eDictionaryTTG7000.TTGLASTCAL);
            dTTG7000.Add("TTGVERSION", (int)eDictionaryTTG7000.TTGVERSION);
            dTTG7000.Add("TTGREFRESHVERSION", (int)eDictionaryTTG7000.TTGREFRESHVERSION);
            dTTG7000.Add("TTGACCESS", (int)eDictionaryTTG7000.TTGACCESS);
            dTTG7000.Add("TTGMADEIN", (int)eDictionaryTTG7000.TTGMADEIN);
            dTTG7000.Add("TTGSTATUSBYTE", (int)eDictionaryTTG7000.TTGSTATUSBYTE);
            dTTG7000.Add("SETPN", (int)eDictionaryTTG7000.SETPN);
            dTTG7000.Add("SETSN", (int)eDictionaryTTG7000.SETSN);
            dTTG7000.Add("TTGHDVI", (int)eDictionaryTTG7000.TTGHDVI);
            dTTG7000.Add("SETPKEY", (int)eDictionaryTTG7000.SETPKEY);
            dTTG7000.Add("SETPASSWORD", (int)eDictionaryTTG7000.SETPASSWORD);
            dTTG7000.Add("SETSENDPOINT", (int)eDictionaryTTG7000.SETSENDPOINT);
            dTTG7000.Add("TTGFEATURES", (int)eDictionaryTTG7000.TTGFEATURES);
            dTTG7000.Add("RGSEMUQUERY", (int)eDictionaryTTG7000.RGSEMUQUERY);
            dTTG7000.Add("RGSEMU", (int)eDictionaryTTG7000.RGSEMU);
            dTTG7000.Add("VCOMSTREAM", (int)eDictionaryTTG7000.VCOMSTREAM);
            dTTG7000.Add("VCOMCONNECTED", (int)eDictionaryTTG7000.VCOMCONNECTED);
            dTTG7000.Add("V317", (int)eDictionaryTTG7000.V317);
            dTTG7000.Add("V317OWNSOURCE", (int)eDictionaryTTG7000.V317OWNSOURCE);
            dTTG7000.Add("V317CONNECTED", (int)eDictionaryTTG7000.V317CONNECTED);
            dTTG7000.Add("SIMULA", (int)eDictionaryTTG7000.SIMULA);
            dTTG7000.Add("SIMULAOWNSOURCE", (int)eDictionaryTTG7000.SIMULAOWNSOURCE);
            dTTG7000.Add("SIMULACONNECTED", (int)eDictionaryTTG7000.SIMULACONNECTED);
            dTTG7000.Add("SIMULASTREAM", (int)eDictionaryTTG7000.SIMULASTREAM);
            dTTG7000.Add("SIMULASTATUS", (int)eDictionaryTTG7000.SIMULASTATUS);
            dTTG7000.Add("LIVESTREAM", (int)eDictionaryTTG7000.LIVESTREAM);

            //:RFC:
            dTTG7000.Add("NODECODE", (int)eDictionaryTTG7000.NODECODE);
            // These entries, like most in this method, use a key spelled exactly as the enum
            // member name. For such entries, TTG7000_GetKey on the value gives back the same
            // string that TTG7000_GetValue accepts.
            dTTG7000.Add("NOACTION", (int)eDictionaryTTG7000.NOACTION);
            dTTG7000.Add("ACKCMDERROR", (int)eDictionaryTTG7000.ACKCMDERROR);
            dTTG7000.Add("SCOPE_CH1", (int)eDictionaryTTG7000.SCOPE_CH1);
            dTTG7000.Add("SCOPE_CH2", (int)eDictionaryTTG7000.SCOPE_CH2);
            dTTG7000.Add("SETRCVRPATH", (int)eDictionaryTTG7000.SETRCVRPATH);
            dTTG7000.Add("ANTISPOOFRX", (int)eDictionaryTTG7000.ANTISPOOFRX);
            dTTG7000.Add("ANTISPOOFTX", (int)eDictionaryTTG7000.ANTISPOOFTX);
            dTTG7000.Add("ANTENNADECODE", (int)eDictionaryTTG7000.ANTENNADECODE);
            dTTG7000.Add("PHASEBIAS", (int)eDictionaryTTG7000.PHASEBIAS);
            dTTG7000.Add("SETTXMODE", (int)eDictionaryTTG7000.SETTXMODE);
            // system errors
            dTTG7000.Add("RCVRSTATUS", (int)eDictionaryTTG7000.RCVRSTATUS);
            dTTG7000.Add("RCVRMASK", (int)eDictionaryTTG7000.RCVRMASK);
            dTTG7000.Add("RCVRCOUNT", (int)eDictionaryTTG7000.RCVRCOUNT);
            dTTG7000.Add("RCVRMTCOUNT", (int)eDictionaryTTG7000.RCVRMTCOUNT);
            dTTG7000.Add("CAPTURE", (int)eDictionaryTTG7000.CAPTURE);
            // scenario commands
            dTTG7000.Add("SCENARIO", (int)eDictionaryTTG7000.SCENARIO);
            dTTG7000.Add("COORDINTERVALSET", (int)eDictionaryTTG7000.COORDINTERVALSET);
            dTTG7000.Add("FRUIT", (int)eDictionaryTTG7000.FRUIT);
            dTTG7000.Add("LOOP", (int)eDictionaryTTG7000.LOOP);
            dTTG7000.Add("MS_SQUITTER", (int)eDictionaryTTG7000.MS_SQUITTER);
            dTTG7000.Add("RST_SCENARIO", (int)eDictionaryTTG7000.RST_SCENARIO);
            // "SCENARIOTIME?" and "SCENARIOTIME" are two distinct keys. With the question mark the
            // lookup returns SCENARIOTIME_QUERY, and without it the lookup returns SCENARIOTIME.
            // TTG7000_GetKey(SCENARIOTIME_QUERY) yields "SCENARIOTIME_QUERY", not "SCENARIOTIME?".
            // A name produced by GetKey therefore does not find this entry when fed back into
            // TTG7000_GetValue.
            dTTG7000.Add("SCENARIOTIME?", (int)eDictionaryTTG7000.SCENARIOTIME_QUERY);
            dTTG7000.Add("SCENARIOTIME", (int)eDictionaryTTG7000.SCENARIOTIME);
            dTTG7000.Add("GETSCENARIODATA", (int)eDictionaryTTG7000.GETSCENARIODATA);
            dTTG7000.Add("SLANTRANGE", (int)eDictionaryTTG7000.SLANTRANGE);
            dTTG7000.Add("TISI", (int)eDictionaryTTG7000.TISI);
            dTTG7000.Add("GPSTIMEMARK", (int)eDictionaryTTG7000.GPSTIMEMARK);
            dTTG7000.Add("OWNSOURCE", (int)eDictionaryTTG7000.OWNSOURCE);
            dTTG7000.Add("SCENARIOTYPE", (int)eDictionaryTTG7000.SCENARIOTYPE);
            // Here the query form is spelled with a QUERY suffix instead of a "?", so key and enum
            // name coincide and the round trip through TTG7000_GetKey and TTG7000_GetValue works,
            // unlike the "?" keys.
            dTTG7000.Add("SCENARIOTYPEQUERY", (int)eDictionaryTTG7000.SCENARIOTYPEQUERY);
            dTTG7000.Add("SETPOWERMODE", (int)eDictionaryTTG7000.SETPOWERMODE);
            dTTG7000.Add("SETANTENNA", (int)eDictionaryTTG7000.SETANTENNA);
            dTTG7000.Add("SCENARIOWAYMODE", (int)eDictionaryTTG7000.SCENARIOWAYMODE);
            // scenario query
            dTTG7000.Add("SCENARIOVDBQTY", (int)eDictionaryTTG7000.SCENARIOVDBQTY);
            // The quantity entries in this group have no "?" form registered. They are matched
            // only by their plain names.
            dTTG7000.Add("SCENARIOSTATQTY", (int)eDictionaryTTG7000.SCENARIOSTATQTY);
            dTTG7000.Add("SCENARIODYNQTY", (int)eDictionaryTTG7000.SCENARIODYNQTY);
            dTTG7000.Add("SCENARIOINTQTY", (int)eDictionaryTTG7000.SCENARIOINTQTY);
            dTTG7000.Add("DATABLOCK_50NS", (int)eDictionaryTTG7000.DATABLOCK_50NS);
            dTTG7000.Add("DATABLOCK_25NS", (int)eDictionaryTTG7000.DATABLOCK_25NS);
            dTTG7000.Add("SQUITTERSPACING", (int)eDictionaryTTG7000.SQUITTERSPACING);
            // :CP260F:
            dTTG7000.Add("LOADSCENARIO", (int)eDictionaryTTG7000.LOADSCENARIO);
            // Load and save commands appear in pairs throughout the table, each pair as two
            // independent keys with their own enum members.
            dTTG7000.Add("SAVESCENARIO", (int)eDictionaryTTG7000.SAVESCENARIO);
            dTTG7000.Add("SELEXCONFIG", (int)eDictionaryTTG7000.SELEXCONFIG);
            // :CP254A:
            dTTG7000.Add("SCOMPILED", (int)eDictionaryTTG7000.SCOMPILED);
            dTTG7000.Add("SCENARIOIMESSQTY", (int)eDictionaryTTG7000.SCENARIOIMESSQTY);
            // :CP257P:
            dTTG7000.Add("SELEXCHANNEL", (int)eDictionaryTTG7000.SELEXCHANNEL);
            // Every key in this group is a plain name that equals its enum member, so no query
            // variant exists for any of them.
            dTTG7000.Add("STATICTESTMODE", (int)eDictionaryTTG7000.STATICTESTMODE);
            dTTG7000.Add("MSOSTEP", (int)eDictionaryTTG7000.MSOSTEP);
            dTTG7000.Add("EXPORTDATA", (int)eDictionaryTTG7000.EXPORTDATA);
            dTTG7000.Add("SELEXTOMR", (int)eDictionaryTTG7000.SELEXTOMR);
            dTTG7000.Add("SETRGSMODE", (int)eDictionaryTTG7000.SETRGSMODE);
            dTTG7000.Add("STOPRUNNING", (int)eDictionaryTTG7000.STOPRUNNING);
            // :CVOR:
            dTTG7000.Add("SCENARIO1090SOURCE", (int)eDictionaryTTG7000.SCENARIO1090SOURCE);
            // Only "SCENARIOPOINTS?" is registered further down in this group. A lookup of plain
            // "SCENARIOPOINTS" returns KeyNotFound.
            dTTG7000.Add("SCENARIO1090MLAT", (int)eDictionaryTTG7000.SCENARIO1090MLAT);
            dTTG7000.Add("UTCTIMEGPS", (int)eDictionaryTTG7000.UTCTIMEGPS);
            dTTG7000.Add("UATSWEEP", (int)eDictionaryTTG7000.UATSWEEP);
            dTTG7000.Add("SCENARIOPOINTS?", (int)eDictionaryTTG7000.SCENARIOPOINTS_QUERY);
            dTTG7000.Add("UATTESTMODE", (int)eDictionaryTTG7000.UATTESTMODE);
            dTTG7000.Add("AUTOWS", (int)eDictionaryTTG7000.AUTOWS);
            dTTG7000.Add("ATELINES", (int)eDictionaryTTG7000.ATELINES);
            dTTG7000.Add("ATELINESSOURCE", (int)eDictionaryTTG7000.ATELINESSOURCE);
            dTTG7000.Add("ATELINESREPORT", (int)eDictionaryTTG7000.ATELINESREPORT);
            dTTG7000.Add("REBOOT", (int)eDictionaryTTG7000.REBOOT);
            dTTG7000.Add("SUNPASS", (int)eDictionaryTTG7000.SUNPASS);
            dTTG7000.Add("SLEEP", (int)eDictionaryTTG7000.SLEEP);
            dTTG7000.Add("SHUTDOWN", (int)eDictionaryTTG7000.SHUTDOWN);
            // :QUERIES: / :CP260F:
            dTTG7000.Add("VDBFIELDS", (int)eDictionaryTTG7000.VDBFIELDS);
            // The field-description entries that follow come in NINT/FIELDS pairs for many message
            // groups. Each half of a pair is its own key with its own enum member, so adding a new
            // group means adding both keys and both members.
            dTTG7000.Add("VDBNONESHOTS", (int)eDictionaryTTG7000.VDBNONESHOTS);
            dTTG7000.Add("VDBOSFIELDS", (int)eDictionaryTTG7000.VDBOSFIELDS);
            dTTG7000.Add("ISTATICFIELDS", (int)eDictionaryTTG7000.ISTATICFIELDS);
            dTTG7000.Add("IDYNAMICFIELDS", (int)eDictionaryTTG7000.IDYNAMICFIELDS);
            dTTG7000.Add("ISTATCOORNINT", (int)eDictionaryTTG7000.ISTATCOORNINT);
            dTTG7000.Add("ISTATCOORFIELDS", (int)eDictionaryTTG7000.ISTATCOORFIELDS);
            dTTG7000.Add("IDYNCOORNINT", (int)eDictionaryTTG7000.IDYNCOORNINT);
            dTTG7000.Add("IDYNCOORFIELDS", (int)eDictionaryTTG7000.IDYNCOORFIELDS);
            dTTG7000.Add("ISTATBROADNINT", (int)eDictionaryTTG7000.ISTATBROADNINT);
            dTTG7000.Add("ISTATBROADFIELDS", (int)eDictionaryTTG7000.ISTATBROADFIELDS);
            dTTG7000.Add("IDYNBROADNINT", (int)eDictionaryTTG7000.IDYNBROADNINT);
            dTTG7000.Add("IDYNBROADFIELDS", (int)eDictionaryTTG7000.IDYNBROADFIELDS);
            dTTG7000.Add("ISTATDF16NINT", (int)eDictionaryTTG7000.ISTATDF16NINT);
            dTTG7000.Add("ISTATDF16FIELDS", (int)eDictionaryTTG7000.ISTATDF16FIELDS);
            dTTG7000.Add("IDYNDF16NINT", (int)eDictionaryTTG7000.IDYNDF16NINT);
            dTTG7000.Add("IDYNDF16FIELDS", (int)eDictionaryTTG7000.IDYNDF16FIELDS);
            dTTG7000.Add("ISTATUF0NINT", (int)eDictionaryTTG7000.ISTATUF0NINT);
            dTTG7000.Add("ISTATUF0FIELDS", (int)eDictionaryTTG7000.ISTATUF0FIELDS);
            dTTG7000.Add("IDYNUF0NINT", (int)eDictionaryTTG7000.IDYNUF0NINT);
            dTTG7000.Add("IDYNUF0FIELDS", (int)eDictionaryTTG7000.IDYNUF0FIELDS);
            dTTG7000.Add("ISTATBDS", (int)eDictionaryTTG7000.ISTATBDS);
            dTTG7000.Add("IDYNBDS", (int)eDictionaryTTG7000.IDYNBDS);
            dTTG7000.Add("IDYNWAYNTIMES", (int)eDictionaryTTG7000.IDYNWAYNTIMES);
            dTTG7000.Add("IDYNWAYFIELDS", (int)eDictionaryTTG7000.IDYNWAYFIELDS);
            dTTG7000.Add("IDYNWAYNPOS", (int)eDictionaryTTG7000.IDYNWAYNPOS);
            dTTG7000.Add("IDYNWAYPOSFIELDS", (int)eDictionaryTTG7000.IDYNWAYPOSFIELDS);
            dTTG7000.Add("IMESSAGEFIELDS", (int)eDictionaryTTG7000.IMESSAGEFIELDS);
            dTTG7000.Add("IDYNDF11NINT", (int)eDictionaryTTG7000.IDYNDF11NINT);
            dTTG7000.Add("IDYNDF11FIELDS", (int)eDictionaryTTG7000.IDYNDF11FIELDS);
            dTTG7000.Add("IDYNPOSNINT", (int)eDictionaryTTG7000.IDYNPOSNINT);
            dTTG7000.Add("IDYNPOSFIELDS", (int)eDictionaryTTG7000.IDYNPOSFIELDS);
            dTTG7000.Add("IDYNVELNINT", (int)eDictionaryTTG7000.IDYNVELNINT);
            dTTG7000.Add("IDYNVELFIELDS", (int)eDictionaryTTG7000.IDYNVELFIELDS);
            dTTG7000.Add("IDYNIDENTNINT", (int)eDictionaryTTG7000.IDYNIDENTNINT);
            dTTG7000.Add("IDYNIDENTFIELDS", (int)eDictionaryTTG7000.IDYNIDENTFIELDS);
            dTTG7000.Add("IDYNTARGETNINT", (int)eDictionaryTTG7000.IDYNTARGETNINT);
            dTTG7000.Add("IDYNTARGETFIELDS", (int)eDictionaryTTG7000.IDYNTARGETFIELDS);
            dTTG7000.Add("IDYNAOSNINT", (int)eDictionaryTTG7000.IDYNAOSNINT);
            dTTG7000.Add("IDYNAOSFIELDS", (int)eDictionaryTTG7000.IDYNAOSFIELDS);
            dTTG7000.Add("ISTATDF11FIELDS", (int)eDictionaryTTG7000.ISTATDF11FIELDS);
            dTTG7000.Add("ISTATPOSODDFIELDS", (int)eDictionaryTTG7000.ISTATPOSODDFIELDS);
            dTTG7000.Add("ISTATPOSEVENFIELDS", (int)eDictionaryTTG7000.ISTATPOSEVENFIELDS);
            dTTG7000.Add("ISTATIDENTFIELDS", (int)eDictionaryTTG7000.ISTATIDENTFIELDS);
            dTTG7000.Add("ISTATVELFIELDS", (int)eDictionaryTTG7000.ISTATVELFIELDS);
            dTTG7000.Add("ISTATTARGETFIELDS", (int)eDictionaryTTG7000.ISTATTARGETFIELDS);
            dTTG7000.Add("ISTATAOSFIELDS", (int)eDictionaryTTG7000.ISTATAOSFIELDS);
            dTTG7000.Add("I1030NINT", (int)eDictionaryTTG7000.I1030NINT);
            dTTG7000.Add("I1030FIELDS", (int)eDictionaryTTG7000.I1030FIELDS);
            dTTG7000.Add("I1030RATE", (int)eDictionaryTTG7000.I1030RATE);
            dTTG7000.Add("IDYNDFMSGSNMSGS", (int)eDictionaryTTG7000.IDYNDFMSGSNMSGS);
            dTTG7000.Add("IDYNDFMSGSFIELDS", (int)eDictionaryTTG7000.IDYNDFMSGSFIELDS);
            dTTG7000.Add("IDYNDFMSGSNINT", (int)eDictionaryTTG7000.IDYNDFMSGSNINT);
            dTTG7000.Add("IDYNDFMSGSINTFIELDS", (int)eDictionaryTTG7000.IDYNDFMSGSINTFIELDS);
            dTTG7000.Add("IUATADSBNMSGS", (int)eDictionaryTTG7000.IUATADSBNMSGS);
            dTTG7000.Add("IUATADSBMSGFIELDS", (int)eDictionaryTTG7000.IUATADSBMSGFIELDS);
            dTTG7000.Add("IUATADSBNINT", (int)eDictionaryTTG7000.IUATADSBNINT);
            dTTG7000.Add("IUATADSBINTFIELDS", (int)eDictionaryTTG7000.IUATADSBINTFIELDS);
            dTTG7000.Add("ISTATASFIELDS", (int)eDictionaryTTG7000.ISTATASFIELDS);
            dTTG7000.Add("IDYNASNINT", (int)eDictionaryTTG7000.IDYNASNINT);
            dTTG7000.Add("IDYNASFIELDS", (int)eDictionaryTTG7000.IDYNASFIELDS);
            dTTG7000.Add("IDYNPOSEVENNINT", (int)eDictionaryTTG7000.IDYNPOSEVENNINT);
            dTTG7000.Add("IDYNPOSEVENFIELDS", (int)eDictionaryTTG7000.IDYNPOSEVENFIELDS);
            dTTG7000.Add("IDYNPOSODDNINT", (int)eDictionaryTTG7000.IDYNPOSODDNINT);
            dTTG7000.Add("IDYNPOSODDFIELDS", (int)eDictionaryTTG7000.IDYNPOSODDFIELDS);
            dTTG7000.Add("TXBLOCK", (int)eDictionaryTTG7000.TXBLOCK);
            dTTG7000.Add("TXBLOCKNMESS", (int)eDictionaryTTG7000.TXBLOCKNMESS);
            dTTG7000.Add("TXBLOCKMSG", (int)eDictionaryTTG7000.TXBLOCKMSG);
            dTTG7000.Add("LOADTXBLOCK", (int)eDictionaryTTG7000.LOADTXBLOCK);
            dTTG7000.Add("SAVETXBLOCK", (int)eDictionaryTTG7000.SAVETXBLOCK);
            dTTG7000.Add("TXBLOCKONOFF", (int)eDictionaryTTG7000.TXBLOCKONOFF);
            // Only the query form of TXBLOCKTIME is registered, so "TXBLOCKTIME" without the "?"
            // is not found.
            dTTG7000.Add("TXBLOCKTIME?", (int)eDictionaryTTG7000.TXBLOCKTIME_QUERY);
            dTTG7000.Add("MLATTXBLOCK", (int)eDictionaryTTG7000.MLATTXBLOCK);
            dTTG7000.Add("LOADMLATTXBLOCK", (int)eDictionaryTTG7000.LOADMLATTXBLOCK);
            dTTG7000.Add("SAVEMLATTXBLOCK", (int)eDictionaryTTG7000.SAVEMLATTXBLOCK);
            dTTG7000.Add("MLATTXBLOCKNMESS", (int)eDictionaryTTG7000.MLATTXBLOCKNMESS);
            dTTG7000.Add("MLATTXBLOCKATCRBSPULSE", (int)eDictionaryTTG7000.MLATTXBLOCKATCRBSPULSE);
            dTTG7000.Add("MLATTXBLOCKMODESPULSE", (int)eDictionaryTTG7000.MLATTXBLOCKMODESPULSE);
            dTTG7000.Add("MLATTXBLOCKONOFF", (int)eDictionaryTTG7000.MLATTXBLOCKONOFF);
            dTTG7000.Add("SFRUIT", (int)eDictionaryTTG7000.SFRUIT);
            dTTG7000.Add("LOADSFRUIT", (int)eDictionaryTTG7000.LOADSFRUIT);
            dTTG7000.Add("SAVESFRUIT", (int)eDictionaryTTG7000.SAVESFRUIT);
            dTTG7000.Add("SFRUITONOFF", (int)eDictionaryTTG7000.SFRUITONOFF);
            dTTG7000.Add("INTERFIELDS", (int)eDictionaryTTG7000.INTERFIELDS);
            dTTG7000.Add("INTERNINT", (int)eDictionaryTTG7000.INTERNINT);
            dTTG7000.Add("INTERINTFIELDS", (int)eDictionaryTTG7000.INTERINTFIELDS);
            dTTG7000.Add("ATCRBSPULSE", (int)eDictionaryTTG7000.ATCRBSPULSE);
            dTTG7000.Add("MODESPULSE", (int)eDictionaryTTG7000.MODESPULSE);
            dTTG7000.Add("ISTATONESHOTNSHOTS", (int)eDictionaryTTG7000.ISTATONESHOTNSHOTS);
            dTTG7000.Add("ISTATONESHOTFIELDS", (int)eDictionaryTTG7000.ISTATONESHOTFIELDS);
            dTTG7000.Add("IDYNONESHOTNSHOTS", (int)eDictionaryTTG7000.IDYNONESHOTNSHOTS);
            dTTG7000.Add("IDYNONESHOTFIELDS", (int)eDictionaryTTG7000.IDYNONESHOTFIELDS);
            // Channel commands
            dTTG7000.Add("CHA_FREQ", (int)eDictionaryTTG7000.CHA_FREQ);
            // Channels A to F each register the same eight keys: FREQ, FREQ?, MODE, PWR, PWR?,
            // PATH, PHASE and SIGNAL. Channels A, B and C also have the CAF_RGS, CBF_RGS and
            // CCF_RGS entries placed here. A new channel needs all eight keys plus matching enum
            // members to behave like the others.
            dTTG7000.Add("CAF_RGS", (int)eDictionaryTTG7000.CAF_RGS);
            dTTG7000.Add("CBF_RGS", (int)eDictionaryTTG7000.CBF_RGS);
            dTTG7000.Add("CCF_RGS", (int)eDictionaryTTG7000.CCF_RGS);
            dTTG7000.Add("CHA_FREQ?", (int)eDictionaryTTG7000.CHA_FREQ_QUERY);
            dTTG7000.Add("CHA_MODE", (int)eDictionaryTTG7000.CHA_MODE);
            dTTG7000.Add("CHA_PWR", (int)eDictionaryTTG7000.CHA_PWR);
            dTTG7000.Add("CHA_PWR?", (int)eDictionaryTTG7000.CHA_PWR_QUERY);
            dTTG7000.Add("CHA_PATH", (int)eDictionaryTTG7000.CHA_PATH);
            dTTG7000.Add("CHA_PHASE", (int)eDictionaryTTG7000.CHA_PHASE);
            dTTG7000.Add("CHA_SIGNAL", (int)eDictionaryTTG7000.CHA_SIGNAL);
            dTTG7000.Add("CHB_FREQ", (int)eDictionaryTTG7000.CHB_FREQ);
            dTTG7000.Add("CHB_FREQ?", (int)eDictionaryTTG7000.CHB_FREQ_QUERY);
            dTTG7000.Add("CHB_MODE", (int)eDictionaryTTG7000.CHB_MODE);
            dTTG7000.Add("CHB_PWR", (int)eDictionaryTTG7000.CHB_PWR);
            dTTG7000.Add("CHB_PWR?", (int)eDictionaryTTG7000.CHB_PWR_QUERY);
            dTTG7000.Add("CHB_PATH", (int)eDictionaryTTG7000.CHB_PATH);
            dTTG7000.Add("CHB_PHASE", (int)eDictionaryTTG7000.CHB_PHASE);
            dTTG7000.Add("CHB_SIGNAL", (int)eDictionaryTTG7000.CHB_SIGNAL);
            dTTG7000.Add("CHC_FREQ", (int)eDictionaryTTG7000.CHC_FREQ);
            dTTG7000.Add("CHC_FREQ?", (int)eDictionaryTTG7000.CHC_FREQ_QUERY);
            dTTG7000.Add("CHC_MODE", (int)eDictionaryTTG7000.CHC_MODE);
            dTTG7000.Add("CHC_PWR", (int)eDictionaryTTG7000.CHC_PWR);
            dTTG7000.Add("CHC_PWR?", (int)eDictionaryTTG7000.CHC_PWR_QUERY);
            dTTG7000.Add("CHC_PATH", (int)eDictionaryTTG7000.CHC_PATH);
            dTTG7000.Add("CHC_PHASE", (int)eDictionaryTTG7000.CHC_PHASE);
            dTTG7000.Add("CHC_SIGNAL", (int)eDictionaryTTG7000.CHC_SIGNAL);
            dTTG7000.Add("CHD_FREQ", (int)eDictionaryTTG7000.CHD_FREQ);
            dTTG7000.Add("CHD_FREQ?", (int)eDictionaryTTG7000.CHD_FREQ_QUERY);
            dTTG7000.Add("CHD_MODE", (int)eDictionaryTTG7000.CHD_MODE);
            dTTG7000.Add("CHD_PWR", (int)eDictionaryTTG7000.CHD_PWR);
            dTTG7000.Add("CHD_PWR?", (int)eDictionaryTTG7000.CHD_PWR_QUERY);
            dTTG7000.Add("CHD_PATH", (int)eDictionaryTTG7000.CHD_PATH);
            dTTG7000.Add("CHD_PHASE", (int)eDictionaryTTG7000.CHD_PHASE);
            dTTG7000.Add("CHD_SIGNAL", (int)eDictionaryTTG7000.CHD_SIGNAL);
            dTTG7000.Add("CHE_FREQ", (int)eDictionaryTTG7000.CHE_FREQ);
            dTTG7000.Add("CHE_FREQ?", (int)eDictionaryTTG7000.CHE_FREQ_QUERY);
            dTTG7000.Add("CHE_MODE", (int)eDictionaryTTG7000.CHE_MODE);
            dTTG7000.Add("CHE_PWR", (int)eDictionaryTTG7000.CHE_PWR);
            dTTG7000.Add("CHE_PWR?", (int)eDictionaryTTG7000.CHE_PWR_QUERY);
            dTTG7000.Add("CHE_PATH", (int)eDictionaryTTG7000.CHE_PATH);
            dTTG7000.Add("CHE_PHASE", (int)eDictionaryTTG7000.CHE_PHASE);
            dTTG7000.Add("CHE_SIGNAL", (int)eDictionaryTTG7000.CHE_SIGNAL);
            dTTG7000.Add("CHF_FREQ", (int)eDictionaryTTG7000.CHF_FREQ);
            dTTG7000.Add("CHF_FREQ?", (int)eDictionaryTTG7000.CHF_FREQ_QUERY);
            dTTG7000.Add("CHF_MODE", (int)eDictionaryTTG7000.CHF_MODE);
            dTTG7000.Add("CHF_PWR", (int)eDictionaryTTG7000.CHF_PWR);
            dTTG7000.Add("CHF_PWR?", (int)eDictionaryTTG7000.CHF_PWR_QUERY);
            dTTG7000.Add("CHF_PATH", (int)eDictionaryTTG7000.CHF_PATH);
            dTTG7000.Add("CHF_PHASE", (int)eDictionaryTTG7000.CHF_PHASE);
            dTTG7000.Add("CHF_SIGNAL", (int)eDictionaryTTG7000.CHF_SIGNAL);
            // CHALL_FREQ is a single key of its own. It does not expand into the per-channel
            // entries, and any link between them would have to be made by the caller of the
            // lookup.
            dTTG7000.Add("CHALL_FREQ", (int)eDictionaryTTG7000.CHALL_FREQ);
            dTTG7000.Add("TTGSTATUS", (int)eDictionaryTTG7000.TTGSTATUS);
            dTTG7000.Add("OEM", (int)eDictionaryTTG7000.OEM);
            dTTG7000.Add("OEM_RESTORE", (int)eDictionaryTTG7000.OEM_RESTORE);
            dTTG7000.Add("RGSOEM", (int)eDictionaryTTG7000.RGSOEM);
            dTTG7000.Add("SETTINGSTEST", (int)eDictionaryTTG7000.SETTINGSTEST);
            dTTG7000.Add("SETTINGSTPU67FCAL", (int)eDictionaryTTG7000.SETTINGSTPU67FCAL);
            dTTG7000.Add("ANTENNAPSWITCH", (int)eDictionaryTTG7000.ANTENNAPSWITCH);
            dTTG7000.Add("BTC", (int)eDictionaryTTG7000.BTC);
            // "BTC" and "BTC?" map to different members, while "BTC_SB?" exists only in its query
            // form.
            dTTG7000.Add("BTC?", (int)eDictionaryTTG7000.BTC_QUERY);
            dTTG7000.Add("BTC_SB?", (int)eDictionaryTTG7000.BTC_SB_QUERY);
            // measurement commands
            dTTG7000.Add("RISEFALLA", (int)eDictionaryTTG7000.RISEFALLA);
            // One RISEFALL key is registered for each channel letter from A to F, matching the six
            // channel groups above.
            dTTG7000.Add("RISEFALLB", (int)eDictionaryTTG7000.RISEFALLB);
            dTTG7000.Add("RISEFALLC", (int)eDictionaryTTG7000.RISEFALLC);
            dTTG7000.Add("RISEFALLD", (int)eDictionaryTTG7000.RISEFALLD);
            dTTG7000.Add("RISEFALLE", (int)eDictionaryTTG7000.RISEFALLE);
            dTTG7000.Add("RISEFALLF", (int)eDictionaryTTG7000.RISEFALLF);
            dTTG7000.Add("SENDFAULTTYPE", (int)eDictionaryTTG7000.SENDFAULTTYPE);
            // Most measurement queries are registered only with "?". PULSE_WIDTH is the exception,
            // with both the "PULSE_WIDTH?" query key and a plain "PULSE_WIDTH" key further down.
            dTTG7000.Add("PHASE?", (int)eDictionaryTTG7000.PHASE_QUERY);
            dTTG7000.Add("MEASUREMENT_SETTING", (int)eDictionaryTTG7000.MEASUREMENT_SETTING);
            dTTG7000.Add("FREQ_ERROR?", (int)eDictionaryTTG7000.FREQ_ERROR_QUERY);
            dTTG7000.Add("FREQ_COMP?", (int)eDictionaryTTG7000.FREQ_COMP_QUERY);
            dTTG7000.Add("PULSE_POWER?", (int)eDictionaryTTG7000.PULSE_POWER_QUERY);
            dTTG7000.Add("PULSE_SPACING?", (int)eDictionaryTTG7000.PULSE_SPACING_QUERY);
            dTTG7000.Add("PULSE_WIDTH?", (int)eDictionaryTTG7000.PULSE_WIDTH_QUERY);
            dTTG7000.Add("PULSE_RISE?", (int)eDictionaryTTG7000.PULSE_RISE_QUERY);
            dTTG7000.Add("PULSE_FALL?", (int)eDictionaryTTG7000.PULSE_FALL_QUERY);
            dTTG7000.Add("SPR_POSITION?", (int)eDictionaryTTG7000.SPR_POSITION_QUERY);
            dTTG7000.Add("PULSE_WIDTH", (int)eDictionaryTTG7000.PULSE_WIDTH);
            dTTG7000.Add("PATHLOSS", (int)eDictionaryTTG7000.PATHLOSS);
            dTTG7000.Add("MEA_DATAFORMAT", (int)eDictionaryTTG7000.MEA_DATAFORMAT);
            dTTG7000.Add("MRD?", (int)eDictionaryTTG7000.MRD_QUERY);
            dTTG7000.Add("MSEGMENT", (int)eDictionaryTTG7000.MSEGMENT);
            dTTG7000.Add("SPR_WIDTH?", (int)eDictionaryTTG7000.SPR_WIDTH_QUERY);
            // own commands
            dTTG7000.Add("GETOWNDATA", (int)eDictionaryTTG7000.GETOWNDATA);
            // The own-data setters are plain names. GETOWNDATA, registered just above, is not part
            // of the gTTG7000 subset, whereas GETXPDRDATA below is.
            dTTG7000.Add("OWNLATSET", (int)eDictionaryTTG7000.OWNLATSET);
            dTTG7000.Add("OWNLONGSET", (int)eDictionaryTTG7000.OWNLONGSET);
            dTTG7000.Add("OWNEWSET", (int)eDictionaryTTG7000.OWNEWSET);
            dTTG7000.Add("OWNNSSET", (int)eDictionaryTTG7000.OWNNSSET);
            dTTG7000.Add("OWNALTITUDESET", (int)eDictionaryTTG7000.OWNALTITUDESET);
            dTTG7000.Add("OWNAASET", (int)eDictionaryTTG7000.OWNAASET);
            dTTG7000.Add("OWNVRSET", (int)eDictionaryTTG7000.OWNVRSET);
            dTTG7000.Add("OWNREPORT", (int)eDictionaryTTG7000.OWNREPORT);
            // OWNREPORTQUERY is spelled without "?", so it sits alongside OWNREPORT as a plain
            // key.
            dTTG7000.Add("OWNREPORTQUERY", (int)eDictionaryTTG7000.OWNREPORTQUERY);
            // xpdr commands
            dTTG7000.Add("GETXPDRDATA", (int)eDictionaryTTG7000.GETXPDRDATA);
            // GETXPDRDATA, just above, is also registered in gTTG7000 with the same value. The
            // XPDR_*? entries that follow exist only in their query form, so stripping the "?"
            // from any of them yields KeyNotFound.
            dTTG7000.Add("XPDR_ATCRBS_MODE?", (int)eDictionaryTTG7000.XPDR_ATCRBS_MODE_QUERY);
            dTTG7000.Add("XPDR_P123_WIDTH?", (int)eDictionaryTTG7000.XPDR_P123_WIDTH_QUERY);
            dTTG7000.Add("XPDR_P1_WIDTH?", (int)eDictionaryTTG7000.XPDR_P1_WIDTH_QUERY);
            dTTG7000.Add("XPDR_P2_WIDTH?", (int)eDictionaryTTG7000.XPDR_P2_WIDTH_QUERY);
            dTTG7000.Add("XPDR_P3_WIDTH?", (int)eDictionaryTTG7000.XPDR_P3_WIDTH_QUERY);
            dTTG7000.Add("XPDR_P2_DEV?", (int)eDictionaryTTG7000.XPDR_P2_DEV_QUERY);
            dTTG7000.Add("XPDR_P3_DEV?", (int)eDictionaryTTG7000.XPDR_P3_DEV_QUERY);
            dTTG7000.Add("XPDR_RF?", (int)eDictionaryTTG7000.XPDR_RF_QUERY);
            dTTG7000.Add("RETURN_NO_DATA", (int)eDictionaryTTG7000.RETURN_NO_DATA);
            dTTG7000.Add("DATA_FORMAT", (int)eDictionaryTTG7000.DATA_FORMAT);
            dTTG7000.Add("XPDR_ANT_TOP?", (int)eDictionaryTTG7000.XPDR_ANT_TOP_QUERY);
            dTTG7000.Add("XPDR_ANT_BOTTOM?", (int)eDictionaryTTG7000.XPDR_ANT_BOTTOM_QUERY);
            dTTG7000.Add("XPDR_ANT_TOP_LEVEL?", (int)eDictionaryTTG7000.XPDR_ANT_TOP_LEVEL_QUERY);
            dTTG7000.Add("XPDR_ANT_BOTTOM_LEVEL?", (int)eDictionaryTTG7000.XPDR_ANT_BOTTOM_LEVEL_QUERY);
            dTTG7000.Add("XPDR_ANT_TIME?", (int)eDictionaryTTG7000.XPDR_ANT_TIME_QUERY);
            dTTG7000.Add("XPDR_INTERR_MODE?", (int)eDictionaryTTG7000.XPDR_INTERR_MODE_QUERY);
            dTTG7000.Add("XPDR_BURST_STATUS?", (int)eDictionaryTTG7000.XPDR_BURST_STATUS_QUERY);
            dTTG7000.Add("XPDR_BURST?", (int)eDictionaryTTG7000.XPDR_BURST_QUERY);
            dTTG7000.Add("XPDR_DI?", (int)eDictionaryTTG7000.XPDR_DI_QUERY);
            dTTG7000.Add("XPDR_INTERLACE?", (int)eDictionaryTTG7000.XPDR_INTERLACE_QUERY);
            dTTG7000.Add("XPDR_P2?", (int)eDictionaryTTG7000.XPDR_P2_QUERY);
            dTTG7000.Add("XPDR_P3?", (int)eDictionaryTTG7000.XPDR_P3_QUERY);
            dTTG7000.Add("XPDR_P4?", (int)eDictionaryTTG7000.XPDR_P4_QUERY);
            dTTG7000.Add("XPDR_P6?", (int)eDictionaryTTG7000.XPDR_P6_QUERY);
            dTTG7000.Add("XPDR_SPR?", (int)eDictionaryTTG7000.XPDR_SPR_QUERY);
            dTTG7000.Add("LOADXPDR", (int)eDictionaryTTG7000.LOADXPDR);
            dTTG7000.Add("SAVEXPDR", (int)eDictionaryTTG7000.SAVEXPDR);
            dTTG7000.Add("XPDR", (int)eDictionaryTTG7000.XPDR);
            dTTG7000.Add("RESETXPDR", (int)eDictionaryTTG7000.RESETXPDR);
            // XPDRNINT uses the "?" form, unlike the NINT entries in the field-description group,
            // which carry no question mark.
            dTTG7000.Add("XPDRNINT?", (int)eDictionaryTTG7000.XPDRNINT_QUERY);
            dTTG7000.Add("XPDRPARAMETERS", (int)eDictionaryTTG7000.XPDRPARAMETERS);
            dTTG7000.Add("XPDRQUERIES", (int)eDictionaryTTG7000.XPDRQUERIES);
            dTTG7000.Add("DMEPARAMETERS", (int)eDictionaryTTG7000.DMEPARAMETERS);
            dTTG7000.Add("XPDRDBLPARAMETERS", (int)eDictionaryTTG7000.XPDRDBLPARAMETERS);
            dTTG7000.Add("LOADXPDRDBL", (int)eDictionaryTTG7000.LOADXPDRDBL);
            dTTG7000.Add("SAVEXPDRDBL", (int)eDictionaryTTG7000.SAVEXPDRDBL);
            dTTG7000.Add("XPDRDBL", (int)eDictionaryTTG7000.XPDRDBL);
            dTTG7000.Add("XPDRDBLSETTINGS", (int)eDictionaryTTG7000.XPDRDBLSETTINGS);
            dTTG7000.Add("XPDRTYPE", (int)eDictionaryTTG7000.XPDRTYPE);
            dTTG7000.Add("XPDRITABLEPARAMETERS", (int)eDictionaryTTG7000.XPDRITABLEPARAMETERS);
            dTTG7000.Add("XPDRINTERFPARAMETERS", (int)eDictionaryTTG7000.XPDRINTERFPARAMETERS);
            dTTG7000.Add("XPDRTXBLOCK", (int)eDictionaryTTG7000.XPDRTXBLOCK);
            dTTG7000.Add("XPDRTXBLOCKNMESS", (int)eDictionaryTTG7000.XPDRTXBLOCKNMESS);
            dTTG7000.Add("XPDRTXBLOCKMSG", (int)eDictionaryTTG7000.XPDRTXBLOCKMSG);
            dTTG7000.Add("XPDRSYNCTO", (int)eDictionaryTTG7000.XPDRSYNCTO);
            dTTG7000.Add("XPDRRESTORESYNCTO", (int)eDictionaryTTG7000.XPDRRESTORESYNCTO);
            // SDLB
            dTTG7000.Add("SDLB", (int)eDictionaryTTG7000.SDLB);
            // From here on the groups are again plain names mapped one-to-one onto enum members.
            dTTG7000.Add("TSDLB", (int)eDictionaryTTG7000.TSDLB);
            dTTG7000.Add("FACTORY", (int)eDictionaryTTG7000.FACTORY);
            dTTG7000.Add("HWREPORT", (int)eDictionaryTTG7000.HWREPORT);
            // system commands
            dTTG7000.Add("SETPULSEEXT", (int)eDictionaryTTG7000.SETPULSEEXT);
            // Set and get operations are separate keys here, such as PHASEBIASTBLSET and
            // PHASEBIASTBLGET, rather than a plain name paired with a "?" query.
            dTTG7000.Add("PHASEBIASTBLSET", (int)eDictionaryTTG7000.PHASEBIASTBLSET);
            dTTG7000.Add("PHASEBIASTBLGET", (int)eDictionaryTTG7000.PHASEBIASTBLGET);
            dTTG7000.Add("NOISESET", (int)eDictionaryTTG7000.NOISESET);
            dTTG7000.Add("NOISEGET", (int)eDictionaryTTG7000.NOISEGET);
            dTTG7000.Add("TXFREQSET", (int)eDictionaryTTG7000.TXFREQSET);
            dTTG7000.Add("TXMODESET", (int)eDictionaryTTG7000.TXMODESET);
            dTTG7000.Add("RPWRMAXSET", (int)eDictionaryTTG7000.RPWRMAXSET);
            dTTG7000.Add("RPWRMIDSET", (int)eDictionaryTTG7000.RPWRMIDSET);
            dTTG7000.Add("RPWRLOWSET", (int)eDictionaryTTG7000.RPWRLOWSET);
            dTTG7000.Add("RPWRMINSET", (int)eDictionaryTTG7000.RPWRMINSET);
            // do260 commands
            dTTG7000.Add("RST_DO260", (int)eDictionaryTTG7000.RST_DO260);
            // DO260TEST? is the only query-form key in this group. Every other entry, including
            // RST_DO260, LOADDO260 and SAVEDO260, is a plain name.
            dTTG7000.Add("DO260", (int)eDictionaryTTG7000.DO260);
            dTTG7000.Add("DOSTTARGET", (int)eDictionaryTTG7000.DOSTTARGET);
            dTTG7000.Add("DOFIRSTBITFAIL", (int)eDictionaryTTG7000.DOFIRSTBITFAIL);
            dTTG7000.Add("DOLASTBITFAIL", (int)eDictionaryTTG7000.DOLASTBITFAIL);
            dTTG7000.Add("DOBADFIRSTBITFAIL", (int)eDictionaryTTG7000.DOBADFIRSTBITFAIL);
            dTTG7000.Add("DOBADLASTBITFAIL", (int)eDictionaryTTG7000.DOBADLASTBITFAIL);
            dTTG7000.Add("DO260ATCRBSPULSE", (int)eDictionaryTTG7000.DO260ATCRBSPULSE);
            dTTG7000.Add("DO260MODESPULSE", (int)eDictionaryTTG7000.DO260MODESPULSE);
            dTTG7000.Add("DOEFIRSTBITPVAL", (int)eDictionaryTTG7000.DOEFIRSTBITPVAL);
            dTTG7000.Add("DOELASTBITPVAL", (int)eDictionaryTTG7000.DOELASTBITPVAL);
            dTTG7000.Add("DONEFIRSTBITPVAL", (int)eDictionaryTTG7000.DONEFIRSTBITPVAL);
            dTTG7000.Add("DONELASTBITPVAL", (int)eDictionaryTTG7000.DONELASTBITPVAL);
            dTTG7000.Add("DODAMPPVAL", (int)eDictionaryTTG7000.DODAMPPVAL);
            dTTG7000.Add("DOIDAMPPVAL", (int)eDictionaryTTG7000.DOIDAMPPVAL);
            dTTG7000.Add("DOSTALTWIDTH", (int)eDictionaryTTG7000.DOSTALTWIDTH);
            dTTG7000.Add("DOSTALTPOS", (int)eDictionaryTTG7000.DOSTALTPOS);
            dTTG7000.Add("DOSTALTREF", (int)eDictionaryTTG7000.DOSTALTREF);
            dTTG7000.Add("DOSTALTENABLE", (int)eDictionaryTTG7000.DOSTALTENABLE);
            dTTG7000.Add("DOSTOVERWIDTH", (int)eDictionaryTTG7000.DOSTOVERWIDTH);
            dTTG7000.Add("DOSTOVERDELAY", (int)eDictionaryTTG7000.DOSTOVERDELAY);
            dTTG7000.Add("DOGENPWR", (int)eDictionaryTTG7000.DOGENPWR);
            dTTG7000.Add("DOGENPHASE", (int)eDictionaryTTG7000.DOGENPHASE);
            dTTG7000.Add("DOGENPATH", (int)eDictionaryTTG7000.DOGENPATH);
            dTTG7000.Add("DOGENFREQ", (int)eDictionaryTTG7000.DOGENFREQ);
            dTTG7000.Add("DOGENDELAY", (int)eDictionaryTTG7000.DOGENDELAY);
            dTTG7000.Add("DOGENRSPOS", (int)eDictionaryTTG7000.DOGENRSPOS);
            dTTG7000.Add("DOGENSIGNAL", (int)eDictionaryTTG7000.DOGENSIGNAL);
            dTTG7000.Add("DOGENMSDATA", (int)eDictionaryTTG7000.DOGENMSDATA);
            dTTG7000.Add("DOGENMSRANDOM", (int)eDictionaryTTG7000.DOGENMSRANDOM);
            dTTG7000.Add("DOGENMCDATA", (int)eDictionaryTTG7000.DOGENMCDATA);
            dTTG7000.Add("DOGENMCRANDOM", (int)eDictionaryTTG7000.DOGENMCRANDOM);
            dTTG7000.Add("DOTIMINGTRIGSOURCE", (int)eDictionaryTTG7000.DOTIMINGTRIGSOURCE);
            dTTG7000.Add("DOTIMINGTRIGMODE", (int)eDictionaryTTG7000.DOTIMINGTRIGMODE);
            dTTG7000.Add("DOTIMINGPERIOD", (int)eDictionaryTTG7000.DOTIMINGPERIOD);
            dTTG7000.Add("DOTIMINGTRANS", (int)eDictionaryTTG7000.DOTIMINGTRANS);
            dTTG7000.Add("DOTIMINGTRIGRANDOMWIDTH", (int)eDictionaryTTG7000.DOTIMINGTRIGRANDOMWIDTH);
            dTTG7000.Add("DOTIMINGTRIGRANDOMPOS", (int)eDictionaryTTG7000.DOTIMINGTRIGRANDOMPOS);
            dTTG7000.Add("LOADDO260", (int)eDictionaryTTG7000.LOADDO260);
            dTTG7000.Add("SAVEDO260", (int)eDictionaryTTG7000.SAVEDO260);
            dTTG7000.Add("DOGENWALK", (int)eDictionaryTTG7000.DOGENWALK);
            dTTG7000.Add("DOSTCONFENERGY", (int)eDictionaryTTG7000.DOSTCONFENERGY);
            dTTG7000.Add("DOSTCONFENERGYENABLE", (int)eDictionaryTTG7000.DOSTCONFENERGYENABLE);
            dTTG7000.Add("DOSTCONFBAD", (int)eDictionaryTTG7000.DOSTCONFBAD);
            dTTG7000.Add("DOSTCONFBADENABLE", (int)eDictionaryTTG7000.DOSTCONFBADENABLE);
            dTTG7000.Add("DO260TEST?", (int)eDictionaryTTG7000.DO260TEST_QUERY);
            dTTG7000.Add("DOGENCOH", (int)eDictionaryTTG7000.DOGENCOH);
            // :CSD1440
            dTTG7000.Add("INITGENS", (int)eDictionaryTTG7000.INITGENS);
            // This group follows the same pattern as the rest: each string equals its enum member
            // name.
            dTTG7000.Add("BEGINCSD", (int)eDictionaryTTG7000.BEGINCSD);
            dTTG7000.Add("GOACTIVE", (int)eDictionaryTTG7000.GOACTIVE);
            dTTG7000.Add("SYSMODE", (int)eDictionaryTTG7000.SYSMODE);
            dTTG7000.Add("MEASPARAMETERS", (int)eDictionaryTTG7000.MEASPARAMETERS);
            // :CRGSEMULATION
            dTTG7000.Add("MEMWRITE", (int)eDictionaryTTG7000.MEMWRITE);
            // M429 is matched exactly as written. Because lookups are ordinal, a lower-case "m429"
            // is not found.
            dTTG7000.Add("M429", (int)eDictionaryTTG7000.M429);
            // :KEY:
            dTTG7000.Add("GPIBPAD", (int)eDictionaryTTG7000.GPIBPAD);
            //:FAULT:
            dTTG7000.Add("SDXINST", (int)eDictionaryTTG7000.SDXINST);
            // Error and report names are registered in the same table as commands, so one
            // TTG7000_GetValue call resolves either kind.
            dTTG7000.Add("SDXATCRBS", (int)eDictionaryTTG7000.SDXATCRBS);
            dTTG7000.Add("SDXMODES", (int)eDictionaryTTG7000.SDXMODES);
            dTTG7000.Add("SDXPULSE", (int)eDictionaryTTG7000.SDXPULSE);
            dTTG7000.Add("SDXGEN", (int)eDictionaryTTG7000.SDXGEN);
            dTTG7000.Add("SDXMEAS", (int)eDictionaryTTG7000.SDXMEAS);
            dTTG7000.Add("SDXDATALINK", (int)eDictionaryTTG7000.SDXDATALINK);
            dTTG7000.Add("SDXBADPARAMETER", (int)eDictionaryTTG7000.SDXBADPARAMETER);
            dTTG7000.Add("SDXERRORLESS", (int)eDictionaryTTG7000.SDXERRORLESS);
            dTTG7000.Add("SDXERRORGREATER", (int)eDictionaryTTG7000.SDXERRORGREATER);
            dTTG7000.Add("SDXQUERYLONG", (int)eDictionaryTTG7000.SDXQUERYLONG);
            dTTG7000.Add("SDXNOTSUPPORTED", (int)eDictionaryTTG7000.SDXNOTSUPPORTED);
            dTTG7000.Add("ATC1400BADPARAMETER", (int)eDictionaryTTG7000.ATC1400BADPARAMETER);
            dTTG7000.Add("ATC1400OUTOFRANGE", (int)eDictionaryTTG7000.ATC1400OUTOFRANGE);
            dTTG7000.Add("ATC1400REPLY", (int)eDictionaryTTG7000.ATC1400REPLY);
            dTTG7000.Add("S1403QUERYREPLY", (int)eDictionaryTTG7000.S1403QUERYREPLY);
            dTTG7000.Add("S1403CMDS", (int)eDictionaryTTG7000.S1403CMDS);
            dTTG7000.Add("S1403QUERY", (int)eDictionaryTTG7000.S1403QUERY);
            //:SYSTEM:
            dTTG7000.Add("BEGINTTGRESET", (int)eDictionaryTTG7000.BEGINTTGRESET);
            // BEGINTTGRESET and ENDTTGRESET are two independent keys. The table records no
            // ordering or pairing between them.
            dTTG7000.Add("ENDTTGRESET", (int)eDictionaryTTG7000.ENDTTGRESET);
            dTTG7000.Add("UTCTIME", (int)eDictionaryTTG7000.UTCTIME);
            // :CVOR4:
            dTTG7000.Add("TTGMSADDRFORMATQUERY", (int)eDictionaryTTG7000.TTGMSADDRFORMATQUERY);
            // This is the last entry of the command table. A new command added after it needs its
            // enum member to exist, and its string must not repeat an earlier key, or Add throws
            // and the fill stops there.
            dTTG7000.Add("TTGMSADDRFORMAT", (int)eDictionaryTTG7000.TTGMSADDRFORMAT);
        }
        /// <summary>
        /// Resolves a command string to its integer code through an exact, case-sensitive match.
        /// For example, "CHA_FREQ?" returns the int of CHA_FREQ_QUERY, "CHA_FREQ" returns CHA_FREQ,
        /// and "cha_freq" returns KeyNotFound. A null key makes TryGetValue throw
        /// ArgumentNullException. Before TTG7000_AddItems has run, every key returns KeyNotFound.
        /// </summary>
        public int TTG7000_GetValue(string key)
        {
            int val = KeyNotFound;
            int value;
            // On a miss, TryGetValue sets value to 0. The result is therefore kept in val, which
            // starts at KeyNotFound, and only a successful lookup overwrites it, so a miss is
            // never reported as code 0.
            if (dTTG7000.TryGetValue(key, out value))
                val = value;
            return val;
        }
        /// <summary>
        /// Gets a name from the enum definition rather than from dTTG7000, so it works before
        /// TTG7000_AddItems runs. The result equals the dictionary key for plain entries. For "?"
        /// entries it is the *_QUERY member name instead, such as CHA_PWR_QUERY for the key
        /// "CHA_PWR?". If no member has the given value, Enum.GetName returns null.
        /// </summary>
        public string TTG7000_GetKey(eDictionaryTTG7000 evalue)
        {
            System.Type enumType = typeof(eDictionaryTTG7000);
            return System.Enum.GetName(enumType, (int)evalue);
        }
        //----------------------------------------------------
        // Goto Dictionary
        //----------------------------------------------------
        public void TTG7000GoTo_AddItems()
        {
            // TTG7000GoTo_AddItems fills gTTG7000, and the first key it adds is "SCENARIO". Each
            // value is the same enum cast used for that name in dTTG7000. A second call throws on
            // "SCENARIO" before anything is added.
            gTTG7000.Add("SCENARIO", (int)eDictionaryTTG7000.SCENARIO);
            gTTG7000.Add("MEASUREMENT_SETTING", (int)eDictionaryTTG7000.MEASUREMENT_SETTING);
            gTTG7000.Add("GETSCENARIODATA", (int)eDictionaryTTG7000.GETSCENARIODATA);
            gTTG7000.Add("GETXPDRDATA", (int)eDictionaryTTG7000.GETXPDRDATA);
        }
        /// <summary>
        /// Uses the same lookup pattern as TTG7000_GetValue, but against the four-entry table. For
        /// example, "SCENARIO" returns the SCENARIO code, while "LOADSCENARIO" returns KeyNotFound
        /// even though dTTG7000 knows it.
        /// </summary>
        public int TTG7000GoTo_GetValue(string key)
        {
            int val = KeyNotFound;
            int value;
            // The separate val variable again keeps a miss from showing up as the 0 that
            // TryGetValue writes on failure.
            if (gTTG7000.TryGetValue(key, out value))
                val = value;
            return val;
        }
        //----------------------------------------------------
        // Well Parsed Dictionary
        //----------------------------------------------------
        public void TTG7000WP_AddItems()
        {
            // TTG7000WP_AddItems fills wpTTG7000 first and then wpwTTG7000. A second call throws
            // on "Enable" in wpTTG7000 before wpwTTG7000 is touched. Keys are display strings, and
            // several differ from their enum member names. For example, "Tx Channel" maps to
            // TxChannel and "Transponder Status Readouts(UM)" maps to Transponder.
            wpTTG7000.Add("Enable", (int)eDictionaryWPTTG7000.Enable);
            wpTTG7000.Add("EnableModeC", (int)eDictionaryWPTTG7000.EnableModeC);
            wpTTG7000.Add("Reply", (int)eDictionaryWPTTG7000.Reply);
            wpTTG7000.Add("ReplyModeC", (int)eDictionaryWPTTG7000.ReplyModeC);
            wpTTG7000.Add("Squitter", (int)eDictionaryWPTTG7000.Squitter);
            wpTTG7000.Add("Ground", (int)eDictionaryWPTTG7000.Ground);
            wpTTG7000.Add("Tx Channel", (int)eDictionaryWPTTG7000.TxChannel);
            wpTTG7000.Add("Tx Channel ModeC", (int)eDictionaryWPTTG7000.TxChannelModeC);
            wpTTG7000.Add("Tx Channel ModeCRGS", (int)eDictionaryWPTTG7000.TxChannelModeCRGS);
            wpTTG7000.Add("Altitude", (int)eDictionaryWPTTG7000.Altitude);
            wpTTG7000.Add("Range", (int)eDictionaryWPTTG7000.Range);
            wpTTG7000.Add("Bearing", (int)eDictionaryWPTTG7000.Bearing);
            wpTTG7000.Add("Reply Antenna", (int)eDictionaryWPTTG7000.ReplyAntenna);
            wpTTG7000.Add("Reply Power", (int)eDictionaryWPTTG7000.ReplyPower);
            wpTTG7000.Add("Squitter Antenna", (int)eDictionaryWPTTG7000.SquitterAntenna);
            wpTTG7000.Add("Squitter Power", (int)eDictionaryWPTTG7000.SquitterPower);
            wpTTG7000.Add("Reply Length", (int)eDictionaryWPTTG7000.ReplyLength);
            wpTTG7000.Add("Acquisition Special", (int)eDictionaryWPTTG7000.AcquisitionSpecial);
            wpTTG7000.Add("Transponder Cap.(CA)", (int)eDictionaryWPTTG7000.TransponderCap);
            // The two RI keys differ only in their parenthesized text and map to RI1 and RI2. The
            // full string, including parentheses and the equals sign, must match.
            wpTTG7000.Add("RI (AQ=1 Max Airspeed)", (int)eDictionaryWPTTG7000.RI1);
            wpTTG7000.Add("Sensitivity Level", (int)eDictionaryWPTTG7000.SensitivityLevel);
            wpTTG7000.Add("Crosslink Capability", (int)eDictionaryWPTTG7000.CrosslinkCapability);
            wpTTG7000.Add("RI (AQ=0 Equipage)", (int)eDictionaryWPTTG7000.RI2);
            wpTTG7000.Add("Transponder Status Readouts(UM)", (int)eDictionaryWPTTG7000.Transponder);
            wpTTG7000.Add("Downlink Request(DR)", (int)eDictionaryWPTTG7000.DownlinkRequest);
            wpTTG7000.Add("Flight Status(FS)", (int)eDictionaryWPTTG7000.FlightStatus);
            wpTTG7000.Add("Reply Prob. Pattern", (int)eDictionaryWPTTG7000.ReplyProbPattern);
            wpTTG7000.Add("Squitter Prob. Pattern", (int)eDictionaryWPTTG7000.SquitterProbPattern);
            // The six names from "Position Format Type" through "Vertical Speed" are added to
            // wpTTG7000 but not to wpwTTG7000. TTG7000WP_GetValue finds them, while
            // TTG7000WPW_GetValue returns KeyNotFound for each.
            wpTTG7000.Add("Position Format Type", (int)eDictionaryWPTTG7000.PositionFormatType);
            wpTTG7000.Add("Surface Format Type", (int)eDictionaryWPTTG7000.SurfaceFormatType);
            wpTTG7000.Add("Ident Format Type", (int)eDictionaryWPTTG7000.IdentFormatType);
            wpTTG7000.Add("Track", (int)eDictionaryWPTTG7000.Track);
            wpTTG7000.Add("Velocity", (int)eDictionaryWPTTG7000.Velocity);
            wpTTG7000.Add("Vertical Speed", (int)eDictionaryWPTTG7000.VerticalSpeed);
            // "Altitude Report" is a separate key from "Altitude". In wpwTTG7000 they map to
            // different numbers, 19 and 3.
            wpTTG7000.Add("Altitude Report", (int)eDictionaryWPTTG7000.AltitudeReport);
            wpTTG7000.Add("WS 1", (int)eDictionaryWPTTG7000.WS1);
            wpTTG7000.Add("WS 2", (int)eDictionaryWPTTG7000.WS2);
            wpTTG7000.Add("WS 1 Reply Quadrant", (int)eDictionaryWPTTG7000.WS1ReplyQuadrant);
            wpTTG7000.Add("WS 2 Reply Quadrant", (int)eDictionaryWPTTG7000.WS2ReplyQuadrant);
            wpTTG7000.Add("WS 1 Reply Antenna", (int)eDictionaryWPTTG7000.WS1ReplyAntenna);
            wpTTG7000.Add("WS 2 Reply Antenna", (int)eDictionaryWPTTG7000.WS2ReplyAntenna);
            wpTTG7000.Add("WS 1 Reply Criteria", (int)eDictionaryWPTTG7000.WS1ReplyCriteria);
            wpTTG7000.Add("WS 2 Reply Criteria", (int)eDictionaryWPTTG7000.WS2ReplyCriteria);
            wpTTG7000.Add("MS Reply Criteria", (int)eDictionaryWPTTG7000.MSReplyCriteria);
            // "Reply Criteria II" and "Reply To MS Interr" are added here in one order and in the
            // opposite order in wpwTTG7000. Order does not affect lookups.
            wpTTG7000.Add("Reply Criteria II", (int)eDictionaryWPTTG7000.ReplyCriteriaII);
            wpTTG7000.Add("Reply To MS Interr", (int)eDictionaryWPTTG7000.ReplyToMSInterr);
            wpTTG7000.Add("Acquisition Reply", (int)eDictionaryWPTTG7000.AcquisitionReply);
            wpTTG7000.Add("Track Reply", (int)eDictionaryWPTTG7000.TrackReply);
            wpTTG7000.Add("Coordination Reply", (int)eDictionaryWPTTG7000.CoordinationReply);
            wpTTG7000.Add("VT Reply", (int)eDictionaryWPTTG7000.VTReply);
            wpTTG7000.Add("VT WS", (int)eDictionaryWPTTG7000.VTWS);
            wpTTG7000.Add("VT Reply Quadrant", (int)eDictionaryWPTTG7000.VTReplyQuadrant);
            wpTTG7000.Add("VT Reply Antenna", (int)eDictionaryWPTTG7000.VTReplyAntenna);
            wpTTG7000.Add("VT Tx Channel", (int)eDictionaryWPTTG7000.VTTxChannel);
            // :WireParse Dictionary (VDB table)
            wpwTTG7000.Add("Enable", 0);
            // The literal values in this table are not unique. For example, "Tx Channel", "Reply
            // Antenna" and "Squitter Antenna" all map to 14. "Enable", "Reply", "Squitter", "Reply
            // Length", "Acquisition Special" and "Coordination Reply" all map to 0. A number read
            // from this table therefore cannot identify which name produced it.
            wpwTTG7000.Add("EnableModeC", 21);
            wpwTTG7000.Add("Reply", 0);
            wpwTTG7000.Add("ReplyModeC", 21);
            wpwTTG7000.Add("Squitter", 0);
            wpwTTG7000.Add("Ground", 1);
            // The three Tx Channel variants map to different numbers: 14, 20 and 22. Only the
            // plain "Tx Channel" shares its number with the antenna entries.
            wpwTTG7000.Add("Tx Channel", 14);
            wpwTTG7000.Add("Tx Channel ModeC", 20);
            wpwTTG7000.Add("Tx Channel ModeCRGS", 22);
            wpwTTG7000.Add("Altitude", 3);
            // "Range" maps to 12 and "Bearing" to 13. These are the only names here with those
            // values.
            wpwTTG7000.Add("Range", 12);
            wpwTTG7000.Add("Bearing", 13);
            wpwTTG7000.Add("Reply Antenna", 14);
            wpwTTG7000.Add("Reply Power", 15);
            wpwTTG7000.Add("Squitter Antenna", 14);
            wpwTTG7000.Add("Squitter Power", 15);
            wpwTTG7000.Add("Reply Length", 0);
            wpwTTG7000.Add("Acquisition Special", 0);
            wpwTTG7000.Add("Transponder Cap.(CA)", 1);
            // Five names share the value 1: "Transponder Cap.(CA)", both RI entries, "Sensitivity
            // Level" and "Crosslink Capability". "Ground" is also 1, so six names hold that value
            // in total.
            wpwTTG7000.Add("RI (AQ=1 Max Airspeed)", 1);
            wpwTTG7000.Add("Sensitivity Level", 1);
            wpwTTG7000.Add("Crosslink Capability", 1);
            wpwTTG7000.Add("RI (AQ=0 Equipage)", 1);
            wpwTTG7000.Add("Transponder Status Readouts(UM)", 2);
            wpwTTG7000.Add("Downlink Request(DR)", 2);
            wpwTTG7000.Add("Flight Status(FS)", 2);
            wpwTTG7000.Add("Reply Prob. Pattern", 4);
            wpwTTG7000.Add("Squitter Prob. Pattern", 4);
            wpwTTG7000.Add("Altitude Report", 19);
            // Both WS entries share 17, and both Reply Quadrant entries share 18. Both Reply
            // Antenna entries then share 21, which "EnableModeC" and "ReplyModeC" also use.
            wpwTTG7000.Add("WS 1", 17);
            wpwTTG7000.Add("WS 2", 17);
            wpwTTG7000.Add("WS 1 Reply Quadrant", 18);
            wpwTTG7000.Add("WS 2 Reply Quadrant", 18);
            wpwTTG7000.Add("WS 1 Reply Antenna", 21);
            wpwTTG7000.Add("WS 2 Reply Antenna", 21);
            wpwTTG7000.Add("WS 1 Reply Criteria", 22);
            wpwTTG7000.Add("WS 2 Reply Criteria", 22);
            // Three names map to 23: "MS Reply Criteria", "Reply To MS Interr" and "Reply Criteria
            // II".
            wpwTTG7000.Add("MS Reply Criteria", 23);
            wpwTTG7000.Add("Reply To MS Interr", 23);
            wpwTTG7000.Add("Reply Criteria II", 23);
            wpwTTG7000.Add("Acquisition Reply", 28);
            wpwTTG7000.Add("Track Reply", 29);
            wpwTTG7000.Add("Coordination Reply", 0);
            // "VT Reply" is 25. "VT WS", "VT Reply Quadrant", "VT Reply Antenna" and "VT Tx
            // Channel" all share 26.
            wpwTTG7000.Add("VT Reply", 25);
            wpwTTG7000.Add("VT WS", 26);
            wpwTTG7000.Add("VT Reply Quadrant", 26);
            wpwTTG7000.Add("VT Reply Antenna", 26);
            // The next entry, "Squitters Flag", mapping to 27, is added only to wpwTTG7000.
            // TTG7000WP_GetValue("Squitters Flag") therefore returns KeyNotFound, while
            // TTG7000WPW_GetValue returns 27.
            wpwTTG7000.Add("VT Tx Channel", 26);
            // Particular Dictionary
            wpwTTG7000.Add("Squitters Flag", 27);
        }
        /// <summary>
        /// Resolves a display field name to its eDictionaryWPTTG7000 code through an exact, ordinal
        /// match. For example, "Tx Channel" returns the int of TxChannel, while "TxChannel",
        /// without the space, returns KeyNotFound. A null key throws ArgumentNullException.
        /// </summary>
        public int TTG7000WP_GetValue(string key)
        {
            int val = KeyNotFound;
            int value;
            // As in the other lookups, val is assigned only when TryGetValue succeeds, so the 0 it
            // writes on a miss never escapes.
            if (wpTTG7000.TryGetValue(key, out value))
                val = value;
            return val;
        }
        /// <summary>
        /// Resolves a display field name to its literal number in wpwTTG7000. For example, "Range"
        /// returns 12 and "Squitters Flag" returns 27, while "Track" returns KeyNotFound because it
        /// was never added to this table.
        /// </summary>
        public int TTG7000WPW_GetValue(string key)
        {
            int val = KeyNotFound;
            int value;
            // Copying value only on success matters here, because 0 is a real entry: "Enable" maps
            // to 0. Returning the out value unconditionally would make every unknown name look
            // like "Enable".
            if (wpwTTG7000.TryGetValue(key, out value))
                val = value;
            return val;
        }

        /// <summary>
        /// Returns the eDictionaryWPTTG7000 member name, not the display key. For example,
        /// TxChannel yields "TxChannel", which TTG7000WP_GetValue does not find, because that table
        /// holds "Tx Channel". Single-word names such as "Range" match either way. If no member has
        /// the given value, the result is null.
        /// </summary>
        public string TTG7000WP_GetKey(eDictionaryWPTTG7000 evalue)
        {
            System.Type enumType = typeof(eDictionaryWPTTG7000);
            return System.Enum.GetName(enumType, (int)evalue);
        }

        /// <summary>
        /// Takes a plain int and resolves it against eDictionaryWPWord, a different enum from the
        /// two used elsewhere in this file. It returns that enum's member name for the number, or
        /// null if none has that value. A KeyNotFound result passed straight in gives null unless
        /// that enum defines the same value.
        /// </summary>
        public string TTG7000WPW_GetKey(int evalue)
        {
            System.Type enumType = typeof(eDictionaryWPWord);
            // Each call resolves the name from the enum type itself, so the result does not depend
            // on whether TTG7000WP_AddItems has run.
            return System.Enum.GetName(enumType, evalue);
        }        
    }
}
