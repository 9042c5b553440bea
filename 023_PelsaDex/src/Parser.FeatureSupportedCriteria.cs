/*
 * Answers yes-or-no questions about which features the program may offer. It works from three
 * inputs: Utility availability checks, Utility scenario checks and the shared boolean array
 * frmTMain.PKeyIncludeFunctionality. Most methods take one of three shapes. The first is a TCAS
 * conjunction of TCASAvailable, TCASScenarioAvailable and key entry 23. The second is a four-way
 * OR that also accepts PELRIZA with entry 10, UAT with entry 13 or MR with entry 21. The third is
 * a constant true. No result is cached, so each call reflects the array and Utility state at that
 * moment, and no call order between the methods is needed; only resetBtnSupported reads instance
 * state, through myform.
 */
using TPGEUtilities;

namespace PelsaDex
{
	public partial class Parser
	{
		/// <summary>
		/// The result is true only when all three parts are true. &amp;&amp; stops at the first
		/// false, so if TCASAvailable returns false, TCASScenarioAvailable is not called and entry
		/// 23 is not read. Example: available true, scenario true and entry 23 false gives false.
		/// </summary>
		private static bool MtacSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// Holds its own copy of the same three-part TCAS condition as MtacSupported, so editing
		/// this method's condition does not change MtacSupported's result, or the reverse.
		/// </summary>
		private static bool tcasSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// True when at least one of the four modules (collision avoidance, PELRIZA, UAT, multi-role)
		/// is installed and enabled by its key entry.
		/// </summary>
		private static bool allScenarioSupported()
		{
			// && binds tighter than ||, so each line is one self-contained conjunction. The result
			// is true as soon as one line is true: with the TCAS line true, none of the PELRIZA,
			// UAT or MR calls are made.
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

		/// <summary>
		/// UAT is the one line with no scenario check. UATAvailable true and entry 13 true give
		/// true here even when every TCAS, PELRIZA and MR part is false.
		/// </summary>
		private static bool restSupported()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

		/// <summary>
		/// This gate is looser than the other four-way gates. PELRIZA and multi-role need only the
		/// module and their key entry here, with no scenario check. For example, PELRIZAAvailable
		/// true, PELRIZAScenarioAvailable false and key entry 10 on gives true here but false in
		/// multiSupported.
		/// </summary>
		private static bool universalSupported()
		{
			// Only the TCAS line still needs its scenario check. Example: MRAvailable true,
			// MultiSceAvailable false and entry 21 on give true here, while the stricter four-way
			// gates return false for the same state.
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

		/// <summary>
		/// Same four-way rule as allScenarioSupported, including the scenario checks for PELRIZA and
		/// multi-role.
		/// </summary>
		private static bool multiSupported()
		{
			// Returns false only when all four lines are false. Each line needs its own key entry,
			// so with every Utility check true but entries 23, 10, 13 and 21 all off, the result
			// is false.
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

		/// <summary>
		/// Uses the four-way rule without the reset-running check that resetBtnSupported adds, so
		/// its result does not depend on myform.IsTTGResetRunning and it can be called without an
		/// instance.
		/// </summary>
		private static bool allresetScenarioSupported()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}


		/// <summary>
		/// Any state that passes the TCAS gate also passes here, since the TCAS conjunction is the
		/// first of the four lines. The converse does not hold: a UAT-only setup with entry 13 on
		/// passes here but fails the TCAS gate.
		/// </summary>
		private static bool allcenterfrequencyScenarioSupported()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

		/// <summary>
		/// Four-way rule. The Utility calls and array reads are repeated on every call, so a change
		/// to a key entry shows in the next result.
		/// </summary>
		private static bool allpositionScenarioSupported()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

		/// <summary>
		/// TCASAvailable true alone is not enough here; TCASScenarioAvailable and entry 23 must
		/// also be true.
		/// </summary>
		private static bool tcasScenarioSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// This method and tcasFeature2Supported through tcasFeature5Supported apply the TCAS gate,
		/// so for a given state all five return the same value.
		/// </summary>
		private static bool tcasFeature1Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature2Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature3Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature4Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature5Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// Constant true. It makes no Utility call and reads no key entry, so it holds even when no
		/// module is available and every array entry is false.
		/// </summary>
		private static bool enableSupported()
		{
			return true;
		}

		/// <summary>
		/// Constant true like enableSupported, independent of modules and key entries.
		/// </summary>
		private static bool installSupported()
		{
			return true;
		}

		/// <summary>
		/// Constant true; no module state or key entry can make it return false.
		/// </summary>
		private static bool disableSupported()
		{
			return true;
		}

		/// <summary>
		/// Constant true, whatever the module and key state.
		/// </summary>
		private static bool uninstallSupported()
		{
			return true;
		}

		/// <summary>
		/// Constant true, with no Utility call or array read.
		/// </summary>
		private static bool sentinelSupported()
		{
			return true;
		}

		/// <summary>
		/// TCAS gate only, so a setup with just PELRIZA, UAT or MR enabled gets false here even
		/// though it passes the four-way gates.
		/// </summary>
		private static bool tpVersionSupported() 
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}
        
        /// <summary>
        /// The chart and measurement pages from here to thermistorSupported all use the
        /// collision-avoidance gate alone. None of them becomes available through PELRIZA, UAT or
        /// multi-role.
        /// </summary>
        private static bool vswrChartSupported() 
		{
			// Example: TCASAvailable true, TCASScenarioAvailable true and entry 23 false give
			// false, even if entries 10, 13 and 21 are all on.
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool insertionLossSupported() 
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}
        
        /// <summary>
        /// TCAS gate; for any state it gives the same value as vswrChartSupported.
        /// </summary>
        private static bool reflectedPowerSupported() 
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool forwardPowerSupported() 
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// TCAS gate, so a PELRIZA-only setup gets false here.
		/// </summary>
		private static bool lbTempSupported() 
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool filterTempSupported() 
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// TCAS gate. The methods after this one mix four-way, constant and TCAS rules, so read
		/// each body before assuming which gate it uses.
		/// </summary>
		private static bool thermistorSupported() 
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		#region LBIGro
		/// <summary>
		/// Constant true, with no module or key entry check.
		/// </summary>
		private static bool LBIGro()
		{
			return true;
		}
		#endregion

		/// <summary>
		/// Four-way rule, true as soon as one of the four module lines is fully true.
		/// </summary>
		private static bool allScenario2Supported()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

		/// <summary>
		/// Four-way rule. The PELRIZA line needs PELRIZAAvailable, PELRIZAScenarioAvailable and
		/// entry 10 all true.
		/// </summary>
		private static bool allScenario3Supported()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

		#region reset button enable and disable
		/// <summary>
		/// Not static, because it reads myform, an instance member, so it needs a Parser instance.
		/// myform is only dereferenced when the module part is true, since &amp;&amp;
		/// short-circuits.
		/// </summary>
		private bool resetBtnSupported()
		{
			// The outer parentheses make the reset check apply to the whole OR. Example:
			// UATAvailable true, entry 13 on and IsTTGResetRunning true give false; with the reset
			// not running the result is true. With all four lines false, the result is false and
			// myform is not read.
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]) && 
				!myform.IsTTGResetRunning;
		}
		#endregion

