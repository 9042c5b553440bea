/*
 * Handles a comma-separated ASCII message whose first field is a dynamic intruder number and whose
 * second is a waypoint count. When the waypoint selector is at index 1 or 2, the intruder-count
 * control for the scenario type is raised to cover that number, and the intruder's waypoints are
 * rebuilt from its stored position. IterativeXP and DualInterrogatorXP skip both steps.
 * doScenarioMember is set on every exit, including failures.
 */
using System;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Data;
using System.Text;
using Microsoft.Win32;
using System.Security;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using PelsaDex.Properties;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        private void Scenario_DynamicWptNPositions(byte[] data)
        {
            string[] dataSplit = System.Text.Encoding.ASCII.GetString(data).Split(',');
            double temp = 0;
            bool chkList = false;
            try
            {
                // A missing field or a non-numeric or out-of-range value throws here, and the
                // catch below reports it.
                int iNumber = Convert.ToInt16(dataSplit[0]);
                if (currentScenario.cboWaypoints.SelectedIndex == 1 || currentScenario.cboWaypoints.SelectedIndex == 2)
                {
                    switch (scenarioTypeSelected)
                    {
                        case TPGEUtilities.eScenarioType.ConflictProbe:
                            {
                                // The count is raised to exactly iNumber and never lowered; for
                                // example, a value of 3 with iNumber 5 gives 3 - 5 = -2, so 2 is
                                // added, making 5.
                                if ((double)currentScenario.numDynQ1090RX1.Value - iNumber < 0)
                                {
                                    currentScenario.numDynQ1090RX1.Value = currentScenario.numDynQ1090RX1.Value + Math.Abs((double)currentScenario.numDynQ1090RX1.Value - iNumber);
                                }
                            }
                            break;

                        case TPGEUtilities.eScenarioType.IterativeXP:
                        case TPGEUtilities.eScenarioType.DualInterrogatorXP:
                            {
                                // Setting this flag skips the waypoint rebuild below for these two
                                // scenario types.
                                chkList = true;
                            }
                            break;

                        default:
                            {
                                if ((double)currentScenario.numDynamic.Value - iNumber < 0)
                                {
                                    currentScenario.numDynamic.Value = currentScenario.numDynamic.Value + Math.Abs((double)currentScenario.numDynamic.Value - iNumber);
                                }
                            }
                            break;
                    }
                    if (!chkList)
                    {
                        iNumber = currentScenario.GetINumber(AlvaLor.eIType.Dynamic, Convert.ToInt16(iNumber), Convert.ToInt16(iNumber), "");
                        DataRow intruderRecord = currentScenario.GetIntruderRecord((int)TPGEUtilities.eTable.ATCRBS, iNumber);
                        // Clearing the intruder's existing waypoints first makes the loop replace
                        // them rather than add to them.
                        currentScenario.RemovePosWaypoints("INumber = " + iNumber.ToString(), AlvaLor.eIType.Dynamic);
                        short iwptCount = (Convert.ToInt16(dataSplit[1]));
                        // A count of zero or less adds no waypoints. Each waypoint copies the
                        // intruder's longitude, latitude and altitude, with values that fail to
                        // parse becoming 0, and is numbered 1 through the count.
                        for (short i = 0; i < iwptCount; i++)
                        {
                            AddPosWptScenarioTable(iNumber, "Dynamic", Double.TryParse(intruderRecord[(int)TPGEUtilities.sINPU.Longitude].ToString(), out temp) ? temp : 0,
                                Double.TryParse(intruderRecord[(int)TPGEUtilities.sINPU.Latitude].ToString(), out temp) ? temp : 0, Double.TryParse(intruderRecord[(int)TPGEUtilities.sINPU.Altitude].ToString(), out temp) ? temp : 0, (short)(i + 1), 0);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Intruder Waypoints Positions - " + err.Message, "Update Failed", true);
            }
            finally
            { doScenarioMember.Set(); }

        }
    }
}
