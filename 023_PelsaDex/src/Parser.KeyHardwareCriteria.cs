/*
 * Decides which functions the parser makes available by combining three kinds of state: flags read
 * from frmTMain.PKeyIncludeFunctionality by index, the scenario type currently selected in
 * frmTMain, and hardware and feature checks on Utility. Each static predicate takes no arguments
 * and returns one bool. Many predicates share an identical expression, so they fall into groups
 * that always agree with each other. Nothing is cached, and every call re-reads the shared static
 * state, so a result can change between calls when the key flags, the selected scenario or the
 * hardware answers change. The nested class r keeps one flag and exposes it through ten identical
 * instance methods.
 */
using TPGEUtilities;

namespace PelsaDex
{
	public partial class Parser
	{
	    /// <summary>
	    /// False whenever the selected scenario type is SceMLAT, whatever the key flags say;
	    /// otherwise true if any of the flags at indices 23, 10, 21 or 20 is set. The scenario test
	    /// comes first and &amp;&amp; short-circuits, so with SceMLAT selected the flags are never
	    /// read. Example: scenario SceXpdr with only index 21 set gives true, while scenario
	    /// SceMLAT with all four set gives false.
	    /// </summary>
	    private static bool aot()
	        => frmTMain.scenarioTypeSelected != eScenarioType.SceMLAT && (frmTMain.PKeyIncludeFunctionality[23] || frmTMain.PKeyIncludeFunctionality[10] ||
	                                                                      frmTMain.PKeyIncludeFunctionality[21] || frmTMain.PKeyIncludeFunctionality[20]);

	    /// <summary>
	    /// Repeats aot's expression exactly but is evaluated on its own, so an edit to one of aot,
	    /// aou, aov or aow leaves the others unchanged and the group can stop agreeing.
	    /// </summary>
	    private static bool aou()
	        => frmTMain.scenarioTypeSelected != eScenarioType.SceMLAT && (frmTMain.PKeyIncludeFunctionality[23] || frmTMain.PKeyIncludeFunctionality[10] ||
	                                                                      frmTMain.PKeyIncludeFunctionality[21] || frmTMain.PKeyIncludeFunctionality[20]);

	    /// <summary>
	    /// Same MLAT exclusion and same four key indices as aot.
	    /// </summary>
	    private static bool aov()
	        => frmTMain.scenarioTypeSelected != eScenarioType.SceMLAT && (frmTMain.PKeyIncludeFunctionality[23] || frmTMain.PKeyIncludeFunctionality[10] ||
	                                                                      frmTMain.PKeyIncludeFunctionality[21] || frmTMain.PKeyIncludeFunctionality[20]);

	    /// <summary>
	    /// Last of the four identical MLAT-excluding key checks; no Utility hardware call appears
	    /// in this group.
	    /// </summary>
	    private static bool aow()
	        => frmTMain.scenarioTypeSelected != eScenarioType.SceMLAT && (frmTMain.PKeyIncludeFunctionality[23] || frmTMain.PKeyIncludeFunctionality[10] ||
	                                                                      frmTMain.PKeyIncludeFunctionality[21] || frmTMain.PKeyIncludeFunctionality[20]);

	    /// <summary>
	    /// Depends only on Utility.TCASAvailable, with no key flag and no scenario-type test, so it
	    /// can return true even when SceTcas is not an allowed scenario type; the arf and aro
	    /// groups add that test.
	    /// </summary>
	    private static bool aox()
	        => Utility.TCASAvailable();

	    /// <summary>
	    /// Identical to aox.
	    /// </summary>
	    private static bool aoy()
	        => Utility.TCASAvailable();

	    /// <summary>
	    /// Identical to aox and aoy.
	    /// </summary>
	    private static bool aoz()
	        => Utility.TCASAvailable();

