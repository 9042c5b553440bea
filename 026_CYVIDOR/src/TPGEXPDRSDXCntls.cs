/*
 * Reads and writes a diversity value held in the control's dataset, choosing the table and column
 * from the selected test mode and, for modes 0 and 4, from the interrogation type. SetDiversity
 * stores the value in a field and writes it to the matching rows. When ITable has entries, it then
 * pushes the change there through UpdateITable. In mode 1 it instead adds the value to the double
 * spacing control. SetSDXModeSBurstSwitch drives the burst switch only in mode 2, and only while
 * that switch is visible and enabled.
 */
using System.Data;
using System.Windows.Forms;
using TalsaVex;
using CYVIDOR.Properties;
using TPGEUtilities;

/*
 * TPGEXPDRSDX - Source file for the main UI (User Interface) component of the 
 * SDX XTF support module for the TPGEXPDR executable.
 */

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        #region PUBLIC METHODS
        public void SetSDXModeSBurstSwitch(bool value)
        {
            if (cboTestMode.SelectedIndex == 2 && swhBurst.Visible && swhBurst.Enabled)
            {
                swhBurst.Value = value;
                // In SwitchWhenReleased mode a true request is reset to false at once, so it acts
                // as a momentary press and the switch is left off.
                if (swhBurst.InteractionMode == NationalInstruments.UI.BooleanInteractionMode.SwitchWhenReleased)
                {
                    if (value == true) swhBurst.Value = false;
                }
            }
        }

        public string GetDiversity()
        {
            // "?" is what callers get for any test mode other than 0, 2 and 4.
            string result = "?";
            switch (cboTestMode.SelectedIndex)
            {
                case 0: //TCAS
                case 4: //R-Mode/TCAS
                    int i = cboInterrType.SelectedIndex;
                    // Interrogation type 11 keeps its diversity in table 18 instead of table 0,
                    // but both are read from column 13 of the first row.
                    if (i == 11)//MOPS 2010
                    {
                        // Unlike the mode 2 read, which uses ToString, these reads cast the cell
                        // directly, so the cell must hold a string.
                        result = (string)dataSetSDX.Tables[18].Rows[0][13];
                    }
                    else
                    {
                        result = (string)dataSetSDX.Tables[0].Rows[0]
                                                       [13];
                        //TCASTable:divr3
                    }
                    break;
                case 2://TVE Mode S.
                    result = dataSetSDX.Tables[17].Rows[0][22].ToString();
                    //DataTable SSTable: FFPQT divr3
                    break;
                default:
                    break;
            }

            return result;
        }

        public void SetDiversity(double value)
        {
            int numrows = 0;
            short index = 0;
            string strindex;
            short count;
            short i = 0;

            // The field is updated even when the submode check below returns early.
            _diversity = value;

            if (_modessubmode != 4) return; //Abort if _modessubmode is not SSR Mode S.

            switch (cboTestMode.SelectedIndex)
            {
                //In the case of double spacing, we will take the double spacing amount and add the
                //diversity offset to it.
                case 0: //TCAS I/II
                case 4: //R-Mode/TCAS I/II
                    int interrType = cboInterrType.SelectedIndex;
                    if (interrType == 11)//MOPS 2010
                    {
                        DataRow row;

                        // Every row of table 18 gets the value, not only the first row that
                        // GetDiversity reads.
                        foreach (DataRow row_loopvariable in dataSetSDX.Tables[18].Rows)
                        {
                            row = row_loopvariable;
                            row.BeginEdit();
                            row[13] = value;
                            row.EndEdit();
                        }
                        if (ITable.Count > 0)
                        {
                            // Two ITable entries are refreshed, for row 0 under modes 0 and 1, and
                            // only the second call passes true, as mode 2 does for its final row.
                            UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 0),
                                eXPDRSDXEditableFields.Diversity, false, GetSingleInterrSchema(0, 0));
                            UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 1),
                                eXPDRSDXEditableFields.Diversity, true, GetSingleInterrSchema(0, 1));
                        }
                    }
                    else
                    {
                        dataSetSDX.Tables[0].Rows[0].BeginEdit();
                        dataSetSDX.Tables[0].Rows[0][13] = value;
                        dataSetSDX.Tables[0].Rows[0].EndEdit();

                        if (ITable.Count > 0)
                        {
                            UpdateITable(0, eXPDRSDXEditableFields.Diversity, true, GetSingleInterrSchema());
                        }
                    }
                    break;

                case 1: //ADS-B
                    double s = numDBLSpacing.Value;
                    // The value is added to the current spacing rather than replacing it, so
                    // repeated calls accumulate: spacing 10 with value 2 becomes 12, and a second
                    // call makes 14.
                    numDBLSpacing.Value = s + value;
                    break;

                case 2: //TVE Mode S
                    numrows = dataSetSDX.Tables[17].Rows.Count;
                    DataRow blockRow;
                    foreach (DataRow loopRow in dataSetSDX.Tables[17].Rows)
                    {
                        blockRow = loopRow;

                        strindex = blockRow[0].ToString();
                        // Column 0 holds a 1-based block number, so "3" gives ITable index 2,
                        // while an unparsable entry falls back to index 0.
                        index = short.TryParse(strindex, out count) ? (short)(count - 1) : (short)0;
                        blockRow.BeginEdit();
                        blockRow[22] = value;
                        blockRow.EndEdit();
                        
                        // i counts processed rows, so i == numrows holds only for the last row,
                        // and only that update passes true.
                        i++;
                        if (ITable.Count > 0)
                        {
                            UpdateITable(index, eXPDRSDXEditableFields.Diversity, i == numrows, GetSingleITableSchema(blockRow));
                        }
                    }

                    // In mode 2 the interference checkbox is cleared once every block has been
                    // updated.
                    chkInterference.Checked = false;
                    break;

                default:
                    break;
            }
        }
        #endregion
    }
}
