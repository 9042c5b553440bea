// A squitter schedule entry the scenario's squitter flag updates are sent by (frmTMain.SquitterScheduleWaypoints): its time, the squitter it maps to, the waypoint parameter and the mask.
using TPGEUtilities;

namespace PelsaDex
{
    public class SSchedule
    {
        public double Time;
        public eSqtsMap SqtMap;
        public string WPParameter;
        public int MaskId;

        public SSchedule(double time, eSqtsMap sqtmap, string wpparameter, int maskid)
        {
            Time = time;
            SqtMap = sqtmap;
            WPParameter = wpparameter;
            MaskId = maskid;
        }
    }
}
