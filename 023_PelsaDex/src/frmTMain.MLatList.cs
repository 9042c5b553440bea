// frmTMain's multilateration block list: its messages kept to the counts the screen asks for (doublets A/A and A/C two messages each, then Mode A, Mode C and ADS-B), their times from the spacings, a message's bytes for the block, and the list reset.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TPGEFruitPower;
using NationalInstruments.UI.WindowsForms;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Makes the list hold each kind's count (the kinds in mytools.MLatMessages order, as the block file names them):
        /// the messages a kind has (loaded or made before) are kept up to its count, the missing ones added after them
        /// numbered on (reference group), with no frame yet; with Auto Mix the kinds follow one another message by message,
        /// else kind by kind. MLatMap holds the counts; the times are then recalculated.
        /// </summary>
        private void DoMLatList()
        {
            NumericEdit[] counts = { tpgeSMLat.numDoubletsAA, tpgeSMLat.numDoubletsAC, tpgeSMLat.numModeA, tpgeSMLat.numModeC, tpgeSMLat.numModeS };
            List<List<MLatMessage>> kinds = new List<List<MLatMessage>>();
            for (byte k = 0; k < counts.Length; k++)
            {
                int n = (int)counts[k].Value;
                List<MLatMessage> kind = tpgeSMLat.MLatList.Where(m => m.ParentIdent == k).ToList();
                int children = k < 2 ? 2 : 1;
                for (int group = kind.Count / children + 1; group <= n; group++)
                    for (byte child = 0; child < children; child++)
                        kind.Add(new MLatMessage(k, k, true, "", mytools.MLatMessages[k], 0, 0, 0, false, false, 0, child, (ushort)group));
                kinds.Add(kind.Take(n * children).ToList());
                tpgeSMLat.MLatMap[k] = (ushort)n;
            }
            tpgeSMLat.MLatList.Clear();
            if (tpgeSMLat.chkAutoMix.Checked)
            {
                for (int g = 0; kinds.Any(kind => kind.Count > 0); g++)
                    foreach (List<MLatMessage> kind in kinds)
                    {
                        int children = kinds.IndexOf(kind) < 2 ? 2 : 1;
                        tpgeSMLat.MLatList.AddRange(kind.Take(children));
                        kind.RemoveRange(0, Math.Min(children, kind.Count));
                    }
            }
            else
                kinds.ForEach(kind => tpgeSMLat.MLatList.AddRange(kind));
            ReCalculateMLatListMsgTime();
        }

        /// <summary>
        /// The messages' times (µs) in list order: a doublet's second message its doublet spacing after the first, every
        /// other message the messages' spacing after the one before; the first at 0.
        /// </summary>
        private void ReCalculateMLatListMsgTime()
        {
            double time = 0;
            for (int i = 0; i < tpgeSMLat.MLatList.Count; i++)
            {
                MLatMessage item = tpgeSMLat.MLatList[i];
                if (i > 0)
                    time += item.ChildIndex == 1 ? (item.ParentIdent == 0 ? tpgeSMLat.numDoubletsAASp.Value : tpgeSMLat.numDoubletsACSp.Value) : tpgeSMLat.numMsgsSpacing.Value;
                item.Time = time;
            }
        }

        /// <summary>
        /// A message's bytes for the block: its frame's hex digits as bytes (no other layout is defined for it).
        /// </summary>
        private byte[] CreateMLatMessageBuffer(MLatMessage item)
        {
            string hex = item.Data.Length % 2 == 0 ? item.Data : "0" + item.Data;
            byte[] buffer = new byte[hex.Length / 2];
            for (int i = 0; i < buffer.Length; i++)
                buffer[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber);
            return buffer;
        }

        /// <summary>
        /// The block's list dropped, as a change of the counts drops it; it is made again from the counts when next needed.
        /// </summary>
        private void Multilateration_Reset()
        {
            tpgeSMLat.MLatList.Clear();
            for (int k = 0; k < tpgeSMLat.MLatMap.Length; k++)
                tpgeSMLat.MLatMap[k] = 0;
        }
    }
}
