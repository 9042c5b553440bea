/// <summary>
///This is the main class for the TTG Tester's XPDR/SDX 2000 DLL.  It contains
///all the user interface.  
///</summary>
///
///<remarks>The names of the the class file and the class must match.</remarks>

using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Linq;

using NationalInstruments.UI;
using TalsaVex;
using NationalInstruments.UI.WindowsForms;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : System.Windows.Forms.UserControl
    {
        #region Save Test
        /// <summary>
        /// Writes the current test setup to a text file at pathfilename as a run of sections. Each
        /// section is a title line, a comma-separated header line, and one or more comma-separated
        /// value lines. Returns true when the body finishes without an exception. If anything in
        /// the try block throws, errormsg receives a message and the result is false. errormsg is
        /// assigned only on failure, so its value is meaningful only after a false return.
        /// </summary>
        public bool SaveXPDRSDXTest(string pathfilename, ref string errormsg)
        {
            // One builder is reused for every value line. Values are appended with commas between
            // them, the whole line is written, and then the builder is emptied. Because the
            // builder is shared, each line must be cleared before the next one is built.
            StringBuilder build_string = new StringBuilder();
            // Only the catch block changes this flag, so any exception anywhere in the body turns
            // the result into false.
            bool success = true;

            try
            {
                // Holds the rows selected for whichever list section is being written. The DBL,
                // Block, Interrogation Table and interrogation type 11 branches each assign it
                // before reading from it.
                DataRow[] foundRows;

                // StreamWriter(string) creates the file, or overwrites an existing one, and writes
                // UTF-8. The using block disposes the writer even when an exception escapes to the
                // catch. Lines already written are then flushed, so a partly written file stays on
                // disk after a failure.
                using (StreamWriter w = new StreamWriter(pathfilename))
                {
                    // The first line names the tester family, and mytools.Is7000 decides from
                    // releasenumber which of the two titles is written. Only this title differs;
                    // the layout of the rest of the file does not depend on it.
                    if (mytools.Is7000(releasenumber))
                    {
                        w.WriteLine("TTG7000 XPDR Test");
                    }
                    else
                    {
                        w.WriteLine("TTG5000 XPDR Test");
                    }

                    // This title is written every time, and the mode name follows it inside the
                    // switch. An index the switch does not handle leaves this title with no mode
                    // line under it.
                    w.WriteLine("Test Mode");

                    // Picks the mode-specific block by combo index. Indices 0 and 4 share the
                    // pulse-definition layout, 1 is the DBL list, 2 the interrogation table and 3
                    // the block list. Any other index, including -1 when nothing is selected,
                    // writes no mode block, and execution goes on to the measured pulse section.
                    switch (cboTestMode.SelectedIndex)
                    {
                        case 0://Preprogram RF CF
                        case 4:
                            // For indices 0 and 4 the displayed combo text is written as the mode
                            // name. SelectedItem is not null here because SelectedIndex is a valid
                            // position.
                            w.WriteLine(cboTestMode.SelectedItem.ToString());

                            w.WriteLine("Mode Definition");
                            // The thirteen header names pair one-to-one with the thirteen values
                            // appended below, all taken from row 0 of table 0. The first value,
                            // column 21, lands under "Mode", and the last, column 79, lands under
                            // "Suppression Percentage". Table 0 must hold at least one row;
                            // otherwise Rows[0] throws and the save fails through the catch.
                            w.WriteLine("Mode, PRF, Power, Suppression Out, SLS, PRF Sync, Pulse Width, Top/Bottom Power Dev., Top/Bottom Time, Frequency, Top Cable Loss, Bottom Cable Loss, Suppression Percentage");
                            // The column order follows the header text, not numeric order. Moving
                            // one Append without changing the header would shift every later value
                            // under the wrong name.
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][21].ToString());
                            build_string.Append(',');
                            // A cell holding DBNull gives an empty string from ToString, so an
                            // unset value becomes an empty field between two commas rather than an
                            // error.
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][0].ToString());
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][1].ToString());
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][9].ToString());
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][10].ToString());
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][39].ToString());
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][40].ToString());
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][12].ToString());
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][13].ToString());
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][46].ToString());
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][62].ToString());
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][63].ToString());
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][79].ToString());

                            // Each value line follows the same pattern: the builder text is
                            // written as one line, then Remove(0, Length) empties it.
                            w.WriteLine(build_string.ToString());

                            // Without this clear, the pulse spacing line written next would begin
                            // with the thirteen mode-definition values.
                            build_string.Remove(0, build_string.Length);

                            // Adds the pulse sections for the selected interrogation type. Indices
                            // 0 and 1 give identical three-pulse output, and 2 to 5 give identical
                            // four-pulse output. Index 6 adds a Mode S line, and 11 lists every
                            // row of table 18. Any other index adds nothing, so the file moves
                            // from the mode definition straight to the measured pulse section.
                            switch (cboInterrType.SelectedIndex)
                            {
                                case 0:
                                    w.WriteLine("Pulse Spacing");
                                    // The spacing values come from columns 2 and 3 of row 0 of
                                    // table 0, in the order the header names them.
                                    w.WriteLine("P1-P2, P1-P3");

                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][2].ToString());//P1-P2
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][3].ToString());//P1-P3

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    w.WriteLine("Pulse Width");
                                    // Widths for P1 to P3 are columns 5 to 7. The four-pulse
                                    // layouts add column 8 for P4.
                                    w.WriteLine("P1, P2, P3");

                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][5].ToString());//P1
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][6].ToString());//P2
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][7].ToString());//P3

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    //P1 Level	P1 Power Dev.	P2 Level	P2 Power Dev.	P3 Level	P3 Power Dev.
                                    w.WriteLine("Pulse Level");
                                    // Level and deviation values alternate, level first. Pulse n
                                    // takes its level from column 25 + n and its deviation from
                                    // column 29 + n. P1 therefore reads columns 26 and 30, P2
                                    // reads 27 and 31, and P3 reads 28 and 32.
                                    w.WriteLine("P1 Level, P1 Power Dev., P2 Level, P2 Power Dev., P3 Level, P3 Power Dev.");

                                    // The column order jumps back and forth (26, 30, 27, 31, 28,
                                    // 32) to match the interleaved header, not the table's own
                                    // column order.
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][26].ToString());//P1 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][30].ToString());//P1 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][27].ToString());//P2 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][31].ToString());//P2 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][28].ToString());//P3 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][32].ToString());//P3 Power Dev.

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);
                                    // Case 0 ends here; case 1 below writes the same three
                                    // sections from the same columns.
                                    break;
                                case 2://4-Pulse
                                    w.WriteLine("Pulse Spacing");
                                    // Four-pulse spacing adds column 4 after columns 2 and 3, so
                                    // the header gains a third name.
                                    w.WriteLine("P1-P2, P1-P3, P3-P4");

                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][2].ToString());//P1-P2
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][3].ToString());//P1-P3
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][4].ToString());//P3-P4

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    w.WriteLine("Pulse Width");
                                    w.WriteLine("P1, P2, P3, P4");

                                    // Widths use columns 5 to 8, one per pulse, in pulse order.
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][5].ToString());//P1
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][6].ToString());//P2
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][7].ToString());//P3
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][8].ToString());//P4

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    //P1 Level	P1 Power Dev.	P2 Level	P2 Power Dev.	P3 Level	P3 Power Dev.
                                    w.WriteLine("Pulse Level");
                                    // This header has eight names. The values keep the pairing of
                                    // column 25 + n for the level and 29 + n for the deviation, so
                                    // P4 takes columns 29 and 33.
                                    w.WriteLine("P1 Level, P1 Power Dev., P2 Level, P2 Power Dev., P3 Level, P3 Power Dev., P4 Level, P4 Power Dev.");

                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][26].ToString());//P1 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][30].ToString());//P1 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][27].ToString());//P2 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][31].ToString());//P2 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][28].ToString());//P3 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][32].ToString());//P3 Power Dev.
                                    build_string.Append(',');
                                    // The fourth pair is appended last so it sits under "P4 Level"
                                    // and "P4 Power Dev." at the end of the header.
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][29].ToString());//P4 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][33].ToString());//P4 Power Dev.

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);
                                    break;
                                // Case 4, like cases 3 and 5, repeats case 2's output exactly.
                                // Changing one four-pulse layout means changing all four copies,
                                // or files saved under different type indices will differ.
                                case 4:
                                    w.WriteLine("Pulse Spacing");
                                    w.WriteLine("P1-P2, P1-P3, P3-P4");

                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][2].ToString());//P1-P2
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][3].ToString());//P1-P3
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][4].ToString());//P3-P4

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    w.WriteLine("Pulse Width");
                                    w.WriteLine("P1, P2, P3, P4");

                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][5].ToString());//P1
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][6].ToString());//P2
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][7].ToString());//P3
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][8].ToString());//P4

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    //P1 Level	P1 Power Dev.	P2 Level	P2 Power Dev.	P3 Level	P3 Power Dev.
                                    w.WriteLine("Pulse Level");
                                    w.WriteLine("P1 Level, P1 Power Dev., P2 Level, P2 Power Dev., P3 Level, P3 Power Dev., P4 Level, P4 Power Dev.");

                                    // Same level and deviation pairs as case 2: columns 26/30,
                                    // 27/31, 28/32 and 29/33.
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][26].ToString());//P1 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][30].ToString());//P1 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][27].ToString());//P2 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][31].ToString());//P2 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][28].ToString());//P3 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][32].ToString());//P3 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][29].ToString());//P4 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][33].ToString());//P4 Power Dev.

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);
                                    break;
                                // Case 1 matches case 0 exactly: three spacing values, three
                                // widths and three level/deviation pairs.
                                case 1:
                                    w.WriteLine("Pulse Spacing");
                                    w.WriteLine("P1-P2, P1-P3");

                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][2].ToString());//P1-P2
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][3].ToString());//P1-P3

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    w.WriteLine("Pulse Width");
                                    w.WriteLine("P1, P2, P3");

                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][5].ToString());//P1
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][6].ToString());//P2
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][7].ToString());//P3

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    //P1 Level	P1 Power Dev.	P2 Level	P2 Power Dev.	P3 Level	P3 Power Dev.
                                    w.WriteLine("Pulse Level");
                                    w.WriteLine("P1 Level, P1 Power Dev., P2 Level, P2 Power Dev., P3 Level, P3 Power Dev.");

                                    // The level pairs here stop at P3, columns 28 and 32, as in
                                    // case 0.
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][26].ToString());//P1 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][30].ToString());//P1 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][27].ToString());//P2 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][31].ToString());//P2 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][28].ToString());//P3 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][32].ToString());//P3 Power Dev.

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);
                                    break;
                                // Case 3 repeats case 2's output exactly.
                                case 3:
                                    w.WriteLine("Pulse Spacing");
                                    w.WriteLine("P1-P2, P1-P3, P3-P4");

                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][2].ToString());//P1-P2
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][3].ToString());//P1-P3
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][4].ToString());//P3-P4

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    w.WriteLine("Pulse Width");
                                    w.WriteLine("P1, P2, P3, P4");

                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][5].ToString());//P1
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][6].ToString());//P2
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][7].ToString());//P3
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][8].ToString());//P4

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    //P1 Level	P1 Power Dev.	P2 Level	P2 Power Dev.	P3 Level	P3 Power Dev.
                                    w.WriteLine("Pulse Level");
                                    w.WriteLine("P1 Level, P1 Power Dev., P2 Level, P2 Power Dev., P3 Level, P3 Power Dev., P4 Level, P4 Power Dev.");

                                    // Identical to case 2's pulse level block, including the P4
                                    // pair in columns 29 and 33.
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][26].ToString());//P1 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][30].ToString());//P1 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][27].ToString());//P2 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][31].ToString());//P2 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][28].ToString());//P3 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][32].ToString());//P3 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][29].ToString());//P4 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][33].ToString());//P4 Power Dev.

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);
                                    break;
                                // Case 5 repeats case 2's output exactly.
                                case 5:
                                    w.WriteLine("Pulse Spacing");
                                    w.WriteLine("P1-P2, P1-P3, P3-P4");

                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][2].ToString());//P1-P2
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][3].ToString());//P1-P3
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][4].ToString());//P3-P4

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    w.WriteLine("Pulse Width");
                                    w.WriteLine("P1, P2, P3, P4");

                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][5].ToString());//P1
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][6].ToString());//P2
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][7].ToString());//P3
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][8].ToString());//P4

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    //P1 Level	P1 Power Dev.	P2 Level	P2 Power Dev.	P3 Level	P3 Power Dev.
                                    w.WriteLine("Pulse Level");
                                    w.WriteLine("P1 Level, P1 Power Dev., P2 Level, P2 Power Dev., P3 Level, P3 Power Dev., P4 Level, P4 Power Dev.");

                                    // Identical to case 2's pulse level block.
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][26].ToString());//P1 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][30].ToString());//P1 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][27].ToString());//P2 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][31].ToString());//P2 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][28].ToString());//P3 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][32].ToString());//P3 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][29].ToString());//P4 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][33].ToString());//P4 Power Dev.

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);
                                    break;
                                case 6:
                                    w.WriteLine("Pulse Spacing");
                                    // This layout reuses spacing columns 2, 3 and 4 under the
                                    // names P1-P6 and P1-SPR. The same columns therefore carry
                                    // different labels depending on the interrogation type.
                                    w.WriteLine("P1-P2, P1-P6, P1-SPR, P1-P5");

                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][2].ToString());//P1-P2
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][3].ToString());//P1-P6
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][4].ToString());//P1-SPR
                                    build_string.Append(',');
                                    // Column 59 supplies the fourth spacing value for this type
                                    // only; no other interrogation type reads it.
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][59].ToString());//P1-P5

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    w.WriteLine("Pulse Width");
                                    // Columns 7 and 8 are written here under "End P6" and "P5",
                                    // the same columns the four-pulse layouts label P3 and P4.
                                    w.WriteLine("P1, P2, End P6, P5");

                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][5].ToString());//P1
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][6].ToString());//P2
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][7].ToString());//P6
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][8].ToString());//P5

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    //P1	P1 Power Dev.	P2	P2 Power Dev.	P5	P5 Power Dev.
                                    w.WriteLine("Pulse Level");
                                    // The level pairs keep the columns used by the other layouts.
                                    // The third pair, columns 28 and 32, is labelled P5 here
                                    // instead of P3.
                                    w.WriteLine("P1 Level, P1 Power Dev., P2 Level, P2 Power Dev., P5 Level, P5 Power Dev.");

                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][26].ToString());//P1 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][30].ToString());//P1 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][27].ToString());//P2 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][31].ToString());//P2 Power Dev.
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][28].ToString());//P5 Level
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][32].ToString());//P5 Power Dev.

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    //Mode S
                                    w.WriteLine("Mode S Interrogation");
                                    // This extra Mode S section is written only for this
                                    // interrogation type. Its seven values come from row 0 of
                                    // table 0, in the header's order.
                                    w.WriteLine("Mode, Name, Frame, MS Address, Enhanced, BDS, IIS");

                                    // Column 25 goes under "Mode" and column 23 under "Name", so
                                    // here, too, the column order follows the header rather than
                                    // the table.
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][25].ToString());//Mode
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][23].ToString());//Name
                                    build_string.Append(',');
                                    // The apostrophe is written into the file directly in front of
                                    // the frame value, so the saved Frame field is the frame text
                                    // with a leading quote mark. Every Frame field in this method
                                    // gets the same prefix.
                                    build_string.Append("'");
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][58].ToString());//Frame
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][24].ToString());//MS Address
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][37].ToString());//Enhanced
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][17].ToString());//BDS
                                    build_string.Append(',');
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][38].ToString());//IIS

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    break;
                                // For type 11, every row of table 18 is written as its own line
                                // under one header. An empty table gives the two title lines and
                                // no value lines.
                                case 11:
                                    // Select() with no filter returns the table's current rows;
                                    // rows marked as deleted are left out.
                                    foundRows = dataSetSDX.Tables[18].Select();
                                    w.WriteLine("Alternate Mode A/Mode C Definition");
                                    // Sixteen header names match the sixteen values written for
                                    // each row.
                                    w.WriteLine("Mode, PSP1, PSP2, PWP1, PWP2, PWP3, Suppresion Out, SLS, Top/Bottom Power Dev., Top/Bottom Time, P1 level, P1 Power Dev., P2 Level, P2 Power Dev., P3 Level, P3 Power Dev.");
                                    for (int i = 0; i < foundRows.Length; i++)
                                    {
                                        // These values are read from the selected table 18 row,
                                        // not from row 0 of table 0, so each line reflects its own
                                        // row.
                                        build_string.Append(foundRows[i][1].ToString());//Mode
                                        build_string.Append(',');
                                        build_string.Append(foundRows[i][2].ToString());//PSP1
                                        build_string.Append(',');
                                        build_string.Append(foundRows[i][3].ToString());//PSP2
                                        build_string.Append(',');
                                        build_string.Append(foundRows[i][5].ToString());//PWP1
                                        build_string.Append(',');
                                        build_string.Append(foundRows[i][6].ToString());//PWP2
                                        build_string.Append(',');
                                        build_string.Append(foundRows[i][7].ToString());//PWP3
                                        build_string.Append(',');
                                        build_string.Append(foundRows[i][9].ToString());//Suppression Out
                                        build_string.Append(',');
                                        build_string.Append(foundRows[i][10].ToString());//SLS
                                        build_string.Append(',');
                                        build_string.Append(foundRows[i][12].ToString());//TopBottomPtr result
                                        build_string.Append(',');
                                        build_string.Append(foundRows[i][13].ToString());//PwrDevTopBot
                                        build_string.Append(',');
                                        // Each level column is followed by its deviation four
                                        // columns later: 15 pairs with 19, 16 with 20, and 17 with
                                        // 21.
                                        build_string.Append(foundRows[i][15].ToString());//P1 Level
                                        build_string.Append(',');
                                        build_string.Append(foundRows[i][19].ToString());//P1 Level Power Dev.
                                        build_string.Append(',');
                                        build_string.Append(foundRows[i][16].ToString());//P2 Level
                                        build_string.Append(',');
                                        build_string.Append(foundRows[i][20].ToString());//P2 Level Power Dev.
                                        build_string.Append(',');
                                        build_string.Append(foundRows[i][17].ToString());//P3 Level
                                        build_string.Append(',');
                                        build_string.Append(foundRows[i][21].ToString());//P3 Level Power Dev.

                                        w.WriteLine(build_string.ToString());

                                        // Clearing inside the loop keeps each table 18 row on its
                                        // own line.
                                        build_string.Remove(0, build_string.Length);
                                    }
                                    break;
                            }   // switch (cboInterrType.SelectedIndex)
                            
                            // Ends the block shared by test modes 0 and 4.
                            break;
                        case 1://DBL Interr/Intrf Pulse
                            // Unlike the other modes, this one writes a fixed name instead of the
                            // combo box text.
                            w.WriteLine("DBL Interr/Intrf Pulse");

                            // The DBL rows are selected here, before the settings line is written,
                            // but they are only read in the definition loop further down.
                            foundRows = dataSetSDX.Tables[13].Select();

                            w.WriteLine("DBL Interrogation Settings");
                            // The nine settings values come from row 0 of table 0. Frequency,
                            // cable losses, suppression out and suppression percentage use columns
                            // 46, 62, 63, 9 and 79, the same columns as the mode definition line
                            // of modes 0 and 4.
                            w.WriteLine("P1 to P1 Spacing, Interlace, Interlace Ratio, Frequency, Top Cable Loss, Bottom Cable Loss, Power Mode, Suppression Out,Suppression Percentage");

                            build_string.Append(dataSetSDX.Tables[0].Rows[0][64].ToString());//"P1 to P1 Spacing"
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][65].ToString());//Interlace
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][66].ToString());//Interlace Ratio
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][46].ToString());//Frequency
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][62].ToString());//TopLoss
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][63].ToString());//BotLoss
                            build_string.Append(',');
                            // Power mode comes from column 78. The interrogation table settings
                            // line uses the same column for its Power Mode field.
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][78].ToString());//Power Mode
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][9].ToString());//Suppression Out
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][79].ToString());//SupPer

                            w.WriteLine(build_string.ToString());

                            build_string.Remove(0, build_string.Length);

                            w.WriteLine("DBL Interrogation Definition");
                            w.WriteLine("Number, Mode, Interrogation, Frame, PRF, Power, PRF Sync, Pulse Width, Delay, Enhanced, BDS, IIS, MS Address, PSP1, PSP2, PSP3, PWP1, PWP2, PWP3, PWP4, PSP4, Suppresion Out, SLS, Top/Bottom Power Dev., Top/Bottom Time, P1 level, P1 Power Dev., P2 Level, P2 Power Dev., P3 Level, P3 Power Dev., P4 Level, P4 Power Dev., Sync, Frequency");

                            // Each table 13 row produces either one line, or a parent line
                            // followed by one line for each linked table 18 row when its mode is
                            // type 11.
                            for (int i = 0; i < foundRows.Length; i++)//Table 13, Row count
                            {
                                // Column 12 is written first as the row's number. The type 11
                                // branch also uses it as the key for finding the row's phases in
                                // table 18.
                                build_string.Append(foundRows[i][12].ToString());//Number
                                build_string.Append(',');
                                build_string.Append(foundRows[i][0].ToString());//Mode
                                build_string.Append(',');

                                // The row's Mode text from column 0 goes to
                                // mytools.GetXPDRInterrogationType. A result of 11 selects the
                                // phase layout, and every other result selects the ordinary row
                                // layout.
                                if (mytools.GetXPDRInterrogationType(foundRows[i][0].ToString()) == 11)//Mode
                                {
                                    //Phase
                                    build_string.Append("");//out
                                    // Appending an empty string adds nothing, so each comma alone
                                    // creates an empty field. These empty fields hold places for
                                    // header names this kind of row does not fill.
                                    build_string.Append(',');
                                    //Pulse Define
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //Frame
                                    build_string.Append(foundRows[i][3].ToString());//Frame
                                    build_string.Append(',');
                                    //PRF
                                    build_string.Append(foundRows[i][4].ToString());//PRF
                                    build_string.Append(',');
                                    //Pwr
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //PRF Sync
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //Dwell Time
                                    build_string.Append(foundRows[i][7].ToString());//Dwell
                                    build_string.Append(',');
                                    //Enhanced
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //BDS
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //IIS
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //MS Address
                                    build_string.Append("");//out
                                    build_string.Append(',');

                                    //PSP1-4
                                    build_string.Append("");//out
                                    // The four spacing fields and the four width fields stay empty
                                    // on the parent line.
                                    build_string.Append(',');
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    build_string.Append("");//out
                                    build_string.Append(',');

                                    //Pulse width 1-4
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    build_string.Append("");//out
                                    build_string.Append(',');

                                    //Suppresion Out
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //SLS
                                    build_string.Append("");//out
                                    build_string.Append(',');

                                    //Top or Bottom
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //Tiop or Bottom Time
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //Power Level 1
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //Power Level 1 Power Dev
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //Power Level 2
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //Power Level 2 Power Dev
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //Power Level 3
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //Power Level 3 Power Dev
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //Power Level 4
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //Power Level 4 Power Dev
                                    build_string.Append("");//out
                                    build_string.Append(',');
                                    //Sync Mulitple
                                    build_string.Append(foundRows[i][40].ToString());//Sync
                                    build_string.Append(',');
                                    //Frequency
                                    build_string.Append(foundRows[i][41].ToString());//Frequency

                                    // The parent line is written before its phases, so each block
                                    // of phase lines follows the row it belongs to.
                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);

                                    //Table 18 Phase

                                    DataRow[] foundRows2 = dataSetSDX.Tables[18].Select("TopBot = " + foundRows[i][12].ToString());//Number

                                    // Each matching phase row becomes one line. A row with no
                                    // matching phases writes only its parent line.
                                    for (int ii = 0; ii < foundRows2.Length; ii++)//Table 18, Row count
                                    {
                                        // The Number field is empty on phase lines; only the
                                        // parent line carries the number.
                                        build_string.Append("");//"Number" out
                                        build_string.Append(',');
                                        // Column 1 of the phase row fills the second field, where
                                        // the parent line has its Mode.
                                        build_string.Append(foundRows2[ii][1].ToString());//Phase
                                        build_string.Append(',');
                                        // Fields the phase does not define are written as "N/A".
                                        // The Frame field becomes "'N/A" because of the apostrophe
                                        // prefix.
                                        build_string.Append("N/A");//Pulse Define
                                        build_string.Append(',');
                                        build_string.Append("'");//Frame
                                        build_string.Append("N/A");
                                        build_string.Append(',');
                                        build_string.Append("N/A");
                                        build_string.Append(',');
                                        build_string.Append("N/A");
                                        build_string.Append(',');
                                        build_string.Append("N/A");
                                        build_string.Append(',');
                                        build_string.Append("N/A");
                                        build_string.Append(',');
                                        build_string.Append("N/A");
                                        build_string.Append(',');
                                        build_string.Append("N/A");
                                        build_string.Append(',');
                                        build_string.Append("N/A");
                                        build_string.Append(',');
                                        build_string.Append("N/A");
                                        build_string.Append(',');
                                        build_string.Append("N/A");
                                        build_string.Append(',');
                                        //Dwell Time
                                        build_string.Append(foundRows2[ii][2].ToString());//Dwell
                                        build_string.Append(',');
                                        //Delay
                                        build_string.Append(foundRows2[ii][3].ToString());//Delay
                                        build_string.Append(',');
                                        build_string.Append("N/A");
                                        build_string.Append(',');
                                        // Columns 5, 6 and 7 are appended in that order, with the
                                        // labels given by their inline comments.
                                        build_string.Append(foundRows2[ii][5].ToString());//BDS
                                        build_string.Append(',');
                                        build_string.Append(foundRows2[ii][6].ToString());//IIS
                                        build_string.Append(',');
                                        build_string.Append(foundRows2[ii][7].ToString());//Enhanced
                                        build_string.Append(',');
                                        build_string.Append("N/A");
                                        build_string.Append(',');
                                        build_string.Append("N/A");
                                        build_string.Append(',');

                                        //Suppresion Out
                                        build_string.Append(dataSetSDX.Tables[0].Rows[0][9].ToString());//Suppression Out
                                        build_string.Append(',');
                                        //SLS
                                        build_string.Append(foundRows2[ii][10].ToString());//SLS
                                        build_string.Append(',');

                                        //Top or Bottom
                                        build_string.Append(foundRows2[ii][12].ToString());//Top or Bottom result
                                        build_string.Append(',');
                                        //Tiop or Bottom Time
                                        build_string.Append(foundRows2[ii][13].ToString());//Tiop or Bottom Time
                                        build_string.Append(',');
                                        //Power Level 1
                                        build_string.Append(foundRows2[ii][15].ToString());//Power Level 1
                                        build_string.Append(',');
                                        //Power Level 1 Power Dev
                                        build_string.Append(foundRows2[ii][19].ToString());//Power Level 1 Power Dev
                                        build_string.Append(',');
                                        //Power Level 2
                                        build_string.Append(foundRows2[ii][16].ToString());//Power Level 2
                                        build_string.Append(',');
                                        //Power Level 2 Power Dev
                                        build_string.Append(foundRows2[ii][20].ToString());//Power Level 2 Power Dev
                                        build_string.Append(',');
                                        //Power Level 3
                                        build_string.Append(foundRows2[ii][17].ToString());//Power Level 3
                                        build_string.Append(',');
                                        //Power Level 3 Power Dev
                                        build_string.Append(foundRows2[ii][21].ToString());//Power Level 3 Power Dev
                                        build_string.Append(',');
                                        // Only three level pairs exist on a phase row, so the
                                        // remaining trailing fields are written as "N/A".
                                        build_string.Append("N/A");
                                        build_string.Append(',');
                                        build_string.Append("N/A");
                                        build_string.Append(',');
                                        build_string.Append("N/A");

                                        w.WriteLine(build_string.ToString());

                                        build_string.Remove(0, build_string.Length);
                                    }

                                }
                                else
                                {
                                    // For ordinary rows every field comes from the table 13 row
                                    // except Suppression Out, which uses the test-wide value.
                                    build_string.Append(foundRows[i][1].ToString());//Interrogation
                                    build_string.Append(',');
                                    // The apostrophe prefix goes in front of column 2's frame
                                    // text.
                                    build_string.Append("'");//Frame
                                    build_string.Append(foundRows[i][2].ToString());
                                    build_string.Append(',');
                                    //PRF
                                    build_string.Append(foundRows[i][3].ToString());
                                    build_string.Append(',');
                                    //Pwr
                                    build_string.Append(foundRows[i][4].ToString());
                                    build_string.Append(',');

                                    // Columns 5 to 11 are appended in numeric order.
                                    build_string.Append(foundRows[i][5].ToString());//PRF Sync
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][6].ToString());//Pulse Width
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][7].ToString());//Delay
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][8].ToString());//Enhanced
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][9].ToString());//BDS
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][10].ToString());//IIS
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][11].ToString());//MS Address
                                    build_string.Append(',');
                                    // Column 12 is skipped here because it was already written as
                                    // the row's Number.
                                    build_string.Append(foundRows[i][13].ToString());//PSP1
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][14].ToString());//PSP2
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][15].ToString());//PSP3
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][16].ToString());//PSP4
                                    build_string.Append(',');
                                    // Widths for pulses 1 to 3 come from columns 17 to 19, but the
                                    // fourth width comes from column 37, not column 20.
                                    build_string.Append(foundRows[i][17].ToString());//PWP1
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][18].ToString());//PWP2
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][19].ToString());//PWP3
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][37].ToString());//PWP4
                                    build_string.Append(',');
                                    // The test-wide suppression value is written here too, as in
                                    // the phase lines.
                                    build_string.Append(dataSetSDX.Tables[0].Rows[0][9].ToString());//Suppression Out
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][21].ToString());//SLS
                                    build_string.Append(',');
                                    // Columns 23 and 24 hold the top/bottom pair for table 13
                                    // rows.
                                    build_string.Append(foundRows[i][23].ToString());//Top or Bottom result
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][24].ToString());//Tiop or Bottom Time
                                    build_string.Append(',');
                                    // Levels are in columns 26 to 29, with deviations four columns
                                    // later in 30 to 33. Power Level 1 therefore pairs 26 with 30,
                                    // and Power Level 4 pairs 29 with 33.
                                    build_string.Append(foundRows[i][26].ToString());//Power Level 1
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][30].ToString());//Power Level 1 Power Dev
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][27].ToString());//Power Level 2
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][31].ToString());//Power Level 2 Power Dev
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][28].ToString());//Power Level 3
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][32].ToString());//Power Level 3 Power Dev
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][29].ToString());//Power Level 4
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][33].ToString());//Power Level 4 Power Dev
                                    build_string.Append(',');
                                    // Sync and frequency close the line from columns 40 and 41, as
                                    // on the type 11 parent line.
                                    build_string.Append(foundRows[i][40].ToString());//Sync Mulitple
                                    build_string.Append(',');
                                    build_string.Append(foundRows[i][41].ToString());//Frequency

                                    w.WriteLine(build_string.ToString());

                                    build_string.Remove(0, build_string.Length);
                                }
                            }
                            // Ends the DBL mode.
                            break;
                        case 3://Block
                            // The combo text is written as the mode name, as in modes 0, 2 and 4.
                            w.WriteLine(cboTestMode.SelectedItem.ToString());

                            w.WriteLine("Block Definition");
                            w.WriteLine("Frame Period, Bad Parity, Mode, Send, Miss, No Limit, No. Transmissions, Alternating");

                            // The block settings come from row 0 of table 15, which must exist;
                            // otherwise Rows[0] throws and the save fails.
                            build_string.Append(dataSetSDX.Tables[15].Rows[0][0].ToString());//Frame Period
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[15].Rows[0][1].ToString());//Bad Parity
                            build_string.Append(',');

                            bool fault;
                            // If the Mode cell does not parse as a boolean, it counts as
                            // true. bool.TryParse accepts only "True" or "False", with any casing
                            // and surrounding white space. An empty cell, which is what
                            // DBNull.ToString() gives, therefore produces "Continuous". This
                            // mapping writes a word rather than the raw value into the Mode
                            // column.
                            if (bool.TryParse(dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.BlockTx].Rows[0][(int)eXPDRSDXBlockTxTableCols.Continuous].ToString(), out fault) == false)
                                fault = true;

                            if (fault)
                            {
                                build_string.Append("Continuous");
                            }
                            else
                            {
                                build_string.Append("Interrupt");
                            }
                            
                            // After the Mode word, the next values are written raw from columns 3,
                            // 4 and 5, including the No Limit cell as it is stored.
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[15].Rows[0][3].ToString());//Send
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[15].Rows[0][4].ToString());//Miss
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[15].Rows[0][5].ToString());//No Limit
                            build_string.Append(',');

                            bool noLimit;
                            // The No Limit cell is parsed like the Mode cell: any text other than
                            // "True" or "False" counts as true. The result decides the next two
                            // fields. True writes "1" as the transmission count and "True" under
                            // Alternating; false writes column 6 and "False". A cell of "False"
                            // therefore gives column 6's count and "False", while an empty cell
                            // gives "1" and "True".
                            if (bool.TryParse(dataSetSDX.Tables[15].Rows[0][5].ToString(), out noLimit) == false)
                                noLimit = true;

                            if (noLimit)
                            {
                                // With no limit, the count field is the constant 1 and column 6 is
                                // not read.
                                build_string.Append("1");
                            }
                            else
                            {
                                build_string.Append(dataSetSDX.Tables[15].Rows[0][6].ToString());//No Transmission
                            }
                            
                            build_string.Append(',');

                            // Alternating repeats the No Limit decision rather than reading a
                            // column of its own.
                            if (noLimit)
                                build_string.Append("True");//Alternating
                            else
                                build_string.Append("False");//Alternating

                            w.WriteLine(build_string.ToString());

                            build_string.Remove(0, build_string.Length);

                            w.WriteLine("Block Data Definition");
                            // Eleven header names match the eleven values written for each table
                            // 14 row.
                            w.WriteLine("Number,Mode,Name,Frame,AA Orig.,AA Int.,Phase, Power Level, Tx Channel, Tx Path, Time(us)");

                            // Rows are selected only after the settings line is done; the settings
                            // line does not use them.
                            foundRows = dataSetSDX.Tables[14].Select();

                            for (int i = 0; i < foundRows.Length; i++)//Table 14, Row count
                            {
                                build_string.Append(foundRows[i][0].ToString());//Number
                                build_string.Append(',');
                                build_string.Append(foundRows[i][1].ToString());//Mode
                                build_string.Append(',');
                                build_string.Append(foundRows[i][2].ToString());//Name
                                build_string.Append(',');
                                build_string.Append("'");//Frame
                                build_string.Append(foundRows[i][3].ToString());
                                build_string.Append(',');
                                build_string.Append(foundRows[i][4].ToString());//AA Orig.
                                build_string.Append(',');
                                build_string.Append(foundRows[i][5].ToString());//AA Int.                                
                                build_string.Append(',');

                                // Phase and power level come from columns 9 and 10 and tx channel
                                // from column 6. Columns 7 and 8 are not written.
                                build_string.Append(foundRows[i][9].ToString());//Phase
                                build_string.Append(',');
                                build_string.Append(foundRows[i][10].ToString());//Power Level
                                build_string.Append(',');
                                build_string.Append(foundRows[i][6].ToString());//Tx Channel
                                build_string.Append(',');
                                build_string.Append(foundRows[i][15].ToString());//Tx Path
                                build_string.Append(',');
                                // Column 14 (time) is written after column 15 (tx path) so the
                                // values follow the header.
                                build_string.Append(foundRows[i][14].ToString());//Time

                                w.WriteLine(build_string.ToString());

                                build_string.Remove(0, build_string.Length);
                            }

                            break;

                        case 2://Interrogation Table 

                            // The combo text is written as the mode name.
                            w.WriteLine(cboTestMode.SelectedItem.ToString());



                            // The table 17 rows are selected before the settings line but are used
                            // only in the definition loop.
                            foundRows = dataSetSDX.Tables[17].Select();

                            w.WriteLine("Interrogation Table Settings");
                            // The settings come from row 0 of table 0. Burst, interrogations per
                            // burst and burst spacing are columns 71 to 73, read only in this
                            // mode.
                            w.WriteLine("Frequency, Top Cable Loss, Bottom Cable Loss, Burst, Interrogation Per Burst,  Burst Spacing(sec), Power Mode, Suppression Out, Suppression Percentage");

                            build_string.Append(dataSetSDX.Tables[0].Rows[0][46].ToString());//Frequency
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][62].ToString());//TopLoss
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][63].ToString());//BotLoss
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][71].ToString());//Burst
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][72].ToString());//Interrogation Per Burst
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][73].ToString());//Burst Spacing
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][78].ToString());//Power Mode
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][9].ToString());//Suppression Out
                            build_string.Append(',');
                            build_string.Append(dataSetSDX.Tables[0].Rows[0][79].ToString());//SupPer

                            w.WriteLine(build_string.ToString());

                            build_string.Remove(0, build_string.Length);

                            w.WriteLine("Interrogation Table Definition");
                            w.WriteLine("Number, Mode, Interrogation, Frame, Transponder Address, Enable, Sync, PRF, Power, PSP1, PSP2, PSP3, PSP5, PWP1, PWP2, PWP3, PWP4, Suppresion Out, SLS, Top/Bottom Power Dev., Top/Bottom Time, P1 level, P1 Power Dev., P2 Level, P2 Power Dev., P3 Level, P3 Power Dev., P4 Level, P4 Power Dev.");



                            // One line is written for each current row of table 17; an empty table
                            // gives the titles and no value lines.
                            for (int i = 0; i < foundRows.Length; i++)//Table 17, Row count
                            {
                                // The first three values come from columns 0 to 2; the frame from
                                // column 3 gets the apostrophe prefix.
                                build_string.Append(foundRows[i][0].ToString());//Number
                                build_string.Append(',');
                                build_string.Append(foundRows[i][1].ToString());//Mode
                                build_string.Append(',');
                                build_string.Append(foundRows[i][2].ToString());//Interrogation
                                build_string.Append(',');
                                build_string.Append("'");//Frame
                                build_string.Append(foundRows[i][3].ToString());
                                build_string.Append(',');

                                //Transponder Address
                                //Enable
                                build_string.Append(foundRows[i][5].ToString());
                                build_string.Append(',');
                                build_string.Append(foundRows[i][6].ToString());//Sync
                                build_string.Append(',');
                                build_string.Append(foundRows[i][7].ToString());//PRF
                                build_string.Append(',');
                                //Pwr
                                build_string.Append(foundRows[i][9].ToString());
                                build_string.Append(',');

                                build_string.Append(foundRows[i][8].ToString());//PSP1
                                build_string.Append(',');
                                build_string.Append(foundRows[i][10].ToString());//PSP2
                                build_string.Append(',');
                                build_string.Append(foundRows[i][11].ToString());//PSP3
                                build_string.Append(',');
                                build_string.Append(foundRows[i][12].ToString());//PSP5
                                build_string.Append(',');
                                build_string.Append(foundRows[i][13].ToString());//PWP1
                                build_string.Append(',');
                                build_string.Append(foundRows[i][14].ToString());//PWP2
                                build_string.Append(',');
                                build_string.Append(foundRows[i][15].ToString());//PWP3
                                build_string.Append(',');
                                build_string.Append(foundRows[i][16].ToString());//PWP4
                                build_string.Append(',');
                                build_string.Append(foundRows[i][17].ToString());//Suppression Out
                                build_string.Append(',');
                                // The test-wide suppression value is appended right after the
                                // row's own column 17 value.
                                build_string.Append(dataSetSDX.Tables[0].Rows[0][9].ToString());//Suppression Out
                                build_string.Append(',');

                                build_string.Append(foundRows[i][19].ToString());//SLS
                                build_string.Append(',');
                                build_string.Append(foundRows[i][21].ToString());//Top or Bottom Result
                                build_string.Append(',');
                                build_string.Append(foundRows[i][22].ToString());//Time
                                build_string.Append(',');
                                // Levels are in columns 24 to 27, with deviations four columns
                                // later in 28 to 31. Power Level 1 therefore pairs 24 with 28, and
                                // Power Level 4 pairs 27 with 31.
                                build_string.Append(foundRows[i][24].ToString());//Power Level 1
                                build_string.Append(',');
                                build_string.Append(foundRows[i][28].ToString());//Power Level 1 Power Dev
                                build_string.Append(',');
                                build_string.Append(foundRows[i][25].ToString());//Power Level 2
                                build_string.Append(',');
                                build_string.Append(foundRows[i][29].ToString());//Power Level 2 Power Dev
                                build_string.Append(',');
                                build_string.Append(foundRows[i][26].ToString());//Power Level 3
                                build_string.Append(',');
                                build_string.Append(foundRows[i][30].ToString());//Power Level 3 Power Dev
                                build_string.Append(',');
                                build_string.Append(foundRows[i][27].ToString());//Power Level 4
                                build_string.Append(',');
                                build_string.Append(foundRows[i][31].ToString());//Power Level 4 Power Dev

                                w.WriteLine(build_string.ToString());

                                build_string.Remove(0, build_string.Length);
                            }
                            break;
                    }




                    // The measured pulse section is written for every test mode, including indices
                    // the switch does not handle. Its values come straight from the controls, not
                    // from the data set.
                    w.WriteLine("Measured Pulse");
                    w.WriteLine("Pulse Characteristic, Antenna, Trigger Level, DF Data Frame Bit");
                    // If no pulse characteristic is selected, SelectedItem is null and ToString
                    // throws. The save then fails through the catch after the earlier sections
                    // have already been written.
                    build_string.Append(cboPulseChar.SelectedItem.ToString());
                    build_string.Append(',');
                    // A true switch value is written as "Top" and false as "Bottom".
                    build_string.Append(swTopBottom.Value ? "Top" : "Bottom");
                    build_string.Append(',');
                    // The numeric control values are formatted by ToString using the current
                    // culture.
                    build_string.Append(triggerLevel.Value.ToString());
                    build_string.Append(',');
                    // The SPR control's value is written under the "DF Data Frame Bit" header
                    // name.
                    build_string.Append(SPR.Value.ToString());

                    w.WriteLine(build_string.ToString());

                    // The builder is cleared here even though only the optional interference
                    // section can follow.
                    build_string.Remove(0, build_string.Length);


                    // The interference section is written only when the box is checked. When
                    // present it is the last section in the file; otherwise the measured pulse
                    // section ends the file.
                    if (this.chkInterference.Checked)
                    {
                        w.WriteLine("Interference Pulse");
                        w.WriteLine("PRF, Power(dBm), Start Interference, P2 Present, P1-P2, P1 Width, P2 Width,P1/P2 Level, P1/P2 Power Dev.");

                        // All nine values come from row 0 of table 16, which must exist when the
                        // box is checked.
                        build_string.Append(dataSetSDX.Tables[16].Rows[0][0].ToString());//PRF
                        build_string.Append(',');
                        build_string.Append(dataSetSDX.Tables[16].Rows[0][1].ToString());//Power(dBm)
                        build_string.Append(',');
                        build_string.Append(dataSetSDX.Tables[16].Rows[0][2].ToString());//Start Interference
                        build_string.Append(',');
                        // Column 4 is written before column 3 so that "P2 Present" precedes
                        // "P1-P2", as in the header.
                        build_string.Append(dataSetSDX.Tables[16].Rows[0][4].ToString());//P2 Present
                        build_string.Append(',');
                        build_string.Append(dataSetSDX.Tables[16].Rows[0][3].ToString());//P1-P2
                        build_string.Append(',');
                        build_string.Append(dataSetSDX.Tables[16].Rows[0][5].ToString());//P1 Width
                        build_string.Append(',');
                        build_string.Append(dataSetSDX.Tables[16].Rows[0][6].ToString());//P2 Width
                        build_string.Append(',');
                        build_string.Append(dataSetSDX.Tables[16].Rows[0][7].ToString());//P1/P2 Level
                        build_string.Append(',');
                        build_string.Append(dataSetSDX.Tables[16].Rows[0][8].ToString());//P1/P2 Power Dev.

                        w.WriteLine(build_string.ToString());

                        build_string.Remove(0, build_string.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message joins fixed text, the exception's message and the target path. It is
                // the same text whichever test mode was being saved.
                errormsg = "Save XPDR DBL Interr/Intrf Pulse Test File - The file could not be save." + ex.Message + "(" + pathfilename + ").";
                success = false;
            }

            // True only when the whole body ran without an exception.
            return success;
        }	
    }
    #endregion
}
