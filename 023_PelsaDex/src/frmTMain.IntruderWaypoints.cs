// frmTMain's waypoint list of a scenario intruder whose waypoints go by the own aircraft, built from its waypoint table as the video template's list is.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// The intruder's enabled waypoints by time: its track, velocity and vertical speed as one absolute velocity entry
        /// a time (starting from the intruder row's track, velocity and vertical speed), each other parameter the word
        /// dictionary knows as a content entry carrying its word and, on or off, its visibility. The content words'
        /// fields are packed only for video templates, so no other value is defined for them.
        /// </summary>
        private void DoWPL(short nintruder, ushort intruderid, eIType type, byte scenario, object[] irow, ref List<Waypoint> WPL)
        {
            try
            {
                ArrayList velocityNames = mytools.GetVelocityWPCollections();
                bool modeC = irow[(int)eScenarioDynamicTableCols.Mode].ToString().Contains("Mode C");
                foreach (DataRow row in currentScenario.GetWaypointsFromIntruder(nintruder, type).OrderBy(r => Convert.ToDouble(r[(int)eScenarioWaypointsTableCols.AtTime])))
                {
                    if (!Convert.ToBoolean(row[(int)eScenarioWaypointsTableCols.Enable].ToString()))
                        continue;
                    ushort wptime = mytools.GetWaypointTime(Convert.ToDouble(row[(int)eScenarioWaypointsTableCols.AtTime]), false);
                    string name = row[(int)eScenarioWaypointsTableCols.Parameter].ToString();
                    string value = row[(int)eScenarioWaypointsTableCols.Value].ToString();
                    int velocity = velocityNames.IndexOf(name);
                    if (velocity >= 0)
                    {
                        int at = WPL.FindIndex(w => w.Type == Waypoint.eWType.AbsoluteVelocity && w.Time == wptime && w.IntruderNumber == intruderid);
                        if (at < 0)
                        {
                            int last = WPL.FindLastIndex(w => w.Type == Waypoint.eWType.AbsoluteVelocity && w.IntruderNumber == intruderid && w.Time < wptime);
                            double[] data = last >= 0 ? (double[])WPL[last].Data.Clone() : new double[] { Convert.ToDouble(irow[(int)eScenarioDynamicTableCols.Track]),
                                Convert.ToDouble(irow[(int)eScenarioDynamicTableCols.Velocity]), Convert.ToDouble(irow[(int)eScenarioDynamicTableCols.VerticalSpeed]) };
                            WPL.Add(new Waypoint(wptime, 0.0, 0.0, 0.0, intruderid, Waypoint.eWType.AbsoluteVelocity, 257, data, new ArrayList()));
                            at = WPL.Count - 1;
                        }
                        WPL[at].Data[velocity] = Convert.ToDouble(value);
                    }
                    else if (myTTG7000Dictionary.TTG7000WPW_GetValue(name) != myTTG7000Dictionary.KeyNotFound)
                    {
                        string word = myTTG7000Dictionary.TTG7000WPW_GetKey(myTTG7000Dictionary.TTG7000WPW_GetValue(name));
                        int at = WPL.FindIndex(w => w.Type == Waypoint.eWType.Content && w.Time == wptime && w.IntruderNumber == intruderid && w.FrameArray.Contains(word));
                        if (at >= 0)
                            WPL[at].Visible = mytools.GetOnOffValue(value);
                        else
                            WPL.Add(new Waypoint(wptime, 0.0, 0.0, 0.0, intruderid, Waypoint.eWType.Content, mytools.GetOnOffValue(value), new double[] { modeC ? 1 : 0, 0, 0 }, new ArrayList { word }));
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Waypoint List - " + ex.Message, "Create List Failed", true);
            }
        }
    }
}
