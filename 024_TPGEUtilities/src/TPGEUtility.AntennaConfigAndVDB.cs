// What the front end's scenario send looks up on TPGEUtility: the antenna configuration's code and a video template block's data.
using System;
using System.Text;

namespace TPGEUtilities
{
    public partial class TPGEUtility
    {
        /// <summary>
        /// The antenna configuration's code, its position in eAntennaConfig (Dual 0, Top Only 1, Bottom Only 2), as
        /// the scenario screens send their list's position; Dual when the name is none of them.
        /// </summary>
        public byte GetAntennaConfiguration(string name)
        {
            eAntennaConfig config;
            return Enum.TryParse(name.Replace(" ", ""), true, out config) ? (byte)config : (byte)eAntennaConfig.Dual;
        }

        /// <summary>
        /// A video template block's waveform: its video block's text as ASCII, as the kernel's video template
        /// message carries it (no other encoding is defined); the data block only names the row.
        /// </summary>
        public byte[] GetVDB(string datablock, string videoblock)
        {
            return Encoding.ASCII.GetBytes(videoblock);
        }
    }
}
