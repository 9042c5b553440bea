// A UAT target moved by the front end while a dynamic scenario runs (frmTMain's LUATDynamics), and the payloads it sends by run time.
using System.Collections.Generic;

namespace PelsaDex
{
    public class UATDynamic
    {
        public int MSO, FifoId, TargetNumber, AGState;
        public double Latitude, Longitude, Altitude, Velocity, Track, VerticalSpeed;
        public short Offset;
        public bool OffsetOverride;
        public List<UATPayload> LPayloads = new List<UATPayload>();

        /// <summary>Index of the payload sent at run time regpoint; -1 when none is.</summary>
        public int FindPayLoad(int regpoint)
        {
            return LPayloads.FindIndex(p => p.Time == regpoint);
        }
    }

    public class UATPayload
    {
        public int Time, Att25SW, CoarseAtt, FineAtt;
        public double Power;
        public string Payload = "", FEC = "";
    }

    public partial class frmTMain
    {
        public List<UATDynamic> LUATDynamics = new List<UATDynamic>();
    }
}