		/// <summary>
		/// Four-way rule. The MR line needs MRAvailable, MultiSceAvailable and entry 21 all true.
		/// </summary>
		private static bool allScenario4Supported()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

        /// <summary>
        /// Checks entry 23 first. The truth table matches the TCAS gate, but when entry 23 is false
        /// neither Utility call is made.
        /// </summary>
        private static bool msgTestSupported()
		{
			return frmTMain.PKeyIncludeFunctionality[23] && Utility.TCASAvailable() && Utility.TCASScenarioAvailable();
		}

        /// <summary>
        /// Uses the same key-entry-first order as msgTestSupported and gives the same result as the
        /// TCAS gate for any state.
        /// </summary>
        private static bool MTACtoMaskSupported()
		{
			return frmTMain.PKeyIncludeFunctionality[23] && Utility.TCASAvailable() && Utility.TCASScenarioAvailable();
		}

		/// <summary>
		/// Same order; if entry 23 is true and TCASAvailable returns false, TCASScenarioAvailable
		/// is not called.
		/// </summary>
		private static bool dtmfTestSupported()
		{
			return frmTMain.PKeyIncludeFunctionality[23] && Utility.TCASAvailable() && Utility.TCASScenarioAvailable();
		}

        /// <summary>
        /// Uses key-entry-first order, while DemodSensitivitySupported uses Utility-first order.
        /// Their results agree; only which calls run differs.
        /// </summary>
        private static bool ModSensitivitySupported()
		{
			return frmTMain.PKeyIncludeFunctionality[23] && Utility.TCASAvailable() && Utility.TCASScenarioAvailable();
		}

		/// <summary>
		/// Constant true, with no Utility call or array read.
		/// </summary>
		private static bool startUp()
		{
			return true;
		}

		/// <summary>
		/// Constant true; it reads no state.
		/// </summary>
		private static bool MainMenu()
		{
			return true;
		}

		/// <summary>
		/// Constant true, with no module requirement.
		/// </summary>
		private static bool InstallCmdGotoPage()
		{
			return true;
		}

