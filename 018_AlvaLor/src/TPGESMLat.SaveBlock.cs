/*
 * Writes the control's current multilateration block setup to a comma-separated text file, and
 * offers two range checks against limits held by myTools. SaveBlock reads the numeric and
 * check-box controls, the MLatList message sequence and the pulse tables in dataSetSMLat. It
 * writes five parts in a fixed order: a block line, one line per message, sixteen ATCRBS pulse
 * lines and four Mode S pulse lines, each part after its own title and column header. One
 * StringBuilder is reused for every data line and cleared after each write. Any failure becomes a
 * false return with text in errormsg instead of an exception. ValidTimeUSecs and CurrentMaxRange
 * compare the frame period and message counts on the form with myTools limits.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;

namespace AlvaLor {
    /// <summary>
    /// SM Multilateration User Control.
    /// </summary>
    public partial class TPGESMLat : UserControl {

        /// <summary>
        /// Saves the Multilateration Block Transmission.
        /// </summary>
        public bool SaveBlock(String pathfilename, byte oemselected, ref String errormsg) {

            // Enum types whose member names label the pulse lines. Enum.GetName looks up the name
            // for the values 1 to 16 and 1 to 4 below, and yields null for a value with no member,
            // which StringBuilder.Append turns into an empty label.
            Type PulseTableCols = typeof(eSMLatATCRBSPulseTableCols);
            // Mode S pulse lines take their labels from this second enum in the same way.
            Type ModeSPulseTableCols = typeof(eSMLatModeSPulseTableCols);
            // Shared line buffer: each line is built here, written, then cleared with Remove, so
            // every part of the file reuses the same instance.
            StringBuilder message = new StringBuilder();
            // Stays true unless the catch runs; the method reports failure only through this value
            // and errormsg.
            bool retVal = true;
            try {
                // StreamWriter creates the file or overwrites an existing one. The using block
                // disposes it on the normal path and on an exception, so after a failure midway
                // the lines already written remain in the file while the method returns false.
                using (StreamWriter textFileStream = new StreamWriter(pathfilename)) {
                    // The title lines are the only markers in the file, so the order of these
                    // WriteLine calls and of the fields on each line defines the format.
                    textFileStream.WriteLine("Multilateration Block Transmission Definition");
                    textFileStream.WriteLine("Block Definition");
                    // The header names sixteen columns and the values below supply sixteen fields
                    // in the same order; the fifth field, under the ADS-B heading, is taken from
                    // numModeS.
                    textFileStream.WriteLine("Doublets AA, Doublets AC, Mode A, Mode C, ADS-B, Doublets AA Spacing, Doublets AC Spacing, Auto Mix, Fruits, Spacing Msgs, Frame Period, Mode, No Limit, Hit, Miss, No. Transmissions");
                    // Control values are appended in their default string form, with a comma after
                    // every field except the last, so the block line carries fifteen commas.
                    message.Append(numDoubletsAA.Value); message.Append(',');
                    message.Append(numDoubletsAC.Value); message.Append(',');
                    message.Append(numModeA.Value); message.Append(',');
                    message.Append(numModeC.Value); message.Append(',');
                    message.Append(numModeS.Value); message.Append(',');
                    message.Append(numDoubletsAASp.Value); message.Append(',');
                    message.Append(numDoubletsACSp.Value); message.Append(',');
                    // Check boxes are written as True or False through bool.ToString.
                    message.Append(chkAutoMix.Checked.ToString()); message.Append(',');
                    message.Append(chkReplyIntFruits.Checked.ToString()); message.Append(',');
                    message.Append(numMsgsSpacing.Value); message.Append(',');
                    message.Append(numFramePeriod.Value); message.Append(',');
                    // The switch is stored as a word rather than a bool: Continuous when on,
                    // Interrupt when off.
                    message.Append(swhContInterrupt.Value ? "Continuous" : "Interrupt"); message.Append(',');
                    message.Append(chkNoLimit.Checked.ToString()); message.Append(',');
                    message.Append(numHit.Value); message.Append(',');
                    message.Append(numMiss.Value); message.Append(',');
                    // When No Limit is checked, the transmission count is written as 1 whatever
                    // numNTx holds, and no comma follows because this is the last field; for
                    // example, No Limit checked with numNTx at 25 ends the line with True, the hit
                    // and miss values, then 1.
                    message.Append(chkNoLimit.Checked ? "1" : numNTx.Value.ToString());
                    textFileStream.WriteLine(message.ToString());
                    // Clearing here is required because the message loop appends into the same
                    // StringBuilder; without it the first message line would begin with the whole
                    // block line.
                    message.Remove(0, message.Length);
                    // Second part: the message list, whose header is fixed and does not depend on
                    // how many messages follow.
                    textFileStream.WriteLine("Block Data Definition");
                    // Each message line carries these fifteen fields in this order.
                    textFileStream.WriteLine("Number,Mode,Type,Index,Name,Frame, XBit, SDI, AA Orig., Visible, Phase, Power Level, Tx Channel, Tx Path, Time(us)");
                    // Running line number, starting at 1 and taken from the loop order of
                    // MLatList, not from any field of the message.
                    int count = 1;
                    // One line per entry in MLatList, in list order; an empty list writes no lines
                    // and goes straight on to the ATCRBS pulse part.
                    foreach (TPGEFruitPower.MLatMessage mlm in MLatList) {
                        message.Append(count++); message.Append(',');
                        // The Mode and Type columns hold the text that myTools.MLatMessages gives
                        // for ParentIdent and Ident, not the raw identifiers.
                        message.Append(myTools.MLatMessages[mlm.ParentIdent]); message.Append(',');
                        message.Append(myTools.MLatMessages[mlm.Ident]); message.Append(',');
                        // ChildIndex fills the Index column and Name the Name column, both written
                        // as they are.
                        message.Append(mlm.ChildIndex); message.Append(',');
                        message.Append(mlm.Name); message.Append(',');
                        // The Frame field is written with a leading apostrophe before mlm.Data, so
                        // a reader of this format receives the apostrophe as part of the field.
                        message.Append("'"); message.Append(mlm.Data); message.Append(',');
                        message.Append(mlm.XBit); message.Append(',');
                        message.Append(mlm.SDI); message.Append(',');
                        // AA is written as uppercase hex padded to six digits and also prefixed by
                        // an apostrophe; for example 0x4A2B is written as '004A2B.
                        message.Append("'"); message.Append(mlm.AA.ToString("X06")); message.Append(',');
                        message.Append(mlm.Visible); message.Append(',');
                        message.Append(mlm.Phase); message.Append(',');
                        message.Append(mlm.Power); message.Append(',');
                        message.Append(mlm.TxChannel); message.Append(','); 
                        message.Append(mlm.Path); message.Append(',');
                        // Time is the last field, so no comma follows it.
                        message.Append(mlm.Time); 
                        textFileStream.WriteLine(message.ToString());
                        // Cleared per message so each line holds only its own fields.
                        message.Remove(0, message.Length);
                    }
                    // The pulse parts follow the messages, and both use the same five-column
                    // header.
                    textFileStream.WriteLine("ATCRBS Pulse Information");
                    textFileStream.WriteLine("Pulse, Delta Width(nsecs), Delta Position(nsecs), Delta Amplitude(dbm), Enable");
                    {
                        // The first cell of the first row of table 4 is passed as a string key to
                        // four lookups, one per output column. Only the first row of each returned
                        // array is read, at positions 1 to 16, one position per pulse. If table 4
                        // has no rows, or a lookup returns an empty array, the indexing throws and
                        // the save ends in the catch.
                        DataRow[] dataRows = GetATCRBSPulseDeltaWidth(dataSetSMLat.Tables[4].Rows[0][0].ToString());
                        {
                            // Position deltas for the same key, read in step with the width array,
                            // so pulse n reads position n of each array.
                            DataRow[] dataRows1 = GetATCRBSPulseDeltaPosition(dataSetSMLat.Tables[4].Rows[0][0].ToString());
                            {
                                // Amplitude deltas for the same key.
                                DataRow[] dataRows2 = GetATCRBSPulseDeltaAmplitude(dataSetSMLat.Tables[4].Rows[0][0].ToString());
                                {
                                    // Enable values come from the fourth lookup; unlike the three
                                    // numeric columns, they fall back to True, not 0.
                                    DataRow[] dataRows3 = GetATCRBSPulseEnable(dataSetSMLat.Tables[4].Rows[0][0].ToString());
                                    // Each pulse line holds the enum name for pulse value n, then
                                    // position n of the width, position, amplitude and enable
                                    // rows. The pattern repeats for n from 1 to 16, with only the
                                    // index changing.
                                    message.Append(Enum.GetName(PulseTableCols, 1)); message.Append(',');
                                    // A null first row writes 0 in place of the value. The length
                                    // test rules out only an empty row; a row with fewer than n+1
                                    // items makes ItemArray[n] throw, which ends the save in the
                                    // catch. A DBNull item appends as an empty field.
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[1]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[1]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[1]); else message.Append("0"); message.Append(',');
                                    // Enable goes through Convert.ToString, so a bool becomes True
                                    // or False and a DBNull item becomes an empty string; a null
                                    // row writes True.
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[1])); else message.Append("True");
                                    // Each pulse line is written and the buffer cleared before the
                                    // next name is appended; the same two steps close every pulse
                                    // line below.
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    // Pulse 2 reads position 2 of the same four rows; each later
                                    // block adds one to the index, both in the enum lookup and in
                                    // ItemArray.
                                    message.Append(Enum.GetName(PulseTableCols, 2)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[2]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[2]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[2]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[2])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(PulseTableCols, 3)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[3]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[3]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[3]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[3])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(PulseTableCols, 4)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[4]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[4]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[4]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[4])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(PulseTableCols, 5)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[5]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[5]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[5]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[5])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(PulseTableCols, 6)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[6]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[6]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[6]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[6])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(PulseTableCols, 7)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[7]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[7]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[7]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[7])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(PulseTableCols, 8)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[8]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[8]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[8]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[8])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(PulseTableCols, 9)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[9]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[9]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[9]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[9])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(PulseTableCols, 10)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[10]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[10]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[10]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[10])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(PulseTableCols, 11)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[11]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[11]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[11]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[11])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(PulseTableCols, 12)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[12]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[12]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[12]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[12])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(PulseTableCols, 13)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[13]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[13]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[13]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[13])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(PulseTableCols, 14)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[14]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[14]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[14]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[14])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(PulseTableCols, 15)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[15]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[15]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[15]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[15])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(PulseTableCols, 16)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[16]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[16]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[16]); else message.Append("0"); message.Append(',');
                                    // Position 16 is the highest read for ATCRBS, so each row used
                                    // here needs at least 17 items; position 0 is never written.
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[16])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    // Mode S part: the same layout as the ATCRBS part, but with
                                    // only four pulses.
                                    textFileStream.WriteLine("Mode S Pulse Information");
                                    textFileStream.WriteLine("Pulse, Delta Width(nsecs), Delta Position(nsecs), Delta Amplitude(dbm), Enable");
                                    // The four arrays are reassigned from the Mode S lookups,
                                    // keyed by the first cell of the first row of table 5; the
                                    // ATCRBS results are not used after this point.
                                    dataRows = GetModeSPulseDeltaWidth(dataSetSMLat.Tables[5].Rows[0][0].ToString());
                                    dataRows1 = GetModeSPulseDeltaPosition(dataSetSMLat.Tables[5].Rows[0][0].ToString());
                                    dataRows2 = GetModeSPulseDeltaAmplitude(dataSetSMLat.Tables[5].Rows[0][0].ToString());
                                    dataRows3 = GetModeSPulseEnable(dataSetSMLat.Tables[5].Rows[0][0].ToString());
                                    // Names come from the Mode S enum for values 1 to 4, and only
                                    // positions 1 to 4 of each row are read, with the same null
                                    // fallbacks of 0 and True.
                                    message.Append(Enum.GetName(ModeSPulseTableCols, 1)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[1]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[1]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[1]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[1])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(ModeSPulseTableCols, 2)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[2]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[2]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[2]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[2])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    message.Append(Enum.GetName(ModeSPulseTableCols, 3)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[3]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[3]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[3]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[3])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                    // Pulse 4 is the last Mode S line. Nothing is written after
                                    // it, and disposing the writer at the end of the using block
                                    // flushes the file.
                                    message.Append(Enum.GetName(ModeSPulseTableCols, 4)); message.Append(',');
                                    if (dataRows[0] != null && dataRows[0].ItemArray.Length > 0) message.Append(dataRows[0].ItemArray[4]); else message.Append("0"); message.Append(',');
                                    if (dataRows1[0] != null && dataRows1[0].ItemArray.Length > 0) message.Append(dataRows1[0].ItemArray[4]); else message.Append("0"); message.Append(',');
                                    if (dataRows2[0] != null && dataRows2[0].ItemArray.Length > 0) message.Append(dataRows2[0].ItemArray[4]); else message.Append("0"); message.Append(',');
                                    if (dataRows3[0] != null && dataRows3[0].ItemArray.Length > 0) message.Append(Convert.ToString(dataRows3[0].ItemArray[4])); else message.Append("True");
                                    textFileStream.WriteLine(message.ToString());
                                    message.Remove(0, message.Length);
                                }
                            }
                        }
                    }
                }
            } catch(Exception e) {
                // Any exception from opening the file, the lookups or writing ends up here.
                // errormsg gets a fixed prefix, the exception message and the path in parentheses.
                // It is assigned only on this path, so after a successful save it keeps whatever
                // the caller passed in.
                errormsg = "Save MLat Test File - The file could not be save." + e.Message + "(" + pathfilename + ")."; 
                retVal = false;
            }
            // True only if every part was written without an exception.
            return retVal;
        }

        /// <summary>
        /// Tests whether the input period is a valid period time greater than 0 and less than 
        /// the maximum allowed by the current number of messages transmitted in the simulation.
        /// </summary>
        public bool ValidTimeUSecs(double value) {
            // Compares the value with the longest time that myTools.MaxTimeUSecs allows for the
            // frame period set in numFramePeriod; the limit is inclusive, so a value exactly equal
            // to it is accepted.
            return (value <= myTools.MaxTimeUSecs(numFramePeriod.Value));
        }

        /// <summary>
        /// CurrentMaxRange
        /// </summary>
        private double CurrentMaxRange() {
            // Doublet counts weigh two each and single-mode counts one each; for example 3 AA
            // doublets, 2 AC doublets, 5 Mode A, 4 Mode C and 6 Mode S give 6 + 4 + 5 + 4 + 6 =
            // 25.
            double range = numDoubletsAA.Value * 2 + numDoubletsAC.Value * 2 + numModeA.Value + numModeC.Value + numModeS.Value;
            // Returns the room left under myTools.SMLatMaxRange; with a limit of 100 and the 25
            // above, the result is 75, and a total equal to the limit gives 0.
            if (range <= myTools.SMLatMaxRange) return (myTools.SMLatMaxRange - range);
            // A total over the limit also gives 0, so the result is never negative.
            return 0;
        }
    }
}
