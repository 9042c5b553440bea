/*
 * Computes parameterless static bool conditions from three sources read at call time: Utility's
 * installation checks (TCASAvailable, PELRIZAAvailable, UATAvailable, MRAvailable), its scenario
 * checks, and the shared frmTMain.PKeyIncludeFunctionality flags, where index 23 goes with TCAS,
 * 10 with PELRIZA, 13 with UAT and 21 with MR. Most methods OR together per-option triples of
 * installed, scenario available and flag set. UAT is tested by installation and flag alone, and
 * MR's scenario check is MultiSceAvailable. Other groups drop the scenario checks, test only the
 * flags against frmTMain.IsScenarioRunning, or return true outright. No method stores state or
 * calls another method of the group.
 */
using System.Resources;
using GarneVik;
using SoltaVel;
using TPGEExportData;
using TPGEMessage;
using TPGEUtilities;

namespace PelsaDex
{
	public partial class Parser
	{
        /// <summary>
        /// True when PELRIZA or the MR option is installed, has a scenario available and has its
        /// licence flag set. Flags 10 and 21 are paired with PELRIZA and MR respectively.
        /// </summary>
        private static bool PelrizaOrMrScenarioEnabled1()
        {
			// Each alternative short-circuits left to right. If PELRIZAAvailable is false,
			// PELRIZAScenarioAvailable and the flag read are skipped, and the flag index is only
			// touched once both Utility calls return true.
			return (((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10]) || ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21]));
		}

		/// <summary>
		/// Evaluates the same expression, in the same call order, as PelrizaOrMrScenarioEnabled1;
		/// if PELRIZA's triple passes, none of the MR calls run.
		/// </summary>
		private static bool PelrizaOrMrScenarioEnabled2()
		{
			// Example: PELRIZA installed with no PELRIZA scenario, MR installed, MultiSceAvailable
			// true and flag 21 set gives true through the second alternative; clearing flag 21
			// alone makes it false.
			return (((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10]) || ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21]));
		}
		
		/// <summary>
		/// True when at least one of TCAS, PELRIZA, UAT or MR is enabled. TCAS, PELRIZA and MR also
		/// need a scenario, UAT does not. Nothing is cached: every call queries Utility and
		/// frmTMain again, so the result follows changes to loaded scenarios.
		/// </summary>
		private static bool AnyScenarioEnabled1()
		{
			// The UAT alternative needs only UATAvailable and flag 13. Unlike TCAS, PELRIZA and MR,
			// it calls no scenario check, so a unit with UAT installed and flag 13 set enables
			// this with no scenario loaded.
			return ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23]) || ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])) || ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13]) || ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])));
		}
		
		/// <summary>
		/// Same four-way test as AnyScenarioEnabled1, giving an identical result for any given
		/// state of Utility and frmTMain.
		/// </summary>
		private static bool AnyScenarioEnabled2()
		{
			// Alternatives are tried in the order TCAS, PELRIZA, UAT, MR, stopping at the first
			// that holds; with TCAS installed, a TCAS scenario and flag 23 set, no PELRIZA, UAT or
			// MR call is made.
			return ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23]) || ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])) || ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13]) || ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])));
		}
		
		/// <summary>
		/// Identical expression to AnyScenarioEnabled1 and 2; a change to the enabling rule must be
		/// made in each copy for them to keep agreeing.
		/// </summary>
		private static bool AnyScenarioEnabled3()
		{
			// Example: only UAT installed and flag 13 set. The TCAS and PELRIZA triples stop at
			// their Available calls, the UAT pair is true, and MR is never queried.
			return ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23]) || ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])) || ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13]) || ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])));
		}
		
		/// <summary>
		/// Same expression as AnyScenarioEnabled1.
		/// </summary>
		private static bool AnyScenarioEnabled4()
		{
			// Returns false only when every alternative fails, for instance when all four
			// Available calls return false, in which case no scenario check runs and no flag is
			// read.
			return ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23]) || ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])) || ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13]) || ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])));
		}
		
		/// <summary>
		/// The four-way AnyScenarioEnabled test with the TCAS alternative removed, so TCAS state
		/// and flag 23 have no effect on the result.
		/// </summary>
		private static bool PelrizaUatOrMrEnabled()
		{
			// UAT is checked after PELRIZA and before MR; example: PELRIZA triple false, UAT
			// installed with flag 13 clear, and MR triple true gives true.
			return (((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10]) || ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13]) || ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])));
		}
		
		/// <summary>
		/// TCAS or PELRIZA, each requiring its scenario check and licence flag. UAT and MR never
		/// enable this.
		/// </summary>
		private static bool TcasOrPelrizaScenarioEnabled1()
		{
			// Because && binds tighter than ||, this is the TCAS triple OR the PELRIZA triple, even
			// though the TCAS part has no parentheses of its own. A third alternative added here
			// must also be joined with || to keep that grouping.
			return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23] || ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10]));
		}
		
		/// <summary>
		/// Same grouping and result as TcasOrPelrizaScenarioEnabled1.
		/// </summary>
		private static bool TcasOrPelrizaScenarioEnabled2()
		{
		    // Example: TCAS installed with a scenario but flag 23 clear, and the PELRIZA triple
		    // true, gives true; with both flags 23 and 10 clear the result is false whatever
		    // Utility reports.
		    return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23] || ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10]));
		}
		
		/// <summary>
		/// PELRIZA installed, a PELRIZA scenario available and flag 10 set; all three must hold.
		/// </summary>
		private static bool PelrizaScenarioEnabled1()
		{
		    // The flag is the last operand, so flag 10 is read only after both PELRIZA Utility
		    // calls return true.
		    return ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10]);
		}
		
		/// <summary>
		/// Same three-part PELRIZA test as PelrizaScenarioEnabled1; the order of operands decides
		/// which calls run, not the value.
		/// </summary>
		private static bool PelrizaScenarioEnabled2()
		{
		    // Example: PELRIZA installed and flag 10 set but PELRIZAScenarioAvailable false gives
		    // false, and the flag is not read.
		    return ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10]);
		}
		
		/// <summary>
		/// Same PELRIZA test as PelrizaScenarioEnabled1.
		/// </summary>
		private static bool PelrizaScenarioEnabled3()
		{
		    return ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10]);
		}
		
		private static bool PelrizaScenarioEnabled4()
		{
		    return ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10]);
		}
		
		/// <summary>
		/// Same PELRIZA test as PelrizaScenarioEnabled1.
		/// </summary>
		private static bool PelrizaScenarioEnabled5()
		{
		    return ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10]);
		}
		
		private static bool PelrizaScenarioEnabled6()
		{
		    return ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10]);
		}
		
		/// <summary>
		/// Same PELRIZA test as PelrizaScenarioEnabled1.
		/// </summary>
		private static bool PelrizaScenarioEnabled7()
		{
		    return ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10]);
		}
		
		private static bool PelrizaScenarioEnabled8()
		{
		    return ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10]);
		}
		
		/// <summary>
		/// Four-way test identical to AnyScenarioEnabled1; the UAT pair is the only alternative
		/// that can pass with no scenario of any kind available.
		/// </summary>
		private static bool AnyScenarioEnabled5()
		{
			return ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23]) || ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])) || ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13]) || ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])));
		}
		
		/// <summary>
		/// Same expression as AnyScenarioEnabled5.
		/// </summary>
		private static bool AnyScenarioEnabled6()
		{
		     return ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23]) || ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])) || ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13]) || ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])));
		}
		
		/// <summary>
		/// Same truth table as TcasScenarioEnabled3, but the calls run in a different order: flag
		/// 23 first, then TCASAvailable, then TCASScenarioAvailable.
		/// </summary>
		private static bool TcasScenarioEnabled1()
		{
			// With flag 23 clear, the method returns false without calling into Utility at all.
			if (frmTMain.PKeyIncludeFunctionality[23] && Utility.TCASAvailable())
			{
				// Reached only when flag 23 is set and TCAS is installed, so the result here is
				// exactly the scenario check.
				return Utility.TCASScenarioAvailable();
			}

			return false;
		}
		
		/// <summary>
		/// Same ordering and result as TcasScenarioEnabled1.
		/// </summary>
		private static bool TcasScenarioEnabled2()
		{
			if (frmTMain.PKeyIncludeFunctionality[23] && Utility.TCASAvailable())
			{
				return Utility.TCASScenarioAvailable();
			}

			return false;
		}
		
		/// <summary>
		/// The if returning true or false gives the same value as returning the condition; the UAT
		/// and MR alternatives sit in inner parentheses, which does not change the result because
		/// || is associative.
		/// </summary>
		private static bool AnyScenarioEnabled7()
		{
			// Evaluation runs TCAS, PELRIZA, UAT, MR and stops at the first alternative that
			// holds.
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13])
							|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21]))))
			{
				return true;
			}

			// Reached only when all four alternatives fail, e.g. TCAS installed without a
			// scenario, PELRIZA not installed, UAT flag clear and MR without MultiSceAvailable.
			return false;
		}

		/// <summary>
		/// Same condition and result as AnyScenarioEnabled7.
		/// </summary>
		private static bool AnyScenarioEnabled8()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
				        || ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13])
							|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21]))))
			{
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Returns true without reading Utility or frmTMain, so its value does not depend on
		/// installation, scenarios, licence flags or IsScenarioRunning.
		/// </summary>
		private static bool AlwaysEnabled1()
		{
			return true;
		}
		
		/// <summary>
		/// Same constant result as AlwaysEnabled1.
		/// </summary>
		private static bool AlwaysEnabled2()
		{
			return true;
		}

        /// <summary>
        /// Same three-part PELRIZA test as PelrizaScenarioEnabled1.
        /// </summary>
        private static bool PelrizaScenarioEnabled9()
        {
            return ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10]);
        }
		
		/// <summary>
		/// Same three-part PELRIZA test as PelrizaScenarioEnabled1.
		/// </summary>
		private static bool PelrizaScenarioEnabled10()
		{
            return ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10]);
		}
		
		/// <summary>
		/// TCAS counterpart of the PELRIZA test: TCAS installed, a TCAS scenario available and flag
		/// 23 set, with the flag read only after both Utility calls pass.
		/// </summary>
		private static bool TcasScenarioEnabled3()
		{
            // Example: TCAS installed and flag 23 set but no TCAS scenario gives false here, while
            // TcasEnabled returns true for that same state.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23]);
		}
		
		/// <summary>
		/// Same TCAS triple as TcasScenarioEnabled3.
		/// </summary>
		private static bool TcasScenarioEnabled4()
		{
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23]);
		}
		
		private static bool TcasScenarioEnabled5()
		{
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23]);
		}
		
		/// <summary>
		/// Same TCAS triple as TcasScenarioEnabled3.
		/// </summary>
		private static bool TcasScenarioEnabled6()
		{
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23]);
		}
		
		/// <summary>
		/// Same four-way condition as AnyScenarioEnabled7, in if/return form.
		/// </summary>
		private static bool AnyScenarioEnabled9()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13])
							|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21]))))
			{
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Same four-way condition as AnyScenarioEnabled7.
		/// </summary>
		private static bool AnyScenarioEnabled10()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13])
							|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21]))))
			{
				return true;
			}

			return false;
		}
		
		private static bool AnyScenarioEnabled11()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
				        || ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13])
							|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21]))))
			{
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Same four-way condition as AnyScenarioEnabled7; the uneven indentation does not affect
		/// the grouping.
		/// </summary>
		private static bool AnyScenarioEnabled12()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13])
			                || ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21]))))
			{
				return true;
			}

			return false;
		}
		
		private static bool AnyScenarioEnabled13()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13])
							|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21]))))
			{
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Same four-way condition as AnyScenarioEnabled7.
		/// </summary>
		private static bool AnyScenarioEnabled14()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13])
							|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21]))))
			{
				return true;
			}

			return false;
		}
		
		private static bool AnyScenarioEnabled15()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13])
							|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21]))))
			{
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Same four-way condition as AnyScenarioEnabled7.
		/// </summary>
		private static bool AnyScenarioEnabled16()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13])
							|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21]))))
			{
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Same PELRIZA test without the outer parentheses; &amp;&amp; is left-associative, so the
		/// grouping and the result are unchanged.
		/// </summary>
		private static bool PelrizaScenarioEnabled11()
		{
		    return (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10];
		}
		
		private static bool PelrizaScenarioEnabled12()
		{
		    return (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10];
        }
		
		private static bool PelrizaScenarioEnabled13()
		{
		    return (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10];
		}
		
		/// <summary>
		/// Same PELRIZA test as PelrizaScenarioEnabled11.
		/// </summary>
		private static bool PelrizaScenarioEnabled14()
		{
		    return (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10];
		}
		
		/// <summary>
		/// True when the TCAS triple holds or UAT is installed with flag 13 set; PELRIZA and MR
		/// state is never read.
		/// </summary>
		private static bool TcasOrUatEnabled1()
		{
			// Example: no TCAS scenario available, UAT installed and flag 13 set gives true; UAT
			// installed with flag 13 clear and the TCAS triple failing gives false.
			return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23]) || ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13]));
		}
		
		/// <summary>
		/// Same condition and result as TcasOrUatEnabled1.
		/// </summary>
		private static bool TcasOrUatEnabled2()
		{
			return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23]) || ((Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13]));
		}
		
		/// <summary>
		/// Every alternative here includes a scenario check, because the UAT pair of the
		/// AnyScenarioEnabled test is left out.
		/// </summary>
		private static bool TcasPelrizaOrMrScenarioEnabled1()
		{
			// Example: only UAT installed with flag 13 set gives false here but true from
			// AnyScenarioEnabled1.
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])))
			{
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Same three-way condition as TcasPelrizaOrMrScenarioEnabled1.
		/// </summary>
		private static bool TcasPelrizaOrMrScenarioEnabled2()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])))
			{
				return true;
			}

			return false;
		}
		
		private static bool TcasPelrizaOrMrScenarioEnabled3()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])))
			{
				return true;
			}

			return false;
		}
		
		private static bool TcasPelrizaOrMrScenarioEnabled4()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])))
			{
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Same three-way condition as TcasPelrizaOrMrScenarioEnabled1.
		/// </summary>
		private static bool TcasPelrizaOrMrScenarioEnabled5()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])))
			{
				return true;
			}

			return false;
		}
		
		private static bool TcasPelrizaOrMrScenarioEnabled6()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])))
			{
				return true;
			}

			return false;
		}
		
		private static bool TcasPelrizaOrMrScenarioEnabled7()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])))
			{
				return true;
			}

			return false;
		}
		
		private static bool TcasPelrizaOrMrScenarioEnabled8()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])))
			{
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Same three-way condition as TcasPelrizaOrMrScenarioEnabled1.
		/// </summary>
		private static bool TcasPelrizaOrMrScenarioEnabled9()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])))
			{
				return true;
			}

			return false;
		}
		
		private static bool TcasPelrizaOrMrScenarioEnabled10()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])))
			{
				return true;
			}

			return false;
		}
		
		private static bool TcasPelrizaOrMrScenarioEnabled11()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])))
			{
				return true;
			}

			return false;
		}
		
		private static bool TcasPelrizaOrMrScenarioEnabled12()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])))
			{
				return true;
			}

			return false;
		}
		
		private static bool TcasPelrizaOrMrScenarioEnabled13()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])))
			{
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Same three-way condition as TcasPelrizaOrMrScenarioEnabled1.
		/// </summary>
		private static bool TcasPelrizaOrMrScenarioEnabled14()
		{
			if ((((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23])
						|| ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[10])
						|| ((Utility.MRAvailable() && Utility.MultiSceAvailable()) && frmTMain.PKeyIncludeFunctionality[21])))
			{
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Tests installation and flag 23 only, with no TCASScenarioAvailable call, so it can be
		/// true while TcasScenarioEnabled3 is false.
		/// </summary>
		private static bool TcasEnabled()
		{
			// TCASAvailable is called first; flag 23 is read only when it returns true.
			return Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[23];
		}

		/// <summary>
		/// UAT installed and flag 13 set; the same pair as the UAT alternative inside
		/// AnyScenarioEnabled1.
		/// </summary>
		private static bool UatEnabled1()
		{
			return Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13];
		}
		
		/// <summary>
		/// Same UAT pair as UatEnabled1.
		/// </summary>
		private static bool UatEnabled2()
		{
			return Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[13];
		}
		
		/// <summary>
		/// Same TCAS triple as TcasScenarioEnabled3 without the outer parentheses.
		/// </summary>
		private static bool TcasScenarioEnabled7()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23];
		}
		
		private static bool TcasScenarioEnabled8()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23];
		}
		
		private static bool TcasScenarioEnabled9()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23];
		}
		
		/// <summary>
		/// Same TCAS triple as TcasScenarioEnabled3.
		/// </summary>
		private static bool TcasScenarioEnabled10()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23];
		}

        /// <summary>
        /// Constant true like AlwaysEnabled1; no state is read.
        /// </summary>
        private static bool AlwaysEnabled3()
        {
			return true;
		}

        private static bool AlwaysEnabled4()
        {
			return true;
		}

        private static bool AlwaysEnabled5()
        {
			return true;
		}

		/// <summary>
		/// Same TCAS triple as TcasScenarioEnabled3.
		/// </summary>
		private static bool TcasScenarioEnabled11()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23];
		}
		
		private static bool TcasScenarioEnabled12()
		{
			return (Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) && frmTMain.PKeyIncludeFunctionality[23];
		}
		
		/// <summary>
		/// Calls no Utility method, reading only IsScenarioRunning and flags 23, 10, 13 and 21, so
		/// an option whose flag is set but which is not installed still counts.
		/// </summary>
		private static bool IdleWithLicensedOption1()
		{
			// While a scenario is running, the && stops at the first operand and returns false
			// without reading any flag; example: not running with only flag 21 set gives true, not
			// running with all four flags clear gives false.
			return (frmTMain.IsScenarioRunning == false) && ((frmTMain.PKeyIncludeFunctionality[23])
					        || (frmTMain.PKeyIncludeFunctionality[10])
					        || (frmTMain.PKeyIncludeFunctionality[13])
							|| (frmTMain.PKeyIncludeFunctionality[21]));
		}
		
		/// <summary>
		/// Same condition as IdleWithLicensedOption1.
		/// </summary>
		private static bool IdleWithLicensedOption2()
		{
			return (frmTMain.IsScenarioRunning == false) && ((frmTMain.PKeyIncludeFunctionality[23])
					        || (frmTMain.PKeyIncludeFunctionality[10])
					        || (frmTMain.PKeyIncludeFunctionality[13])
							|| (frmTMain.PKeyIncludeFunctionality[21]));
		}
		
		private static bool IdleWithLicensedOption3()
		{
			return (frmTMain.IsScenarioRunning == false) && ((frmTMain.PKeyIncludeFunctionality[23])
					        || (frmTMain.PKeyIncludeFunctionality[10])
					        || (frmTMain.PKeyIncludeFunctionality[13])
							|| (frmTMain.PKeyIncludeFunctionality[21]));
		}
		
		private static bool IdleWithLicensedOption4()
		{
			return (frmTMain.IsScenarioRunning == false) && ((frmTMain.PKeyIncludeFunctionality[23])
					        || (frmTMain.PKeyIncludeFunctionality[10])
					        || (frmTMain.PKeyIncludeFunctionality[13])
							|| (frmTMain.PKeyIncludeFunctionality[21]));
		}
		
		/// <summary>
		/// Same condition as IdleWithLicensedOption1.
		/// </summary>
		private static bool IdleWithLicensedOption5()
		{
			return (frmTMain.IsScenarioRunning == false) && ((frmTMain.PKeyIncludeFunctionality[23])
					        || (frmTMain.PKeyIncludeFunctionality[10])
					        || (frmTMain.PKeyIncludeFunctionality[13])
							|| (frmTMain.PKeyIncludeFunctionality[21]));
		}
		
		private static bool IdleWithLicensedOption6()
		{
			return (frmTMain.IsScenarioRunning == false) && ((frmTMain.PKeyIncludeFunctionality[23])
					        || (frmTMain.PKeyIncludeFunctionality[10])
					        || (frmTMain.PKeyIncludeFunctionality[13])
							  || (frmTMain.PKeyIncludeFunctionality[21]));
		}
		
		private static bool IdleWithLicensedOption7()
		{
			return (frmTMain.IsScenarioRunning == false) && ((frmTMain.PKeyIncludeFunctionality[23])
					        || (frmTMain.PKeyIncludeFunctionality[10])
					        || (frmTMain.PKeyIncludeFunctionality[13])
							|| (frmTMain.PKeyIncludeFunctionality[21]));
		}
		
		/// <summary>
		/// Same condition as IdleWithLicensedOption1.
		/// </summary>
		private static bool IdleWithLicensedOption8()
		{
			return (frmTMain.IsScenarioRunning == false) && ((frmTMain.PKeyIncludeFunctionality[23])
					        || (frmTMain.PKeyIncludeFunctionality[10])
					        || (frmTMain.PKeyIncludeFunctionality[13])
							|| (frmTMain.PKeyIncludeFunctionality[21]));
		}
		
		/// <summary>
		/// Pairs each option's Available call with its flag but asks for no scenario, so it is true
		/// in every state where AnyScenarioEnabled1 is true, and also when an installed, licensed
		/// option has no scenario.
		/// </summary>
		private static bool AnyOptionLicensed1()
		{
			// Example: PELRIZA installed and flag 10 set with no PELRIZA scenario gives true here,
			// while PelrizaScenarioEnabled1 gives false.
			if ((((Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[23]))
					|| ((Utility.PELRIZAAvailable() && frmTMain.PKeyIncludeFunctionality[10]))
					|| ((Utility.UATAvailable() && (frmTMain.PKeyIncludeFunctionality[13])))
					|| (Utility.MRAvailable() && (frmTMain.PKeyIncludeFunctionality[21]))))
			{
				return true;
			}

			// Reached only when no option is both installed and licensed; with all four flags
			// clear the method always returns here.
			return false;
		}
		
		/// <summary>
		/// Same condition and result as AnyOptionLicensed1.
		/// </summary>
		private static bool AnyOptionLicensed2()
		{
			if ((((Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[23]))
					|| ((Utility.PELRIZAAvailable() && frmTMain.PKeyIncludeFunctionality[10]))
					|| ((Utility.UATAvailable() && (frmTMain.PKeyIncludeFunctionality[13])))
					|| (Utility.MRAvailable() && (frmTMain.PKeyIncludeFunctionality[21]))))
			{
				return true;
			}
			
			return false;
		}
	}
}