        /// <summary>
        /// Utility-first TCAS gate: entry 23 is read only after both Utility checks return true.
        /// </summary>
        private static bool DemodSensitivitySupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// TCAS gate; all three parts must be true.
		/// </summary>
		private static bool toneTestSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// TCAS gate, false whenever TCASScenarioAvailable is false, whatever entry 23 holds.
		/// </summary>
		private static bool verifyIndTestSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// TCAS gate, with no PELRIZA, UAT or MR route.
		/// </summary>
		private static bool catTest2Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// Uses only the TCAS gate. MRAvailable and entry 21 play no part, so an MR-only setup gets
		/// false.
		/// </summary>
		private static bool testMRTSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// TCAS gate.
		/// </summary>
		private static bool modIndepSpecSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// TCAS gate.
		/// </summary>
		private static bool modDemodTestSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// TCAS gate, with no PELRIZA, UAT or MR route.
		/// </summary>
		private static bool filterCheckSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool boardModelChkSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// TCAS gate.
		/// </summary>
		private static bool tgfTestSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool varActSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// TCAS gate.
		/// </summary>
		private static bool swWindowAdjustSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

        /// <summary>
        /// TCAS gate, the same condition as swWindowAdjustSupported.
        /// </summary>
        private static bool TMWindowAdjustSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// TCAS gate.
		/// </summary>
		private static bool swTGGTestSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// This method and the three table checks after it use the TCAS gate only.
		/// </summary>
		private static bool MPAMTableSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool HPAPMTableSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool HPGrUltraTableSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}
        
        private static bool DataTableSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// Four-way rule: true when any one module line is fully true.
		/// </summary>
		private static bool allScenario5Supported()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

		/// <summary>
		/// Four-way rule.
		/// </summary>
		private static bool allScenario6Supported()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

		/// <summary>
		/// Four-way rule; UAT passes with only UATAvailable and entry 13.
		/// </summary>
		private static bool allScenario7Supported()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

		#region Auto calibrate Tones SubPage
		/// <summary>
		/// TCAS gate.
		/// </summary>
		private static bool tonesupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}
		#endregion

		#region Preset Tones SubPage
		/// <summary>
		/// TCAS gate.
		/// </summary>
		private static bool PresetTonesSubPage()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}
		#endregion

		#region Forward RF Power Map
		/// <summary>
		/// TCAS gate.
		/// </summary>
		private static bool FwgPwrMapSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		#endregion
		#region Auto calibrate Tones SubPage
		/// <summary>
		/// TCAS gate, giving the same value as tonesupported for any state.
		/// </summary>
		private static bool modindexsupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}
		#endregion

		/// <summary>
		/// Four-way rule.
		/// </summary>
		private static bool allScenario8Supported()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

		/// <summary>
		/// Four-way rule.
		/// </summary>
		private static bool allScenario9Supported()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

		/// <summary>
		/// Four-way rule.
		/// </summary>
		private static bool allScenario10Supported()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

		/// <summary>
		/// Four-way rule, the last one in this type.
		/// </summary>
		private static bool allScenario11Supported()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23] || 
				Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[10] || 
				Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13] || 
				Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[21]);
		}

		#region Deviation Specs SubPage
		/// <summary>
		/// TCAS gate.
		/// </summary>
		private static bool devspecsupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}
		#endregion

        #region Deviation Specs SubPage
		/// <summary>
		/// Same TCAS gate as devspecsupported, but held separately, so a change to one condition
		/// does not carry over to the other.
		/// </summary>
		private static bool devspechandlersupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}
		#endregion

		#region Timer Sen SubPage
		/// <summary>
		/// TCAS gate.
		/// </summary>
		private static bool timersupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}
		#endregion
		#region Socket Number SubPage
		/// <summary>
		/// TCAS gate.
		/// </summary>
		private static bool socketSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}
		#endregion

		#region Install Filter SubPage
		/// <summary>
		/// TCAS gate.
		/// </summary>
		private static bool InstallFilterSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}
		#endregion

		#region Install Suffix SubPage
		/// <summary>
		/// TCAS gate.
		/// </summary>
		private static bool InstallSuffixSupported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}
		#endregion

		/// <summary>
		/// tcasFeature6Supported through tcasFeature41Supported each apply the TCAS gate, so for a
		/// given state all thirty-six return the same value.
		/// </summary>
		private static bool tcasFeature6Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature7Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature8Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature9Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature10Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature11Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature12Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature13Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature14Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature15Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature16Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature17Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature18Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature19Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature20Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature21Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature22Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature23Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature24Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature25Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature26Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature27Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature28Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature29Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature30Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature31Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature32Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature33Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature34Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature35Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature36Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature37Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature38Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature39Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		private static bool tcasFeature40Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// TCAS gate, the last check in this type.
		/// </summary>
		private static bool tcasFeature41Supported()
		{
			return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}
	}
}