	    /// <summary>
	    /// All four parts must hold: key index 20, transponder hardware, at least one of mode
	    /// support or SDX, and SceXpdr allowed. The parentheses make SDX a fallback for mode
	    /// support only. Example: with mode unavailable but SDX available the result is still true;
	    /// with index 20 unset it is false, and because the key is checked first no Utility method
	    /// is called at all.
	    /// </summary>
	    private static bool apa()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRModeAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    /// <summary>
	    /// Same expression as apa, as is every predicate down to apn.
	    /// </summary>
	    private static bool apb()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRModeAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apc()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRModeAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apd()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRModeAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool ape()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRModeAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apf()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRModeAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apg()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRModeAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    /// <summary>
	    /// Still the mode-or-SDX variant; the alternative inside the parentheses changes at apo.
	    /// </summary>
	    private static bool aph()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRModeAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool api()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRModeAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apj()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRModeAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apk()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRModeAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apl()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRModeAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apm()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRModeAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apn()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRModeAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    /// <summary>
	    /// Same shape as apa, but SDX now stands in for double-interrogation support instead of
	    /// mode support. Example: double interrogation missing and SDX present gives true, provided
	    /// key 20, transponder hardware and SceXpdr all hold.
	    /// </summary>
	    private static bool apo()
        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRDBLInterrAvailable() || Utility.XPDRSDXAvailable()) &&
           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    /// <summary>
	    /// Same expression as apo; the double-interrogation-or-SDX check continues through apx.
	    /// </summary>
	    private static bool app()
        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRDBLInterrAvailable() || Utility.XPDRSDXAvailable()) &&
           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apq()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRDBLInterrAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apr()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRDBLInterrAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool aps()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRDBLInterrAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apt()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRDBLInterrAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apu()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRDBLInterrAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apv()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRDBLInterrAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apw()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRDBLInterrAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool apx()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRDBLInterrAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    /// <summary>
	    /// Third transponder variant: the Tx block or SDX must be available, together with key 20,
	    /// transponder hardware and SceXpdr. Mode support and double interrogation play no part
	    /// here.
	    /// </summary>
	    private static bool apy()
        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRTxBlockAvailable() || Utility.XPDRSDXAvailable()) &&
           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    /// <summary>
	    /// Same expression as apy, and so are apz through aqd.
	    /// </summary>
	    private static bool apz()
        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRTxBlockAvailable() || Utility.XPDRSDXAvailable()) &&
           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool aqa()
        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRTxBlockAvailable() || Utility.XPDRSDXAvailable()) &&
           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool aqb()
        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRTxBlockAvailable() || Utility.XPDRSDXAvailable()) &&
           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool aqc()
        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRTxBlockAvailable() || Utility.XPDRSDXAvailable()) &&
           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool aqd()
        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRTxBlockAvailable() || Utility.XPDRSDXAvailable()) &&
           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    /// <summary>
	    /// Back to the double-interrogation-or-SDX expression of apo, not the Tx-block one of the
	    /// group just above, so aqe through aqh agree with apo through apx.
	    /// </summary>
	    private static bool aqe()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRDBLInterrAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool aqf()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRDBLInterrAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool aqg()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRDBLInterrAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    private static bool aqh()
	        => frmTMain.PKeyIncludeFunctionality[20] && Utility.XPDRAvailable() && (Utility.XPDRDBLInterrAvailable() || Utility.XPDRSDXAvailable()) &&
	           Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    /// <summary>
	    /// Requires all four: the key at index 10, PELRIZA hardware, the MLat Tx block and SceElex
	    /// allowed. There is no SDX fallback here, so any one failing hides the function.
	    /// </summary>
	    private static bool aqi()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.MLatTxBlockAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    /// <summary>
	    /// Same four required checks as aqi, repeated unchanged through aqv.
	    /// </summary>
	    private static bool aqj()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.MLatTxBlockAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool aqk()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.MLatTxBlockAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool aql()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.MLatTxBlockAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool aqm()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.MLatTxBlockAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool aqn()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.MLatTxBlockAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool aqo()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.MLatTxBlockAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool aqp()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.MLatTxBlockAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool aqq()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.MLatTxBlockAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool aqr()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.MLatTxBlockAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool aqs()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.MLatTxBlockAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool aqt()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.MLatTxBlockAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool aqu()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.MLatTxBlockAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool aqv()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.MLatTxBlockAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    /// <summary>
	    /// Like aqi, but the SFruit table takes the place of the MLat Tx block; key 10, PELRIZA
	    /// hardware and SceElex are still all required, and no alternative check applies.
	    /// </summary>
	    private static bool aqw()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.SFruitTableAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    /// <summary>
	    /// Same expression as aqw, and so are the remaining predicates down to are.
	    /// </summary>
	    private static bool aqx()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.SFruitTableAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool aqy()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.SFruitTableAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool aqz()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.SFruitTableAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool arb()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.SFruitTableAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool arc()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.SFruitTableAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool ard()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.SFruitTableAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    private static bool are()
        => frmTMain.PKeyIncludeFunctionality[10] && Utility.PELRIZAAvailable() && Utility.SFruitTableAvailable() &&
           Utility.IsSceTypeAvailable(eScenarioType.SceElex);

	    /// <summary>
	    /// Needs TCAS hardware, the RTCA scenario feature and SceTcas allowed; with TCAS missing,
	    /// &amp;&amp; stops before the other two Utility calls are made. No key flag is read in
	    /// this group.
	    /// </summary>
	    private static bool arf()
        => Utility.TCASAvailable() && Utility.TCASRTCAScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    /// <summary>
	    /// Same expression as arf; arf through arn all agree.
	    /// </summary>
	    private static bool arh()
        => Utility.TCASAvailable() && Utility.TCASRTCAScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool ari()
        => Utility.TCASAvailable() && Utility.TCASRTCAScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool arj()
        => Utility.TCASAvailable() && Utility.TCASRTCAScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool ark()
        => Utility.TCASAvailable() && Utility.TCASRTCAScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool arl()
        => Utility.TCASAvailable() && Utility.TCASRTCAScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool arm()
        => Utility.TCASAvailable() && Utility.TCASRTCAScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool arn()
        => Utility.TCASAvailable() && Utility.TCASRTCAScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    /// <summary>
	    /// Simula variant of the TCAS check: Utility.TCASSimulaScenarioAvailable replaces the RTCA
	    /// check. A setup where both scenario checks pass enables this group and the arf group
	    /// together.
	    /// </summary>
	    private static bool aro()
        => Utility.TCASAvailable() && Utility.TCASSimulaScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    /// <summary>
	    /// Same expression as aro, and so are all predicates through arz.
	    /// </summary>
	    private static bool arp()
        => Utility.TCASAvailable() && Utility.TCASSimulaScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool arq()
        => Utility.TCASAvailable() && Utility.TCASSimulaScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool arr()
        => Utility.TCASAvailable() && Utility.TCASSimulaScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool ars()
        => Utility.TCASAvailable() && Utility.TCASSimulaScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool art()
        => Utility.TCASAvailable() && Utility.TCASSimulaScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool aru()
        => Utility.TCASAvailable() && Utility.TCASSimulaScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool arv()
        => Utility.TCASAvailable() && Utility.TCASSimulaScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool arw()
        => Utility.TCASAvailable() && Utility.TCASSimulaScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool arx()
        => Utility.TCASAvailable() && Utility.TCASSimulaScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool ary()
        => Utility.TCASAvailable() && Utility.TCASSimulaScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    private static bool arz()
        => Utility.TCASAvailable() && Utility.TCASSimulaScenarioAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceTcas);

	    /// <summary>
	    /// Constant true, so the function is offered no matter what the keys, scenario type or
	    /// hardware say.
	    /// </summary>
	    private static bool asa()
        => true;

	    /// <summary>
	    /// Constant true, like asa.
	    /// </summary>
	    private static bool asb()
        => true;

	    /// <summary>
	    /// Constant true, like asa.
	    /// </summary>
	    private static bool asc()
        => true;

	    /// <summary>
	    /// Requires transponder hardware with SDX but does not test whether SceXpdr is allowed; ase
	    /// adds that test.
	    /// </summary>
	    private static bool asd()
        => Utility.XPDRAvailable() && Utility.XPDRSDXAvailable();

	    /// <summary>
	    /// Same as asd plus SceXpdr allowed, so it can be false where asd is true.
	    /// </summary>
	    private static bool ase()
        => Utility.XPDRAvailable() && Utility.XPDRSDXAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    /// <summary>
	    /// Because &amp;&amp; binds tighter than ||, this reads (transponder and SDX) or DME.
	    /// Example: no transponder but DME available gives true; transponder with SDX and no DME
	    /// also gives true. No scenario type is checked.
	    /// </summary>
	    private static bool asf()
        => Utility.XPDRAvailable() && Utility.XPDRSDXAvailable() || Utility.DMEAvailable();

	    /// <summary>
	    /// Constant true.
	    /// </summary>
	    private static bool asg()
        => true;

	    /// <summary>
	    /// Constant true.
	    /// </summary>
	    private static bool ash()
        => true;

	    /// <summary>
	    /// Constant true.
	    /// </summary>
	    private static bool asi()
        => true;

	    /// <summary>
	    /// Same expression as ase.
	    /// </summary>
	    private static bool asj()
        => Utility.XPDRAvailable() && Utility.XPDRSDXAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    /// <summary>
	    /// Same expression as ase and asj.
	    /// </summary>
	    private static bool ask()
        => Utility.XPDRAvailable() && Utility.XPDRSDXAvailable() && Utility.IsSceTypeAvailable(eScenarioType.SceXpdr);

	    /// <summary>
	    /// True exactly when Utility.DMEAvailable is, with no key flag or scenario-type test.
	    /// </summary>
	    private static bool asl()
        => Utility.DMEAvailable();

	    /// <summary>
	    /// Same as asl.
	    /// </summary>
	    private static bool asm()
        => Utility.DMEAvailable();

	    private static bool asn()
        => Utility.DMEAvailable();

	    /// <summary>
	    /// Same as asl, the last of four DME-only checks.
	    /// </summary>
	    private static bool aso()
        => Utility.DMEAvailable();

	    /// <summary>
	    /// Constant true, the last predicate of this kind here.
	    /// </summary>
	    private static bool asp()
        => true;

	    /// <summary>
	    /// Holds no data, so only the object's identity matters: any lock taken on it excludes
	    /// other threads that lock the same instance.
	    /// </summary>
	    private static object _locktoList = new object();

	    private sealed partial class r
	    {
	        /// <summary>
	        /// The single state of r; every method below returns it as it is at call time.
	        /// </summary>
	        public bool available;
	        /// <summary>
	        /// Each r keeps a reference to a Parser instance in this field.
	        /// </summary>
	        public Parser bcs;

	        /// <summary>
	        /// Reads available on every call and keeps no snapshot, so assigning a new value to
	        /// available afterwards changes what all ten methods return.
	        /// </summary>
	        public bool bct()
	            => available;

	        /// <summary>
	        /// Same as bct.
	        /// </summary>
	        public bool bcu()
	            => available;

	        /// <summary>
	        /// Same as bct.
	        /// </summary>
	        public bool bcv()
	            => available;

	        public bool bcw()
	            => available;

	        public bool bcx()
	            => available;

	        public bool bcy()
	            => available;

	        public bool bcz()
	            => available;

	        public bool bda()
	            => available;

	        public bool bdb()
	            => available;

	        /// <summary>
	        /// Last of the ten methods returning available; all ten always agree for the same r
	        /// instance.
	        /// </summary>
	        public bool bdc()
	            => available;
	    }
	}
}
