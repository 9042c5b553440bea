/*
 * Builds the rows of the block transmit grid and the interrogation table from the SDX data set,
 * keeps them in sync with the power and PRF controls, and turns a block grid row into the 22-byte
 * transmit message. The grids are filled from table 14 (block messages) and table 17
 * (interrogation entries), each sorted by "Number". A row's colour is set by comparing its column
 * 14 time with the limit in column 67 of row 0 of table 0. CreateInterrTable or
 * UpdateInterrTablePower must run before PopulateInterrTableGrid, which reads the sync flag and
 * power they write. The ISchema builders pack control values and table fields into schema objects;
 * each unparseable field is replaced by a fixed default.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DorbeVan;
using TPGEUtilities;
    using TalsaVex;
    using NationalInstruments.UI;
using System.Globalization;


namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        #region Auxiliary Methods

        /// <summary>
        /// Rebuilds the block transmit grid from table 14 in ascending "Number" order and colours
        /// each row against the time limit. One buffer is reused for all rows; each Rows.Add call
        /// makes a new grid row from its current values. Columns 3 to 5 are shown only for block
        /// mode 0; modes 1 and 2 show "N/A". Table 0 must hold a row, because the limit is read
        /// from column 67 of its row 0.
        /// </summary>
        public void PopulateBlockTxGrid()
        {
            string[] buff = new string[dgdBlockTx.Columns.Count];
            double pwr = 0;
            double maxtime = Convert.ToDouble(dataSetSDX.Tables[0].Rows[0][67]);
            int dr = 0;

            dgdBlockTx.Rows.Clear();
            // The empty filter keeps every row; only the sort matters, so grid order follows
            // "Number" and not the order in which rows were added.
            DataRow[] rows = dataSetSDX.Tables[14].Select("", "Number ASC");

            for (int index = 0; index < rows.Length; index++)
            {
                buff[0] = Convert.ToString(rows[index][0]);
                buff[1] = Convert.ToString(rows[index][1]);
                buff[2] = Convert.ToString(rows[index][2]);
                int blockmode = this.mytools.GetSDXTxBlockMode(buff[1]);
              
                switch (blockmode)
                {
                    case 0:
                        buff[3] = Convert.ToString(rows[index][3]);
                        buff[5] = Convert.ToString(rows[index][5]);
                        buff[4] = Convert.ToString(rows[index][4]);
                        break;

                    case 1:
                        buff[3] = "N/A";
                        buff[5] = "N/A";
                        buff[4] = "N/A";
                        break;
                    case 2:
                        buff[3] = "N/A";
                        buff[5] = "N/A";
                        buff[4] = "N/A";
                        break;
                }

                buff[6] = Convert.ToString(rows[index][6]);
                buff[7] = Convert.ToString(rows[index][7]);
                buff[8] = Convert.ToString(rows[index][8]);
                buff[9] = Convert.ToString(rows[index][9]);
                // With ready25 set, a parseable power is shown with one decimal in invariant
                // culture, so 12.34 becomes "12.3". A value that won't parse leaves pwr at 0 and
                // shows "0". Without ready25 the stored text is shown as it is.
                buff[10] = ready25 ? (double.TryParse(rows[index][10].ToString(), out pwr) ? pwr.ToString("F1", CultureInfo.InvariantCulture) : ((int)pwr).ToString()) : rows[index][10].ToString();
                buff[11] = Convert.ToString(rows[index][11]);
                buff[12] = Convert.ToString(rows[index][12]);
                buff[13] = Convert.ToString(rows[index][13]);
                buff[14] = Convert.ToString(rows[index][14]);
                buff[15] = Convert.ToString(rows[index][15]);
                buff[16] = Convert.ToString(rows[index][16]);
                buff[17] = Convert.ToString(rows[index][17]);
                dr = dgdBlockTx.Rows.Add(buff);
             
                if (Convert.ToDouble(dgdBlockTx[14, dr].Value) > maxtime)
                {
                    dgdBlockTx.Rows[dr].DefaultCellStyle.ForeColor = Color.Red;    // text
                    dgdBlockTx.Rows[dr].DefaultCellStyle.SelectionForeColor = Color.Red;
                }
                else
                {
                    dgdBlockTx.Rows[dr].DefaultCellStyle.ForeColor = Color.Black;    // text
                    // A white selection text keeps normal rows readable on the selection
                    // highlight; red rows keep red even when selected, so an overlong row stays
                    // visible.
                    dgdBlockTx.Rows[dr].DefaultCellStyle.SelectionForeColor = Color.White;
                }

            }
            // Clears the selection the grid makes on its own after the rows are added.
            dgdBlockTx.ClearSelection();

        }

        /// <summary>
        /// Writes one cell and recolours only that row, so a change to the time column takes effect
        /// at once without rebuilding the grid. rowindex and colindex must be inside the grid, and
        /// the limit is read again on each call.
        /// </summary>
        public void UpdateBlockTxGrid(int rowindex, int colindex, string svalue)
        {
            double maxtime = Convert.ToDouble(dataSetSDX.Tables[0].Rows[0][67]);

            dgdBlockTx[colindex, rowindex].Value = svalue;

            if (Convert.ToDouble(dgdBlockTx[14, rowindex].Value) > maxtime)
            {
                dgdBlockTx.Rows[rowindex].DefaultCellStyle.ForeColor = Color.Red;    // text
                dgdBlockTx.Rows[rowindex].DefaultCellStyle.SelectionForeColor = Color.Red;
            }
            else
            {
                dgdBlockTx.Rows[rowindex].DefaultCellStyle.ForeColor = Color.Black;    // text
                dgdBlockTx.Rows[rowindex].DefaultCellStyle.SelectionForeColor = Color.White;
            }
            dgdBlockTx.ClearSelection();
        }


        /// <summary>
        /// Replaces all of table 17 with one interrogation entry built from the power and PRF
        /// controls. The power range comes from GetInterrPowerModeRange first, because the coerced
        /// power and all four deviation limits depend on it. Column 7 is set to true, which
        /// PopulateInterrTableGrid reads as the sync entry flag.
        /// </summary>
        public void CreateInterrTable()
        {
            DataRow _dr;
            double coercetopmin = 0;
            double coercetopmax = 0;
            double powerlevel = 0;
            GetInterrPowerModeRange(ref coercetopmin, ref coercetopmax);

            dataSetSDX.Tables[17].Rows.Clear();
            _dr = dataSetSDX.Tables[17].NewRow();
            _dr[7] = true;
            // The power control value is forced into [coercetopmin, coercetopmax] before it is
            // stored, and the deviation helpers get this coerced level and not the raw control
            // value.
            powerlevel = mytools.ApplyCoerceToInterval(numPower.Value, coercetopmin, coercetopmax);
            _dr[8] = powerlevel;                                                          // BB_370  Power (TransmitInterPulseList)
            _dr[33] = GetPowerDevMinRange(coercetopmin, powerlevel);                      // BB_370  PeriodicPowerDevMin (TransmitInterPulseList)
            _dr[32] = GetPowerDevMaxRange(coercetopmax, powerlevel);                      // BB_370  PeriodicPowerDevMax (TransmitInterPulseList)
            _dr[40] = GetTBPowerDevMinRange(coercetopmin, powerlevel);                    // BB_370  PeriodicTBPowerDevMin (TransmitInterPulseList)
            // Column 41 is filled with the Max helper, taken from the upper bound.
            _dr[41] = GetTBPowerDevMaxRange(coercetopmax, powerlevel);                    // BB_370  PeriodicTBPowerDevMax (TransmitInterPulseList)
            _dr[9] = numPRF.Value;
            dataSetSDX.Tables[17].Rows.Add(_dr);
            // Points the grid selection at the first row, matching the single row just added.
            ModeSTableEntry = 1;
        }

        /// <summary>
        /// Fills the interrogation grid from table 17 in "Number" order and takes the timing and
        /// type settings from the rows flagged in column 7. For each flagged row it sets
        /// ModeSSyncEntry, PeriodicQueriesRate and TypeTableEntry and calls ReplyInfoVisibility; if
        /// several rows are flagged, the last one sets these values. After the loop the row at
        /// ModeSTableEntry - 1 is selected, so ModeSTableEntry must be between 1 and the row count.
        /// </summary>
        public void PopulateInterrTableGrid()
        {
            string[] buff = new string[dgdInterrTable.Columns.Count];
            bool flag = false;
            int ri = 0;
            double tmpval = 0;
            dgdInterrTable.Rows.Clear();
            DataRow[] rows = dataSetSDX.Tables[17].Select("", "Number ASC");

            for (int index = 0; index < rows.Length; index++)
            {
                buff[0] = Convert.ToString(rows[index][0]);
                buff[1] = Convert.ToString(rows[index][1]);
                buff[2] = Convert.ToString(rows[index][2]);
                int blockmode = this.mytools.GetSDXTxBlockMode(buff[1]);

                switch (blockmode)
                {
                    case 0:
                        buff[3] = Convert.ToString(rows[index][3]);
                        buff[5] = Convert.ToString(rows[index][5]);
                        buff[4] = Convert.ToString(rows[index][4]);
                        break;

                    case 1:
                        buff[3] = "N/A";
                        buff[5] = "N/A";
                        buff[4] = "N/A";
                        break;
                }

                // Columns 6 and 7 are shown as "True" or "False"; a value that is not a valid
                // boolean is shown as "False".
                buff[6] = (bool.TryParse(rows[index][6].ToString(), out flag) ? flag : false) ? true.ToString() : false.ToString();
                buff[7] = (bool.TryParse(rows[index][7].ToString(), out flag) ? flag : false) ? true.ToString() : false.ToString();
                // With ready25 set, column 8 is cast straight to double, so that column must hold
                // a double value; the text is formatted with one decimal, so -20.25 is shown as
                // "-20.3".
                buff[8] = ready25 ? ((double)rows[index][8]).ToString("F1", CultureInfo.InvariantCulture) : rows[index][8].ToString();
                dgdInterrTable.Rows.Add(buff);

                if (bool.TryParse(rows[index][7].ToString(), out flag) ? flag : false)
                {
                    // The entry number becomes the sync entry; a number that won't parse gives 1.
                    ModeSSyncEntry = int.TryParse(rows[index][0].ToString(), out ri) ? ri : 1;
                    // A PRF in column 9 that won't parse gives 100 to PercentReplyTimerInterval.
                    PeriodicQueriesRate = PercentReplyTimerInterval((double.TryParse(rows[index][9].ToString(), out tmpval) ? tmpval : 100d));

                    switch (this.mytools.GetSDXTxBlockMode(rows[index][1].ToString()))
                    {
                        case 0:
                            // Block mode 0 uses the fixed type 6; block mode 1 takes the type from
                            // the interrogation name in column 2.
                            TypeTableEntry = 6;
                            break;

                        case 1:
                            TypeTableEntry = this.mytools.GetXPDRInterrogationType(rows[index][2].ToString());
                            break;
                    }

                    ReplyInfoVisibility();
                }

            }
            dgdInterrTable.ClearSelection();
            if (dgdInterrTable.Rows.Count > 0)
            {
                dgdInterrTable[0, ModeSTableEntry - 1].Selected = true;
                dgdInterrTable.CurrentCell = dgdInterrTable.Rows[ModeSTableEntry - 1].Cells[0];
                // Sets the queries rate again from the first sorted row, so after the loop the
                // rate comes from row 0 and not from the flagged row.
                PeriodicQueriesRate = PercentReplyTimerInterval((double.TryParse(rows[0][9].ToString(), out tmpval) ? tmpval : 100d));
            }
        }

        /// <summary>
        /// Writes the coerced power and its four deviation limits into every row of table 17, using
        /// the same formulas as CreateInterrTable. Each row gets the same values, since they depend
        /// only on the power control and the power range. BeginEdit and EndEdit make the five
        /// column writes count as one edit of the row.
        /// </summary>
        public void UpdateInterrTablePower()
        {
            double powerlevel = 0;
            double coercetopmin = 0;
            double coercetopmax = 0;

            GetInterrPowerModeRange(ref coercetopmin, ref coercetopmax);

            foreach (DataRow mdr in dataSetSDX.Tables[17].Rows)
            {
                mdr.BeginEdit();
                powerlevel = mytools.ApplyCoerceToInterval(numPower.Value, coercetopmin, coercetopmax);
                mdr[8] = powerlevel;                                                           // BB_370  Power (TransmitInterPulseList)
                mdr[33] = GetPowerDevMinRange(coercetopmin, powerlevel);                       // BB_370  PeriodicPowerDevMin (TransmitInterPulseList)
                mdr[32] = GetPowerDevMaxRange(coercetopmax, powerlevel);                       // BB_370  PeriodicPowerDevMax (TransmitInterPulseList)
                mdr[40] = GetTBPowerDevMinRange(coercetopmin, powerlevel);                     // BB_370  PeriodicTBPowerDevMin (TransmitInterPulseList)
                mdr[41] = GetTBPowerDevMaxRange(coercetopmax, powerlevel);                     // BB_370  PeriodicTBPowerDevMax (TransmitInterPulseList)
                mdr.EndEdit();
            }
        }

        /// <summary>
        /// Returns the PRF in column 9 of the first row of table 17, read as a 16-bit value and
        /// widened to double. First throws when table 17 has no rows.
        /// </summary>
        public double GetITablePRF()
        {
            return dataSetSDX.Tables[17].AsEnumerable().First().Field<Int16>(9);
        }

        /// <summary>
        /// Empties tables 14, 13 and 17 together, leaving the block and interrogation data with no
        /// rows.
        /// </summary>
        public void RemoveDBLBlockRows()
        {
            dataSetSDX.Tables[14].Rows.Clear();
            dataSetSDX.Tables[13].Rows.Clear();
            dataSetSDX.Tables[17].Rows.Clear();
        }

        /// <summary>
        /// Recolours every block grid row against the current limit in column 67 of table 0, using
        /// the same strictly-greater test as PopulateBlockTxGrid, so a change of limit takes effect
        /// without rebuilding the grid.
        /// </summary>
        public void ReviewBlockMessagesTime()
        {
            double maxtime = Convert.ToDouble(dataSetSDX.Tables[0].Rows[0][67]);

            for (int rowcount = 0; rowcount < dgdBlockTx.Rows.Count; rowcount++)
            {
                if (Convert.ToDouble(dgdBlockTx[14, rowcount].Value) > maxtime)
                {
                    dgdBlockTx.Rows[rowcount].DefaultCellStyle.ForeColor = Color.Red;    // text
                    dgdBlockTx.Rows[rowcount].DefaultCellStyle.SelectionForeColor = Color.Red;
                }
                else
                {
                    dgdBlockTx.Rows[rowcount].DefaultCellStyle.ForeColor = Color.Black;    // text
                    dgdBlockTx.Rows[rowcount].DefaultCellStyle.SelectionForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Packs one block grid row into a 22-byte message: 4 bytes of delay time, 2 of header, 2
        /// of power and PRF, then a 14-byte data field. index follows the write position through
        /// these sections. Cell 1 is matched twice: against XPDR1030BMessageModes for the header,
        /// and against TransmitterDataModes for the data field. Bytes that no case writes stay
        /// zero, because a new byte array starts out zeroed.
        /// </summary>
        public byte[] CreateTxMessageBuffer(DataGridViewRow row, byte scenario, TPGEUtilities.eTTGScenarioMode scenariomode, byte ttgmode)
        {
            byte[] txarray = new byte[22];

            int index = 0;
            short fraction = 0;
            ushort sdxtemp = 0;
            uint b1 = 0;
            uint b2 = 0;
            double radix_ = 0;
            string sdxmsg;
            // Adds 10 to the time in column 14, multiplies by 1000 and divides by 25; a time of 5
            // gives (15 * 1000) / 25 = 600. The uint cast drops any fraction.
            uint sdxdelaytime = (uint)(((Convert.ToDouble(row.Cells[14].Value.ToString()) + 10d) * 1000d) / 25);    // (ms --> us) --> (/25) * 1000
            // The delay bytes go through SwapFourBytesFPGA before they are copied to offset 0.
            Buffer.BlockCopy(mytools.SwapFourBytesFPGA(BitConverter.GetBytes(sdxdelaytime)), 0, txarray, index, 4);// 4 bytes delay time (16 bits interpulse + 16 bits fraction)
            index += 4;

            ushort header = 0;
            ushort mask = 0;
            byte mode = (byte)Array.FindIndex(mytools.XPDR1030BMessageModes, s => s == row.Cells[1].Value.ToString()); // mode is enumerated (S, A, PW & Block Data TX)
            int precoded = 0;

            // Header bits 0 to 3 hold the interrogation code (mask 15), bits 4 to 6 the low power
            // generator index (mask 112), and bits 7 to 10 the TX path index (mask 1920). Each
            // field is cleared with its mask before the shifted value is ORed in.
            switch (mode)
            {
                // Mode 0 leaves bits 0 to 3 at zero and marks the message as precoded; with
                // generator index 2 and path index 3 the header is (2 << 4) | (3 << 7) = 32 + 384
                // = 416.
                case 0:
                    precoded = 1;
                    mask = 15;
                    header &= (ushort)(~mask);

                    mask = 112;
                    header = (ushort)((header & ~mask) | (Array.FindIndex(mytools.LowPowerGenerators, s => s == row.Cells[6].Value.ToString()) << 4));

                    mask = 1920;
                    header = (ushort)((header & ~mask) | (Array.FindIndex(mytools.TxPaths, s => s == row.Cells[15].Value.ToString()) << 7));
                    byte[] tmp = BitConverter.GetBytes(header);
                    // BitConverter gives the bytes in machine order; reversing them puts the high
                    // byte first on a little-endian machine.
                    Array.Reverse(tmp);
                    Buffer.BlockCopy(tmp, 0, txarray, index, 2);// Header Data, 16 bits
                    index += 2;
                    break;

                case 1:
                    precoded = 0;
                    mask = 15;
                    // The interrogation name's position plus 2 is the code, so the first name in
                    // InterrogationTypeName gives code 2.
                    header = (ushort)((header & ~mask) | (Array.FindIndex(mytools.InterrogationTypeName, s => s == row.Cells[2].Value.ToString()) + 2));

                    mask = 112;
                    header = (ushort)((header & ~mask) | (Array.FindIndex(mytools.LowPowerGenerators, s => s == row.Cells[6].Value.ToString()) << 4));

                    mask = 1920;
                    header = (ushort)((header & ~mask) | (Array.FindIndex(mytools.TxPaths, s => s == row.Cells[15].Value.ToString()) << 7));
                    tmp = BitConverter.GetBytes(header);
                    Array.Reverse(tmp);
                    Buffer.BlockCopy(tmp, 0, txarray, index, 2);// Header Data, 16 bits
                    index += 2;
                    break;

                case 2:
                    precoded = 0;
                    mask = 15;
                    // Mode 2 uses the fixed code 9 in bits 0 to 3.
                    header = (ushort)((header & ~mask) | 9);

                    mask = 112;
                    header = (ushort)((header & ~mask) | (Array.FindIndex(mytools.LowPowerGenerators, s => s == row.Cells[6].Value.ToString()) << 4));

                    mask = 1920;
                    header = (ushort)((header & ~mask) | (Array.FindIndex(mytools.TxPaths, s => s == row.Cells[15].Value.ToString()) << 7));
                    tmp = BitConverter.GetBytes(header);
                    Array.Reverse(tmp);
                    Buffer.BlockCopy(tmp, 0, txarray, index, 2);// Header Data, 16 bits
                    index += 2;
                    break;
            }

            int pathindex = Array.FindIndex(mytools.TxPaths, s => s == row.Cells[15].Value.ToString());
            // A power in column 10 that won't parse gives -20.
            double pwr = double.TryParse(row.Cells[10].Value.ToString(), out radix_) ? radix_ : -20d;

            // Path indexes up to 4 take the cable loss from numCabLoss, all higher indexes from
            // numCabLossBot. The loss is rounded to a whole number when the power control's
            // coercion interval is 1.
            if (pathindex <= 4)
            {
                pwr = mytools.GetSDXPower(pwr, (numPower.CoercionInterval == 1 ? Math.Round(numCabLoss.Value) : numCabLoss.Value), minpwr, maxpwr);
            }
            else
            {
                pwr = mytools.GetSDXPower(pwr, (numPower.CoercionInterval == 1 ? Math.Round(numCabLossBot.Value) : numCabLossBot.Value), minpwr, maxpwr);
            }

            if (ready25)
            {
                int switchpath = mytools.GetAntennaPwrSwitch(releasenumber, ready25, pwr, 0);
                // The frequency comes from the Display table; a value that won't parse as a short
                // gives 1030. precoded is passed as the TX number, so mode 0 messages use 1 and
                // the other modes 0.
                sdxtemp = (ushort)GetCorrectPower(switchpath, pwr, 0, 0, 0, mytools.GetFrequencyGroup(short.TryParse(dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Display].Rows[0][(int)eXPDRSDXDisplaytableCols.Frequency].ToString(), out fraction) ? fraction : 1030), precoded);
            }
            else
            {
                ushort rfpower = mytools.GetAdjustedPower(releasenumber, (short)pwr, Convert.ToDouble(row.Cells[9].Value.ToString()), scenariomode == eTTGScenarioMode.EmbeddedADSBOut, ttgmode == 1, scenario, readyverylow);
                // Without ready25 the word holds the PRF in bits 0 to 8 and the RF power in bits 9
                // to 15. With PRF 100 and RF power 3 the result is (3 << 9) | 100 = 1536 + 100 =
                // 1636.
                mask = 511;                                          // 00000001 11111111
                sdxtemp = 0;
                sdxtemp = (ushort)((sdxtemp & ~mask) | Convert.ToUInt16(row.Cells[9].Value.ToString()));         //PRF selection must be made before entering within the desInterface.

                mask = 65024;                                       // 11111110 00000000
                // After the ushort cast only the low 7 bits of rfpower are kept, so it must stay
                // below 128 to fit in bits 9 to 15.
                sdxtemp = (ushort)((sdxtemp & ~mask) | (rfpower << 9));
            }

            byte[] temp = BitConverter.GetBytes(sdxtemp);
            Array.Reverse(temp);
            Buffer.BlockCopy(temp, 0, txarray, index, 2);          // Power setting and PRF
            index += 2;

            switch ((byte)Array.FindIndex(mytools.TransmitterDataModes, s => s == row.Cells[1].Value.ToString()))
            {
                case 0:
                    // The hex text in cell 3 becomes a bit string four bits per character, as
                    // (length / 2) * 8; 14 hex characters give 56 bits. The parity step then
                    // changes the string using the hex values from cells 4 and 5, each taken as 0
                    // when it won't parse.
                    sdxmsg = mytools.GetBinFormat(row.Cells[3].Value.ToString(), ((row.Cells[3].Value.ToString().Length / 2) * 8));
                    mytools.AddressedSquittersParity(1, (uint)(uint.TryParse(row.Cells[4].Value.ToString(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b1) ? (int)b1 : 0), (uint)(uint.TryParse(row.Cells[5].Value.ToString(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b2) ? (int)b2 : 0), ref sdxmsg);

                    byte[] sdxbits = mytools.GetBytes(sdxmsg);
                    Buffer.BlockCopy(sdxbits, 0, txarray, index, sdxbits.Length);
                    // index moves on 14 bytes whatever the length of sdxbits, so the data field
                    // always ends at byte 22.
                    index += 14;

                    break;

                case 2:
                    sdxmsg = mytools.GetBinFormat(row.Cells[3].Value.ToString(), ((row.Cells[3].Value.ToString().Length / 2) * 8));
                    // Same as data mode 0, except that the parity call gets 0 as its first
                    // argument and not 1.
                    mytools.AddressedSquittersParity(0, (uint)(uint.TryParse(row.Cells[4].Value.ToString(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b1) ? (int)b1 : 0), (uint)(uint.TryParse(row.Cells[5].Value.ToString(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b2) ? (int)b2 : 0), ref sdxmsg);

                    sdxbits = mytools.GetBytes(sdxmsg);
                    Buffer.BlockCopy(sdxbits, 0, txarray, index, sdxbits.Length);
                    index += 14;

                    break;

                case 1:
                    index += 14;               // According to ICD (PW only, data field uses zeros)
                    break;

                case 3:
                    // The cell 3 value is turned into 12 bits and padded on the left to 16. The
                    // result is written from byte index + 12, so a two-byte result fills the last
                    // two bytes of the 14-byte field, and the bytes before it stay zero.
                    byte[] ttlbits = mytools.GetBytes(mytools.GetBinFormat(row.Cells[3].Value.ToString(), 12).PadLeft(16, '0'));
                    Buffer.BlockCopy(ttlbits, 0, txarray, index + 12, ttlbits.Length);            // the data is placed after the four useless bytes
                    index += 14;
                    break;

            }
            return txarray;

        }

        /// <summary>
        /// Returns the P1 deviation from column 30 of table 0 only when the P1 level in column 26
        /// is the einADditional name and column 30 parses as a short; otherwise 0.
        /// </summary>
        private short GetP1PowerDeviation()
        {
            Type power = typeof(eXPDRSDXPulseLevel);
            short pwrdevP1 = 0;
            return dataSetSDX.Tables[0].Rows[0][26].ToString() == Enum.GetName(power, (eXPDRSDXPulseLevel.einADditional)) && short.TryParse(dataSetSDX.Tables[0].Rows[0][30].ToString(), out pwrdevP1) ? pwrdevP1 : (short)0;
        }

        /// <summary>
        /// Same rule for P2: level in column 27, deviation in column 31, 0 when either test fails.
        /// </summary>
        private short GetP2PowerDeviation()
        {
            Type power = typeof(eXPDRSDXPulseLevel);
            short pwrdevP2 = 0;
            return dataSetSDX.Tables[0].Rows[0][27].ToString() == Enum.GetName(power, (eXPDRSDXPulseLevel.einADditional)) && short.TryParse(dataSetSDX.Tables[0].Rows[0][31].ToString(), out pwrdevP2) ? pwrdevP2 : (short)0;
        }

        /// <summary>
        /// Same rule for P3: level in column 28, deviation in column 32, 0 when either test fails.
        /// </summary>
        private short GetP3PowerDeviation()
        {
            Type power = typeof(eXPDRSDXPulseLevel);
            short pwrdevP3 = 0;
            return dataSetSDX.Tables[0].Rows[0][28].ToString() == Enum.GetName(power, (eXPDRSDXPulseLevel.einADditional)) && short.TryParse(dataSetSDX.Tables[0].Rows[0][32].ToString(), out pwrdevP3) ? pwrdevP3 : (short)0;
        }

        /// <summary>
        /// Gives the P4 deviation from column 33 only when the selected interrogation type index is
        /// 2, 3, 4 or 5 and the column 29 level is einADditional; any other index, or a failed
        /// parse, gives 0.
        /// </summary>
        private short GetP4PowerDeviation()
        {
            Type power = typeof(eXPDRSDXPulseLevel);
            short pwrdevP4 = 0;
            short lowestpwrdev = 0;

            switch (cboInterrType.SelectedIndex)
            {
                case 2:
                    lowestpwrdev = dataSetSDX.Tables[0].Rows[0][29].ToString() == Enum.GetName(power, (eXPDRSDXPulseLevel.einADditional)) && short.TryParse(dataSetSDX.Tables[0].Rows[0][33].ToString(), out pwrdevP4) ? pwrdevP4 : (short)0;
                    break;
                case 4:
                    lowestpwrdev = dataSetSDX.Tables[0].Rows[0][29].ToString() == Enum.GetName(power, (eXPDRSDXPulseLevel.einADditional)) && short.TryParse(dataSetSDX.Tables[0].Rows[0][33].ToString(), out pwrdevP4) ? pwrdevP4 : (short)0;
                    break;
                case 3:
                    lowestpwrdev = dataSetSDX.Tables[0].Rows[0][29].ToString() == Enum.GetName(power, (eXPDRSDXPulseLevel.einADditional)) && short.TryParse(dataSetSDX.Tables[0].Rows[0][33].ToString(), out pwrdevP4) ? pwrdevP4 : (short)0;
                    break;
                case 5:
                    lowestpwrdev = dataSetSDX.Tables[0].Rows[0][29].ToString() == Enum.GetName(power, (eXPDRSDXPulseLevel.einADditional)) && short.TryParse(dataSetSDX.Tables[0].Rows[0][33].ToString(), out pwrdevP4) ? pwrdevP4 : (short)0;
                    break;
            }
            return lowestpwrdev;
        }

        /// <summary>
        /// Divides 40,000,000 by the value, with 0 treated as 1 so there is no division by zero;
        /// 100 gives 400,000, and 0 gives 40,000,000.
        /// </summary>
        private int GetPeriod(int value)
        {
            return (40000000 / (value == 0 ? 1 : value));
        }

        /// <summary>
        /// Converts a reference power and deviations into a 16-bit power word. Port 0 adds only
        /// devpwr, and any other port also adds bdevpwr. With ready25 the word packs the switch
        /// path from bit 13 up, the coarse attenuation from bit 7 and the fine attenuation in the
        /// low bits. Otherwise it is the negated power minus 20, and 0 below 20. If the attenuation
        /// lookup returns no rows, the result is 0.
        /// </summary>
        private short GetCorrectPower(int sw, double refpwr, short devpwr, double bdevpwr, int port, int freq, int txnum)
        {
            short switchvpower = 0;
            double refpower = (port == 0 ? (refpwr + devpwr) : (refpwr + bdevpwr + devpwr));

            if (ready25)
            {
                DataTable dot = myContainer.GetAttCode(mytools.GetDot25Power(refpower), port, txnum, mytools.GetFrequencyGroup(freq), sw);

                if (dot.Rows.Count > 0)
                {
                    // The attenuation code is split by 256: code 300 gives coarse 1 and fine 44,
                    // and with switch path 1 the word is 8192 + 128 + 44 = 8364.
                    int coarseattenuation = (int)dot.Rows[0][1] / 256;
                    int fineattenuation = (int)dot.Rows[0][1] % 256;
                    switchvpower = (short)((sw << 13) | (coarseattenuation << 7) | fineattenuation);
                }
            }
            else
            {
                short otherpwr = (short)(refpower * -1);
                // For a reference power of -35 the negated value is 35 and the result is 15; for
                // -12 the negated value is under 20 and the result is 0.
                switchvpower = (short)((otherpwr < 20) ? 0 : (otherpwr - 20));
            }
            return switchvpower;
        }

        /// <summary>
        /// Returns the TBTime of the first ITable entry, or 0 when ITable is empty;
        /// GetInterPulseSchema passes it as the delay reference.
        /// </summary>
        public double DelayReference()
        {
            double dtimedefault = 0;

            if (ITable.Count > 0)
            {
                dtimedefault = ITable[0].TBTime;
            }
            return dtimedefault;
        }
        #endregion

        #region ISchema Methods

        /// <summary>
        /// Builds the inter-pulse schema from row 0 of table 16 and row 0 of table 0, with
        /// ITable.Count as its count and a fixed type of 12. Every numeric field that won't parse
        /// falls back to a fixed default, such as 100 for PRF, -20 for power and 1030 for
        /// frequency. Column 2 of table 16 is passed twice. The test mode is passed both as a flag
        /// that is true only for mode 1 and as a byte. Both tables must hold at least one row.
        /// </summary>
        public ISchema GetInterPulseSchema()
        {
            double tmpval = 0;
            bool flag = false;
            short num = 0;

            ISchema schema = new ISchema(myContainer, (short)ITable.Count,
                                                          ready25, releasenumber,
                                                          12,
                                                          short.TryParse(dataSetSDX.Tables[16].Rows[0][0].ToString(), out num) ? num : (short)100,
                                                          double.TryParse(dataSetSDX.Tables[16].Rows[0][1].ToString(), out tmpval) ? tmpval : -20,
                                                          double.TryParse(dataSetSDX.Tables[0].Rows[0][46].ToString(), out tmpval) ? tmpval : 1030,
                                                          numCabLoss.Value, numCabLossBot.Value,
                                                          double.TryParse(dataSetSDX.Tables[16].Rows[0][2].ToString(), out tmpval) ? tmpval : 0,
                                                          double.TryParse(dataSetSDX.Tables[16].Rows[0][3].ToString(), out tmpval) ? tmpval : 8,
                                                          0, 0, 0,
                                                          double.TryParse(dataSetSDX.Tables[16].Rows[0][5].ToString(), out tmpval) ? tmpval : 0.8,
                                                          double.TryParse(dataSetSDX.Tables[16].Rows[0][6].ToString(), out tmpval) ? tmpval : 0.8,
                                                          0, 0,
                                                          bool.TryParse(dataSetSDX.Tables[16].Rows[0][11].ToString(), out flag) ? flag : false,
                                                          false, 0, 0,
                                                          DelayReference(),
                                                          dataSetSDX.Tables[16].Rows[0][7].ToString(),
                                                          dataSetSDX.Tables[16].Rows[0][9].ToString(),
                                                          "CAL", "CAL",
                                                          double.TryParse(dataSetSDX.Tables[16].Rows[0][8].ToString(), out tmpval) ? tmpval : 0,
                                                          double.TryParse(dataSetSDX.Tables[16].Rows[0][10].ToString(), out tmpval) ? tmpval : 0,
                                                          0, 0, "", false, 0.0,
                                                          double.TryParse(dataSetSDX.Tables[16].Rows[0][2].ToString(), out tmpval) ? tmpval : 0,
                                                          this.mytools.GetSDXTestMode(dataSetSDX.Tables[0].Rows[0][43].ToString()) == 1,
                                                          (byte)this.mytools.GetSDXTestMode(dataSetSDX.Tables[0].Rows[0][43].ToString()),
                                                          false, true, false, 1,
                                                          this.mytools.GetPowerModeIndex(dataSetSDX.Tables[0].Rows[0][78].ToString()),
                                                          double.TryParse(dataSetSDX.Tables[0].Rows[0][42].ToString(), out tmpval) ? tmpval : 9,
                                                          false);

            return schema;
        }

        /// <summary>
        /// Builds a schema for one interrogation from the interrogation type selection, the PRF and
        /// power controls, and row 0 of table 0. Column 4 is passed twice, each time with a default
        /// of 2. Column 2 of table 16 is passed only while chkInterference is checked, and 0
        /// otherwise. The P1 to P4 levels from columns 26 to 29 are passed as text, followed by the
        /// deviations from columns 30 to 33.
        /// </summary>
        public ISchema GetSingleInterrSchema()
        {
            double tmpval = 0;
            bool flag = false;
            short num = 0;

            ISchema schema = new ISchema(myContainer, 0,
                                                      ready25, releasenumber,
                                                      (byte)cboInterrType.SelectedIndex,
                                                      (short)numPRF.Value,
                                                      numPower.Value,
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][46].ToString(), out tmpval) ? tmpval : 1030,
                                                      numCabLoss.Value,
                                                      numCabLossBot.Value,
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][2].ToString(), out tmpval) ? tmpval : 2,
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][3].ToString(), out tmpval) ? tmpval : 8,
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][4].ToString(), out tmpval) ? tmpval : 2,
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][4].ToString(), out tmpval) ? tmpval : 2,
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][59].ToString(), out tmpval) ? tmpval : 4.35, // BB_370
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][5].ToString(), out tmpval) ? tmpval : 0.8,
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][6].ToString(), out tmpval) ? tmpval : 0.8,
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][7].ToString(), out tmpval) ? tmpval : 0.8,
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][8].ToString(), out tmpval) ? tmpval : 0.8,
                                                      bool.TryParse(dataSetSDX.Tables[0].Rows[0][9].ToString(), out flag) ? flag : false,
                                                      bool.TryParse(dataSetSDX.Tables[0].Rows[0][10].ToString(), out flag) ? flag : false,
                                                      short.TryParse(dataSetSDX.Tables[0].Rows[0][11].ToString(), out num) ? num : (short)0,
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][12].ToString(), out tmpval) ? tmpval : 0,
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][13].ToString(), out tmpval) ? tmpval : 0,
                                                      dataSetSDX.Tables[0].Rows[0][26].ToString(),
                                                      dataSetSDX.Tables[0].Rows[0][27].ToString(),
                                                      dataSetSDX.Tables[0].Rows[0][28].ToString(),
                                                      dataSetSDX.Tables[0].Rows[0][29].ToString(),
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][30].ToString(), out tmpval) ? tmpval : 0,
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][31].ToString(), out tmpval) ? tmpval : 0,
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][32].ToString(), out tmpval) ? tmpval : 0,
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][33].ToString(), out tmpval) ? tmpval : 0,
                                                      dataSetSDX.Tables[0].Rows[0][58].ToString(), // BB_372 (PeriodicPowerControlEnabled)
                                                      bool.TryParse(dataSetSDX.Tables[0].Rows[0][39].ToString(), out flag) ? flag : false,
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][40].ToString(), out tmpval) ? tmpval : 0.8,
                                                      chkInterference.Checked ? double.TryParse(dataSetSDX.Tables[16].Rows[0][2].ToString(), out tmpval) ? tmpval : 0 : 0,
                                                      false,
                                                      (byte)this.mytools.GetSDXTestMode(dataSetSDX.Tables[0].Rows[0][43].ToString()),
                                                      false, true, false, 1,
                                                      this.mytools.GetPowerModeIndex(dataSetSDX.Tables[0].Rows[0][78].ToString()),
                                                      double.TryParse(dataSetSDX.Tables[0].Rows[0][42].ToString(), out tmpval) ? tmpval : 9,
                                                      false);
            return schema;
       }
    

        /// <summary>
        /// Builds a schema from the table 18 row that matches the given TopBot and RowIndex, and
        /// returns null when no row matches. Only the first match is used. The pulse fields, flags
        /// and P1 to P4 levels and deviations come from that row, while frequency, cable losses,
        /// power control and test mode still come from table 0 and the controls. Unlike the other
        /// overload, it passes topbot as the second argument, the fixed value 4.35 where the other
        /// reads column 59, and true as the first of the four flags that follow the test mode.
        /// </summary>
        public ISchema GetSingleInterrSchema(int topbot, int index)
        {
            double tmpval = 0;
            bool flag = false;
            short num = 0;

            ISchema schema = null;
            // The filter is built from the two integers, so a matching row must hold exactly these
            // TopBot and RowIndex values.
            DataRow[] rows = dataSetSDX.Tables[18].Select("TopBot = " + topbot.ToString() + " AND  RowIndex = " + index.ToString());

            if (rows.Length >= 1)
                schema = new ISchema(myContainer, (short)topbot,
                                                  ready25, releasenumber,
                                                  mytools.GetInterrogationType(rows[0][1].ToString()),
                                                  (short)numPRF.Value,
                                                  numPower.Value,
                                                  double.TryParse(dataSetSDX.Tables[0].Rows[0][46].ToString(), out tmpval) ? tmpval : 1030,
                                                  numCabLoss.Value,
                                                  numCabLossBot.Value,
                                                  double.TryParse(rows[0][2].ToString(), out tmpval) ? tmpval : 2,
                                                  double.TryParse(rows[0][3].ToString(), out tmpval) ? tmpval : 8,
                                                  double.TryParse(rows[0][4].ToString(), out tmpval) ? tmpval : 2,
                                                  double.TryParse(rows[0][4].ToString(), out tmpval) ? tmpval : 2,
                                                  4.35, // BB_370
                                                  double.TryParse(rows[0][5].ToString(), out tmpval) ? tmpval : 0.8,
                                                  double.TryParse(rows[0][6].ToString(), out tmpval) ? tmpval : 0.8,
                                                  double.TryParse(rows[0][7].ToString(), out tmpval) ? tmpval : 0.8,
                                                  double.TryParse(rows[0][8].ToString(), out tmpval) ? tmpval : 0.8,
                                                  bool.TryParse(rows[0][9].ToString(), out flag) ? flag : false,
                                                  bool.TryParse(rows[0][10].ToString(), out flag) ? flag : false,
                                                  short.TryParse(rows[0][11].ToString(), out num) ? num : (short)0,
                                                  double.TryParse(rows[0][12].ToString(), out tmpval) ? tmpval : 0,
                                                  double.TryParse(rows[0][13].ToString(), out tmpval) ? tmpval : 0,
                                                  rows[0][15].ToString(),
                                                  rows[0][16].ToString(),
                                                  rows[0][17].ToString(),
                                                  rows[0][18].ToString(),
                                                  double.TryParse(rows[0][19].ToString(), out tmpval) ? tmpval : 0,
                                                  double.TryParse(rows[0][20].ToString(), out tmpval) ? tmpval : 0,
                                                  double.TryParse(rows[0][21].ToString(), out tmpval) ? tmpval : 0,
                                                  double.TryParse(rows[0][22].ToString(), out tmpval) ? tmpval : 0,
                                                  dataSetSDX.Tables[0].Rows[0][58].ToString(), // BB_372 (PeriodicPowerControlEnabled)
                                                  bool.TryParse(dataSetSDX.Tables[0].Rows[0][39].ToString(), out flag) ? flag : false,
                                                  double.TryParse(dataSetSDX.Tables[0].Rows[0][40].ToString(), out tmpval) ? tmpval : 0.8,
                                                  chkInterference.Checked ? double.TryParse(dataSetSDX.Tables[16].Rows[0][2].ToString(), out tmpval) ? tmpval : 0 : 0,
                                                  false,
                                                  (byte)this.mytools.GetSDXTestMode(dataSetSDX.Tables[0].Rows[0][43].ToString()),
                                                  true, true, false, 1,
                                                  this.mytools.GetPowerModeIndex(dataSetSDX.Tables[0].Rows[0][78].ToString()),
                                                  double.TryParse(dataSetSDX.Tables[0].Rows[0][42].ToString(), out tmpval) ? tmpval : 9,
                                                  false);

            return schema;
        }
        #endregion
    }
}
