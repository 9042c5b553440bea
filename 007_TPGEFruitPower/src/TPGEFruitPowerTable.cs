/*
 * Builds randomized playback tables for ATCRBS and Mode S and packs them into public byte arrays,
 * plus a separate list of multilateration messages. For each table, a caller loads 70 per-step
 * quantities, sets the generator count, then calls the Calculate method. That method shuffles
 * exact step counts into random order, adds random codes, packs fixed-size records, repeats them
 * to fill the array and sets a period. GetMultilaterationBlock shuffles five message-type counts
 * into MLatMessage objects with random hex payloads. Each draw uses rejection sampling against
 * per-bucket quotas, so the outputs hold exact counts in random order.
 */
using System;
using System.Collections.Generic;

namespace TPGEFruitPower
{
    public class TPGEFruitPowerTable
    {
        #region ATCRBS Section

        //ATCRBS Tables
        ushort[] ATCRBSQtyPerDB_Table = new ushort[70];  //Must be AscendingOrder as Mininum Value then all permutions
		ushort[] ATCRBSPowerTablePerDB = new ushort[70];  //Must be AscendingOrder as Mininum Value then all permutions
		ushort[] ATCRBSMemoryPerDB = new ushort[70];
        /// <summary>
        /// Running totals of ATCRBSQtyPerDB_Table, built by LoadATCRBSQtyPerDBTable and used to map
        /// a random draw onto a step.
        /// </summary>
        ushort[] ATCRBSPowerTableQty = new ushort[70];
        /// <summary>
        /// Per record, before packing: the chosen power step, the position and the 12-bit code.
        /// </summary>
        ushort[] ATCRBSMemory = new ushort[24137];
        ushort[] ATCRBSPosition = new ushort[24137];
        ushort[] ATCRBSCode = new ushort[24137];
        /// <summary>
        /// Indexed by how many of a code's 12 bits are set (0 to 12): CodeWeight holds each count's
        /// quota and CodePerBitCount how many have been drawn.
        /// </summary>
        ushort[] ATCRBSCodeWeight = new ushort[13];
        ushort[] ATCRBSCodePerBitCount = new ushort[13];

        /// <summary>
        /// Four bytes per record for 24137 records. After a successful Calculate call every slot is
        /// filled, and slots past the drawn count repeat the first records.
        /// </summary>
        public byte[] ATCRBSData = new byte[24137 * 4];

        ushort NumATCRBSGen;
        uint ATCRBS_Period;
        public ushort Number_ATCRBS_Generators
        {
            get { return NumATCRBSGen; }
            set { NumATCRBSGen = value; }
        }
        public uint ATCRBSPeriod
        {
            get { return ATCRBS_Period; }
            set { ATCRBS_Period = value; }
        }

        /// <summary>
        /// An array whose length is not exactly 70 is ignored without error, so the earlier tables
        /// stay in place. Example: data starting 2, 3, 0, 4 gives running totals 2, 5, 5, 9. A
        /// total above 65535 wraps when cast to ushort.
        /// </summary>
        public void LoadATCRBSQtyPerDBTable(ushort[] data)
        {
            if (data.Length == 70)
            {
                uint total=0;
                for (int i = 0; i < 70; i++)
                {
                    ATCRBSQtyPerDB_Table[i] = data[i];
                    total += data[i];
                    ATCRBSPowerTableQty[i] = (ushort)total;
                }
            }
        }

