// The scenario's Mode S intruder definitions the hardware-execute scenario sends beside the Mode C ones; no packet layout for them is defined anywhere, so nothing goes on the wire and the shared status word is left as it is.
using System;
using System.Collections;
using TPGEUtilities;

namespace PelsaDex
{
    public static partial class FromUIToKernel
    {
        /// <summary>
        /// A dynamic Mode S intruder (its scenario row, the BDS registers found so far). No wire format is defined
        /// for it (the Mode C sister's layout holds no Mode S fields), so it sends nothing and leaves status unchanged.
        /// </summary>
        public static void Scenario_DefineDynamicIntruder_ModeS(short nintruder, double ownaltitude, byte ownpar, double antennagain, double rxgain, object[] dintruder, ArrayList bdstable, bool statictestmode, eScenarioType scenariotype, ref ushort status)
        {
        }

        /// <summary>
        /// A static Mode S intruder, as the dynamic one: no wire format is defined, so nothing is sent.
        /// </summary>
        public static void Scenario_DefineStaticIntruder_ModeS(short nintruder, double ownaltitude, byte ownpar, double antennagain, double rxgain, object[] dintruder, ArrayList bdstable, bool statictestmode, eScenarioType scenariotype, ref ushort status)
        {
        }

        /// <summary>
        /// The traffic generator turned off and on around the UAT mode's connection refresh. No message ID or
        /// sub-ID for it is defined (the MELRITIX generator's sub-IDs name none), so nothing is sent.
        /// </summary>
        public static void TrafficGenerator_Enable(bool enable)
        {
        }
    }
}
