/*
 * Re-encodes an intruder's velocity-related messages after its kinematics change. The method walks
 * two collections from currentScenario: the intruder's extended squitters, filtered by description
 * text, and its BDS registers of formats 9 and 6. For each message it decodes the fields with
 * myContainer.GetMaskIDFieldsCollection from the stored type code and mask bytes, then overwrites
 * chosen fields by field number. It writes them back with UpdateDecodedFields, asks
 * GetEncodingFrame for new bytes and stores those in the message row. The order decode, edit,
 * write back, encode matters because GetEncodingFrame takes only the type code and so works from
 * state held in the container, which SetDO260 also changes for surface messages.
 */
namespace PelsaDex
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;
    using DorbeVan;
    using AlvaLor;
    using TPGEUtilities;

    public partial class frmTMain : Form
    {

        /// <summary>
        /// Pushes the intruder's current kinematics into every extended squitter and BDS register
        /// that carries velocity, heading or surface movement, then re-encodes each one. Intruders
        /// in modes other than 0, 1, 2 and 5 are left untouched.
        /// </summary>
        private void UpdateVelocitySquittersOfIntruder(short intruderNum, int intruderMode, string intruderType, double intruderVelocity, double intruderTrack, double intruderVertical, bool intruderEWAvailable, bool intruderNSAvailable, bool intruderVRAvailable, bool intruderGndSpeedNoData, bool intruderGndTrackStatus, bool intruderASAvailable)
        {
            // Enum.GetName returns the declared member name, so intruderType must match "Dynamic"
            // or "Static" exactly, with the same case; any other text keeps the defaults set
            // below.
            Type enumType = typeof(eIType);
            // This value is passed to both GetSquittersFromIntruder and
            // GetBDSRegisterFromIntruder, so it chooses which of the intruder's messages are
            // fetched as well as how surface fields are filled.
            eIType typeOfIntruder = eIType.noTIS_B;
            // The type code and format are reassigned for every message before use, so nothing
            // carries over from one message to the next through them.
            short bdsFormat = 0;
            short dFTypeCode = 0;
            int tableIndex = 0;
            // These working values are declared once for the whole method and never reset, so they
            // keep their last values across messages and across the squitter and register loops.
            // Each message relies on its own fields 46 and 69 to refresh them.
            double velocityEW = 0.0;
            double velocityNS = 0.0;
            double directionEW = 0.0;
            double speedEW = 0.0;
            double directionNS = 0.0;
            double speedNS = 0.0;
            double verticalRate = 0.0;
            // Heading is recomputed from intruderTrack wherever it is used, so it never depends on
            // the rectangular split.
            double heading = 0.0;

            // The mode check comes before any data lookup, so an intruder in another mode causes
            // no calls on currentScenario or myContainer.
            switch (intruderMode)
            {
                case 0:
                case 1:
                case 2:
                case 5:
                    break;

                default:
                    return;
            }

            // If intruderType matches neither enum name, the defaults stay in force: non-TIS-B and
            // table index 0. Only the surface-position branches read tableIndex.
            if (intruderType == Enum.GetName(enumType, eIType.Dynamic))
            {
                // TIS-B intruders are looked up in table 3 of dataSetScenario and all others in
                // table 2, by a Select on the intruder number.
                typeOfIntruder = eIType.TIS_B;
                tableIndex = 3;
            }
            // The two checks are independent, but because the names differ at most one can match,
            // so the order of these if statements does not matter.
            if (intruderType == Enum.GetName(enumType, eIType.Static))
            {
                typeOfIntruder = eIType.noTIS_B;
                tableIndex = 2;
            }

            // Only messages whose description names velocity, airspeed/heading, coarse airborne
            // position or surface position are changed. The description test ignores case because
            // of ToUpper.
            foreach (DataRow row in currentScenario.GetSquittersFromIntruder(intruderNum, typeOfIntruder, "MaskID ASC"))
            {
                // Column 3 of the squitter row holds its description. Rows that pass this filter
                // go to the first matching branch below in a fixed order: velocity, then airspeed,
                // then surface. Anything left, which can only be coarse airborne position, goes to
                // the final else.
                if ((row.ItemArray[3].ToString().ToUpper().Contains("VELOCITY OVER GROUND") || row.ItemArray[3].ToString().ToUpper().Contains("AIRSPEED AND HEADING")) || (row.ItemArray[3].ToString().ToUpper().Contains("COARSE AIRBORNE POSITION") || row.ItemArray[3].ToString().ToUpper().Contains("SURFACE POSITION")))
                {
                    // Column 7 holds the type code as text. Convert.ToInt16 throws on text that is
                    // not a whole number in the short range, and the exception ends the method
                    // with earlier messages already re-encoded.
                    dFTypeCode = Convert.ToInt16(row[7].ToString());
                    // The mask bytes in column 1 must be a byte array, and a DBNull value there
                    // makes the cast throw. The returned table is edited in place and later handed
                    // back through UpdateDecodedFields.
                    DataTable table = myContainer.GetMaskIDFieldsCollection(dFTypeCode, (byte[]) row[1]);
                    if (row.ItemArray[3].ToString().ToUpper().Contains("VELOCITY OVER GROUND"))
                    {
                        for (int index = 0; index < table.Rows.Count; index++)
                        {
                            DataRow field = table.Rows[index];
                            // Column 4 holds the field number, and each branch gives the same
                            // number a different meaning. Here 46 and 57 carry directions and 47
                            // and 58 magnitudes, while below 46 is track status or heading and 58
                            // is airspeed. Field numbers not listed keep their decoded values.
                            switch (Convert.ToInt16(field[4]))
                            {
                                case 46:
                                    // The polar-to-rectangular split runs only when field 46 is
                                    // reached, so fields 47, 57 and 58 rely on field 46 coming
                                    // first in the table; otherwise they encode the zero or
                                    // leftover speeds and directions from an earlier message.
                                    mytools.GetRectFromPolar(intruderTrack, intruderVelocity, ref velocityEW, ref velocityNS);
                                    // Each axis is sent as a direction bit plus a magnitude. A
                                    // value of exactly 0.0 takes direction 0, and a negative value
                                    // flips to direction 1 with its magnitude made positive, e.g.
                                    // -120.5 becomes direction 1 and speed 120.5.
                                    if (velocityEW >= 0.0)
                                    {
                                        directionEW = 0.0;
                                        speedEW = velocityEW;
                                    }
                                    else
                                    {
                                        directionEW = 1.0;
                                        speedEW = -1.0 * velocityEW;
                                    }
                                    // Negative zero compares equal to 0.0, so a split that gives
                                    // -0.0 on either axis still takes direction 0, and the -0.0 is
                                    // passed on as the magnitude.
                                    if (velocityNS >= 0.0)
                                    {
                                        directionNS = 0.0;
                                        speedNS = velocityNS;
                                    }
                                    else
                                    {
                                        directionNS = 1.0;
                                        speedNS = -1.0 * velocityNS;
                                    }
                                    // Only the east-west direction is written at this step; the
                                    // north-south direction and both magnitudes wait in locals
                                    // until fields 57, 47 and 58 are reached.
                                    field[2] = mytools.FieldFormat(directionEW, field[6].ToString(), field[11].ToString());
                                    break;

                                case 47:
                                    field[2] = mytools.FieldFormat(speedEW, field[6].ToString(), field[11].ToString());
                                    // Column 16 holds the not-available flag, so it is the
                                    // negation of the availability argument. Field 250 below is
                                    // the exception: it is assigned the no-data flag directly.
                                    field[16] = !intruderEWAvailable;
                                    break;

                                case 57:
                                    field[2] = mytools.FieldFormat(directionNS, field[6].ToString(), field[11].ToString());
                                    break;

                                case 58:
                                    // In this branch field 58 carries the north-south magnitude,
                                    // not the intruder's overall velocity as it does in the
                                    // airspeed and coarse-position branches.
                                    field[2] = mytools.FieldFormat(speedNS, field[6].ToString(), field[11].ToString());
                                    field[16] = !intruderNSAvailable;
                                    break;

                                case 69:
                                    // The sign bit goes out here, and the magnitude is saved for
                                    // field 70. Field 70 therefore depends on field 69 being
                                    // handled earlier in the same table, e.g. -640 gives sign 1
                                    // and rate 640.
                                    if (intruderVertical >= 0.0)
                                    {
                                        field[2] = mytools.FieldFormat(0.0, field[6].ToString(), field[11].ToString());
                                        verticalRate = intruderVertical;
                                    }
                                    else
                                    {
                                        field[2] = mytools.FieldFormat(1.0, field[6].ToString(), field[11].ToString());
                                        verticalRate = -1.0 * intruderVertical;
                                    }
                                    break;

                                case 70:
                                    field[2] = mytools.FieldFormat(verticalRate, field[6].ToString(), field[11].ToString());
                                    field[16] = !intruderVRAvailable;
                                    break;
                            }
                        }
                    }
                    else if (row.ItemArray[3].ToString().ToUpper().Contains("AIRSPEED AND HEADING"))
                    {
                        for (int index = 0; index < table.Rows.Count; index++)
                        {
                            DataRow field = table.Rows[index];
                            switch (Convert.ToInt16(field[4]))
                            {
                                case 46:
                                    field[2] = mytools.FieldFormat(Convert.ToDouble(intruderGndTrackStatus), field[6].ToString(), field[11].ToString());
                                    break;

                                case 47:
                                    // Moves a signed track into the 0 to 360 range before
                                    // encoding, e.g. -90 becomes 270. A value below -360 would
                                    // still come out negative.
                                    heading = (intruderTrack < 0.0) ? (intruderTrack + 360.0) : intruderTrack;
                                    // The same normalisation is used for heading in every place it
                                    // appears. A track of 450 passes unchanged, because only
                                    // negative values are adjusted.
                                    field[2] = mytools.FieldFormat(heading, field[6].ToString(), field[11].ToString());
                                    break;

                                case 58:
                                    // The airspeed field takes intruderVelocity unchanged, with no
                                    // split into components, and its column 16 flag follows
                                    // intruderASAvailable.
                                    field[2] = mytools.FieldFormat(intruderVelocity, field[6].ToString(), field[11].ToString());
                                    field[16] = !intruderASAvailable;
                                    break;

                                case 69:
                                    // Fields 69 and 70 are handled exactly as in the velocity
                                    // branch and share the same verticalRate local.
                                    if (intruderVertical >= 0.0)
                                    {
                                        field[2] = mytools.FieldFormat(0.0, field[6].ToString(), field[11].ToString());
                                        verticalRate = intruderVertical;
                                    }
                                    else
                                    {
                                        field[2] = mytools.FieldFormat(1.0, field[6].ToString(), field[11].ToString());
                                        verticalRate = -1.0 * intruderVertical;
                                    }
                                    break;

                                case 70:
                                    field[2] = mytools.FieldFormat(verticalRate, field[6].ToString(), field[11].ToString());
                                    field[16] = !intruderVRAvailable;
                                    break;
                            }
                        }
                    }
                    else if (row.ItemArray[3].ToString().ToUpper().Contains("SURFACE POSITION"))
                    {
                        // Assumes the intruder table holds a row whose Number matches; an empty
                        // Select result makes intruderRows[0] throw before any field is changed.
                        DataRow[] intruderRows = currentScenario.dataSetScenario.Tables[tableIndex].Select("Number = " + intruderNum.ToString());
                        // Both branches of this conditional read column 1, so the transponder type
                        // comes from the same column for TIS-B and non-TIS-B intruders; tableIndex
                        // only picks which table is searched.
                        string transponderType = (typeOfIntruder == eIType.noTIS_B) ? intruderRows[0][1].ToString() : intruderRows[0][1].ToString();
                        // attributeSet matters only for field 38 when the movement is given as
                        // text. For example, standard "DO-260A" gives level 2 with set 0, while
                        // "DO-260B" gives level 3 with set 3.
                        int attributeSet = 0;
                        // SetDO260 changes state shared by the container before the fields are
                        // formatted and encoded. Transponder types outside these three leave the
                        // earlier setting in place, and attributeSet stays 0.
                        if (((transponderType.CompareTo("Mode S Extended") == 0) || (transponderType.CompareTo("TIS-B Only") == 0)) || (transponderType.CompareTo("ADS-R") == 0))
                        {
                            string standard = (typeOfIntruder == eIType.noTIS_B) ? intruderRows[0][50].ToString() : intruderRows[0][50].ToString();
                            if (standard.CompareTo("DO-260") == 0)
                            {
                                // This method never restores the level set here, so it stays in
                                // force for later messages, including the BDS registers handled
                                // below, until another surface message sets it again.
                                myContainer.SetDO260(1);
                                attributeSet = 0;
                            }
                            else if (standard.CompareTo("DO-260A") == 0)
                            {
                                myContainer.SetDO260(2);
                                attributeSet = 0;
                            }
                            else
                            {
                                // Any standard other than the two exact strings, including an
                                // empty string, is treated as the third level, and attribute set 3
                                // is used.
                                myContainer.SetDO260(3);
                                attributeSet = 3;
                            }
                        }
                        for (int index = 0; index < table.Rows.Count; index++)
                        {
                            DataRow field = table.Rows[index];
                            switch (Convert.ToInt16(field[4]))
                            {
                                // typeOfIntruder can only be noTIS_B or TIS_B in this method, so
                                // this inner switch always enters the shared case and field 38 is
                                // always updated.
                                case 38:
                                    switch (typeOfIntruder)
                                    {
                                        case eIType.noTIS_B:
                                        case eIType.TIS_B:
                                            // The movement field is encoded either as a numeric
                                            // speed from column 68 or as an attribute value looked
                                            // up from the text in column 69. The text is kept in
                                            // column 8 so it can be shown again; the numeric case
                                            // clears it.
                                            if (intruderRows[0][67].ToString().CompareTo("Speed") == 0)
                                            {
                                                field[2] = mytools.FieldFormat(Convert.ToDouble(intruderRows[0][68].ToString()), field[6].ToString(), field[11].ToString());
                                                field[8] = "";
                                            }
                                            else
                                            {
                                                // The lookup takes the same first argument in both
                                                // loops, together with the attributeSet chosen
                                                // above, so the same column 69 text can give a
                                                // different value under set 0 and set 3.
                                                field[2] = mytools.FieldFormat(myContainer.GetAttributeValue(24, attributeSet, intruderRows[0][69].ToString()), field[6].ToString(), field[11].ToString());
                                                field[8] = intruderRows[0][69].ToString();
                                            }
                                            break;
                                    }
                                    break;

                                case 45:
                                    // Here the track status sits at field 45 and the heading at
                                    // 46, one below their positions in the airspeed branch.
                                    field[2] = mytools.FieldFormat(Convert.ToDouble(intruderGndTrackStatus), field[6].ToString(), field[11].ToString());
                                    break;

                                case 46:
                                    heading = (intruderTrack < 0.0) ? (intruderTrack + 360.0) : intruderTrack;
                                    field[2] = mytools.FieldFormat(heading, field[6].ToString(), field[11].ToString());
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Only descriptions naming coarse airborne position reach this branch,
                        // because the outer filter admits nothing else that the three tests above
                        // miss.
                        for (int index = 0; index < table.Rows.Count; index++)
                        {
                            DataRow field = table.Rows[index];
                            switch (Convert.ToInt16(field[4]))
                            {
                                // Status, heading and speed are at fields 52, 53 and 58 in this
                                // message, and no vertical-rate field is written.
                                case 52:
                                    field[2] = mytools.FieldFormat(Convert.ToDouble(intruderGndTrackStatus), field[6].ToString(), field[11].ToString());
                                    break;

                                case 53:
                                    heading = (intruderTrack < 0.0) ? (intruderTrack + 360.0) : intruderTrack;
                                    field[2] = mytools.FieldFormat(heading, field[6].ToString(), field[11].ToString());
                                    break;

                                case 58:
                                    field[2] = mytools.FieldFormat(intruderVelocity, field[6].ToString(), field[11].ToString());
                                    // This field is not negated, unlike the other column 16 flags.
                                    field[16] = intruderGndSpeedNoData;
                                    break;
                            }
                        }
                    }
                    // The edited field values must be written back before GetEncodingFrame, which
                    // builds the frame from the decoded fields for this type code.
                    myContainer.UpdateDecodedFields(table);
                    // When the list is not empty, the code reads elements 0 and 1, so it relies on
                    // GetEncodingFrame returning both together.
                    ArrayList squitterFrame = myContainer.GetEncodingFrame(dFTypeCode);
                    // An empty frame list leaves the stored message bytes unchanged. Otherwise,
                    // element 0 replaces the mask bytes and element 1 replaces column 2.
                    if (squitterFrame.Count > 0)
                    {
                        // BeginEdit holds the row's change events until EndEdit, so both columns
                        // are updated as one change and listeners never see new mask bytes with
                        // old message bytes.
                        row.BeginEdit();
                        row[1] = squitterFrame[0];
                        row[2] = squitterFrame[1];
                        row.EndEdit();
                    }
                }
            }

            // BDS registers are updated in the same way as the squitters, with two differences.
            // Only formats 9 and 6 are touched, and the velocity branches here do not set any
            // availability flags except the airspeed one.
            foreach (DataRow register in currentScenario.GetBDSRegisterFromIntruder(intruderNum, typeOfIntruder))
            {
                // Column 2 holds the register format as text; a value that does not parse as a
                // short throws and ends the method.
                bdsFormat = Convert.ToInt16(register.ItemArray[2].ToString());
                // Registers of any other format are skipped without being decoded or re-encoded.
                if ((bdsFormat == 9) || (bdsFormat == 6))
                {
                    // For registers, the type code and mask bytes are read from columns 8 and 3,
                    // not the squitter columns 7 and 1.
                    dFTypeCode = Convert.ToInt16(register[8].ToString());
                    DataTable table = myContainer.GetMaskIDFieldsCollection(dFTypeCode, (byte[]) register[3]);
                    // Register descriptions come from column 1 and, unlike squitters, are not
                    // filtered first. A format 9 or 6 register naming neither velocity nor
                    // airspeed therefore falls through to the surface handling in the final else.
                    if (register.ItemArray[1].ToString().ToUpper().Contains("VELOCITY OVER GROUND"))
                    {
                        for (int index = 0; index < table.Rows.Count; index++)
                        {
                            DataRow field = table.Rows[index];
                            switch (Convert.ToInt16(field[4]))
                            {
                                case 46:
                                    // The split is recomputed from intruderTrack and
                                    // intruderVelocity for each register, so fields 47, 57 and 58
                                    // here use this register's split rather than values left by
                                    // the squitter loop.
                                    mytools.GetRectFromPolar(intruderTrack, intruderVelocity, ref velocityEW, ref velocityNS);
                                    if (velocityEW >= 0.0)
                                    {
                                        directionEW = 0.0;
                                        speedEW = velocityEW;
                                    }
                                    else
                                    {
                                        directionEW = 1.0;
                                        speedEW = -1.0 * velocityEW;
                                    }
                                    if (velocityNS >= 0.0)
                                    {
                                        directionNS = 0.0;
                                        speedNS = velocityNS;
                                    }
                                    else
                                    {
                                        directionNS = 1.0;
                                        speedNS = -1.0 * velocityNS;
                                    }
                                    field[2] = mytools.FieldFormat(directionEW, field[6].ToString(), field[11].ToString());
                                    break;

                                case 47:
                                    field[2] = mytools.FieldFormat(speedEW, field[6].ToString(), field[11].ToString());
                                    break;

                                case 57:
                                    field[2] = mytools.FieldFormat(directionNS, field[6].ToString(), field[11].ToString());
                                    break;

                                case 58:
                                    field[2] = mytools.FieldFormat(speedNS, field[6].ToString(), field[11].ToString());
                                    break;

                                case 69:
                                    if (intruderVertical >= 0.0)
                                    {
                                        field[2] = mytools.FieldFormat(0.0, field[6].ToString(), field[11].ToString());
                                        verticalRate = intruderVertical;
                                    }
                                    else
                                    {
                                        field[2] = mytools.FieldFormat(1.0, field[6].ToString(), field[11].ToString());
                                        verticalRate = -1.0 * intruderVertical;
                                    }
                                    break;

                                case 70:
                                    // As for fields 47 and 58, the column 16 flag is left as
                                    // decoded for register vertical rate.
                                    field[2] = mytools.FieldFormat(verticalRate, field[6].ToString(), field[11].ToString());
                                    break;
                            }
                        }
                    }
                    else if (register.ItemArray[1].ToString().ToUpper().Contains("AIRSPEED AND HEADING"))
                    {
                        for (int index = 0; index < table.Rows.Count; index++)
                        {
                            DataRow field = table.Rows[index];
                            switch (Convert.ToInt16(field[4]))
                            {
                                case 46:
                                    field[2] = mytools.FieldFormat(Convert.ToDouble(intruderGndTrackStatus), field[6].ToString(), field[11].ToString());
                                    break;

                                case 47:
                                    // Register airspeed fields are filled the same way as in the
                                    // squitter airspeed branch, field for field.
                                    heading = (intruderTrack < 0.0) ? (intruderTrack + 360.0) : intruderTrack;
                                    field[2] = mytools.FieldFormat(heading, field[6].ToString(), field[11].ToString());
                                    break;

                                case 58:
                                    field[2] = mytools.FieldFormat(intruderVelocity, field[6].ToString(), field[11].ToString());
                                    field[16] = !intruderASAvailable;
                                    break;

                                case 69:
                                    if (intruderVertical >= 0.0)
                                    {
                                        field[2] = mytools.FieldFormat(0.0, field[6].ToString(), field[11].ToString());
                                        verticalRate = intruderVertical;
                                    }
                                    else
                                    {
                                        field[2] = mytools.FieldFormat(1.0, field[6].ToString(), field[11].ToString());
                                        verticalRate = -1.0 * intruderVertical;
                                    }
                                    break;

                                case 70:
                                    field[2] = mytools.FieldFormat(verticalRate, field[6].ToString(), field[11].ToString());
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // This branch receives every format 9 or 6 register not matched above. It
                        // needs the same intruder row as the squitter surface branch, so an empty
                        // Select result throws here too.
                        DataRow[] intruderRows = currentScenario.dataSetScenario.Tables[tableIndex].Select("Number = " + intruderNum.ToString());
                        string transponderType = (typeOfIntruder == eIType.noTIS_B) ? intruderRows[0][1].ToString() : intruderRows[0][1].ToString();
                        int attributeSet = 0;
                        // SetDO260 is called again for each register that reaches this point, so
                        // the level follows the intruder's standard column rather than whatever
                        // the last squitter left.
                        if (((transponderType.CompareTo("Mode S Extended") == 0) || (transponderType.CompareTo("TIS-B Only") == 0)) || (transponderType.CompareTo("ADS-R") == 0))
                        {
                            string standard = (typeOfIntruder == eIType.noTIS_B) ? intruderRows[0][50].ToString() : intruderRows[0][50].ToString();
                            if (standard.CompareTo("DO-260") == 0)
                            {
                                myContainer.SetDO260(1);
                                attributeSet = 0;
                            }
                            else if (standard.CompareTo("DO-260A") == 0)
                            {
                                myContainer.SetDO260(2);
                                attributeSet = 0;
                            }
                            else
                            {
                                myContainer.SetDO260(3);
                                attributeSet = 3;
                            }
                        }
                        for (int index = 0; index < table.Rows.Count; index++)
                        {
                            DataRow field = table.Rows[index];
                            switch (Convert.ToInt16(field[4]))
                            {
                                // Field 38 handling matches the squitter surface branch, including
                                // storing the display text in column 8.
                                case 38:
                                    switch (typeOfIntruder)
                                    {
                                        case eIType.noTIS_B:
                                        case eIType.TIS_B:
                                            if (intruderRows[0][67].ToString().CompareTo("Speed") == 0)
                                            {
                                                field[2] = mytools.FieldFormat(Convert.ToDouble(intruderRows[0][68].ToString()), field[6].ToString(), field[11].ToString());
                                                field[8] = "";
                                            }
                                            else
                                            {
                                                // Column 69 is read twice, once for the lookup and
                                                // once for the display text, so both always come
                                                // from the same value.
                                                field[2] = mytools.FieldFormat(myContainer.GetAttributeValue(24, attributeSet, intruderRows[0][69].ToString()), field[6].ToString(), field[11].ToString());
                                                field[8] = intruderRows[0][69].ToString();
                                            }
                                            break;
                                    }
                                    break;

                                case 45:
                                    field[2] = mytools.FieldFormat(Convert.ToDouble(intruderGndTrackStatus), field[6].ToString(), field[11].ToString());
                                    break;

                                case 46:
                                    heading = (intruderTrack < 0.0) ? (intruderTrack + 360.0) : intruderTrack;
                                    field[2] = mytools.FieldFormat(heading, field[6].ToString(), field[11].ToString());
                                    break;
                            }
                        }
                    }
                    // Register fields are written back before encoding, just as squitter fields
                    // are, because GetEncodingFrame takes only the type code and encodes from the
                    // container's state.
                    myContainer.UpdateDecodedFields(table);
                    // Column 3 receives the new mask bytes so that the next
                    // GetMaskIDFieldsCollection call decodes the updated values.
                    ArrayList registerFrame = myContainer.GetEncodingFrame(dFTypeCode);
                    // Registers keep mask bytes and message bytes in columns 3 and 4, so the new
                    // frame goes there instead of columns 1 and 2. An empty list again leaves the
                    // register unchanged.
                    if (registerFrame.Count > 0)
                    {
                        register.BeginEdit();
                        // Column 3 is both the source of the next decode and the destination here,
                        // so a later call of this method starts from the bytes written now.
                        register[3] = registerFrame[0];
                        register[4] = registerFrame[1];
                        register.EndEdit();
                    }
                }
            }
        }
    }
}
