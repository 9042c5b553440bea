/*
 * Applies a user-chosen pulse level and amplitude offset to the transponder test data in
 * dataSetSDX, then asks UpdateITable to refresh the interrogation-table entries that depend on the
 * edited rows. Control passes through three choices. cboTestMode picks the table (0, 0xD, 0x11 or
 * 0x12), the interrogation or block type picks which pulses may be set, and the PulseVariable
 * field picks the column pair. Each row is changed inside BeginEdit/EndEdit, and only then is the
 * matching ITable entry refreshed, with a schema requested for that row or entry. The
 * pulseampoffset and pulseslsampoffset fields of the control are written before any row. level1
 * and value1 are read only by the custom branches, and rowindex only by the double and reply
 * branches.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;


namespace CYVIDOR
{
    public partial class TPGEXPDRSDX:System.Windows.Forms.UserControl
    {
                // <summary>
        /// Pulse Parameter has at least 2 levels, let the user to select a level
        /// </summary>
        public void SetPulseVarAmplitude(int rowindex, string level, double value,string level1,double value1)
        {
            // Applies the chosen level and amplitude offset to the selected pulse, then refreshes
            // the matching interrogation-table entries. Which row and which columns are written
            // depends on the test mode, then on the interrogation or block type, then on
            // PulseVariable. A pulse a branch does not list changes nothing and refreshes nothing.
            // Level is kept so that level strings can be compared and written through
            // Enum.GetName.
            Type Level = typeof(TPGEUtilities.eXPDRSDXPulseLevel);

            // Out target for the two short parses: the interrogation number in double
            // interrogation and the Number column in reply mode. Each TryParse overwrites it,
            // setting 0 on failure, so the starting 0 is never read as data.
            short row = 0x00;
            // Receives the parsed column-0 byte of each custom row. TryParse sets it to 0 when
            // parsing fails, which is also what the ternary yields, so both paths agree on 0.
            byte pulse = 0x00;

            // Reassigned in every single-interrogation case to row 0 of table 0. No value is
            // carried from one branch to another.
            DataRow dr;
            // Shared by the single custom branch (table 0x12), the double custom branch (table
            // 0x12) and the reply branch (table 0x11). Each branch assigns it before reading it.
            DataRow[] drs;

            bool ted = false;

            // The two offset fields are set first, before any mode branch, for every test mode,
            // including Extended Squitter and unlisted indexes. The pulse A1/P3 reply branch may
            // later overwrite pulseampoffset with 0.0, so this step has to stay ahead of the
            // switch.
            if (IsSubModePulseAmp())
            {
                // Stored exactly as passed, with no range check or rounding. For example, -3.5
                // becomes pulseampoffset = -3.5.
                pulseampoffset = value;
            }

            // This check is independent of the pulse-amp check. When both sub-modes report true,
            // both fields receive the same value.
            if (IsSubModeSLS())
            {
                // Only value reaches these fields. value1 is never stored in either offset field,
                // even in the custom branches where it feeds the second pulse set.
                pulseslsampoffset = value;
            }

            // The test-mode combo index picks the source table. Single interrogation (0 and 4)
            // edits row 0 of table 0. Double interrogation edits table 0xD. Reply edits table
            // 0x11. Custom interrogation edits table 0x12.
            switch (cboTestMode.SelectedIndex)
            {
                     // Test-mode indexes not listed leave every row unchanged. Only the offset
                     // fields set above are updated.
                     default:
                    // This also covers -1, which a Windows Forms ComboBox reports while no item is
                    // selected.
                    break;
         
                // Indexes 0 and 4 share the single-interrogation path, so both always edit only
                // the first row of table 0.
                case 0://Single Interrogation Send
                // Because index 4 falls into the same body, rowindex is ignored in both, and
                // AllTableEntry has no effect in single interrogation.
                case 4:
                    // The indexes of cboInterrType match the numbered cases below. -1 or any index
                    // not listed reaches the default, which edits no row and calls UpdateITable
                    // for nothing.
                    switch (cboInterrType.SelectedIndex)
                    {
                        default:
                            break;

                        // Type 0 accepts A1..A3 only. An A4 selection falls to the inner default,
                        // writes nothing, and is outside the refresh test, so it triggers no
                        // refresh either.
                        case 0://Mode A

                            // PulseVariable is compared as a byte against casts of ePulseVariable
                            // members, so a value matching none of the listed members selects no
                            // case.
                            switch (PulseVariable)
                            {
                                // Every single-interrogation case reads Rows[0] of table 0, so
                                // that table must hold at least one row. DataRowCollection throws
                                // IndexOutOfRangeException when the index is out of range.
                                case (byte)TPGEUtilities.ePulseVariable.A1:
                                    // Single interrogation always keeps its settings in row 0 of
                                    // table 0. Pulse A1..A4 map to level columns 26..29 and offset
                                    // columns 30..33, four apart. For example, A3 writes level to
                                    // 28 and value to 32.
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    // BeginEdit/EndEdit group the level and offset writes, so
                                    // row-change handling sees both columns updated together.
                                    dr.BeginEdit();
                                    dr[26] = level;//PulseLevel
                                    dr[30] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A2:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[27] = level;//PulseLevel
                                    dr[31] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A3:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[28] = level;//PulseLevel
                                    dr[32] = value;
                                    dr.EndEdit();
                                    break;

                                // Here an A4 selection, or any other pulse, leaves row 0 as it
                                // was.
                                default :
                                    break;
                            }
                            
                            // The refresh runs only for pulses the switch above handles, and only
                            // when the interrogation table has entries. With an empty ITable the
                            // row is still edited but nothing is refreshed.
                            if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3)
                            {
                                // The guard checks only that ITable is not empty. The index passed
                                // is a fixed 0, so it does not check which interrogation entry 0
                                // holds.
                                if (ITable.Count > 0)
                                {
                                    // Single interrogation has one entry, so index 0 is refreshed
                                    // and the flag is always true.
                                    UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Pulse, true,GetSingleInterrSchema());
                                }
                            }
                            break;

                        // Mode C uses the full four-pulse layout. Its body is the same as that of
                        // types 3, 4 and 5 below, so a change to one column mapping must be copied
                        // to all four.
                        case 2://Mode C
                            // Mode C accepts a fourth pulse A4, which writes columns 29 and 33.
                            switch (PulseVariable)
                            {
                                case (byte)TPGEUtilities.ePulseVariable.A1:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[26] = level;//PulseLevel
                                    dr[30] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A2:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[27] = level;//PulseLevel
                                    dr[31] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A3:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[28] = level;//PulseLevel
                                    dr[32] = value;
                                    dr.EndEdit();
                                    break;
                                // A4 is the fourth pair. For example, level "High" with value 2.0
                                // puts "High" in column 29 and 2.0 in column 33 of row 0.
                                case (byte)TPGEUtilities.ePulseVariable.A4:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[29] = level;//PulseLevel
                                    dr[33] = value;
                                    dr.EndEdit();
                                    break;			
                            }
                            
                            // The refresh test lists exactly the four pulses handled above. Any
                            // pulse outside A1..A4 therefore edits nothing and refreshes nothing.
                            if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A4)
                            {
                                if (ITable.Count > 0)
                                {
                                    UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Pulse, true,GetSingleInterrSchema());
                                }
                            }
                            break;
                            
                        // Mode S All Call shares the four-pulse body of Mode C: A1..A4 write
                        // levels to columns 26..29 and offsets to 30..33.
                        case 4://Mode S All Call
                            switch (PulseVariable)
                            {
                                case (byte)TPGEUtilities.ePulseVariable.A1:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[26] = level;//PulseLevel
                                    dr[30] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A2:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[27] = level;//PulseLevel
                                    dr[31] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A3:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[28] = level;//PulseLevel
                                    dr[32] = value;
                                    dr.EndEdit();
                                    break;
                                case (byte)TPGEUtilities.ePulseVariable.A4:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[29] = level;//PulseLevel
                                    dr[33] = value;
                                    dr.EndEdit();
                                    break;
                            }
                            
                            if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A4)
                            {
                                if (ITable.Count > 0)
                                {
                                    UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Pulse, true,GetSingleInterrSchema());
                                }
                            }
                            break;

                         // Only A1..A3 are listed here, and the refresh test below uses the same
                         // set, so any other pulse leaves both the row and the ITable unchanged.
                         case 1://Mode S
                            // Type 1 has no A4 case, unlike the All Call type 4 just above.
                            switch (PulseVariable)
                            {
                                case (byte)TPGEUtilities.ePulseVariable.A1:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[26] = level;//PulseLevel
                                    dr[30] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A2:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[27] = level;//PulseLevel
                                    dr[31] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A3:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[28] = level;//PulseLevel
                                    dr[32] = value;
                                    dr.EndEdit();
                                    break;
                            }
                            
                            if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3)
                            {
                                if (ITable.Count > 0)
                                {
                                    UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Pulse, true,GetSingleInterrSchema());
                                }
                            }
                            break;

                        // Type 3 repeats the four-pulse layout of types 2 and 4, including A4 in
                        // columns 29 and 33.
                        case 3://S with sel address
                            switch (PulseVariable)
                            {
                                case (byte)TPGEUtilities.ePulseVariable.A1:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[26] = level;//PulseLevel
                                    dr[30] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A2:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[27] = level;//PulseLevel
                                    dr[31] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A3:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[28] = level;//PulseLevel
                                    dr[32] = value;
                                    dr.EndEdit();
                                    break;
                                case (byte)TPGEUtilities.ePulseVariable.A4:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[29] = level;//PulseLevel
                                    dr[33] = value;
                                    dr.EndEdit();
                                    break;
                            }
                            
                            if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A4)
                            {
                                if (ITable.Count > 0)
                                {
                                    UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Pulse, true,GetSingleInterrSchema());
                                }
                            }
                            break;

                        // Type 5 is the last of the four-pulse single types and writes A1..A4 to
                        // the same columns as types 2 to 4.
                        case 5://Mode S A/C/MS
                            switch (PulseVariable)
                            {
                                case (byte)TPGEUtilities.ePulseVariable.A1:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[26] = level;//PulseLevel
                                    dr[30] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A2:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[27] = level;//PulseLevel
                                    dr[31] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A3:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[28] = level;//PulseLevel
                                    dr[32] = value;
                                    dr.EndEdit();
                                    break;
                                case (byte)TPGEUtilities.ePulseVariable.A4:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[29] = level;//PulseLevel
                                    dr[33] = value;
                                    dr.EndEdit();
                                    break;
                            }
                            
                            if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A4)
                            {
                                if (ITable.Count > 0)
                                {
                                    UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Pulse, true,GetSingleInterrSchema());
                                }
                            }
                            break;

                        // This interrogation type addresses pulses as P2, A2 and E3 rather than
                        // A1..A3. P2 still writes the first level/offset pair (26 and 30).
                        case 6://Mode S Comm B with Downlink Req. 00
                            bool.TryParse(dataSetSDX.Tables[0].Rows[0][10].ToString(), out ted);
                            // A1 has no case in this type, so selecting A1 edits nothing and
                            // triggers no refresh. Only P2, A2 and E3 are accepted.
                            switch (PulseVariable)
                            {
                                // P2 takes the slot that A1 uses in the other types.
                                case (byte)TPGEUtilities.ePulseVariable.P2:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[26] = level;//PulseLevel
                                    dr[30] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A2:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[27] = level;//PulseLevel
                                    dr[31] = value;
                                    // A2 and E3 may not both be High. When A2 is set High while
                                    // the column-28 entry already reads High, that entry is forced
                                    // to Low inside the same edit, so the row never holds two High
                                    // levels. If A2 is set Low, the other entry is left as it is.
                                    if (
                                        (level == Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.High))
                                        && (dr[28].ToString() == Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.High))
                                        )
                                    {
                                        // Only the level of the other pulse changes. Its offset in
                                        // column 32 keeps its earlier value.
                                        dr[28] = Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.Low);
                                    }
                                    // EndEdit commits the A2 level, the A2 offset and any forced
                                    // Low together. For example, setting A2 High while E3 is High
                                    // ends with column 27 at High and column 28 at Low.
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.E3:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[28] = level;//PulseLevel
                                    dr[32] = value;
                                    // This mirrors the A2 case. When E3 is set High while the
                                    // column-27 entry reads High, that entry drops to Low. The
                                    // match is an exact, case-sensitive string compare against the
                                    // enum member name, so a stored level spelled any other way is
                                    // never treated as High.
                                    if (
                                        (level == Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.High))
                                        && (dr[27].ToString() == Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.High))
                                        )
                                    {
                                        // Only the A2 level is lowered. Its offset in column 31
                                        // stays as it was.
                                        dr[27] = Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.Low);
                                    }
                                    // The later call wins: setting A2 High and then E3 High leaves
                                    // E3 High and A2 Low.
                                    dr.EndEdit();
                                    break;
                            }
                            
                            // The refresh set matches the three pulses this type edits.
                            if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.P2|| PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.E3)
                            {
                                if (ITable.Count > 0)
                                {
                                    UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Pulse, true,GetSingleInterrSchema());
                                }
                            }
                            break;

                        case 8://TIS With Selective Address
                            // Only A1 changes the row here. A2 and A3 are accepted but write
                            // nothing, and the refresh below is limited to A1 to match.
                            switch (PulseVariable)
                            {
                                case (byte)TPGEUtilities.ePulseVariable.A1:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[26] = level;//PulseLevel
                                    dr[30] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A2:

                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A3:

                                    break;
                            }
                            
                            if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1)
                            {
                                if (ITable.Count > 0)
                                {
                                    UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Pulse, true,GetSingleInterrSchema());
                                }
                            }
                            break;

                        // Indexes 7, 9 and 10 share one layout, where only A1 and A2 are written
                        // and refreshed.
                        case 7://TCAS(1030)
                        case 9://TIS(U2F)
                        case 10://GICB(U2F)
                            switch (PulseVariable)
                            {
                                case (byte)TPGEUtilities.ePulseVariable.A1:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[26] = level;//PulseLevel
                                    dr[30] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A2:
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[27] = level;//PulseLevel
                                    dr[31] = value;
                                    dr.EndEdit();
                                    break;

                                case (byte)TPGEUtilities.ePulseVariable.A3:

                                    break;
                            }
                            
                            if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2)
                            {
                                if (ITable.Count > 0)
                                {
                                    UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Pulse, true,GetSingleInterrSchema());
                                }
                            }
                            break;

                        // Unlike the other types, custom edits rows of table 0x12 and never
                        // touches row 0 of table 0, so dr is not used in this branch.
                        case 11://Mode Custom
                            // Custom interrogation keeps its pulses in table 0x12. Only rows with
                            // TopBot 0 belong to the single interrogation, and there may be
                            // several.
                            drs = dataSetSDX.Tables[0x12].Select("TopBot = " + 0x00);

                            // Every matching row is edited. Column 0 of each row picks which
                            // level/offset pair it receives.
                            foreach (DataRow dre in drs)
                            {
                                // The pulse switch sits inside the row loop, so every matching row
                                // runs its own column-0 test. For example, with two TopBot-0 rows
                                // whose column 0 holds 0 and 1, the first row receives level/value
                                // and the second receives level1/value1.
                                switch (PulseVariable)
                                {
                                    case (byte)TPGEUtilities.ePulseVariable.A1:
                                        dre.BeginEdit();

                                        // Column 0 selects the pair: 0 takes level/value, and 1
                                        // takes level1/value1. Text that is not a byte counts as
                                        // 0, so such a row takes level/value. Other numbers leave
                                        // the row untouched, though BeginEdit/EndEdit still run.
                                        switch (byte.TryParse(dre[0x00].ToString(), out pulse) ? pulse : (byte)0x00)
                                        {
                                            case 0x00:
                                                // In table 0x12, A1..A3 use level columns 15..17 and
                                                // offset columns 19..21, four apart. For example, A2
                                                // writes 16 and 20.
                                                dre[15] = level;
                                                dre[19] = value;
                                                break;
                                            // In single interrogation, this case is the only path
                                            // that reads level1 and value1.
                                            case 0x01:
                                                dre[15] = level1;
                                                dre[19] = value1;
                                                break;
                                        }

                                        dre.EndEdit();
                                        break;

                                    // A2 uses the second pair of table 0x12: level in 16 and
                                    // offset in 20. Rows whose column 0 is 1 receive level1/value1
                                    // in the same columns.
                                    case (byte)TPGEUtilities.ePulseVariable.A2:
                                        dre.BeginEdit();

                                        // Column 0 is parsed again for each pulse case. It comes
                                        // from the same cell, so the pair chosen for a row does
                                        // not depend on which pulse is being set.
                                        switch (byte.TryParse(dre[0x00].ToString(), out pulse) ? pulse : (byte)0x00)
                                        {
                                            case 0x00:
                                                dre[16] = level;
                                                dre[20] = value;
                                                break;
                                            case 0x01:
                                                dre[16] = level1;
                                                dre[20] = value1;
                                                break;
                                        }

                                        dre.EndEdit();


                                        break;

                                    // A3 uses the third pair, 17 and 21. Table 0x12 has no A4
                                    // case, so an A4 selection edits no custom row and is outside
                                    // the refresh test.
                                    case (byte)TPGEUtilities.ePulseVariable.A3:

                                        dre.BeginEdit();

                                        switch (byte.TryParse(dre[0x00].ToString(), out pulse) ? pulse : (byte)0x00)
                                        {
                                            case 0x00:
                                                dre[17] = level;
                                                dre[21] = value;
                                                break;
                                            case 0x01:
                                                dre[17] = level1;
                                                dre[21] = value1;
                                                break;
                                        }

                                        dre.EndEdit();
                                        break;


                                }
                            }
                            // The refresh set is A1..A3, matching the pulses written to the custom
                            // rows.
                            if (
                                    (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1)
                                    || (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2)
                                    || (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3)
                                    )
                            {
                                if (ITable.Count > 0)
                                {
                                    // A custom single interrogation has two ITable entries at
                                    // RowIndex 0, with Mode 0 and Mode 1. Each is refreshed with
                                    // its own schema. Mode 0 goes first with false and Mode 1 last
                                    // with true, so true is passed once, after both entries are
                                    // written. FindIndex gives -1 when an entry is absent.
                                    UpdateITable(ITable.FindIndex(it => ((it.RowIndex == 0) && (it.Mode == 0x00))),
                                        TPGEUtilities.eXPDRSDXEditableFields.Pulse, false, GetSingleInterrSchema(0,0));                                    
                                    UpdateITable(ITable.FindIndex(it => ((it.RowIndex == 0) && (it.Mode == 0x01))),
                                        TPGEUtilities.eXPDRSDXEditableFields.Pulse, true, GetSingleInterrSchema(0,1));
                                }
                            }
                            break;
                    }//End switch(cboInterrType.SelectedIndex)
                    break;//End Single Interrogation

                // Double interrogation may cover one row or every row of table 0xD. Each row is
                // handled by its own interrogation type from column 0.
                case 1://Double Interrogation Send

                    // When rowindex equals AllTableEntry, the empty filter makes Select return
                    // every row. Otherwise only rows whose topbot matches rowindex are taken.
                    string filter = ((rowindex == AllTableEntry) ? ("") : ("topbot = " + rowindex.ToString()));
                    // Select returns rows in primary-key order, or in the order they were added
                    // when the table has no primary key. That order decides which row counts as
                    // last below. For example, rowindex 2 builds the filter "topbot = 2", and if
                    // three rows match, nbrow is 3.
                    DataRow[] selected = dataSetSDX.Tables[0xD].Select(filter);
                    // nbrow and i together mark the last processed row. i starts at 1 and rises
                    // once per row (see the end of the loop), so nbrow == i is true only on the
                    // final row.
                    int nbrow = selected.Length;
                    int i = 1;
                    // With no matching rows the loop body never runs, so no row is edited and
                    // UpdateITable is never called. If the last row's branch makes no call, no
                    // call in this pass receives true.
                    foreach (DataRow dr1 in selected)
                    {
                        // Column 0xC holds the row's interrogation number, which is used to find
                        // its ITable entry. Text that does not parse gives 0, which then matches
                        // the entries of interrogation 0.
                        short interr = (short.TryParse(dr1[0xC].ToString(), out row) ? row : (short)0x00);
                        // The type is read per row, so rows in one selection can take different
                        // branches. A type that no case lists edits nothing but still counts
                        // toward i.
                        byte localmode = mytools.GetXPDRInterrogationType(dr1[0x00].ToString());
                        // The FindIndex lambdas below capture localmode and interr, so each row
                        // searches with its own values. For example, a selection of a type-0 row
                        // and a type-11 row edits columns 26..28 of the first and the table 0x12
                        // pulses of the second.
                        switch (localmode)
                        {
                            // Type 0 matches single-interrogation type 0: it accepts A1..A3, and
                            // an A4 selection edits nothing.
                            case 0x00:

                                // The column layout matches the single-interrogation row: levels
                                // 26..29 and offsets 30..33.
                                switch (PulseVariable)
                                {
                                    // Each case edits dr1, the row that Select returned, so the
                                    // change lands in table 0xD itself. It is not made on a copy.
                                    case (byte)TPGEUtilities.ePulseVariable.A1:
                                        dr1.BeginEdit();
                                        dr1[26] = level;//PulseLevel
                                        dr1[30] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A2:
                                        dr1.BeginEdit();
                                        dr1[27] = level;//PulseLevel
                                        dr1[31] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A3:
                                        dr1.BeginEdit();
                                        dr1[28] = level;//PulseLevel
                                        dr1[32] = value;
                                        dr1.EndEdit();
                                        break;
                                }
                                if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3)
                                {
                                    if (ITable.Count > 0)
                                    {
                                        // The entry is found by interrogation number and type
                                        // together, because one number may hold entries of several
                                        // types. The flag is true only for the last selected row,
                                        // so with three rows the calls pass false, false, true.
                                        UpdateITable(ITable.FindIndex(it => ((it.RowIndex == interr) && (it.Mode == localmode))),
                                            TPGEUtilities.eXPDRSDXEditableFields.Pulse, nbrow == i, GetSingleDoubleInterrSchema(dr1));
                                    }
                                }
                                break;

                            // Types 2, 4, 3 and 5 each accept A1..A4, with A4 in columns 29 and 33
                            // of the table 0xD row.
                            case 0x02:

                                switch (PulseVariable)
                                {
                                    case (byte)TPGEUtilities.ePulseVariable.A1:
                                        dr1.BeginEdit();
                                        dr1[26] = level;//PulseLevel
                                        dr1[30] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A2:
                                        dr1.BeginEdit();
                                        dr1[27] = level;//PulseLevel
                                        dr1[31] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A3:
                                        dr1.BeginEdit();
                                        dr1[28] = level;//PulseLevel
                                        dr1[32] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A4:
                                        dr1.BeginEdit();
                                        dr1[29] = level;//PulseLevel
                                        dr1[33] = value;
                                        dr1.EndEdit();
                                        break;
                                }
                                if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A4)
                                {
                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it => ((it.RowIndex == interr) && (it.Mode == localmode))),
                                            TPGEUtilities.eXPDRSDXEditableFields.Pulse, nbrow == i, GetSingleDoubleInterrSchema(dr1));
                                    }
                                }
                                break;

                            // Type 4 has the same four-pulse body as type 2.
                            case 0x04:
                                switch (PulseVariable)
                                {
                                    case (byte)TPGEUtilities.ePulseVariable.A1:
                                        dr1.BeginEdit();
                                        dr1[26] = level;//PulseLevel
                                        dr1[30] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A2:
                                        dr1.BeginEdit();
                                        dr1[27] = level;//PulseLevel
                                        dr1[31] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A3:
                                        dr1.BeginEdit();
                                        dr1[28] = level;//PulseLevel
                                        dr1[32] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A4:
                                        dr1.BeginEdit();
                                        dr1[29] = level;//PulseLevel
                                        dr1[33] = value;
                                        dr1.EndEdit();
                                        break;
                                }
                                if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A4)
                                {
                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it => ((it.RowIndex == interr) && (it.Mode == localmode))),
                                            TPGEUtilities.eXPDRSDXEditableFields.Pulse, nbrow == i, GetSingleDoubleInterrSchema(dr1));
                                    }
                                }
                                break;
                            // Type 1 takes only A1..A3. A4 leaves the row and the ITable
                            // unchanged.
                            case 0x01:
                                switch (PulseVariable)
                                {
                                    case (byte)TPGEUtilities.ePulseVariable.A1:
                                        dr1.BeginEdit();
                                        dr1[26] = level;//PulseLevel
                                        dr1[30] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A2:
                                        dr1.BeginEdit();
                                        dr1[27] = level;//PulseLevel
                                        dr1[31] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A3:
                                        dr1.BeginEdit();
                                        dr1[28] = level;//PulseLevel
                                        dr1[32] = value;
                                        dr1.EndEdit();
                                        break;
                                }

                                if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 
                                    || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3)
                                {
                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it => ((it.RowIndex == interr) && (it.Mode == localmode))),
                                            TPGEUtilities.eXPDRSDXEditableFields.Pulse, nbrow == i, GetSingleDoubleInterrSchema(dr1));
                                    }
                                }

                                break;

                            // Type 3 has the four-pulse body again. The cases appear in the order
                            // 0, 2, 4, 1, 3, 5, but their order in the switch has no effect on
                            // which one runs.
                            case 0x03:
                                    switch (PulseVariable)
                                    {
                                    case (byte)TPGEUtilities.ePulseVariable.A1:
                                        dr1.BeginEdit();
                                        dr1[26] = level;//PulseLevel
                                        dr1[30] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A2:
                                        dr1.BeginEdit();
                                        dr1[27] = level;//PulseLevel
                                        dr1[31] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A3:
                                        dr1.BeginEdit();
                                        dr1[28] = level;//PulseLevel
                                        dr1[32] = value;
                                        dr1.EndEdit();
                                        break;
                                    case (byte)TPGEUtilities.ePulseVariable.A4:
                                        dr1.BeginEdit();
                                        dr1[29] = level;//PulseLevel
                                        dr1[33] = value;
                                        dr1.EndEdit();
                                        break;
                                }
                                if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A4)
                                {
                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it => ((it.RowIndex == interr) && (it.Mode == localmode))),
                                            TPGEUtilities.eXPDRSDXEditableFields.Pulse, nbrow == i, GetSingleDoubleInterrSchema(dr1));
                                    }
                                }
                                break;

                            // Type 5 has the four-pulse body. Like the others, it passes nbrow ==
                            // i, so only the call for the last selected row carries true.
                            case 0x05:
                                switch (PulseVariable)
                                {
                                    case (byte)TPGEUtilities.ePulseVariable.A1:
                                        dr1.BeginEdit();
                                        dr1[26] = level;//PulseLevel
                                        dr1[30] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A2:
                                        dr1.BeginEdit();
                                        dr1[27] = level;//PulseLevel
                                        dr1[31] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A3:
                                        dr1.BeginEdit();
                                        dr1[28] = level;//PulseLevel
                                        dr1[32] = value;
                                        dr1.EndEdit();
                                        break;
                                    case (byte)TPGEUtilities.ePulseVariable.A4:
                                        dr1.BeginEdit();
                                        dr1[29] = level;//PulseLevel
                                        dr1[33] = value;
                                        dr1.EndEdit();
                                        break;
                                }
                                if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A4)
                                {
                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it => ((it.RowIndex == interr) && (it.Mode == localmode))),
                                            TPGEUtilities.eXPDRSDXEditableFields.Pulse, nbrow == i, GetSingleDoubleInterrSchema(dr1));
                                    }
                                }
                                break;

                            case 0x06:

                                // The type-6 layout mirrors single interrogation type 6: P2, A2
                                // and E3.
                                bool.TryParse(dr1[10].ToString(), out ted);

                                // A1 is not accepted for type 6. Only P2, A2 and E3 write the row.
                                switch (PulseVariable)
                                {
                                    case (byte)TPGEUtilities.ePulseVariable.P2:
                                        dr1.BeginEdit();
                                        dr1[26] = level;//PulseLevel
                                        dr1[30] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A2:
                                        dr1.BeginEdit();
                                        dr1[27] = level;//PulseLevel
                                        dr1[31] = value;
                                        // Same A2/E3 rule as in single interrogation: a High A2
                                        // forces a High column-28 entry to Low within this edit.
                                        if (
                                            (level == Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.High))
                                            && (dr1[28].ToString() == Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.High))
                                            )
                                        {
                                            // The check reads this row's own column 28. With
                                            // several selected rows, each one is resolved against
                                            // its own stored E3 level.
                                            dr1[28] = Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.Low);
                                        }
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.E3:
                                        dr1.BeginEdit();
                                        dr1[28] = level;//PulseLevel
                                        dr1[32] = value;
                                        // Same A2/E3 rule from the E3 side: a High E3 forces a
                                        // High column-27 entry to Low before EndEdit.
                                        if (
                                            (level == Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.High))
                                            && (dr1[27].ToString() == Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.High))
                                            )
                                        {
                                            // As for A2, the conflict is judged row by row, from
                                            // that row's column 27.
                                            dr1[27] = Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.Low);
                                        }
                                        dr1.EndEdit();
                                        break;
                                }
                                if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.P2 
                                    || 
                                    PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 
                                    || 
                                    PulseVariable == (byte)TPGEUtilities.ePulseVariable.E3
                                    )
                                {
                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it => ((it.RowIndex == interr) && (it.Mode == localmode))),
                                            TPGEUtilities.eXPDRSDXEditableFields.Pulse, nbrow == i, GetSingleDoubleInterrSchema(dr1));
                                    }
                                }
                                break;

                            // Only A1 is written for type 8. A2 and A3 are no-ops, and the refresh
                            // is limited to A1.
                            case 0x8:
                            
                                switch (PulseVariable)
                                {
                                    case (byte)TPGEUtilities.ePulseVariable.A1:
                                        dr1.BeginEdit();
                                        dr1[26] = level;//PulseLevel
                                        dr1[30] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A2:

                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A3:

                                        break;
                                }
                                if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1)
                                {
                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it => ((it.RowIndex == interr) && (it.Mode == localmode))),
                                            TPGEUtilities.eXPDRSDXEditableFields.Pulse,nbrow == i, GetSingleDoubleInterrSchema(dr1));
                                    }
                                }
                                break;


                            // Types 7, 9 and 10 share one layout: only A1 and A2 are written and
                            // refreshed.
                            case 0x07:
                            case 0x09:
                            case 0x0A:
                                switch (PulseVariable)
                                {
                                    case (byte)TPGEUtilities.ePulseVariable.A1:
                                        dr1.BeginEdit();
                                        dr1[26] = level;//PulseLevel
                                        dr1[30] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A2:
                                        dr1.BeginEdit();
                                        dr1[27] = level;//PulseLevel
                                        dr1[31] = value;
                                        dr1.EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A3:

                                        break;
                                }
                                if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2)
                                {
                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it => ((it.RowIndex == interr) && (it.Mode == localmode))),
                                            TPGEUtilities.eXPDRSDXEditableFields.Pulse, nbrow == i,GetSingleDoubleInterrSchema(dr1));
                                    }
                                }
                                break;

                            // A custom entry's pulses sit in table 0x12 under TopBot equal to this
                            // row's interrogation number, not under rowindex.
                            case 0x0B:
                                // For example, a row whose column 0xC parses to 3 edits the table
                                // 0x12 rows with TopBot 3, whatever rowindex was passed.
                                drs = dataSetSDX.Tables[0x12].Select("TopBot = " + interr);
                                // The custom rows are looked up once per double-interrogation row.
                                // Selecting all entries therefore edits the custom pulses of every
                                // custom interrogation in table 0xD.
                                foreach (DataRow dre in drs)
                                {
                                    switch (PulseVariable)
                                    {
                                        case (byte)TPGEUtilities.ePulseVariable.A1:
                                            dre.BeginEdit();
                                            // As in single custom mode, column 0 selects the pair.
                                            // Text that is not a byte counts as 0, so the row
                                            // takes level/value.
                                            switch (pulse = byte.TryParse(dre[0x00].ToString(), out pulse) ? pulse : (byte)0x00)
                                            {
                                                // Assigning pulse inside the switch expression
                                                // stores the value the out argument has already set.
                                                // The choice is the same as in the single custom
                                                // branch: 0 or unparsable text takes level/value.
                                                case 0x00:
                                                    dre[15] = level;
                                                    dre[19] = value;
                                                    break;
                                                // Rows whose column 0 reads 1 receive the second
                                                // pair, level1 and value1.
                                                case 0x01:
                                                    dre[15] = level1;
                                                    dre[19] = value1;
                                                    break;
                                            }
                                            dre.EndEdit();
                                            break;

                                        // A2 writes 16/20 and A3 writes 17/21, the same table 0x12
                                        // columns as in single custom mode.
                                        case (byte)TPGEUtilities.ePulseVariable.A2:
                                            dre.BeginEdit();
                                            switch (pulse = byte.TryParse(dre[0x00].ToString(), out pulse) ? pulse : (byte)0x00)
                                            {
                                                case 0x00:
                                                    dre[16] = level;
                                                    dre[20] = value;
                                                    break;
                                                case 0x01:
                                                    dre[16] = level1;
                                                    dre[20] = value1;
                                                    break;
                                            }
                                            dre.EndEdit();
                                            break;

                                        case (byte)TPGEUtilities.ePulseVariable.A3:
                                            dre.BeginEdit();
                                            switch (pulse = byte.TryParse(dre[0x00].ToString(), out pulse) ? pulse : (byte)0x00)
                                            {
                                                case 0x00:
                                                    dre[17] = level;
                                                    dre[21] = value;
                                                    break;
                                                case 0x01:
                                                    dre[17] = level1;
                                                    dre[21] = value1;
                                                    break;
                                            }
                                            dre.EndEdit();
                                            break;
                                            
                                    }
                                }
                                // The refresh sits after the row loop, so it runs even when Select
                                // found no custom rows, as long as ITable has entries.
                                if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3)
                                {
                                    if (ITable.Count > 0)
                                    {
                                        // A custom entry has two ITable entries, Mode 0 and Mode
                                        // 1, under the same interrogation number. Mode 0 always
                                        // gets false. Mode 1 gets true only when this is the last
                                        // selected row, so true is passed once per call of this
                                        // method.
                                        UpdateITable(ITable.FindIndex(it => ((it.RowIndex == interr) && (it.Mode == 0x00))),
                                            TPGEUtilities.eXPDRSDXEditableFields.Pulse, false,GetSingleDoubleInterrSchema(dr1, 0));
                                        UpdateITable(ITable.FindIndex(it => ((it.RowIndex == interr) && (it.Mode == 0x01))),
                                            TPGEUtilities.eXPDRSDXEditableFields.Pulse, nbrow == i,GetSingleDoubleInterrSchema(dr1, 1));
                                    }
                                }
                                break;

                        }//end switch mode
                        // The counter moves forward for every row, including rows whose type
                        // matched no case. This keeps nbrow == i true only on the last row.
                        ++i;
                    }//end foreach (DataRow dr1 in selected)
                    break; //End Double Interrogation Send

                // Reply to interrogation edits one row of table 0x11, chosen by its Number column.
                // If no row matches, nothing is edited beyond the offsets set at the top.
                case 2://Reply To Interrogation

                    // rowindex is used as given here. AllTableEntry has no special meaning in this
                    // branch.
                    drs = dataSetSDX.Tables[0x11].Select("Number = " + rowindex.ToString());


                    // Only the first matching row, drs[0], is used. If several rows share the same
                    // Number, the others are left unchanged.
                    if (drs.Length > 0)
                    {
                       // ITable RowIndex is zero-based while Number is one-based, so Number 5
                       // gives row 4. Text that does not parse gives 0, not -1. row is reused as
                       // the out target and then overwritten with the adjusted value.
                       row = (short.TryParse(drs[0][0].ToString(), out row) ? (short)(row - 1) : (short)0x00);
                       // Column 1 picks the block mode: 0 is a single interrogation with P2/A2/E3
                       // pulses, and 1 carries an interrogation type in column 2. Any other mode
                       // edits nothing.
                       byte RTImode = mytools.GetSDXTxBlockMode(drs[0x00][1].ToString());
                        // row is computed before the block mode is known and is used only by the
                        // FindIndex searches below. Number -32768 parses, and subtracting 1 then
                        // wraps to 32767 in an unchecked context.
                        switch (RTImode)
                        {
                            
                            default:
                                break;

                            // Block mode 0 uses the P2/A2/E3 layout of interrogation type 6, moved
                            // two columns lower.
                            case 0x00://Single Interrogation
                                // Reply columns sit two lower than in the interrogation tables:
                                // levels 24..27 and offsets 28..31. For example, A2 writes 25 and
                                // 29.
                                switch (PulseVariable)
                                {
                                    // For A1 and P3 no row is written. Instead pulseampoffset is
                                    // reset to 0.0, which overrides the value stored at the top of
                                    // the method. This reset happens even when the pulse-amp
                                    // sub-mode is off.
                                    case (byte)TPGEUtilities.ePulseVariable.A1:
                                    case (byte)TPGEUtilities.ePulseVariable.P3:
                                        pulseampoffset = 0.0;
                                        break;
                                    // P2 writes the first reply pair: level in 24 and offset in
                                    // 28.
                                    case (byte)TPGEUtilities.ePulseVariable.P2:
                                        drs[0].BeginEdit();
                                        drs[0][24] = level;//PulseLevel
                                        drs[0][28] = value;
                                        drs[0].EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.A2:
                                        drs[0].BeginEdit();
                                        drs[0][25] = level;//PulseLevel
                                        drs[0][29] = value;
                                        // In the reply table the same A2/E3 pair sits two columns
                                        // lower (25 and 26). A High A2 forces a High column-26
                                        // entry to Low.
                                        if (
                                            (level == Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.High))
                                            && (drs[0][26].ToString() == Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.High))
                                            )
                                        {
                                            // Only the E3 level changes. Its offset in column 30
                                            // is kept.
                                            drs[0][26] = Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.Low);
                                        }
                                        drs[0].EndEdit();
                                        break;

                                    case (byte)TPGEUtilities.ePulseVariable.E3:
                                        drs[0].BeginEdit();
                                        drs[0][26] = level;//PulseLevel
                                        drs[0][30] = value;
                                        // The E3 side of the reply rule: a High E3 forces a High
                                        // column-25 entry to Low.
                                        if (
                                            (level == Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.High))
                                            && (drs[0][25].ToString() == Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.High))
                                            )
                                        {
                                            // The A2 offset in column 29 is kept. Only its level
                                            // drops to Low.
                                            drs[0][25] = Enum.GetName(Level, TPGEUtilities.eXPDRSDXPulseLevel.Low);
                                        }
                                        drs[0].EndEdit();
                                        break;
                                }//end switch pulsevariable
                                // A1 and P3 are not in this set, so resetting the offset triggers
                                // no refresh.
                                if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.P2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.E3)
                                {
                                    if (ITable.Count > 0)
                                    {
                                        // The reply entry is found by RowIndex alone, because a
                                        // reply row has one ITable entry. FindIndex gives -1 when
                                        // none matches.
                                        UpdateITable(ITable.FindIndex(it => (it.RowIndex == row)), TPGEUtilities.eXPDRSDXEditableFields.Pulse, true,GetSingleITableSchema(drs[0]));
                                    }
                                }
                                break;

                            // Block mode 1 reuses the interrogation-type pulse sets, but writes
                            // them to reply columns 24..31 instead of 26..33.
                            case 0x01:

                                // Column 2 holds the interrogation type for this reply block. It
                                // selects the pulse set the same way column 0 does in the
                                // double-interrogation rows.
                                byte localmode = mytools.GetXPDRInterrogationType(drs[0x00][0x02].ToString());
                        
                                // Types not listed here, including 6 to 11, edit nothing in reply
                                // mode.
                                switch (localmode)
                                {
                                    default:
                                        break;
                                    // Type 0 accepts A1..A3 only, as in the other tables. An A4
                                    // selection writes nothing and is not refreshed.
                                    case 0x00:
                                        switch (PulseVariable)
                                        {
                                            // Type 0 writes A1..A3 into the reply columns 24..26
                                            // and 28..30.
                                            case (byte)TPGEUtilities.ePulseVariable.A1:
                                                drs[0].BeginEdit();
                                                drs[0][24] = level;//PulseLevel
                                                drs[0][28] = value;
                                                drs[0].EndEdit();
                                                break;

                                            case (byte)TPGEUtilities.ePulseVariable.A2:
                                                drs[0].BeginEdit();
                                                drs[0][25] = level;//PulseLevel
                                                drs[0][29] = value;
                                                drs[0].EndEdit();
                                                break;

                                            // A3 takes the third reply pair, 26 and 30. These are
                                            // the same columns E3 uses in block mode 0.
                                            case (byte)TPGEUtilities.ePulseVariable.A3:
                                                drs[0].BeginEdit();
                                                drs[0][26] = level;//PulseLevel
                                                drs[0][30] = value;
                                                drs[0].EndEdit();
                                                break;
                                        }

                                        if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3)
                                        {
                                            if (ITable.Count > 0)
                                            {
                                                // Every reply refresh passes true, because a call
                                                // edits only one reply row.
                                                UpdateITable(ITable.FindIndex(it => (it.RowIndex == row)), TPGEUtilities.eXPDRSDXEditableFields.Pulse, true,GetSingleITableSchema(drs[0]));
                                            }
                                        }
                                        break;

                                    // Type 2 adds A4, which writes columns 27 and 31.
                                    case 0x02:

                                        switch (PulseVariable)
                                        {
                                            case (byte)TPGEUtilities.ePulseVariable.A1:
                                                drs[0].BeginEdit();
                                                drs[0][24] = level;//PulseLevel
                                                drs[0][28] = value;
                                                drs[0].EndEdit();
                                                break;

                                            case (byte)TPGEUtilities.ePulseVariable.A2:
                                                drs[0].BeginEdit();
                                                drs[0][25] = level;//PulseLevel
                                                drs[0][29] = value;
                                                drs[0].EndEdit();
                                                break;

                                            case (byte)TPGEUtilities.ePulseVariable.A3:
                                                drs[0].BeginEdit();
                                                drs[0][26] = level;//PulseLevel
                                                drs[0][30] = value;
                                                drs[0].EndEdit();
                                                break;

                                            case (byte)TPGEUtilities.ePulseVariable.A4:
                                                drs[0].BeginEdit();
                                                drs[0][27] = level;//PulseLevel
                                                drs[0][31] = value;
                                                drs[0].EndEdit();
                                                break;
                                        }

                                        if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A4)
                                        {
                                            if (ITable.Count > 0)
                                            {
                                                UpdateITable(ITable.FindIndex(it => (it.RowIndex == row)), TPGEUtilities.eXPDRSDXEditableFields.Pulse, true,GetSingleITableSchema(drs[0]));
                                            }
                                        }
                                        break;

                                    // Type 4 repeats the four-pulse reply body of type 2, with A4
                                    // in columns 27 and 31.
                                    case 0x04:

                                        switch (PulseVariable)
                                        {
                                            case (byte)TPGEUtilities.ePulseVariable.A1:
                                                drs[0].BeginEdit();
                                                drs[0][24] = level;//PulseLevel
                                                drs[0][28] = value;
                                                drs[0].EndEdit();
                                                break;

                                            case (byte)TPGEUtilities.ePulseVariable.A2:
                                                drs[0].BeginEdit();
                                                drs[0][25] = level;//PulseLevel
                                                drs[0][29] = value;
                                                drs[0].EndEdit();
                                                break;

                                            case (byte)TPGEUtilities.ePulseVariable.A3:
                                                drs[0].BeginEdit();
                                                drs[0][26] = level;//PulseLevel
                                                drs[0][30] = value;
                                                drs[0].EndEdit();
                                                break;
                                            case (byte)TPGEUtilities.ePulseVariable.A4:
                                                drs[0].BeginEdit();
                                                drs[0][27] = level;//PulseLevel
                                                drs[0][31] = value;
                                                drs[0].EndEdit();
                                                break;
                                        }

                                        if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A4)
                                        {
                                            if (ITable.Count > 0)
                                            {
                                                UpdateITable(ITable.FindIndex(it => (it.RowIndex == row)), TPGEUtilities.eXPDRSDXEditableFields.Pulse, true,GetSingleITableSchema(drs[0]));
                                            }
                                        }

                                        break;

                                    // Type 1 accepts only A1..A3, like its double-interrogation
                                    // counterpart.
                                    case 0x01:
                                        switch (PulseVariable)
                                        {
                                            case (byte)TPGEUtilities.ePulseVariable.A1:
                                                drs[0].BeginEdit();
                                                drs[0][24] = level;//PulseLevel
                                                drs[0][28] = value;
                                                drs[0].EndEdit();
                                                break;

                                            case (byte)TPGEUtilities.ePulseVariable.A2:
                                                drs[0].BeginEdit();
                                                drs[0][25] = level;//PulseLevel
                                                drs[0][29] = value;
                                                drs[0].EndEdit();
                                                break;

                                            case (byte)TPGEUtilities.ePulseVariable.A3:
                                                drs[0].BeginEdit();
                                                drs[0][26] = level;//PulseLevel
                                                drs[0][30] = value;
                                                drs[0].EndEdit();
                                                break;
                                        }

                                        if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 
                                            || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3)
                                        {
                                            if (ITable.Count > 0)
                                            {
                                                UpdateITable(ITable.FindIndex(it => (it.RowIndex == row)), TPGEUtilities.eXPDRSDXEditableFields.Pulse, true, GetSingleITableSchema(drs[0]));
                                            }
                                        }
                                        break;

                                    // Type 3 has the four-pulse reply body.
                                    case 0x03:
                                        switch (PulseVariable)
                                        {
                                            case (byte)TPGEUtilities.ePulseVariable.A1:
                                                drs[0].BeginEdit();
                                                drs[0][24] = level;//PulseLevel
                                                drs[0][28] = value;
                                                drs[0].EndEdit();
                                                break;

                                            case (byte)TPGEUtilities.ePulseVariable.A2:
                                                drs[0].BeginEdit();
                                                drs[0][25] = level;//PulseLevel
                                                drs[0][29] = value;
                                                drs[0].EndEdit();
                                                break;

                                            case (byte)TPGEUtilities.ePulseVariable.A3:
                                                drs[0].BeginEdit();
                                                drs[0][26] = level;//PulseLevel
                                                drs[0][30] = value;
                                                drs[0].EndEdit();
                                                break;
                                            case (byte)TPGEUtilities.ePulseVariable.A4:
                                                drs[0].BeginEdit();
                                                drs[0][27] = level;//PulseLevel
                                                drs[0][31] = value;
                                                drs[0].EndEdit();
                                                break;

                                        }

                                        if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A4)
                                        {
                                            if (ITable.Count > 0)
                                            {
                                                UpdateITable(ITable.FindIndex(it => (it.RowIndex == row)), TPGEUtilities.eXPDRSDXEditableFields.Pulse, true, GetSingleITableSchema(drs[0]));
                                            }
                                        }
                                        break;

                                    // Type 5 has the four-pulse reply body. A change to the reply
                                    // column mapping must be repeated in types 0 to 5 and in block
                                    // mode 0.
                                    case 0x05:
                                        switch (PulseVariable)
                                        {
                                            case (byte)TPGEUtilities.ePulseVariable.A1:
                                                drs[0].BeginEdit();
                                                drs[0][24] = level;//PulseLevel
                                                drs[0][28] = value;
                                                drs[0].EndEdit();
                                                break;

                                            case (byte)TPGEUtilities.ePulseVariable.A2:
                                                drs[0].BeginEdit();
                                                drs[0][25] = level;//PulseLevel
                                                drs[0][29] = value;
                                                drs[0].EndEdit();
                                                break;

                                            case (byte)TPGEUtilities.ePulseVariable.A3:
                                                drs[0].BeginEdit();
                                                drs[0][26] = level;//PulseLevel
                                                drs[0][30] = value;
                                                drs[0].EndEdit();
                                                break;
                                            case (byte)TPGEUtilities.ePulseVariable.A4:
                                                drs[0].BeginEdit();
                                                drs[0][27] = level;//PulseLevel
                                                drs[0][31] = value;
                                                drs[0].EndEdit();
                                                break;

                                        }

                                        if (PulseVariable == (byte)TPGEUtilities.ePulseVariable.A1 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A2 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A3 || PulseVariable == (byte)TPGEUtilities.ePulseVariable.A4)
                                        {
                                            if (ITable.Count > 0)
                                            {
                                                UpdateITable(ITable.FindIndex(it => (it.RowIndex == row)), TPGEUtilities.eXPDRSDXEditableFields.Pulse, true,GetSingleITableSchema(drs[0]));
                                            }
                                        }

                                        break;
                                }
                                break;
                        }//End switch RTImode
                        
                        
                    }//End if (drs.Length > 0)

                    break;

                // Extended Squitter makes no row or ITable change here. Only the offset fields set
                // at the top of the method are updated.
                case 3://Extended Squitter
                    break;
            }//End switch

        }
    }
}
