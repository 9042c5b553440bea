// frmTMain's scenario fruit table start: the PELRIZA generators set for it, the table's counts sent to the DSP, and the scenario started once the DSP acknowledges them.
using System;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Sets the six generators to 1090 MHz, sends the fruit table (each row's ATCRBS count, then each row's Mode S
        /// count, top row first, as 16-bit big-endian words: the columns the screen hands out) and starts the
        /// scenario when the DSP acknowledges it.
        /// </summary>
        private void DoSendingFruitTableDatatoDSP()
        {
            PELRIZAGenSetting_FruitTable();
            ushort[] atcrbs = tpgeSFruitTable.GetDataCollection(eSFruitTableGrid.ATCRBS);
            ushort[] modes = tpgeSFruitTable.GetDataCollection(eSFruitTableGrid.ModeS);
            byte[] data = new byte[(atcrbs.Length + modes.Length) * 2];
            for (int i = 0; i < atcrbs.Length + modes.Length; i++)
            {
                ushort count = i < atcrbs.Length ? atcrbs[i] : modes[i - atcrbs.Length];
                data[2 * i] = (byte)(count >> 8);
                data[2 * i + 1] = (byte)count;
            }
            if (ToDSP_SFruitTable_FrameArray(data))
                FromUIToKernel.Scenario_Start();
            else
                TTGInterface_Messages(DateTime.Now.ToString() + " - Fruit table - The DSP did not acknowledge the table.", true);
        }
    }
}