        /// <summary>
        /// Needs LoadATCRBSQtyPerDBTable and a nonzero Number_ATCRBS_Generators first. Otherwise
        /// the range check fails, ATCRBSPeriod ends at 0 and ATCRBSData keeps its previous
        /// contents.
        /// </summary>
        public void CalculateRandomPowerATCRBSMemory()
        {
            // Each Random is seeded from the current millisecond alone, so seeds lie in 0 to 999
            // and calls made at the same millisecond value produce identical tables.
            DateTime temptime = System.DateTime.Now;
            System.Random r_power = new Random(temptime.Millisecond);
            temptime = System.DateTime.Now;
            System.Random r_position = new Random(temptime.Millisecond);
            temptime = System.DateTime.Now;
            System.Random r_code = new Random(temptime.Millisecond);

            int r = 0;
            int tp = 0;
            uint ATCRBScount = 0;

            // ATCRBScount is the number of records to generate; the quotas below are computed from
            // it before the range check.
            for (uint x = 0; x < 70; x++)
            {
                ATCRBScount += ATCRBSQtyPerDB_Table[x];
            }

            //EC Scale
            ATCRBSCodeWeight[0] = (ushort)(ATCRBScount * 0.00125);  //100
            ATCRBSCodeWeight[1] = (ushort)(ATCRBScount * 0.01875);  //1500
            ATCRBSCodeWeight[2] = (ushort)(ATCRBScount * 0.05); //4000
            ATCRBSCodeWeight[3] = (ushort)(ATCRBScount * 0.08); //6400
            ATCRBSCodeWeight[4] = (ushort)(ATCRBScount * 0.1);  //8000
            ATCRBSCodeWeight[6] = (ushort)(ATCRBScount * 0.1);  //8000
            ATCRBSCodeWeight[7] = (ushort)(ATCRBScount * 0.07); //5600
            ATCRBSCodeWeight[8] = (ushort)(ATCRBScount * 0.03); //2400
            ATCRBSCodeWeight[9] = (ushort)(ATCRBScount * 0.02); //1600
            ATCRBSCodeWeight[10] = (ushort)(ATCRBScount * 0.01875); //1500
            ATCRBSCodeWeight[11] = (ushort)(ATCRBScount * 0.01); //800
            ATCRBSCodeWeight[12] = (ushort)(ATCRBScount * 0.00125); //100

            //Remainder to 5 ones
            ATCRBSCodeWeight[5] = (ushort)(ATCRBScount - (ATCRBSCodeWeight[0] + ATCRBSCodeWeight[1] + ATCRBSCodeWeight[2] + ATCRBSCodeWeight[3] + ATCRBSCodeWeight[4] + ATCRBSCodeWeight[6] + ATCRBSCodeWeight[7] + ATCRBSCodeWeight[8] + ATCRBSCodeWeight[9] + ATCRBSCodeWeight[10] + ATCRBSCodeWeight[11] + ATCRBSCodeWeight[12]));
            ATCRBS_Period = 0; //0 Disables

            // Records must fit the 24137-slot arrays; a zero or larger total, or zero generators,
            // skips all generation.
            if (NumATCRBSGen != 0 && ATCRBScount != 0 && ATCRBScount <= 24137)
            {
                // Reset counters
                r = 0;
                for (uint x = 0; x < 70; x++)
                    ATCRBSMemoryPerDB[x] = 0;
                for (uint x = 0; x < 13; x++)
                    ATCRBSCodePerBitCount[x] = 0;
                for (uint x = 0; x < ATCRBScount; x++)
                {
                    bool not_done = true; //Just stop it from loop forever after it is written
                    while (not_done)
                    {
                        // r picks a step with chance proportional to its requested count. Example:
                        // with counts 2 and 3 (totals 2, 5), r = 3 fails 3 < 2 and passes 3 < 5,
                        // so step 1 is chosen. Because r is below the last running total, tp stays
                        // under 70, and zero-count steps are never chosen.
                        r = r_power.Next(0, (int)ATCRBScount);
                        for (tp = 0; tp < 70; tp++)	// check that the power level is still under the table boundary
                        {
                            if (r - ATCRBSPowerTableQty[tp]<0)
                                break;
                        }
                        // A draw landing on a step that is already full is discarded and redrawn.
                        // The loop ends because the step quotas sum to ATCRBScount.
                        if (ATCRBSMemoryPerDB[tp] < ATCRBSQtyPerDB_Table[tp])	//quantity of this power is still OK
                        {
                            ATCRBSMemory[x] = (ushort)tp;
                            ATCRBSMemoryPerDB[tp]++;
                            not_done = false;
                        }
                    }

                    // The exclusive upper bound of the position draw rises with the generator
                    // count. Counts above 6 match no case and leave the slot's earlier value,
                    // which is 0 on a fresh object.
                    switch (NumATCRBSGen)
                    {
                        case 1:
                            ATCRBSPosition[x] = (ushort)r_position.Next(0, 15);
                            break;
                        case 2:
                            ATCRBSPosition[x] = (ushort)r_position.Next(0, 56);
                            break;
                        case 3:
                            ATCRBSPosition[x] = (ushort)r_position.Next(0, 98);
                            break;
                        case 4:
                            ATCRBSPosition[x] = (ushort)r_position.Next(0, 139);
                            break;
                        case 5:
                            ATCRBSPosition[x] = (ushort)r_position.Next(0, 181);
                            break;
                        case 6:
                            ATCRBSPosition[x] = (ushort)r_position.Next(0, 222);
                            break;
                    }
                    not_done = true;
                    while (not_done)
                    {
                        // Any 12-bit code is drawn and kept only while its set-bit count still has
                        // quota, so the codes follow the weights exactly; repeated codes are
                        // allowed.
                        ATCRBSCode[x] = (ushort)r_code.Next(0, 4096);
                        int numones = NumberOnesBinary(ATCRBSCode[x]);
                        if (ATCRBSCodePerBitCount[numones] < ATCRBSCodeWeight[numones])
                        {
                            ATCRBSCodePerBitCount[numones]++;
                            not_done = false;
                        }
                    }
                }
                // Record layout: power step, position (at most 221, so it fits a byte), code bits
                // 0 to 7, then code bits 8 to 11. Example: code 0x5A3 packs as 0xA3 then 0x05.
                for (uint y = 0; y < ATCRBScount; y++)
                {
                    ATCRBSData[y * 4] = (byte)(ATCRBSMemory[y]);
                    ATCRBSData[y * 4 + 1] = (byte)(ATCRBSPosition[y]);
                    ATCRBSData[y * 4 + 2] = (byte)(ATCRBSCode[y] & 0xFF);
                    ATCRBSData[y * 4 + 3] = (byte)((ATCRBSCode[y] & 0x0F00) >> 8);
                }
                tp = 0;
                // Fills the rest of the array by cycling through the drawn records: with 3
                // records, slots 3, 4, 5 and 6 copy records 0, 1, 2 and 0.
                for (uint y = ATCRBScount; y < 24137; y++)
                {
                    ATCRBSData[y * 4] = ATCRBSData[tp * 4];
                    ATCRBSData[y * 4 + 1] = ATCRBSData[tp * 4 + 1];
                    ATCRBSData[y * 4 + 2] = ATCRBSData[tp * 4 + 2];
                    ATCRBSData[y * 4 + 3] = ATCRBSData[tp * 4 + 3];
                    tp++;
                    if (tp == ATCRBScount)
                        tp = 0;
                }
                // Integer division happens before the multiply. Example: 1000 records and 2
                // generators give 1000000 / 1000 = 1000, times 2, minus 1, which is 1999.
                ATCRBS_Period = (1000000 / ATCRBScount * NumATCRBSGen) - 1;
            }
        }

