/*
 * Reads a saved comma-separated test file line by line, writes its values into the tables of
 * dataSetSDX, and for the list-based test types refreshes the grid that shows them. The first line
 * picks the current layout family or one of two older ones, and in the current family a type title
 * then picks single interrogation, double interrogation, block transmission, interrogation table
 * or interrogation with CW. Each section is a title line, a header line and a values line read in
 * a fixed order, and list sections loop until an empty line or the Measured Pulse title. The
 * single main row of table 0 takes the shared settings and measured values, table 16 takes the
 * optional interference pulse, and tables 13, 14, 15, 17 and 18 hold the lists and the block
 * settings. LoadingPage brackets the whole load, and LoadedDblInterrogationFile is set once a
 * double interrogation file is recognised.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using NationalInstruments.UI;
using DorbeVan;
using TalsaVex;
using TPGEUtilities;

namespace CYVIDOR
{ 
    public partial class TPGEXPDRSDX
    { 
        /// <summary>
        /// Loads a saved test file into dataSetSDX and refreshes the grid for the loaded test mode.
        /// Returns false and fills errormsg when a section title is not where the layout expects
        /// it, or when reading throws. Everything read before the failure stays in the tables;
        /// nothing is rolled back. The section titles are matched by upper-casing both sides and
        /// testing Contains, so case and surrounding text do not matter.
        /// </summary>
        public bool LoadXPDRSDXTest(string pathfilename, ref string errormsg)
        {
            // The method returns this value after the finally block has run. errormsg is assigned
            // only on paths that set this to false, so after a successful load the caller's string
            // is exactly what was passed in.
            bool success = true;
            // line carries title and header lines and, inside the list loops, each values line.
            // data carries the single values line of a section. Both are reused for every section,
            // so a values line must be split before the next read overwrites it.
            string line, data;
            // dataArray is rebuilt by every Split and holds only the most recently split line.
            string[] dataArray;
            // A second array is needed for the mode A and mode C lines of an alternate double
            // interrogation entry. The entry's own fields in dataArray are still read after those
            // lines are split: fields 4, 5 and 8 for columns 3, 4 and 7, field 34 for the
            // frequency, and field 33 for column 40.
            string[] altArray;
            // t, d, tempint and tempshort only serve as out targets of TryParse. Each assignment
            // stores them only when the parse succeeded, so whatever a failed parse leaves in them
            // is never written to a row.
            bool t = false;
            // intertype holds the number GetXPDRInterrogationType returns for the mode name. The
            // switches below treat 0 to 6 as pulse-defined modes, 11 as alternating mode A and
            // mode C, and every other value, including 7, 9 and 10, as going straight to the
            // measured section.
            byte intertype;
            double d = 0;
            int tempint = 0;
            short tempshort = 0;
            // x numbers the block data rows. It is set to 0 once per call and only ever
            // incremented, so both block layouts number their rows from 1 on each load. No other
            // branch reads it.
            int x = 0;
            // drXpdrRow points at different rows over the course of a load: the main row of table
            // 0, the interference row of table 16 once its title has matched, and each new entry
            // row of table 13 inside the double interrogation loop. After an interference section
            // it refers to table 16, so every main row column has to be written before that point.
            DataRow drXpdrRow;
            // rowblock holds a newly created row for table 13, 14, 17 or 18 until Rows.Add appends
            // it. A row made by NewRow that is never added does not become part of its table.
            System.Data.DataRow rowblock;
            // These locals carry the settings of the double interrogation and interrogation table
            // layouts. They are written into the main row only after the row sections have been
            // read. Their initial values are the results whenever the settings line is shorter
            // than the current layout.
            double dblPRF = 10;
            // dblPRF, dblpps and dblpripri are written only to main row columns 64 to 66, and only
            // by the two double interrogation layouts. The single interrogation, block, table and
            // CW branches never read them.
            bool dblpps = false;
            bool subLauncherGainEnable = false;
            // This starts at 100, but a short settings line later assigns 0, so the result depends
            // on how far the line got.
            short ddHealthAssessment = 100;
            short dblpripri = 1;
            // In the double interrogation layout freqITable is used twice. It is copied to main
            // row column 46, and it is the fallback for each entry's column 41 when field 34 is
            // missing or does not parse. Example: 1090 in settings field 3 and an entry line with
            // only 34 fields gives that entry 1090 in column 41.
            double freqITable = 1030;
            double cablelossITable = 0;
            double attnlossITable = 0;
            // enableITable is read only by the interrogation table layout. There it goes to main
            // row column 71 and to column 42 of every table 17 row.
            bool enableITable = false;
            // basePRFITable and spacingITable are read only by the interrogation table layout,
            // where they go to main row columns 72 and 73 before column 0 is computed.
            short basePRFITable = 0;
            double spacingITable = 0;
            // This is the fallback when the settings line has no mode type field. The settings
            // line can only override it when it has at least seven fields.
            string modetypeITable = mytools.PowerModeName[0];
            // altModesCleared is read only inside the double interrogation entry loop. It is set
            // to false again just before that loop, and the first alternate entry sets it to true.
            bool altModesCleared = false;
            // These three are declared without values and assigned just before the interrogation
            // table loop. C# requires a local to be definitely assigned before it is passed by
            // ref, so those assignments must stay ahead of the first GetEnhancedInfo call.
            bool itable_altmoded;
            byte itable_altmodex;
            byte itable_altmodei;
            // The try covers opening the file as well as reading it. A missing or locked file
            // therefore ends in the catch below with success false and is not thrown to the
            // caller.
            try
            {
                // Grid and control handlers can test LoadingPage while rows are rewritten. The
                // finally block always clears it, including when reading throws.
                LoadingPage = true;
                // The using block closes the reader on every way out of it: the normal end, a
                // rejection branch that simply runs to the end, and an exception that jumps to the
                // catch. The reader detects the encoding from a byte order mark and otherwise
                // reads UTF-8.
                using (StreamReader sr = new StreamReader(pathfilename))
                {
                    // Only this first line decides the layout family. Nothing later checks the
                    // product header again.
                    line = sr.ReadLine();
                    // The first line must carry the product header that matches releasenumber. A
                    // file saved by the other product falls through to the older layouts below,
                    // and otherwise ends as invalid. If the file is empty, ReadLine returns null,
                    // ToUpper throws, and the catch reports the file as unreadable.
                    if (line.ToUpper().Contains(mytools.Is7000(releasenumber) ? "TTG7000 XPDR Test".ToUpper() : "TTG5000 XPDR Test".ToUpper()) == true)
                    {
                        // Current layouts have a Test Mode line followed by the test type title.
                        // The oldest single interrogation layout has no Test Mode line; it is
                        // handled by the else-if on Mode Definition further down.
                        line = sr.ReadLine();   // Test Mode
                        // Because this is a Contains test on the upper-cased line, any second line
                        // that includes the words Test Mode qualifies, wherever they appear in it.
                        // A file that holds only the header line returns null here, and the
                        // ToUpper call throws into the catch.
                        if (line.ToUpper().Contains("Test Mode".ToUpper()))
                        {
                            // Exactly one of the test type titles below is expected. A title that
                            // matches none of them leaves success true without loading anything.
                            line = sr.ReadLine();   // Single Interrogation/Interrogator Table/Block Transmission
                            // The type titles are tested in this order: Single Interrogation, DBL
                            // Interr/Intrf Pulse, Block Transmission, Interrogation Table,
                            // Interrogation with CW. Because each test is a Contains, a title that
                            // holds two of these phrases goes to the one tested first.
                            if (line.ToUpper().Contains("Single Interrogation".ToUpper()))
                            {
                                // The single interrogation layout needs the Mode Definition title
                                // next. Any other line takes this branch's final else and rejects
                                // the file before any table is touched.
                                line = sr.ReadLine();   // Mode Definition
                                if (line.ToUpper().Contains("Mode Definition".ToUpper()))
                                {
                                    // The reading is line-positional: each section is a title
                                    // line, a header line and one values line. An extra or missing
                                    // line shifts every later read.
                                    line = sr.ReadLine(); // Data header
                                    // The mode definition values are kept in data and split only
                                    // after the main row edit has begun. The title read next goes
                                    // into line, so the two strings must stay separate.
                                    data = sr.ReadLine(); // Data values
                                    // The comment says blank line, but the line read here is the
                                    // next section title. The interrogation type switch below
                                    // tests it for the alternate A/C title or the Pulse Spacing
                                    // title.
                                    line = sr.ReadLine(); // Blank line

                                    // The main settings live in the single row of table 0. The
                                    // edit stays open across the sections below, and every exit
                                    // path of the switch ends it.
                                    drXpdrRow = dataSetSDX.Tables[0].Rows[0];
                                    // Between BeginEdit and EndEdit the assignments below are held
                                    // as proposed values of the main row. They are committed
                                    // together when one of the EndEdit calls further down runs.
                                    drXpdrRow.BeginEdit();

                                    // Column 43 records which test type was loaded. Here it is
                                    // fixed text, not taken from the file.
                                    drXpdrRow[43] = "Single Interrogation";

                                    // Split cuts only at commas. Fields are neither trimmed nor
                                    // unquoted, so a text field that itself contains a comma moves
                                    // every later field one place along. The numeric TryParse
                                    // calls follow the current culture's number format, so a
                                    // decimal separator that culture does not accept makes the
                                    // field fall back to its default.
                                    dataArray = data.Split(new Char[] { ',' });
                                    // Older files write fewer values on this line. When an index
                                    // runs past the end, the catch stops the assignments there:
                                    // earlier columns keep the new values, and later columns keep
                                    // whatever the row held before.
                                    try
                                    {
                                        // Column 21 takes the mode name text exactly as written,
                                        // including any spaces around it. Every later type
                                        // decision in this branch is derived from this column.
                                        drXpdrRow[21] = dataArray[0];
                                        // A field that is present but does not parse gets the
                                        // literal default here. A missing field instead keeps the
                                        // previous row value. The two cases therefore give
                                        // different results.
                                        drXpdrRow[0] = double.TryParse(dataArray[1], out d) ? d : 100;
                                        // Worked case: with "abc" as field 2, column 1 stores -20.
                                        // A line with only two fields instead stops at the index
                                        // error on field 2, and column 1 keeps the value it had
                                        // before the load.
                                        drXpdrRow[1] = double.TryParse(dataArray[2], out d) ? d : -20;
                                        // bool.TryParse accepts True and False in any letter case,
                                        // with spaces around them. It rejects 1, 0, yes and no,
                                        // and all of those become false here.
                                        drXpdrRow[9] = bool.TryParse(dataArray[3], out t) ? t : false;
                                        drXpdrRow[10] = bool.TryParse(dataArray[4], out t) ? t : false;
                                        drXpdrRow[39] = bool.TryParse(dataArray[5], out t) ? t : false;
                                        drXpdrRow[40] = double.TryParse(dataArray[6], out d) ? d : 0.8;
                                        drXpdrRow[12] = double.TryParse(dataArray[7], out d) ? d : 0;
                                        drXpdrRow[13] = double.TryParse(dataArray[8], out d) ? d : 0;
                                        // The double interrogation and interrogation table layouts
                                        // write freqITable to this same column 46. The column
                                        // therefore holds the frequency of whichever layout was
                                        // loaded last.
                                        drXpdrRow[46] = double.TryParse(dataArray[9], out d) ? d : 1030;
                                        // Columns 62 and 63 are shared in the same way with the
                                        // cable and attenuation losses from the table layouts'
                                        // settings lines.
                                        drXpdrRow[62] = double.TryParse(dataArray[10], out d) ? d : 0;
                                        drXpdrRow[63] = double.TryParse(dataArray[11], out d) ? d : 0;
                                    }
                                    catch
                                    {
                                    }
                                    // Field 12 is kept in its own try so that a twelve-field line
                                    // still loads everything up to field 11. Its default is 100.
                                    try
                                    {
                                        // The table layouts fill this same column 79 from
                                        // ddHealthAssessment. Here an unparsable field gives 100;
                                        // there it gives 0.
                                        drXpdrRow[79] = short.TryParse(dataArray[12], out tempshort) ? tempshort : 100;
                                    }
                                    catch
                                    {
                                    }

                                    // The interrogation type is derived from the mode name stored
                                    // in column 21. If field 0 was missing, column 21 keeps its
                                    // earlier value, and the type comes from that.
                                    intertype = mytools.GetXPDRInterrogationType(drXpdrRow[21].ToString());

                                    // Each case must end the main row edit and decide column 70 on
                                    // its success path, because the interference section that can
                                    // close the file also decides whether that flag is set.
                                    switch (intertype)
                                    {
                                        // For type 11 the next section lists the alternating mode
                                        // A and mode C entries, one per line, in table 18, instead
                                        // of pulse spacing, width and level.
                                        case 11: //alt module A-C interrogation
                                            // At this point line holds the title read after the
                                            // mode definition values. Type 11 expects the
                                            // alternate mode title exactly where the pulse-defined
                                            // types expect Pulse Spacing.
                                            if (line.ToUpper().Contains("Alternate Mode A/Mode C Definition".ToUpper()))
                                            {
                                                // The alternate mode table is rebuilt from scratch,
                                                // so rows from a previous load do not survive.
                                                dataSetSDX.Tables[18].Rows.Clear(); // Firstly delete all rows in alt modes

                                                // The header line is read into line and discarded.
                                                // The first values line is then read into line as
                                                // well, because the loop condition tests line.
                                                line = sr.ReadLine(); // Data header
                                                line = sr.ReadLine(); // Data values

                                                // The list ends at an empty line or at the Measured
                                                // Pulse title. If the file ends first, ReadLine
                                                // returns null, null.ToUpper throws, and the load is
                                                // reported as unreadable.
                                                while (line != "" && line.ToUpper().Contains("Measured Pulse".ToUpper()) == false)
                                                {
                                                    // Each alternate line needs at least sixteen fields,
                                                    // since field 15 is indexed outside any try. A
                                                    // shorter line throws into the catch, and the rows
                                                    // already added stay in table 18.
                                                    dataArray = line.Split(new Char[] { ',' });
                                                    // NewRow fills the row with the table's column
                                                    // defaults. Columns such as 4, 8, 11, 14 and 18,
                                                    // which this loop never writes, keep those defaults.
                                                    rowblock = dataSetSDX.Tables[18].NewRow();
                                                    // Column 1 takes the mode name as text, and column 0
                                                    // takes the marker derived from it just below.
                                                    rowblock[1] = dataArray[0];
                                                    // Only type 0 counts as mode A. Every other mode
                                                    // name, including unrecognised ones, is stored as
                                                    // mode C (1).
                                                    if (mytools.GetXPDRInterrogationType(rowblock[1].ToString()) == 0)
                                                    {
                                                        rowblock[0] = (short)0;  // This is mode A
                                                    }
                                                    else
                                                    {
                                                        rowblock[0] = (short)1;  // This is mode C
                                                    }
                                                    // When a field is present but does not parse, the
                                                    // two spacings default to 2 and 8 and the three
                                                    // levels to 0.8. Example: "A,abc,9,..." stores 2 in
                                                    // column 2 and 9 in column 3.
                                                    rowblock[2] = double.TryParse(dataArray[1], out d) ? d : 2;
                                                    rowblock[3] = double.TryParse(dataArray[2], out d) ? d : 8;
                                                    rowblock[5] = double.TryParse(dataArray[3], out d) ? d : 0.8;
                                                    rowblock[6] = double.TryParse(dataArray[4], out d) ? d : 0.8;
                                                    rowblock[7] = double.TryParse(dataArray[5], out d) ? d : 0.8;

                                                    // Columns 9 and 10 take booleans. A value such as
                                                    // "yes" that bool.TryParse rejects becomes false.
                                                    rowblock[9] = bool.TryParse(dataArray[6], out t) ? t : false;
                                                    rowblock[10] = bool.TryParse(dataArray[7], out t) ? t : false;

                                                    rowblock[12] = double.TryParse(dataArray[8], out d) ? d : 0;
                                                    rowblock[13] = double.TryParse(dataArray[9], out d) ? d : 0;

                                                    // Text columns 15 to 17 are paired with numeric
                                                    // columns 19 to 21. The file alternates text and
                                                    // number, so field 10 goes to 15, 11 to 19, and so
                                                    // on.
                                                    rowblock[15] = dataArray[10];
                                                    rowblock[19] = double.TryParse(dataArray[11], out d) ? d : 0;
                                                    rowblock[16] = dataArray[12];
                                                    rowblock[20] = double.TryParse(dataArray[13], out d) ? d : 0;
                                                    rowblock[17] = dataArray[14];
                                                    rowblock[21] = double.TryParse(dataArray[15], out d) ? d : 0;

                                                    // Rows are appended in file order, so table 18 lists
                                                    // the alternate entries in the order they appear in
                                                    // the file.
                                                    dataSetSDX.Tables[18].Rows.Add(rowblock);
                                                    // The next read is another alternate line, an empty
                                                    // line or the Measured Pulse title. If an empty line
                                                    // ends the loop, the two reads below take the line
                                                    // after it as the header and the next one as the
                                                    // values line.
                                                    line = sr.ReadLine();
                                                }
                                                // The line that ended the loop was the Measured
                                                // Pulse title. The header and values of that section
                                                // follow directly.
                                                line = sr.ReadLine(); // Data header
                                                data = sr.ReadLine(); // Data values

                                                // The measured values line needs at least three
                                                // fields. Field 2 is indexed outside any try, so a
                                                // shorter line throws into the catch while the main
                                                // row is still in edit.
                                                dataArray = data.Split(new Char[] { ',' });
                                                // This values line has no fourth field in this
                                                // layout, so column 57 is left unchanged for type
                                                // 11.
                                                drXpdrRow[47] = dataArray[0];
                                                // Column 49 stores only whether the text contains
                                                // TOP, in any case. Any other text, including an
                                                // empty field, gives false.
                                                drXpdrRow[49] = dataArray[1].ToUpper().Contains("Top".ToUpper());
                                                // Example: field 2 "250" stores 250, while an empty
                                                // field or "n/a" stores 400.
                                                drXpdrRow[50] = double.TryParse(dataArray[2], out d) ? d : 400;

                                                // The line read here is either the optional
                                                // Interference Pulse title, some other text, or null
                                                // at end of file.
                                                line = sr.ReadLine(); // Blank line

                                                // A file that ends here has no interference section.
                                                // As in the other branches, column 70 is then
                                                // cleared.
                                                if (line != null)
                                                {
                                                    // Any line that contains the words Interference
                                                    // Pulse counts as the title. A line with other text
                                                    // is treated as if the section were absent, and
                                                    // nothing after it is read.
                                                    if (line.ToUpper().Contains("Interference Pulse".ToUpper()))
                                                    {
                                                        // The flag is set and the main row's edit is ended
                                                        // before drXpdrRow is reassigned. Without this, the
                                                        // table 0 edit would be left open.
                                                        drXpdrRow[70] = true;
                                                        drXpdrRow.EndEdit();

                                                        // The interference values line needs at least nine
                                                        // fields, since fields 0 to 8 are indexed without a
                                                        // try.
                                                        line = sr.ReadLine(); // Data header
                                                        data = sr.ReadLine(); // Data values
                                                        dataArray = data.Split(new Char[] { ',' });
                                                        // Table 16 holds a single row with the interference
                                                        // pulse definition, and it gets its own BeginEdit
                                                        // and EndEdit.
                                                        drXpdrRow = dataSetSDX.Tables[16].Rows[0]; // INTERFERENCE PULSE definitions

                                                        drXpdrRow.BeginEdit();

                                                        // Field order and column order differ here. Fields 3
                                                        // and 4 go to columns 4 and 3, so a field's position
                                                        // does not give its column.
                                                        drXpdrRow[0] = short.TryParse(dataArray[0], out tempshort) ? tempshort : 100;
                                                        drXpdrRow[1] = double.TryParse(dataArray[1], out d) ? d : -20;

                                                        drXpdrRow[2] = double.TryParse(dataArray[2], out d) ? d : 2;
                                                        drXpdrRow[4] = bool.TryParse(dataArray[3], out t) ? t : false;
                                                        drXpdrRow[3] = double.TryParse(dataArray[4], out d) ? d : 8;
                                                        drXpdrRow[5] = double.TryParse(dataArray[5], out d) ? d : 0.8;
                                                        drXpdrRow[6] = double.TryParse(dataArray[6], out d) ? d : 0.8;
                                                        // Column 7 keeps field 7 as raw text, with no
                                                        // parsing.
                                                        drXpdrRow[7] = dataArray[7];
                                                        drXpdrRow[8] = double.TryParse(dataArray[8], out d) ? d : 0;
                                                        // This commits the table 16 row. The main row was
                                                        // committed just before drXpdrRow was reassigned, so
                                                        // on this path both rows end out of edit mode.
                                                        drXpdrRow.EndEdit();
                                                    }
                                                    else
                                                    {
                                                        // The line just read is not used, and nothing after
                                                        // it in the file is read. Any further lines are
                                                        // ignored.
                                                        drXpdrRow[70] = false;
                                                        drXpdrRow.EndEdit();
                                                    }
                                                }
                                                else
                                                {
                                                    drXpdrRow[70] = false;
                                                    drXpdrRow.EndEdit();
                                                }

                                            }
                                            else
                                            {
                                                // A type 11 file without the alternate title is
                                                // rejected, but the main row's edit begun above is
                                                // never ended on this path.
                                                success = false;
                                                // On this path the main row keeps the values the
                                                // mode definition line wrote above, and table 18 is
                                                // not touched.
                                                errormsg = "Load XPDR SDX Test File - Invalid file (" + pathfilename + ").";
                                            }
                                            break;
                                        // Types 0 to 6 are the pulse-defined modes. They read
                                        // spacing, width, level and measured sections in that
                                        // fixed order.
                                        case 0:
                                        case 1:
                                        case 2:
                                        case 3:
                                        case 4:
                                        case 5:
                                        case 6:
                                            // line still holds the title read after the mode
                                            // definition values, which must be the Pulse Spacing
                                            // title for these types.
                                            if (line.ToUpper().Contains("Pulse Spacing".ToUpper()))
                                            {
                                                // The header is skipped, and the spacing values wait
                                                // in data until the next title confirms that the
                                                // Pulse Width section follows.
                                                line = sr.ReadLine(); // Data header
                                                data = sr.ReadLine(); // Data values
                                                // The line read here must be the Pulse Width title.
                                                // It confirms that the spacing values line was
                                                // followed by the expected section.
                                                line = sr.ReadLine(); // Blank line
                                                // If the Pulse Width title is missing, the spacing
                                                // values are not applied, but reading still advances
                                                // by fixed counts. Later sections are then read from
                                                // shifted positions.
                                                if (line != "" && line.ToUpper().Contains("Pulse Width".ToUpper()))
                                                {
                                                    // The spacing values are split only after that
                                                    // confirmation. When the title check fails they are
                                                    // never split, so a malformed spacing line cannot
                                                    // throw.
                                                    dataArray = data.Split(new Char[] { ',' });
                                                    // This type is derived again from column 21, which
                                                    // is the same value as intertype above.
                                                    switch (mytools.GetXPDRInterrogationType(drXpdrRow[21].ToString()))
                                                    {
                                                        // Mode A and mode C have two spacings. The SPI and
                                                        // mode S variants have a third in column 4. IFF uses
                                                        // different defaults and adds column 59.
                                                        case 0: //XPDR mode A
                                                            // Mode A and mode C read two spacing fields and
                                                            // ignore any others. Example: "2,21,3" stores 2 and
                                                            // 21 in columns 2 and 3 and leaves column 4
                                                            // unchanged. These indexes are not guarded, so a
                                                            // one-field line throws into the catch.
                                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                                            break;
                                                        // The three-spacing modes also read field 2 into
                                                        // column 4, with default 2. A two-field line throws
                                                        // for these modes.
                                                        case 2: //XPDR mode A/SPI
                                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                                            drXpdrRow[4] = double.TryParse(dataArray[2], out d) ? d : 2;
                                                            break;
                                                        case 4: //XPDR mode B/SPI
                                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                                            drXpdrRow[4] = double.TryParse(dataArray[2], out d) ? d : 2;
                                                            break;
                                                        case 1: //XPDR mode C
                                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                                            break;
                                                        case 3: //XPDR mode C/SPI
                                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                                            drXpdrRow[4] = double.TryParse(dataArray[2], out d) ? d : 2;
                                                            break;
                                                        case 5: //XPDR S mode
                                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                                            drXpdrRow[4] = double.TryParse(dataArray[2], out d) ? d : 2;
                                                            break;
                                                        // IFF lines may be shorter in older files. The try
                                                        // keeps whichever of the four values were present.
                                                        case 6: //IFF
                                                            try
                                                            {
                                                                // IFF uses the defaults 2, 3.5, 4.75 and 4.35, and
                                                                // column 59 is used only by IFF. Because of the try,
                                                                // a three-field line still stores columns 2 to 4 and
                                                                // leaves column 59 unchanged.
                                                                drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                                                drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 3.5;
                                                                drXpdrRow[4] = double.TryParse(dataArray[2], out d) ? d : 4.75;
                                                                drXpdrRow[59] = double.TryParse(dataArray[3], out d) ? d : 4.35;
                                                            }
                                                            catch
                                                            {
                                                            }
                                                            break;
                                                    }
                                                }
                                                // These two reads run whether or not the spacing
                                                // values were applied. They take the header and the
                                                // values line of the Pulse Width section.
                                                line = sr.ReadLine(); // Data header
                                                data = sr.ReadLine(); // Data values
                                                // Only if this line is the Pulse Level title are the
                                                // values just read from the Pulse Width section
                                                // written to columns 5 to 8.
                                                line = sr.ReadLine(); //blank line
                                                // The title read here must be Pulse Level. When it
                                                // is absent, the level values are discarded, as with
                                                // the width check above.
                                                if (line != "" && line.ToUpper().Contains("Pulse Level".ToUpper()))
                                                {
                                                    // The values split here therefore come from the
                                                    // section titled Pulse Width. The Pulse Level title
                                                    // only confirms that the width section ended where
                                                    // expected.
                                                    dataArray = data.Split(new Char[] { ',' });
                                                    switch (mytools.GetXPDRInterrogationType(drXpdrRow[21].ToString()))
                                                    {
                                                        // Pulse levels: the plain A and C modes set three
                                                        // columns. The SPI, B and S variants set a fourth,
                                                        // column 8, whose default is 1.6 for B/SPI and mode
                                                        // S and 0.8 otherwise.
                                                        case 0: //XPDR mode A
                                                            // Example for mode A: "0.8,0.9,1.0" stores 0.8, 0.9
                                                            // and 1.0 in columns 5, 6 and 7. Column 8 keeps its
                                                            // earlier value for mode A and mode C.
                                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                                            break;
                                                        case 2: //XPDR mode A/SPI
                                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                                            drXpdrRow[8] = double.TryParse(dataArray[3], out d) ? d : 0.8;
                                                            break;
                                                        case 4: //XPDR mode B/SPI
                                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                                            // For B/SPI the fourth value goes to column 8 with
                                                            // default 1.6. A three-field line throws here,
                                                            // because the index is not guarded.
                                                            drXpdrRow[8] = double.TryParse(dataArray[3], out d) ? d : 1.6;
                                                            break;
                                                        case 1: //XPDR mode C
                                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                                            break;
                                                        case 3: //XPDR mode C/SPI
                                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                                            drXpdrRow[8] = double.TryParse(dataArray[3], out d) ? d : 0.8;
                                                            break;
                                                        case 5: //XPDR S mode
                                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                                            drXpdrRow[8] = double.TryParse(dataArray[3], out d) ? d : 1.6;
                                                            break;
                                                        case 6: //IFF
                                                            try
                                                            {
                                                                drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                                                drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                                                // IFF's third value defaults to 0.5, not 0.8. The
                                                                // try lets a shorter line keep the values that were
                                                                // present.
                                                                drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.5;
                                                                drXpdrRow[8] = double.TryParse(dataArray[3], out d) ? d : 0.8;
                                                            }
                                                            catch
                                                            {
                                                            }
                                                            break;
                                                    }
                                                }

                                                // After the level section comes a line that is read
                                                // and not checked, then the values line of the next
                                                // section. An empty values line skips this whole
                                                // section.
                                                line = sr.ReadLine(); // blank line
                                                data = sr.ReadLine(); // Data values
                                                // data is compared only with the empty string. At
                                                // end of file it is null, passes this test, and the
                                                // Split below throws into the catch.
                                                if (data != "")
                                                {
                                                    dataArray = data.Split(new Char[] { ',' });
                                                    switch (mytools.GetXPDRInterrogationType(drXpdrRow[21].ToString()))
                                                    {
                                                        // Mode A and mode C write three text and number
                                                        // pairs. The other modes write four, with columns 29
                                                        // and 33 as the fourth pair. Mode A alone defaults
                                                        // column 32 to 0.8.
                                                        case 0: //XPDR mode A
                                                            // Text columns 26 to 28 pair with number columns 30
                                                            // to 32. Field 0 goes to 26, field 1 to 30, field 2
                                                            // to 27, field 3 to 31, field 4 to 28 and field 5 to
                                                            // 32.
                                                            drXpdrRow[26] = dataArray[0];
                                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                                            drXpdrRow[27] = dataArray[2];
                                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                                            drXpdrRow[28] = dataArray[4];
                                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0.8;
                                                            break;
                                                        case 2: //XPDR mode A/SPI
                                                            drXpdrRow[26] = dataArray[0];
                                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                                            drXpdrRow[27] = dataArray[2];
                                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                                            drXpdrRow[28] = dataArray[4];
                                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                                            // The fourth pair, fields 6 and 7, goes to columns
                                                            // 29 and 33. It is not guarded, so a six-field line
                                                            // throws for these modes.
                                                            drXpdrRow[29] = dataArray[6];
                                                            drXpdrRow[33] = double.TryParse(dataArray[7], out d) ? d : 0;
                                                            break;
                                                        case 4: //XPDR mode B/SPI
                                                            drXpdrRow[26] = dataArray[0];
                                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                                            drXpdrRow[27] = dataArray[2];
                                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                                            drXpdrRow[28] = dataArray[4];
                                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                                            drXpdrRow[29] = dataArray[6];
                                                            drXpdrRow[33] = double.TryParse(dataArray[7], out d) ? d : 0;
                                                            break;
                                                        case 1: //XPDR mode C
                                                            drXpdrRow[26] = dataArray[0];
                                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                                            drXpdrRow[27] = dataArray[2];
                                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                                            drXpdrRow[28] = dataArray[4];
                                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                                            break;
                                                        case 3: //XPDR mode C/SPI
                                                            drXpdrRow[26] = dataArray[0];
                                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                                            drXpdrRow[27] = dataArray[2];
                                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                                            drXpdrRow[28] = dataArray[4];
                                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                                            drXpdrRow[29] = dataArray[6];
                                                            drXpdrRow[33] = double.TryParse(dataArray[7], out d) ? d : 0;
                                                            break;
                                                        case 5: //XPDR S mode
                                                            drXpdrRow[26] = dataArray[0];
                                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                                            drXpdrRow[27] = dataArray[2];
                                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                                            drXpdrRow[28] = dataArray[4];
                                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                                            drXpdrRow[29] = dataArray[6];
                                                            drXpdrRow[33] = double.TryParse(dataArray[7], out d) ? d : 0;
                                                            break;
                                                        // IFF has three pairs and then an extra section of
                                                        // three lines. That section is read only for IFF; it
                                                        // is not present for the other types.
                                                        case 6: //IFF
                                                            // IFF has only three pairs. The try lets a shorter
                                                            // line keep the pairs it has before the section
                                                            // below is read.
                                                            try
                                                            {
                                                                drXpdrRow[26] = dataArray[0];
                                                                drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                                                drXpdrRow[27] = dataArray[2];
                                                                drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                                                drXpdrRow[28] = dataArray[4];
                                                                drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                                            }
                                                            catch
                                                            {
                                                            }

                                                            // These three reads assume the IFF extra section
                                                            // directly follows. For other types it is absent and
                                                            // the reader stays at the measured section.
                                                            line = sr.ReadLine(); //blank line
                                                            line = sr.ReadLine(); // Data header
                                                            data = sr.ReadLine(); // Data values
                                                            dataArray = data.Split(new Char[] { ',' });
                                                            // The IFF extra values go to columns 25, 23, 58, 24,
                                                            // 37, 17 and 38 in field order. Fields 0 and 1 are
                                                            // kept as raw text. Field 6 is indexed without a
                                                            // try, so the line needs at least seven fields.
                                                            drXpdrRow[25] = dataArray[0];

                                                            drXpdrRow[23] = dataArray[1];
                                                            // The first character of this field is dropped; for
                                                            // example " 12" becomes "12". An empty field makes
                                                            // Remove throw, and the load is reported as
                                                            // unreadable.
                                                            drXpdrRow[58] = dataArray[2].Remove(0, 1);
                                                            // Column 24 defaults to 1, column 37 to false, and
                                                            // columns 17 and 38 to 0.
                                                            drXpdrRow[24] = double.TryParse(dataArray[3], out d) ? d : 1;
                                                            drXpdrRow[37] = bool.TryParse(dataArray[4], out t) ? t : false;
                                                            drXpdrRow[17] = short.TryParse(dataArray[5], out tempshort) ? tempshort : 0;
                                                            drXpdrRow[38] = short.TryParse(dataArray[6], out tempshort) ? tempshort : 0;
                                                            break;
                                                    }
                                                }

                                                // The measured pulse section always follows in this
                                                // layout. Field 3 is optional, and a short line
                                                // leaves column 57 unchanged.
                                                line = sr.ReadLine(); // blank line
                                                line = sr.ReadLine(); // Data header
                                                data = sr.ReadLine(); // Data values
                                                dataArray = data.Split(new Char[] { ',' });
                                                drXpdrRow[47] = dataArray[0];
                                                drXpdrRow[49] = dataArray[1].ToUpper().Contains("Top".ToUpper());
                                                drXpdrRow[50] = double.TryParse(dataArray[2], out d) ? d : 400;
                                                try
                                                {
                                                    // Column 57 defaults to 1 when field 3 is present
                                                    // but does not parse.
                                                    drXpdrRow[57] = double.TryParse(dataArray[3], out d) ? d : 1;
                                                }
                                                catch
                                                {
                                                }

                                                // The interference section is optional and ends the
                                                // file. A null here means end of file, and column 70
                                                // is then cleared.
                                                line = sr.ReadLine(); // Blank line
                                                // As in the alternate branch, a null here means the
                                                // file ends without an interference section.
                                                if (line != null)
                                                {
                                                    if (line.ToUpper().Contains("Interference Pulse".ToUpper()))
                                                    {
                                                        // Column 70 is written while drXpdrRow still refers
                                                        // to the main row, so this assignment must come
                                                        // before the EndEdit and the reassignment below.
                                                        drXpdrRow[70] = true;
                                                        drXpdrRow.EndEdit();

                                                        line = sr.ReadLine(); // Data header
                                                        data = sr.ReadLine(); // Data values
                                                        dataArray = data.Split(new Char[] { ',' });
                                                        // From here drXpdrRow refers to the table 16 row.
                                                        // The main row is not written again during this
                                                        // load.
                                                        drXpdrRow = dataSetSDX.Tables[16].Rows[0]; // INTERFERENCE PULSE definitions

                                                        drXpdrRow.BeginEdit();

                                                        drXpdrRow[0] = short.TryParse(dataArray[0], out tempshort) ? tempshort : 100;
                                                        drXpdrRow[1] = double.TryParse(dataArray[1], out d) ? d : -20;

                                                        drXpdrRow[2] = double.TryParse(dataArray[2], out d) ? d : 2;
                                                        drXpdrRow[4] = bool.TryParse(dataArray[3], out t) ? t : false;
                                                        drXpdrRow[3] = double.TryParse(dataArray[4], out d) ? d : 8;
                                                        drXpdrRow[5] = double.TryParse(dataArray[5], out d) ? d : 0.8;
                                                        drXpdrRow[6] = double.TryParse(dataArray[6], out d) ? d : 0.8;
                                                        drXpdrRow[7] = dataArray[7];
                                                        drXpdrRow[8] = double.TryParse(dataArray[8], out d) ? d : 0;

                                                        drXpdrRow.EndEdit();
                                                    }
                                                    else
                                                    {
                                                        // Clearing column 70 matters because the row may
                                                        // still hold true from a previous load.
                                                        drXpdrRow[70] = false;
                                                        drXpdrRow.EndEdit();
                                                    }
                                                }
                                                else
                                                {
                                                    drXpdrRow[70] = false;
                                                    drXpdrRow.EndEdit();
                                                }
                                            }
                                            else
                                            {   // (line.ToUpper().Contains("Pulse Spacing".ToUpper()) == false
                                                // Without the Pulse Spacing title the main row's
                                                // edit stays open, and nothing after the mode
                                                // definition is loaded.
                                                success = false;
                                                // The main row keeps what the mode definition line
                                                // wrote, and none of the pulse columns are changed.
                                                errormsg = "Load XPDR SDX Test File - Invalid file (" + pathfilename + ").";
                                            }
                                            break;
                                        // Types 7, 9, 10 and any type not listed go straight to
                                        // the measured section. They have no pulse spacing, width
                                        // or level sections. In this case line holds the measured
                                        // title and the next line is its header.
                                        case 7:
                                        case 9: //extended squit
                                        case 10: //1090 enhanced
                                        default: //ext
                                            // For these types the line read after the mode
                                            // definition values is taken as the measured title
                                            // without any check. The reads here expect the header
                                            // and the values line to follow at once.
                                            line = sr.ReadLine(); // Data header
                                            data = sr.ReadLine(); // Data values
                                            dataArray = data.Split(new Char[] { ',' });
                                            // Column 47 takes the first field as raw text, and
                                            // column 49 is true only when field 1 contains TOP in
                                            // any case.
                                            drXpdrRow[47] = dataArray[0];
                                            drXpdrRow[49] = dataArray[1].ToUpper().Contains("Top".ToUpper());
                                            drXpdrRow[50] = double.TryParse(dataArray[2], out d) ? d : 400;
                                            try
                                            {
                                                // Field 3 is kept in its own try, so a three-field
                                                // measured line still loads.
                                                drXpdrRow[57] = double.TryParse(dataArray[3], out d) ? d : 1;
                                            }
                                            catch
                                            {
                                            }

                                            // This is the line after the measured values. It is
                                            // null at end of file, and otherwise it is tested for
                                            // the interference title.
                                            line = sr.ReadLine(); // Blank line
                                            if (line != null)
                                            {
                                                if (line.ToUpper().Contains("Interference Pulse".ToUpper()))
                                                {
                                                    drXpdrRow[70] = true;
                                                    drXpdrRow.EndEdit();

                                                    line = sr.ReadLine(); // Data header
                                                    data = sr.ReadLine(); // Data values
                                                    dataArray = data.Split(new Char[] { ',' });
                                                    drXpdrRow = dataSetSDX.Tables[16].Rows[0]; // INTERFERENCE PULSE definitions

                                                    drXpdrRow.BeginEdit();

                                                    // This is the same nine-field interference layout,
                                                    // with the same defaults, as in the other branches.
                                                    drXpdrRow[0] = short.TryParse(dataArray[0], out tempshort) ? tempshort : 100;
                                                    drXpdrRow[1] = double.TryParse(dataArray[1], out d) ? d : -20;

                                                    drXpdrRow[2] = double.TryParse(dataArray[2], out d) ? d : 2;
                                                    drXpdrRow[4] = bool.TryParse(dataArray[3], out t) ? t : false;
                                                    drXpdrRow[3] = double.TryParse(dataArray[4], out d) ? d : 8;
                                                    drXpdrRow[5] = double.TryParse(dataArray[5], out d) ? d : 0.8;
                                                    drXpdrRow[6] = double.TryParse(dataArray[6], out d) ? d : 0.8;
                                                    drXpdrRow[7] = dataArray[7];
                                                    drXpdrRow[8] = double.TryParse(dataArray[8], out d) ? d : 0;

                                                    drXpdrRow.EndEdit();
                                                }
                                                else
                                                {
                                                    drXpdrRow[70] = false;
                                                    drXpdrRow.EndEdit();
                                                }
                                            }
                                            else
                                            {
                                                drXpdrRow[70] = false;
                                                drXpdrRow.EndEdit();
                                            }
                                            break;
                                    }

                                }
                                else
                                {
                                    // The main row is untouched on this path, because the
                                    // rejection comes before BeginEdit.
                                    success = false;
                                    errormsg = "Load XPDR SDX Test File - Invalid file (" + pathfilename + ").";
                                }
                            }
                            else if (line.ToUpper().Contains("DBL Interr/Intrf Pulse".ToUpper()))
                            {
                                // This flag is set as soon as the title matches, before the
                                // settings are validated, so it stays true even when the file is
                                // then rejected.
                                LoadedDblInterrogationFile = true;
                                // The next line must be the DBL Interrogation Settings title. If
                                // it is not, the file is rejected before any table is changed.
                                line = sr.ReadLine(); // dbl interrogation settings
                                if (line.ToUpper().Contains("DBL Interrogation Settings".ToUpper()))
                                {
                                    line = sr.ReadLine(); // Data header
                                    data = sr.ReadLine(); // Data values
                                    // The settings line is split once, and each field is then read
                                    // in its own try below.
                                    dataArray = data.Split(new Char[] { ',' });
                                    // Each settings field has its own try. A line from an older,
                                    // shorter layout loads what it has, and the rest keep the
                                    // initial values set at the top of the method.
                                    try
                                    {
                                        // For the first six settings the parse default equals the
                                        // initial value, so a missing field and an unparsable
                                        // field give the same result. For example, field 0 gives
                                        // 10 in both cases.
                                        dblPRF = double.TryParse(dataArray[0], out d) ? d : 10;
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        dblpps = bool.TryParse(dataArray[1], out t) ? t : false;
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        dblpripri = short.TryParse(dataArray[2], out tempshort) ? tempshort : (short)1;
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        freqITable = double.TryParse(dataArray[3], out d) ? d : 1030;
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        cablelossITable = double.TryParse(dataArray[4], out d) ? d : 0;
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        attnlossITable = double.TryParse(dataArray[5], out d) ? d : 0;
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // Field 6 is kept as raw text and is not checked against
                                        // the mode names.
                                        modetypeITable = dataArray[6];
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // These two share one try. If field 7 is present and field
                                        // 8 is missing, the health value keeps its initial 100. If
                                        // both are present but field 8 does not parse, it becomes
                                        // 0.
                                        subLauncherGainEnable = bool.TryParse(dataArray[7], out t) ? t : false;
                                        ddHealthAssessment = short.TryParse(dataArray[8], out tempshort) ? tempshort : (short)0;
                                    }
                                    catch
                                    {
                                    }


                                    // The next line must be the Definition title. If it is not,
                                    // the settings read above are dropped, no table is changed,
                                    // and the file is rejected.
                                    line = sr.ReadLine(); // blank line
                                    if (line.ToUpper().Contains("DBL Interrogation Definition".ToUpper()))
                                    {
                                        // The double interrogation table is rebuilt from scratch.
                                        // The alternate mode table is cleared only if an alternate
                                        // entry is found (see below).
                                        dataSetSDX.Tables[13].Rows.Clear(); // Firstly delete all rows in DBL Interrogations
                                        // The flag ensures table 18 is cleared only once per load,
                                        // before the first alternate entry, so that several
                                        // alternate entries accumulate. If the file has no
                                        // alternate entries, table 18 keeps its earlier rows.
                                        altModesCleared = false;
                                        // The header is skipped, and the first entry line is read
                                        // into line for the loop test.
                                        line = sr.ReadLine(); // Data header
                                        line = sr.ReadLine(); // Data values

                                        // The loop ends at an empty line or the Measured Pulse
                                        // title. At end of file ReadLine gives null, which passes
                                        // the empty-string test and then makes ToUpper throw into
                                        // the catch.
                                        while (line != "" && line.ToUpper().Contains("Measured Pulse".ToUpper()) == false)
                                        {
                                            dataArray = line.Split(new Char[] { ',' });
                                            // drXpdrRow now refers to the new table 13 row, not
                                            // the main row. The main row is fetched again after
                                            // the loop.
                                            drXpdrRow = dataSetSDX.Tables[13].NewRow();
                                            // Column 12 is the entry index from field 0, and table
                                            // 18 rows use it to link back to their entry. An index
                                            // that is not a number becomes 0, which can make
                                            // entries share a link.
                                            drXpdrRow[12] = short.TryParse(dataArray[0], out tempshort) ? tempshort : 0;
                                            // Column 0 takes field 1, the entry's mode name. Field
                                            // 0 is the index read just above.
                                            drXpdrRow[0] = dataArray[1];

                                            // An alternate A/C entry (type 11) spans three lines:
                                            // the entry line, then a mode A line, then a mode C
                                            // line. All three use the full entry layout, with the
                                            // pulse values at fields 13 to 30.
                                            if (mytools.GetXPDRInterrogationType(drXpdrRow[0].ToString()) == 11)
                                            {
                                                if (!altModesCleared)
                                                {
                                                    dataSetSDX.Tables[18].Rows.Clear(); // Firstly delete all rows in alt modes
                                                    altModesCleared = true;
                                                }

                                                // This line must be the mode A row. Its field 1 is
                                                // the mode name, which decides the mode A or mode C
                                                // marker just like in the single interrogation list.
                                                line = sr.ReadLine(); // Mode A row
                                                // The mode A line needs at least 31 fields, since
                                                // field 30 is indexed without a try. Its fields 2 to
                                                // 12, 15, 19 and 20 are not read.
                                                altArray = line.Split(new Char[] { ',' });
                                                rowblock = dataSetSDX.Tables[18].NewRow();
                                                // The index links this alternate row to the entry in
                                                // table 13. This is the entry's column 12 value read
                                                // above.
                                                rowblock[23] = drXpdrRow[12];
                                                // Column 1 takes field 1 of the alternate line as
                                                // the mode name, and the marker below follows that
                                                // name.
                                                rowblock[1] = altArray[1];
                                                if (mytools.GetXPDRInterrogationType(rowblock[1].ToString()) == 0)
                                                {
                                                    rowblock[0] = (short)0;  // This is mode A
                                                }
                                                else
                                                {
                                                    rowblock[0] = (short)1;  // This is mode C
                                                }
                                                // The defaults match the single alternate list: 2
                                                // and 8 for the spacings, 0.8 for the levels.
                                                // Columns 4 and 8 are left at their NewRow defaults.
                                                rowblock[2] = double.TryParse(altArray[13], out d) ? d : 2;
                                                rowblock[3] = double.TryParse(altArray[14], out d) ? d : 8;
                                                rowblock[5] = double.TryParse(altArray[16], out d) ? d : 0.8;
                                                rowblock[6] = double.TryParse(altArray[17], out d) ? d : 0.8;
                                                rowblock[7] = double.TryParse(altArray[18], out d) ? d : 0.8;
                                                rowblock[9] = bool.TryParse(altArray[21], out t) ? t : false;
                                                rowblock[10] = bool.TryParse(altArray[22], out t) ? t : false;
                                                rowblock[12] = double.TryParse(altArray[23], out d) ? d : 0;
                                                rowblock[13] = double.TryParse(altArray[24], out d) ? d : 0;
                                                rowblock[15] = altArray[25];
                                                rowblock[19] = double.TryParse(altArray[26], out d) ? d : 0;
                                                rowblock[16] = altArray[27];
                                                rowblock[20] = double.TryParse(altArray[28], out d) ? d : 0;
                                                rowblock[17] = altArray[29];
                                                rowblock[21] = double.TryParse(altArray[30], out d) ? d : 0;
                                                dataSetSDX.Tables[18].Rows.Add(rowblock);

                                                // Alternate entries have no single mode, so the
                                                // display columns 1 and 2 get the text N/A. The
                                                // remaining pulse columns are copied from the mode A
                                                // row.
                                                drXpdrRow[1] = "N/A";
                                                drXpdrRow[2] = "N/A";
                                                // Columns 3, 4 and 7 come from the entry's own line,
                                                // fields 4, 5 and 8, with defaults 100, -20 and 0.
                                                // They are not taken from the mode A line.
                                                drXpdrRow[3] = short.TryParse(dataArray[4], out tempshort) ? tempshort : 100;
                                                drXpdrRow[4] = double.TryParse(dataArray[5], out d) ? d : -20;
                                                drXpdrRow[7] = double.TryParse(dataArray[8], out d) ? d : 0;
                                                // Columns 13 to 32 repeat the mode A line's values.
                                                // Columns 5, 6, 8 to 11, 15, 19, 22, 25, 29, 33 and
                                                // 37 are never written for alternate entries and
                                                // keep their NewRow defaults.
                                                drXpdrRow[13] = double.TryParse(altArray[13], out d) ? d : 2;
                                                drXpdrRow[14] = double.TryParse(altArray[14], out d) ? d : 8;
                                                drXpdrRow[16] = double.TryParse(altArray[16], out d) ? d : 0.8;
                                                drXpdrRow[17] = double.TryParse(altArray[17], out d) ? d : 0.8;
                                                drXpdrRow[18] = double.TryParse(altArray[18], out d) ? d : 0.8;
                                                drXpdrRow[20] = bool.TryParse(altArray[21], out t) ? t : false;
                                                drXpdrRow[21] = bool.TryParse(altArray[22], out t) ? t : false;
                                                drXpdrRow[23] = double.TryParse(altArray[23], out d) ? d : 0;
                                                drXpdrRow[24] = double.TryParse(altArray[24], out d) ? d : 0;
                                                drXpdrRow[26] = altArray[25];
                                                drXpdrRow[30] = double.TryParse(altArray[26], out d) ? d : 0;
                                                drXpdrRow[27] = altArray[27];
                                                drXpdrRow[31] = double.TryParse(altArray[28], out d) ? d : 0;
                                                drXpdrRow[28] = altArray[29];
                                                drXpdrRow[32] = double.TryParse(altArray[30], out d) ? d : 0;
                                                try
                                                {
                                                    // Field 34 is the per-entry frequency. When it is
                                                    // missing or does not parse, the frequency from the
                                                    // settings line is used, and that value defaults to
                                                    // 1030.
                                                    drXpdrRow[41] = double.TryParse(dataArray[34], out d) ? d : freqITable;
                                                }
                                                catch
                                                {
                                                    // An entry line with fewer than 35 fields reaches
                                                    // this catch through the index error, so column 41
                                                    // gets the settings frequency whether field 34 is
                                                    // missing or does not parse.
                                                    drXpdrRow[41] = freqITable;
                                                }

                                                // The mode C row is stored only in table 18. The
                                                // entry row in table 13 keeps the mode A values.
                                                line = sr.ReadLine(); // Mode C row
                                                // The mode C line follows directly after the mode A
                                                // line and needs the same 31 fields.
                                                altArray = line.Split(new Char[] { ',' });
                                                rowblock = dataSetSDX.Tables[18].NewRow();
                                                // Both alternate rows carry the same index in column
                                                // 23, so each alternate entry links to exactly two
                                                // rows in table 18.
                                                rowblock[23] = drXpdrRow[12];
                                                rowblock[1] = altArray[1];
                                                // If the second line names mode A, it still gets
                                                // marker 0. The marker follows the mode name, not
                                                // the line's position.
                                                if (mytools.GetXPDRInterrogationType(rowblock[1].ToString()) == 0)
                                                {
                                                    rowblock[0] = (short)0;  // This is mode A
                                                }
                                                else
                                                {
                                                    rowblock[0] = (short)1;  // This is mode C
                                                }
                                                rowblock[2] = double.TryParse(altArray[13], out d) ? d : 2;
                                                rowblock[3] = double.TryParse(altArray[14], out d) ? d : 8;
                                                rowblock[5] = double.TryParse(altArray[16], out d) ? d : 0.8;
                                                rowblock[6] = double.TryParse(altArray[17], out d) ? d : 0.8;
                                                rowblock[7] = double.TryParse(altArray[18], out d) ? d : 0.8;
                                                rowblock[9] = bool.TryParse(altArray[21], out t) ? t : false;
                                                rowblock[10] = bool.TryParse(altArray[22], out t) ? t : false;
                                                rowblock[12] = double.TryParse(altArray[23], out d) ? d : 0;
                                                rowblock[13] = double.TryParse(altArray[24], out d) ? d : 0;
                                                rowblock[15] = altArray[25];
                                                rowblock[19] = double.TryParse(altArray[26], out d) ? d : 0;
                                                rowblock[16] = altArray[27];
                                                rowblock[20] = double.TryParse(altArray[28], out d) ? d : 0;
                                                rowblock[17] = altArray[29];
                                                rowblock[21] = double.TryParse(altArray[30], out d) ? d : 0;
                                                dataSetSDX.Tables[18].Rows.Add(rowblock);
                                            }
                                            else
                                            {
                                                // For ordinary entries, columns 1 and 2 take fields
                                                // 2 and 3 as text.
                                                drXpdrRow[1] = dataArray[2];
                                                // The first character is dropped, as for the block
                                                // and table codes. An empty field throws, and the
                                                // load is reported as unreadable.
                                                drXpdrRow[2] = dataArray[3].Remove(0, 1);
                                                // Defaults for ordinary entries: 100 for column 3
                                                // (parsed as short), -20 for 4, false for 5 and 8,
                                                // 0.8 for 6, and 0 for 7, 9 and 10.
                                                drXpdrRow[3] = short.TryParse(dataArray[4], out tempshort) ? tempshort : 100;
                                                drXpdrRow[4] = double.TryParse(dataArray[5], out d) ? d : -20;
                                                drXpdrRow[5] = bool.TryParse(dataArray[6], out t) ? t : false;
                                                drXpdrRow[6] = double.TryParse(dataArray[7], out d) ? d : 0.8;
                                                drXpdrRow[7] = double.TryParse(dataArray[8], out d) ? d : 0;
                                                drXpdrRow[8] = bool.TryParse(dataArray[9], out t) ? t : false;
                                                drXpdrRow[9] = short.TryParse(dataArray[10], out tempshort) ? tempshort : 0;
                                                drXpdrRow[10] = short.TryParse(dataArray[11], out tempshort) ? tempshort : 0;
                                                // Column 11 is parsed as an int with default 1,
                                                // while columns 9 and 10 are parsed as short.
                                                drXpdrRow[11] = int.TryParse(dataArray[12], out tempint) ? tempint : 1;
                                                // Fields 13 to 19 fill columns 13 to 19 one for one.
                                                // The spacing defaults are 2, 8 and 2, and the level
                                                // defaults are 0.8.
                                                drXpdrRow[13] = double.TryParse(dataArray[13], out d) ? d : 2;
                                                drXpdrRow[14] = double.TryParse(dataArray[14], out d) ? d : 8;
                                                drXpdrRow[15] = double.TryParse(dataArray[15], out d) ? d : 2;
                                                drXpdrRow[16] = double.TryParse(dataArray[16], out d) ? d : 0.8;
                                                drXpdrRow[17] = double.TryParse(dataArray[17], out d) ? d : 0.8;
                                                drXpdrRow[18] = double.TryParse(dataArray[18], out d) ? d : 0.8;
                                                drXpdrRow[19] = double.TryParse(dataArray[19], out d) ? d : 0.8;
                                                // Fields 20 to 32 are optional together. A line that
                                                // stops part way keeps the columns assigned before
                                                // the missing field, and the rest keep the row
                                                // defaults.
                                                try
                                                {
                                                    // From field 21 on, fields go to columns 20, 21, 23
                                                    // and 24, then to the text and number pairs 26 and
                                                    // 30, 27 and 31, 28 and 32, 29 and 33.
                                                    drXpdrRow[37] = double.TryParse(dataArray[20], out d) ? d : 4.35;
                                                    drXpdrRow[20] = bool.TryParse(dataArray[21], out t) ? t : false;
                                                    drXpdrRow[21] = bool.TryParse(dataArray[22], out t) ? t : false;
                                                    drXpdrRow[23] = double.TryParse(dataArray[23], out d) ? d : 0;
                                                    drXpdrRow[24] = double.TryParse(dataArray[24], out d) ? d : 0;
                                                    drXpdrRow[26] = dataArray[25];
                                                    drXpdrRow[30] = double.TryParse(dataArray[26], out d) ? d : 0;
                                                    drXpdrRow[27] = dataArray[27];
                                                    drXpdrRow[31] = double.TryParse(dataArray[28], out d) ? d : 0;
                                                    drXpdrRow[28] = dataArray[29];
                                                    drXpdrRow[32] = double.TryParse(dataArray[30], out d) ? d : 0;
                                                    drXpdrRow[29] = dataArray[31];
                                                    drXpdrRow[33] = double.TryParse(dataArray[32], out d) ? d : 0;
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    // The same fallback as for alternate entries: the
                                                    // settings frequency is used when field 34 is
                                                    // missing or does not parse.
                                                    drXpdrRow[41] = double.TryParse(dataArray[34], out d) ? d : freqITable;
                                                }
                                                catch
                                                {
                                                    drXpdrRow[41] = freqITable;
                                                }
                                            }
                                            // Field 33 is read outside any try for both kinds of
                                            // entry. An entry line with fewer than 34 fields
                                            // throws, and the whole load is reported as
                                            // unreadable.
                                            drXpdrRow[40] = bool.TryParse(dataArray[33], out t) ? t : false;
                                            // The entry is appended after column 40 is set.
                                            // Entries keep their file order in table 13.
                                            dataSetSDX.Tables[13].Rows.Add(drXpdrRow);
                                            // The next line is either another entry, an empty
                                            // line, or the Measured Pulse title. For alternate
                                            // entries the two extra rows have already been
                                            // consumed.
                                            line = sr.ReadLine();
                                        }
                                        // If the loop ended on an empty line rather than the
                                        // title, these reads still assume a header and a values
                                        // line follow.
                                        line = sr.ReadLine(); // Data header
                                        line = sr.ReadLine(); // Data values
                                        // The measured line needs at least three fields, since
                                        // field 2 is indexed without a try.
                                        dataArray = line.Split(new Char[] { ',' });

                                        // The main row is edited only after the entries are read.
                                        // Columns 64 to 66 and the shared frequency, loss, mode
                                        // and health values come from the settings locals gathered
                                        // earlier.
                                        drXpdrRow = dataSetSDX.Tables[0].Rows[0];
                                        drXpdrRow.BeginEdit();

                                        // Column 43 gets fixed text, not the file's type title.
                                        drXpdrRow[43] = "Double Interrogation";
                                        drXpdrRow[47] = dataArray[0];
                                        drXpdrRow[49] = dataArray[1].ToUpper().Contains("Top".ToUpper());
                                        drXpdrRow[50] = double.TryParse(dataArray[2], out d) ? d : 400;
                                        try
                                        {
                                            drXpdrRow[57] = double.TryParse(dataArray[3], out d) ? d : 1;
                                        }
                                        catch
                                        {
                                        }

                                        // The settings locals are written only here, after the
                                        // entry loop. A throw inside the loop therefore leaves the
                                        // main row without them, while table 13 is already
                                        // rebuilt.
                                        drXpdrRow[64] = dblPRF;
                                        drXpdrRow[65] = dblpps;
                                        drXpdrRow[66] = dblpripri;
                                        // The settings frequency is written here as well as into
                                        // each entry's fallback, so the main row and the entries
                                        // agree when entries omit field 34.
                                        drXpdrRow[46] = freqITable;
                                        drXpdrRow[62] = cablelossITable;
                                        drXpdrRow[63] = attnlossITable;
                                        drXpdrRow[78] = modetypeITable;
                                        // Column 9 is the same column that mode definition field 3
                                        // fills in the single interrogation layout.
                                        drXpdrRow[9] = subLauncherGainEnable;
                                        drXpdrRow[79] = ddHealthAssessment;

                                        // This is the line after the measured values. It is null
                                        // at end of file, and otherwise it is tested for the
                                        // interference title.
                                        line = sr.ReadLine(); // blank line
                                        if (line != null)
                                        {
                                            if (line.ToUpper().Contains("Interference Pulse".ToUpper()))
                                            {
                                                // The flag is set on the main row before the edit
                                                // ends and drXpdrRow moves to table 16.
                                                drXpdrRow[70] = true;
                                                drXpdrRow.EndEdit();

                                                line = sr.ReadLine(); // Data header
                                                data = sr.ReadLine(); // Data values
                                                dataArray = data.Split(new Char[] { ',' });
                                                drXpdrRow = dataSetSDX.Tables[16].Rows[0]; // INTERFERENCE PULSE definitions

                                                drXpdrRow.BeginEdit();

                                                drXpdrRow[0] = short.TryParse(dataArray[0], out tempshort) ? tempshort : 100;
                                                drXpdrRow[1] = double.TryParse(dataArray[1], out d) ? d : -20;

                                                drXpdrRow[2] = double.TryParse(dataArray[2], out d) ? d : 2;
                                                drXpdrRow[4] = bool.TryParse(dataArray[3], out t) ? t : false;
                                                drXpdrRow[3] = double.TryParse(dataArray[4], out d) ? d : 8;
                                                drXpdrRow[5] = double.TryParse(dataArray[5], out d) ? d : 0.8;
                                                drXpdrRow[6] = double.TryParse(dataArray[6], out d) ? d : 0.8;
                                                drXpdrRow[7] = dataArray[7];
                                                drXpdrRow[8] = double.TryParse(dataArray[8], out d) ? d : 0;

                                                drXpdrRow.EndEdit();
                                            }
                                            else
                                            {
                                                drXpdrRow[70] = false;
                                                drXpdrRow.EndEdit();
                                            }
                                        }
                                        else
                                        {
                                            drXpdrRow[70] = false;
                                            drXpdrRow.EndEdit();
                                        }

                                        // The grid is refreshed only on the success path. A
                                        // rejected file leaves the grid showing its previous
                                        // state, even though tables may already have changed.
                                        PopulateDBLInterrGrid();
                                    }
                                    else
                                    {
                                        success = false;
                                        // No table is changed on this path. The settings locals
                                        // were filled, and they are simply dropped.
                                        errormsg = "Load XPDR DBL Interr/Intrf Pulse Test File - Invalid file (" + pathfilename + ").";
                                    }
                                }
                                else
                                {
                                    success = false;
                                    // The settings title was missing, so nothing beyond it was
                                    // read.
                                    errormsg = "Load XPDR DBL Interr/Intrf Pulse Test File - Invalid file (" + pathfilename + ").";
                                }
                            }
                            else if (line.ToUpper().Contains("Block Transmission".ToUpper()))
                            {
                                // The block settings are the single row of table 15, followed by a
                                // list of data rows in table 14.
                                line = sr.ReadLine(); // block definition
                                if (line.ToUpper().Contains("Block Definition".ToUpper()))
                                {
                                    line = sr.ReadLine(); // Data header
                                    data = sr.ReadLine(); // Data values
                                    dataArray = data.Split(new Char[] { ',' });
                                    // This needs table 15 to hold at least one row. Rows[0] on an
                                    // empty table throws into the catch.
                                    drXpdrRow = dataSetSDX.Tables[15].Rows[0];
                                    drXpdrRow.BeginEdit();
                                    // The eight settings are indexed without a try, so the
                                    // settings line needs at least eight fields. A shorter line
                                    // throws into the catch while the row is in edit.
                                    drXpdrRow[0] = double.TryParse(dataArray[0], out d) ? d : 100;
                                    drXpdrRow[1] = bool.TryParse(dataArray[1], out t) ? t : false;
                                    // Column 2 is true only when the text contains Continuous,
                                    // matched case-sensitively, unlike the title checks.
                                    drXpdrRow[2] = dataArray[2].Contains("Continuous");
                                    // Columns 3, 4 and 6 are parsed as short with default 1.
                                    // Example: "2.5" fails and stores 1.
                                    drXpdrRow[3] = short.TryParse(dataArray[3], out tempshort) ? tempshort : 1;
                                    drXpdrRow[4] = short.TryParse(dataArray[4], out tempshort) ? tempshort : 1;
                                    // Column 5 is the only setting in this row whose default is
                                    // true.
                                    drXpdrRow[5] = bool.TryParse(dataArray[5], out t) ? t : true;
                                    drXpdrRow[6] = short.TryParse(dataArray[6], out tempshort) ? tempshort : 1;
                                    drXpdrRow[7] = bool.TryParse(dataArray[7], out t) ? t : false;
                                    // The block settings are committed before the data title is
                                    // checked, so they stay in table 15 even if the file is
                                    // rejected at that title.
                                    drXpdrRow.EndEdit();

                                    // The data block table is cleared before the Block Data
                                    // Definition title is checked. A file rejected at that point
                                    // therefore leaves the table empty.
                                    dataSetSDX.Tables[14].Rows.Clear(); // Firstly delete all rows in datablock

                                    line = sr.ReadLine(); // blank line
                                    // Only a line containing Block Data Definition lets the data
                                    // rows be read.
                                    if (line.ToUpper().Contains("Block Data Definition".ToUpper()))
                                    {
                                        line = sr.ReadLine(); // Data header
                                        // The header is skipped, and the first data line goes into
                                        // line for the loop test.
                                        line = sr.ReadLine(); // Data values

                                        // The loop ends at an empty line or the Measured Pulse
                                        // title. A null at end of file makes ToUpper throw into
                                        // the catch.
                                        while (line != "" && line.ToUpper().Contains("Measured Pulse".ToUpper()) == false)
                                        {
                                            // Each data line needs at least eleven fields, since
                                            // field 10 is indexed without a try.
                                            dataArray = line.Split(new Char[] { ',' });
                                            rowblock = dataSetSDX.Tables[14].NewRow();
                                            // Row numbers are regenerated from 1 upward in file
                                            // order; field 0 of each line is ignored. For example,
                                            // three lines get "1", "2" and "3".
                                            x++;
                                            rowblock[0] = x.ToString();
                                            // Columns 1 and 2 take fields 1 and 2 as raw text.
                                            rowblock[1] = dataArray[1];
                                            rowblock[2] = dataArray[2];
                                            // The first character of the code field is dropped. An
                                            // empty field throws, and the load is reported as
                                            // unreadable.
                                            rowblock[3] = dataArray[3].Remove(0, 1);
                                            rowblock[4] = dataArray[4];
                                            rowblock[5] = dataArray[5];
                                            // Fields 6 and 7 go to columns 9 and 10, and field 8
                                            // goes to column 6. The file order does not match the
                                            // column order.
                                            rowblock[9] = dataArray[6];
                                            rowblock[10] = dataArray[7];
                                            rowblock[6] = dataArray[8];
                                            // Columns the file does not carry are filled with
                                            // fixed text, so every row has the same placeholder
                                            // values.
                                            rowblock[7] = "N/A";
                                            rowblock[8] = "N/A";
                                            rowblock[11] = "0";
                                            rowblock[12] = "0";
                                            rowblock[13] = "0";
                                            // Fields 9 and 10 go to columns 15 and 14, reversing
                                            // their order.
                                            rowblock[15] = dataArray[9];
                                            rowblock[14] = dataArray[10];
                                            // Every fixed value is stored as text, including
                                            // "False" and "0".
                                            rowblock[16] = "False";
                                            rowblock[17] = "0";
                                            dataSetSDX.Tables[14].Rows.Add(rowblock);
                                            // The next read is another data line, an empty line or
                                            // the Measured Pulse title.
                                            line = sr.ReadLine();
                                        }
                                        // These two reads take the measured header and the
                                        // measured values line.
                                        line = sr.ReadLine(); // Data header
                                        line = sr.ReadLine(); // Data values
                                        dataArray = line.Split(new Char[] { ',' });
                                        // The main row is fetched only after all block rows have
                                        // been added.
                                        drXpdrRow = dataSetSDX.Tables[0].Rows[0];
                                        drXpdrRow.BeginEdit();
                                        // Only three measured columns are read for block
                                        // transmission. Column 57 and the interference flag keep
                                        // earlier values.
                                        drXpdrRow[43] = "Block Transmission";
                                        drXpdrRow[47] = dataArray[0];
                                        drXpdrRow[49] = dataArray[1].ToUpper().Contains("Top".ToUpper());
                                        drXpdrRow[50] = double.TryParse(dataArray[2], out d) ? d : 400;
                                        drXpdrRow.EndEdit();

                                        // The grid is refreshed only after the main row edit has
                                        // ended.
                                        PopulateBlockTxGrid();
                                    }
                                    else
                                    {
                                        success = false;
                                        errormsg = "Load XPDR DBL Interr/Intrf Pulse Test File - Invalid file (" + pathfilename + ").";
                                    }
                                }
                                else
                                {
                                    success = false;
                                    // The Block Definition title was missing, so no table was
                                    // changed.
                                    errormsg = "Load XPDR DBL Interr/Intrf Pulse Test File - Invalid file (" + pathfilename + ").";
                                }
                            }
                            else if (line.ToUpper().Contains("Interrogation Table".ToUpper()))
                            {
                                // This layout reads a settings line, then the table rows, then the
                                // measured section, and then an optional interference section.
                                line = sr.ReadLine(); // interrogation table settings
                                // The next line must be the Interrogation Table Settings title. If
                                // it is not, the file is rejected before any table is changed.
                                if (line.ToUpper().Contains("Interrogation Table Settings".ToUpper()))
                                {
                                    // The header is skipped. The values line is read into line,
                                    // not data.
                                    line = sr.ReadLine(); // Data header

                                    line = sr.ReadLine(); // Data values
                                    // The field order differs from the double interrogation
                                    // settings line. Frequency and the two losses are fields 0 to
                                    // 2 here but fields 3 to 5 there, and fields 3 to 5 here are
                                    // the enable flag, base PRF and spacing. Fields 6 to 8 hold
                                    // the same three values in both layouts.
                                    dataArray = line.Split(new Char[] { ',' });
                                    try
                                    {
                                        freqITable = double.TryParse(dataArray[0], out d) ? d : 1030;
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        cablelossITable = double.TryParse(dataArray[1], out d) ? d : 0;
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        attnlossITable = double.TryParse(dataArray[2], out d) ? d : 0;
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // This one flag fills main row column 71 and column 42 of
                                        // every table row.
                                        enableITable = bool.TryParse(dataArray[3], out t) ? t : false;
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // The default when the field does not parse is 20. If the
                                        // field is missing, the initial value 0 stays.
                                        basePRFITable = short.TryParse(dataArray[4], out tempshort) ? tempshort : (short)20;
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // The same applies here: the default is 4 when the field
                                        // does not parse, and the initial 0 stays when it is
                                        // missing.
                                        spacingITable = double.TryParse(dataArray[5], out d) ? d : 4;
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // Field 6 is kept as raw text, as in the double
                                        // interrogation layout.
                                        modetypeITable = dataArray[6];
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        subLauncherGainEnable = bool.TryParse(dataArray[7], out t) ? t : false;
                                        ddHealthAssessment = short.TryParse(dataArray[8], out tempshort) ? tempshort : (short)0;
                                    }
                                    catch
                                    {
                                    }

                                    line = sr.ReadLine(); // blank line
                                    // The next line must be the Definition title. If it is not,
                                    // the settings are dropped and table 17 keeps its earlier
                                    // rows.
                                    if (line.ToUpper().Contains("Interrogation Table Definition".ToUpper()))
                                    {
                                        // The interrogation table is rebuilt from scratch on every
                                        // load of this layout.
                                        dataSetSDX.Tables[17].Rows.Clear(); // Firstly delete all rows in interrogation table

                                        line = sr.ReadLine(); // Data header
                                        // The header is skipped, and the first table row goes into
                                        // line for the loop test.
                                        line = sr.ReadLine(); // Data values

                                        // These three are passed by reference to GetEnhancedInfo.
                                        // They are reset once here, not per row, so a row that
                                        // needs no update does not reset them.
                                        itable_altmoded = false;
                                        itable_altmodex = 0;
                                        itable_altmodei = 0;

                                        // The loop ends at an empty line or the Measured Pulse
                                        // title. A null at end of file makes ToUpper throw into
                                        // the catch.
                                        while (line != "" && line.ToUpper().Contains("Measured Pulse".ToUpper()) == false)
                                        {
                                            // Each table row needs at least 29 fields, since field
                                            // 28 is indexed without a try.
                                            dataArray = line.Split(new Char[] { ',' });
                                            rowblock = dataSetSDX.Tables[17].NewRow();
                                            // Column 0 takes the row number from field 0, with
                                            // default 1. Unlike block data, the numbers are not
                                            // regenerated, so duplicates and gaps in the file are
                                            // kept.
                                            rowblock[0] = short.TryParse(dataArray[0], out tempshort) ? tempshort : 1;
                                            // Columns 1 and 2 take fields 1 and 2 as raw text.
                                            // Column 1 is also the input to GetSDXTxBlockMode
                                            // below.
                                            rowblock[1] = dataArray[1];
                                            rowblock[2] = dataArray[2];
                                            // The first character of the code field is dropped
                                            // before it is stored. An empty field throws, and the
                                            // load is reported as unreadable.
                                            rowblock[3] = dataArray[3].Remove(0, 1);
                                            // Column 4 is not read from the file. The columns jump
                                            // from 3 to 5.
                                            rowblock[5] = int.TryParse(dataArray[4], out tempint) ? tempint : 1;
                                            // Column 6 defaults to true and column 7 to false.
                                            rowblock[6] = bool.TryParse(dataArray[5], out t) ? t : true;
                                            rowblock[7] = bool.TryParse(dataArray[6], out t) ? t : false;
                                            // Field 7 goes to column 9 and field 8 to column 8.
                                            // The order is swapped relative to the file.
                                            rowblock[9] = short.TryParse(dataArray[7], out tempshort) ? tempshort : 100;

                                            rowblock[8] = double.TryParse(dataArray[8], out d) ? d : -20;

                                            // The spacing columns 10 to 13 default to 2, 8, 2 and
                                            // 4.35.
                                            rowblock[10] = double.TryParse(dataArray[9], out d) ? d : 2;
                                            rowblock[11] = double.TryParse(dataArray[10], out d) ? d : 8;
                                            rowblock[12] = double.TryParse(dataArray[11], out d) ? d : 2;
                                            rowblock[13] = double.TryParse(dataArray[12], out d) ? d : 4.35;

                                            // The level columns 14 to 17 all default to 0.8.
                                            rowblock[14] = double.TryParse(dataArray[13], out d) ? d : 0.8;
                                            rowblock[15] = double.TryParse(dataArray[14], out d) ? d : 0.8;
                                            rowblock[16] = double.TryParse(dataArray[15], out d) ? d : 0.8;
                                            rowblock[17] = double.TryParse(dataArray[16], out d) ? d : 0.8;

                                            // Columns 18 and 19 are booleans and 21 and 22 are
                                            // numbers. Column 20 is not written and keeps its
                                            // NewRow default.
                                            rowblock[18] = bool.TryParse(dataArray[17], out t) ? t : false;
                                            rowblock[19] = bool.TryParse(dataArray[18], out t) ? t : false;
                                            rowblock[21] = double.TryParse(dataArray[19], out d) ? d : 0;
                                            rowblock[22] = double.TryParse(dataArray[20], out d) ? d : 0;

                                            // The pairs go text to 24, 25, 26 and 27 and numbers
                                            // to 28, 29, 30 and 31. For example field 21 goes to
                                            // 24, field 22 to 28, field 23 to 25 and field 24 to
                                            // 29.
                                            rowblock[24] = dataArray[21];
                                            rowblock[28] = double.TryParse(dataArray[22], out d) ? d : 0;
                                            rowblock[25] = dataArray[23];
                                            rowblock[29] = double.TryParse(dataArray[24], out d) ? d : 0;
                                            rowblock[26] = dataArray[25];
                                            rowblock[30] = double.TryParse(dataArray[26], out d) ? d : 0;
                                            rowblock[27] = dataArray[27];
                                            rowblock[31] = double.TryParse(dataArray[28], out d) ? d : 0;

                                            // Enhanced information is derived from the stored code
                                            // only for rows whose block mode is 0. Other rows keep
                                            // the DataRow defaults in columns 37 to 39.
                                            if (mytools.GetSDXTxBlockMode(rowblock[1].ToString()) == 0)
                                            {
                                                // The locals passed in still hold the previous
                                                // qualifying row's results. Whatever the call leaves
                                                // in them is what this row stores in columns 37 to
                                                // 39.
                                                mytools.GetEnhancedInfo(rowblock[3].ToString(), ref itable_altmoded, ref itable_altmodex, ref itable_altmodei);
                                                rowblock[37] = itable_altmoded;
                                                rowblock[38] = itable_altmodex;
                                                rowblock[39] = itable_altmodei;
                                            }
                                            // The table-wide enable setting is copied into every
                                            // row, so a row cannot keep its own value from the
                                            // file.
                                            rowblock[42] = enableITable;

                                            // Rows are appended in file order.
                                            dataSetSDX.Tables[17].Rows.Add(rowblock);
                                            line = sr.ReadLine();
                                        }
                                        // These two reads take the measured header and the
                                        // measured values line.
                                        line = sr.ReadLine(); // Data header
                                        line = sr.ReadLine(); // Data values
                                        dataArray = line.Split(new Char[] { ',' });

                                        // The main row is fetched only after all table rows have
                                        // been added, because GetITablePRF below runs after them.
                                        drXpdrRow = dataSetSDX.Tables[0].Rows[0];
                                        drXpdrRow.BeginEdit();

                                        // Column 43 gets fixed text, not the file's type title.
                                        drXpdrRow[43] = "Interrogation Table";
                                        drXpdrRow[47] = dataArray[0];
                                        drXpdrRow[49] = dataArray[1].ToUpper().Contains("Top".ToUpper());
                                        drXpdrRow[50] = double.TryParse(dataArray[2], out d) ? d : 400;
                                        try
                                        {
                                            drXpdrRow[57] = double.TryParse(dataArray[3], out d) ? d : 1;
                                        }
                                        catch
                                        {
                                        }
                                        // The losses and frequency come from the settings locals,
                                        // so a missing settings field leaves the initial 1030 or
                                        // 0.
                                        drXpdrRow[46] = freqITable;
                                        drXpdrRow[62] = cablelossITable;
                                        drXpdrRow[63] = attnlossITable;

                                        // Columns 71 to 73 take the enable flag, base PRF and
                                        // spacing read from the settings line.
                                        drXpdrRow[71] = enableITable;
                                        drXpdrRow[72] = basePRFITable;
                                        drXpdrRow[73] = spacingITable;

                                        drXpdrRow[9] = subLauncherGainEnable;
                                        drXpdrRow[79] = ddHealthAssessment;

                                        // The PRF in column 0 is computed by GetITablePRF rather
                                        // than read from the file. It is called only after the
                                        // table rows and the base PRF and spacing settings above
                                        // are in place.
                                        drXpdrRow[0] = GetITablePRF();

                                        // This is the line after the measured values. It is null
                                        // at end of file, and otherwise it is tested for the
                                        // interference title.
                                        line = sr.ReadLine(); // blank line
                                        if (line != null)
                                        {
                                            if (line.ToUpper().Contains("Interference Pulse".ToUpper()))
                                            {
                                                drXpdrRow[70] = true;
                                                drXpdrRow.EndEdit();

                                                line = sr.ReadLine(); // Data header
                                                data = sr.ReadLine(); // Data values
                                                dataArray = data.Split(new Char[] { ',' });
                                                drXpdrRow = dataSetSDX.Tables[16].Rows[0]; // INTERFERENCE PULSE definitions

                                                drXpdrRow.BeginEdit();

                                                drXpdrRow[0] = short.TryParse(dataArray[0], out tempshort) ? tempshort : 100;
                                                drXpdrRow[1] = double.TryParse(dataArray[1], out d) ? d : -20;

                                                drXpdrRow[2] = double.TryParse(dataArray[2], out d) ? d : 2;
                                                drXpdrRow[4] = bool.TryParse(dataArray[3], out t) ? t : false;
                                                drXpdrRow[3] = double.TryParse(dataArray[4], out d) ? d : 8;
                                                drXpdrRow[5] = double.TryParse(dataArray[5], out d) ? d : 0.8;
                                                drXpdrRow[6] = double.TryParse(dataArray[6], out d) ? d : 0.8;
                                                drXpdrRow[7] = dataArray[7];
                                                drXpdrRow[8] = double.TryParse(dataArray[8], out d) ? d : 0;

                                                drXpdrRow.EndEdit();
                                            }
                                            else
                                            {
                                                // If there is no interference title, column 70 is
                                                // cleared so a flag from a previous load does not
                                                // remain.
                                                drXpdrRow[70] = false;
                                                drXpdrRow.EndEdit();
                                            }
                                        }
                                        else
                                        {
                                            drXpdrRow[70] = false;
                                            drXpdrRow.EndEdit();
                                        }

                                        // The grid is refreshed only after column 70 is decided
                                        // and every edit has ended.
                                        PopulateInterrTableGrid();
                                    }
                                    else
                                    {
                                        success = false;
                                        // Table 17 was not cleared on this path, so it keeps its
                                        // earlier rows.
                                        errormsg = "Load XPDR Interrogation Table Test File - Invalid file (" + pathfilename + ").";
                                    }
                                }
                                else
                                {
                                    success = false;
                                    errormsg = "Load XPDR Interrogation Table Test File - Invalid file (" + pathfilename + ").";
                                }
                            }
                            else if (line.ToUpper().Contains("Interrogation with CW".ToUpper()))
                            {
                                // The CW layout starts like the single interrogation one: a Mode
                                // Definition title, a header, and a values line with the same
                                // thirteen fields.
                                line = sr.ReadLine();   // Mode Definition
                                if (line.ToUpper().Contains("Mode Definition".ToUpper()))
                                {

                                    line = sr.ReadLine(); // Data header
                                    data = sr.ReadLine(); // Data values
                                    // This read is the title after the values. It is tested below
                                    // for the alternate title or the Pulse Spacing title.
                                    line = sr.ReadLine(); // Blank line

                                    drXpdrRow = dataSetSDX.Tables[0].Rows[0];
                                    drXpdrRow.BeginEdit();

                                    // Column 43 gets fixed text, not the file's type title.
                                    drXpdrRow[43] = "Interrogation with CW";

                                    dataArray = data.Split(new Char[] { ',' });
                                    try
                                    {
                                        drXpdrRow[21] = dataArray[0];
                                        drXpdrRow[0] = double.TryParse(dataArray[1], out d) ? d : 100;
                                        drXpdrRow[1] = double.TryParse(dataArray[2], out d) ? d : -20;
                                        drXpdrRow[9] = bool.TryParse(dataArray[3], out t) ? t : false;
                                        drXpdrRow[10] = bool.TryParse(dataArray[4], out t) ? t : false;
                                        drXpdrRow[39] = bool.TryParse(dataArray[5], out t) ? t : false;
                                        drXpdrRow[40] = double.TryParse(dataArray[6], out d) ? d : 0.8;
                                        drXpdrRow[12] = double.TryParse(dataArray[7], out d) ? d : 0;
                                        drXpdrRow[13] = double.TryParse(dataArray[8], out d) ? d : 0;
                                        drXpdrRow[46] = double.TryParse(dataArray[9], out d) ? d : 1030;
                                        drXpdrRow[62] = double.TryParse(dataArray[10], out d) ? d : 0;
                                        drXpdrRow[63] = double.TryParse(dataArray[11], out d) ? d : 0;
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        drXpdrRow[79] = short.TryParse(dataArray[12], out tempshort) ? tempshort : 100;
                                    }
                                    catch
                                    {
                                    }

                                    // The type is derived from column 21 as in the single branch,
                                    // so a missing field 0 leaves the earlier mode name in charge.
                                    intertype = mytools.GetXPDRInterrogationType(drXpdrRow[21].ToString());

                                    switch (intertype)
                                    {
                                        case 11: //alt module A-C interrogation
                                            // At this point line holds the title read after the
                                            // mode definition values.
                                            if (line.ToUpper().Contains("Alternate Mode A/Mode C Definition".ToUpper()))
                                            {
                                                // The alternate table is rebuilt from scratch, as in
                                                // the single branch.
                                                dataSetSDX.Tables[18].Rows.Clear(); // Firstly delete all rows in alt modes

                                                line = sr.ReadLine(); // Data header
                                                line = sr.ReadLine(); // Data values

                                                // The loop ends at an empty line or the Measured
                                                // Pulse title. A null at end of file throws into the
                                                // catch.
                                                while (line != "" && line.ToUpper().Contains("Measured Pulse".ToUpper()) == false)
                                                {
                                                    dataArray = line.Split(new Char[] { ',' });
                                                    rowblock = dataSetSDX.Tables[18].NewRow();
                                                    rowblock[1] = dataArray[0];
                                                    if (mytools.GetXPDRInterrogationType(rowblock[1].ToString()) == 0)
                                                    {
                                                        rowblock[0] = (short)0;  // This is mode A
                                                    }
                                                    else
                                                    {
                                                        rowblock[0] = (short)1;  // This is mode C
                                                    }
                                                    rowblock[2] = double.TryParse(dataArray[1], out d) ? d : 2;
                                                    rowblock[3] = double.TryParse(dataArray[2], out d) ? d : 8;
                                                    rowblock[5] = double.TryParse(dataArray[3], out d) ? d : 0.8;
                                                    rowblock[6] = double.TryParse(dataArray[4], out d) ? d : 0.8;
                                                    rowblock[7] = double.TryParse(dataArray[5], out d) ? d : 0.8;

                                                    rowblock[9] = bool.TryParse(dataArray[6], out t) ? t : false;
                                                    rowblock[10] = bool.TryParse(dataArray[7], out t) ? t : false;

                                                    rowblock[12] = double.TryParse(dataArray[8], out d) ? d : 0;
                                                    rowblock[13] = double.TryParse(dataArray[9], out d) ? d : 0;

                                                    rowblock[15] = dataArray[10];
                                                    rowblock[19] = double.TryParse(dataArray[11], out d) ? d : 0;
                                                    rowblock[16] = dataArray[12];
                                                    rowblock[20] = double.TryParse(dataArray[13], out d) ? d : 0;
                                                    rowblock[17] = dataArray[14];
                                                    rowblock[21] = double.TryParse(dataArray[15], out d) ? d : 0;

                                                    dataSetSDX.Tables[18].Rows.Add(rowblock);
                                                    line = sr.ReadLine();
                                                }
                                                // These two reads take the measured header and the
                                                // measured values line.
                                                line = sr.ReadLine(); // Data header
                                                data = sr.ReadLine(); // Data values

                                                // Only three measured fields are read here, so
                                                // column 57 keeps its earlier value for CW type 11.
                                                // Nothing in the file after the measured values is
                                                // read.
                                                dataArray = data.Split(new Char[] { ',' });
                                                drXpdrRow[47] = dataArray[0];
                                                drXpdrRow[49] = dataArray[1].ToUpper().Contains("Top".ToUpper());
                                                drXpdrRow[50] = double.TryParse(dataArray[2], out d) ? d : 400;

                                                // For type 11 in CW mode, column 70 is cleared
                                                // on this path, as for the other CW types.
                                                drXpdrRow[70] = false;
                                                drXpdrRow.EndEdit();
                                            }
                                            else
                                            {
                                                success = false;
                                                errormsg = "Load XPDR SDX Test File - Invalid file (" + pathfilename + ").";
                                            }
                                            break;
                                        case 0:
                                        case 1:
                                        case 2:
                                        case 3:
                                        case 4:
                                        case 5:
                                        case 6:
                                            // The pulse-defined modes follow the same title checks
                                            // and section order as in the single branch.
                                            if (line.ToUpper().Contains("Pulse Spacing".ToUpper()))
                                            {
                                                line = sr.ReadLine(); // Data header
                                                data = sr.ReadLine(); // Data values
                                                line = sr.ReadLine(); // Blank line
                                                // If the Pulse Width title is missing, the spacing
                                                // values are dropped and the fixed reads below
                                                // continue anyway.
                                                if (line != "" && line.ToUpper().Contains("Pulse Width".ToUpper()))
                                                {
                                                    dataArray = data.Split(new Char[] { ',' });
                                                    switch (mytools.GetXPDRInterrogationType(drXpdrRow[21].ToString()))
                                                    {
                                                        case 0: //XPDR mode A
                                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                                            break;
                                                        case 2: //XPDR mode A/SPI
                                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                                            drXpdrRow[4] = double.TryParse(dataArray[2], out d) ? d : 2;
                                                            break;
                                                        case 4: //XPDR mode B/SPI
                                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                                            drXpdrRow[4] = double.TryParse(dataArray[2], out d) ? d : 2;
                                                            break;
                                                        case 1: //XPDR mode C
                                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                                            break;
                                                        case 3: //XPDR mode C/SPI
                                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                                            drXpdrRow[4] = double.TryParse(dataArray[2], out d) ? d : 2;
                                                            break;
                                                        case 5: //XPDR S mode
                                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                                            drXpdrRow[4] = double.TryParse(dataArray[2], out d) ? d : 2;
                                                            break;
                                                        case 6: //IFF
                                                            try
                                                            {
                                                                drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                                                drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 3.5;
                                                                drXpdrRow[4] = double.TryParse(dataArray[2], out d) ? d : 4.75;
                                                                drXpdrRow[59] = double.TryParse(dataArray[3], out d) ? d : 4.35;
                                                            }
                                                            catch
                                                            {
                                                            }
                                                            break;
                                                    }
                                                }
                                                line = sr.ReadLine(); // Data header
                                                data = sr.ReadLine(); // Data values
                                                line = sr.ReadLine(); //blank line
                                                // As in the single branch, the values applied below
                                                // come from the section titled Pulse Width.
                                                if (line != "" && line.ToUpper().Contains("Pulse Level".ToUpper()))
                                                {
                                                    dataArray = data.Split(new Char[] { ',' });
                                                    switch (mytools.GetXPDRInterrogationType(drXpdrRow[21].ToString()))
                                                    {
                                                        case 0: //XPDR mode A
                                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                                            break;
                                                        case 2: //XPDR mode A/SPI
                                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                                            drXpdrRow[8] = double.TryParse(dataArray[3], out d) ? d : 0.8;
                                                            break;
                                                        case 4: //XPDR mode B/SPI
                                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                                            drXpdrRow[8] = double.TryParse(dataArray[3], out d) ? d : 1.6;
                                                            break;
                                                        case 1: //XPDR mode C
                                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                                            break;
                                                        case 3: //XPDR mode C/SPI
                                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                                            drXpdrRow[8] = double.TryParse(dataArray[3], out d) ? d : 0.8;
                                                            break;
                                                        case 5: //XPDR S mode
                                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                                            drXpdrRow[8] = double.TryParse(dataArray[3], out d) ? d : 1.6;
                                                            break;
                                                        case 6: //IFF
                                                            try
                                                            {
                                                                drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                                                drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                                                drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.5;
                                                                drXpdrRow[8] = double.TryParse(dataArray[3], out d) ? d : 0.8;
                                                            }
                                                            catch
                                                            {
                                                            }
                                                            break;
                                                    }
                                                }

                                                // The unchecked read takes the Pulse Level section's
                                                // header, and data gets its values line. A null data
                                                // passes the empty test and throws at Split.
                                                line = sr.ReadLine(); // blank line
                                                data = sr.ReadLine(); // Data values
                                                if (data != "")
                                                {
                                                    dataArray = data.Split(new Char[] { ',' });
                                                    switch (mytools.GetXPDRInterrogationType(drXpdrRow[21].ToString()))
                                                    {
                                                        case 0: //XPDR mode A
                                                            drXpdrRow[26] = dataArray[0];
                                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                                            drXpdrRow[27] = dataArray[2];
                                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                                            drXpdrRow[28] = dataArray[4];
                                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0.8;
                                                            break;
                                                        case 2: //XPDR mode A/SPI
                                                            drXpdrRow[26] = dataArray[0];
                                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                                            drXpdrRow[27] = dataArray[2];
                                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                                            drXpdrRow[28] = dataArray[4];
                                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                                            drXpdrRow[29] = dataArray[6];
                                                            drXpdrRow[33] = double.TryParse(dataArray[7], out d) ? d : 0;
                                                            break;
                                                        case 4: //XPDR mode B/SPI
                                                            drXpdrRow[26] = dataArray[0];
                                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                                            drXpdrRow[27] = dataArray[2];
                                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                                            drXpdrRow[28] = dataArray[4];
                                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                                            drXpdrRow[29] = dataArray[6];
                                                            drXpdrRow[33] = double.TryParse(dataArray[7], out d) ? d : 0;
                                                            break;
                                                        case 1: //XPDR mode C
                                                            drXpdrRow[26] = dataArray[0];
                                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                                            drXpdrRow[27] = dataArray[2];
                                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                                            drXpdrRow[28] = dataArray[4];
                                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                                            break;
                                                        case 3: //XPDR mode C/SPI
                                                            drXpdrRow[26] = dataArray[0];
                                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                                            drXpdrRow[27] = dataArray[2];
                                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                                            drXpdrRow[28] = dataArray[4];
                                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                                            drXpdrRow[29] = dataArray[6];
                                                            drXpdrRow[33] = double.TryParse(dataArray[7], out d) ? d : 0;
                                                            break;
                                                        case 5: //XPDR S mode
                                                            drXpdrRow[26] = dataArray[0];
                                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                                            drXpdrRow[27] = dataArray[2];
                                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                                            drXpdrRow[28] = dataArray[4];
                                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                                            drXpdrRow[29] = dataArray[6];
                                                            drXpdrRow[33] = double.TryParse(dataArray[7], out d) ? d : 0;
                                                            break;
                                                        case 6: //IFF
                                                            try
                                                            {
                                                                drXpdrRow[26] = dataArray[0];
                                                                drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                                                drXpdrRow[27] = dataArray[2];
                                                                drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                                                drXpdrRow[28] = dataArray[4];
                                                                drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                                            }
                                                            catch
                                                            {
                                                            }

                                                            // As in the single interrogation branch, IFF reads
                                                            // three extra lines after the measured values.
                                                            line = sr.ReadLine(); //blank line
                                                            line = sr.ReadLine(); // Data header
                                                            data = sr.ReadLine(); // Data values
                                                            dataArray = data.Split(new Char[] { ',' });
                                                            drXpdrRow[25] = dataArray[0];

                                                            drXpdrRow[23] = dataArray[1];
                                                            drXpdrRow[58] = dataArray[2].Remove(0, 1);
                                                            drXpdrRow[24] = double.TryParse(dataArray[3], out d) ? d : 1;
                                                            drXpdrRow[37] = bool.TryParse(dataArray[4], out t) ? t : false;
                                                            drXpdrRow[17] = short.TryParse(dataArray[5], out tempshort) ? tempshort : 0;
                                                            drXpdrRow[38] = short.TryParse(dataArray[6], out tempshort) ? tempshort : 0;
                                                            break;
                                                    }
                                                }

                                                // This read is the Measured Pulse title, which is
                                                // not checked. The next two reads are its header and
                                                // its values line.
                                                line = sr.ReadLine(); // blank line
                                                line = sr.ReadLine(); // Data header
                                                data = sr.ReadLine(); // Data values
                                                dataArray = data.Split(new Char[] { ',' });
                                                drXpdrRow[47] = dataArray[0];
                                                drXpdrRow[49] = dataArray[1].ToUpper().Contains("Top".ToUpper());
                                                drXpdrRow[50] = double.TryParse(dataArray[2], out d) ? d : 400;
                                                try
                                                {
                                                    drXpdrRow[57] = double.TryParse(dataArray[3], out d) ? d : 1;
                                                }
                                                catch
                                                {
                                                }

                                                // The CW test never carries an interference pulse,
                                                // so the flag is cleared unconditionally.
                                                drXpdrRow[70] = false;
                                                drXpdrRow.EndEdit();
                                            }
                                            else
                                            {   // (line.ToUpper().Contains("Pulse Spacing".ToUpper()) == false
                                                success = false;
                                                errormsg = "Load XPDR SDX Test File - Invalid file (" + pathfilename + ").";
                                            }
                                            break;
                                        case 7:
                                        case 9: //extended squit
                                        case 10: //1090 enhanced
                                        default: //ext
                                            // These two reads take the measured header and the
                                            // measured values line.
                                            line = sr.ReadLine(); // Data header
                                            data = sr.ReadLine(); // Data values
                                            dataArray = data.Split(new Char[] { ',' });
                                            drXpdrRow[47] = dataArray[0];
                                            drXpdrRow[49] = dataArray[1].ToUpper().Contains("Top".ToUpper());
                                            drXpdrRow[50] = double.TryParse(dataArray[2], out d) ? d : 400;
                                            try
                                            {
                                                drXpdrRow[57] = double.TryParse(dataArray[3], out d) ? d : 1;
                                            }
                                            catch
                                            {
                                            }

                                            // No line after the measured values is read, so any
                                            // further lines in a CW file are ignored.
                                            drXpdrRow[70] = false;
                                            drXpdrRow.EndEdit();
                                            break;
                                    }

                                }
                                else
                                {
                                    // The mode definition title was missing, so no table was
                                    // changed.
                                    success = false;
                                    errormsg = "Load XPDR SDX Test File - Invalid file (" + pathfilename + ").";
                                }
                            }
                        }
                        else if (line.ToUpper().Contains("Mode Definition".ToUpper()))
                        {
                            // In the oldest layout the Mode Definition title comes right after the
                            // product header, with no type title. The file is always loaded as
                            // single interrogation.
                            line = sr.ReadLine(); // Data header
                            data = sr.ReadLine(); // Data values

                            // The main row stays in edit until the single EndEdit at the end of
                            // this layout.
                            drXpdrRow = dataSetSDX.Tables[0].Rows[0];
                            drXpdrRow.BeginEdit();

                            // Column 43 gets fixed text.
                            drXpdrRow[43] = "Single Interrogation";

                            dataArray = data.Split(new Char[] { ',' });
                            try
                            {
                                // Only fields 0 to 8 are read, so columns 46, 62, 63 and 79 keep
                                // their earlier values.
                                drXpdrRow[21] = dataArray[0];
                                drXpdrRow[0] = double.TryParse(dataArray[1], out d) ? d : 100;
                                drXpdrRow[1] = double.TryParse(dataArray[2], out d) ? d : -20;
                                drXpdrRow[9] = bool.TryParse(dataArray[3], out t) ? t : false;
                                drXpdrRow[10] = bool.TryParse(dataArray[4], out t) ? t : false;
                                drXpdrRow[39] = bool.TryParse(dataArray[5], out t) ? t : false;
                                drXpdrRow[40] = double.TryParse(dataArray[6], out d) ? d : 0.8;
                                drXpdrRow[12] = double.TryParse(dataArray[7], out d) ? d : 0;
                                drXpdrRow[13] = double.TryParse(dataArray[8], out d) ? d : 0;
                            }
                            catch
                            {
                            }

                            // This line is the Pulse Spacing title, not a blank. A file without it
                            // is rejected, with the main row's edit left open.
                            line = sr.ReadLine(); // Blank line
                            if (line.ToUpper().Contains("Pulse Spacing".ToUpper()))
                            {
                                // The header is skipped, and the spacing values wait in data until
                                // the Pulse Width title is confirmed.
                                line = sr.ReadLine(); // Data header
                                data = sr.ReadLine(); // Data values
                                line = sr.ReadLine(); // Blank line
                                // The spacing switch below applies the same defaults as in the
                                // newer layout.
                                if (line != "" && line.ToUpper().Contains("Pulse Width".ToUpper()))
                                {
                                    dataArray = data.Split(new Char[] { ',' });
                                    switch (mytools.GetXPDRInterrogationType(drXpdrRow[21].ToString()))
                                    {
                                        case 0: //XPDR mode A
                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                            break;
                                        case 2: //XPDR mode A/SPI
                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                            drXpdrRow[4] = double.TryParse(dataArray[2], out d) ? d : 2;
                                            break;
                                        case 4: //XPDR mode B/SPI
                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                            drXpdrRow[4] = double.TryParse(dataArray[2], out d) ? d : 2;
                                            break;
                                        case 1: //XPDR mode C
                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                            break;
                                        case 3: //XPDR mode C/SPI
                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                            drXpdrRow[4] = double.TryParse(dataArray[2], out d) ? d : 2;
                                            break;
                                        case 5: //XPDR S mode
                                            drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                            drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 21;
                                            drXpdrRow[4] = double.TryParse(dataArray[2], out d) ? d : 2;
                                            break;
                                        case 6: //IFF
                                            try
                                            {
                                                drXpdrRow[2] = double.TryParse(dataArray[0], out d) ? d : 2;
                                                drXpdrRow[3] = double.TryParse(dataArray[1], out d) ? d : 3.5;
                                                drXpdrRow[4] = double.TryParse(dataArray[2], out d) ? d : 4.75;
                                                drXpdrRow[59] = double.TryParse(dataArray[3], out d) ? d : 4.35;
                                            }
                                            catch
                                            {
                                            }
                                            break;
                                    }
                                }
                                // These reads take the Pulse Width header and values, then the
                                // next title.
                                line = sr.ReadLine(); // Data header
                                data = sr.ReadLine(); // Data values
                                line = sr.ReadLine(); //blank line
                                // As in the newer layout, the values applied below come from the
                                // section titled Pulse Width.
                                if (line != "" && line.ToUpper().Contains("Pulse Level".ToUpper()))
                                {
                                    dataArray = data.Split(new Char[] { ',' });
                                    switch (mytools.GetXPDRInterrogationType(drXpdrRow[21].ToString()))
                                    {
                                        case 0: //XPDR mode A
                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                            break;
                                        case 2: //XPDR mode A/SPI
                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                            drXpdrRow[8] = double.TryParse(dataArray[3], out d) ? d : 0.8;
                                            break;
                                        case 4: //XPDR mode B/SPI
                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                            drXpdrRow[8] = double.TryParse(dataArray[3], out d) ? d : 1.6;
                                            break;
                                        case 1: //XPDR mode C
                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                            break;
                                        case 3: //XPDR mode C/SPI
                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                            drXpdrRow[8] = double.TryParse(dataArray[3], out d) ? d : 0.8;
                                            break;
                                        case 5: //XPDR S mode
                                            drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                            drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                            drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.8;
                                            drXpdrRow[8] = double.TryParse(dataArray[3], out d) ? d : 1.6;
                                            break;
                                        case 6: //IFF
                                            try
                                            {
                                                drXpdrRow[5] = double.TryParse(dataArray[0], out d) ? d : 0.8;
                                                drXpdrRow[6] = double.TryParse(dataArray[1], out d) ? d : 0.8;
                                                drXpdrRow[7] = double.TryParse(dataArray[2], out d) ? d : 0.5;
                                                drXpdrRow[8] = double.TryParse(dataArray[3], out d) ? d : 0.8;
                                            }
                                            catch
                                            {
                                            }
                                            break;
                                    }
                                }

                                // In this layout there is no measured pulse section and no
                                // interference section after the pairs, so columns 47 to 50, 57
                                // and 70 keep earlier values.
                                line = sr.ReadLine(); // blank line
                                // The unchecked read takes the Pulse Level section's header, and
                                // data gets its values line.
                                data = sr.ReadLine(); // Data values
                                if (data != "")
                                {
                                    // A null data passes the empty test above and throws here into
                                    // the catch.
                                    dataArray = data.Split(new Char[] { ',' });
                                    switch (mytools.GetXPDRInterrogationType(drXpdrRow[21].ToString()))
                                    {
                                        case 0: //XPDR mode A
                                            drXpdrRow[26] = dataArray[0];
                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                            drXpdrRow[27] = dataArray[2];
                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                            drXpdrRow[28] = dataArray[4];
                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0.8;
                                            break;
                                        case 2: //XPDR mode A/SPI
                                            drXpdrRow[26] = dataArray[0];
                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                            drXpdrRow[27] = dataArray[2];
                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                            drXpdrRow[28] = dataArray[4];
                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                            drXpdrRow[29] = dataArray[6];
                                            drXpdrRow[33] = double.TryParse(dataArray[7], out d) ? d : 0;
                                            break;
                                        case 4: //XPDR mode B/SPI
                                            drXpdrRow[26] = dataArray[0];
                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                            drXpdrRow[27] = dataArray[2];
                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                            drXpdrRow[28] = dataArray[4];
                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                            drXpdrRow[29] = dataArray[6];
                                            drXpdrRow[33] = double.TryParse(dataArray[7], out d) ? d : 0;
                                            break;
                                        case 1: //XPDR mode C
                                            drXpdrRow[26] = dataArray[0];
                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                            drXpdrRow[27] = dataArray[2];
                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                            drXpdrRow[28] = dataArray[4];
                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                            break;
                                        case 3: //XPDR mode C/SPI
                                            drXpdrRow[26] = dataArray[0];
                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                            drXpdrRow[27] = dataArray[2];
                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                            drXpdrRow[28] = dataArray[4];
                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                            drXpdrRow[29] = dataArray[6];
                                            drXpdrRow[33] = double.TryParse(dataArray[7], out d) ? d : 0;
                                            break;
                                        case 5: //XPDR S mode
                                            drXpdrRow[26] = dataArray[0];
                                            drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                            drXpdrRow[27] = dataArray[2];
                                            drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                            drXpdrRow[28] = dataArray[4];
                                            drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                            drXpdrRow[29] = dataArray[6];
                                            drXpdrRow[33] = double.TryParse(dataArray[7], out d) ? d : 0;
                                            break;
                                        case 6: //IFF
                                            try
                                            {
                                                drXpdrRow[26] = dataArray[0];
                                                drXpdrRow[30] = double.TryParse(dataArray[1], out d) ? d : 0;
                                                drXpdrRow[27] = dataArray[2];
                                                drXpdrRow[31] = double.TryParse(dataArray[3], out d) ? d : 0;
                                                drXpdrRow[28] = dataArray[4];
                                                drXpdrRow[32] = double.TryParse(dataArray[5], out d) ? d : 0;
                                            }
                                            catch
                                            {
                                            }

                                            line = sr.ReadLine(); //blank line
                                            line = sr.ReadLine(); // Data header
                                            data = sr.ReadLine(); // Data values
                                            dataArray = data.Split(new Char[] { ',' });
                                            // The first two fields of the IFF extra section go to
                                            // columns 25 and 23 as raw text.
                                            drXpdrRow[25] = dataArray[0];

                                            drXpdrRow[23] = dataArray[1];
                                            // The old IFF extra section has only four fields.
                                            // Columns 37, 17 and 38 are not read here.
                                            drXpdrRow[58] = dataArray[2].Remove(0, 1);
                                            // Column 24 defaults to 1 when field 3 does not parse.
                                            // A line with fewer than four fields throws here.
                                            drXpdrRow[24] = double.TryParse(dataArray[3], out d) ? d : 1;
                                            break;
                                    }
                                }
                                // One EndEdit closes the main row on this layout's success path,
                                // whether or not the pairs line was empty.
                                drXpdrRow.EndEdit();
                            }
                            else
                            {   // (line.ToUpper().Contains("Pulse Spacing".ToUpper()) == false
                                success = false;
                                // The main row was put in edit above, and the mode definition
                                // values were written before this rejection.
                                errormsg = "Load XPDR Test File - Invalid file (" + pathfilename + ").";
                            }
                        }
                        else
                        {
                            success = false;
                            // The second line was neither a Test Mode line nor a Mode Definition
                            // title.
                            errormsg = "Load XPDR Test File - Invalid file (" + pathfilename + ").";
                        }
                    }
                    else if (line.ToUpper().Contains("TTG7000 XPDR DBL Interr/Intrf Pulse Test".ToUpper()))
                    {
                        // The older double interrogation layout carries its own header line
                        // instead of the Test Mode and type lines.
                        line = sr.ReadLine(); // dbl interrogation settings
                        if (line.ToUpper().Contains("DBL Interrogation Settings".ToUpper()))
                        {
                            // In this layout the flag is set only after the settings title has
                            // matched.
                            LoadedDblInterrogationFile = true;
                            line = sr.ReadLine(); // Data header
                            data = sr.ReadLine(); // Data values
                            dataArray = data.Split(new Char[] { ',' });
                            // All three settings share one try. If field 1 is missing, field 0 is
                            // kept and dblpps and dblpripri keep their initial false and 1.
                            try
                            {
                                dblPRF = double.TryParse(dataArray[0], out d) ? d : 10;
                                dblpps = bool.TryParse(dataArray[1], out t) ? t : false;
                                dblpripri = short.TryParse(dataArray[2], out tempshort) ? tempshort : (short)1;
                            }
                            catch
                            {
                            }

                            // The next line must be the Definition title.
                            line = sr.ReadLine(); // blank line
                            if (line.ToUpper().Contains("DBL Interrogation Definition".ToUpper()))
                            {
                                // Table 13 is rebuilt from scratch. Table 18 is never touched by
                                // this layout.
                                dataSetSDX.Tables[13].Rows.Clear(); // Firstly delete all rows in DBL Interrogations
                                line = sr.ReadLine(); // Data header

                                // The header is skipped. This layout has exactly two entry lines
                                // and no loop.
                                line = sr.ReadLine(); // Data values

                                // Each entry line needs at least twelve fields, since field 11 is
                                // indexed without a try.
                                dataArray = line.Split(new Char[] { ',' });
                                rowblock = dataSetSDX.Tables[13].NewRow();
                                // The two entries get fixed indices 0 and 1, instead of taking
                                // them from the file as the newer layout does.
                                rowblock[12] = 0;
                                // Every field sits one position earlier than in the newer layout.
                                // Here field 0 goes to column 0, while in the newer layout field 1
                                // does.
                                rowblock[0] = dataArray[0];
                                rowblock[1] = dataArray[1];
                                // The first character of field 2 is dropped. An empty field throws
                                // into the catch.
                                rowblock[2] = dataArray[2].Remove(0, 1);
                                rowblock[3] = short.TryParse(dataArray[3], out tempshort) ? tempshort : 100;
                                // A short is parsed into this column. A fractional value such as
                                // -20.5 fails to parse and becomes -20.
                                rowblock[4] = short.TryParse(dataArray[4], out tempshort) ? tempshort : -20;
                                rowblock[5] = bool.TryParse(dataArray[5], out t) ? t : false;
                                rowblock[6] = double.TryParse(dataArray[6], out d) ? d : 0.8;
                                rowblock[7] = double.TryParse(dataArray[7], out d) ? d : 0;
                                // Boolean.TryParse is the same method as bool.TryParse used
                                // elsewhere.
                                rowblock[8] = Boolean.TryParse(dataArray[8], out t) ? t : false;
                                rowblock[9] = short.TryParse(dataArray[9], out tempshort) ? tempshort : 0;
                                rowblock[10] = short.TryParse(dataArray[10], out tempshort) ? tempshort : 0;
                                // Column 11 is parsed as an int with default 1, as in the newer
                                // layout.
                                rowblock[11] = int.TryParse(dataArray[11], out tempint) ? tempint : 1;
                                dataSetSDX.Tables[13].Rows.Add(rowblock);


                                // this is intentionally repeated   
                                line = sr.ReadLine(); // Data values                     
                                // A third entry line, if present, is not read.
                                dataArray = line.Split(new Char[] { ',' });
                                rowblock = dataSetSDX.Tables[13].NewRow();
                                rowblock[12] = 1;
                                rowblock[0] = dataArray[0];
                                rowblock[1] = dataArray[1];
                                rowblock[2] = dataArray[2].Remove(0, 1);
                                rowblock[3] = short.TryParse(dataArray[3], out tempshort) ? tempshort : 100;
                                rowblock[4] = short.TryParse(dataArray[4], out tempshort) ? tempshort : -20;
                                rowblock[5] = bool.TryParse(dataArray[5], out t) ? t : false;
                                rowblock[6] = double.TryParse(dataArray[6], out d) ? d : 0.8;
                                rowblock[7] = double.TryParse(dataArray[7], out d) ? d : 0;
                                rowblock[8] = Boolean.TryParse(dataArray[8], out t) ? t : false;
                                rowblock[9] = short.TryParse(dataArray[9], out tempshort) ? tempshort : 0;
                                rowblock[10] = short.TryParse(dataArray[10], out tempshort) ? tempshort : 0;
                                rowblock[11] = int.TryParse(dataArray[11], out tempint) ? tempint : 1;
                                dataSetSDX.Tables[13].Rows.Add(rowblock);

                                // The main row is edited only after both entries have been added.
                                drXpdrRow = dataSetSDX.Tables[0].Rows[0];
                                drXpdrRow.BeginEdit();

                                // Only the type text and the three double interrogation settings
                                // are written. Frequency, losses, measured and interference values
                                // keep what the row held.
                                drXpdrRow[43] = "DBL Interr/Intrf Pulse";

                                drXpdrRow[64] = dblPRF;
                                drXpdrRow[65] = dblpps;
                                drXpdrRow[66] = dblpripri;

                                drXpdrRow.EndEdit();

                                // The grid is refreshed after the main row edit has ended.
                                PopulateDBLInterrGrid();
                            }
                            else
                            {
                                success = false;
                                // On this path the settings locals are dropped and no table is
                                // changed.
                                errormsg = "Load XPDR DBL Interr/Intrf Pulse Test File - Invalid file (" + pathfilename + ").";
                            }

                        }
                        else
                        {
                            success = false;
                            // The older double interrogation header matched, but the settings
                            // title did not.
                            errormsg = "Load XPDR DBL Interr/Intrf Pulse Test File - Invalid file (" + pathfilename + ").";
                        }
                    }
                    else if (line.ToUpper().Contains("TTG7000 Block Transmission Definition".ToUpper()))
                    {
                        // The older block layout's header is followed directly by the Block
                        // Definition title.
                        line = sr.ReadLine(); // block definition
                        if (line.ToUpper().Contains("Block Definition".ToUpper()))
                        {
                            line = sr.ReadLine(); // Data header
                            data = sr.ReadLine(); // Data values
                            dataArray = data.Split(new Char[] { ',' });
                            // The locals hold the defaults. Each field then has its own try, so a
                            // shorter line keeps the defaults for the fields it lacks.
                            double DurationSpiOffset = 0;
                            bool SensBlockMode = false;
                            bool BlockModeOneShot = false;
                            double BlockModeLoopCounter = 1;
                            double BlockModeDelay = 0;
                            bool BlockModeRAngle = true;
                            double BlockModeAzimuthSpeed = 1;

                            // Each setting is read in its own try, so a short line keeps the
                            // defaults for the fields it lacks.
                            try
                            {
                                DurationSpiOffset = double.TryParse(dataArray[0], out d) ? d : 0;
                            }
                            catch
                            {
                            }
                            try
                            {
                                SensBlockMode = bool.TryParse(dataArray[1], out t) ? t : false;
                            }
                            catch
                            {
                            }
                            try
                            {
                                // As in the newer layout, Continuous is matched case-sensitively.
                                BlockModeOneShot = dataArray[2].Contains("Continuous");
                            }
                            catch
                            {
                            }
                            try
                            {
                                // Loop counter and delay are parsed as double here, while the
                                // newer layout parses short. A value like 2.5 is accepted here and
                                // rejected by the newer layout, which would then use 1.
                                BlockModeLoopCounter = double.TryParse(dataArray[3], out d) ? d : 1;
                            }
                            catch
                            {
                            }
                            try
                            {
                                BlockModeDelay = double.TryParse(dataArray[4], out d) ? d : 0;
                            }
                            catch
                            {
                            }
                            try
                            {
                                BlockModeRAngle = bool.TryParse(dataArray[5], out t) ? t : true;
                            }
                            catch
                            {
                            }
                            try
                            {
                                BlockModeAzimuthSpeed = double.TryParse(dataArray[6], out d) ? d : 1;
                            }
                            catch
                            {
                            }

                            // The row is written only after all seven settings have been read, so
                            // the table is untouched if an unexpected exception occurs during
                            // parsing.
                            drXpdrRow = dataSetSDX.Tables[15].Rows[0];
                            drXpdrRow.BeginEdit();
                            drXpdrRow[0] = DurationSpiOffset;
                            drXpdrRow[1] = SensBlockMode;
                            drXpdrRow[2] = BlockModeOneShot;
                            drXpdrRow[3] = BlockModeLoopCounter;
                            drXpdrRow[4] = BlockModeDelay;
                            drXpdrRow[5] = BlockModeRAngle;
                            // Column 6 stores a double here, while the newer layout parses it as a
                            // short with the same default of 1.
                            drXpdrRow[6] = BlockModeAzimuthSpeed;
                            // The older layout has no eighth setting, so column 7 is always false.
                            drXpdrRow[7] = false;
                            drXpdrRow.EndEdit();

                            // The next line must be the Block Data Definition title.
                            line = sr.ReadLine(); // blank line
                            // This check has no else branch. When the title is missing, success
                            // stays true, table 15 already holds the new settings, and table 14
                            // and the grid are left as they were.
                            if (line.ToUpper().Contains("Block Data Definition".ToUpper()))
                            {
                                // Unlike the newer layout, the data table is cleared only after
                                // the Block Data Definition title has matched.
                                dataSetSDX.Tables[14].Rows.Clear(); // Firstly delete all rows in datablock

                                // The header is skipped, and the first data line goes into line
                                // for the loop test.
                                line = sr.ReadLine(); // Data header

                                line = sr.ReadLine(); // Data values
                                // The list ends only at an empty line; there is no Measured Pulse
                                // title check. If the file ends without an empty line, null.Split
                                // throws and the load is reported as unreadable.
                                while (line != "")
                                {
                                    // Field 1 is needed for the mode check, and kept rows need at
                                    // least eleven fields.
                                    dataArray = line.Split(new Char[] { ',' });
                                    // Rows whose mode name GetSDXTxBlockMode maps below 0 are
                                    // skipped. Only kept rows advance the row number, so numbering
                                    // stays gapless.
                                    if (mytools.GetSDXTxBlockMode(dataArray[1]) >= 0)
                                    {
                                        rowblock = dataSetSDX.Tables[14].NewRow();
                                        x++;
                                        // x is incremented only for kept rows.
                                        rowblock[0] = x.ToString();
                                        rowblock[1] = dataArray[1];
                                        rowblock[2] = dataArray[2];
                                        rowblock[3] = dataArray[3].Remove(0, 1);
                                        rowblock[4] = dataArray[4];
                                        rowblock[5] = dataArray[5];
                                        rowblock[9] = dataArray[6];
                                        rowblock[10] = dataArray[7];
                                        rowblock[6] = dataArray[8];
                                        rowblock[7] = "N/A";
                                        rowblock[8] = "N/A";
                                        rowblock[11] = "0";
                                        rowblock[12] = "0";
                                        rowblock[13] = "0";
                                        rowblock[15] = dataArray[9];
                                        rowblock[14] = dataArray[10];
                                        rowblock[16] = "False";
                                        rowblock[17] = "0";
                                        dataSetSDX.Tables[14].Rows.Add(rowblock);
                                    }
                                    // The next read is another data line or the empty line that
                                    // ends the list.
                                    line = sr.ReadLine();
                                }
                                // Only the type text is written for this layout. The measured
                                // columns keep their earlier values.
                                drXpdrRow = dataSetSDX.Tables[0].Rows[0];
                                drXpdrRow.BeginEdit();
                                // Column 43 gets fixed text, and nothing else in the main row
                                // changes.
                                drXpdrRow[43] = "Block Transmission";
                                drXpdrRow.EndEdit();

                                // The grid is refreshed only when the data title matched.
                                PopulateBlockTxGrid();
                            }
                        }
                        else
                        {
                            success = false;
                            // The older block header matched, but the Block Definition title did
                            // not, so no table was changed.
                            errormsg = "Load XPDR Test File - Invalid file (" + pathfilename + ").";
                        }
                    }
                    else
                    {
                        // The first line matched none of the three product headers, so nothing was
                        // read beyond it.
                        success = false;
                        errormsg = "Load XPDR Test File - Invalid file (" + pathfilename + ").";
                    }
                }
            }
            catch (Exception e)
            {
                success = false;
                // Any exception thrown while reading (file access, a short line, or a null line at
                // end of file) ends the load here. Tables keep whatever was written before the
                // throw. The exception text is appended directly after the period, with no space
                // in between.
                errormsg = "Load XPDR Test File - The file could not be read." + e.Message + "(" + pathfilename + ").";
            }
            finally
            {
                // Runs on every path, so LoadingPage never stays set after a failed load.
                LoadingPage = false;
            }
            // By the time this returns, the finally block has already cleared LoadingPage,
            // whatever the outcome.
            return success;
        }
    }
}
