/*
 * Returns the numeric values for one pulse variable of the test chosen on the control, along with
 * a flag saying whether that pulse variable applies. The selected test mode picks where the values
 * come from. For interrogation type 11 they come from the rows of table 18. For other standard and
 * pulse decode runs they come from the first row of table 0. Hardware top/bottom reads a row of
 * table 13 matched on topbot, and the SDX MS test reads a row of table 17 matched on Number. The
 * pulsevar code then picks a column, and a set of excluded or required interrogation types, or the
 * result of GetSDXTxBlockMode, decides whether that column is read or valid is cleared.
 */
using System;
using System.Text; namespace CYVIDOR
{
    using Microsoft.VisualBasic;
    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class TPGEXPDRSDX : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// testmode lists the cboTestMode indices the caller accepts. rowindex picks the table 13
        /// or table 17 row for modes 1 and 2 and is ignored by the other modes. pulsevar is a code
        /// from 1 to 6. valid comes back false when the mode is not accepted, the row is missing,
        /// or the pulse variable does not fit the interrogation type or block mode. The list can
        /// still be empty with valid true, for example in mode 3.
        /// </summary>
        public List<double> GetPulseVarSpacing(List<byte> testmode, int rowindex, byte pulsevar, out bool valid)
        {
            // Shared by every table 18 loop below. Each TryParse assigns it, so no value carries
            // over from one row to the next.
            byte intUF;
            // Holds one value when the source is a single row, and one value per qualifying row in
            // the table 18 loops.
            List<double> lstInterrogatorType = new List<double>();
            // Everything below runs only when the current test mode index is in testmode;
            // otherwise the empty list returns with valid false. SelectedIndex is cast to byte, so
            // in the default unchecked context an index of -1 (nothing selected) is compared as
            // 255.
            valid = testmode.Contains((byte)this.cboTestMode.SelectedIndex);
            if (valid)
            {
                // Modes 0 and 4 share one branch, modes 1 and 2 each read a row chosen by
                // rowindex, and mode 3 adds nothing. Any other accepted index returns an empty
                // list with valid still true.
                switch (this.cboTestMode.SelectedIndex)
                {
                    // STANDARD, PULSE DECODE
                    case 0:
                    case 4:
                        // Interrogation type 11 collects a value from every qualifying row of
                        // table 18. Any other type reads a single value from row 0 of table 0.
                        switch (this.cboInterrType.SelectedIndex)
                        {
                            case 11:
                                // For pulsevar 1 or 2 the loop adds one value per row whose column
                                // 0 is 0 or 1. Three rows holding 0, 1 and 5 therefore give two
                                // entries. An empty table leaves the list empty with valid still
                                // true.
                                foreach (DataRow dr in this.dataSetSDX.Tables[18].Rows)
                                {
                                    switch (pulsevar)
                                    {
                                        case 1:
                                            // A column 0 text that is not a byte, such as blank,
                                            // "-1" or "300", fails to parse and is treated as 0,
                                            // so that row is included.
                                            if ((!byte.TryParse(dr[0].ToString(), out intUF)))
                                            {
                                                intUF = 0;
                                            }
                                            // Rows whose column 0 parses to 2 through 255 match
                                            // neither case and are skipped. The cast to double
                                            // unboxes the cell, so it throws if the cell holds
                                            // DBNull or any other type.
                                            switch (intUF)
                                            {
                                                case 0:
                                                    lstInterrogatorType.Add((double)dr[2]);
                                                    break;
                                                case 1:
                                                    lstInterrogatorType.Add((double)dr[2]);
                                                    break;
                                            }
                                            break;

                                        // Uses the same column 0 filter as pulsevar 1 but takes
                                        // column 3 instead of column 2.
                                        case 2:
                                            if ((!byte.TryParse(dr[0].ToString(), out intUF)))
                                            {
                                                intUF = 0;
                                            }
                                            switch (intUF)
                                            {
                                                case 0:
                                                    lstInterrogatorType.Add((double)dr[3]);
                                                    break;
                                                case 1:
                                                    lstInterrogatorType.Add((double)dr[3]);
                                                    break;
                                            }
                                            break;

                                        // Any other pulsevar clears valid once per row. If table
                                        // 18 has no rows, the loop never runs and valid stays
                                        // true.
                                        default:
                                            valid = false;
                                            break;
                                    }
                                }
                                break;

                            default:
                                // Each case first sets valid from the selected interrogation type.
                                // When valid is false, the inner break leaves this switch before
                                // any read, so the list stays empty. A pulsevar outside 1 to 6
                                // matches no case and returns an empty list with valid true.
                                switch (pulsevar)
                                {
                                    case 1:
                                        {
                                            // 'f1
                                            List<int> lstXPDRInterrType = new List<int>();
                                            // Types 7 to 10 are excluded for pulsevar 1. Type 3,
                                            // for example, passes and reads column 2.
                                            lstXPDRInterrType.Add(7);
                                            lstXPDRInterrType.Add(8);
                                            lstXPDRInterrType.Add(9);
                                            lstXPDRInterrType.Add(10);
                                            // This overwrites the true left by the testmode check,
                                            // so from here on valid reflects only the
                                            // interrogation type rule.
                                            valid = (!lstXPDRInterrType.Contains(this.cboInterrType.SelectedIndex));
                                            if (!(valid))
                                            {
                                                break;
                                            }
                                            // Rows[0] throws if table 0 is empty, and the cast
                                            // throws if the cell is not a boxed double.
                                            DataRow dr = this.dataSetSDX.Tables[0].Rows[0];
                                            lstInterrogatorType.Add((double)dr[2]);
                                        }
                                        break;

                                    case 2:
                                        {
                                            // 'f2
                                            List<int> lstXPDRInterrType = new List<int>();
                                            // Pulsevar 2 also excludes 6, which makes it the exact
                                            // complement of pulsevar 5. Both read column 3, and
                                            // type 6 is the only type that selects pulsevar 5
                                            // instead.
                                            lstXPDRInterrType.Add(6);
                                            lstXPDRInterrType.Add(7);
                                            lstXPDRInterrType.Add(8);
                                            lstXPDRInterrType.Add(9);
                                            lstXPDRInterrType.Add(10);
                                            valid = (!lstXPDRInterrType.Contains(this.cboInterrType.SelectedIndex));
                                            if (!(valid))
                                            {
                                                break;
                                            }
                                            DataRow dr = this.dataSetSDX.Tables[0].Rows[0];
                                            lstInterrogatorType.Add((double)dr[3]);
                                        }
                                        break;

                                    case 3:
                                        {
                                            // 'p1
                                            List<int> lstXPDRInterrType = new List<int>();
                                            // Pulsevar 3 excludes 0, 1 and 6 to 10. Pulsevar 6
                                            // reads the same column 4 but only for type 6, so for
                                            // any one type at most one of the two returns a value.
                                            lstXPDRInterrType.Add(0);
                                            lstXPDRInterrType.Add(1);
                                            lstXPDRInterrType.Add(6);
                                            lstXPDRInterrType.Add(7);
                                            lstXPDRInterrType.Add(8);
                                            lstXPDRInterrType.Add(9);
                                            lstXPDRInterrType.Add(10);
                                            valid = (!lstXPDRInterrType.Contains(this.cboInterrType.SelectedIndex));
                                            if (!(valid))
                                            {
                                                break;
                                            }
                                            DataRow dr = this.dataSetSDX.Tables[0].Rows[0];
                                            lstInterrogatorType.Add((double)dr[4]);
                                        }
                                        break;

                                    case 4:
                                        {
                                            // 'p3
                                            valid = (this.cboInterrType.SelectedIndex == 6);
                                            // Pulsevars 4, 5 and 6 apply only to interrogation
                                            // type 6. Under that type, pulsevar 4 is the only one
                                            // that reads column 59.
                                            if (!(valid))
                                            {
                                                break;
                                            }
                                            DataRow dr = this.dataSetSDX.Tables[0].Rows[0];
                                            lstInterrogatorType.Add((double)dr[59]);
                                        }
                                        break;

                                    case 5:
                                        {
                                            // 'p2
                                            valid = (this.cboInterrType.SelectedIndex == 6);
                                            if (!(valid))
                                            {
                                                break;
                                            }
                                            DataRow dr = this.dataSetSDX.Tables[0].Rows[0];
                                            lstInterrogatorType.Add((double)dr[3]);
                                        }
                                        break;

                                    case 6:
                                        {
                                            // 'p4
                                            valid = (this.cboInterrType.SelectedIndex == 6);
                                            if (!(valid))
                                            {
                                                break;
                                            }
                                            DataRow dr = this.dataSetSDX.Tables[0].Rows[0];
                                            lstInterrogatorType.Add((double)dr[4]);
                                        }
                                        break;
                                }
                                break;
                        }
                        break;

                    // HARDWARE TOP/BOTTOM
                    case 1:
                        // The filter is built by string concatenation, so rowindex must equal a
                        // topbot value exactly. Only the first matching row is used, and an empty
                        // result clears valid further down.
                        DataRow[] topbotrows = this.dataSetSDX.Tables[13].Select("topbot = " + rowindex.ToString());
                        if ((topbotrows.Length > 0))
                        {
                            // Here the interrogation type comes from mytools parsing column 0 of
                            // the matched row, rather than from cboInterrType as in modes 0 and 4.
                            byte HardwareTopBottomInterrType = this.mytools.GetXPDRInterrogationType(topbotrows[0][0].ToString());
                            switch (HardwareTopBottomInterrType)
                            {
                                case 11:
                                    // Type 11 repeats the table 18 pass of modes 0 and 4 with the
                                    // same column 0 filter. The matched topbot row plays no
                                    // further part.
                                    foreach (DataRow dr in this.dataSetSDX.Tables[18].Rows)
                                    {
                                        switch (pulsevar)
                                        {
                                            case 1:
                                                if ((!byte.TryParse(dr[0].ToString(), out intUF)))
                                                {
                                                    intUF = 0;
                                                }
                                                switch (intUF)
                                                {
                                                    case 0:
                                                        lstInterrogatorType.Add((double)dr[2]);
                                                        break;
                                                    case 1:
                                                        lstInterrogatorType.Add((double)dr[2]);
                                                        break;
                                                }
                                                break;

                                            case 2:
                                                if ((!byte.TryParse(dr[0].ToString(), out intUF)))
                                                {
                                                    intUF = 0;
                                                }
                                                switch (intUF)
                                                {
                                                    case 0:
                                                        lstInterrogatorType.Add((double)dr[3]);
                                                        break;
                                                    case 1:
                                                        lstInterrogatorType.Add((double)dr[3]);
                                                        break;
                                                }
                                                break;

                                            default:
                                                valid = false;
                                                break;
                                        }
                                    }
                                    break;

                                default:
                                    // Follows the same pulsevar and type rules as the branch for
                                    // modes 0 and 4, but recomputes the type from column 0 and
                                    // reads from the matched row. Pulsevars 1 to 4 read columns
                                    // 13, 14, 15 and 37, while 5 reuses column 14 and 6 reuses
                                    // column 15.
                                    switch (pulsevar)
                                    {
                                        case 1:
                                            {
                                                // 'f1
                                                List<int> lstXPDRInterrType = new List<int>();
                                                lstXPDRInterrType.Add(7);
                                                lstXPDRInterrType.Add(8);
                                                lstXPDRInterrType.Add(9);
                                                lstXPDRInterrType.Add(10);
                                                // As in the other modes, a listed type clears valid
                                                // and the break below skips the read.
                                                valid = (!lstXPDRInterrType.Contains(this.mytools.GetXPDRInterrogationType(topbotrows[0][0].ToString())));
                                                if (!(valid))
                                                {
                                                    break;
                                                }
                                                lstInterrogatorType.Add((double)topbotrows[0][13]);
                                            }
                                            break;

                                        case 2:
                                            {
                                                // 'f2
                                                List<int> lstXPDRInterrType = new List<int>();
                                                lstXPDRInterrType.Add(6);
                                                lstXPDRInterrType.Add(7);
                                                lstXPDRInterrType.Add(8);
                                                lstXPDRInterrType.Add(9);
                                                lstXPDRInterrType.Add(10);
                                                valid = (!lstXPDRInterrType.Contains(this.mytools.GetXPDRInterrogationType(topbotrows[0][0].ToString())));
                                                if (!(valid))
                                                {
                                                    break;
                                                }
                                                lstInterrogatorType.Add((double)topbotrows[0][14]);
                                            }
                                            break;

                                        case 3:
                                            {
                                                // 'p1
                                                List<int> lstXPDRInterrType = new List<int>();
                                                lstXPDRInterrType.Add(0);
                                                lstXPDRInterrType.Add(1);
                                                lstXPDRInterrType.Add(6);
                                                lstXPDRInterrType.Add(7);
                                                lstXPDRInterrType.Add(8);
                                                lstXPDRInterrType.Add(9);
                                                lstXPDRInterrType.Add(10);
                                                valid = (!lstXPDRInterrType.Contains(this.mytools.GetXPDRInterrogationType(topbotrows[0][0].ToString())));
                                                if (!(valid))
                                                {
                                                    break;
                                                }
                                                lstInterrogatorType.Add((double)topbotrows[0][15]);
                                            }
                                            break;

                                        case 4:
                                            {
                                                // 'p3
                                                valid = (this.mytools.GetXPDRInterrogationType(topbotrows[0][0].ToString()) == 6);
                                                if (!(valid))
                                                {
                                                    break;
                                                }
                                                lstInterrogatorType.Add((double)topbotrows[0][37]);
                                            }
                                            break;

                                        case 5:
                                            {
                                                // 'p2
                                                valid = (this.mytools.GetXPDRInterrogationType(topbotrows[0][0].ToString()) == 6);
                                                if (!(valid))
                                                {
                                                    break;
                                                }
                                                lstInterrogatorType.Add((double)topbotrows[0][14]);
                                            }
                                            break;

                                        case 6:
                                            {
                                                // 'p4
                                                valid = (this.mytools.GetXPDRInterrogationType(topbotrows[0][0].ToString()) == 6);
                                                if (!(valid))
                                                {
                                                    break;
                                                }
                                                lstInterrogatorType.Add((double)topbotrows[0][15]);
                                            }
                                            break;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // No row of table 13 has a topbot equal to rowindex, so there is
                            // nothing to read.
                            valid = false;
                        }
                        break;

                    // SDX MS XPDR TEST
                    case 2:
                        // Uses the same lookup pattern on table 17, matching its Number column to
                        // rowindex. Only the first match is read.
                        DataRow[] sdxmstaskrows = this.dataSetSDX.Tables[17].Select("Number = " + rowindex.ToString());
                        if ((sdxmstaskrows.Length > 0))
                        {
                            // Here validity depends on GetSDXTxBlockMode applied to column 1, and
                            // for pulsevar 3 on an interrogation type derived from columns 1 and
                            // 2. A pulsevar outside 1 to 6 leaves valid true and adds nothing.
                            switch (pulsevar)
                            {
                                // Pulsevar 1 has no condition and adds column 10 whenever a row is
                                // found.
                                case 1:
                                    // 'f1
                                    lstInterrogatorType.Add((double)sdxmstaskrows[0][10]);
                                    break;

                                case 2:
                                    // 'f2
                                    valid = (this.mytools.GetSDXTxBlockMode(sdxmstaskrows[0][1].ToString()) != 0);
                                    // Pulsevar 2 requires a nonzero block mode, while pulsevars 4,
                                    // 5 and 6 require block mode 0. So 2 and 5, which both read
                                    // column 11, never both return a value for the same row.
                                    if (!(valid))
                                    {
                                        break;
                                    }
                                    lstInterrogatorType.Add((double)sdxmstaskrows[0][11]);
                                    break;

                                case 3:
                                    // 'p1
                                    List<int> lstXPDRInterrType = new List<int>();
                                    lstXPDRInterrType.Add(0);
                                    lstXPDRInterrType.Add(1);
                                    lstXPDRInterrType.Add(6);
                                    // Only types 0, 1 and 6 are excluded here, fewer than in the
                                    // other modes. Pulsevar 3 reads column 12, as pulsevar 6 does,
                                    // but it does not depend on block mode, so both can return
                                    // column 12 for the same row.
                                    valid = (!lstXPDRInterrType.Contains(this.mytools.GetXPDRInterrogationType(sdxmstaskrows[0][1].ToString(), sdxmstaskrows[0][2].ToString())));
                                    if (!(valid))
                                    {
                                        break;
                                    }
                                    lstInterrogatorType.Add((double)sdxmstaskrows[0][12]);
                                    break;

                                // With block mode 0, pulsevar 4 reads column 13, pulsevar 5 reads
                                // column 11 and pulsevar 6 reads column 12.
                                case 4:
                                    // 'p3
                                    valid = (this.mytools.GetSDXTxBlockMode(sdxmstaskrows[0][1].ToString()) == 0);
                                    if (!(valid))
                                    {
                                        break;
                                    }
                                    lstInterrogatorType.Add((double)sdxmstaskrows[0][13]);
                                    break;

                                case 5:
                                    // 'p2
                                    valid = (this.mytools.GetSDXTxBlockMode(sdxmstaskrows[0][1].ToString()) == 0);
                                    if (!(valid))
                                    {
                                        break;
                                    }
                                    lstInterrogatorType.Add((double)sdxmstaskrows[0][11]);
                                    break;

                                case 6:
                                    // 'p4
                                    valid = (this.mytools.GetSDXTxBlockMode(sdxmstaskrows[0][1].ToString()) == 0);
                                    if (!(valid))
                                    {
                                        break;
                                    }
                                    lstInterrogatorType.Add((double)sdxmstaskrows[0][12]);
                                    break;
                            }
                        }
                        else
                        {
                            // No row of table 17 has a Number equal to rowindex.
                            valid = false;
                        }
                        break;

                    // TRANSMITTER CONFIGURATION
                    case 3:
                        // Transmitter configuration supplies no pulse values, and valid stays as
                        // the testmode check left it.
                        break;
                }
            }
            // The list can be empty even when valid is true, so a true valid does not by itself
            // mean a value was found.
            return lstInterrogatorType;
        }
    }
}
