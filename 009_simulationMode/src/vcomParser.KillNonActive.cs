using System;
using System.Collections;

namespace simulationMode
{
    public partial class vcomParser
    {
        /// <summary>
        /// updateParmsList that also returns the time of this update, for the recorder's deltas.
        /// </summary>
        public byte[] updateParmsList(byte[] rcvdBuffer, ArrayList reportAL, ref DateTime timeActual)
        {
            timeActual = DateTime.Now;
            return updateParmsList(rcvdBuffer, reportAL);
        }

        /// <summary>
        /// Retires the targets not seen for LongTimeNoSee seconds as of now: their ACTIVE 0
        /// commands and END_OF_LIST, or an empty array when none expired.
        /// </summary>
        public byte[] killNonActive(ArrayList reportAL, DateTime now)
        {
            dspMsgIdx = 0;
            ownTime = new Stime { hour = (uint)now.Hour, min = (uint)now.Minute, s = (uint)now.Second };
            killNonActiveInDSP(reportAL);
            if (dspMsgIdx == 0)
            {
                return new byte[0];
            }
            appendShortMessage((byte)DspMsgID.END_OF_LIST, 0xFFFF);
            intrParmsList.RemoveAll(m => m.active == 0);

            byte[] result = new byte[dspMsgIdx];
            Buffer.BlockCopy(dspMsg, 0, result, 0, dspMsgIdx);
            return result;
        }
    }
}
