/*
 * Keeps the control's numeric inputs, pulse tables and outward events in step through the shared
 * dataset dataSetSMLat. Change handlers on the doublet, mode and no-limit inputs first compare the
 * control with row 0 of table 0. When the value really moved, they write the binding back and
 * accept the changes, and they record Action or Cancel in actionEvent. The doublet and mode
 * handlers then call EnableControls and AdjustRanges, so the other inputs' limits follow the
 * remaining budget, and only then raise their public event. InitializePulseInfoTables rebuilds
 * pulse tables 4 to 13 with one row per transmit channel; the per-row initializers, the Update
 * methods and the TxId lookups then read and write those rows. The remaining handlers forward
 * events or copy enabled and visible states into tables 2 and 3.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Boolean = System.Boolean;
using TPGEUtilities;

namespace AlvaLor
{
    public partial class TPGESMLat : UserControl
    {
        /// <summary>
        /// Adjust the ranges of the doublet and mode controls after one of them changed
        /// </summary>
        private void AdjustRanges(eMLatMessages msg, double maxrange)
        {
            // Upper bound for the changed doublet control. It is only computed in the two doublet
            // cases; the mode cases never use it.
            double newdoubleteachange = 0;

            // Each case first sets the changed control's own maximum, then re-checks every other
            // doublet and mode control. A control stays enabled unless its value equals its range
            // minimum and that minimum is not below maxrange. An enabled control gets a maximum of
            // its value plus maxrange, or plus half of maxrange for a doublet. Example: a control
            // at 0 with minimum 0 and maxrange 0 fails both tests and is disabled. With maxrange 6
            // it stays enabled, with range 0..6, or 0..3 for a doublet.
            switch (msg)
            {
                case eMLatMessages.DoubletsAA:
                    // Doublets count twice against the budget, so the bound is (value*2 +
                    // maxrange)/2, clamped to half of SMLatMaxRange. Example with SMLatMaxRange
                    // 100: value 10 and maxrange 20 give 40, which is under 100, so the maximum
                    // becomes 20. Value 45 and maxrange 20 give 110, so the maximum is clamped to
                    // 50.
                    if (((numDoubletsAA.Value * 2) + maxrange) >= myTools.SMLatMaxRange)
                    {
                        newdoubleteachange = myTools.SMLatMaxRange / 2;
                    }
                    else 
                    {
                        newdoubleteachange = ((numDoubletsAA.Value * 2) + maxrange) / 2;
                    }
                    
                    // The minimum is pinned to 0, and the enable test applied to this control in
                    // the other cases compares against this minimum.
                    numDoubletsAA.Range = new Range(0, newdoubleteachange);
                    
                    // A disabled control is skipped by the range update, so it keeps whatever
                    // range it had. An enabled doublet gets only half of maxrange as headroom,
                    // matching the doubled weight used above.
                    numDoubletsAC.Enabled = (numDoubletsAC.Value != numDoubletsAC.Range.Minimum || numDoubletsAC.Range.Minimum < maxrange);                    
                    if (numDoubletsAC.Enabled)
                    {
                        numDoubletsAC.Range = new Range(0, (numDoubletsAC.Value + (maxrange / 2)));
                    }

                    // Mode controls receive the full remaining budget above their current value. A
                    // mode at 12 with maxrange 8 gets the range 0..20.
                    numModeA.Enabled = (numModeA.Value != numModeA.Range.Minimum || numModeA.Range.Minimum < maxrange);
                    if (numModeA.Enabled)
                    {
                        numModeA.Range = new Range(0, (numModeA.Value + maxrange));
                    }

                    // Same enable test and range rule for Mode C. Because maxrange is added to
                    // each control's own value, the sum of all the new maximums can exceed the
                    // overall budget.
                    numModeC.Enabled = (numModeC.Value != numModeC.Range.Minimum || numModeC.Range.Minimum < maxrange);
                    if (numModeC.Enabled)
                    {
                        numModeC.Range = new Range(0, (numModeC.Value + maxrange));
                    }

                    // Same rule for Mode S, the last control re-checked in this case.
                    numModeS.Enabled = (numModeS.Value != numModeS.Range.Minimum || numModeS.Range.Minimum < maxrange);
                    if (numModeS.Enabled)
                    {
                        numModeS.Range = new Range(0, (numModeS.Value + maxrange));
                    }

                    break;

                // Mirror of the DoubletsAA case with the two doublet controls swapped. The clamp
                // to half of SMLatMaxRange works the same way: value 30 with maxrange 50 gives
                // 110, which clamps to 50 when SMLatMaxRange is 100.
                case eMLatMessages.DoubletsAC:
                    if (((numDoubletsAC.Value * 2) + maxrange) >= myTools.SMLatMaxRange)
                    {
                        newdoubleteachange = myTools.SMLatMaxRange / 2;
                    }
                    else
                    {
                        newdoubleteachange = ((numDoubletsAC.Value * 2) + maxrange) / 2;
                    }

                    numDoubletsAC.Range = new Range(0, newdoubleteachange);

                    // The other doublet control gets half of maxrange as headroom, as in the
                    // DoubletsAA case.
                    numDoubletsAA.Enabled = (numDoubletsAA.Value != numDoubletsAA.Range.Minimum || numDoubletsAA.Range.Minimum < maxrange);
                    if (numDoubletsAA.Enabled)
                    {
                        numDoubletsAA.Range = new Range(0, (numDoubletsAA.Value + (maxrange / 2)));
                    }

                    numModeA.Enabled = (numModeA.Value != numModeA.Range.Minimum || numModeA.Range.Minimum < maxrange);
                    if (numModeA.Enabled)
                    {
                        numModeA.Range = new Range(0, (numModeA.Value + maxrange));
                    }

                    numModeC.Enabled = (numModeC.Value != numModeC.Range.Minimum || numModeC.Range.Minimum < maxrange);
                    if (numModeC.Enabled)
                    {
                        numModeC.Range = new Range(0, (numModeC.Value + maxrange));
                    }

                    numModeS.Enabled = (numModeS.Value != numModeS.Range.Minimum || numModeS.Range.Minimum < maxrange);
                    if (numModeS.Enabled)
                    {
                        numModeS.Range = new Range(0, (numModeS.Value + maxrange));
                    }

                    break;

                // A mode change is not clamped against SMLatMaxRange; its own maximum is its value
                // plus maxrange. For example, value 12 with maxrange 8 gives 0..20.
                case eMLatMessages.ModeA:
                    numModeA.Range = new Range(0, (numModeA.Value + maxrange));

                    // Both doublet controls are re-checked with half of maxrange as headroom, then
                    // the other two modes with the full maxrange.
                    numDoubletsAA.Enabled = (numDoubletsAA.Value != numDoubletsAA.Range.Minimum || numDoubletsAA.Range.Minimum < maxrange);
                    if (numDoubletsAA.Enabled)
                    {
                        numDoubletsAA.Range = new Range(0, (numDoubletsAA.Value + (maxrange / 2)));
                    }

                    numDoubletsAC.Enabled = (numDoubletsAC.Value != numDoubletsAC.Range.Minimum || numDoubletsAC.Range.Minimum < maxrange);
                    if (numDoubletsAC.Enabled)
                    {
                        numDoubletsAC.Range = new Range(0, (numDoubletsAC.Value + (maxrange / 2)));
                    }

                    numModeC.Enabled = (numModeC.Value != numModeC.Range.Minimum || numModeC.Range.Minimum < maxrange);
                    if (numModeC.Enabled)
                    {
                        numModeC.Range = new Range(0, (numModeC.Value + maxrange));
                    }

                    numModeS.Enabled = (numModeS.Value != numModeS.Range.Minimum || numModeS.Range.Minimum < maxrange);
                    if (numModeS.Enabled)
                    {
                        numModeS.Range = new Range(0, (numModeS.Value + maxrange));
                    }

                    break;

                // Same pattern as the ModeA case, with Mode C as the changed control.
                case eMLatMessages.ModeC:
                    numModeC.Range = new Range(0, (numModeC.Value + maxrange));

                    numDoubletsAA.Enabled = (numDoubletsAA.Value != numDoubletsAA.Range.Minimum || numDoubletsAA.Range.Minimum < maxrange);
                    if (numDoubletsAA.Enabled)
                    {
                        numDoubletsAA.Range = new Range(0, (numDoubletsAA.Value + (maxrange / 2)));
                    }

                    // The enable result for this control decides whether its range is widened
                    // below.
                    numDoubletsAC.Enabled = (numDoubletsAC.Value != numDoubletsAA.Range.Minimum || numDoubletsAC.Range.Minimum < maxrange);
                    if (numDoubletsAC.Enabled)
                    {
                        numDoubletsAC.Range = new Range(0, (numDoubletsAC.Value + (maxrange / 2)));
                    }

                    numModeA.Enabled = (numModeA.Value != numModeA.Range.Minimum || numModeA.Range.Minimum < maxrange);
                    if (numModeA.Enabled)
                    {
                        numModeA.Range = new Range(0, (numModeA.Value + maxrange));
                    }

                    numModeS.Enabled = (numModeS.Value != numModeS.Range.Minimum || numModeS.Range.Minimum < maxrange);
                    if (numModeS.Enabled)
                    {
                        numModeS.Range = new Range(0, (numModeS.Value + maxrange));
                    }

                    break;

                // Same pattern for Mode S. A message value with no case here leaves every range
                // and enabled state untouched.
                case eMLatMessages.ModeS:
                    numModeS.Range = new Range(0, (numModeS.Value + maxrange));

                    numDoubletsAA.Enabled = (numDoubletsAA.Value != numDoubletsAA.Range.Minimum || numDoubletsAA.Range.Minimum < maxrange);
                    if (numDoubletsAA.Enabled)
                    {
                        numDoubletsAA.Range = new Range(0, (numDoubletsAA.Value + (maxrange / 2)));
                    }

                    numDoubletsAC.Enabled = (numDoubletsAC.Value != numDoubletsAC.Range.Minimum || numDoubletsAC.Range.Minimum < maxrange);
                    if (numDoubletsAC.Enabled)
                    {
                        numDoubletsAC.Range = new Range(0, (numDoubletsAC.Value + (maxrange / 2)));
                    }

                    numModeA.Enabled = (numModeA.Value != numModeA.Range.Minimum || numModeA.Range.Minimum < maxrange);
                    if (numModeA.Enabled)
                    {
                        numModeA.Range = new Range(0, (numModeA.Value + maxrange));
                    }

                    numModeC.Enabled = (numModeC.Value != numModeC.Range.Minimum || numModeC.Range.Minimum < maxrange);
                    if (numModeC.Enabled)
                    {
                        numModeC.Range = new Range(0, (numModeC.Value + maxrange));
                    }

                    break;
            }
        }

        /// <summary>
        /// Rebuilds the ten pulse tables, 4 through 13, from scratch for one transponder release
        /// number. Each table is emptied, then given one row per transmit channel. Column 0 holds
        /// the channel identifier, and the other columns stay at their defaults until
        /// InitializeATCRBSPulseInfoTables or InitializeModeSPulseInfoTables fills them. Release 0
        /// takes TxChannelsOldRelease, the listed newer releases take TxChannelsNewRelease, and any
        /// other number leaves all ten tables empty.
        /// </summary>
        public void InitializePulseInfoTables(byte txreleasenumber)
        {
            // Delete all data
            if (dataSetSMLat.Tables[4].Rows.Count > 0)
            {
                // Clearing before refilling keeps each table at one row per channel. Without it,
                // repeated calls would append a second set of channel rows.
                dataSetSMLat.Tables[4].Rows.Clear();
            }

            if (dataSetSMLat.Tables[6].Rows.Count > 0)
            {
                dataSetSMLat.Tables[6].Rows.Clear();
            }

            if (dataSetSMLat.Tables[7].Rows.Count > 0)
            {
                dataSetSMLat.Tables[7].Rows.Clear();
            }

            if (dataSetSMLat.Tables[8].Rows.Count > 0)
            {
                dataSetSMLat.Tables[8].Rows.Clear();
            }

            if (dataSetSMLat.Tables[9].Rows.Count > 0)
            {
                dataSetSMLat.Tables[9].Rows.Clear();
            }

            if (dataSetSMLat.Tables[5].Rows.Count > 0)
            {
                dataSetSMLat.Tables[5].Rows.Clear();
            }

            if (dataSetSMLat.Tables[10].Rows.Count > 0)
            {
                dataSetSMLat.Tables[10].Rows.Clear();
            }

            if (dataSetSMLat.Tables[11].Rows.Count > 0)
            {
                dataSetSMLat.Tables[11].Rows.Clear();
            }

            if (dataSetSMLat.Tables[12].Rows.Count > 0)
            {
                dataSetSMLat.Tables[12].Rows.Clear();
            }

            if (dataSetSMLat.Tables[13].Rows.Count > 0)
            {
                dataSetSMLat.Tables[13].Rows.Clear();
            }

            // Update data apply to a region
            DataRow rVar;
            // Picks which channel list seeds the tables. A release number with no case skips the
            // fill, and the emptied tables are still accepted below.
            switch (txreleasenumber)
            {
                case 0:
                    // Each table gets the same channel at the same position, so row index i names
                    // the same channel in all ten tables. The row initializers depend on this when
                    // they write one row index into several tables.
                    for (int i = 0; i < myTools.TxChannelsOldRelease.Length; i++)
                    {
                        // NewRow builds a row from the table's schema; it becomes part of the
                        // table only when Rows.Add is called.
                        rVar = dataSetSMLat.Tables[4].NewRow();
                        rVar[0] = myTools.TxChannelsOldRelease[i];
                        dataSetSMLat.Tables[4].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[6].NewRow();
                        rVar[0] = myTools.TxChannelsOldRelease[i];
                        dataSetSMLat.Tables[6].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[7].NewRow();
                        rVar[0] = myTools.TxChannelsOldRelease[i];
                        dataSetSMLat.Tables[7].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[8].NewRow();
                        rVar[0] = myTools.TxChannelsOldRelease[i];
                        dataSetSMLat.Tables[8].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[9].NewRow();
                        rVar[0] = myTools.TxChannelsOldRelease[i];
                        dataSetSMLat.Tables[9].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[5].NewRow();
                        rVar[0] = myTools.TxChannelsOldRelease[i];
                        dataSetSMLat.Tables[5].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[10].NewRow();
                        rVar[0] = myTools.TxChannelsOldRelease[i];
                        dataSetSMLat.Tables[10].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[11].NewRow();
                        rVar[0] = myTools.TxChannelsOldRelease[i];
                        dataSetSMLat.Tables[11].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[12].NewRow();
                        rVar[0] = myTools.TxChannelsOldRelease[i];
                        dataSetSMLat.Tables[12].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[13].NewRow();
                        rVar[0] = myTools.TxChannelsOldRelease[i];
                        dataSetSMLat.Tables[13].Rows.Add(rVar);
                    }
                    break;

                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 20:
                case 21:
                    // Releases 1 to 9, 20 and 21 take the newer channel list. The number of rows
                    // per table equals TxChannelsNewRelease.Length.
                    for (int i = 0; i < myTools.TxChannelsNewRelease.Length; i++)
                    {
                        rVar = dataSetSMLat.Tables[4].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[4].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[6].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[6].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[7].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[7].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[8].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[8].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[9].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[9].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[5].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[5].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[10].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[10].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[11].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[11].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[12].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[12].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[13].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[13].Rows.Add(rVar);
                    }
                    break;

                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                case 55:
                case 80:
                case 85:
                    // This group fills the tables exactly like the previous case, also from
                    // TxChannelsNewRelease.
                    for (int i = 0; i < myTools.TxChannelsNewRelease.Length; i++)
                    {
                        rVar = dataSetSMLat.Tables[4].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[4].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[6].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[6].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[7].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[7].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[8].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[8].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[9].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[9].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[5].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[5].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[10].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[10].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[11].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[11].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[12].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[12].Rows.Add(rVar);
                        rVar = dataSetSMLat.Tables[13].NewRow();
                        rVar[0] = myTools.TxChannelsNewRelease[i];
                        dataSetSMLat.Tables[13].Rows.Add(rVar);
                    }
                    break;
            }

            // Ensure table update
            dataSetSMLat.Tables[4].AcceptChanges();
            // Accepting the changes on every rebuilt table marks the new channel rows as
            // Unchanged. As a result, they are not reported as pending additions by row-state
            // checks.
            dataSetSMLat.Tables[6].AcceptChanges();
            dataSetSMLat.Tables[7].AcceptChanges();
            dataSetSMLat.Tables[8].AcceptChanges();
            dataSetSMLat.Tables[9].AcceptChanges();
            dataSetSMLat.Tables[5].AcceptChanges();
            dataSetSMLat.Tables[10].AcceptChanges();
            dataSetSMLat.Tables[11].AcceptChanges();
            dataSetSMLat.Tables[12].AcceptChanges();
            dataSetSMLat.Tables[13].AcceptChanges();
        }

        /// <summary>
        /// Resets one channel row of the ATCRBS tables to defaults. Table 4 gets 0 in column 1 and
        /// "50/50" in column 2. Tables 6, 7 and 8 get 0 in columns 1 to 16, and table 9 gets true
        /// there. Column 0 is left alone, so the row must already exist from
        /// InitializePulseInfoTables, and a row index past the end throws IndexOutOfRangeException.
        /// </summary>
        public void InitializeATCRBSPulseInfoTables(int row)
        {
            // Update data apply to a region
            dataSetSMLat.Tables[4].Rows[row][1] = 0;
            // Column 2 holds text while column 1 is numeric. UpdatePulseData keeps the same split
            // by storing field 2 as a string.
            dataSetSMLat.Tables[4].Rows[row][2] = "50/50";

            // Initial values
            for (int i = 1; i <= 16; i++)
            {
                // Sixteen pulse slots per ATCRBS row. The loop starts at 1 because column 0
                // carries the channel identifier.
                dataSetSMLat.Tables[6].Rows[row][i] = 0;
                dataSetSMLat.Tables[7].Rows[row][i] = 0;
                dataSetSMLat.Tables[8].Rows[row][i] = 0;
                // Enable columns default to true, so every pulse slot starts enabled.
                dataSetSMLat.Tables[9].Rows[row][i] = true;
            }
        }

        /// <summary>
        /// Same reset as InitializeATCRBSPulseInfoTables, applied to the Mode S tables. Table 5
        /// gets 0 and "50/50", tables 10 to 12 get 0 in columns 1 to 4, and table 13 gets true
        /// there. The row must already exist.
        /// </summary>
        public void InitializeModeSPulseInfoTables(int row)
        {
            // Update data apply to a region
            dataSetSMLat.Tables[5].Rows[row][1] = 0;
            dataSetSMLat.Tables[5].Rows[row][2] = "50/50";

            // Initial values
            for (int i = 1; i <= 4; i++)
            {
                // Mode S rows carry four pulse slots, columns 1 to 4, against sixteen for ATCRBS.
                dataSetSMLat.Tables[10].Rows[row][i] = 0;
                dataSetSMLat.Tables[11].Rows[row][i] = 0;
                dataSetSMLat.Tables[12].Rows[row][i] = 0;
                dataSetSMLat.Tables[13].Rows[row][i] = true;
            }
        }

        /// <summary>
        /// Record the new change parameters
        /// </summary>
        /// <param name="ifield">the field inside a given data table that was changed</param>
        /// <param name="svalue">the new value</param>
        public void UpdatePulseData(int table, int row, int ifield, string svalue)
        {
            // Only fields 1 and 2 are written. Field 1 is parsed as a 16-bit integer and field 2
            // is stored as given; any other field number is ignored without error. For example,
            // "123" in field 1 stores 123. Convert.ToInt16 throws FormatException for non-numeric
            // text and OverflowException outside -32768 to 32767, leaving the row unchanged.
            switch (ifield)
            {                   
                case 1:
                    dataSetSMLat.Tables[table].Rows[row][ifield] = Convert.ToInt16(svalue);
                    break;
                case 2:
                    dataSetSMLat.Tables[table].Rows[row][ifield] = svalue;
                    break;
            }
        }

        /// <summary>
        /// Parses svalue as a 16-bit integer and writes it to any column. Unlike UpdatePulseData
        /// there is no field filter, so a column index outside the table throws.
        /// </summary>
        public void UpdatePulseWidthData(int table, int row, int ifield, string svalue)
        {
            dataSetSMLat.Tables[table].Rows[row][ifield] = Convert.ToInt16(svalue);
        }

        /// <summary>
        /// Same conversion as UpdatePulseWidthData. The caller's table index, not the method name,
        /// decides which table is written.
        /// </summary>
        public void UpdatePulsePosData(int table, int row, int ifield, string svalue)
        {
            dataSetSMLat.Tables[table].Rows[row][ifield] = Convert.ToInt16(svalue);
        }

        /// <summary>
        /// Same 16-bit parse: "-3" stores -3, while "3.5" throws FormatException.
        /// </summary>
        public void UpdatePulsePwrData(int table, int row, int ifield, string svalue)
        {
            dataSetSMLat.Tables[table].Rows[row][ifield] = Convert.ToInt16(svalue);
        }

        /// <summary>
        /// Convert.ToBoolean accepts "True" or "False" in any letter case, with surrounding white
        /// space. Text such as "1" or "yes" throws FormatException.
        /// </summary>
        public void UpdatePulseEnableData(int table, int row, int ifield, string svalue)
        {
            dataSetSMLat.Tables[table].Rows[row][ifield] = Convert.ToBoolean(svalue);
        }

        /// <summary>
        /// Retrieve a specific MMB data for the selected transponder
        /// </summary>
        /// <param name="txid">The transponder id</param>
        /// <returns>DataRow object containing the desired transponder row</returns>
        public DataRow[] GetATCRBSPulse(string txid)
        {
            // First create the expression filter
            string sfilter = "TxId = '" + (txid ?? string.Empty).Replace("'", "''") + "'";

            // Retrieve specific rows from table 
            return dataSetSMLat.Tables[4].Select(sfilter);
        }

        /// <summary>
        /// Retrieve a specific ATCRBS Delta Width data for the selected transponder
        /// </summary>
        /// <param name="txid">The transponder id</param>
        /// <returns>DataRow object containing the desired transponder ATCRBS Width Delta Dataset</returns>
        public DataRow[] GetATCRBSPulseDeltaWidth(string txid)
        {
            // First create the expression filter
            string sfilter = "TxId = '" + (txid ?? string.Empty).Replace("'", "''") + "'";

            // Retrieve specific rows from table 
            return dataSetSMLat.Tables[6].Select(sfilter);
        }

        /// <summary>
        /// Retrieve a specific ATCRBS Delta Position for the selected transponder
        /// </summary>
        /// <param name="txid">The transponder id</param>
        /// <returns>DataRow object containing the desired transponder ATCRBS Position Delta Dataset</returns>
        public DataRow[] GetATCRBSPulseDeltaPosition(string txid)
        {
            // First create the expression filter
            string sfilter = "TxId = '" + (txid ?? string.Empty).Replace("'", "''") + "'";

            // Retrieve specific rows from table 
            return dataSetSMLat.Tables[7].Select(sfilter);
        }

        /// <summary>
        /// Retrieve a specific ATCRBS Delta Amplitude for the selected transponder
        /// </summary>
        /// <param name="txid">The transponder id</param>
        /// <returns>DataRow object containing the desired transponder ATCRBS Amplitude Delta Dataset</returns>
        public DataRow[] GetATCRBSPulseDeltaAmplitude(string txid)
        {
            // First create the expression filter
            string sfilter = "TxId = '" + (txid ?? string.Empty).Replace("'", "''") + "'";

            // Retrieve specific rows from table 
            return dataSetSMLat.Tables[8].Select(sfilter);
        }

        /// <summary>
        /// Retrieve a specific ATCRBS Enable for the selected transponder
        /// </summary>
        /// <param name="txid">The transponder id</param>
        /// <returns>DataRow object containing the desired transponder ATCRBS Enable Dataset</returns>
        public DataRow[] GetATCRBSPulseEnable(string txid)
        {
            // First create the expression filter
            string sfilter = "TxId = '" + (txid ?? string.Empty).Replace("'", "''") + "'";

            // Retrieve specific rows from table 
            return dataSetSMLat.Tables[9].Select(sfilter);
        }

        /// <summary>
        /// Returns the table 5 rows whose TxId equals txid. Single quotes are doubled so an id
        /// containing an apostrophe matches literally, and a null id becomes an empty string. If no
        /// row matches, the result is an empty array. The other Get methods build the same filter
        /// against their own tables.
        /// </summary>
        public DataRow[] GetModeSPulse(string txid)
        {
            // First create the expression filter
            string sfilter = "TxId = '" + (txid ?? string.Empty).Replace("'", "''") + "'";

            // Retrieve specific rows from table 
            return dataSetSMLat.Tables[5].Select(sfilter);
        }

        /// <summary>
        /// Retrieve a specific ModeS Width Delta for the selected transponder
        /// </summary>
        /// <param name="txid">The transponder id</param>
        /// <returns>DataRow object containing the desired transponder ModeS Width Dataset</returns>
        public DataRow[] GetModeSPulseDeltaWidth(string txid)
        {
            // First create the expression filter
            string sfilter = "TxId = '" + (txid ?? string.Empty).Replace("'", "''") + "'";

            // Retrieve specific rows from table 
            return dataSetSMLat.Tables[10].Select(sfilter);
        }

        /// <summary>
        /// Retrieve a specific ModeS Delta Position for the selected transponder
        /// </summary>
        /// <param name="txid">The transponder id</param>
        /// <returns>DataRow object containing the desired transponder ModeS Position Delta Dataset</returns>
        public DataRow[] GetModeSPulseDeltaPosition(string txid)
        {
            // First create the expression filter
            string sfilter = "TxId = '" + (txid ?? string.Empty).Replace("'", "''") + "'";

            // Retrieve specific rows from table 
            return dataSetSMLat.Tables[11].Select(sfilter);
        }

        /// <summary>
        /// Retrieve a specific ModeS Delta Amplitude for the selected transponder
        /// </summary>
        /// <param name="txid">The transponder id</param>
        /// <returns>DataRow object containing the desired transponder ModeS Amplitude Delta Dataset</returns>
        public DataRow[] GetModeSPulseDeltaAmplitude(string txid)
        {
            // First create the expression filter
            string sfilter = "TxId = '" + (txid ?? string.Empty).Replace("'", "''") + "'";

            // Retrieve specific rows from table 
            return dataSetSMLat.Tables[12].Select(sfilter);
        }

        /// <summary>
        /// Retrieve a specific ModeS Enable for the selected transponder
        /// </summary>
        /// <param name="txid">The transponder id</param>
        /// <returns>DataRow object containing the desired transponder ModeS Enable Dataset</returns>
        public DataRow[] GetModeSPulseEnable(string txid)
        {
            // First create the expression filter
            string sfilter = "TxId = '" + (txid ?? string.Empty).Replace("'", "''") + "'";

            // Retrieve specific rows from table 
            return dataSetSMLat.Tables[13].Select(sfilter);
        }

        /// <summary>
        /// Process the value change on AA Doublets
        /// </summary>
        /// <param name="e">object containing information of the new value</param>
        private void numDoubletsAA_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Nothing in this handler runs unless DoubletsAAChanged has a subscriber, including
            // the dataset write-back and the range adjustment.
            if (DoubletsAAChanged != null)
            {
                // The Tag is split on commas, and only its second and third parts are used. A Tag
                // with fewer than three parts throws IndexOutOfRangeException, and a non-numeric
                // second part throws FormatException.
                string[] tag = numDoubletsAA.Tag.ToString().Split(',');
                int ifield = Convert.ToInt16(tag[1]);
                string svalue = tag[2];
                
                // If this check fails, actionEvent keeps its value from an earlier change, and the
                // controls and ranges are still refreshed below.
                if (ifield >= 0 && svalue.Length > 0)
                {
                    // If the values are different means a change actually happened
                    if (Convert.ToDouble(dataSetSMLat.Tables[0].Rows[0].ItemArray[0]) != numDoubletsAA.Value)
                    {
                        // The comparison reads column 0 of table 0 row 0 before the write-back, so
                        // it sees the old stored value. A difference means the doublet count
                        // really changed.
                        actionEvent = eActionEvent.Action;
                        
                        // Immediately Refresh the DataBinding object
                        numDoubletsAA.DataBindings["Value"].WriteValue();

                        // Call on the Data Object
                        dataSetSMLat.AcceptChanges();
                    }
                    else
                    {
                        // The value equals the stored one, so the change is recorded as cancelled
                        // and nothing is written to the dataset.
                        actionEvent = eActionEvent.Cancel;
                    }
                }

                // Enabled states and ranges are refreshed before subscribers are notified, so
                // DoubletsAAChanged handlers see the new limits. CurrentMaxRange supplies the
                // maxrange budget that AdjustRanges hands out.
                EnableControls();
                AdjustRanges(eMLatMessages.DoubletsAA, CurrentMaxRange());
                
                // Raised for both the Action and Cancel outcomes, and also when the Tag check
                // skipped the comparison.
                DoubletsAAChanged(sender, e);
            }
        }

        /// <summary>
        /// Process the value change on CA Doublets
        /// </summary>
        /// <param name="e">object containing information of the new value</param>
        private void numDoubletsAC_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Same flow as numDoubletsAA_AfterChangeValue, comparing against column 1 of table 0
            // row 0.
            if (DoubletsACChanged != null)
            {
                string[] tag = numDoubletsAC.Tag.ToString().Split(',');
                int ifield = Convert.ToInt16(tag[1]);
                string svalue = tag[2];

                if (ifield >= 0 && svalue.Length > 0)
                {
                    // If the values are different means a change actually happened
                    if (Convert.ToDouble(dataSetSMLat.Tables[0].Rows[0].ItemArray[1]) != numDoubletsAC.Value)
                    {
                        // The write-back pushes the control's value into the bound column, and
                        // AcceptChanges then accepts all tables in the dataset.
                        actionEvent = eActionEvent.Action;

                        // Immediately Refresh the DataBinding object
                        numDoubletsAC.DataBindings["Value"].WriteValue();

                        // Call on the Data Object
                        dataSetSMLat.AcceptChanges();
                    }
                    else
                    {
                        actionEvent = eActionEvent.Cancel;
                    }
                }

                // Refreshed before DoubletsACChanged is raised, so listeners see the adjusted
                // limits.
                EnableControls();
                AdjustRanges(eMLatMessages.DoubletsAC, CurrentMaxRange());

                DoubletsACChanged(sender, e);
            }
        }

        /// <summary>
        /// Process the value change on Mode A
        /// </summary>
        /// <param name="e">object containing information of the new value</param>
        private void numModeA_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Same flow, comparing against column 2 of table 0 row 0.
            if (ModeAChanged != null)
            {
                string[] tag = numModeA.Tag.ToString().Split(',');
                int ifield = Convert.ToInt16(tag[1]);
                string svalue = tag[2];

                if (ifield >= 0 && svalue.Length > 0)
                {
                    // If the values are different means a change actually happened
                    if (Convert.ToDouble(dataSetSMLat.Tables[0].Rows[0].ItemArray[2]) != numModeA.Value)
                    {
                        actionEvent = eActionEvent.Action;

                        // Immediately Refresh the DataBinding object
                        numModeA.DataBindings["Value"].WriteValue();

                        // Call on the Data Object
                        dataSetSMLat.AcceptChanges();
                    }
                    else
                    {
                        actionEvent = eActionEvent.Cancel;
                    }
                }

                EnableControls();
                // The ModeA case adjusts Mode A's own maximum without clamping it to
                // SMLatMaxRange.
                AdjustRanges(eMLatMessages.ModeA, CurrentMaxRange());

                ModeAChanged(sender, e);
            }
        }

        /// <summary>
        /// Process the value change on Mode C
        /// </summary>
        /// <param name="e">object containing information of the new value</param>
        private void numModeC_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Same flow, comparing against column 3 of table 0 row 0.
            if (ModeCChanged != null)
            {
                string[] tag = numModeC.Tag.ToString().Split(',');
                int ifield = Convert.ToInt16(tag[1]);
                string svalue = tag[2];

                if (ifield >= 0 && svalue.Length > 0)
                {
                    // If the values are different means a change actually happened
                    if (Convert.ToDouble(dataSetSMLat.Tables[0].Rows[0].ItemArray[3]) != numModeC.Value)
                    {
                        actionEvent = eActionEvent.Action;

                        // Immediately Refresh the DataBinding object
                        numModeC.DataBindings["Value"].WriteValue();

                        // Call on the Data Object
                        dataSetSMLat.AcceptChanges();

                    }
                    else
                    {
                        actionEvent = eActionEvent.Cancel;
                    }
                }

                EnableControls();
                AdjustRanges(eMLatMessages.ModeC, CurrentMaxRange());

                ModeCChanged(sender, e);
            }
        }

        /// <summary>
        /// Process the value change on Mode S
        /// </summary>
        /// <param name="e">object containing information of the new value</param>
        private void numModeS_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Same flow, comparing against column 4 of table 0 row 0.
            if (ModeSChanged != null)
            {
                string[] tag = numModeS.Tag.ToString().Split(',');
                int ifield = Convert.ToInt16(tag[1]);
                string svalue = tag[2];

                if (ifield >= 0 && svalue.Length > 0)
                {
                    // If the values are different means a change actually happened
                    if (Convert.ToDouble(dataSetSMLat.Tables[0].Rows[0].ItemArray[4]) != numModeS.Value)
                    {
                        actionEvent = eActionEvent.Action;

                        // Immediately Refresh the DataBinding object
                        numModeS.DataBindings["Value"].WriteValue();

                        // Call on the Data Object
                        dataSetSMLat.AcceptChanges();

                    }
                    else
                    {
                        actionEvent = eActionEvent.Cancel;
                    }
                }

                EnableControls();
                AdjustRanges(eMLatMessages.ModeS, CurrentMaxRange());

                ModeSChanged(sender, e);
            }
        }

        /// <summary>
        /// Process the value change on AA Spacing
        /// </summary>
        /// <param name="e">object containing information of the new value</param>
        private void numDoubletsAASp_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Only forwards the event; there is no dataset write-back, enable refresh or range
            // adjustment.
            if (DoubletsAASpacingChanged != null)
            {
                DoubletsAASpacingChanged(sender, e);
            }
        }

        /// <summary>
        /// Process the value change on CA Spacing
        /// </summary>
        /// <param name="e">object containing information of the new value</param>
        private void numDoubletsACSp_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Forwards only, like the AA spacing handler.
            if (DoubletsACSpacingChanged != null)
            {
                DoubletsACSpacingChanged(sender, e);
            }
        }

        /// <summary>
        /// Process the value change on Auto Mix Selected
        /// </summary>
        /// <param name="e">object containing information of the new value</param>
        private void chkAutoMix_CheckedChanged(object sender, EventArgs e)
        {
            // Forwards the check box event unchanged to AutoMixChanged subscribers.
            if (AutoMixChanged != null)
            {
                AutoMixChanged(sender, e);
            }
        }

        /// <summary>
        /// This is the process for clicking the 'Start/Stop' button
        /// </summary>
        /// <param name="sender">reference to check box changed</param>
        /// <param name="e">event received</param>
        private void chkStartStop_CheckedChanged(object sender, EventArgs e)
        {
            // Forwards to StartStopChanged; the enabled state of this check box is copied
            // separately by chkStartStop_EnabledChanged.
            if (StartStopChanged != null)
            {
                StartStopChanged(sender,e);
            }
        }

        private void numMsgsSpacing_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Forwards only; the message spacing value is not written to the dataset here.
            if (MsgsSpacingChanged != null)
            {
                MsgsSpacingChanged(sender, e);
            }
        }

        /// <summary>
        /// Process the value change on Reply Int Fruits
        /// </summary>
        /// <param name="e">object containing information of the new value</param>
        private void chkReplyIntFruits_CheckedChanged(object sender, EventArgs e)
        {
            if (ReplyIntFruitsChanged != null)
            {                
                // Forwards only, with no Tag check or write-back.
                ReplyIntFruitsChanged(sender, e);
            }
        }

        private void cmdLoad_TextChanged(object sender, EventArgs e)
        {
            // Forwards with no extra arguments; loading is left to the subscriber.
            if (LoadRequested != null)
            {
                LoadRequested(sender, e);
            }
        }

        private void cmdSave_TextChanged(object sender, EventArgs e)
        {
            if (SaveRequested != null)
            {
                // The save request carries the current text of txtMLatFileName as a third
                // argument, read at the moment the event fires.
                SaveRequested(sender, e, txtMLatFileName.Text);
            }
        }

        private void cmdReset_TextChanged(object sender, EventArgs e)
        {
            if (ResetRequested != null)
            {
                // Forwards only; resetting is left to the subscriber.
                ResetRequested(sender, e);
            }
        }

        private void chkStartStop_EnabledChanged(object sender, EventArgs e)
        {
            // Copies the Start/Stop check box's enabled state into column 2 of table 2 row 0.
            // cmdSave and cmdReset use columns 0 and 4 of the same row.
            dataSetSMLat.Tables[2].Rows[0][2] = chkStartStop.Enabled;
        }

        private void cmdSave_EnabledChanged(object sender, EventArgs e)
        {
            // Column 0 of table 2 row 0 follows the Save button's enabled state.
            dataSetSMLat.Tables[2].Rows[0][0] = cmdSave.Enabled;
        }

        private void cmdReset_EnabledChanged(object sender, EventArgs e)
        {
            // Column 4 of table 2 row 0 follows the Reset button's enabled state.
            dataSetSMLat.Tables[2].Rows[0][4] = cmdReset.Enabled;
        }

        private void chkNoLimit_CheckedChanged(object sender, EventArgs e)
        {
            // Same Tag check and compare-then-write-back flow as the numeric handlers, but using
            // the Checked binding and column 16 of table 0 row 0.
            if (NoLimitChanged != null)
            {
                string[] tag = chkNoLimit.Tag.ToString().Split(',');
                int ifield = Convert.ToInt16(tag[1]);
                string svalue = tag[2];

                if (ifield >= 0 && svalue.Length > 0)
                {
                    // If the values are different means a change actually happened
                    if (Convert.ToBoolean(dataSetSMLat.Tables[0].Rows[0].ItemArray[16]) != chkNoLimit.Checked)
                    {
                        actionEvent = eActionEvent.Action;

                        // Immediately Refresh the DataBinding object
                        chkNoLimit.DataBindings["Checked"].WriteValue();

                        // Call on the Data Object
                        dataSetSMLat.AcceptChanges();
                    }
                    else
                    {
                        actionEvent = eActionEvent.Cancel;
                    }
                }

                // The transmitter-count input and its label are shown only when no limit is set
                // and ignoredctrls is false. This runs whether or not the stored value changed.
                numNTx.Visible = !chkNoLimit.Checked && !ignoredctrls;
                lblNumTx.Visible = numNTx.Visible;
                // Raised after the visibility update, so subscribers see the count input already
                // shown or hidden.
                NoLimitChanged(sender, e);
            }
        }

        private void numMiss_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (MissChanged != null)
            {
                // Forwards only; numMiss's visibility is copied separately into table 3.
                MissChanged(sender, e);
            }
        }

        private void numHit_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (HitChanged != null)
            {
                // Forwards only; numHit's visibility is copied separately into table 3.
                HitChanged(sender, e);
            }
        }

        private void numFramePeriod_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (FramePeriodChanged != null)
            {
                // Forwards only, with no dataset update.
                FramePeriodChanged(sender, e);
            }
        }

        private void chkNoLimit_VisibleChanged(object sender, EventArgs e)
        {
            // The no-limit check box's visibility goes to column 7 of table 3 row 0. numMiss and
            // numHit use columns 5 and 6 of the same row.
            dataSetSMLat.Tables[3].Rows[0][7] = chkNoLimit.Visible;
        }

        private void numMiss_VisibleChanged(object sender, EventArgs e)
        {
            // Column 5 of table 3 row 0 follows numMiss's visibility.
            dataSetSMLat.Tables[3].Rows[0][5] = numMiss.Visible;
        }

        private void numHit_VisibleChanged(object sender, EventArgs e)
        {
            // Column 6 of table 3 row 0 follows numHit's visibility.
            dataSetSMLat.Tables[3].Rows[0][6] = numHit.Visible;
        }
    }
}
