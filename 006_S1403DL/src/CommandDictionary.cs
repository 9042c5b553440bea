/*
 * Builds the lookup tables that turn command text into numbers. The enums supply the numbers, and
 * public static string-to-UInt32 dictionaries pair each accepted spelling with one enum member
 * cast to UInt32. The dictionaries start empty and stay empty until InitializeDictionary runs, and
 * it must run only once. ParserDictionary holds the colon-separated SCPI and ATC1400 headers.
 * S1403CDictionary holds S1403C keywords plus generated numbered keys. The smaller tables hold
 * option words and quoted selector strings. A caller looks a token up in the matching dictionary
 * and casts the value back to that dictionary's enum.
 */
using System;
using System.Collections.Generic;

namespace S1403DL
{
    /// <summary>
    /// The class is static, so every enum and table exists once and is reached by class name. The
    /// field initializers only create empty dictionaries; entries appear only after
    /// InitializeDictionary has been called.
    /// </summary>
    public static class CommandDictionary
    {
        /// <summary>
        /// Members take implicit values counting up from 0 in declaration order: atc1400a is 0 and
        /// the last member, test, is 188. ParserDictionary stores these values. Inserting, removing
        /// or reordering a member shifts every later value. For example, adding one member just
        /// before display would move format from 16 to 17 and hcopy from 125 to 126. That would
        /// break any code or saved data that compares raw numbers instead of enum names.
        /// </summary>
        public enum SCPIMainCommand { atc1400a,
                                        atc1400aatcrbs,
                                        atc1400aatcrbsquery,
                                        atc1400arf,
                                        atc1400arfquery,
                                        atc1400ascope,
                                        atc1400ascopequery,
                                        atc1400amode,
                                        atc1400amodequery,
                                        atc1400ap123width,
                                        atc1400ap123widthquery,
                                        atc1400ap2deviation,
                                        atc1400ap2deviationquery,
                                        atc1400ap3deviation,
                                        atc1400ap3deviationquery,
                                        display,
                                        format,
                                        optionquery,
                                        generator,
                                        generatorquery,
                                        generatoroffset,
                                        generatoroffsetquery,
                                        generatortime,
                                        generatortimequery,
                                        generatorlevel,
                                        generatorlevelquery,
                                        interrogationfunctionatcrbs,
                                        interrogationfunctionatcmonitor,
                                        interrogationfunctionacs,
                                        interrogationfunctionacl,
                                        interrogationfunctionsequence,
                                        interrogationfunctioninterlace,
                                        interrogationfunctioninterlacequery,
                                        interrogationfunctionburst,
                                        interrogationfunctionburstquery,
                                        interrogationfunctionburstconditionquery,
                                        interrogationfunctiondi,
                                        interrogationfunctiondiquery,
                                        interrogationfunctionquery,
                                        /// <summary>
                                        /// The interrogation pulse members run from interrogationp3
                                        /// (39) to interrogationp6SPRquery (48). Each setter is
                                        /// directly followed by its query, so the two values of a
                                        /// pair always differ by one.
                                        /// </summary>
                                        interrogationp3,
                                        interrogationp3query,
                                        interrogationp2,
                                        interrogationp2query,
                                        interrogationp4,
                                        interrogationp4query,
                                        interrogationp6,
                                        interrogationp6query,
                                        interrogationp6SPR,
                                        interrogationp6SPRquery,
                                        interrogationtriggersource,
                                        interrogationtriggersourcequery,
                                        interrogationtriggergenerator,
                                        interrogationtriggergeneratorquery,
                                        interrogationscope,
                                        interrogationscopequery,
                                        interrogationsyncout,
                                        interrogationsyncoutquery,
                                        interrogationsyncoutdeviation,
                                        interrogationsyncoutdeviationquery,
                                        interrogationppmg,
                                        interrogationppmgquery,
                                        interrogationmodulation,
                                        interrogationmodulationquery,
                                        interrogationppulse,
                                        interrogationppulsequery,
                                        interrogationsmenuformat,
                                        interrogationsmenuformatquery,
                                        interrogationsmenusetall,
                                        interrogationsmenuglobaladdress,
                                        interrogationsmenuglobaladdressquery,
                                        interrogationsmenuglobalapxor,
                                        interrogationsmenuglobalapxorquery,
                                        interrogationsmenu,
                                        interrogationsmenuquery,
                                        interrogationsmenubits,
                                        interrogationsmenubitsquery,
                                        /// <summary>
                                        /// interrogationsmenuscope (76) is stored for the
                                        /// SCOPE:SMENU key order and for the SMENU:SCOPE order
                                        /// alike. Its query member, 77, follows it.
                                        /// </summary>
                                        interrogationsmenuscope,
                                        interrogationsmenuscopequery,
                                        /// <summary>
                                        /// interrogationtriggerburst is declared apart from the
                                        /// other trigger members, so its value is 78. The other
                                        /// trigger members sit at 49 to 52.
                                        /// </summary>
                                        interrogationtriggerburst,
                                        replysmenuquery,
                                        replysmenubitsquery,
                                        /// <summary>
                                        /// Although its name has no query suffix, replyatcrbs (81)
                                        /// is reached only through keys ending in '?', such as
                                        /// REPLY:ATCRBS?. The same holds for replydelayfirst,
                                        /// replyjitter, replyspacing, replypercent, replydelay,
                                        /// replymodes and replywidth. replytimeout,
                                        /// replypercentclear and replydelayclear are the reply
                                        /// members whose keys carry no '?'.
                                        /// </summary>
                                        replyatcrbs,
                                        replydelayfirst,
                                        replyjitter,
                                        replyspacing,
                                        replytimeout,
                                        replypercent,
                                        replypercentclear,
                                        replydelay,
                                        replydelayclear,
                                        replymodes,
                                        replywidth,
                                        testmtlantenna,
                                        testmtlantennaquery,
                                        testmtlstart,
                                        testmtltimequery,
                                        testmtlquery,
                                        testmtllevelquery,
                                        testelmsetupreservationdelay,
                                        testelmsetupreservationdelayquery,
                                        testelmsetupcloseoutdelay,
                                        testelmsetupcloseoutdelayquery,
                                        testelmsetupuelmspacing,
                                        testelmsetupuelmspacingquery,
                                        testelmupsmenu,
                                        testelmupsmenuquery,
                                        testelmupstart,
                                        testelmupquery,
                                        testelmdownsmenu,
                                        testelmdownsmenuquery,
                                        testelmdownstart,
                                        testelmdownquery,
                                        testelmdownreceived,
                                        testrunningquery,
                                        teststop,
                                        memorystore,
                                        memorycatalogquery,
                                        memoryload,
                                        memoryname,
                                        memoryclear,
                                        memoryclearall,
                                        displaycmenu,
                                        displaycurrentquery,
                                        displaysmenu,
                                        displaytmenu,
                                        hcopy,
                                        interrogation,
                                        memory,
                                        print_screen,
                                        reply,
                                        /// <summary>
                                        /// ParserDictionary gives s1403c (130) to the S1403 and
                                        /// S1403C keys, and scpi (131) to the SCPI key.
                                        /// S1403CDictionary also has SCPI and S1403C keys, but
                                        /// stores 0 and 1 for them. The number returned for the
                                        /// same text therefore depends on which dictionary is
                                        /// consulted.
                                        /// </summary>
                                        s1403c,
                                        scpi,
                                        /// <summary>
                                        /// The squitter members run from squitteraddress (132) to
                                        /// squittergrouping (152) in the order declared here. Their
                                        /// keys all start with SQTR, which has no long form in
                                        /// ParserDictionary.
                                        /// </summary>
                                        squitteraddress,
                                        squittertail,
                                        squittercountperiod,
                                        squittercountperiodquery,
                                        squittercountquery,
                                        squittercountclear,
                                        squittertimequery,
                                        squittertimeclear,
                                        squittercaptureconditionquery,
                                        squittercapture,
                                        squittercapturequery,
                                        squittercaptureclear,
                                        squittercapturecountquery,
                                        squittercapturefilter,
                                        squittercapturefilterquery,
                                        squittercaptureget,
                                        squittercapturemode,
                                        squittercapturemodequery,
                                        squittertimetimeout,
                                        squittertimetimeoutdefault,
                                        squittergrouping,
                                        sqtr,
                                        system,
                                        /// <summary>
                                        /// The system communication members start at
                                        /// systemcommunicationserialrci (155). Each setter is
                                        /// paired with its query at the next value, for example
                                        /// serial baud at 161 and 162.
                                        /// </summary>
                                        systemcommunicationserialrci,
                                        systemcommunicationserialrciquery,
                                        systemcommunicationserialecho,
                                        systemcommunicationserialechoquery,
                                        systemcommunicationserialdump,
                                        systemcommunicationserialdumpquery,
                                        systemcommunicationserialbaud,
                                        systemcommunicationserialbaudquery,
                                        systemcommunicationserialbits,
                                        systemcommunicationserialbitsquery,
                                        systemcommunicationserialsbits,
                                        systemcommunicationserialsbitsquery,
                                        systemcommunicationserialparity,
                                        systemcommunicationserialparityquery,
                                        systemcommunicationserialpace,
                                        systemcommunicationserialpacequery,
                                        systemcommunicationserialrts,
                                        systemcommunicationserialrtsquery,
                                        systemcommunicationgpibrci,
                                        systemcommunicationgpibrciquery,
                                        systemcommunicationgpibaddress,
                                        systemcommunicationgpibaddressquery,
                                        systemcommunicationatc1400control,
                                        systemcommunicationatc1400controlquery,
                                        systemcommunicationatc1400s1403caddress,
                                        systemcommunicationatc1400s1403caddressquery,
                                        systemkeyrepeat,
                                        systemkeyrepeatquery,
                                        systemdate,
                                        systemdatequery,
                                        systemtime,
                                        systemtimequery,
                                        systemlanguage,
                                        /// <summary>
                                        /// test is the last member, with value 188. A member
                                        /// appended after it would take 189 and move no existing
                                        /// value. Adding anywhere else renumbers everything after
                                        /// the insertion point.
                                        /// </summary>
                                        test
                                    };
        /// <summary>
        /// This enum has its own value space, from atcrbs at 0 to scope_q at 10. Each _q member
        /// follows the member it pairs with. The ATC1400 headers in ParserDictionary store
        /// SCPIMainCommand members, such as atc1400arf (3), not these values.
        /// </summary>
        public enum ATC1400ACommand { atcrbs,
                                        atcrbs_q,
                                        mode,
                                        mode_q,
                                        p123,
                                        p2,
                                        p3,
                                        rf,
                                        rf_q,
                                        scope,
                                        scope_q,
                                    };
        /// <summary>
        /// The values are off 0, cw 1 and norm 2. The comma after the last member is legal C# and
        /// adds no member.
        /// </summary>
        public enum ATC1400A_RFCommand { off,
                                            cw,
                                            norm,
                                            };
        /// <summary>
        /// The values are width 0 and width_q 1.
        /// </summary>
        public enum ATC1400A_P123Command { width,
                                            width_q,
                                            };
        /// <summary>
        /// The values are dev 0 and dev_q 1.
        /// </summary>
        public enum ATC1400A_P2P3Command { dev,
                                            dev_q,
                                            };
        /// <summary>
        /// The values are ascii 0, binary 1, hex 2 and octal 3. FormatDictionary maps both the
        /// short and long spelling of each to these values, for example HEX and HEXADECIMAL both to
        /// 2.
        /// </summary>
        public enum FormatCommand { ascii,
                                    binary,
                                    hex,
                                    octal,
                                    };
        /// <summary>
        /// Values count from scpi at 0 in declaration order, so p4 is 16, sq is 47, save is 54 and
        /// recall is 57; S1403CDictionary stores them. The same number means different things in
        /// different enums: 16 here is p4, but 16 in SCPIMainCommand is format. A value is only
        /// meaningful together with the dictionary it came from.
        /// </summary>
        public enum S1403CCommand { scpi,
                                    s1403c,
                                    ver_q,
                                    newpb_q,
                                    mldecl_q,
                                    atc,
                                    seq,
                                    acs,
                                    acl,
                                    interlace,
                                    di,
                                    /// <summary>
                                    /// burst (11) is the value for the key BURST, and burst2 (12)
                                    /// is the value for BURST. with a trailing dot. The dot alone
                                    /// separates the two commands.
                                    /// </summary>
                                    burst,
                                    burst2,
                                    mode_q,
                                    rflv,
                                    rflv_q,
                                    p4,
                                    p4_q,
                                    p6,
                                    p6_q,
                                    p2,
                                    p2_q,
                                    p3,
                                    p3_q,
                                    spr,
                                    spr_q,
                                    rpdly_q,
                                    sqtr_q,
                                    prply_q,
                                    aper_q,
                                    sper_q,
                                    bper_q,
                                    antb,
                                    antb_q,
                                    sqadd_q,
                                    ppulse,
                                    ppulse_q,
                                    exsyn,
                                    exsyn_q,
                                    ppmg,
                                    ppmg_q,
                                    exmod,
                                    exmod_q,
                                    brf,
                                    brf_q,
                                    brflv,
                                    brflv_q,
                                    /// <summary>
                                    /// sq (47) through dfsqa_q (53) are the values stored for the
                                    /// generated numbered keys. The number inside a key such as
                                    /// SQ042 is not kept in the value, so it has to be read back
                                    /// from the token text.
                                    /// </summary>
                                    sq,
                                    sq_q,
                                    dfsq_q,
                                    dfsqt_q,
                                    dfsqf_q,
                                    dfsqd_q,
                                    dfsqa_q,
                                    /// <summary>
                                    /// save (54) is stored for both SAVE1. and SAVE2., so the
                                    /// lookup result alone does not say which key was matched.
                                    /// </summary>
                                    save,
                                    save1,
                                    save2,
                                    recall,
                                    seqn,
                                    cmenu,
                                    errm_q,
                                    mtl,
                                    statmtl_q,
                                    mtl_q,
                                    /// <summary>
                                    /// These members take values 64 to 70. Their keys, such as
                                    /// SQTRDF11?, end in '?' even though the member names have no
                                    /// _q suffix.
                                    /// </summary>
                                    sqtr_df11,
                                    sqtr_df17a,
                                    sqtr_df17i,
                                    sqtr_df17o,
                                    sqtr_df17p,
                                    sqtr_df17s,
                                    sqtr_df17t,
                                };
        /// <summary>
        /// The values are top 0 and bottom 1. AntennaDictionary accepts a name and a digit for
        /// each, and the digit text equals the stored value.
        /// </summary>
        public enum AntennaCommand { top,
                                        bottom,
                                        };
        /// <summary>
        /// on is 0 and off is 1, the reverse of the digit text accepted for them. The key "1"
        /// stores 0 and the key "0" stores 1. A caller must compare against these members and not
        /// treat the value as a boolean or as the parsed digit.
        /// </summary>
        public enum OnOffCommand { on,
                                    off,
                                    };
        /// <summary>
        /// The values are cmenu 0, current 1, smenu 2 and tmenu 3. The DISP keys in
        /// ParserDictionary store SCPIMainCommand.displaycmenu through displaytmenu (121 to 124)
        /// instead.
        /// </summary>
        public enum DisplayCommand { cmenu,
                                        current,
                                        smenu,
                                        tmenu,
                                        };
        /// <summary>
        /// The values run bits 0, bits_q 1, format 2, format_q 3, global 4, scope 5, scope_q 6 and
        /// set 7.
        /// </summary>
        public enum InterrogationSMENUCommand { bits,
                                                bits_q,
                                                format,
                                                format_q,
                                                global,
                                                scope,
                                                scope_q,
                                                set,
                                    };
        /// <summary>
        /// The values run burst 0, gen 1, gen_q 2, source 3 and source_q 4.
        /// </summary>
        public enum InterrogationTriggerCommands { burst,
                                                    gen,
                                                    gen_q,
                                                    source,
                                                    source_q,
                                                    };
        /// <summary>
        /// The values are atc 0, seq 1, acs 2 and acl 3. They follow this declaration order, not
        /// the order of the Add calls, so ACS maps to 2 even though it is added before SEQ.
        /// </summary>
        public enum InterrogationTypes { atc, seq, acs, acl };
        /// <summary>
        /// The values are cal 0, var 1 and off 2. PulseSettings.off is 2 while OnOffCommand.off is
        /// 1, so identical word text gives different numbers in PulseSettingDictionary and
        /// OnOffDictionary.
        /// </summary>
        public enum PulseSettings { cal, var, off };
        /// <summary>
        /// The values are self 0, sync 1, trig 2 and burst 3. TriggerSourceDictionary maps two
        /// quoted spellings to each of self, trig and burst.
        /// </summary>
        public enum TriggerSources { self, sync, trig, burst };
        /// <summary>
        /// The values run total 0, atc 1, modes 2, bad 3 and noreply 4, matching one quoted key
        /// each in ReplyPercentDictionary.
        /// </summary>
        public enum reply_percent { total, atc, modes, bad, noreply };
        /// <summary>
        /// The values run catalog_q 0, clear 1, clear_all 2, load 3, name 4 and store 5.
        /// </summary>
        public enum MemoryCommands { catalog_q, clear, clear_all, load, name, store };
        /// <summary>
        /// The values are elm 0, mtl 1, running 2 and stop 3.
        /// </summary>
        public enum TestCommands { elm, mtl, running, stop };
        /// <summary>
        /// The values run comm 0, date 1, date_q 2, key 3, language 4, time 5 and time_q 6.
        /// </summary>
        public enum SystemCommands { comm, date, date_q, key, language, time, time_q };
        /// <summary>
        /// The values are atc1400a 0, gpib 1 and serial 2.
        /// </summary>
        public enum SystemCommunicationCommands { atc1400a, gpib, serial };
        /// <summary>
        /// The values run atcrbs 0, seq 1, acs 2, acl 3, burst 4, di 5 and interlace 6. The first
        /// four match the numbers of InterrogationTypes atc, seq, acs and acl.
        /// </summary>
        public enum interrogation_modes { atcrbs, seq, acs, acl, burst, di, interlace };
        /// <summary>
        /// The dictionary is created with the default string comparer, so matching is ordinal and
        /// case-sensitive. All keys are upper case, so a token such as gen:lev does not match until
        /// it is upper-cased. Matching is on the whole string, never on a prefix. Values are
        /// SCPIMainCommand members cast to UInt32, and many spellings share one value.
        /// </summary>
        public static Dictionary<string, UInt32> ParserDictionary = new Dictionary<string, UInt32>();
        /// <summary>
        /// Holds the fixed S1403C keywords plus 7770 generated numbered keys. Its values are
        /// S1403CCommand members cast to UInt32.
        /// </summary>
        public static Dictionary<string, UInt32> S1403CDictionary = new Dictionary<string, UInt32>();
        /// <summary>
        /// Maps output format words to FormatCommand values, two spellings per format.
        /// </summary>
        public static Dictionary<string, UInt32> FormatDictionary = new Dictionary<string, UInt32>();
        public static Dictionary<string, UInt32> GeneratorDictionary = new Dictionary<string, UInt32>();
        /// <summary>
        /// Maps antenna names and the digits 0 and 1 to AntennaCommand values.
        /// </summary>
        public static Dictionary<string, UInt32> AntennaDictionary = new Dictionary<string, UInt32>();
        /// <summary>
        /// Maps ON, OFF and the digits 1 and 0 to OnOffCommand values.
        /// </summary>
        public static Dictionary<string, UInt32> OnOffDictionary = new Dictionary<string, UInt32>();
        public static Dictionary<string, UInt32> InterrogationDictionary = new Dictionary<string, UInt32>();
        public static Dictionary<string, UInt32> IntFunctionDictionary = new Dictionary<string, UInt32>();
        /// <summary>
        /// Maps the interrogation type words, quoted and unquoted, to InterrogationTypes values.
        /// </summary>
        public static Dictionary<string, UInt32> InterrogationTypesDictionary = new Dictionary<string, UInt32>();
        /// <summary>
        /// Maps pulse setting words, quoted and unquoted, to PulseSettings values.
        /// </summary>
        public static Dictionary<string, UInt32> PulseSettingDictionary = new Dictionary<string, UInt32>();
        /// <summary>
        /// Holds only quoted keys, so an unquoted SELF or SYNC finds no entry.
        /// </summary>
        public static Dictionary<string, UInt32> TriggerSourceDictionary = new Dictionary<string, UInt32>();
        public static Dictionary<string, UInt32> SquitterDictionary = new Dictionary<string, UInt32>();
        public static Dictionary<string, UInt32> SquitterCaptureDictionary = new Dictionary<string, UInt32>();
        /// <summary>
        /// Holds only quoted keys mapping to reply_percent values.
        /// </summary>
        public static Dictionary<string, UInt32> ReplyPercentDictionary = new Dictionary<string, UInt32>();
        /// <summary>
        /// False until InitializeDictionary starts. Callers can test it to avoid a second call,
        /// which would throw because the dictionaries already hold their keys.
        /// </summary>
        public static bool dictionary_initialized = false;
        
        
        /// <summary>
        /// These are all fairly static and so we can just put the definitions in this simple method
        /// 
        /// This "function" provides keywords and options that will be used in parsing one of the
        /// command types SCPI, S1403C or ATC1400, or their children.  In this way, keywords and options
        /// specified in protocols can be used or unused during subsequent test procedures.  
        /// 
        /// The strings associated with the keywords are intended to be the tokens returned by the parser
        /// 
        /// The values stored are associated with the types defined in the enumerations in the class.
        /// For example, entry "FORM" with value 16 is associated with SCPIMainCommand.format.
        /// 
        /// A few additional dictionaries have been included to retrieve sub commands
        /// </summary>
        public static void InitializeDictionary()
        {
            // The flag turns true before the first Add, so it reads true from the moment
            // population begins. A second call throws ArgumentException at the first Add,
            // DISP:CMENU, because nothing clears the dictionaries between calls.
            dictionary_initialized = true;
            //SCPI 
            ParserDictionary.Add("DISP:CMENU",          (UInt32)SCPIMainCommand.displaycmenu);
            // Each display command is accepted in four spellings, DISP or DISPLAY times CMENU or
            // CMEN, all storing displaycmenu (121). Dictionary.Add throws ArgumentException on a
            // repeated key, so a new spelling must be unique across the whole ParserDictionary,
            // not just within its group.
            ParserDictionary.Add("DISPLAY:CMENU",       (UInt32)SCPIMainCommand.displaycmenu);
            ParserDictionary.Add("DISP:CMEN",           (UInt32)SCPIMainCommand.displaycmenu);
            ParserDictionary.Add("DISPLAY:CMEN",        (UInt32)SCPIMainCommand.displaycmenu);
            // The '?' is part of the key, so DISP:CURR without it finds no entry. These four
            // spellings store displaycurrentquery (122).
            ParserDictionary.Add("DISP:CURRENT?",       (UInt32)SCPIMainCommand.displaycurrentquery);
            ParserDictionary.Add("DISPLAY:CURRENT?",    (UInt32)SCPIMainCommand.displaycurrentquery);
            ParserDictionary.Add("DISP:CURR?",          (UInt32)SCPIMainCommand.displaycurrentquery);
            ParserDictionary.Add("DISPLAY:CURR?",       (UInt32)SCPIMainCommand.displaycurrentquery);
            // The DISP:SMENU group stores displaysmenu (123) for the same four root and node
            // spellings.
            ParserDictionary.Add("DISP:SMENU",          (UInt32)SCPIMainCommand.displaysmenu);
            ParserDictionary.Add("DISPLAY:SMENU",       (UInt32)SCPIMainCommand.displaysmenu);
            ParserDictionary.Add("DISP:SMEN",           (UInt32)SCPIMainCommand.displaysmenu);
            ParserDictionary.Add("DISPLAY:SMEN",        (UInt32)SCPIMainCommand.displaysmenu);
            // The DISP:TMENU group stores displaytmenu (124) for the same four root and node
            // spellings.
            ParserDictionary.Add("DISP:TMENU",          (UInt32)SCPIMainCommand.displaytmenu);
            ParserDictionary.Add("DISPLAY:TMENU",       (UInt32)SCPIMainCommand.displaytmenu);
            ParserDictionary.Add("DISP:TMEN",           (UInt32)SCPIMainCommand.displaytmenu);
            ParserDictionary.Add("DISPLAY:TMEN",        (UInt32)SCPIMainCommand.displaytmenu);
            // This key covers the header alone. Format words such as ASC or HEXADECIMAL are keys
            // of FormatDictionary instead.
            ParserDictionary.Add("FORM",                (UInt32)SCPIMainCommand.format);
            ParserDictionary.Add("FORMAT",              (UInt32)SCPIMainCommand.format);
            // Six setter spellings share generator (18): GEN and GENERATOR, each bare or followed
            // by :STATE or :STAT.
            ParserDictionary.Add("GEN",                 (UInt32)SCPIMainCommand.generator);
            ParserDictionary.Add("GENERATOR",           (UInt32)SCPIMainCommand.generator);
            ParserDictionary.Add("GEN:STATE",           (UInt32)SCPIMainCommand.generator);
            ParserDictionary.Add("GEN:STAT",            (UInt32)SCPIMainCommand.generator);
            ParserDictionary.Add("GENERATOR:STATE",     (UInt32)SCPIMainCommand.generator);
            ParserDictionary.Add("GENERATOR:STAT",      (UInt32)SCPIMainCommand.generator);
            // These keys differ from the setter keys only by the trailing '?', and store
            // generatorquery (19).
            ParserDictionary.Add("GEN?",                (UInt32)SCPIMainCommand.generatorquery);
            ParserDictionary.Add("GENERATOR?",          (UInt32)SCPIMainCommand.generatorquery);
            ParserDictionary.Add("GEN:STATE?",          (UInt32)SCPIMainCommand.generatorquery);
            ParserDictionary.Add("GENERATOR:STATE?",    (UInt32)SCPIMainCommand.generatorquery);
            ParserDictionary.Add("GEN:STAT?",           (UInt32)SCPIMainCommand.generatorquery);
            ParserDictionary.Add("GENERATOR:STAT?",     (UInt32)SCPIMainCommand.generatorquery);
            // Three nodes with two forms each give 2 × 2 × 2 = 8 keys, from GENERATOR:LEVEL:OFFSET
            // down to GEN:LEV:OFFS, all storing generatoroffset (20).
            ParserDictionary.Add("GENERATOR:LEVEL:OFFSET",  (UInt32)SCPIMainCommand.generatoroffset);
            ParserDictionary.Add("GENERATOR:LEVEL:OFFS",    (UInt32)SCPIMainCommand.generatoroffset);
            ParserDictionary.Add("GENERATOR:LEV:OFFSET",    (UInt32)SCPIMainCommand.generatoroffset);
            ParserDictionary.Add("GENERATOR:LEV:OFFS",      (UInt32)SCPIMainCommand.generatoroffset);
            ParserDictionary.Add("GEN:LEVEL:OFFSET",        (UInt32)SCPIMainCommand.generatoroffset);
            ParserDictionary.Add("GEN:LEVEL:OFFS",          (UInt32)SCPIMainCommand.generatoroffset);
            ParserDictionary.Add("GEN:LEV:OFFSET",          (UInt32)SCPIMainCommand.generatoroffset);
            ParserDictionary.Add("GEN:LEV:OFFS",            (UInt32)SCPIMainCommand.generatoroffset);
            // The same eight spellings with '?' store generatoroffsetquery (21).
            ParserDictionary.Add("GENERATOR:LEVEL:OFFSET?", (UInt32)SCPIMainCommand.generatoroffsetquery);
            ParserDictionary.Add("GENERATOR:LEVEL:OFFS?",   (UInt32)SCPIMainCommand.generatoroffsetquery);
            ParserDictionary.Add("GENERATOR:LEV:OFFSET?",   (UInt32)SCPIMainCommand.generatoroffsetquery);
            ParserDictionary.Add("GENERATOR:LEV:OFFS?",     (UInt32)SCPIMainCommand.generatoroffsetquery);
            ParserDictionary.Add("GEN:LEVEL:OFFSET?",       (UInt32)SCPIMainCommand.generatoroffsetquery);
            ParserDictionary.Add("GEN:LEVEL:OFFS?",         (UInt32)SCPIMainCommand.generatoroffsetquery);
            ParserDictionary.Add("GEN:LEV:OFFSET?",         (UInt32)SCPIMainCommand.generatoroffsetquery);
            ParserDictionary.Add("GEN:LEV:OFFS?",           (UInt32)SCPIMainCommand.generatoroffsetquery);
            // TIME or TIM replaces the level node in these keys, giving eight spellings for
            // generatortime (22).
            ParserDictionary.Add("GENERATOR:TIME:OFFSET",   (UInt32)SCPIMainCommand.generatortime);
            ParserDictionary.Add("GENERATOR:TIME:OFFS",     (UInt32)SCPIMainCommand.generatortime);
            ParserDictionary.Add("GENERATOR:TIM:OFFSET",    (UInt32)SCPIMainCommand.generatortime);
            ParserDictionary.Add("GENERATOR:TIM:OFFS",      (UInt32)SCPIMainCommand.generatortime);
            ParserDictionary.Add("GEN:TIME:OFFSET",         (UInt32)SCPIMainCommand.generatortime);
            ParserDictionary.Add("GEN:TIME:OFFS",           (UInt32)SCPIMainCommand.generatortime);
            ParserDictionary.Add("GEN:TIM:OFFSET",          (UInt32)SCPIMainCommand.generatortime);
            ParserDictionary.Add("GEN:TIM:OFFS",            (UInt32)SCPIMainCommand.generatortime);
            // The '?' forms store generatortimequery (23).
            ParserDictionary.Add("GENERATOR:TIME:OFFSET?",  (UInt32)SCPIMainCommand.generatortimequery);
            ParserDictionary.Add("GENERATOR:TIME:OFFS?",    (UInt32)SCPIMainCommand.generatortimequery);
            ParserDictionary.Add("GENERATOR:TIM:OFFSET?",   (UInt32)SCPIMainCommand.generatortimequery);
            ParserDictionary.Add("GENERATOR:TIM:OFFS?",     (UInt32)SCPIMainCommand.generatortimequery);
            ParserDictionary.Add("GEN:TIME:OFFSET?",        (UInt32)SCPIMainCommand.generatortimequery);
            ParserDictionary.Add("GEN:TIME:OFFS?",          (UInt32)SCPIMainCommand.generatortimequery);
            ParserDictionary.Add("GEN:TIM:OFFSET?",         (UInt32)SCPIMainCommand.generatortimequery);
            ParserDictionary.Add("GEN:TIM:OFFS?",           (UInt32)SCPIMainCommand.generatortimequery);
            // Only four spellings exist here. GEN:LEV and GEN:LEV:OFFS never collide, because
            // lookups match whole keys. They store generatorlevel (24).
            ParserDictionary.Add("GENERATOR:LEVEL",         (UInt32)SCPIMainCommand.generatorlevel);
            ParserDictionary.Add("GENERATOR:LEV",           (UInt32)SCPIMainCommand.generatorlevel);
            ParserDictionary.Add("GEN:LEVEL",               (UInt32)SCPIMainCommand.generatorlevel);
            ParserDictionary.Add("GEN:LEV",                 (UInt32)SCPIMainCommand.generatorlevel);
            // These keys store generatorlevelquery (25).
            ParserDictionary.Add("GENERATOR:LEVEL?",        (UInt32)SCPIMainCommand.generatorlevelquery);
            ParserDictionary.Add("GENERATOR:LEV?",          (UInt32)SCPIMainCommand.generatorlevelquery);
            ParserDictionary.Add("GEN:LEVEL?",              (UInt32)SCPIMainCommand.generatorlevelquery);
            ParserDictionary.Add("GEN:LEV?",                (UInt32)SCPIMainCommand.generatorlevelquery);
            // INTERROGATION or INT, FUNCTION or FUNC, and ATCRBS or ATC combine into eight keys
            // for interrogationfunctionatcrbs (26).
            ParserDictionary.Add("INTERROGATION:FUNCTION:ATCRBS",   (UInt32)SCPIMainCommand.interrogationfunctionatcrbs);
            ParserDictionary.Add("INTERROGATION:FUNCTION:ATC",      (UInt32)SCPIMainCommand.interrogationfunctionatcrbs);
            ParserDictionary.Add("INTERROGATION:FUNC:ATCRBS",       (UInt32)SCPIMainCommand.interrogationfunctionatcrbs);
            ParserDictionary.Add("INTERROGATION:FUNC:ATC",          (UInt32)SCPIMainCommand.interrogationfunctionatcrbs);
            ParserDictionary.Add("INT:FUNCTION:ATCRBS",             (UInt32)SCPIMainCommand.interrogationfunctionatcrbs);
            ParserDictionary.Add("INT:FUNCTION:ATC",                (UInt32)SCPIMainCommand.interrogationfunctionatcrbs);
            ParserDictionary.Add("INT:FUNC:ATCRBS",                 (UInt32)SCPIMainCommand.interrogationfunctionatcrbs);
            ParserDictionary.Add("INT:FUNC:ATC",                    (UInt32)SCPIMainCommand.interrogationfunctionatcrbs);
            // ACS has a single form, so only the root and FUNCTION nodes vary, giving four keys
            // for interrogationfunctionacs (28).
            ParserDictionary.Add("INTERROGATION:FUNCTION:ACS",  (UInt32)SCPIMainCommand.interrogationfunctionacs);
            ParserDictionary.Add("INTERROGATION:FUNC:ACS",      (UInt32)SCPIMainCommand.interrogationfunctionacs);
            ParserDictionary.Add("INT:FUNCTION:ACS",            (UInt32)SCPIMainCommand.interrogationfunctionacs);
            ParserDictionary.Add("INT:FUNC:ACS",                (UInt32)SCPIMainCommand.interrogationfunctionacs);
            // Four keys store interrogationfunctionacl (29).
            ParserDictionary.Add("INTERROGATION:FUNCTION:ACL",  (UInt32)SCPIMainCommand.interrogationfunctionacl);
            ParserDictionary.Add("INTERROGATION:FUNC:ACL",      (UInt32)SCPIMainCommand.interrogationfunctionacl);
            ParserDictionary.Add("INT:FUNCTION:ACL",            (UInt32)SCPIMainCommand.interrogationfunctionacl);
            ParserDictionary.Add("INT:FUNC:ACL",                (UInt32)SCPIMainCommand.interrogationfunctionacl);
            // SEQUENCE or SEQ as the last node gives eight keys for interrogationfunctionsequence
            // (30).
            ParserDictionary.Add("INTERROGATION:FUNCTION:SEQUENCE", (UInt32)SCPIMainCommand.interrogationfunctionsequence);
            ParserDictionary.Add("INTERROGATION:FUNCTION:SEQ",      (UInt32)SCPIMainCommand.interrogationfunctionsequence);
            ParserDictionary.Add("INTERROGATION:FUNC:SEQUENCE",     (UInt32)SCPIMainCommand.interrogationfunctionsequence);
            ParserDictionary.Add("INTERROGATION:FUNC:SEQ",          (UInt32)SCPIMainCommand.interrogationfunctionsequence);
            ParserDictionary.Add("INT:FUNCTION:SEQUENCE",           (UInt32)SCPIMainCommand.interrogationfunctionsequence);
            ParserDictionary.Add("INT:FUNCTION:SEQ",                (UInt32)SCPIMainCommand.interrogationfunctionsequence);
            ParserDictionary.Add("INT:FUNC:SEQUENCE",               (UInt32)SCPIMainCommand.interrogationfunctionsequence);
            ParserDictionary.Add("INT:FUNC:SEQ",                    (UInt32)SCPIMainCommand.interrogationfunctionsequence);
            // BURST or BURS as the last node gives eight keys for interrogationfunctionburst (33).
            ParserDictionary.Add("INTERROGATION:FUNCTION:BURST",    (UInt32)SCPIMainCommand.interrogationfunctionburst);
            ParserDictionary.Add("INTERROGATION:FUNCTION:BURS",     (UInt32)SCPIMainCommand.interrogationfunctionburst);
            ParserDictionary.Add("INTERROGATION:FUNC:BURST",        (UInt32)SCPIMainCommand.interrogationfunctionburst);
            ParserDictionary.Add("INTERROGATION:FUNC:BURS",         (UInt32)SCPIMainCommand.interrogationfunctionburst);
            ParserDictionary.Add("INT:FUNCTION:BURST",              (UInt32)SCPIMainCommand.interrogationfunctionburst);
            ParserDictionary.Add("INT:FUNCTION:BURS",               (UInt32)SCPIMainCommand.interrogationfunctionburst);
            ParserDictionary.Add("INT:FUNC:BURST",                  (UInt32)SCPIMainCommand.interrogationfunctionburst);
            ParserDictionary.Add("INT:FUNC:BURS",                   (UInt32)SCPIMainCommand.interrogationfunctionburst);
            // The '?' forms of the burst keys store interrogationfunctionburstquery (34).
            ParserDictionary.Add("INTERROGATION:FUNCTION:BURST?",   (UInt32)SCPIMainCommand.interrogationfunctionburstquery);
            ParserDictionary.Add("INTERROGATION:FUNCTION:BURS?",    (UInt32)SCPIMainCommand.interrogationfunctionburstquery);
            ParserDictionary.Add("INTERROGATION:FUNC:BURST?",       (UInt32)SCPIMainCommand.interrogationfunctionburstquery);
            ParserDictionary.Add("INTERROGATION:FUNC:BURS?",        (UInt32)SCPIMainCommand.interrogationfunctionburstquery);
            ParserDictionary.Add("INT:FUNCTION:BURST?",             (UInt32)SCPIMainCommand.interrogationfunctionburstquery);
            ParserDictionary.Add("INT:FUNCTION:BURS?",              (UInt32)SCPIMainCommand.interrogationfunctionburstquery);
            ParserDictionary.Add("INT:FUNC:BURST?",                 (UInt32)SCPIMainCommand.interrogationfunctionburstquery);
            ParserDictionary.Add("INT:FUNC:BURS?",                  (UInt32)SCPIMainCommand.interrogationfunctionburstquery);
            // The CONDITION spellings and the COND spellings below together give sixteen keys, all
            // storing interrogationfunctionburstconditionquery (35).
            ParserDictionary.Add("INTERROGATION:FUNCTION:BURST:CONDITION?",     (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            ParserDictionary.Add("INTERROGATION:FUNCTION:BURS:CONDITION?",      (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            ParserDictionary.Add("INTERROGATION:FUNC:BURST:CONDITION?",         (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            ParserDictionary.Add("INTERROGATION:FUNC:BURS:CONDITION?",          (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            ParserDictionary.Add("INT:FUNCTION:BURST:CONDITION?",               (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            ParserDictionary.Add("INT:FUNCTION:BURS:CONDITION?",                (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            ParserDictionary.Add("INT:FUNC:BURST:CONDITION?",                   (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            ParserDictionary.Add("INT:FUNC:BURS:CONDITION?",                    (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            
            // The COND short form repeats the eight root, FUNCTION and BURST combinations above.
            ParserDictionary.Add("INTERROGATION:FUNCTION:BURST:COND?",     (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            ParserDictionary.Add("INTERROGATION:FUNCTION:BURS:COND?",      (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            ParserDictionary.Add("INTERROGATION:FUNC:BURST:COND?",         (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            ParserDictionary.Add("INTERROGATION:FUNC:BURS:COND?",          (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            ParserDictionary.Add("INT:FUNCTION:BURST:COND?",               (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            ParserDictionary.Add("INT:FUNCTION:BURS:COND?",                (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            ParserDictionary.Add("INT:FUNC:BURST:COND?",                   (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            ParserDictionary.Add("INT:FUNC:BURS:COND?",                    (UInt32)SCPIMainCommand.interrogationfunctionburstconditionquery);
            
            // INT is used both as the short root and as the short form of INTERLACE. INT:FUNC:INT
            // therefore names interlace (31); node position decides which is meant.
            ParserDictionary.Add("INTERROGATION:FUNCTION:INTERLACE",    (UInt32)SCPIMainCommand.interrogationfunctioninterlace);
            ParserDictionary.Add("INTERROGATION:FUNCTION:INT",          (UInt32)SCPIMainCommand.interrogationfunctioninterlace);
            ParserDictionary.Add("INTERROGATION:FUNC:INTERLACE",        (UInt32)SCPIMainCommand.interrogationfunctioninterlace);
            ParserDictionary.Add("INTERROGATION:FUNC:INT",              (UInt32)SCPIMainCommand.interrogationfunctioninterlace);
            ParserDictionary.Add("INT:FUNCTION:INTERLACE",              (UInt32)SCPIMainCommand.interrogationfunctioninterlace);
            ParserDictionary.Add("INT:FUNCTION:INT",                    (UInt32)SCPIMainCommand.interrogationfunctioninterlace);
            ParserDictionary.Add("INT:FUNC:INTERLACE",                  (UInt32)SCPIMainCommand.interrogationfunctioninterlace);
            ParserDictionary.Add("INT:FUNC:INT",                        (UInt32)SCPIMainCommand.interrogationfunctioninterlace);
            // The '?' forms store interrogationfunctioninterlacequery (32).
            ParserDictionary.Add("INTERROGATION:FUNCTION:INTERLACE?",   (UInt32)SCPIMainCommand.interrogationfunctioninterlacequery);
            ParserDictionary.Add("INTERROGATION:FUNCTION:INT?",         (UInt32)SCPIMainCommand.interrogationfunctioninterlacequery);
            ParserDictionary.Add("INTERROGATION:FUNC:INTERLACE?",       (UInt32)SCPIMainCommand.interrogationfunctioninterlacequery);
            ParserDictionary.Add("INTERROGATION:FUNC:INT?",             (UInt32)SCPIMainCommand.interrogationfunctioninterlacequery);
            ParserDictionary.Add("INT:FUNCTION:INTERLACE?",             (UInt32)SCPIMainCommand.interrogationfunctioninterlacequery);
            ParserDictionary.Add("INT:FUNCTION:INT?",                   (UInt32)SCPIMainCommand.interrogationfunctioninterlacequery);
            ParserDictionary.Add("INT:FUNC:INTERLACE?",                 (UInt32)SCPIMainCommand.interrogationfunctioninterlacequery);
            ParserDictionary.Add("INT:FUNC:INT?",                       (UInt32)SCPIMainCommand.interrogationfunctioninterlacequery);
            // Four keys store interrogationfunctiondi (36).
            ParserDictionary.Add("INTERROGATION:FUNCTION:DI",   (UInt32)SCPIMainCommand.interrogationfunctiondi);
            ParserDictionary.Add("INTERROGATION:FUNC:DI",       (UInt32)SCPIMainCommand.interrogationfunctiondi);
            ParserDictionary.Add("INT:FUNCTION:DI",             (UInt32)SCPIMainCommand.interrogationfunctiondi);
            ParserDictionary.Add("INT:FUNC:DI",                 (UInt32)SCPIMainCommand.interrogationfunctiondi);
            // Four '?' keys store interrogationfunctiondiquery (37).
            ParserDictionary.Add("INTERROGATION:FUNCTION:DI?",  (UInt32)SCPIMainCommand.interrogationfunctiondiquery);
            ParserDictionary.Add("INTERROGATION:FUNC:DI?",      (UInt32)SCPIMainCommand.interrogationfunctiondiquery);
            ParserDictionary.Add("INT:FUNCTION:DI?",            (UInt32)SCPIMainCommand.interrogationfunctiondiquery);
            ParserDictionary.Add("INT:FUNC:DI?",                (UInt32)SCPIMainCommand.interrogationfunctiondiquery);
            // ATCM and ATCMONITOR map to interrogationfunctionatcmonitor (27). Whole-key matching
            // keeps them apart from the ATC keys, which store 26.
            ParserDictionary.Add("INTERROGATION:FUNCTION:ATCMONITOR",       (UInt32)SCPIMainCommand.interrogationfunctionatcmonitor);
            ParserDictionary.Add("INTERROGATION:FUNCTION:ATCM",             (UInt32)SCPIMainCommand.interrogationfunctionatcmonitor);
            ParserDictionary.Add("INTERROGATION:FUNC:ATCMONITOR",           (UInt32)SCPIMainCommand.interrogationfunctionatcmonitor);
            ParserDictionary.Add("INTERROGATION:FUNC:ATCM",                 (UInt32)SCPIMainCommand.interrogationfunctionatcmonitor);
            ParserDictionary.Add("INT:FUNCTION:ATCMONITOR",                 (UInt32)SCPIMainCommand.interrogationfunctionatcmonitor);
            ParserDictionary.Add("INT:FUNCTION:ATCM",                       (UInt32)SCPIMainCommand.interrogationfunctionatcmonitor);
            ParserDictionary.Add("INT:FUNC:ATCMONITOR",                     (UInt32)SCPIMainCommand.interrogationfunctionatcmonitor);
            ParserDictionary.Add("INT:FUNC:ATCM",                           (UInt32)SCPIMainCommand.interrogationfunctionatcmonitor);
            // A query with no final node stores interrogationfunctionquery (38).
            ParserDictionary.Add("INTERROGATION:FUNCTION?", (UInt32)SCPIMainCommand.interrogationfunctionquery);
            ParserDictionary.Add("INTERROGATION:FUNC?",     (UInt32)SCPIMainCommand.interrogationfunctionquery);
            ParserDictionary.Add("INT:FUNCTION?",           (UInt32)SCPIMainCommand.interrogationfunctionquery);
            ParserDictionary.Add("INT:FUNC?",               (UInt32)SCPIMainCommand.interrogationfunctionquery);
            // Only the root has two forms here. INTERROGATION:P3 and INT:P3 store interrogationp3
            // (39).
            ParserDictionary.Add("INTERROGATION:P3",    (UInt32)SCPIMainCommand.interrogationp3);
            ParserDictionary.Add("INT:P3",              (UInt32)SCPIMainCommand.interrogationp3);
            ParserDictionary.Add("INTERROGATION:P3?",   (UInt32)SCPIMainCommand.interrogationp3query);
            ParserDictionary.Add("INT:P3?",             (UInt32)SCPIMainCommand.interrogationp3query);
            // INTERROGATION:P2 and INT:P2 store interrogationp2 (41).
            ParserDictionary.Add("INTERROGATION:P2",    (UInt32)SCPIMainCommand.interrogationp2);
            ParserDictionary.Add("INT:P2",              (UInt32)SCPIMainCommand.interrogationp2);
            ParserDictionary.Add("INTERROGATION:P2?",   (UInt32)SCPIMainCommand.interrogationp2query);
            ParserDictionary.Add("INT:P2?",             (UInt32)SCPIMainCommand.interrogationp2query);
            // INTERROGATION:P4 and INT:P4 store interrogationp4 (43).
            ParserDictionary.Add("INTERROGATION:P4",    (UInt32)SCPIMainCommand.interrogationp4);
            ParserDictionary.Add("INT:P4",              (UInt32)SCPIMainCommand.interrogationp4);
            ParserDictionary.Add("INTERROGATION:P4?",   (UInt32)SCPIMainCommand.interrogationp4query);
            ParserDictionary.Add("INT:P4?",             (UInt32)SCPIMainCommand.interrogationp4query);
            // INTERROGATION:P6 and INT:P6 store interrogationp6 (45).
            ParserDictionary.Add("INTERROGATION:P6",    (UInt32)SCPIMainCommand.interrogationp6);
            ParserDictionary.Add("INT:P6",              (UInt32)SCPIMainCommand.interrogationp6);
            ParserDictionary.Add("INTERROGATION:P6?",   (UInt32)SCPIMainCommand.interrogationp6query);
            ParserDictionary.Add("INT:P6?",             (UInt32)SCPIMainCommand.interrogationp6query);
            // INT:P6:SPR is its own key with value 47 and does not match INT:P6, which stores 45.
            ParserDictionary.Add("INTERROGATION:P6:SPR",    (UInt32)SCPIMainCommand.interrogationp6SPR);
            ParserDictionary.Add("INT:P6:SPR",              (UInt32)SCPIMainCommand.interrogationp6SPR);
            ParserDictionary.Add("INTERROGATION:P6:SPR?",   (UInt32)SCPIMainCommand.interrogationp6SPRquery);
            ParserDictionary.Add("INT:P6:SPR?",             (UInt32)SCPIMainCommand.interrogationp6SPRquery);
            // TRIGGER or TRIG and SOURCE or SOUR give eight keys for interrogationtriggersource
            // (49). The source words themselves are keys of TriggerSourceDictionary.
            ParserDictionary.Add("INTERROGATION:TRIGGER:SOURCE",        (UInt32)SCPIMainCommand.interrogationtriggersource);
            ParserDictionary.Add("INTERROGATION:TRIGGER:SOUR",          (UInt32)SCPIMainCommand.interrogationtriggersource);
            ParserDictionary.Add("INTERROGATION:TRIG:SOURCE",           (UInt32)SCPIMainCommand.interrogationtriggersource);
            ParserDictionary.Add("INTERROGATION:TRIG:SOUR",             (UInt32)SCPIMainCommand.interrogationtriggersource);
            ParserDictionary.Add("INT:TRIGGER:SOURCE",                  (UInt32)SCPIMainCommand.interrogationtriggersource);
            ParserDictionary.Add("INT:TRIGGER:SOUR",                    (UInt32)SCPIMainCommand.interrogationtriggersource);
            ParserDictionary.Add("INT:TRIG:SOURCE",                     (UInt32)SCPIMainCommand.interrogationtriggersource);
            ParserDictionary.Add("INT:TRIG:SOUR",                       (UInt32)SCPIMainCommand.interrogationtriggersource);
            // The '?' forms store interrogationtriggersourcequery (50).
            ParserDictionary.Add("INTERROGATION:TRIGGER:SOURCE?",       (UInt32)SCPIMainCommand.interrogationtriggersourcequery);
            ParserDictionary.Add("INTERROGATION:TRIGGER:SOUR?",         (UInt32)SCPIMainCommand.interrogationtriggersourcequery);
            ParserDictionary.Add("INTERROGATION:TRIG:SOURCE?",          (UInt32)SCPIMainCommand.interrogationtriggersourcequery);
            ParserDictionary.Add("INTERROGATION:TRIG:SOUR?",            (UInt32)SCPIMainCommand.interrogationtriggersourcequery);
            ParserDictionary.Add("INT:TRIGGER:SOURCE?",                 (UInt32)SCPIMainCommand.interrogationtriggersourcequery);
            ParserDictionary.Add("INT:TRIGGER:SOUR?",                   (UInt32)SCPIMainCommand.interrogationtriggersourcequery);
            ParserDictionary.Add("INT:TRIG:SOURCE?",                    (UInt32)SCPIMainCommand.interrogationtriggersourcequery);
            ParserDictionary.Add("INT:TRIG:SOUR?",                      (UInt32)SCPIMainCommand.interrogationtriggersourcequery);
            // GENERATOR or GEN as the last node gives eight keys for interrogationtriggergenerator
            // (51).
            ParserDictionary.Add("INTERROGATION:TRIGGER:GENERATOR",     (UInt32)SCPIMainCommand.interrogationtriggergenerator);
            ParserDictionary.Add("INTERROGATION:TRIGGER:GEN",           (UInt32)SCPIMainCommand.interrogationtriggergenerator);
            ParserDictionary.Add("INTERROGATION:TRIG:GENERATOR",        (UInt32)SCPIMainCommand.interrogationtriggergenerator);
            ParserDictionary.Add("INTERROGATION:TRIG:GEN",              (UInt32)SCPIMainCommand.interrogationtriggergenerator);
            ParserDictionary.Add("INT:TRIGGER:GENERATOR",               (UInt32)SCPIMainCommand.interrogationtriggergenerator);
            ParserDictionary.Add("INT:TRIGGER:GEN",                     (UInt32)SCPIMainCommand.interrogationtriggergenerator);
            ParserDictionary.Add("INT:TRIG:GENERATOR",                  (UInt32)SCPIMainCommand.interrogationtriggergenerator);
            ParserDictionary.Add("INT:TRIG:GEN",                        (UInt32)SCPIMainCommand.interrogationtriggergenerator);
            // The '?' forms store interrogationtriggergeneratorquery (52).
            ParserDictionary.Add("INTERROGATION:TRIGGER:GENERATOR?",    (UInt32)SCPIMainCommand.interrogationtriggergeneratorquery);
            ParserDictionary.Add("INTERROGATION:TRIGGER:GEN?",          (UInt32)SCPIMainCommand.interrogationtriggergeneratorquery);
            ParserDictionary.Add("INTERROGATION:TRIG:GENERATOR?",       (UInt32)SCPIMainCommand.interrogationtriggergeneratorquery);
            ParserDictionary.Add("INTERROGATION:TRIG:GEN?",             (UInt32)SCPIMainCommand.interrogationtriggergeneratorquery);
            ParserDictionary.Add("INT:TRIGGER:GENERATOR?",              (UInt32)SCPIMainCommand.interrogationtriggergeneratorquery);
            ParserDictionary.Add("INT:TRIGGER:GEN?",                    (UInt32)SCPIMainCommand.interrogationtriggergeneratorquery);
            ParserDictionary.Add("INT:TRIG:GENERATOR?",                 (UInt32)SCPIMainCommand.interrogationtriggergeneratorquery);
            ParserDictionary.Add("INT:TRIG:GEN?",                       (UInt32)SCPIMainCommand.interrogationtriggergeneratorquery);
            // These eight keys store interrogationtriggerburst, whose value is 78 because of where
            // the member is declared, not 53.
            ParserDictionary.Add("INTERROGATION:TRIGGER:BURST",         (UInt32)SCPIMainCommand.interrogationtriggerburst);
            ParserDictionary.Add("INTERROGATION:TRIGGER:BURS",          (UInt32)SCPIMainCommand.interrogationtriggerburst);
            ParserDictionary.Add("INTERROGATION:TRIG:BURST",            (UInt32)SCPIMainCommand.interrogationtriggerburst);
            ParserDictionary.Add("INTERROGATION:TRIG:BURS",             (UInt32)SCPIMainCommand.interrogationtriggerburst);
            ParserDictionary.Add("INT:TRIGGER:BURST",                   (UInt32)SCPIMainCommand.interrogationtriggerburst);
            ParserDictionary.Add("INT:TRIGGER:BURS",                    (UInt32)SCPIMainCommand.interrogationtriggerburst);
            ParserDictionary.Add("INT:TRIG:BURST",                      (UInt32)SCPIMainCommand.interrogationtriggerburst);
            ParserDictionary.Add("INT:TRIG:BURS",                       (UInt32)SCPIMainCommand.interrogationtriggerburst);
            // SCOPE or SCOP gives four keys for interrogationscope (53).
            ParserDictionary.Add("INTERROGATION:SCOPE", (UInt32)SCPIMainCommand.interrogationscope);
            ParserDictionary.Add("INTERROGATION:SCOP",  (UInt32)SCPIMainCommand.interrogationscope);
            ParserDictionary.Add("INT:SCOPE",           (UInt32)SCPIMainCommand.interrogationscope);
            ParserDictionary.Add("INT:SCOP",            (UInt32)SCPIMainCommand.interrogationscope);
            // The '?' forms store interrogationscopequery (54).
            ParserDictionary.Add("INTERROGATION:SCOPE?",(UInt32)SCPIMainCommand.interrogationscopequery);
            ParserDictionary.Add("INTERROGATION:SCOP?", (UInt32)SCPIMainCommand.interrogationscopequery);
            ParserDictionary.Add("INT:SCOPE?",          (UInt32)SCPIMainCommand.interrogationscopequery);
            ParserDictionary.Add("INT:SCOP?",           (UInt32)SCPIMainCommand.interrogationscopequery);
            // SYNC and OUT have one form each, so only the root varies; the two keys store
            // interrogationsyncout (55).
            ParserDictionary.Add("INTERROGATION:SYNC:OUT",  (UInt32)SCPIMainCommand.interrogationsyncout);
            ParserDictionary.Add("INT:SYNC:OUT",            (UInt32)SCPIMainCommand.interrogationsyncout);
            ParserDictionary.Add("INTERROGATION:SYNC:OUT?", (UInt32)SCPIMainCommand.interrogationsyncoutquery);
            ParserDictionary.Add("INT:SYNC:OUT?",           (UInt32)SCPIMainCommand.interrogationsyncoutquery);
            // DEVIATION or DEV after SYNC:OUT gives four keys for interrogationsyncoutdeviation
            // (57).
            ParserDictionary.Add("INTERROGATION:SYNC:OUT:DEVIATION",(UInt32)SCPIMainCommand.interrogationsyncoutdeviation);
            ParserDictionary.Add("INTERROGATION:SYNC:OUT:DEV",      (UInt32)SCPIMainCommand.interrogationsyncoutdeviation);
            ParserDictionary.Add("INT:SYNC:OUT:DEVIATION",          (UInt32)SCPIMainCommand.interrogationsyncoutdeviation);
            ParserDictionary.Add("INT:SYNC:OUT:DEV",                (UInt32)SCPIMainCommand.interrogationsyncoutdeviation);
            // The '?' forms store interrogationsyncoutdeviationquery (58).
            ParserDictionary.Add("INTERROGATION:SYNC:OUT:DEVIATION?",(UInt32)SCPIMainCommand.interrogationsyncoutdeviationquery);
            ParserDictionary.Add("INTERROGATION:SYNC:OUT:DEV?",      (UInt32)SCPIMainCommand.interrogationsyncoutdeviationquery);
            ParserDictionary.Add("INT:SYNC:OUT:DEVIATION?",          (UInt32)SCPIMainCommand.interrogationsyncoutdeviationquery);
            ParserDictionary.Add("INT:SYNC:OUT:DEV?",                (UInt32)SCPIMainCommand.interrogationsyncoutdeviationquery);
            // INTERROGATION:PPMG and INT:PPMG store interrogationppmg (59).
            ParserDictionary.Add("INTERROGATION:PPMG",  (UInt32)SCPIMainCommand.interrogationppmg);
            ParserDictionary.Add("INT:PPMG",            (UInt32)SCPIMainCommand.interrogationppmg);
            ParserDictionary.Add("INTERROGATION:PPMG?", (UInt32)SCPIMainCommand.interrogationppmgquery);
            ParserDictionary.Add("INT:PPMG?",           (UInt32)SCPIMainCommand.interrogationppmgquery);
            // MODULATION or MOD gives four keys for interrogationmodulation (61).
            ParserDictionary.Add("INTERROGATION:MODULATION",    (UInt32)SCPIMainCommand.interrogationmodulation);
            ParserDictionary.Add("INTERROGATION:MOD",           (UInt32)SCPIMainCommand.interrogationmodulation);
            ParserDictionary.Add("INT:MODULATION",              (UInt32)SCPIMainCommand.interrogationmodulation);
            ParserDictionary.Add("INT:MOD",                     (UInt32)SCPIMainCommand.interrogationmodulation);
            // The '?' forms store interrogationmodulationquery (62).
            ParserDictionary.Add("INTERROGATION:MODULATION?",   (UInt32)SCPIMainCommand.interrogationmodulationquery);
            ParserDictionary.Add("INTERROGATION:MOD?",          (UInt32)SCPIMainCommand.interrogationmodulationquery);
            ParserDictionary.Add("INT:MODULATION?",             (UInt32)SCPIMainCommand.interrogationmodulationquery);
            ParserDictionary.Add("INT:MOD?",                    (UInt32)SCPIMainCommand.interrogationmodulationquery);
            // PPULSE or PPUL gives four keys for interrogationppulse (63).
            ParserDictionary.Add("INTERROGATION:PPULSE",    (UInt32)SCPIMainCommand.interrogationppulse);
            ParserDictionary.Add("INTERROGATION:PPUL",      (UInt32)SCPIMainCommand.interrogationppulse);
            ParserDictionary.Add("INT:PPULSE",              (UInt32)SCPIMainCommand.interrogationppulse);
            ParserDictionary.Add("INT:PPUL",                (UInt32)SCPIMainCommand.interrogationppulse);
            // The '?' forms store interrogationppulsequery (64).
            ParserDictionary.Add("INTERROGATION:PPULSE?",   (UInt32)SCPIMainCommand.interrogationppulsequery);
            ParserDictionary.Add("INTERROGATION:PPUL?",     (UInt32)SCPIMainCommand.interrogationppulsequery);
            ParserDictionary.Add("INT:PPULSE?",             (UInt32)SCPIMainCommand.interrogationppulsequery);
            ParserDictionary.Add("INT:PPUL?",               (UInt32)SCPIMainCommand.interrogationppulsequery);
            // Root, SMENU or SMEN, and FORMAT or FORM combine into eight keys for
            // interrogationsmenuformat (65).
            ParserDictionary.Add("INTERROGATION:SMENU:FORMAT",  (UInt32)SCPIMainCommand.interrogationsmenuformat);
            ParserDictionary.Add("INTERROGATION:SMENU:FORM",    (UInt32)SCPIMainCommand.interrogationsmenuformat);
            ParserDictionary.Add("INTERROGATION:SMEN:FORMAT",   (UInt32)SCPIMainCommand.interrogationsmenuformat);
            ParserDictionary.Add("INTERROGATION:SMEN:FORM",     (UInt32)SCPIMainCommand.interrogationsmenuformat);
            ParserDictionary.Add("INT:SMENU:FORMAT",            (UInt32)SCPIMainCommand.interrogationsmenuformat);
            ParserDictionary.Add("INT:SMENU:FORM",              (UInt32)SCPIMainCommand.interrogationsmenuformat);
            ParserDictionary.Add("INT:SMEN:FORMAT",             (UInt32)SCPIMainCommand.interrogationsmenuformat);
            ParserDictionary.Add("INT:SMEN:FORM",               (UInt32)SCPIMainCommand.interrogationsmenuformat);
            // The '?' forms store interrogationsmenuformatquery (66).
            ParserDictionary.Add("INTERROGATION:SMENU:FORMAT?", (UInt32)SCPIMainCommand.interrogationsmenuformatquery);
            ParserDictionary.Add("INTERROGATION:SMENU:FORM?",   (UInt32)SCPIMainCommand.interrogationsmenuformatquery);
            ParserDictionary.Add("INTERROGATION:SMEN:FORMAT?",  (UInt32)SCPIMainCommand.interrogationsmenuformatquery);
            ParserDictionary.Add("INTERROGATION:SMEN:FORM?",    (UInt32)SCPIMainCommand.interrogationsmenuformatquery);
            ParserDictionary.Add("INT:SMENU:FORMAT?",           (UInt32)SCPIMainCommand.interrogationsmenuformatquery);
            ParserDictionary.Add("INT:SMENU:FORM?",             (UInt32)SCPIMainCommand.interrogationsmenuformatquery);
            ParserDictionary.Add("INT:SMEN:FORMAT?",            (UInt32)SCPIMainCommand.interrogationsmenuformatquery);
            ParserDictionary.Add("INT:SMEN:FORM?",              (UInt32)SCPIMainCommand.interrogationsmenuformatquery);
            // SET:ALL has one form, so the four keys vary only in root and SMENU node. They store
            // interrogationsmenusetall (67).
            ParserDictionary.Add("INTERROGATION:SMENU:SET:ALL", (UInt32)SCPIMainCommand.interrogationsmenusetall);
            ParserDictionary.Add("INTERROGATION:SMEN:SET:ALL",  (UInt32)SCPIMainCommand.interrogationsmenusetall);
            ParserDictionary.Add("INT:SMENU:SET:ALL",           (UInt32)SCPIMainCommand.interrogationsmenusetall);
            ParserDictionary.Add("INT:SMEN:SET:ALL",            (UInt32)SCPIMainCommand.interrogationsmenusetall);
            // Four nodes with two forms each give sixteen keys for interrogationsmenuglobaladdress
            // (68): eight ending in ADDRESS here and eight ending in ADDR below.
            ParserDictionary.Add("INTERROGATION:SMENU:GLOBAL:ADDRESS", (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            ParserDictionary.Add("INTERROGATION:SMENU:GLOB:ADDRESS",   (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOBAL:ADDRESS",  (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOB:ADDRESS",    (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            ParserDictionary.Add("INT:SMENU:GLOBAL:ADDRESS",           (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            ParserDictionary.Add("INT:SMENU:GLOB:ADDRESS",             (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            ParserDictionary.Add("INT:SMEN:GLOBAL:ADDRESS",            (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            ParserDictionary.Add("INT:SMEN:GLOB:ADDRESS", (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            // This is the ADDR half of the sixteen global address keys.
            ParserDictionary.Add("INTERROGATION:SMENU:GLOBAL:ADDR", (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            ParserDictionary.Add("INTERROGATION:SMENU:GLOB:ADDR",   (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOBAL:ADDR",  (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOB:ADDR",    (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            ParserDictionary.Add("INT:SMENU:GLOBAL:ADDR",           (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            ParserDictionary.Add("INT:SMENU:GLOB:ADDR",             (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            ParserDictionary.Add("INT:SMEN:GLOBAL:ADDR",            (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            ParserDictionary.Add("INT:SMEN:GLOB:ADDR", (UInt32)SCPIMainCommand.interrogationsmenuglobaladdress);
            // The '?' forms store interrogationsmenuglobaladdressquery (69), again sixteen in all.
            ParserDictionary.Add("INTERROGATION:SMENU:GLOBAL:ADDRESS?", (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            ParserDictionary.Add("INTERROGATION:SMENU:GLOB:ADDRESS?",   (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOBAL:ADDRESS?",  (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOB:ADDRESS?",    (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            ParserDictionary.Add("INT:SMENU:GLOBAL:ADDRESS?",           (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            ParserDictionary.Add("INT:SMENU:GLOB:ADDRESS?",             (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            ParserDictionary.Add("INT:SMEN:GLOBAL:ADDRESS?",            (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            ParserDictionary.Add("INT:SMEN:GLOB:ADDRESS?",              (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            // This is the ADDR half of the global address query keys.
            ParserDictionary.Add("INTERROGATION:SMENU:GLOBAL:ADDR?",            (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            ParserDictionary.Add("INTERROGATION:SMENU:GLOB:ADDR?",              (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOBAL:ADDR?",             (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOB:ADDR?",               (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            ParserDictionary.Add("INT:SMENU:GLOBAL:ADDR?",                      (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            ParserDictionary.Add("INT:SMENU:GLOB:ADDR?",                        (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            ParserDictionary.Add("INT:SMEN:GLOBAL:ADDR?",                       (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            ParserDictionary.Add("INT:SMEN:GLOB:ADDR?",                         (UInt32)SCPIMainCommand.interrogationsmenuglobaladdressquery);
            // APXOR or APX as the last node gives sixteen keys for interrogationsmenuglobalapxor
            // (70).
            ParserDictionary.Add("INTERROGATION:SMENU:GLOBAL:APXOR",    (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            ParserDictionary.Add("INTERROGATION:SMENU:GLOB:APXOR",      (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOBAL:APXOR",     (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOB:APXOR",       (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            ParserDictionary.Add("INT:SMENU:GLOBAL:APXOR",              (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            ParserDictionary.Add("INT:SMENU:GLOB:APXOR",                (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            ParserDictionary.Add("INT:SMEN:GLOBAL:APXOR",               (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            ParserDictionary.Add("INT:SMEN:GLOB:APXOR",                 (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            // This is the APX half of the apxor keys.
            ParserDictionary.Add("INTERROGATION:SMENU:GLOBAL:APX",      (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            ParserDictionary.Add("INTERROGATION:SMENU:GLOB:APX",        (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOBAL:APX",       (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOB:APX",         (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            ParserDictionary.Add("INT:SMENU:GLOBAL:APX",                (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            ParserDictionary.Add("INT:SMENU:GLOB:APX",                  (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            ParserDictionary.Add("INT:SMEN:GLOBAL:APX",                 (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            ParserDictionary.Add("INT:SMEN:GLOB:APX",                   (UInt32)SCPIMainCommand.interrogationsmenuglobalapxor);
            // The '?' forms store interrogationsmenuglobalapxorquery (71).
            ParserDictionary.Add("INTERROGATION:SMENU:GLOBAL:APXOR?", (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            ParserDictionary.Add("INTERROGATION:SMENU:GLOB:APXOR?",   (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOBAL:APXOR?",  (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOB:APXOR?",    (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            ParserDictionary.Add("INT:SMENU:GLOBAL:APXOR?",           (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            ParserDictionary.Add("INT:SMENU:GLOB:APXOR?",             (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            ParserDictionary.Add("INT:SMEN:GLOBAL:APXOR?",            (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            ParserDictionary.Add("INT:SMEN:GLOB:APXOR?",              (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            // This is the APX half of the apxor query keys.
            ParserDictionary.Add("INTERROGATION:SMENU:GLOBAL:APX?",   (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            ParserDictionary.Add("INTERROGATION:SMENU:GLOB:APX?",     (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOBAL:APX?",    (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            ParserDictionary.Add("INTERROGATION:SMEN:GLOB:APX?",      (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            ParserDictionary.Add("INT:SMENU:GLOBAL:APX?",             (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            ParserDictionary.Add("INT:SMENU:GLOB:APX?",               (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            ParserDictionary.Add("INT:SMEN:GLOBAL:APX?",              (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            ParserDictionary.Add("INT:SMEN:GLOB:APX?",                (UInt32)SCPIMainCommand.interrogationsmenuglobalapxorquery);
            // The bare SMENU header stores interrogationsmenu (72). Longer SMENU keys above are
            // separate entries, not prefixes of this one.
            ParserDictionary.Add("INTERROGATION:SMENU", (UInt32)SCPIMainCommand.interrogationsmenu);
            ParserDictionary.Add("INTERROGATION:SMEN",  (UInt32)SCPIMainCommand.interrogationsmenu);
            ParserDictionary.Add("INT:SMENU",           (UInt32)SCPIMainCommand.interrogationsmenu);
            ParserDictionary.Add("INT:SMEN",            (UInt32)SCPIMainCommand.interrogationsmenu);
            // The '?' forms store interrogationsmenuquery (73).
            ParserDictionary.Add("INTERROGATION:SMENU?",(UInt32)SCPIMainCommand.interrogationsmenuquery);
            ParserDictionary.Add("INTERROGATION:SMEN?", (UInt32)SCPIMainCommand.interrogationsmenuquery);
            ParserDictionary.Add("INT:SMENU?",          (UInt32)SCPIMainCommand.interrogationsmenuquery);
            ParserDictionary.Add("INT:SMEN?",           (UInt32)SCPIMainCommand.interrogationsmenuquery);
            // Four keys store interrogationsmenubits (74).
            ParserDictionary.Add("INTERROGATION:SMENU:BITS",    (UInt32)SCPIMainCommand.interrogationsmenubits);
            ParserDictionary.Add("INTERROGATION:SMEN:BITS",     (UInt32)SCPIMainCommand.interrogationsmenubits);
            ParserDictionary.Add("INT:SMENU:BITS",              (UInt32)SCPIMainCommand.interrogationsmenubits);
            ParserDictionary.Add("INT:SMEN:BITS",               (UInt32)SCPIMainCommand.interrogationsmenubits);
            // The '?' forms store interrogationsmenubitsquery (75).
            ParserDictionary.Add("INTERROGATION:SMENU:BITS?",   (UInt32)SCPIMainCommand.interrogationsmenubitsquery);
            ParserDictionary.Add("INTERROGATION:SMEN:BITS?",    (UInt32)SCPIMainCommand.interrogationsmenubitsquery);
            ParserDictionary.Add("INT:SMENU:BITS?",             (UInt32)SCPIMainCommand.interrogationsmenubitsquery);
            ParserDictionary.Add("INT:SMEN:BITS?",              (UInt32)SCPIMainCommand.interrogationsmenubitsquery);
            // Both node orders are accepted. SCOPE or SCOP followed by SMENU or SMEN gives these
            // eight keys, and the reversed order below adds eight more, all storing 76.
            ParserDictionary.Add("INTERROGATION:SCOPE:SMENU",   (UInt32)SCPIMainCommand.interrogationsmenuscope);
            ParserDictionary.Add("INTERROGATION:SCOPE:SMEN",    (UInt32)SCPIMainCommand.interrogationsmenuscope);
            ParserDictionary.Add("INT:SCOPE:SMENU",             (UInt32)SCPIMainCommand.interrogationsmenuscope);
            ParserDictionary.Add("INT:SCOPE:SMEN",              (UInt32)SCPIMainCommand.interrogationsmenuscope);
            ParserDictionary.Add("INTERROGATION:SCOP:SMENU",    (UInt32)SCPIMainCommand.interrogationsmenuscope);
            ParserDictionary.Add("INTERROGATION:SCOP:SMEN",     (UInt32)SCPIMainCommand.interrogationsmenuscope);
            ParserDictionary.Add("INT:SCOP:SMENU",              (UInt32)SCPIMainCommand.interrogationsmenuscope);
            ParserDictionary.Add("INT:SCOP:SMEN",               (UInt32)SCPIMainCommand.interrogationsmenuscope);
            // This is the SMENU-first order, with the same root, SMENU and SCOPE spellings as the
            // SCOPE-first group.
            ParserDictionary.Add("INTERROGATION:SMENU:SCOPE",   (UInt32)SCPIMainCommand.interrogationsmenuscope);
            ParserDictionary.Add("INTERROGATION:SMENU:SCOP",    (UInt32)SCPIMainCommand.interrogationsmenuscope);
            ParserDictionary.Add("INT:SMENU:SCOPE",             (UInt32)SCPIMainCommand.interrogationsmenuscope);
            ParserDictionary.Add("INT:SMENU:SCOP",              (UInt32)SCPIMainCommand.interrogationsmenuscope);
            ParserDictionary.Add("INTERROGATION:SMEN:SCOPE",    (UInt32)SCPIMainCommand.interrogationsmenuscope);
            ParserDictionary.Add("INTERROGATION:SMEN:SCOP",     (UInt32)SCPIMainCommand.interrogationsmenuscope);
            ParserDictionary.Add("INT:SMEN:SCOPE",              (UInt32)SCPIMainCommand.interrogationsmenuscope);
            ParserDictionary.Add("INT:SMEN:SCOP",               (UInt32)SCPIMainCommand.interrogationsmenuscope);
            // The query forms repeat both node orders, sixteen keys storing
            // interrogationsmenuscopequery (77).
            ParserDictionary.Add("INTERROGATION:SCOPE:SMENU?",  (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            ParserDictionary.Add("INTERROGATION:SCOPE:SMEN?",   (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            ParserDictionary.Add("INT:SCOPE:SMENU?",            (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            ParserDictionary.Add("INT:SCOPE:SMEN?",             (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            ParserDictionary.Add("INTERROGATION:SCOP:SMENU?",   (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            ParserDictionary.Add("INTERROGATION:SCOP:SMEN?",    (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            ParserDictionary.Add("INT:SCOP:SMENU?",             (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            ParserDictionary.Add("INT:SCOP:SMEN?",              (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            ParserDictionary.Add("INTERROGATION:SMENU:SCOPE?",  (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            ParserDictionary.Add("INTERROGATION:SMENU:SCOP?",   (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            ParserDictionary.Add("INT:SMENU:SCOPE?",            (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            ParserDictionary.Add("INT:SMENU:SCOP?",             (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            ParserDictionary.Add("INTERROGATION:SMEN:SCOPE?",   (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            ParserDictionary.Add("INTERROGATION:SMEN:SCOP?",    (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            ParserDictionary.Add("INT:SMEN:SCOPE?",             (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            ParserDictionary.Add("INT:SMEN:SCOP?",              (UInt32)SCPIMainCommand.interrogationsmenuscopequery);
            // REPLY or REPL with ATCRBS or ATC gives four query keys storing replyatcrbs (81).
            ParserDictionary.Add("REPLY:ATCRBS?",   (UInt32)SCPIMainCommand.replyatcrbs);
            ParserDictionary.Add("REPL:ATCRBS?",    (UInt32)SCPIMainCommand.replyatcrbs);
            ParserDictionary.Add("REPLY:ATC?",      (UInt32)SCPIMainCommand.replyatcrbs);
            ParserDictionary.Add("REPL:ATC?",       (UInt32)SCPIMainCommand.replyatcrbs);
            // Eight query keys from REPLY or REPL, DELAY or DEL, and FIRST or FIRS store
            // replydelayfirst (82).
            ParserDictionary.Add("REPLY:DELAY:FIRST?",  (UInt32)SCPIMainCommand.replydelayfirst);
            ParserDictionary.Add("REPLY:DELAY:FIRS?",   (UInt32)SCPIMainCommand.replydelayfirst);
            ParserDictionary.Add("REPLY:DEL:FIRST?",    (UInt32)SCPIMainCommand.replydelayfirst);
            ParserDictionary.Add("REPLY:DEL:FIRS?",     (UInt32)SCPIMainCommand.replydelayfirst);
            ParserDictionary.Add("REPL:DELAY:FIRST?",   (UInt32)SCPIMainCommand.replydelayfirst);
            ParserDictionary.Add("REPL:DELAY:FIRS?",    (UInt32)SCPIMainCommand.replydelayfirst);
            ParserDictionary.Add("REPL:DEL:FIRST?",     (UInt32)SCPIMainCommand.replydelayfirst);
            ParserDictionary.Add("REPL:DEL:FIRS?",      (UInt32)SCPIMainCommand.replydelayfirst);
            // JITTER or JITT gives four query keys for replyjitter (83).
            ParserDictionary.Add("REPLY:JITTER?",       (UInt32)SCPIMainCommand.replyjitter);
            ParserDictionary.Add("REPL:JITTER?",        (UInt32)SCPIMainCommand.replyjitter);
            ParserDictionary.Add("REPLY:JITT?",         (UInt32)SCPIMainCommand.replyjitter);
            ParserDictionary.Add("REPL:JITT?",          (UInt32)SCPIMainCommand.replyjitter);
            // SPACING or SPAC gives four query keys for replyspacing (84).
            ParserDictionary.Add("REPLY:SPACING?",      (UInt32)SCPIMainCommand.replyspacing);
            ParserDictionary.Add("REPL:SPACING?",       (UInt32)SCPIMainCommand.replyspacing);
            ParserDictionary.Add("REPLY:SPAC?",         (UInt32)SCPIMainCommand.replyspacing);
            ParserDictionary.Add("REPL:SPAC?",          (UInt32)SCPIMainCommand.replyspacing);
            // WIDTH or WIDT gives four query keys for replywidth (91).
            ParserDictionary.Add("REPLY:WIDTH?",        (UInt32)SCPIMainCommand.replywidth);
            ParserDictionary.Add("REPL:WIDTH?",         (UInt32)SCPIMainCommand.replywidth);
            ParserDictionary.Add("REPLY:WIDT?",         (UInt32)SCPIMainCommand.replywidth);
            ParserDictionary.Add("REPL:WIDT?",          (UInt32)SCPIMainCommand.replywidth);
            // REPLY:TIM is the short form of TIMEOUT. These four keys have no '?' and store
            // replytimeout (85).
            ParserDictionary.Add("REPLY:TIMEOUT",       (UInt32)SCPIMainCommand.replytimeout);
            ParserDictionary.Add("REPL:TIMEOUT",        (UInt32)SCPIMainCommand.replytimeout);
            ParserDictionary.Add("REPLY:TIM",           (UInt32)SCPIMainCommand.replytimeout);
            ParserDictionary.Add("REPL:TIM",            (UInt32)SCPIMainCommand.replytimeout);
            // Four query keys store replypercent (86). The quoted selector words are keys of
            // ReplyPercentDictionary.
            ParserDictionary.Add("REPLY:PERCENT?",  (UInt32)SCPIMainCommand.replypercent);
            ParserDictionary.Add("REPL:PERCENT?",   (UInt32)SCPIMainCommand.replypercent);
            ParserDictionary.Add("REPLY:PERC?",     (UInt32)SCPIMainCommand.replypercent);
            ParserDictionary.Add("REPL:PERC?",      (UInt32)SCPIMainCommand.replypercent);
            // CLEAR or CLE gives eight keys for replypercentclear (87).
            ParserDictionary.Add("REPLY:PERCENT:CLEAR", (UInt32)SCPIMainCommand.replypercentclear);
            ParserDictionary.Add("REPLY:PERCENT:CLE",   (UInt32)SCPIMainCommand.replypercentclear);
            ParserDictionary.Add("REPLY:PERC:CLEAR",    (UInt32)SCPIMainCommand.replypercentclear);
            ParserDictionary.Add("REPLY:PERC:CLE",      (UInt32)SCPIMainCommand.replypercentclear);
            ParserDictionary.Add("REPL:PERCENT:CLEAR",  (UInt32)SCPIMainCommand.replypercentclear);
            ParserDictionary.Add("REPL:PERCENT:CLE",    (UInt32)SCPIMainCommand.replypercentclear);
            ParserDictionary.Add("REPL:PERC:CLEAR",     (UInt32)SCPIMainCommand.replypercentclear);
            ParserDictionary.Add("REPL:PERC:CLE",       (UInt32)SCPIMainCommand.replypercentclear);
            // REPLY:DELAY? stores replydelay (88). It is distinct from REPLY:DELAY:FIRST? (82) and
            // REPLY:DELAY:CLEAR (89) because matching is on the whole key.
            ParserDictionary.Add("REPLY:DELAY?",        (UInt32)SCPIMainCommand.replydelay);
            ParserDictionary.Add("REPL:DELAY?",         (UInt32)SCPIMainCommand.replydelay);
            ParserDictionary.Add("REPLY:DEL?",          (UInt32)SCPIMainCommand.replydelay);
            ParserDictionary.Add("REPL:DEL?",           (UInt32)SCPIMainCommand.replydelay);
            // Eight keys store replydelayclear (89).
            ParserDictionary.Add("REPLY:DELAY:CLEAR",   (UInt32)SCPIMainCommand.replydelayclear);
            ParserDictionary.Add("REPLY:DELAY:CLE",     (UInt32)SCPIMainCommand.replydelayclear);
            ParserDictionary.Add("REPLY:DEL:CLEAR",     (UInt32)SCPIMainCommand.replydelayclear);
            ParserDictionary.Add("REPLY:DEL:CLE",       (UInt32)SCPIMainCommand.replydelayclear);
            ParserDictionary.Add("REPL:DELAY:CLEAR",    (UInt32)SCPIMainCommand.replydelayclear);
            ParserDictionary.Add("REPL:DELAY:CLE",      (UInt32)SCPIMainCommand.replydelayclear);
            ParserDictionary.Add("REPL:DEL:CLEAR",      (UInt32)SCPIMainCommand.replydelayclear);
            ParserDictionary.Add("REPL:DEL:CLE",        (UInt32)SCPIMainCommand.replydelayclear);
            // MODES has no short form here, so only REPLY:MODES? and REPL:MODES? store replymodes
            // (90).
            ParserDictionary.Add("REPLY:MODES?",        (UInt32)SCPIMainCommand.replymodes);
            ParserDictionary.Add("REPL:MODES?",         (UInt32)SCPIMainCommand.replymodes);
            // HCOP or HCOPY, optionally followed by IMM or IMMEDIATE, gives six keys. With the
            // SDUM and SDUMP forms below, eighteen keys in all store hcopy (125).
            ParserDictionary.Add("HCOP",                (UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOP:IMM",            (UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOP:IMMEDIATE",      (UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOPY",               (UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOPY:IMM",           (UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOPY:IMMEDIATE",     (UInt32)SCPIMainCommand.hcopy);
            // SDUM or SDUMP between the root and the optional IMM node adds twelve more hcopy
            // keys.
            ParserDictionary.Add("HCOP:SDUM",           (UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOP:SDUM:IMM",       (UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOP:SDUM:IMMEDIATE", (UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOP:SDUMP",          (UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOP:SDUMP:IMM",      (UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOP:SDUMP:IMMEDIATE",(UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOPY:SDUM",          (UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOPY:SDUM:IMM",      (UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOPY:SDUM:IMMEDIATE",(UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOPY:SDUMP",         (UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOPY:SDUMP:IMM",     (UInt32)SCPIMainCommand.hcopy);
            ParserDictionary.Add("HCOPY:SDUMP:IMMEDIATE",(UInt32)SCPIMainCommand.hcopy);
            // SQTR has a single form. Both keys end in '?' and store squitteraddress (132).
            ParserDictionary.Add("SQTR:ADDRESS?",       (UInt32)SCPIMainCommand.squitteraddress);
            ParserDictionary.Add("SQTR:ADDR?",          (UInt32)SCPIMainCommand.squitteraddress);
            // SQTR:TAIL? alone stores squittertail (133).
            ParserDictionary.Add("SQTR:TAIL?",          (UInt32)SCPIMainCommand.squittertail);
            // COUNT or COUN and PERIOD or PER give four keys for squittercountperiod (134).
            ParserDictionary.Add("SQTR:COUNT:PERIOD",   (UInt32)SCPIMainCommand.squittercountperiod);
            ParserDictionary.Add("SQTR:COUNT:PER",      (UInt32)SCPIMainCommand.squittercountperiod);
            ParserDictionary.Add("SQTR:COUN:PERIOD",    (UInt32)SCPIMainCommand.squittercountperiod);
            ParserDictionary.Add("SQTR:COUN:PER",       (UInt32)SCPIMainCommand.squittercountperiod);
            // The '?' forms store squittercountperiodquery (135).
            ParserDictionary.Add("SQTR:COUNT:PERIOD?",  (UInt32)SCPIMainCommand.squittercountperiodquery);
            ParserDictionary.Add("SQTR:COUNT:PER?",     (UInt32)SCPIMainCommand.squittercountperiodquery);
            ParserDictionary.Add("SQTR:COUN:PERIOD?",   (UInt32)SCPIMainCommand.squittercountperiodquery);
            ParserDictionary.Add("SQTR:COUN:PER?",      (UInt32)SCPIMainCommand.squittercountperiodquery);
            // SQTR:COUNT? and SQTR:COUN? store squittercountquery (136).
            ParserDictionary.Add("SQTR:COUNT?",         (UInt32)SCPIMainCommand.squittercountquery);
            ParserDictionary.Add("SQTR:COUN?",          (UInt32)SCPIMainCommand.squittercountquery);
            // Four keys store squittercountclear (137).
            ParserDictionary.Add("SQTR:COUNT:CLEAR",    (UInt32)SCPIMainCommand.squittercountclear);
            ParserDictionary.Add("SQTR:COUNT:CLE",      (UInt32)SCPIMainCommand.squittercountclear);
            ParserDictionary.Add("SQTR:COUN:CLEAR",     (UInt32)SCPIMainCommand.squittercountclear);
            ParserDictionary.Add("SQTR:COUN:CLE",       (UInt32)SCPIMainCommand.squittercountclear);
            // Two keys store squittertimequery (138).
            ParserDictionary.Add("SQTR:TIME?",          (UInt32)SCPIMainCommand.squittertimequery);
            ParserDictionary.Add("SQTR:TIM?",           (UInt32)SCPIMainCommand.squittertimequery);
            // Four keys store squittertimeclear (139).
            ParserDictionary.Add("SQTR:TIME:CLEAR",     (UInt32)SCPIMainCommand.squittertimeclear);
            ParserDictionary.Add("SQTR:TIME:CLE",       (UInt32)SCPIMainCommand.squittertimeclear);
            ParserDictionary.Add("SQTR:TIM:CLEAR",      (UInt32)SCPIMainCommand.squittertimeclear);
            ParserDictionary.Add("SQTR:TIM:CLE",        (UInt32)SCPIMainCommand.squittertimeclear);
            // CAPTURE or CAPT and CONDITION or COND give four query keys for
            // squittercaptureconditionquery (140).
            ParserDictionary.Add("SQTR:CAPTURE:CONDITION?", (UInt32)SCPIMainCommand.squittercaptureconditionquery);
            ParserDictionary.Add("SQTR:CAPTURE:COND?",      (UInt32)SCPIMainCommand.squittercaptureconditionquery);
            ParserDictionary.Add("SQTR:CAPT:CONDITION?",    (UInt32)SCPIMainCommand.squittercaptureconditionquery);
            ParserDictionary.Add("SQTR:CAPT:COND?",         (UInt32)SCPIMainCommand.squittercaptureconditionquery);
            // Six keys store squittercapture (141): CAPTURE or CAPT, each bare or followed by
            // STATE or STAT.
            ParserDictionary.Add("SQTR:CAPTURE",            (UInt32)SCPIMainCommand.squittercapture);
            ParserDictionary.Add("SQTR:CAPT",               (UInt32)SCPIMainCommand.squittercapture);
            ParserDictionary.Add("SQTR:CAPTURE:STATE",      (UInt32)SCPIMainCommand.squittercapture);
            ParserDictionary.Add("SQTR:CAPT:STATE",         (UInt32)SCPIMainCommand.squittercapture);
            ParserDictionary.Add("SQTR:CAPTURE:STAT",       (UInt32)SCPIMainCommand.squittercapture);
            ParserDictionary.Add("SQTR:CAPT:STAT",          (UInt32)SCPIMainCommand.squittercapture);
            // Only the GROUPING and GROUP spellings with DF17 store squittergrouping (152).
            ParserDictionary.Add("SQTR:GROUPING:DF17",      (UInt32)SCPIMainCommand.squittergrouping);
            ParserDictionary.Add("SQTR:GROUP:DF17",         (UInt32)SCPIMainCommand.squittergrouping);
            // The '?' forms of the six capture spellings store squittercapturequery (142).
            ParserDictionary.Add("SQTR:CAPTURE?",           (UInt32)SCPIMainCommand.squittercapturequery);
            ParserDictionary.Add("SQTR:CAPT?",              (UInt32)SCPIMainCommand.squittercapturequery);
            ParserDictionary.Add("SQTR:CAPTURE:STATE?",     (UInt32)SCPIMainCommand.squittercapturequery);
            ParserDictionary.Add("SQTR:CAPT:STATE?",        (UInt32)SCPIMainCommand.squittercapturequery);
            ParserDictionary.Add("SQTR:CAPTURE:STAT?",      (UInt32)SCPIMainCommand.squittercapturequery);
            ParserDictionary.Add("SQTR:CAPT:STAT?",         (UInt32)SCPIMainCommand.squittercapturequery);
            // Four keys store squittercaptureclear (143).
            ParserDictionary.Add("SQTR:CAPTURE:CLEAR",      (UInt32)SCPIMainCommand.squittercaptureclear);
            ParserDictionary.Add("SQTR:CAPTURE:CLE",        (UInt32)SCPIMainCommand.squittercaptureclear);
            ParserDictionary.Add("SQTR:CAPT:CLEAR",         (UInt32)SCPIMainCommand.squittercaptureclear);
            ParserDictionary.Add("SQTR:CAPT:CLE",           (UInt32)SCPIMainCommand.squittercaptureclear);
            // Four query keys store squittercapturecountquery (144).
            ParserDictionary.Add("SQTR:CAPTURE:COUNT?",     (UInt32)SCPIMainCommand.squittercapturecountquery);
            ParserDictionary.Add("SQTR:CAPTURE:COUN?",      (UInt32)SCPIMainCommand.squittercapturecountquery);
            ParserDictionary.Add("SQTR:CAPT:COUNT?",        (UInt32)SCPIMainCommand.squittercapturecountquery);
            ParserDictionary.Add("SQTR:CAPT:COUN?",         (UInt32)SCPIMainCommand.squittercapturecountquery);
            // Four keys store squittercapturefilter (145).
            ParserDictionary.Add("SQTR:CAPTURE:FILTER",     (UInt32)SCPIMainCommand.squittercapturefilter);
            ParserDictionary.Add("SQTR:CAPTURE:FILT",       (UInt32)SCPIMainCommand.squittercapturefilter);
            ParserDictionary.Add("SQTR:CAPT:FILTER",        (UInt32)SCPIMainCommand.squittercapturefilter);
            ParserDictionary.Add("SQTR:CAPT:FILT",          (UInt32)SCPIMainCommand.squittercapturefilter);
            // The '?' forms store squittercapturefilterquery (146).
            ParserDictionary.Add("SQTR:CAPTURE:FILTER?",    (UInt32)SCPIMainCommand.squittercapturefilterquery);
            ParserDictionary.Add("SQTR:CAPTURE:FILT?",      (UInt32)SCPIMainCommand.squittercapturefilterquery);
            ParserDictionary.Add("SQTR:CAPT:FILTER?",       (UInt32)SCPIMainCommand.squittercapturefilterquery);
            ParserDictionary.Add("SQTR:CAPT:FILT?",         (UInt32)SCPIMainCommand.squittercapturefilterquery);
            // Both keys end in '?' and store squittercaptureget (147).
            ParserDictionary.Add("SQTR:CAPTURE:GET?",       (UInt32)SCPIMainCommand.squittercaptureget);
            ParserDictionary.Add("SQTR:CAPT:GET?",          (UInt32)SCPIMainCommand.squittercaptureget);
            // SQTR:CAPTURE:MODE and SQTR:CAPT:MODE store squittercapturemode (148).
            ParserDictionary.Add("SQTR:CAPTURE:MODE",       (UInt32)SCPIMainCommand.squittercapturemode);
            ParserDictionary.Add("SQTR:CAPT:MODE",          (UInt32)SCPIMainCommand.squittercapturemode);
            // The '?' forms store squittercapturemodequery (149).
            ParserDictionary.Add("SQTR:CAPTURE:MODE?",      (UInt32)SCPIMainCommand.squittercapturemodequery);
            ParserDictionary.Add("SQTR:CAPT:MODE?",         (UInt32)SCPIMainCommand.squittercapturemodequery);
            // TIM appears at two levels, as the short TIME node and as the short TIMEOUT node, so
            // SQTR:TIM:TIM is a valid key storing squittertimetimeout (150).
            ParserDictionary.Add("SQTR:TIME:TIMEOUT",       (UInt32)SCPIMainCommand.squittertimetimeout);
            ParserDictionary.Add("SQTR:TIME:TIM",           (UInt32)SCPIMainCommand.squittertimetimeout);
            ParserDictionary.Add("SQTR:TIM:TIMEOUT",        (UInt32)SCPIMainCommand.squittertimetimeout);
            ParserDictionary.Add("SQTR:TIM:TIM",            (UInt32)SCPIMainCommand.squittertimetimeout);
            // DEFAULT or DEF after the four timeout spellings gives eight keys for
            // squittertimetimeoutdefault (151).
            ParserDictionary.Add("SQTR:TIME:TIMEOUT:DEFAULT",(UInt32)SCPIMainCommand.squittertimetimeoutdefault);
            ParserDictionary.Add("SQTR:TIME:TIM:DEFAULT",   (UInt32)SCPIMainCommand.squittertimetimeoutdefault);
            ParserDictionary.Add("SQTR:TIME:TIMEOUT:DEF",   (UInt32)SCPIMainCommand.squittertimetimeoutdefault);
            ParserDictionary.Add("SQTR:TIME:TIM:DEF",       (UInt32)SCPIMainCommand.squittertimetimeoutdefault);
            ParserDictionary.Add("SQTR:TIM:TIMEOUT:DEFAULT",(UInt32)SCPIMainCommand.squittertimetimeoutdefault);
            ParserDictionary.Add("SQTR:TIM:TIM:DEFAULT",    (UInt32)SCPIMainCommand.squittertimetimeoutdefault);
            ParserDictionary.Add("SQTR:TIM:TIMEOUT:DEF",    (UInt32)SCPIMainCommand.squittertimetimeoutdefault);
            ParserDictionary.Add("SQTR:TIM:TIM:DEF",        (UInt32)SCPIMainCommand.squittertimetimeoutdefault);

            //ATC1400
            ParserDictionary.Add("ATC1400:ATCRBS",      (UInt32)SCPIMainCommand.atc1400aatcrbs);
            // ATC1400 and ATC1400A are both accepted as the root. With ATCRBS or ATC, four keys
            // store atc1400aatcrbs (1).
            ParserDictionary.Add("ATC1400A:ATCRBS",     (UInt32)SCPIMainCommand.atc1400aatcrbs);
            ParserDictionary.Add("ATC1400:ATC",         (UInt32)SCPIMainCommand.atc1400aatcrbs);
            ParserDictionary.Add("ATC1400A:ATC",        (UInt32)SCPIMainCommand.atc1400aatcrbs);
            // The '?' forms store atc1400aatcrbsquery (2).
            ParserDictionary.Add("ATC1400:ATCRBS?",     (UInt32)SCPIMainCommand.atc1400aatcrbsquery);
            ParserDictionary.Add("ATC1400A:ATCRBS?",    (UInt32)SCPIMainCommand.atc1400aatcrbsquery);
            ParserDictionary.Add("ATC1400:ATC?",        (UInt32)SCPIMainCommand.atc1400aatcrbsquery);
            ParserDictionary.Add("ATC1400A:ATC?",       (UInt32)SCPIMainCommand.atc1400aatcrbsquery);
            // RF has one form, so two keys store atc1400arf (3) and two '?' keys store 4.
            ParserDictionary.Add("ATC1400:RF",          (UInt32)SCPIMainCommand.atc1400arf);
            ParserDictionary.Add("ATC1400A:RF",         (UInt32)SCPIMainCommand.atc1400arf);
            ParserDictionary.Add("ATC1400:RF?",         (UInt32)SCPIMainCommand.atc1400arfquery);
            ParserDictionary.Add("ATC1400A:RF?",        (UInt32)SCPIMainCommand.atc1400arfquery);
            // SCOPE or SCOP gives four keys for atc1400ascope (5).
            ParserDictionary.Add("ATC1400:SCOPE",       (UInt32)SCPIMainCommand.atc1400ascope);
            ParserDictionary.Add("ATC1400A:SCOPE",      (UInt32)SCPIMainCommand.atc1400ascope);
            ParserDictionary.Add("ATC1400:SCOP",        (UInt32)SCPIMainCommand.atc1400ascope);
            ParserDictionary.Add("ATC1400A:SCOP",       (UInt32)SCPIMainCommand.atc1400ascope);
            // The '?' forms store atc1400ascopequery (6).
            ParserDictionary.Add("ATC1400:SCOPE?",      (UInt32)SCPIMainCommand.atc1400ascopequery);
            ParserDictionary.Add("ATC1400A:SCOPE?",     (UInt32)SCPIMainCommand.atc1400ascopequery);
            ParserDictionary.Add("ATC1400:SCOP?",       (UInt32)SCPIMainCommand.atc1400ascopequery);
            ParserDictionary.Add("ATC1400A:SCOP?",      (UInt32)SCPIMainCommand.atc1400ascopequery);
            // Two keys store atc1400amode (7), and their '?' forms store 8.
            ParserDictionary.Add("ATC1400:MODE",        (UInt32)SCPIMainCommand.atc1400amode);
            ParserDictionary.Add("ATC1400A:MODE",       (UInt32)SCPIMainCommand.atc1400amode);
            ParserDictionary.Add("ATC1400:MODE?",       (UInt32)SCPIMainCommand.atc1400amodequery);
            ParserDictionary.Add("ATC1400A:MODE?",      (UInt32)SCPIMainCommand.atc1400amodequery);
            // WIDTH or WIDT after P123 gives four keys for atc1400ap123width (9).
            ParserDictionary.Add("ATC1400:P123:WIDTH",  (UInt32)SCPIMainCommand.atc1400ap123width);
            ParserDictionary.Add("ATC1400A:P123:WIDTH", (UInt32)SCPIMainCommand.atc1400ap123width);
            ParserDictionary.Add("ATC1400:P123:WIDT",   (UInt32)SCPIMainCommand.atc1400ap123width);
            ParserDictionary.Add("ATC1400A:P123:WIDT",  (UInt32)SCPIMainCommand.atc1400ap123width);
            // The '?' forms store atc1400ap123widthquery (10).
            ParserDictionary.Add("ATC1400:P123:WIDTH?", (UInt32)SCPIMainCommand.atc1400ap123widthquery);
            ParserDictionary.Add("ATC1400A:P123:WIDTH?",(UInt32)SCPIMainCommand.atc1400ap123widthquery);
            ParserDictionary.Add("ATC1400:P123:WIDT?",  (UInt32)SCPIMainCommand.atc1400ap123widthquery);
            ParserDictionary.Add("ATC1400A:P123:WIDT?", (UInt32)SCPIMainCommand.atc1400ap123widthquery);
            // DEVIATION or DEV gives four keys for atc1400ap2deviation (11).
            ParserDictionary.Add("ATC1400:P2:DEVIATION",(UInt32)SCPIMainCommand.atc1400ap2deviation);
            ParserDictionary.Add("ATC1400A:P2:DEVIATION",(UInt32)SCPIMainCommand.atc1400ap2deviation);
            ParserDictionary.Add("ATC1400:P2:DEV",      (UInt32)SCPIMainCommand.atc1400ap2deviation);
            ParserDictionary.Add("ATC1400A:P2:DEV",     (UInt32)SCPIMainCommand.atc1400ap2deviation);
            // The '?' forms store atc1400ap2deviationquery (12).
            ParserDictionary.Add("ATC1400:P2:DEVIATION?",(UInt32)SCPIMainCommand.atc1400ap2deviationquery);
            ParserDictionary.Add("ATC1400A:P2:DEVIATION?",(UInt32)SCPIMainCommand.atc1400ap2deviationquery);
            ParserDictionary.Add("ATC1400:P2:DEV?",     (UInt32)SCPIMainCommand.atc1400ap2deviationquery);
            ParserDictionary.Add("ATC1400A:P2:DEV?",    (UInt32)SCPIMainCommand.atc1400ap2deviationquery);
            // Four keys store atc1400ap3deviation (13).
            ParserDictionary.Add("ATC1400:P3:DEVIATION",(UInt32)SCPIMainCommand.atc1400ap3deviation);
            ParserDictionary.Add("ATC1400A:P3:DEVIATION",(UInt32)SCPIMainCommand.atc1400ap3deviation);
            ParserDictionary.Add("ATC1400:P3:DEV",      (UInt32)SCPIMainCommand.atc1400ap3deviation);
            ParserDictionary.Add("ATC1400A:P3:DEV",     (UInt32)SCPIMainCommand.atc1400ap3deviation);
            // The '?' forms store atc1400ap3deviationquery (14).
            ParserDictionary.Add("ATC1400:P3:DEVIATION?",(UInt32)SCPIMainCommand.atc1400ap3deviationquery);
            ParserDictionary.Add("ATC1400A:P3:DEVIATION?",(UInt32)SCPIMainCommand.atc1400ap3deviationquery);
            ParserDictionary.Add("ATC1400:P3:DEV?",     (UInt32)SCPIMainCommand.atc1400ap3deviationquery);
            ParserDictionary.Add("ATC1400A:P3:DEV?",    (UInt32)SCPIMainCommand.atc1400ap3deviationquery);

            // SYST or SYSTEM, COMMUNICATE or COMM, and SERIAL or SER combine into eight keys for
            // systemcommunicationserialrci (155).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:RCI",     (UInt32)SCPIMainCommand.systemcommunicationserialrci); //serial
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:RCI",   (UInt32)SCPIMainCommand.systemcommunicationserialrci);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:RCI",        (UInt32)SCPIMainCommand.systemcommunicationserialrci);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:RCI",      (UInt32)SCPIMainCommand.systemcommunicationserialrci);
            ParserDictionary.Add("SYST:COMM:SERIAL:RCI",            (UInt32)SCPIMainCommand.systemcommunicationserialrci);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:RCI",          (UInt32)SCPIMainCommand.systemcommunicationserialrci);
            ParserDictionary.Add("SYST:COMM:SER:RCI",               (UInt32)SCPIMainCommand.systemcommunicationserialrci);
            ParserDictionary.Add("SYSTEM:COMM:SER:RCI",             (UInt32)SCPIMainCommand.systemcommunicationserialrci);
            // The '?' forms store systemcommunicationserialrciquery (156).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:RCI?",    (UInt32)SCPIMainCommand.systemcommunicationserialrciquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:RCI?",  (UInt32)SCPIMainCommand.systemcommunicationserialrciquery);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:RCI?",       (UInt32)SCPIMainCommand.systemcommunicationserialrciquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:RCI?",     (UInt32)SCPIMainCommand.systemcommunicationserialrciquery);
            ParserDictionary.Add("SYST:COMM:SERIAL:RCI?",           (UInt32)SCPIMainCommand.systemcommunicationserialrciquery);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:RCI?",         (UInt32)SCPIMainCommand.systemcommunicationserialrciquery);
            ParserDictionary.Add("SYST:COMM:SER:RCI?",              (UInt32)SCPIMainCommand.systemcommunicationserialrciquery);
            ParserDictionary.Add("SYSTEM:COMM:SER:RCI?",            (UInt32)SCPIMainCommand.systemcommunicationserialrciquery);
            // Eight keys store systemcommunicationserialecho (157).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:ECHO",    (UInt32)SCPIMainCommand.systemcommunicationserialecho);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:ECHO",  (UInt32)SCPIMainCommand.systemcommunicationserialecho);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:ECHO",       (UInt32)SCPIMainCommand.systemcommunicationserialecho);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:ECHO",     (UInt32)SCPIMainCommand.systemcommunicationserialecho);
            ParserDictionary.Add("SYST:COMM:SERIAL:ECHO",           (UInt32)SCPIMainCommand.systemcommunicationserialecho);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:ECHO",         (UInt32)SCPIMainCommand.systemcommunicationserialecho);
            ParserDictionary.Add("SYST:COMM:SER:ECHO",              (UInt32)SCPIMainCommand.systemcommunicationserialecho);
            ParserDictionary.Add("SYSTEM:COMM:SER:ECHO",            (UInt32)SCPIMainCommand.systemcommunicationserialecho);
            // The '?' forms store systemcommunicationserialechoquery (158).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:ECHO?",   (UInt32)SCPIMainCommand.systemcommunicationserialechoquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:ECHO?", (UInt32)SCPIMainCommand.systemcommunicationserialechoquery);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:ECHO?",      (UInt32)SCPIMainCommand.systemcommunicationserialechoquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:ECHO?",    (UInt32)SCPIMainCommand.systemcommunicationserialechoquery);
            ParserDictionary.Add("SYST:COMM:SERIAL:ECHO?",          (UInt32)SCPIMainCommand.systemcommunicationserialechoquery);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:ECHO?",        (UInt32)SCPIMainCommand.systemcommunicationserialechoquery);
            ParserDictionary.Add("SYST:COMM:SER:ECHO?",             (UInt32)SCPIMainCommand.systemcommunicationserialechoquery);
            ParserDictionary.Add("SYSTEM:COMM:SER:ECHO?",           (UInt32)SCPIMainCommand.systemcommunicationserialechoquery);
            // Eight keys store systemcommunicationserialdump (159).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:DUMP",    (UInt32)SCPIMainCommand.systemcommunicationserialdump);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:DUMP",  (UInt32)SCPIMainCommand.systemcommunicationserialdump);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:DUMP",       (UInt32)SCPIMainCommand.systemcommunicationserialdump);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:DUMP",     (UInt32)SCPIMainCommand.systemcommunicationserialdump);
            ParserDictionary.Add("SYST:COMM:SERIAL:DUMP",           (UInt32)SCPIMainCommand.systemcommunicationserialdump);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:DUMP",         (UInt32)SCPIMainCommand.systemcommunicationserialdump);
            ParserDictionary.Add("SYST:COMM:SER:DUMP",              (UInt32)SCPIMainCommand.systemcommunicationserialdump);
            ParserDictionary.Add("SYSTEM:COMM:SER:DUMP",            (UInt32)SCPIMainCommand.systemcommunicationserialdump);
            // The '?' forms store systemcommunicationserialdumpquery (160).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:DUMP?",   (UInt32)SCPIMainCommand.systemcommunicationserialdumpquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:DUMP?", (UInt32)SCPIMainCommand.systemcommunicationserialdumpquery);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:DUMP?",      (UInt32)SCPIMainCommand.systemcommunicationserialdumpquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:DUMP?",    (UInt32)SCPIMainCommand.systemcommunicationserialdumpquery);
            ParserDictionary.Add("SYST:COMM:SERIAL:DUMP?",          (UInt32)SCPIMainCommand.systemcommunicationserialdumpquery);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:DUMP?",        (UInt32)SCPIMainCommand.systemcommunicationserialdumpquery);
            ParserDictionary.Add("SYST:COMM:SER:DUMP?",             (UInt32)SCPIMainCommand.systemcommunicationserialdumpquery);
            ParserDictionary.Add("SYSTEM:COMM:SER:DUMP?",           (UInt32)SCPIMainCommand.systemcommunicationserialdumpquery);
            // Eight keys store systemcommunicationserialbaud (161).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:BAUD",    (UInt32)SCPIMainCommand.systemcommunicationserialbaud);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:BAUD",  (UInt32)SCPIMainCommand.systemcommunicationserialbaud);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:BAUD",       (UInt32)SCPIMainCommand.systemcommunicationserialbaud);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:BAUD",     (UInt32)SCPIMainCommand.systemcommunicationserialbaud);
            ParserDictionary.Add("SYST:COMM:SERIAL:BAUD",           (UInt32)SCPIMainCommand.systemcommunicationserialbaud);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:BAUD",         (UInt32)SCPIMainCommand.systemcommunicationserialbaud);
            ParserDictionary.Add("SYST:COMM:SER:BAUD",              (UInt32)SCPIMainCommand.systemcommunicationserialbaud);
            ParserDictionary.Add("SYSTEM:COMM:SER:BAUD",            (UInt32)SCPIMainCommand.systemcommunicationserialbaud);
            // The '?' forms store systemcommunicationserialbaudquery (162).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:BAUD?",   (UInt32)SCPIMainCommand.systemcommunicationserialbaudquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:BAUD?", (UInt32)SCPIMainCommand.systemcommunicationserialbaudquery);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:BAUD?",      (UInt32)SCPIMainCommand.systemcommunicationserialbaudquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:BAUD?",    (UInt32)SCPIMainCommand.systemcommunicationserialbaudquery);
            ParserDictionary.Add("SYST:COMM:SERIAL:BAUD?",          (UInt32)SCPIMainCommand.systemcommunicationserialbaudquery);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:BAUD?",        (UInt32)SCPIMainCommand.systemcommunicationserialbaudquery);
            ParserDictionary.Add("SYST:COMM:SER:BAUD?",             (UInt32)SCPIMainCommand.systemcommunicationserialbaudquery);
            ParserDictionary.Add("SYSTEM:COMM:SER:BAUD?",           (UInt32)SCPIMainCommand.systemcommunicationserialbaudquery);
            // SERIAL:BITS and SERIAL:SBITS are separate keys, so BITS stores 163 and SBITS stores
            // 165.
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:BITS",    (UInt32)SCPIMainCommand.systemcommunicationserialbits);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:BITS",  (UInt32)SCPIMainCommand.systemcommunicationserialbits);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:BITS",       (UInt32)SCPIMainCommand.systemcommunicationserialbits);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:BITS",     (UInt32)SCPIMainCommand.systemcommunicationserialbits);
            ParserDictionary.Add("SYST:COMM:SERIAL:BITS",           (UInt32)SCPIMainCommand.systemcommunicationserialbits);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:BITS",         (UInt32)SCPIMainCommand.systemcommunicationserialbits);
            ParserDictionary.Add("SYST:COMM:SER:BITS",              (UInt32)SCPIMainCommand.systemcommunicationserialbits);
            ParserDictionary.Add("SYSTEM:COMM:SER:BITS",            (UInt32)SCPIMainCommand.systemcommunicationserialbits);
            // The '?' forms store systemcommunicationserialbitsquery (164).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:BITS?",   (UInt32)SCPIMainCommand.systemcommunicationserialbitsquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:BITS?", (UInt32)SCPIMainCommand.systemcommunicationserialbitsquery);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:BITS?",      (UInt32)SCPIMainCommand.systemcommunicationserialbitsquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:BITS?",    (UInt32)SCPIMainCommand.systemcommunicationserialbitsquery);
            ParserDictionary.Add("SYST:COMM:SERIAL:BITS?",          (UInt32)SCPIMainCommand.systemcommunicationserialbitsquery);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:BITS?",        (UInt32)SCPIMainCommand.systemcommunicationserialbitsquery);
            ParserDictionary.Add("SYST:COMM:SER:BITS?",             (UInt32)SCPIMainCommand.systemcommunicationserialbitsquery);
            ParserDictionary.Add("SYSTEM:COMM:SER:BITS?",           (UInt32)SCPIMainCommand.systemcommunicationserialbitsquery);
            // SBITS or SBIT doubles the eight root combinations to sixteen keys for
            // systemcommunicationserialsbits (165).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:SBITS",   (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:SBITS", (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:SBITS",      (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:SBITS",    (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            ParserDictionary.Add("SYST:COMM:SERIAL:SBITS",          (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:SBITS",        (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            ParserDictionary.Add("SYST:COMM:SER:SBITS",             (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            ParserDictionary.Add("SYSTEM:COMM:SER:SBITS",           (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            // This is the SBIT half of the sixteen sbits keys.
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:SBIT",    (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:SBIT",  (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:SBIT",       (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:SBIT",     (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            ParserDictionary.Add("SYST:COMM:SERIAL:SBIT",           (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:SBIT",         (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            ParserDictionary.Add("SYST:COMM:SER:SBIT",              (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            ParserDictionary.Add("SYSTEM:COMM:SER:SBIT",            (UInt32)SCPIMainCommand.systemcommunicationserialsbits);
            // The '?' forms store systemcommunicationserialsbitsquery (166), sixteen keys in all.
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:SBITS?",  (UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:SBITS?",(UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:SBITS?",     (UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:SBITS?",   (UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            ParserDictionary.Add("SYST:COMM:SERIAL:SBITS?",         (UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:SBITS?",       (UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            ParserDictionary.Add("SYST:COMM:SER:SBITS?",            (UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            ParserDictionary.Add("SYSTEM:COMM:SER:SBITS?",          (UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            // This is the SBIT half of the sbits query keys.
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:SBIT?",   (UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:SBIT?", (UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:SBIT?",      (UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:SBIT?",    (UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            ParserDictionary.Add("SYST:COMM:SERIAL:SBIT?",          (UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:SBIT?",        (UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            ParserDictionary.Add("SYST:COMM:SER:SBIT?",             (UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            ParserDictionary.Add("SYSTEM:COMM:SER:SBIT?",           (UInt32)SCPIMainCommand.systemcommunicationserialsbitsquery);
            // PARITY or PAR gives sixteen keys for systemcommunicationserialparity (167).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:PARITY",  (UInt32)SCPIMainCommand.systemcommunicationserialparity);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:PARITY",(UInt32)SCPIMainCommand.systemcommunicationserialparity);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:PARITY",     (UInt32)SCPIMainCommand.systemcommunicationserialparity);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:PARITY",   (UInt32)SCPIMainCommand.systemcommunicationserialparity);
            ParserDictionary.Add("SYST:COMM:SERIAL:PARITY",         (UInt32)SCPIMainCommand.systemcommunicationserialparity);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:PARITY",       (UInt32)SCPIMainCommand.systemcommunicationserialparity);
            ParserDictionary.Add("SYST:COMM:SER:PARITY",            (UInt32)SCPIMainCommand.systemcommunicationserialparity);
            ParserDictionary.Add("SYSTEM:COMM:SER:PARITY",          (UInt32)SCPIMainCommand.systemcommunicationserialparity);
            // This is the PAR half of the parity keys.
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:PAR",     (UInt32)SCPIMainCommand.systemcommunicationserialparity);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:PAR",   (UInt32)SCPIMainCommand.systemcommunicationserialparity);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:PAR",        (UInt32)SCPIMainCommand.systemcommunicationserialparity);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:PAR",      (UInt32)SCPIMainCommand.systemcommunicationserialparity);
            ParserDictionary.Add("SYST:COMM:SERIAL:PAR",            (UInt32)SCPIMainCommand.systemcommunicationserialparity);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:PAR",          (UInt32)SCPIMainCommand.systemcommunicationserialparity);
            ParserDictionary.Add("SYST:COMM:SER:PAR",               (UInt32)SCPIMainCommand.systemcommunicationserialparity);
            ParserDictionary.Add("SYSTEM:COMM:SER:PAR",             (UInt32)SCPIMainCommand.systemcommunicationserialparity);
            // The '?' forms store systemcommunicationserialparityquery (168).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:PARITY?", (UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:PARITY?",(UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:PARITY?",    (UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:PARITY?",  (UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            ParserDictionary.Add("SYST:COMM:SERIAL:PARITY?",        (UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:PARITY?",      (UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            ParserDictionary.Add("SYST:COMM:SER:PARITY?",           (UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            ParserDictionary.Add("SYSTEM:COMM:SER:PARITY?",         (UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            // This is the PAR half of the parity query keys.
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:PAR?",   (UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:PAR?", (UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:PAR?",      (UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:PAR?",    (UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            ParserDictionary.Add("SYST:COMM:SERIAL:PAR?",           (UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:PAR?",         (UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            ParserDictionary.Add("SYST:COMM:SER:PAR?",              (UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            ParserDictionary.Add("SYSTEM:COMM:SER:PAR?",            (UInt32)SCPIMainCommand.systemcommunicationserialparityquery);
            // Eight keys store systemcommunicationserialpace (169).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:PACE",    (UInt32)SCPIMainCommand.systemcommunicationserialpace);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:PACE",  (UInt32)SCPIMainCommand.systemcommunicationserialpace);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:PACE",       (UInt32)SCPIMainCommand.systemcommunicationserialpace);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:PACE",     (UInt32)SCPIMainCommand.systemcommunicationserialpace);
            ParserDictionary.Add("SYST:COMM:SERIAL:PACE",           (UInt32)SCPIMainCommand.systemcommunicationserialpace);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:PACE",         (UInt32)SCPIMainCommand.systemcommunicationserialpace);
            ParserDictionary.Add("SYST:COMM:SER:PACE",              (UInt32)SCPIMainCommand.systemcommunicationserialpace);
            ParserDictionary.Add("SYSTEM:COMM:SER:PACE",            (UInt32)SCPIMainCommand.systemcommunicationserialpace);
            // The '?' forms store systemcommunicationserialpacequery (170).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:PACE?",   (UInt32)SCPIMainCommand.systemcommunicationserialpacequery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:PACE?", (UInt32)SCPIMainCommand.systemcommunicationserialpacequery);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:PACE?",      (UInt32)SCPIMainCommand.systemcommunicationserialpacequery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:PACE?",    (UInt32)SCPIMainCommand.systemcommunicationserialpacequery);
            ParserDictionary.Add("SYST:COMM:SERIAL:PACE?",          (UInt32)SCPIMainCommand.systemcommunicationserialpacequery);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:PACE?",        (UInt32)SCPIMainCommand.systemcommunicationserialpacequery);
            ParserDictionary.Add("SYST:COMM:SER:PACE?",             (UInt32)SCPIMainCommand.systemcommunicationserialpacequery);
            ParserDictionary.Add("SYSTEM:COMM:SER:PACE?",           (UInt32)SCPIMainCommand.systemcommunicationserialpacequery);
            // The extra CONTROL or CONT level before RTS gives sixteen keys for
            // systemcommunicationserialrts (171).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:CONTROL:RTS",     (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:CONTROL:RTS",   (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:CONTROL:RTS",        (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:CONTROL:RTS",      (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            ParserDictionary.Add("SYST:COMM:SERIAL:CONTROL:RTS",            (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:CONTROL:RTS",          (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            ParserDictionary.Add("SYST:COMM:SER:CONTROL:RTS",               (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            ParserDictionary.Add("SYSTEM:COMM:SER:CONTROL:RTS",             (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            // This is the CONT half of the RTS keys.
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:CONT:RTS",        (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:CONT:RTS",      (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:CONT:RTS",           (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:CONT:RTS",         (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            ParserDictionary.Add("SYST:COMM:SERIAL:CONT:RTS",               (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:CONT:RTS",             (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            ParserDictionary.Add("SYST:COMM:SER:CONT:RTS",                  (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            ParserDictionary.Add("SYSTEM:COMM:SER:CONT:RTS",                (UInt32)SCPIMainCommand.systemcommunicationserialrts);
            // The '?' forms store systemcommunicationserialrtsquery (172).
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:CONTROL:RTS?",    (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:CONTROL:RTS?",  (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:CONTROL:RTS?",       (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:CONTROL:RTS?",     (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);
            ParserDictionary.Add("SYST:COMM:SERIAL:CONTROL:RTS?",           (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:CONTROL:RTS?",         (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);
            ParserDictionary.Add("SYST:COMM:SER:CONTROL:RTS?",              (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);
            ParserDictionary.Add("SYSTEM:COMM:SER:CONTROL:RTS?",            (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);
            // This is the CONT half of the RTS query keys.
            ParserDictionary.Add("SYST:COMMUNICATE:SERIAL:CONT:RTS?",       (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SERIAL:CONT:RTS?",     (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);
            ParserDictionary.Add("SYST:COMMUNICATE:SER:CONT:RTS?",          (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:SER:CONT:RTS?",        (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);
            ParserDictionary.Add("SYST:COMM:SERIAL:CONT:RTS?",              (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);
            ParserDictionary.Add("SYSTEM:COMM:SERIAL:CONT:RTS?",            (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);
            ParserDictionary.Add("SYST:COMM:SER:CONT:RTS?",                 (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);
            ParserDictionary.Add("SYSTEM:COMM:SER:CONT:RTS?",               (UInt32)SCPIMainCommand.systemcommunicationserialrtsquery);

            // GPIB has one form, so four keys store systemcommunicationgpibrci (173).
            ParserDictionary.Add("SYST:COMMUNICATE:GPIB:RCI",     (UInt32)SCPIMainCommand.systemcommunicationgpibrci); //gpib
            ParserDictionary.Add("SYSTEM:COMMUNICATE:GPIB:RCI",   (UInt32)SCPIMainCommand.systemcommunicationgpibrci);
            ParserDictionary.Add("SYST:COMM:GPIB:RCI",            (UInt32)SCPIMainCommand.systemcommunicationgpibrci);
            ParserDictionary.Add("SYSTEM:COMM:GPIB:RCI",          (UInt32)SCPIMainCommand.systemcommunicationgpibrci);
            // The '?' forms store systemcommunicationgpibrciquery (174).
            ParserDictionary.Add("SYST:COMMUNICATE:GPIB:RCI?",    (UInt32)SCPIMainCommand.systemcommunicationgpibrciquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:GPIB:RCI?",  (UInt32)SCPIMainCommand.systemcommunicationgpibrciquery);
            ParserDictionary.Add("SYST:COMM:GPIB:RCI?",           (UInt32)SCPIMainCommand.systemcommunicationgpibrciquery);
            ParserDictionary.Add("SYSTEM:COMM:GPIB:RCI?",         (UInt32)SCPIMainCommand.systemcommunicationgpibrciquery);
            // ADDRESS or ADDR gives eight keys for systemcommunicationgpibaddress (175).
            ParserDictionary.Add("SYST:COMMUNICATE:GPIB:ADDRESS",    (UInt32)SCPIMainCommand.systemcommunicationgpibaddress);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:GPIB:ADDRESS",  (UInt32)SCPIMainCommand.systemcommunicationgpibaddress);
            ParserDictionary.Add("SYST:COMM:GPIB:ADDRESS",           (UInt32)SCPIMainCommand.systemcommunicationgpibaddress);
            ParserDictionary.Add("SYSTEM:COMM:GPIB:ADDRESS",         (UInt32)SCPIMainCommand.systemcommunicationgpibaddress);
            ParserDictionary.Add("SYST:COMMUNICATE:GPIB:ADDR",       (UInt32)SCPIMainCommand.systemcommunicationgpibaddress);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:GPIB:ADDR",     (UInt32)SCPIMainCommand.systemcommunicationgpibaddress);
            ParserDictionary.Add("SYST:COMM:GPIB:ADDR",              (UInt32)SCPIMainCommand.systemcommunicationgpibaddress);
            ParserDictionary.Add("SYSTEM:COMM:GPIB:ADDR",            (UInt32)SCPIMainCommand.systemcommunicationgpibaddress);
            // The '?' forms store systemcommunicationgpibaddressquery (176).
            ParserDictionary.Add("SYST:COMMUNICATE:GPIB:ADDRESS?",   (UInt32)SCPIMainCommand.systemcommunicationgpibaddressquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:GPIB:ADDRESS?", (UInt32)SCPIMainCommand.systemcommunicationgpibaddressquery);
            ParserDictionary.Add("SYST:COMM:GPIB:ADDRESS?",          (UInt32)SCPIMainCommand.systemcommunicationgpibaddressquery);
            ParserDictionary.Add("SYSTEM:COMM:GPIB:ADDRESS?",        (UInt32)SCPIMainCommand.systemcommunicationgpibaddressquery);
            ParserDictionary.Add("SYST:COMMUNICATE:GPIB:ADDR?",      (UInt32)SCPIMainCommand.systemcommunicationgpibaddressquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:GPIB:ADDR?",    (UInt32)SCPIMainCommand.systemcommunicationgpibaddressquery);
            ParserDictionary.Add("SYST:COMM:GPIB:ADDR?",             (UInt32)SCPIMainCommand.systemcommunicationgpibaddressquery);
            ParserDictionary.Add("SYSTEM:COMM:GPIB:ADDR?",           (UInt32)SCPIMainCommand.systemcommunicationgpibaddressquery);
            // Only ATC1400 is accepted here, not ATC1400A. CONTROL or CONT gives eight keys for
            // systemcommunicationatc1400control (177).
            ParserDictionary.Add("SYST:COMMUNICATE:ATC1400:CONTROL",    (UInt32)SCPIMainCommand.systemcommunicationatc1400control);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:ATC1400:CONTROL",  (UInt32)SCPIMainCommand.systemcommunicationatc1400control);
            ParserDictionary.Add("SYST:COMM:ATC1400:CONTROL",           (UInt32)SCPIMainCommand.systemcommunicationatc1400control);
            ParserDictionary.Add("SYSTEM:COMM:ATC1400:CONTROL",         (UInt32)SCPIMainCommand.systemcommunicationatc1400control);
            ParserDictionary.Add("SYST:COMMUNICATE:ATC1400:CONT",       (UInt32)SCPIMainCommand.systemcommunicationatc1400control);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:ATC1400:CONT",     (UInt32)SCPIMainCommand.systemcommunicationatc1400control);
            ParserDictionary.Add("SYST:COMM:ATC1400:CONT",              (UInt32)SCPIMainCommand.systemcommunicationatc1400control);
            ParserDictionary.Add("SYSTEM:COMM:ATC1400:CONT",            (UInt32)SCPIMainCommand.systemcommunicationatc1400control);
            // The '?' forms store systemcommunicationatc1400controlquery (178).
            ParserDictionary.Add("SYST:COMMUNICATE:ATC1400:CONTROL?",   (UInt32)SCPIMainCommand.systemcommunicationatc1400controlquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:ATC1400:CONTROL?", (UInt32)SCPIMainCommand.systemcommunicationatc1400controlquery);
            ParserDictionary.Add("SYST:COMM:ATC1400:CONTROL?",          (UInt32)SCPIMainCommand.systemcommunicationatc1400controlquery);
            ParserDictionary.Add("SYSTEM:COMM:ATC1400:CONTROL?",        (UInt32)SCPIMainCommand.systemcommunicationatc1400controlquery);
            ParserDictionary.Add("SYST:COMMUNICATE:ATC1400:CONT?",      (UInt32)SCPIMainCommand.systemcommunicationatc1400controlquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:ATC1400:CONT?",    (UInt32)SCPIMainCommand.systemcommunicationatc1400controlquery);
            ParserDictionary.Add("SYST:COMM:ATC1400:CONT?",             (UInt32)SCPIMainCommand.systemcommunicationatc1400controlquery);
            ParserDictionary.Add("SYSTEM:COMM:ATC1400:CONT?",           (UInt32)SCPIMainCommand.systemcommunicationatc1400controlquery);
            // S1403C or S1403 and ADDRESS or ADDR give sixteen keys for
            // systemcommunicationatc1400s1403caddress (179).
            ParserDictionary.Add("SYST:COMMUNICATE:ATC1400:S1403C:ADDRESS",    (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:ATC1400:S1403C:ADDRESS",  (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);
            ParserDictionary.Add("SYST:COMM:ATC1400:S1403C:ADDRESS",           (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);
            ParserDictionary.Add("SYSTEM:COMM:ATC1400:S1403C:ADDRESS",         (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);
            ParserDictionary.Add("SYST:COMMUNICATE:ATC1400:S1403C:ADDR",       (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:ATC1400:S1403C:ADDR",     (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);
            ParserDictionary.Add("SYST:COMM:ATC1400:S1403C:ADDR",              (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);
            ParserDictionary.Add("SYSTEM:COMM:ATC1400:S1403C:ADDR",            (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);
            // This is the S1403 half of the address keys.
            ParserDictionary.Add("SYST:COMMUNICATE:ATC1400:S1403:ADDRESS",      (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:ATC1400:S1403:ADDRESS",    (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);
            ParserDictionary.Add("SYST:COMM:ATC1400:S1403:ADDRESS",             (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);
            ParserDictionary.Add("SYSTEM:COMM:ATC1400:S1403:ADDRESS",           (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);
            ParserDictionary.Add("SYST:COMMUNICATE:ATC1400:S1403:ADDR",         (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:ATC1400:S1403:ADDR",       (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);
            ParserDictionary.Add("SYST:COMM:ATC1400:S1403:ADDR",                (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);
            ParserDictionary.Add("SYSTEM:COMM:ATC1400:S1403:ADDR",              (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddress);

            // The '?' forms store systemcommunicationatc1400s1403caddressquery (180).
            ParserDictionary.Add("SYST:COMMUNICATE:ATC1400:S1403C:ADDRESS?",    (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:ATC1400:S1403C:ADDRESS?",  (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            ParserDictionary.Add("SYST:COMM:ATC1400:S1403C:ADDRESS?",           (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            ParserDictionary.Add("SYSTEM:COMM:ATC1400:S1403C:ADDRESS?",         (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            ParserDictionary.Add("SYST:COMMUNICATE:ATC1400:S1403C:ADDR?",       (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:ATC1400:S1403C:ADDR?",     (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            ParserDictionary.Add("SYST:COMM:ATC1400:S1403C:ADDR?",              (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            ParserDictionary.Add("SYSTEM:COMM:ATC1400:S1403C:ADDR?",            (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            // This is the S1403 half of the address query keys.
            ParserDictionary.Add("SYST:COMMUNICATE:ATC1400:S1403:ADDRESS?",     (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:ATC1400:S1403:ADDRESS?",   (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            ParserDictionary.Add("SYST:COMM:ATC1400:S1403:ADDRESS?",            (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            ParserDictionary.Add("SYSTEM:COMM:ATC1400:S1403:ADDRESS?",          (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            ParserDictionary.Add("SYST:COMMUNICATE:ATC1400:S1403:ADDR?",        (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            ParserDictionary.Add("SYSTEM:COMMUNICATE:ATC1400:S1403:ADDR?",      (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            ParserDictionary.Add("SYST:COMM:ATC1400:S1403:ADDR?",               (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            ParserDictionary.Add("SYSTEM:COMM:ATC1400:S1403:ADDR?",             (UInt32)SCPIMainCommand.systemcommunicationatc1400s1403caddressquery);
            
            // REPEAT or REP gives four keys for systemkeyrepeat (181).
            ParserDictionary.Add("SYST:KEY:REPEAT",     (UInt32)SCPIMainCommand.systemkeyrepeat);
            ParserDictionary.Add("SYSTEM:KEY:REPEAT",   (UInt32)SCPIMainCommand.systemkeyrepeat);
            ParserDictionary.Add("SYST:KEY:REP",        (UInt32)SCPIMainCommand.systemkeyrepeat);
            ParserDictionary.Add("SYSTEM:KEY:REP",      (UInt32)SCPIMainCommand.systemkeyrepeat);
            // The '?' forms store systemkeyrepeatquery (182).
            ParserDictionary.Add("SYST:KEY:REPEAT?",    (UInt32)SCPIMainCommand.systemkeyrepeatquery);
            ParserDictionary.Add("SYSTEM:KEY:REPEAT?",  (UInt32)SCPIMainCommand.systemkeyrepeatquery);
            ParserDictionary.Add("SYST:KEY:REP?",       (UInt32)SCPIMainCommand.systemkeyrepeatquery);
            ParserDictionary.Add("SYSTEM:KEY:REP?",     (UInt32)SCPIMainCommand.systemkeyrepeatquery);
            // DATE has one form, so SYST:DATE and SYSTEM:DATE store systemdate (183).
            ParserDictionary.Add("SYST:DATE",           (UInt32)SCPIMainCommand.systemdate);
            ParserDictionary.Add("SYSTEM:DATE",         (UInt32)SCPIMainCommand.systemdate);
            // The '?' forms store systemdatequery (184).
            ParserDictionary.Add("SYST:DATE?",          (UInt32)SCPIMainCommand.systemdatequery);
            ParserDictionary.Add("SYSTEM:DATE?",        (UInt32)SCPIMainCommand.systemdatequery);
            // Two keys store systemtime (185).
            ParserDictionary.Add("SYST:TIME",           (UInt32)SCPIMainCommand.systemtime);
            ParserDictionary.Add("SYSTEM:TIME",         (UInt32)SCPIMainCommand.systemtime);
            // The '?' forms store systemtimequery (186).
            ParserDictionary.Add("SYST:TIME?",          (UInt32)SCPIMainCommand.systemtimequery);
            ParserDictionary.Add("SYSTEM:TIME?",        (UInt32)SCPIMainCommand.systemtimequery);
            // LANGUAGE or LANG gives four keys for systemlanguage (187). None of them ends in '?'.
            ParserDictionary.Add("SYST:LANGUAGE",       (UInt32)SCPIMainCommand.systemlanguage);
            ParserDictionary.Add("SYSTEM:LANGUAGE",     (UInt32)SCPIMainCommand.systemlanguage);
            ParserDictionary.Add("SYST:LANG",           (UInt32)SCPIMainCommand.systemlanguage);
            ParserDictionary.Add("SYSTEM:LANG",         (UInt32)SCPIMainCommand.systemlanguage);
            // Four query keys store replysmenuquery (79).
            ParserDictionary.Add("REPL:SMENU?",         (UInt32)SCPIMainCommand.replysmenuquery);
            ParserDictionary.Add("REPLY:SMENU?",        (UInt32)SCPIMainCommand.replysmenuquery);
            ParserDictionary.Add("REPL:SMEN?",          (UInt32)SCPIMainCommand.replysmenuquery);
            ParserDictionary.Add("REPLY:SMEN?",         (UInt32)SCPIMainCommand.replysmenuquery);
            // Four query keys store replysmenubitsquery (80).
            ParserDictionary.Add("REPL:SMENU:BITS?",    (UInt32)SCPIMainCommand.replysmenubitsquery);
            ParserDictionary.Add("REPLY:SMENU:BITS?",   (UInt32)SCPIMainCommand.replysmenubitsquery);
            ParserDictionary.Add("REPL:SMEN:BITS?",     (UInt32)SCPIMainCommand.replysmenubitsquery);
            ParserDictionary.Add("REPLY:SMEN:BITS?",    (UInt32)SCPIMainCommand.replysmenubitsquery);
            // ANTENNA or ANT gives two keys for testmtlantenna (92). Antenna words such as ANTA
            // are keys of AntennaDictionary.
            ParserDictionary.Add("TEST:MTL:ANTENNA",    (UInt32)SCPIMainCommand.testmtlantenna);
            ParserDictionary.Add("TEST:MTL:ANT",        (UInt32)SCPIMainCommand.testmtlantenna);
            // The '?' forms store testmtlantennaquery (93).
            ParserDictionary.Add("TEST:MTL:ANTENNA?",   (UInt32)SCPIMainCommand.testmtlantennaquery);
            ParserDictionary.Add("TEST:MTL:ANT?",       (UInt32)SCPIMainCommand.testmtlantennaquery);
            // START or STAR stores testmtlstart (94).
            ParserDictionary.Add("TEST:MTL:START",      (UInt32)SCPIMainCommand.testmtlstart);
            ParserDictionary.Add("TEST:MTL:STAR",       (UInt32)SCPIMainCommand.testmtlstart);
            // TIME or TIM with '?' stores testmtltimequery (95).
            ParserDictionary.Add("TEST:MTL:TIME?",      (UInt32)SCPIMainCommand.testmtltimequery);
            ParserDictionary.Add("TEST:MTL:TIM?",       (UInt32)SCPIMainCommand.testmtltimequery);
            // TEST:MTL? stores testmtlquery (96). Whole-key matching keeps it apart from the
            // longer MTL queries.
            ParserDictionary.Add("TEST:MTL?",           (UInt32)SCPIMainCommand.testmtlquery);
            // LEVEL or LEV with '?' stores testmtllevelquery (97).
            ParserDictionary.Add("TEST:MTL:LEVEL?",     (UInt32)SCPIMainCommand.testmtllevelquery);
            ParserDictionary.Add("TEST:MTL:LEV?",       (UInt32)SCPIMainCommand.testmtllevelquery);
            // SETUP or SET, RESERVATION or RES, and DELAY or DEL combine into eight keys for
            // testelmsetupreservationdelay (98).
            ParserDictionary.Add("TEST:ELM:SETUP:RESERVATION:DELAY",        (UInt32)SCPIMainCommand.testelmsetupreservationdelay);
            ParserDictionary.Add("TEST:ELM:SETUP:RESERVATION:DEL",          (UInt32)SCPIMainCommand.testelmsetupreservationdelay);
            ParserDictionary.Add("TEST:ELM:SETUP:RES:DELAY",                (UInt32)SCPIMainCommand.testelmsetupreservationdelay);
            ParserDictionary.Add("TEST:ELM:SETUP:RES:DEL",                  (UInt32)SCPIMainCommand.testelmsetupreservationdelay);
            ParserDictionary.Add("TEST:ELM:SET:RESERVATION:DELAY",          (UInt32)SCPIMainCommand.testelmsetupreservationdelay);
            ParserDictionary.Add("TEST:ELM:SET:RESERVATION:DEL",            (UInt32)SCPIMainCommand.testelmsetupreservationdelay);
            ParserDictionary.Add("TEST:ELM:SET:RES:DELAY",                  (UInt32)SCPIMainCommand.testelmsetupreservationdelay);
            ParserDictionary.Add("TEST:ELM:SET:RES:DEL",                    (UInt32)SCPIMainCommand.testelmsetupreservationdelay);
            // The '?' forms store testelmsetupreservationdelayquery (99).
            ParserDictionary.Add("TEST:ELM:SETUP:RESERVATION:DELAY?",       (UInt32)SCPIMainCommand.testelmsetupreservationdelayquery);
            ParserDictionary.Add("TEST:ELM:SETUP:RESERVATION:DEL?",         (UInt32)SCPIMainCommand.testelmsetupreservationdelayquery);
            ParserDictionary.Add("TEST:ELM:SETUP:RES:DELAY?",               (UInt32)SCPIMainCommand.testelmsetupreservationdelayquery);
            ParserDictionary.Add("TEST:ELM:SETUP:RES:DEL?",                 (UInt32)SCPIMainCommand.testelmsetupreservationdelayquery);
            ParserDictionary.Add("TEST:ELM:SET:RESERVATION:DELAY?",         (UInt32)SCPIMainCommand.testelmsetupreservationdelayquery);
            ParserDictionary.Add("TEST:ELM:SET:RESERVATION:DEL?",           (UInt32)SCPIMainCommand.testelmsetupreservationdelayquery);
            ParserDictionary.Add("TEST:ELM:SET:RES:DELAY?",                 (UInt32)SCPIMainCommand.testelmsetupreservationdelayquery);
            ParserDictionary.Add("TEST:ELM:SET:RES:DEL?",                   (UInt32)SCPIMainCommand.testelmsetupreservationdelayquery);
            // CLOSEOUT or CLO gives eight keys for testelmsetupcloseoutdelay (100).
            ParserDictionary.Add("TEST:ELM:SETUP:CLOSEOUT:DELAY",           (UInt32)SCPIMainCommand.testelmsetupcloseoutdelay);
            ParserDictionary.Add("TEST:ELM:SETUP:CLOSEOUT:DEL",             (UInt32)SCPIMainCommand.testelmsetupcloseoutdelay);
            ParserDictionary.Add("TEST:ELM:SETUP:CLO:DELAY",                (UInt32)SCPIMainCommand.testelmsetupcloseoutdelay);
            ParserDictionary.Add("TEST:ELM:SETUP:CLO:DEL",                  (UInt32)SCPIMainCommand.testelmsetupcloseoutdelay);
            ParserDictionary.Add("TEST:ELM:SET:CLOSEOUT:DELAY",             (UInt32)SCPIMainCommand.testelmsetupcloseoutdelay);
            ParserDictionary.Add("TEST:ELM:SET:CLOSEOUT:DEL",               (UInt32)SCPIMainCommand.testelmsetupcloseoutdelay);
            ParserDictionary.Add("TEST:ELM:SET:CLO:DELAY",                  (UInt32)SCPIMainCommand.testelmsetupcloseoutdelay);
            ParserDictionary.Add("TEST:ELM:SET:CLO:DEL",                    (UInt32)SCPIMainCommand.testelmsetupcloseoutdelay);
            // The '?' forms store testelmsetupcloseoutdelayquery (101).
            ParserDictionary.Add("TEST:ELM:SETUP:CLOSEOUT:DELAY?",          (UInt32)SCPIMainCommand.testelmsetupcloseoutdelayquery);
            ParserDictionary.Add("TEST:ELM:SETUP:CLOSEOUT:DEL?",            (UInt32)SCPIMainCommand.testelmsetupcloseoutdelayquery);
            ParserDictionary.Add("TEST:ELM:SETUP:CLO:DELAY?",               (UInt32)SCPIMainCommand.testelmsetupcloseoutdelayquery);
            ParserDictionary.Add("TEST:ELM:SETUP:CLO:DEL?",                 (UInt32)SCPIMainCommand.testelmsetupcloseoutdelayquery);
            ParserDictionary.Add("TEST:ELM:SET:CLOSEOUT:DELAY?",            (UInt32)SCPIMainCommand.testelmsetupcloseoutdelayquery);
            ParserDictionary.Add("TEST:ELM:SET:CLOSEOUT:DEL?",              (UInt32)SCPIMainCommand.testelmsetupcloseoutdelayquery);
            ParserDictionary.Add("TEST:ELM:SET:CLO:DELAY?",                 (UInt32)SCPIMainCommand.testelmsetupcloseoutdelayquery);
            ParserDictionary.Add("TEST:ELM:SET:CLO:DEL?",                   (UInt32)SCPIMainCommand.testelmsetupcloseoutdelayquery);
            // UELM has one form, so SETUP or SET and SPACING or SPAC give four keys for
            // testelmsetupuelmspacing (102).
            ParserDictionary.Add("TEST:ELM:SETUP:UELM:SPACING",             (UInt32)SCPIMainCommand.testelmsetupuelmspacing);
            ParserDictionary.Add("TEST:ELM:SETUP:UELM:SPAC",                (UInt32)SCPIMainCommand.testelmsetupuelmspacing);
            ParserDictionary.Add("TEST:ELM:SET:UELM:SPACING",               (UInt32)SCPIMainCommand.testelmsetupuelmspacing);
            ParserDictionary.Add("TEST:ELM:SET:UELM:SPAC",                  (UInt32)SCPIMainCommand.testelmsetupuelmspacing);
            // The '?' forms store testelmsetupuelmspacingquery (103).
            ParserDictionary.Add("TEST:ELM:SETUP:UELM:SPACING?",            (UInt32)SCPIMainCommand.testelmsetupuelmspacingquery);
            ParserDictionary.Add("TEST:ELM:SETUP:UELM:SPAC?",               (UInt32)SCPIMainCommand.testelmsetupuelmspacingquery);
            ParserDictionary.Add("TEST:ELM:SET:UELM:SPACING?",              (UInt32)SCPIMainCommand.testelmsetupuelmspacingquery);
            ParserDictionary.Add("TEST:ELM:SET:UELM:SPAC?",                 (UInt32)SCPIMainCommand.testelmsetupuelmspacingquery);
            // SMENU or SMEN stores testelmupsmenu (104).
            ParserDictionary.Add("TEST:ELM:UP:SMENU",   (UInt32)SCPIMainCommand.testelmupsmenu);
            ParserDictionary.Add("TEST:ELM:UP:SMEN",    (UInt32)SCPIMainCommand.testelmupsmenu);
            // The '?' forms store testelmupsmenuquery (105).
            ParserDictionary.Add("TEST:ELM:UP:SMENU?",  (UInt32)SCPIMainCommand.testelmupsmenuquery);
            ParserDictionary.Add("TEST:ELM:UP:SMEN?",   (UInt32)SCPIMainCommand.testelmupsmenuquery);
            // START or STAR stores testelmupstart (106).
            ParserDictionary.Add("TEST:ELM:UP:START",   (UInt32)SCPIMainCommand.testelmupstart);
            ParserDictionary.Add("TEST:ELM:UP:STAR",    (UInt32)SCPIMainCommand.testelmupstart);
            // TEST:ELM:UP? stores testelmupquery (107).
            ParserDictionary.Add("TEST:ELM:UP?",        (UInt32)SCPIMainCommand.testelmupquery);
            // SMENU or SMEN stores testelmdownsmenu (108).
            ParserDictionary.Add("TEST:ELM:DOWN:SMENU", (UInt32)SCPIMainCommand.testelmdownsmenu);
            ParserDictionary.Add("TEST:ELM:DOWN:SMEN",  (UInt32)SCPIMainCommand.testelmdownsmenu);
            // The '?' forms store testelmdownsmenuquery (109).
            ParserDictionary.Add("TEST:ELM:DOWN:SMENU?",(UInt32)SCPIMainCommand.testelmdownsmenuquery);
            ParserDictionary.Add("TEST:ELM:DOWN:SMEN?", (UInt32)SCPIMainCommand.testelmdownsmenuquery);
            // START or STAR stores testelmdownstart (110).
            ParserDictionary.Add("TEST:ELM:DOWN:START", (UInt32)SCPIMainCommand.testelmdownstart);
            ParserDictionary.Add("TEST:ELM:DOWN:STAR",  (UInt32)SCPIMainCommand.testelmdownstart);
            // TEST:ELM:DOWN? stores testelmdownquery (111).
            ParserDictionary.Add("TEST:ELM:DOWN?",      (UInt32)SCPIMainCommand.testelmdownquery);
            // Both spellings end in '?' and store testelmdownreceived (112).
            ParserDictionary.Add("TEST:ELM:DOWN:ELM:RECEIVED?",     (UInt32)SCPIMainCommand.testelmdownreceived);
            ParserDictionary.Add("TEST:ELM:DOWN:ELM:REC?",          (UInt32)SCPIMainCommand.testelmdownreceived);
            // RUNNING or RUN with '?' stores testrunningquery (113).
            ParserDictionary.Add("TEST:RUNNING?",       (UInt32)SCPIMainCommand.testrunningquery);
            ParserDictionary.Add("TEST:RUN?",           (UInt32)SCPIMainCommand.testrunningquery);
            // Only TEST:STOP stores teststop (114).
            ParserDictionary.Add("TEST:STOP",           (UInt32)SCPIMainCommand.teststop);
            // MEM or MEMORY with STORE or STOR gives four keys for memorystore (115).
            ParserDictionary.Add("MEM:STORE",           (UInt32)SCPIMainCommand.memorystore);
            ParserDictionary.Add("MEMORY:STORE",        (UInt32)SCPIMainCommand.memorystore);
            ParserDictionary.Add("MEM:STOR",            (UInt32)SCPIMainCommand.memorystore);
            ParserDictionary.Add("MEMORY:STOR",         (UInt32)SCPIMainCommand.memorystore);
            // CATALOG or CAT with '?' gives four keys for memorycatalogquery (116).
            ParserDictionary.Add("MEM:CATALOG?",        (UInt32)SCPIMainCommand.memorycatalogquery);
            ParserDictionary.Add("MEMORY:CATALOG?",     (UInt32)SCPIMainCommand.memorycatalogquery);
            ParserDictionary.Add("MEM:CAT?",            (UInt32)SCPIMainCommand.memorycatalogquery);
            ParserDictionary.Add("MEMORY:CAT?",         (UInt32)SCPIMainCommand.memorycatalogquery);
            // Two keys store memoryload (117).
            ParserDictionary.Add("MEM:LOAD",            (UInt32)SCPIMainCommand.memoryload);
            ParserDictionary.Add("MEMORY:LOAD",         (UInt32)SCPIMainCommand.memoryload);
            // Two keys store memoryname (118).
            ParserDictionary.Add("MEM:NAME",            (UInt32)SCPIMainCommand.memoryname);
            ParserDictionary.Add("MEMORY:NAME",         (UInt32)SCPIMainCommand.memoryname);
            // CLEAR or CLE gives four keys for memoryclear (119).
            ParserDictionary.Add("MEM:CLEAR",           (UInt32)SCPIMainCommand.memoryclear);
            ParserDictionary.Add("MEMORY:CLEAR",        (UInt32)SCPIMainCommand.memoryclear);
            ParserDictionary.Add("MEM:CLE",             (UInt32)SCPIMainCommand.memoryclear);
            ParserDictionary.Add("MEMORY:CLE",          (UInt32)SCPIMainCommand.memoryclear);
            // MEM:CLEAR:ALL is a separate key from MEM:CLEAR and stores memoryclearall (120).
            ParserDictionary.Add("MEM:CLEAR:ALL",       (UInt32)SCPIMainCommand.memoryclearall);
            ParserDictionary.Add("MEMORY:CLEAR:ALL",    (UInt32)SCPIMainCommand.memoryclearall);
            ParserDictionary.Add("MEM:CLE:ALL",         (UInt32)SCPIMainCommand.memoryclearall);
            ParserDictionary.Add("MEMORY:CLE:ALL",      (UInt32)SCPIMainCommand.memoryclearall);
            //Various Menus
            ParserDictionary.Add("PSCR",                (UInt32)SCPIMainCommand.print_screen);
            // PSCR and PSCREEN both store print_screen (128).
            ParserDictionary.Add("PSCREEN",             (UInt32)SCPIMainCommand.print_screen);
            // S1403 and S1403C both store s1403c (130).
            ParserDictionary.Add("S1403",               (UInt32)SCPIMainCommand.s1403c);
            ParserDictionary.Add("S1403C",              (UInt32)SCPIMainCommand.s1403c);
            // SCPI stores scpi (131). The same text in S1403CDictionary stores 0.
            ParserDictionary.Add("SCPI",                (UInt32)SCPIMainCommand.scpi);

            //These are output formats, interrogation mode string compares will be made
            FormatDictionary.Add("ASC",     (UInt32)FormatCommand.ascii);
            // Short and long spellings share a value, so ASC and ASCII both give 0.
            FormatDictionary.Add("ASCII",   (UInt32)FormatCommand.ascii);
            FormatDictionary.Add("BIN",     (UInt32)FormatCommand.binary);
            FormatDictionary.Add("BINARY",  (UInt32)FormatCommand.binary);
            // HEX and HEXADECIMAL give 2, and OCT and OCTAL give 3.
            FormatDictionary.Add("HEX",     (UInt32)FormatCommand.hex);
            FormatDictionary.Add("HEXADECIMAL", (UInt32)FormatCommand.hex);
            FormatDictionary.Add("OCT",         (UInt32)FormatCommand.octal);
            FormatDictionary.Add("OCTAL",       (UInt32)FormatCommand.octal);
            // ANTA and "0" give top (0), and ANTB and "1" give bottom (1).
            AntennaDictionary.Add("ANTA",   (UInt32)AntennaCommand.top);
            AntennaDictionary.Add("0",      (UInt32)AntennaCommand.top);
            AntennaDictionary.Add("ANTB",   (UInt32)AntennaCommand.bottom);
            AntennaDictionary.Add("1",      (UInt32)AntennaCommand.bottom);
            // "1" stores OnOffCommand.on, which is 0, and "0" stores off, which is 1.
            OnOffDictionary.Add("ON",       (UInt32)OnOffCommand.on);
            OnOffDictionary.Add("1",        (UInt32)OnOffCommand.on);
            OnOffDictionary.Add("OFF",      (UInt32)OnOffCommand.off);
            OnOffDictionary.Add("0",        (UInt32)OnOffCommand.off);
            //S1403C
            S1403CDictionary.Add("SCPI",            (UInt32)S1403CCommand.scpi);
            // Keys here hold the whole token text, including any trailing '.' or '?'. SCPI and
            // S1403C store 0 and 1.
            S1403CDictionary.Add("S1403C",          (UInt32)S1403CCommand.s1403c);
            // VER?, NEWPB? and MLDECL? store values 2, 3 and 4.
            S1403CDictionary.Add("VER?",            (UInt32)S1403CCommand.ver_q);
            S1403CDictionary.Add("NEWPB?",          (UInt32)S1403CCommand.newpb_q);
            S1403CDictionary.Add("MLDECL?",         (UInt32)S1403CCommand.mldecl_q);
            // The trailing dot is part of each key, so ATC without a dot finds no entry. ATC.,
            // SEQ., ACS. and ACL. store 5 to 8.
            S1403CDictionary.Add("ATC.",            (UInt32)S1403CCommand.atc);
            S1403CDictionary.Add("SEQ.",            (UInt32)S1403CCommand.seq);
            S1403CDictionary.Add("ACS.",            (UInt32)S1403CCommand.acs);
            S1403CDictionary.Add("ACL.",            (UInt32)S1403CCommand.acl);
            // INTLCE stores interlace (9) and DI stores di (10).
            S1403CDictionary.Add("INTLCE",          (UInt32)S1403CCommand.interlace);
            S1403CDictionary.Add("DI",              (UInt32)S1403CCommand.di);
            // BURST stores 11 and BURST. stores 12, so a lookup that drops the dot changes the
            // command.
            S1403CDictionary.Add("BURST",           (UInt32)S1403CCommand.burst);
            S1403CDictionary.Add("BURST.",          (UInt32)S1403CCommand.burst2);
            S1403CDictionary.Add("MODE?",           (UInt32)S1403CCommand.mode_q);
            // RFLV stores 14 and RFLV? stores 15.
            S1403CDictionary.Add("RFLV",            (UInt32)S1403CCommand.rflv);
            S1403CDictionary.Add("RFLV?",           (UInt32)S1403CCommand.rflv_q);
            // P4, P6, P2 and P3 and their '?' forms store 16 to 23 in enum order, not in the order
            // added.
            S1403CDictionary.Add("P4",              (UInt32)S1403CCommand.p4);
            S1403CDictionary.Add("P4?",             (UInt32)S1403CCommand.p4_q);
            S1403CDictionary.Add("P6",              (UInt32)S1403CCommand.p6);
            S1403CDictionary.Add("P6?",             (UInt32)S1403CCommand.p6_q);
            S1403CDictionary.Add("P2",              (UInt32)S1403CCommand.p2);
            S1403CDictionary.Add("P2?",             (UInt32)S1403CCommand.p2_q);
            S1403CDictionary.Add("P3",              (UInt32)S1403CCommand.p3);
            S1403CDictionary.Add("P3?",             (UInt32)S1403CCommand.p3_q);
            // SPR stores 24 and SPR? stores 25. RPDLY? stores 26.
            S1403CDictionary.Add("SPR",             (UInt32)S1403CCommand.spr);
            S1403CDictionary.Add("SPR?",            (UInt32)S1403CCommand.spr_q);
            S1403CDictionary.Add("RPDLY?",          (UInt32)S1403CCommand.rpdly_q);
            // SQTR? stores sqtr_q (27). The SQTRDF keys below are longer, separate entries.
            S1403CDictionary.Add("SQTR?",           (UInt32)S1403CCommand.sqtr_q);
            // The DF11 and DF17 query keys store 64 to 70.
            S1403CDictionary.Add("SQTRDF11?",       (UInt32)S1403CCommand.sqtr_df11);
            S1403CDictionary.Add("SQTRDF17A?",      (UInt32)S1403CCommand.sqtr_df17a);
            S1403CDictionary.Add("SQTRDF17I?",      (UInt32)S1403CCommand.sqtr_df17i);
            S1403CDictionary.Add("SQTRDF17O?",      (UInt32)S1403CCommand.sqtr_df17o);
            S1403CDictionary.Add("SQTRDF17P?",      (UInt32)S1403CCommand.sqtr_df17p);
            S1403CDictionary.Add("SQTRDF17S?",      (UInt32)S1403CCommand.sqtr_df17s);
            S1403CDictionary.Add("SQTRDF17T?",      (UInt32)S1403CCommand.sqtr_df17t);
            // PRPLY?, APER?, SPER? and BPER? store 28 to 31.
            S1403CDictionary.Add("PRPLY?",          (UInt32)S1403CCommand.prply_q);
            S1403CDictionary.Add("APER?",           (UInt32)S1403CCommand.aper_q);
            S1403CDictionary.Add("SPER?",           (UInt32)S1403CCommand.sper_q);
            S1403CDictionary.Add("BPER?",           (UInt32)S1403CCommand.bper_q);
            // ANTB stores antb (32) here but bottom (1) in AntennaDictionary, since each
            // dictionary uses its own enum.
            S1403CDictionary.Add("ANTB",            (UInt32)S1403CCommand.antb);
            S1403CDictionary.Add("ANTB?",           (UInt32)S1403CCommand.antb_q);
            S1403CDictionary.Add("SQADD?",          (UInt32)S1403CCommand.sqadd_q);
            // PPULSE stores 35 and PPULSE? stores 36.
            S1403CDictionary.Add("PPULSE",          (UInt32)S1403CCommand.ppulse);
            S1403CDictionary.Add("PPULSE?",         (UInt32)S1403CCommand.ppulse_q);
            // EXSYN stores 37 and EXSYN? stores 38.
            S1403CDictionary.Add("EXSYN",           (UInt32)S1403CCommand.exsyn);
            S1403CDictionary.Add("EXSYN?",          (UInt32)S1403CCommand.exsyn_q);
            // PPMG stores 39 and PPMG? stores 40.
            S1403CDictionary.Add("PPMG",            (UInt32)S1403CCommand.ppmg);
            S1403CDictionary.Add("PPMG?",           (UInt32)S1403CCommand.ppmg_q);
            // EXMOD stores 41 and EXMOD? stores 42.
            S1403CDictionary.Add("EXMOD",           (UInt32)S1403CCommand.exmod);
            S1403CDictionary.Add("EXMOD?",          (UInt32)S1403CCommand.exmod_q);
            // BRF (43) and BRFLV (45) are separate keys. Whole-key matching keeps BRF from
            // matching the start of BRFLV.
            S1403CDictionary.Add("BRF",             (UInt32)S1403CCommand.brf);
            S1403CDictionary.Add("BRF?",            (UInt32)S1403CCommand.brf_q);
            S1403CDictionary.Add("BRFLV",           (UInt32)S1403CCommand.brflv);
            S1403CDictionary.Add("BRFLV?",          (UInt32)S1403CCommand.brflv_q);
            // Both SAVE keys end in a dot and store save (54).
            S1403CDictionary.Add("SAVE1.",          (UInt32)S1403CCommand.save);
            S1403CDictionary.Add("SAVE2.",          (UInt32)S1403CCommand.save);
            //Assume the S1403C will work with an absolute memory number
            S1403CDictionary.Add("RECALL1.",        (UInt32)S1403CCommand.recall);
            // RECALL1. and RECALL2. both store recall (57), so the digit must come from the token.
            S1403CDictionary.Add("RECALL2.",        (UInt32)S1403CCommand.recall);
            // SEQN stores seqn (58) and is distinct from SEQ., which stores 6.
            S1403CDictionary.Add("SEQN",            (UInt32)S1403CCommand.seqn);
            // CMENU1 and CMENU2 both store cmenu (59).
            S1403CDictionary.Add("CMENU1",          (UInt32)S1403CCommand.cmenu);
            S1403CDictionary.Add("CMENU2",          (UInt32)S1403CCommand.cmenu);
            // ERRM? stores 60.
            S1403CDictionary.Add("ERRM?",           (UInt32)S1403CCommand.errm_q);
            // MTL stores 61, STATMTL? stores 62 and MTL? stores 63.
            S1403CDictionary.Add("MTL",             (UInt32)S1403CCommand.mtl);
            S1403CDictionary.Add("STATMTL?",        (UInt32)S1403CCommand.statmtl_q);
            S1403CDictionary.Add("MTL?",            (UInt32)S1403CCommand.mtl_q);
            // Each pass adds seven three-digit keys, from 000 to 999. That makes 7000 entries, all
            // distinct from the two-digit and one-digit keys added later because their lengths
            // differ.
            for (int i = 0; i < 1000; i++)
            {
                // PadLeft fills on the left to three characters: i = 7 gives SQ007, i = 42 gives
                // SQ042, and i = 123 stays SQ123. Every SQ key stores sq (47), whatever its
                // number.
                S1403CDictionary.Add("SQ" +     i.ToString().PadLeft(3, '0'),   (UInt32)S1403CCommand.sq);
                S1403CDictionary.Add("SQ" +     i.ToString().PadLeft(3, '0') + "?",  (UInt32)S1403CCommand.sq_q);
                // The DFSQ, DFSQT, DFSQF, DFSQD and DFSQA prefixes differ in text, so the same
                // number never yields a duplicate key. They store 49 to 53.
                S1403CDictionary.Add("DFSQ" +   i.ToString().PadLeft(3, '0') + "?",  (UInt32)S1403CCommand.dfsq_q);
                S1403CDictionary.Add("DFSQT" +  i.ToString().PadLeft(3, '0') + "?",  (UInt32)S1403CCommand.dfsqt_q);
                S1403CDictionary.Add("DFSQF" +  i.ToString().PadLeft(3, '0') + "?",  (UInt32)S1403CCommand.dfsqf_q);
                S1403CDictionary.Add("DFSQD" +  i.ToString().PadLeft(3, '0') + "?",  (UInt32)S1403CCommand.dfsqd_q);
                S1403CDictionary.Add("DFSQA" +  i.ToString().PadLeft(3, '0') + "?",  (UInt32)S1403CCommand.dfsqa_q);
            }
            // Two-digit forms add 700 keys, from SQ00 to SQ99.
            for (int i = 0; i < 100; i++)
            {
                // i = 7 gives SQ07 here, which cannot equal SQ007 or SQ7 from the other loops. Add
                // would throw on any duplicate.
                S1403CDictionary.Add("SQ" + i.ToString().PadLeft(2, '0'), (UInt32)S1403CCommand.sq);
                S1403CDictionary.Add("SQ" + i.ToString().PadLeft(2, '0') + "?", (UInt32)S1403CCommand.sq_q);
                S1403CDictionary.Add("DFSQ" + i.ToString().PadLeft(2, '0') + "?", (UInt32)S1403CCommand.dfsq_q);
                S1403CDictionary.Add("DFSQT" + i.ToString().PadLeft(2, '0') + "?", (UInt32)S1403CCommand.dfsqt_q);
                S1403CDictionary.Add("DFSQF" + i.ToString().PadLeft(2, '0') + "?", (UInt32)S1403CCommand.dfsqf_q);
                S1403CDictionary.Add("DFSQD" + i.ToString().PadLeft(2, '0') + "?", (UInt32)S1403CCommand.dfsqd_q);
                S1403CDictionary.Add("DFSQA" + i.ToString().PadLeft(2, '0') + "?", (UInt32)S1403CCommand.dfsqa_q);
            }
            // One-digit forms add 70 keys, bringing the generated total to 7770.
            for (int i = 0; i < 10; i++)
            {
                // With no padding, i = 7 gives SQ7 and SQ7?.
                S1403CDictionary.Add("SQ" + i.ToString(), (UInt32)S1403CCommand.sq);
                S1403CDictionary.Add("SQ" + i.ToString() + "?", (UInt32)S1403CCommand.sq_q);
                // The one-digit DFSQ query forms store the same values as their padded
                // counterparts.
                S1403CDictionary.Add("DFSQ" + i.ToString() + "?", (UInt32)S1403CCommand.dfsq_q);
                S1403CDictionary.Add("DFSQT" + i.ToString() + "?", (UInt32)S1403CCommand.dfsqt_q);
                S1403CDictionary.Add("DFSQF" + i.ToString() + "?", (UInt32)S1403CCommand.dfsqf_q);
                S1403CDictionary.Add("DFSQD" + i.ToString() + "?", (UInt32)S1403CCommand.dfsqd_q);
                S1403CDictionary.Add("DFSQA" + i.ToString() + "?", (UInt32)S1403CCommand.dfsqa_q);
            }
            
            // The escaped key is the text ATC with its double quotes included, so a token that
            // keeps its quotes still matches and gives atc (0).
            InterrogationTypesDictionary.Add("\"ATC\"",     (UInt32)InterrogationTypes.atc);
            // The unquoted form stores the same value as the quoted one.
            InterrogationTypesDictionary.Add("ATC",         (UInt32)InterrogationTypes.atc);
            InterrogationTypesDictionary.Add("\"ACS\"",     (UInt32)InterrogationTypes.acs);
            InterrogationTypesDictionary.Add("ACS",         (UInt32)InterrogationTypes.acs);
            InterrogationTypesDictionary.Add("\"ACL\"",     (UInt32)InterrogationTypes.acl);
            InterrogationTypesDictionary.Add("ACL",         (UInt32)InterrogationTypes.acl);
            InterrogationTypesDictionary.Add("\"SEQ\"",     (UInt32)InterrogationTypes.seq);
            InterrogationTypesDictionary.Add("SEQ",         (UInt32)InterrogationTypes.seq);

            // Quoted and unquoted forms give cal 0, var 1 and off 2.
            PulseSettingDictionary.Add("\"CAL\"",           (UInt32)PulseSettings.cal);
            PulseSettingDictionary.Add("CAL",               (UInt32)PulseSettings.cal);
            PulseSettingDictionary.Add("\"VAR\"",           (UInt32)PulseSettings.var);
            PulseSettingDictionary.Add("VAR",               (UInt32)PulseSettings.var);
            PulseSettingDictionary.Add("\"OFF\"",           (UInt32)PulseSettings.off);
            PulseSettingDictionary.Add("OFF",               (UInt32)PulseSettings.off);
            // SELFINT and SELF both give self (0). Both are quoted.
            TriggerSourceDictionary.Add("\"SELFINT\"",      (UInt32)TriggerSources.self);
            TriggerSourceDictionary.Add("\"SELF\"",         (UInt32)TriggerSources.self);
            TriggerSourceDictionary.Add("\"SYNC\"",         (UInt32)TriggerSources.sync);
            // TRIGGEN and TRIG both give trig (2).
            TriggerSourceDictionary.Add("\"TRIGGEN\"",      (UInt32)TriggerSources.trig);
            TriggerSourceDictionary.Add("\"TRIG\"",         (UInt32)TriggerSources.trig);
            // BURST and BURS both give burst (3).
            TriggerSourceDictionary.Add("\"BURST\"",        (UInt32)TriggerSources.burst);
            TriggerSourceDictionary.Add("\"BURS\"",         (UInt32)TriggerSources.burst);

            // The quoted ATC key here gives 1, while the same text in InterrogationTypesDictionary
            // gives 0.
            ReplyPercentDictionary.Add("\"TOTAL\"",         (UInt32)reply_percent.total);
            ReplyPercentDictionary.Add("\"ATC\"",           (UInt32)reply_percent.atc);
            ReplyPercentDictionary.Add("\"MODES\"",         (UInt32)reply_percent.modes);
            ReplyPercentDictionary.Add("\"BAD\"",           (UInt32)reply_percent.bad);
            // NOREPLY gives 4. This Add is the last step of InitializeDictionary, so every table
            // is filled once it returns.
            ReplyPercentDictionary.Add("\"NOREPLY\"",       (UInt32)reply_percent.noreply);
        }

    }
}
