// One entry of a scenario's waypoint, squitter or one-shot list: when, where, which intruder, what kind, and the frame it carries to the kernel.
using System.Collections;

namespace PelsaDex
{
    public class Waypoint
    {
        /// <summary>
        /// The kind of a list entry, sent to the kernel as a 16-bit code in the order the lists
        /// first name them.
        /// </summary>
        public enum eWType
        {
            UDS, AbsoluteVelocity, Content, TTG, eModeSControlField, eModeSDataField,
            eDF0withAddressedSquitter, eDF0withACASInhibited, eDF4withRI9, eDF4withRI11TCAS, eDF4withOtherResponseType,
            eDF5withAddressedSquitter, eDF5withACASInhibited, eDF11,
            ContentCoordOSIntrINI, ContentCoordOSUUTINI, ContentDF56OS, ContentDF112OS, ContentUF56OS, ContentUF112OS
        }

        /// <summary>The data a Mode S data field entry carries (its Visible word, beside the 32 and 64 flags).</summary>
        public enum eWMDataType { eded_ELM, eEBMessage, eEHBDSRegister }

        /// <summary>The list a Mode S control field entry updates (its Visible word, beside the 8 flag).</summary>
        public enum eWMControlField { eces_SIList }

        public ushort Time { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public ushort IntruderNumber { get; set; }
        public eWType Type { get; set; }
        public ushort Visible { get; set; }
        public double[] Data { get; set; }
        public ArrayList FrameArray { get; set; }

        public Waypoint(ushort time, double latitude, double longitude, double altitude, ushort intrudernumber, eWType type, ushort visible, double[] data, ArrayList framearray)
        {
            Time = time;
            Latitude = latitude;
            Longitude = longitude;
            Altitude = altitude;
            IntruderNumber = intrudernumber;
            Type = type;
            Visible = visible;
            Data = data;
            FrameArray = framearray;
        }
    }
}
