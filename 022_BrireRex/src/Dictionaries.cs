using System.Collections.Generic;

using TPGEUtilities;

namespace BrireRex
{
    /// <summary>
    /// Class Dictionaries is a container for the dictionaries used during the
    /// Engine lifetime.  Remember to clear all the contents of the dictionaries
    /// prior of creating a new scenario.
    /// </summary>
    public class Dictionaries
    {
        public Dictionary<string, int> dHWEXEC = new Dictionary<string, int>();

        public Dictionary<string, bool> dAddIns = new Dictionary<string, bool>();

        /// <summary>
        /// AddInsDictionary_AddItems adds all the add-ins in the dictionary.
        /// use true to add, and false to start it when it's connected.
        /// </summary>
        public void AddInsDictionary_AddItems()
        {
            // Add throws ArgumentException on a key already present, so dAddIns must be cleared
            // before this runs again. Every add-in starts as false.
            dAddIns.Add(eAddIns.INS_Keyboard_Search.ToString(), false);
            dAddIns.Add(eAddIns.INS_ADSB_Monitor.ToString(), false);
            dAddIns.Add(eAddIns.INS_ADSB_ICD_Sim.ToString(), false);
            dAddIns.Add(eAddIns.INS_Rmetrics.ToString(), false);
            dAddIns.Add(eAddIns.INS_ARINC_Monitor.ToString(), false);
            dAddIns.Add(eAddIns.INS_Chameleon.ToString(), false);
            dAddIns.Add(eAddIns.INS_SurWarFly.ToString(), false);
            dAddIns.Add(eAddIns.INS_Intruder.ToString(), false);
            dAddIns.Add(eAddIns.INS_TOGAXPDR.ToString(), false);
            dAddIns.Add(eAddIns.INS_VDLLink.ToString(), false);
            dAddIns.Add(eAddIns.INS_NIACQ.ToString(), false);
        }

        /// <summary>
        /// AddIns_GetValue gets the value from the add-ins dictionary to verify if a add-in
        /// might be running or not.
        /// </summary>
        /// <param name="key">The key of the addin.</param>
        /// <returns>true if is running, and false otherwise.</returns>
        public bool AddIns_GetValue(string key)
        {
            bool value = false;

            bool valueCheck;

            // A key that is not in the table also returns false, so an unknown add-in reads the
            // same as one that is not running.
            if (dAddIns.TryGetValue(key, out valueCheck))
            {
                value = valueCheck;
            }

            return value;
        }

        /// <summary>
        /// HWEXECDictionary_AddItems adds all the fix commands in the dictionary.
        /// </summary>
        public void HWEXECDictionary_AddItems()
        {
            // Keys are matched exactly and case-sensitively by the default string comparer, so the
            // command text must match these strings in full, spacing included. Add throws on
            // duplicates, so clear dHWEXEC before calling this twice.
            dHWEXEC.Add("HWSET MOD_SOURCE:INT", 0);
            dHWEXEC.Add("HWSET MOD_SOURCE:EXT", 1);
            dHWEXEC.Add("INITIALIZE", 2);
            dHWEXEC.Add("RUN_SCENARIO", 3);
            dHWEXEC.Add("HWSET OVERRIDE:OFF ANT_CONF:1", 4);
            dHWEXEC.Add("HWSET OVERRIDE:OFF ANT_CONF:2", 5);
            dHWEXEC.Add("NBR:1 FRUIT:ON", 6);
            dHWEXEC.Add("NBR:2 FRUIT:ON", 7);
            dHWEXEC.Add("NBR:3 FRUIT:ON", 8);
            dHWEXEC.Add("SPECIAL_TEST:", 9);
            dHWEXEC.Add("TCAS_SIM_DATA INTERVAL:", 10);
            dHWEXEC.Add("TCAS_SIM_DATA NBR:", 11);
            dHWEXEC.Add("TCAS_SIM_DATA STATIC TYPE:", 12);
            dHWEXEC.Add("OWN", 13);
            dHWEXEC.Add("NUM_DYNAMIC:", 14);
            dHWEXEC.Add("NUM_STATICS:", 15);
            dHWEXEC.Add("SEND_RF_LOG", 16);
            dHWEXEC.Add("INTRUDER CLEAR", 17);
            dHWEXEC.Add("*IDN?", 18);
        }

        /// <summary>
        /// HWEXECDictionary_GetValue gets the value from the HWEXEC dictionary to verify which
        /// command was issued  from the BTG.
        /// </summary>
        /// <param name="key">The command issued.</param>
        /// <returns>The case ID of the command issued.</returns>
        public int HWEXECDictionary_GetValue(string key)
        {
            // -1 marks a command that is not in the table; the IDs stored are 0 to 18.
            int value = -1;

            int valueCheck;

            if (dHWEXEC.TryGetValue(key, out valueCheck))
            {
                value = valueCheck;
            }

            return value;
        }
    }
}
