// The S1403DL command and query numbers the kernel's S1403DL command set (006) sends as "S1403CMDS n" and "S1403QUERY n", as the front end names them.
namespace TPGEUtilities
{
    /// <summary>
    /// One numbering for commands and queries (the ...Q names, ESID, GENL, MODE, SQQ, SQTRIG, WIDTH,
    /// REPLY... and SQ... queries), each the number the S1403DL command set gives its keyword.
    /// </summary>
    public enum eS1403Commands
    {
        // generator: state, level offset top/bottom, time offset, level
        GENS = 0, GENSQ = 1, GENTOPV = 2, GENBOTV = 3, GENVQ = 4, GENT = 5, GENTQ = 6, GENV = 7, GENL = 8,
        // interrogation function: ATCRBS, ATC monitor, ACS, ACL, sequence, interlace, burst, double interrogation
        ATC = 9, ATCRBS = 10, ACS = 11, ACL = 12, SEQ = 13, MODEC = 14, MODECQ = 15, MODB = 16, DACQQ = 17, DACQCQ = 18,
        MODX = 19, MODXQ = 20, ATCQ = 21,
        // interrogation pulses
        P3 = 22, P3Q = 23, P2 = 24, P2Q = 25, P4 = 26, P4Q = 27, P6 = 28, P6Q = 29, P6SPR = 30, P6SPRQ = 31,
        // trigger: source query, generator rate and interval, its query; scope
        SQQ = 33, RPIRATE = 34, RPI = 35, SQTRIG = 36, SCOPE = 37, SCOPEQ = 38, PPMG = 43, PPMGQ = 44,
        // S menu: format, set all, global address, global AP XOR, data, bits
        SMENU_DEF = 49, SMENU_DEFQ = 50, SMENUALL = 51, SMENUYA = 52, SMENUYAQ = 53, SMENUAPXOR = 54, SMENUAPXORQ = 55,
        SMENU = 56, SMENUDATAQ = 57, SMENUBITS = 58, SMENUBITSDATAQ = 59, DACQ = 62, SMENUQ = 63, SMENUBITSQ = 64,
        // memory store and load
        SAVEXPDR = 65, LOADXPDR = 67,
        // ATC-1400A: ATCRBS, RF, scope, mode, P1-P3 width, P2 and P3 deviation
        ATCRBSMODE = 71, ATCRBSMODEQ = 72, RFMODEQ = 74, ATCSCOPEQ = 76, RFMODE = 77, MODE = 78, PWIDTH = 79, WIDTH = 80,
        PDEVP2 = 81, P2DEV = 82, PDEVP3 = 83, P3DEV = 84,
        // GPIB address
        GPIBPAD = 103, ESID = 104,
        // replies
        REPLYATCRBS = 115, REPLYDELAYFIRST = 116, REPLYJITTER = 117, REPLYMS = 118, REPLYSPACING = 119, REPLYWIDTH = 120,
        REPLYTIMEOUT = 121, REPLYPCTREPLY = 122, RESETFRAMECOUNT = 123, REPLYQDELAY = 124, REPLYDELAY = 126,
        // squitters: address, tail, count period and count, time, capture
        SQA = 127, SQDATA = 128, SQCNTPER = 129, SQCNTPERQ = 130, SQCNTQ = 131, SQTIMEQ = 133, SQTIMECLEAR = 134,
        SQCAPTCONQ = 135, SQCAPTSTATE = 136, SQCAPTSTATEQ = 137, SQCAPTCLEAR = 138, SQCAPTCNTQ = 139, SQCAPTFILTER = 140,
        SQCAPTFILTERQ = 141, SQCAPTGET = 142, SQCAPTMODE = 143, SQCAPTMODEQ = 144, SQTIMETIMEOUT = 145,
        SQTIMETIMEOUTDEFAULT = 146, SQGRPDF17 = 147, FORMAT = 148
    }
}
