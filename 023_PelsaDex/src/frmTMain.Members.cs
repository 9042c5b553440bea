// frmTMain's members its pieces call and none holds: an intruder field written to the scenario, the SELEX/MR settings screen's selection handlers, and the collections and values the scenario and kernel code share.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlvaLor;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain
    {
        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        /// <summary>Keyboard hook handle; zero while no hook is set.</summary>
        private IntPtr ptrHook = IntPtr.Zero;
        /// <summary>Paces the own-aircraft (429) requests.</summary>
        private Stopwatch owatch = new Stopwatch();
        public static eSimulationMode SimulationMode;
        public event EventHandler asq;
        public event EventHandler asr;

        public static List<string> OEMPKeyList = new List<string>();
        private bool[] ReCompilePendingTask = new bool[Enum.GetValues(typeof(eReCompilePendingTasks)).Length];
        private Queue<byte[]> QueueRTCAIC = new Queue<byte[]>();
        private string DBMessageError = "";
        private string PathFileName = "";
        private int DME_Rx_Frequency;

        // Scenario records by intruder (dynamic, keyed by intruder number) and the static ones.
        private Hashtable DynamicUF0 = new Hashtable();
        private Hashtable DynamicDF16Reply = new Hashtable();
        private Hashtable DynamicCoordinations = new Hashtable();
        private Hashtable DynamicCoordinationsOneShot = new Hashtable();
        private Hashtable DynamicBroadcast = new Hashtable();
        private Hashtable GroundStationInterrogation = new Hashtable();
        private ArrayList StaticUF0 = new ArrayList();
        private ArrayList StaticDF16Reply = new ArrayList();
        private ArrayList StaticCoordination = new ArrayList();
        private ArrayList StaticBroadcast = new ArrayList();

        /// <summary>Errors shown by the error indicator, by their index.</summary>
        private readonly SortedDictionary<int, string> shownErrors = new SortedDictionary<int, string>();

        /// <summary>
        /// Raises (show) or clears the error at index: the error indicator shows while any error
        /// stands, and an error is written to the fail log when it is raised.
        /// </summary>
        private void ShowError(int index, bool show, string msg)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => ShowError(index, show, msg)));
                return;
            }
            if (show)
            {
                if (!shownErrors.ContainsKey(index))
                    ShowErrorIndicator(txtMenuName, msg, "", true);
                shownErrors[index] = msg;
            }
            else
                shownErrors.Remove(index);
            picERROR.Visible = shownErrors.Count > 0;
        }

        private void ShowError(Enum level, bool show, string msg)
        {
            ShowError(Convert.ToInt32(level), show, msg);
        }

        /// <summary>
        /// Writes one intruder field to the current scenario: column dcolumn of the dynamic
        /// intruders table or wcolumn of the static ones, by the intruder's type as the intruder
        /// screen's Type list names it (eIType's 0 and 1, as its callers pass "Dynamic" and "Static").
        /// </summary>
        private void ChangingIntruderField(string type, short intruder, short reference, string channel, int dcolumn, int wcolumn, string value)
        {
            Type enumType = typeof(eIType);
            if (type == Enum.GetName(enumType, eIType.Dynamic))
            {
                short i = currentScenario.GetINumber(eIType.Dynamic, intruder, reference, channel);
                currentScenario.UpdateIntruderData((int)eITableIndex.Dynamic, i, dcolumn, value);
            }
            if (type == Enum.GetName(enumType, eIType.Static))
            {
                short i = currentScenario.GetINumber(eIType.Static, intruder, reference, channel);
                currentScenario.UpdateIntruderData((int)eITableIndex.Waypoint, i, wcolumn, value);
            }
        }

        // The SELEX and multi-receiver settings screens (currentSettings): as the TCAS settings
        // screen's handlers, on that screen's own data set.
        private bool SettingsSelectionWritten(ComboBox cb, int column, bool whileLoading)
        {
            string[] fields = cb.Tag.ToString().Split(',');
            int payloadSpecificOffset = Convert.ToInt16(fields[1]);
            string fieldname = fields[2];
            if (payloadSpecificOffset < 0 || fieldname.Length <= 0 || (!whileLoading && currentSettings.LoadingPage))
                return false;
            if (cb.DataBindings["SelectedItem"] != null && cb.DataBindings["SelectedItem"].IsBinding)
                cb.DataBindings["SelectedItem"].WriteValue();
            else
                currentSettings.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.TCASMenu].Rows[0][column] = cb.SelectedItem.ToString();
            currentSettings.datasetTCASMenu.AcceptChanges();
            return true;
        }

        private void HandleEventSOEMSelectedOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (SettingsSelectionWritten(cb, 5, false) && AutoPrgPathName.Length <= 0)
            {
                if (backWaitingForOEM != null && backWaitingForOEM.IsBusy)
                {
                    ShowError(1, true, "Invalid Phase Table Load (reload).");
                    return;
                }
                cb.Enabled = false;
                BeginWaitingForOEMReady(cb.SelectedItem != null ? mytools.GetOEM(cb.SelectedItem.ToString()) : (byte)0, false);
                DoTTG7000OEMSelect = false;
                ProceedThruCollectionForEnablingSoftKeys();
            }
        }

        private void HandleEventSSModeOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (SettingsSelectionWritten(cb, 12, false))
            {
                byte currentBaseRange = (byte)(cb.SelectedIndex == 1 ? 1 : cb.SelectedIndex == 2 ? 2 : 0);
                if ((byte)PowerModeByEProcessor[(byte)WhichEProcessor] != currentBaseRange && backWaitingForHighPwr != null && !backWaitingForHighPwr.IsBusy)
                {
                    cb.Enabled = false;
                    BeginWaitingForHighPowerReady((byte)cb.SelectedIndex);
                    ThruCollectionForEnablingSoftKeys();
                }
            }
        }

        private void HandleEventSAntennaPathOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (SettingsSelectionWritten(cb, 13, true))
                FromUIToKernel.Debugging_PowerRangePath((byte)cb.SelectedIndex);
        }

        private void HandleEventSRcvrPathOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (SettingsSelectionWritten(cb, 0, false))
                SetReceiverPath((byte)cb.SelectedIndex);
        }
    }

    public static partial class S1403Class
    {
        private static int ivalue;
        private static int ivalue2;
        private static double dvalue;
    }
}