        /// <summary>
        /// Counts set bits by testing the low bit and shifting sixteen times, which covers a whole
        /// ushort; 0x5A3 gives 6. Codes here stay below 4096, so results fall in 0 to 12, matching
        /// the 13 quota slots.
        /// </summary>
        private ushort NumberOnesBinary(ushort code)
        {
            ushort result=0;
            int tempcount = 16;
            ushort tempcode = code;
            while (tempcount-- != 0)
            {
                if ((tempcode % 2) == 1)
                    result++;
                tempcode >>=1;
            }
            return result;
        }

        #endregion


        #region ModeS Section

        /// <summary>
        /// Sixteen bytes per record for 4124 records, filled with the same cyclic repetition as
        /// ATCRBSData.
        /// </summary>
        public byte[] ModeSData = new byte[16 * 4124];

        //ModeS
        ushort[] ModeSQtyPerDB_Table = new ushort[70];  //Must be AscendingOrder as Mininum Value then all permutions
        ushort[] ModeSPowerTableQty = new ushort[70];
        ushort[] ModeSMemoryPerDB = new ushort[70];
        ushort[] ModeSMemory = new ushort[4124];

        /// <summary>
        /// Five DF buckets: Per holds each bucket's quota, Qty the running totals of those quotas,
        /// and Saved how many have been drawn.
        /// </summary>
        ushort[] DFTableQtySaved = new ushort[5];
        ushort[] DFTableQty = new ushort[5];
        ushort[] DFTableQtyPer = new ushort[5];
        /// <summary>
        /// Public so a caller can change the mix before calling CalculateRandomPowerModeSMemory.
        /// Only the first four entries are read; bucket 4 takes whatever count remains.
        /// </summary>
        public double[] DFMixPercentage = { 28.0, 28.0, 0, 22.0, 22.0 };

