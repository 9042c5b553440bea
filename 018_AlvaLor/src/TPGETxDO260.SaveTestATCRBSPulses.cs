/*
 * Writes the test held in datasetTxDO260, plus each generator's pulse tables, to a comma-separated
 * text file, and reads one saved ATCRBS pulse line back into those tables. SaveDO260Test writes
 * titled sections in a fixed order: timing, generators, special test, then ATCRBS and Mode S pulse
 * lines for the first six names in myTools.LowPowerGenerators. Pulse values come from the
 * GetATCRBSPulse* and GetModeSPulse* getters, and only element 0 of each returned row array is
 * used. UpdateOneATCRBSPulseInfo reverses one ATCRBS line: it looks up the generator's three rows
 * by the first field and stores width, position and enable for the named pulse. Both directions
 * rely on the same numbering: column i of a pulse row belongs to the pulse named by member i of
 * the pulse enum.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using BetterComboBox;

using TPGEUtilities;
using DorbeVan;
using TPGEReedSol;
using TPGEFruitPower;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using IPAddressControlLib;

namespace AlvaLor
{
    public partial class TPGETxDO260 : UserControl
    {
        /// <summary>
        /// Returns true when every section was written, and false otherwise. On failure errormsg
        /// holds a message that includes the path; on success errormsg is left untouched. The
        /// method needs table 0 to have a row 0 with at least 11 columns, tables 2 and 3 to exist,
        /// and myTools.LowPowerGenerators to hold at least six names. Any exception from these
        /// lookups, or from opening the file, ends in the catch below.
        /// </summary>
        public bool SaveDO260Test(string pathfilename, ref string errormsg)
        {
            // The enum types are kept so member names can be fetched by number. Enum.GetName(type,
            // i) labels pulse column i. If no member has value i it returns null, and appending
            // null leaves the Pulse field empty.
            System.Type enATCRBSTableCols = typeof(eATCRBSPulseTableCols);
            System.Type enModeSTableCols = typeof(eModeSPulseTableCols);

            // One builder serves every line of the file. After each WriteLine it is emptied with
            // Remove(0, Length); without that clear, the next line would start with the previous
            // line's text.
            StringBuilder strLine = new StringBuilder();
            bool returnVal = true;
            try
            {
                // The using block closes the writer even when a later step throws. Lines written
                // before the failure stay in the file, while the method still returns false.
                using (StreamWriter sw = new StreamWriter(pathfilename))
                {
                    // write DO-260 Test
                    sw.WriteLine("TTG7000 RTCA/DO-260 Test");

                    // write Timming Definition
                    sw.WriteLine("Timming Definition");
                    // The labels are fixed text, so the value order below must match them: label 1
                    // takes column 7, label 2 column 2, label 3 column 0, label 4 column 1, label
                    // 5 column 9, label 6 column 10 and label 7 column 8. The labels are separated
                    // by a comma and a space, but the data line uses bare commas.
                    sw.WriteLine("Trigger Source, Trigger Mode, Period(msecs), No. Transmissions, Random Start(nsecs), Random Width(nsecs), Power Mode");
                    // Only row 0 of table 0 is read. A DBNull cell turns into an empty string
                    // through ToString, so an unset value leaves an empty slot between commas
                    // rather than shifting the fields after it.
                    strLine.Append(datasetTxDO260.Tables[0].Rows[0][7].ToString()); strLine.Append(',');
                    strLine.Append(datasetTxDO260.Tables[0].Rows[0][2].ToString()); strLine.Append(',');
                    strLine.Append(datasetTxDO260.Tables[0].Rows[0][0].ToString()); strLine.Append(',');
                    strLine.Append(datasetTxDO260.Tables[0].Rows[0][1].ToString()); strLine.Append(',');
                    strLine.Append(datasetTxDO260.Tables[0].Rows[0][9].ToString()); strLine.Append(',');
                    strLine.Append(datasetTxDO260.Tables[0].Rows[0][10].ToString()); strLine.Append(',');
                    // The last timing field has no comma after it, unlike every line of the
                    // generator and special sections.
                    strLine.Append(datasetTxDO260.Tables[0].Rows[0][8].ToString());
                    sw.WriteLine(strLine.ToString());
                    strLine.Remove(0, strLine.Length);

                    // write Generators Definition
                    sw.WriteLine("Generators Definition");
                    // This header is built from table 2's own column names, so adding or renaming
                    // a column changes the file layout with no change here. Every name is followed
                    // by a comma, which leaves a trailing comma on the line.
                    for (int colnr = 0; colnr < datasetTxDO260.Tables[2].Columns.Count; colnr++)
                    {
                        strLine.Append(datasetTxDO260.Tables[2].Columns[colnr].ColumnName);
                        strLine.Append(',');
                    }
                    sw.WriteLine(strLine.ToString());
                    strLine.Remove(0, strLine.Length);
                    // Writes one line per row, with values in column order and the same trailing
                    // comma as the header, so field k of a data line sits under column name k.
                    for (int rownr = 0; rownr < datasetTxDO260.Tables[2].Rows.Count; rownr++)
                    {
                        for (int colnr = 0; colnr < datasetTxDO260.Tables[2].Rows[rownr].ItemArray.Length; colnr++)
                        {
                            // Column 8 is the only column written with a single quote in front.
                            // Whatever reads this section back sees that character before the
                            // column's text.
                            if (colnr == 8)
                            {
                                // add a single quote before the rfpowermask
                                strLine.Append("'");
                            }
                            // Append(object) writes each item's ToString text, so DBNull becomes
                            // an empty field and a boolean becomes True or False.
                            strLine.Append(datasetTxDO260.Tables[2].Rows[rownr].ItemArray[colnr]);
                            strLine.Append(',');
                        }
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                    }

                    // write Special Definition
                    sw.WriteLine("Special Test Definition");
                    // Same layout as the generator section, from table 3: column names as the
                    // header, a trailing comma on every line, and no column quoted.
                    for (int colnr = 0; colnr < datasetTxDO260.Tables[3].Columns.Count; colnr++)
                    {
                        strLine.Append(datasetTxDO260.Tables[3].Columns[colnr].ColumnName);
                        strLine.Append(',');
                    }
                    sw.WriteLine(strLine.ToString());
                    strLine.Remove(0, strLine.Length);
                    // Rows are written in table order; an empty table 3 gives a header with no
                    // data lines under it.
                    for (int rownr = 0; rownr < datasetTxDO260.Tables[3].Rows.Count; rownr++)
                    {
                        for (int colnr = 0; colnr < datasetTxDO260.Tables[3].Rows[rownr].ItemArray.Length; colnr++)
                        {
                            strLine.Append(datasetTxDO260.Tables[3].Rows[rownr].ItemArray[colnr]);
                            strLine.Append(',');
                        }
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                    }

                    // write Pulse Information
                    sw.WriteLine("ATCRBS Pulse Information");
                    sw.WriteLine("Tx ID, Pulse, Delta Width(nsecs), Delta Position(nsecs), Enable");
                    // Six generators are written, names 0 to 5 of myTools.LowPowerGenerators. Each
                    // gives 14 pulse lines, so this section always holds 84 data lines after its
                    // title and label lines.
                    for (int tx = 0; tx <= 5; tx++)
                    {
                        // The three getters are keyed by the generator name. Element 0 of each
                        // array is read directly, so each getter must return at least one element;
                        // a null element is treated as a missing row.
                        DataRow[] drsdw = GetATCRBSPulseDeltaWidth(myTools.LowPowerGenerators[tx]);
                        DataRow[] drsdp = GetATCRBSPulseDeltaPosition(myTools.LowPowerGenerators[tx]);
                        DataRow[] drsenb = GetATCRBSPulseEnable(myTools.LowPowerGenerators[tx]);
                        // A-2 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Pulse i is labelled with enum member i and read from column i of all
                        // three rows, here i = 1. Column 0 is never written, so the 14 pulses
                        // occupy columns 1 to 14.
                        strLine.Append(Enum.GetName(enATCRBSTableCols, 1));
                        strLine.Append(',');
                        // If the width row is null or has no columns, the field falls back to 0.
                        // The position and enable fields below use the same test, falling back to
                        // 0 and True.
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[1]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        // Delta position comes from the same column index as the width, taken from
                        // the position row.
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[1]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        // Convert.ToString gives True or False for a boolean cell, which
                        // bool.TryParse in UpdateOneATCRBSPulseInfo accepts when the line is read
                        // back.
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[1]));
                        else
                            strLine.Append("True");
                        // Enable is the last field and has no trailing comma, so every pulse line
                        // has exactly five fields. For example, a generator named A with width 9,
                        // position 0 and enable true gives A,name,9,0,True, where name is member
                        // 1's name.
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // A-1 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Pulse 2 takes member 2's name and column 2 of each row; apart from that
                        // the block matches the one above.
                        strLine.Append(Enum.GetName(enATCRBSTableCols, 2));
                        strLine.Append(',');
                        // Column 2 of the width row, or 0 when the row is missing.
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[2]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[2]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[2]));
                        else
                            strLine.Append("True");
                        // Each pulse is written as its own line right away, so the pulses appear
                        // in member order 1 to 14 under each generator.
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // A-0 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Pulse 3: member 3's name, column 3 of each row.
                        strLine.Append(Enum.GetName(enATCRBSTableCols, 3));
                        strLine.Append(',');
                        // Fallbacks stay 0, 0 and True, so a generator with no rows still gets a
                        // full set of 14 lines.
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[3]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[3]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[3]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // A1 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Pulse 4: member 4's name, column 4 of each row.
                        strLine.Append(Enum.GetName(enATCRBSTableCols, 4));
                        strLine.Append(',');
                        // The width value is appended as the cell's text, with no number
                        // formatting applied.
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[4]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[4]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[4]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // B1 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Pulse 5: member 5's name, column 5 of each row.
                        strLine.Append(Enum.GetName(enATCRBSTableCols, 5));
                        strLine.Append(',');
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[5]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[5]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        // Enable for pulse 5 comes from column 5 of the enable row, defaulting to
                        // True.
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[5]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // B2 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Pulse 6: member 6's name, column 6 of each row.
                        strLine.Append(Enum.GetName(enATCRBSTableCols, 6));
                        strLine.Append(',');
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[6]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[6]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[6]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // D2 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Pulse 7: member 7's name, column 7 of each row.
                        strLine.Append(Enum.GetName(enATCRBSTableCols, 7));
                        strLine.Append(',');
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[7]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[7]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[7]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // D4 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Pulse 8: member 8's name, column 8 of each row.
                        strLine.Append(Enum.GetName(enATCRBSTableCols, 8));
                        strLine.Append(',');
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[8]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[8]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[8]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // S1 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Pulse 9: member 9's name, column 9 of each row.
                        strLine.Append(Enum.GetName(enATCRBSTableCols, 9));
                        strLine.Append(',');
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[9]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[9]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[9]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // S2 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Pulse 10: member 10's name, column 10 of each row.
                        strLine.Append(Enum.GetName(enATCRBSTableCols, 10));
                        strLine.Append(',');
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[10]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[10]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[10]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // X1 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Pulse 11: member 11's name, column 11 of each row.
                        strLine.Append(Enum.GetName(enATCRBSTableCols, 11));
                        strLine.Append(',');
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[11]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[11]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[11]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // X2 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Pulse 12: member 12's name, column 12 of each row.
                        strLine.Append(Enum.GetName(enATCRBSTableCols, 12));
                        strLine.Append(',');
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[12]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[12]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[12]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // Y1 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Pulse 13: member 13's name, column 13 of each row.
                        strLine.Append(Enum.GetName(enATCRBSTableCols, 13));
                        strLine.Append(',');
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[13]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[13]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[13]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // Y2 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Pulse 14, the last ATCRBS pulse: member 14's name, column 14 of each
                        // row. Any column past 14 in these rows is not saved.
                        strLine.Append(Enum.GetName(enATCRBSTableCols, 14));
                        strLine.Append(',');
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[14]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[14]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[14]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        // Clearing here leaves the builder empty before the next generator, and
                        // before the Mode S section after the last one.
                        strLine.Remove(0, strLine.Length);
                    }

                    // write Pulse Information
                    sw.WriteLine("Mode S Pulse Information");
                    sw.WriteLine("Tx ID, Pulse, Delta Width(nsecs), Delta Position(nsecs), Enable");
                    // Same line layout as the ATCRBS section, but only pulses 1 to 4 of
                    // eModeSPulseTableCols are written. That gives four lines per generator and 24
                    // data lines in all; Mode S columns past 4 are not saved.
                    for (int tx = 0; tx <= 5; tx++)
                    {
                        // Mode S rows come from their own getters, again keyed by generator name,
                        // with only element 0 read.
                        DataRow[] drsdw = GetModeSPulseDeltaWidth(myTools.LowPowerGenerators[tx]);
                        DataRow[] drsdp = GetModeSPulseDeltaPosition(myTools.LowPowerGenerators[tx]);
                        DataRow[] drsenb = GetModeSPulseEnable(myTools.LowPowerGenerators[tx]);
                        // P1 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Member 1 of eModeSPulseTableCols labels column 1. The null and empty
                        // checks and the 0, 0, True fallbacks match the ATCRBS section.
                        strLine.Append(Enum.GetName(enModeSTableCols, 1));
                        strLine.Append(',');
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[1]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[1]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[1]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // P2 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Mode S pulse 2: member 2's name, column 2 of each row.
                        strLine.Append(Enum.GetName(enModeSTableCols, 2));
                        strLine.Append(',');
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[2]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[2]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[2]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // P3 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Mode S pulse 3: member 3's name, column 3 of each row.
                        strLine.Append(Enum.GetName(enModeSTableCols, 3));
                        strLine.Append(',');
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[3]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[3]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[3]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);
                        // P4 Pulse
                        strLine.Append(myTools.LowPowerGenerators[tx]);
                        strLine.Append(',');
                        // Mode S pulse 4, the last one saved: member 4's name, column 4 of each
                        // row.
                        strLine.Append(Enum.GetName(enModeSTableCols, 4));
                        strLine.Append(',');
                        if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                            strLine.Append(drsdw[0].ItemArray[4]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                            strLine.Append(drsdp[0].ItemArray[4]);
                        else
                            strLine.Append("0");
                        strLine.Append(',');
                        if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                            strLine.Append(Convert.ToString(drsenb[0].ItemArray[4]));
                        else
                            strLine.Append("True");
                        sw.WriteLine(strLine.ToString());
                        strLine.Remove(0, strLine.Length);

                    }

                    // update lable
                    lblTestName.Text = pathfilename.Substring(pathfilename.LastIndexOf('\\') + 1, pathfilename.LastIndexOf('.') - pathfilename.LastIndexOf('\\') - 1);
                }

            }
            catch (Exception error)
            {
                // The message joins the fixed text, the exception message and the path in
                // parentheses. No space is inserted between the fixed text and the exception
                // message.
                errormsg = "Save DO-260 Test File - The file could not be save." + error.Message + "(" + pathfilename + ").";
                returnVal = false;
            }
            // returnVal is set to false only in the catch, so any run that reaches the end without
            // an exception returns true.
            return returnVal;
        }

        /// <summary>
        /// Parses one ATCRBS line as SaveDO260Test writes it and stores its values into the named
        /// generator's rows. Field 0 selects the generator, field 1 the pulse, and fields 2 to 4
        /// give width, position and enable. Whenever the enable row exists, the line needs at least
        /// five fields. A pulse field that contains no member name leaves every row unchanged.
        /// </summary>
        private void UpdateOneATCRBSPulseInfo(string line)
        {
            // TX ID,Pulse,Delta Width(nsecs),Delta Position(nsecs),Enable
            // A, A-2, 9, 0
            System.Type enATCRBSPulseTableCols = typeof(eATCRBSPulseTableCols);
            // Split keeps surrounding spaces, so "A, A-2, 9, 0" gives " A-2" and " 9". Contains
            // still finds the name, and short.TryParse and bool.TryParse accept surrounding white
            // space, but field 0 goes to the getters exactly as split.
            string[] txinfo = line.Split(new char[] { ',' });
            // dval and bval only serve as out targets. Each store takes either the parsed value or
            // its own fallback, so a value from an earlier block never carries into a later one.
            short dval = 0;
            bool bval = true;
            // generator target every line
            DataRow[] drsdw = GetATCRBSPulseDeltaWidth(txinfo[0]);
            DataRow[] drsdp = GetATCRBSPulseDeltaPosition(txinfo[0]);
            DataRow[] drsenb = GetATCRBSPulseEnable(txinfo[0]);
            // info target
            //Tx ID,Pulse,Delta Width(nsecs),Delta Position(nsecs),Enable
            if (txinfo[1].ToUpper().Contains(Enum.GetName(enATCRBSPulseTableCols, 1).ToUpper()))
            {   // A-2 Pulse
                // Delta Width
                if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                {
                    // BeginEdit and EndEdit wrap each single-cell change. The row's change events
                    // and validation are held until EndEdit commits the value.
                    drsdw[0].BeginEdit();
                    // A width that is not a whole number within the short range, such as 9.5 or
                    // 40000, is stored as 0, matching the 0 the save path writes for a missing
                    // row.
                    drsdw[0][1] = short.TryParse(txinfo[2], out dval) ? dval : 0;
                    drsdw[0].EndEdit();
                }
                // Delta Position
                if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                {
                    drsdp[0].BeginEdit();
                    // Delta position, field 3, goes into the same column of the position row, with
                    // the same fallback of 0.
                    drsdp[0][1] = short.TryParse(txinfo[3], out dval) ? dval : 0;
                    drsdp[0].EndEdit();
                }
                // Enable
                if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                {
                    drsenb[0].BeginEdit();
                    // bool.TryParse accepts only True or False, in any letter case. Anything else,
                    // including 1 or 0, stores true, which is also the value saved for a missing
                    // enable row.
                    drsenb[0][1] = bool.TryParse(txinfo[4], out bval) ? bval : true;
                    drsenb[0].EndEdit();
                }
            }
            // Each pulse test is a separate if, not an else-if, so a pulse field containing the
            // names of several members updates every matching column. Both sides are upper-cased,
            // so matching ignores letter case.
            if (txinfo[1].ToUpper().Contains(Enum.GetName(enATCRBSPulseTableCols, 2).ToUpper()))
            {   // A-1 Pulse
                // Delta Width
                if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                {
                    drsdw[0].BeginEdit();
                    // Member 2 maps to column 2, so a line naming pulse 2 writes to column 2 of
                    // the width, position and enable rows.
                    drsdw[0][2] = short.TryParse(txinfo[2], out dval) ? dval : 0;
                    drsdw[0].EndEdit();
                }
                // Delta Position
                if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                {
                    drsdp[0].BeginEdit();
                    drsdp[0][2] = short.TryParse(txinfo[3], out dval) ? dval : 0;
                    drsdp[0].EndEdit();
                }
                // Enable
                if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                {
                    drsenb[0].BeginEdit();
                    drsenb[0][2] = bool.TryParse(txinfo[4], out bval) ? bval : true;
                    drsenb[0].EndEdit();
                }
            }
            // Pulse 3 is written to column 3 of the three rows.
            if (txinfo[1].ToUpper().Contains(Enum.GetName(enATCRBSPulseTableCols, 3).ToUpper()))
            {   // A-0 Pulse
                // Delta Width
                if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                {
                    drsdw[0].BeginEdit();
                    drsdw[0][3] = short.TryParse(txinfo[2], out dval) ? dval : 0;
                    drsdw[0].EndEdit();
                }
                // Delta Position
                if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                {
                    drsdp[0].BeginEdit();
                    // Position for pulse 3 goes into column 3 of the position row, defaulting to
                    // 0.
                    drsdp[0][3] = short.TryParse(txinfo[3], out dval) ? dval : 0;
                    drsdp[0].EndEdit();
                }
                // Enable
                if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                {
                    drsenb[0].BeginEdit();
                    drsenb[0][3] = bool.TryParse(txinfo[4], out bval) ? bval : true;
                    drsenb[0].EndEdit();
                }
            }
            // Pulse 4 is written to column 4 of the three rows.
            if (txinfo[1].ToUpper().Contains(Enum.GetName(enATCRBSPulseTableCols, 4).ToUpper()))
            {   // A1 Pulse
                // Delta Width
                if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                {
                    drsdw[0].BeginEdit();
                    drsdw[0][4] = short.TryParse(txinfo[2], out dval) ? dval : 0;
                    drsdw[0].EndEdit();
                }
                // Delta Position
                if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                {
                    drsdp[0].BeginEdit();
                    drsdp[0][4] = short.TryParse(txinfo[3], out dval) ? dval : 0;
                    drsdp[0].EndEdit();
                }
                // Enable
                if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                {
                    drsenb[0].BeginEdit();
                    drsenb[0][4] = bool.TryParse(txinfo[4], out bval) ? bval : true;
                    drsenb[0].EndEdit();
                }
            }
            // Pulse 5 is written to column 5 of the three rows.
            if (txinfo[1].ToUpper().Contains(Enum.GetName(enATCRBSPulseTableCols, 5).ToUpper()))
            {   // B1 Pulse
                // Delta Width
                if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                {
                    drsdw[0].BeginEdit();
                    drsdw[0][5] = short.TryParse(txinfo[2], out dval) ? dval : 0;
                    drsdw[0].EndEdit();
                }
                // Delta Position
                if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                {
                    drsdp[0].BeginEdit();
                    drsdp[0][5] = short.TryParse(txinfo[3], out dval) ? dval : 0;
                    drsdp[0].EndEdit();
                }
                // Enable
                if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                {
                    drsenb[0].BeginEdit();
                    drsenb[0][5] = bool.TryParse(txinfo[4], out bval) ? bval : true;
                    drsenb[0].EndEdit();
                }
            }
            // Pulse 6 is written to column 6 of the three rows.
            if (txinfo[1].ToUpper().Contains(Enum.GetName(enATCRBSPulseTableCols, 6).ToUpper()))
            {   // B2 Pulse
                // Delta Width
                if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                {
                    drsdw[0].BeginEdit();
                    drsdw[0][6] = short.TryParse(txinfo[2], out dval) ? dval : 0;
                    drsdw[0].EndEdit();
                }
                // Delta Position
                if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                {
                    drsdp[0].BeginEdit();
                    drsdp[0][6] = short.TryParse(txinfo[3], out dval) ? dval : 0;
                    drsdp[0].EndEdit();
                }
                // Enable
                if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                {
                    drsenb[0].BeginEdit();
                    // Enable for pulse 6 goes into column 6 of the enable row, defaulting to true.
                    drsenb[0][6] = bool.TryParse(txinfo[4], out bval) ? bval : true;
                    drsenb[0].EndEdit();
                }
            }
            // Pulse 7 is written to column 7 of the three rows.
            if (txinfo[1].ToUpper().Contains(Enum.GetName(enATCRBSPulseTableCols, 7).ToUpper()))
            {   // D2 Pulse
                // Delta Width
                if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                {
                    drsdw[0].BeginEdit();
                    drsdw[0][7] = short.TryParse(txinfo[2], out dval) ? dval : 0;
                    drsdw[0].EndEdit();
                }
                // Delta Position
                if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                {
                    drsdp[0].BeginEdit();
                    drsdp[0][7] = short.TryParse(txinfo[3], out dval) ? dval : 0;
                    drsdp[0].EndEdit();
                }
                // Enable
                if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                {
                    drsenb[0].BeginEdit();
                    drsenb[0][7] = bool.TryParse(txinfo[4], out bval) ? bval : true;
                    drsenb[0].EndEdit();
                }
            }
            // Pulse 8 is written to column 8 of the three rows.
            if (txinfo[1].ToUpper().Contains(Enum.GetName(enATCRBSPulseTableCols, 8).ToUpper()))
            {   // D4 Pulse
                // Delta Width
                if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                {
                    drsdw[0].BeginEdit();
                    drsdw[0][8] = short.TryParse(txinfo[2], out dval) ? dval : 0;
                    drsdw[0].EndEdit();
                }
                // Delta Position
                if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                {
                    drsdp[0].BeginEdit();
                    drsdp[0][8] = short.TryParse(txinfo[3], out dval) ? dval : 0;
                    drsdp[0].EndEdit();
                }
                // Enable
                if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                {
                    drsenb[0].BeginEdit();
                    drsenb[0][8] = bool.TryParse(txinfo[4], out bval) ? bval : true;
                    drsenb[0].EndEdit();
                }
            }
            // Pulse 9 is written to column 9 of the three rows.
            if (txinfo[1].ToUpper().Contains(Enum.GetName(enATCRBSPulseTableCols, 9).ToUpper()))
            {   // S1 Pulse
                // Delta Width
                if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                {
                    drsdw[0].BeginEdit();
                    drsdw[0][9] = short.TryParse(txinfo[2], out dval) ? dval : 0;
                    drsdw[0].EndEdit();
                }
                // Delta Position
                if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                {
                    drsdp[0].BeginEdit();
                    drsdp[0][9] = short.TryParse(txinfo[3], out dval) ? dval : 0;
                    drsdp[0].EndEdit();
                }
                // Enable
                if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                {
                    drsenb[0].BeginEdit();
                    drsenb[0][9] = bool.TryParse(txinfo[4], out bval) ? bval : true;
                    drsenb[0].EndEdit();
                }
            }
            // Pulse 10 is written to column 10. If member 1's name is contained in member 10's
            // name, a line for pulse 10 also writes column 1, because every test is independent.
            if (txinfo[1].ToUpper().Contains(Enum.GetName(enATCRBSPulseTableCols, 10).ToUpper()))
            {   // S2 Pulse
                // Delta Width
                if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                {
                    drsdw[0].BeginEdit();
                    drsdw[0][10] = short.TryParse(txinfo[2], out dval) ? dval : 0;
                    drsdw[0].EndEdit();
                }
                // Delta Position
                if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                {
                    drsdp[0].BeginEdit();
                    drsdp[0][10] = short.TryParse(txinfo[3], out dval) ? dval : 0;
                    drsdp[0].EndEdit();
                }
                // Enable
                if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                {
                    drsenb[0].BeginEdit();
                    drsenb[0][10] = bool.TryParse(txinfo[4], out bval) ? bval : true;
                    drsenb[0].EndEdit();
                }
            }
            // Pulse 11 is written to column 11 of the three rows.
            if (txinfo[1].ToUpper().Contains(Enum.GetName(enATCRBSPulseTableCols, 11).ToUpper()))
            {   // X1 Pulse
                // Delta Width
                if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                {
                    drsdw[0].BeginEdit();
                    drsdw[0][11] = short.TryParse(txinfo[2], out dval) ? dval : 0;
                    drsdw[0].EndEdit();
                }
                // Delta Position
                if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                {
                    drsdp[0].BeginEdit();
                    drsdp[0][11] = short.TryParse(txinfo[3], out dval) ? dval : 0;
                    drsdp[0].EndEdit();
                }
                // Enable
                if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                {
                    drsenb[0].BeginEdit();
                    drsenb[0][11] = bool.TryParse(txinfo[4], out bval) ? bval : true;
                    drsenb[0].EndEdit();
                }
            }
            // Pulse 12 is written to column 12 of the three rows.
            if (txinfo[1].ToUpper().Contains(Enum.GetName(enATCRBSPulseTableCols, 12).ToUpper()))
            {   // X2 Pulse
                // Delta Width
                if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                {
                    drsdw[0].BeginEdit();
                    drsdw[0][12] = short.TryParse(txinfo[2], out dval) ? dval : 0;
                    drsdw[0].EndEdit();
                }
                // Delta Position
                if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                {
                    drsdp[0].BeginEdit();
                    drsdp[0][12] = short.TryParse(txinfo[3], out dval) ? dval : 0;
                    drsdp[0].EndEdit();
                }
                // Enable
                if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                {
                    drsenb[0].BeginEdit();
                    drsenb[0][12] = bool.TryParse(txinfo[4], out bval) ? bval : true;
                    drsenb[0].EndEdit();
                }
            }
            // Pulse 13 is written to column 13 of the three rows.
            if (txinfo[1].ToUpper().Contains(Enum.GetName(enATCRBSPulseTableCols, 13).ToUpper()))
            {   // Y1 Pulse
                // Delta Width
                if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                {
                    drsdw[0].BeginEdit();
                    drsdw[0][13] = short.TryParse(txinfo[2], out dval) ? dval : 0;
                    drsdw[0].EndEdit();
                }
                // Delta Position
                if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                {
                    drsdp[0].BeginEdit();
                    drsdp[0][13] = short.TryParse(txinfo[3], out dval) ? dval : 0;
                    drsdp[0].EndEdit();
                }
                // Enable
                if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                {
                    drsenb[0].BeginEdit();
                    drsenb[0][13] = bool.TryParse(txinfo[4], out bval) ? bval : true;
                    drsenb[0].EndEdit();
                }
            }
            // Pulse 14 is written to column 14, the last column the save path writes. No block
            // handles columns beyond 14.
            if (txinfo[1].ToUpper().Contains(Enum.GetName(enATCRBSPulseTableCols, 14).ToUpper()))
            {   // Y2 Pulse
                // Delta Width
                if (drsdw[0] != null && drsdw[0].ItemArray.Length > 0)
                {
                    drsdw[0].BeginEdit();
                    drsdw[0][14] = short.TryParse(txinfo[2], out dval) ? dval : 0;
                    drsdw[0].EndEdit();
                }
                // Delta Position
                if (drsdp[0] != null && drsdp[0].ItemArray.Length > 0)
                {
                    drsdp[0].BeginEdit();
                    // Position for pulse 14 goes into column 14 of the position row, defaulting to
                    // 0.
                    drsdp[0][14] = short.TryParse(txinfo[3], out dval) ? dval : 0;
                    drsdp[0].EndEdit();
                }
                // Enable
                if (drsenb[0] != null && drsenb[0].ItemArray.Length > 0)
                {
                    drsenb[0].BeginEdit();
                    // Enable for pulse 14 goes into column 14 of the enable row. After this last
                    // block the method returns without any further checks.
                    drsenb[0][14] = bool.TryParse(txinfo[4], out bval) ? bval : true;
                    drsenb[0].EndEdit();
                }
            }
        }

    }
}
