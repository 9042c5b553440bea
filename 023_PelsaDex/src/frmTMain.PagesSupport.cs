// frmTMain's smaller page jobs: the receiver grid shown, an intruder's position waypoint and Mode S schedule power, the soft keys following the range of the screen's controls bound as they are, the settings page a remote command opens, and the off-line message kept.
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using AlvaLor;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>The squitter grid is rebuilt when an intruder's squitters are shown (PopulateSquittersGrid).</summary>
        public bool PopulateMSTable = true;

        /// <summary>The message (eTaskTOffLineMsg) the task gives when it is left off line.</summary>
        private int OfflineMessage;

        private void SetOfflineMessage(int message)
        {
            OfflineMessage = message;
        }

        /// <summary>The receiver grid shows the squitters given (its data source is their table).</summary>
        private void RefreshRcvrData(DataTable dt)
        {
            tcasrcvrScreen.dgdRcvr.DataSource = dt;
        }

        /// <summary>
        /// Adds a position waypoint of the intruder to the scenario's static or dynamic position
        /// waypoints: its number, position and interval, enabled, at time 0.
        /// </summary>
        private void AddPosWptScenarioTable(int inumber, string stype, double longitude, double latitude, double altitude, short wpindex, short ninterval)
        {
            DataTable table = currentScenario.dataSetScenario.Tables[(int)(stype == Enum.GetName(typeof(eIType), eIType.Static) ? eTPGEScenarioDataset.StaticPosWaypoints : eTPGEScenarioDataset.DynamicPosWaypoints)];
            DataRow newRow = table.NewRow();
            newRow[(int)eScenarioPosWaypointsTableCols.INumber] = inumber;
            newRow[(int)eScenarioPosWaypointsTableCols.WPIndex] = wpindex;
            newRow[(int)eScenarioPosWaypointsTableCols.Altitude] = altitude;
            newRow[(int)eScenarioPosWaypointsTableCols.Latitude] = latitude;
            newRow[(int)eScenarioPosWaypointsTableCols.Longitude] = longitude;
            newRow[(int)eScenarioPosWaypointsTableCols.Enable] = true;
            newRow[(int)eScenarioPosWaypointsTableCols.NInterval] = ninterval;
            newRow[(int)eScenarioPosWaypointsTableCols.AtTime] = 0d;
            table.Rows.Add(newRow);
        }

        /// <summary>Every Mode S schedule entry of the intruder takes the squitter power.</summary>
        private void UpdateIntruderTMSSchedule(string stype, short inumber, short ireference, string channel, double power)
        {
            eIType itype = (eIType)Enum.Parse(typeof(eIType), stype);
            short number = currentScenario.GetINumber(itype, inumber, ireference, channel);
            foreach (DataRow row in currentScenario.SelectMSSchedule("INumber = " + number, "", itype))
                row[(int)eScenarioMSScheduleTableCols.Power] = power;
            currentScenario.dataSetScenario.AcceptChanges();
        }

        /// <summary>
        /// The soft keys of the current page take the range (minimum, maximum) of the screen's
        /// numeric control bound to the same dataset column, and the page is drawn again, on the
        /// form's thread.
        /// </summary>
        private void ThruCollectionForRangeChanged()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(ThruCollectionForRangeChanged));
                return;
            }
            if (currentPage >= collectionSoftkeyByMenuSplittedinPages.Count || panelDisplay.Controls.Count == 0)
                return;
            foreach (SoftKey softkey in (ArrayList)collectionSoftkeyByMenuSplittedinPages[currentPage])
            {
                NumericEdit edit = string.IsNullOrEmpty(softkey.Control.Binding) ? null : FindBoundNumericEdit(panelDisplay.Controls[0], softkey.Control.Binding);
                if (edit == null)
                    continue;
                softkey.Control.Items = new ArrayList { edit.Range.Minimum.ToString(), edit.Range.Maximum.ToString() };
                softkey.Control.NItems = 2;
                UpdateSourceCollection(softkey);
            }
            RefreshPanelMenuSoftKeys(false);
        }

        /// <summary>The numeric control of the screen whose value is bound to the member ("Table.Column").</summary>
        private static NumericEdit FindBoundNumericEdit(Control parent, string member)
        {
            foreach (Control ctrl in parent.Controls)
            {
                Binding binding = (ctrl is NumericEdit) ? ctrl.DataBindings["Value"] : null;
                if (binding != null && binding.BindingMemberInfo.BindingMember == member)
                    return (NumericEdit)ctrl;
                NumericEdit inner = FindBoundNumericEdit(ctrl, member);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        /// <summary>
        /// The transponder settings a remote generator command sets, created if need be and their
        /// page shown; for every scenario type, or only while the transponder's is selected.
        /// </summary>
        private void SettingsGoto(bool allscenariotypes)
        {
            CreateTTGXPDRSettingsPage();
            if ((allscenariotypes || scenarioTypeSelected == eScenarioType.XPDR) && currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("Transponder Settings Menu") != 0)
                GoToPageName("Transponder Settings Menu");
        }
    }
}