        public byte[] ModeSDF = new byte[4124];
        /// <summary>
        /// Seven random 16-bit words per record, stored consecutively starting at index x * 7.
        /// </summary>
        ushort[] ModeSCode = new ushort[7 * 4124];

        ushort NumModeSGen;
        uint ModeS_Period;
        public ushort Number_ModeS_Generators
        {
            get { return NumModeSGen; }
            set { NumModeSGen = value; }
        }
        public uint ModeSPeriod
        {
            get { return ModeS_Period; }
            set { ModeS_Period = value; }
        }

        /// <summary>
        /// Same rule as the ATCRBS loader: exactly 70 entries are loaded, or nothing changes.
        /// </summary>
        public void LoadModeSQtyPerDBTable(ushort[] data)
        {
            if (data.Length == 70)
            {
                uint total = 0;
                for (int i = 0; i < 70; i++)
                {
                    ModeSQtyPerDB_Table[i] = data[i];
                    total += data[i];
                    ModeSPowerTableQty[i] = (ushort)total;
                }
            }
        }

        /// <summary>
        /// Follows the ATCRBS shuffle, then gives each record one of five DF byte values through a
        /// second quota draw, plus seven random payload words.
        /// </summary>
        public void CalculateRandomPowerModeSMemory()
        {
            DateTime temptime = System.DateTime.Now;
            System.Random r_power = new Random(temptime.Millisecond);
            temptime = System.DateTime.Now;
            System.Random r_code = new Random(temptime.Millisecond);
            temptime = System.DateTime.Now;
            System.Random r_DF = new Random(temptime.Millisecond);

            int r = 0;
            int tp = 0;
            int dfp = 0;

            //Reset Table Counters
            for (uint x = 0; x < 70; x++)
                ModeSMemoryPerDB[x] = 0;
            for (uint x = 0; x < 5; x++)
                DFTableQtySaved[x] = 0;

            // ModeSCount is a ushort, so table totals above 65535 wrap, and the range check below
            // sees the wrapped value.
            ushort ModeSCount = 0;
            for (uint x = 0; x < 70; x++)
            {
                ModeSCount += ModeSQtyPerDB_Table[x];
            }

            //DF Scale
            DFTableQtyPer[0] = (ushort)(ModeSCount * DFMixPercentage[0] / 100.0);  //28% DF=32
            DFTableQtyPer[1] = (ushort)(ModeSCount * DFMixPercentage[1] / 100.0);  //28% DF=40
            DFTableQtyPer[2] = (ushort)(ModeSCount * DFMixPercentage[2] / 100.0);  //0% DF=136
            DFTableQtyPer[3] = (ushort)(ModeSCount * DFMixPercentage[3] / 100.0);  //22% DF=160
            // Bucket 4 takes the remainder, so the five quotas sum to ModeSCount provided the
            // first four do not exceed it. With 100 records and the default mix, the quotas are
            // 28, 28, 0, 22 and 22, with running totals 28, 56, 56, 78 and 100.
            DFTableQtyPer[4] = (ushort)(ModeSCount - (DFTableQtyPer[0] + DFTableQtyPer[1] + DFTableQtyPer[2] + DFTableQtyPer[3]));  //22% DF=168

            DFTableQty[0] = DFTableQtyPer[0];
            DFTableQty[1] = (ushort)(DFTableQty[0] + DFTableQtyPer[1]);
            DFTableQty[2] = (ushort)(DFTableQty[1] + DFTableQtyPer[2]);
            DFTableQty[3] = (ushort)(DFTableQty[2] + DFTableQtyPer[3]);
            DFTableQty[4] = (ushort)(DFTableQty[3] + DFTableQtyPer[4]);
            ModeS_Period = 0; //0 Disables.

            // 4124 is the record capacity of ModeSMemory and ModeSDF. Outside the range,
            // ModeSPeriod stays 0 and ModeSData is left untouched.
            if (NumModeSGen != 0 && ModeSCount != 0 && ModeSCount <= 4124)
            {
                for (uint x = 0; x < ModeSCount; x++)
                {
                    bool not_done = true; //Just stop it from loop forever after it is written
                    while (not_done)
                    {
                        r = r_power.Next(0, ModeSCount);
                        for (tp = 0; tp < 70; tp++) // check that the power level is still under the table boundary
                        {
                            if (r - ModeSPowerTableQty[tp]<0)
                                break;
                        }
                        if (ModeSMemoryPerDB[tp] < ModeSQtyPerDB_Table[tp])	//quantity of this power is still OK
                        {
                            ModeSMemory[x] = (ushort)tp;
                            ModeSMemoryPerDB[tp]++;
                            not_done = false;
                        }
                    }
                    not_done = true; //Just stop it from loop forever after it is written
                    while (not_done)
                    {
                        // Uses the same rejection sampling over the five DF buckets. A zero-quota
                        // bucket, such as bucket 2 under the default mix, is never picked because
                        // its running total equals the one before it.
                        dfp = r_DF.Next(0, ModeSCount);
                        for (tp = 0; tp < 5; tp++) // check that the DF is still under the table boundary
                        {
                            if (dfp - DFTableQty[tp]<0)
                                break;
                        }
                        if (DFTableQtySaved[tp] < DFTableQtyPer[tp])	//quantity of this DF is still OK
                        {
                            switch (tp)
                            {
                                case 0:
                                    ModeSDF[x] = 32;
                                    break;
                                case 1:
                                    ModeSDF[x] = 40;
                                    break;
                                case 2:
                                    ModeSDF[x] = 136;
                                    break;
                                case 3:
                                    ModeSDF[x] = 160;
                                    break;
                                case 4:
                                    ModeSDF[x] = 168;
                                    break;
                            }
                            DFTableQtySaved[tp]++;
                            not_done = false;
                        }
                    }
                    ModeSCode[x * 7 + 0] = (ushort)r_code.Next(0, 65536);
                    ModeSCode[x * 7 + 1] = (ushort)r_code.Next(0, 65536);
                    ModeSCode[x * 7 + 2] = (ushort)r_code.Next(0, 65536);
                    ModeSCode[x * 7 + 3] = (ushort)r_code.Next(0, 65536);
                    ModeSCode[x * 7 + 4] = (ushort)r_code.Next(0, 65536);
                    ModeSCode[x * 7 + 5] = (ushort)r_code.Next(0, 65536);
                    ModeSCode[x * 7 + 6] = (ushort)r_code.Next(0, 65536);
                }
                tp = 0;
                // Record layout: byte 0 zero, byte 1 power step, byte 2 DF value, bytes 3 to 14
                // the first six words high byte first, and byte 15 the low byte of the seventh
                // word. tp advances seven times per record, so it stays equal to x * 7.
                for (uint x = 0; x < ModeSCount; x++)
                {
                    ModeSData[x * 16 + 0] = 0;
                    ModeSData[x * 16 + 1] = (byte)ModeSMemory[x];
                    ModeSData[x * 16 + 2] = ModeSDF[x];
                    ModeSData[x * 16 + 3] = (byte)((ModeSCode[tp] & 0xFF00) >> 8);
                    ModeSData[x * 16 + 4] = (byte)(ModeSCode[tp++] & 0x00FF);
                    ModeSData[x * 16 + 5] = (byte)((ModeSCode[tp] & 0xFF00) >> 8);
                    ModeSData[x * 16 + 6] = (byte)(ModeSCode[tp++] & 0x00FF);
                    ModeSData[x * 16 + 7] = (byte)((ModeSCode[tp] & 0xFF00) >> 8);
                    ModeSData[x * 16 + 8] = (byte)(ModeSCode[tp++] & 0x00FF);
                    ModeSData[x * 16 + 9] = (byte)((ModeSCode[tp] & 0xFF00) >> 8);
                    ModeSData[x * 16 + 10] = (byte)(ModeSCode[tp++] & 0x00FF);
                    ModeSData[x * 16 + 11] = (byte)((ModeSCode[tp] & 0xFF00) >> 8);
                    ModeSData[x * 16 + 12] = (byte)(ModeSCode[tp++] & 0x00FF);
                    ModeSData[x * 16 + 13] = (byte)((ModeSCode[tp] & 0xFF00) >> 8);
                    ModeSData[x * 16 + 14] = (byte)(ModeSCode[tp++] & 0x00FF);
                    ModeSData[x * 16 + 15] = (byte)(ModeSCode[tp++] & 0x00FF); //Padding
                }
                tp = 0;
                // Cycles the drawn records into the remaining slots, as the ATCRBS fill does.
                for (uint y = ModeSCount; y < 4124; y++)
                {
                    ModeSData[y * 16 + 0] = ModeSData[tp * 16 + 0];
                    ModeSData[y * 16 + 1] = ModeSData[tp * 16 + 1];
                    ModeSData[y * 16 + 2] = ModeSData[tp * 16 + 2];
                    ModeSData[y * 16 + 3] = ModeSData[tp * 16 + 3];
                    ModeSData[y * 16 + 4] = ModeSData[tp * 16 + 4];
                    ModeSData[y * 16 + 5] = ModeSData[tp * 16 + 5];
                    ModeSData[y * 16 + 6] = ModeSData[tp * 16 + 6];
                    ModeSData[y * 16 + 7] = ModeSData[tp * 16 + 7];
                    ModeSData[y * 16 + 8] = ModeSData[tp * 16 + 8];
                    ModeSData[y * 16 + 9] = ModeSData[tp * 16 + 9];
                    ModeSData[y * 16 + 10] = ModeSData[tp * 16 + 10];
                    ModeSData[y * 16 + 11] = ModeSData[tp * 16 + 11];
                    ModeSData[y * 16 + 12] = ModeSData[tp * 16 + 12];
                    ModeSData[y * 16 + 13] = ModeSData[tp * 16 + 13];
                    ModeSData[y * 16 + 14] = ModeSData[tp * 16 + 14];
                    ModeSData[y * 16 + 15] = ModeSData[tp * 16 + 15];
                    tp++;
                    if (tp == ModeSCount)
                        tp = 0;
                }
                // Example: 1000 records and 1 generator give 1000000 / 1000 * 1 - 1 = 999.
                ModeS_Period = (uint)((1000000 / ModeSCount * NumModeSGen) - 1);
            }
        }
        #endregion

        #region MultiLateration Section

        /// <summary>
        /// Running totals of the requested per-type counts, rebuilt on each GetMultilaterationBlock
        /// call.
        /// </summary>
        public ushort[] MessageTableQty = new ushort[5]; //5 message type 1,2,3,4,5

        /// <summary>
        /// Reset to zero at the start of each call and incremented per drawn message; afterwards
        /// each entry equals the requested count for its type.
        /// </summary>
        public ushort[] MessagePerWeight = new ushort[5]; //Contains the number of each message type per package 

        /// <summary>
        /// Reads qty[0] to qty[4], so qty needs at least five entries; all zeros returns an empty
        /// list. The result holds exactly qty[k] messages of type k in random order, each visible
        /// with power -20 and its other numeric fields zero.
        /// </summary>
        public System.Collections.Generic.List<MLatMessage> GetMultilaterationBlock(ushort[] qty)
        {
            ushort MLatCount = 0;
            int r;

            DateTime temptime = System.DateTime.Now;
            System.Random r_message = new Random(temptime.Millisecond);
            temptime = System.DateTime.Now;
            System.Random r_crbs_mlat_data = new Random(temptime.Millisecond);
            temptime = System.DateTime.Now;
            System.Random r_modes_mlat_data = new Random(temptime.Millisecond);

            // Example: qty 1, 0, 2, 0, 1 gives running totals 1, 1, 3, 3, 4. MLatCount is a
            // ushort, so a total above 65535 wraps.
            for (int x = 0; x <= 4; x++)
            {
                MLatCount += qty[x];
                MessageTableQty[x] = MLatCount;
                MessagePerWeight[x] = 0;
            }
            ushort[] MessageList = new ushort[MLatCount];
            for (uint i = 0; i < MLatCount; i++)
            {
                bool not_done = true; //Just stop it from loop forever after it is written
                while (not_done)
                {
                    // r maps through the running totals to a type; a type already at its requested
                    // count is redrawn.
                    r = r_message.Next(0, MLatCount);
                    int tp;
                    for (tp = 0; tp <= 4; tp++) // check that the message type is still under the table boundary   
                    {
                        if (r - MessageTableQty[tp]<0)
                            break;
                    }
                    if (MessagePerWeight[tp] < qty[tp]) //quantity of this message type is still OK
                    {
                        MessageList[i] = (ushort)tp;
                        MessagePerWeight[tp]++;
                        not_done = false;
                    }
                }
            }
            string data;
            System.Collections.Generic.List<MLatMessage> templist = new System.Collections.Generic.List<MLatMessage>();
            for (uint x = 0; x < MLatCount; x++)
            {
                switch (MessageList[x])
                {
                    // Types 0 and 1 get two independent 12-bit values as three hex digits each,
                    // six characters in all; for example 255 and 4095 give "0FF" and "FFF".
                    case 0:
                    case 1:
                        // r_crbs_mlat_data is shared by types 0 to 3, so the values each message
                        // receives depend on the shuffled order.
                        int d1 =r_crbs_mlat_data.Next(0, 4096); 
                        data = d1.ToString("X03");
                        data += r_crbs_mlat_data.Next(0, 4096).ToString("X03");
                        // The type index goes into both Ident and ParentIdent, and TxChannel and
                        // Path keep the constructor defaults.
                        templist.Add(new MLatMessage((byte)MessageList[x],(byte)MessageList[x],true,data,"",0,-20,0,false,false,0,0,0));
                        break;
                    // Types 2 and 3 get a single 12-bit value as three hex digits.
                    case 2:
                    case 3:
                        int d2 = r_crbs_mlat_data.Next(0, 4096); 
                        data = d2.ToString("X03");
                        templist.Add(new MLatMessage((byte)MessageList[x], (byte)MessageList[x], true, data, "", 0, -20, 0, false, false, 0, 0, 0));
                        break;
                    case 4:
                        // Type 4 data is 28 hex characters: the two-character prefix, five
                        // four-digit words and six zero digits.
                        data = "88";
                        for (int i = 0; i < 5; i++)
                            data += r_modes_mlat_data.Next(0, 65536).ToString("X04"); // ES Data
                        data += "000000"; //24 bit parity
                        templist.Add(new MLatMessage((byte)MessageList[x], (byte)MessageList[x], true, data, "", 0, -20, 0, false, false, 0, 0, 0));
                        break;
                }
            }
            return templist;
        }

        #endregion

    }

}
