/*
 * Rewrites the stored Mode S squitter and BDS register frames of one intruder in the current
 * scenario after a change to its position, to its type code, or to a single position, velocity or
 * operational-status bit field. Each method acts only for the four Mode S intruder modes, maps the
 * type string to Airplane or Vehicle, and pulls that intruder's squitter rows and BDS rows from
 * currentScenario. The position and type-code methods decode a row's bytes into a field table
 * through myContainer, overwrite chosen field values with mytools.FieldFormat, hand the table back
 * with UpdateDecodedFields, then fetch the re-encoded frame with GetEncodingFrame and store it in
 * the row. The bit-field methods instead pass the value, start bit and width to per-row update
 * methods on currentScenario, together with the intruder's stored address and mytools.OwnModeSAA.
 * The returned DataRow objects are edited directly, and any other mode value does nothing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Net.Sockets;
using System.ServiceModel;
using NationalInstruments.UI;
using AlvaLor;
using PelsaDex.Properties;
using DorbeVan;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        #region 'Private Methods
        #region 'Update Position Squitters Methods.
        //Position Update.
        private void UpdatePositionSquittersOfIntruderByPosition(Int16 intruderNum, int intruderMode, string intruderType, double intruderLat, double intruderLong, double intruderAlt,
        bool intruderAltReport, byte mstype, byte postype)
        {
            // Moves an intruder's altitude, latitude and longitude into each of its airborne or
            // surface position squitters and each of its BDS rows with a column 2 value of 5 or 6,
            // then re-encodes those frames. The enum type handle is used only to turn eIType
            // members into names for comparison with intruderType.
            Type enIType = typeof( eIType);
            eIType intruderIType = eIType.Vehicle;
            // DF holds the value read from column 2 of each BDS row; the zero start is overwritten
            // before any test reads it.
            Int16 DF = 0;
            // Version Mode S, ADS-B
            switch (intruderMode)
            {
                // Only these four modes do any work; any other intruderMode leaves every row
                // untouched and the method returns without reading the scenario.
                case (int)eIMode.ModeSVCAS:
                case (int)eIMode.ModeSTCAS:
                case (int)eIMode.ModeSCATMINIAPP:
                case (int)eIMode.ModeSPASSIVE:
                    // The type string is compared against the enum names exactly, so a value
                    // matching neither Dynamic nor Static keeps the Vehicle default set above.
                    if (intruderType == Enum.GetName(enIType, eIType.Dynamic) ) intruderIType = eIType.Airplane;
                    if (intruderType == Enum.GetName(enIType, eIType.Static)) intruderIType = eIType.Vehicle;
                    // Rows come back ordered by MaskID ascending, so squitters are rewritten in
                    // mask order; an empty array skips straight to the BDS pass.
                    DataRow[] adbsSquitterRow = currentScenario.GetSquittersFromIntruder(intruderNum, intruderIType, "MaskID ASC");
                    // maskNo and maskFields are shared by the squitter loop and the later BDS
                    // loop; both are reassigned for each row that passes the filters before they
                    // are read, so no value from a previous row is re-encoded.
                    short maskNo = 0;
                    DataTable maskFields = null;
                    ArrayList encodedFields;
                    for (int s = 0; s < adbsSquitterRow.Length; s++)
                    {
                        
                        // Column 3 holds the squitter's description; the upper-cased text is
                        // searched for a substring, so letter case does not matter and any
                        // description containing either phrase qualifies.
                        if ((adbsSquitterRow[s].ItemArray[3].ToString().ToUpper().Contains("AIRBORNE POSITION")) ||
                       (adbsSquitterRow[s].ItemArray[3].ToString().ToUpper().Contains("SURFACE POSITION")))
                        {
                            // Column 7 carries the mask number as text; Convert.ToInt16 throws
                            // FormatException on non-numeric text and OverflowException outside
                            // -32768 to 32767, which stops the update partway with earlier rows
                            // already rewritten.
                            maskNo = Convert.ToInt16(adbsSquitterRow[s][7].ToString());

                            // Column 1 must hold a byte array: the cast throws
                            // InvalidCastException for DBNull or any other type. In the returned
                            // table the field id sits in column 4 and column 2 is where this
                            // method writes new values.
                            maskFields = myContainer.GetMaskIDFieldsCollection(maskNo, (byte[])adbsSquitterRow[s][1]);
                            // update met data; update cpr lat odd frame; update cpr lon odd frame.
                            switch (mstype)
                            {
                                // Only message type 18 looks at postype; every other mstype takes
                                // the default branch, which uses field ids 41, 55 and 72 for
                                // altitude, latitude and longitude.
                                case (byte)eTypeMSSquitter.ADSBMessageType18:
                                    // GR.
                                    switch (postype)
                                    {
                                        // The DF17VA layout uses different field ids from the
                                        // other branches: altitude goes to id 40, latitude to 65
                                        // and longitude to 77. For example, a field row with id 41
                                        // falls to default here and is left unchanged, while in
                                        // the DF18IMP branch it would receive the altitude.
                                        case (byte)eTypePositionUpdate.DF17VA: //  Payload for DF=17 VA UCA,.

                                            for (int g = 0; g < maskFields.Rows.Count; g++)
                                            {
                                                // Column 4 holds the field id; Convert.ToInt16
                                                // throws InvalidCastException on DBNull and
                                                // FormatException on text that is not a number.
                                                Int16 id = Convert.ToInt16(maskFields.Rows[g][4]);
                                                switch (id)
                                                {
                                                    //me003 e = ""
                                                    case 1:
                                                    //Me001: SAA/SPI
                                                    case 6:
                                                    // me006: SAA/Type Message Surface.
                                                    case 9:
                                                    // me009: SAA/Surface Heading/Heading Status.
                                                    case 33:
                                                    //me033: SAA/ADS-B Version ADS-B Version Number.
                                                    case 34:
                                                    //me034: SAA/ADS-B Version Navigation Accuracy Category - Position.
                                                    case 35:
                                                    //me035: SAA/ADS-B Version Geometric Vertical Accuracy.
                                                    case 36:
                                                    //me036: SAA/ADS-B Version Surveillance Integrity Level.
                                                        case 52:
                                                        //me053: UTC sync or not
                                                        case 53:
                                                        //me055: CPR Lat odd Frame.
                                                        case 58:
                                                        // me058: SAA/ADS-B Version Horiz.
                                                        case 64:
                                                        // me064: SAA/Met Report.
                                                        case 72:
                                                            // Each id listed in these cases, including 72, keeps
                                                            // the value it was decoded with; in this layout 72
                                                            // is not the longitude field.
                                                            break;

                                                        // Id 40 is the altitude field only in this DF17VA
                                                        // layout; the altitude is formatted with the text of
                                                        // columns 6 and 11 of the same field row and the
                                                        // result replaces column 2.
                                                        case 40:
                                                            //me040: Altitude.
                                                            maskFields.Rows[g][2] = mytools.FieldFormat(intruderAlt, maskFields.Rows[g][6].ToString(), maskFields.Rows[g][11].ToString());
                                                            // Column 16 receives the negation of
                                                            // intruderAltReport, so a reported altitude stores
                                                            // false and an unreported one stores true.
                                                            maskFields.Rows[g][16] = !intruderAltReport;
                                                            break;
                                                        // Latitude goes to id 65 here, whereas the DF18IMP
                                                        // branch, the non-18 branch and the BDS pass all
                                                        // write latitude to id 55.
                                                        case 65:
                                                            // me065: csc/Latitude.Position (decimal degrees).
                                                            //Latitude.Position (decimal degrees)
                                                            maskFields.Rows[g][2] = mytools.FieldFormat(intruderLat, maskFields.Rows[g][6].ToString(), maskFields.Rows[g][11].ToString());

                                                            break;
                                                        // Longitude goes to id 77 here; the other layouts
                                                        // write it to id 72.
                                                        case 77:
                                                            //me077: SAA/Longitude.Position (decimal degrees)
                                                            maskFields.Rows[g][2] = mytools.FieldFormat(intruderLong, maskFields.Rows[g][6].ToString(), maskFields.Rows[g][11].ToString());

                                                            break;

                                                        // Ids not named in any case also keep their decoded
                                                        // values.
                                                        default:
                                                            break;
                                                }
                                            }

                                            break;
                                        // DF18IMP shares its code with every postype other than
                                        // DF17VA, so an unknown postype is handled as this layout
                                        // rather than skipped.
                                        case (byte)eTypePositionUpdate.DF18IMP: // ? Payload for DF = 18 IM Positions format.
                                        default:
                                            // Same loop as the DF17VA branch but with the id set
                                            // 41, 55 and 72; ids 40, 53 and 54 are explicitly left
                                            // alone here.
                                            for (int g = 0; g < maskFields.Rows.Count; g++)
                                            {
                                                Int16 id = Convert.ToInt16(maskFields.Rows[g][4]);
                                                switch (id)
                                                {
                                                    //  me003E: SAA/ADS-B CF.
                                                    case 1:
                                                    // me001: SAA/SPI.
                                                    case 6:
                                                    // Me006: SAA/Type Message Surface.
                                                    case 9:
                                                    // me009: SAA/Surface heading/Heading Status.
                                                    case 33:
                                                    // me033: SAA/ADS-B Version ADS-B Version Number.
                                                    case 34:
                                                    // me034: SAA/ADS-B Version Navigation Accuracy Category - Position.
                                                    case 35:
                                                    // me035: SAA/ADS-B Version Geometric Vertical Accuracy.
                                                    case 36:
                                                    ///  me036: SAA/ADS-B Version Surveillance Integrity Level.        
                                                    case 38:
                                                    //me038: SAA/ADS-B Surveillance Status. 
                                                    case 39:
                                                    //me039: SAA/ADS-B NIC supplement-A. 
                                                    case 40:
                                                    //me040: SAA/UTC Coupled. 
                                                    case 53:
                                                    // me53: CPR Lat odd Frame.        
                                                    case 54:
                                                    // me054: CPR Long odd Frame.    
                                                        break;

                                                    // In this layout altitude and the inverted report
                                                    // flag go to id 41; column 16 follows the same rule
                                                    // as in the DF17VA branch.
                                                    case 41:
                                                        //me041: SAA/QNH.
                                                        maskFields.Rows[g][2] = mytools.FieldFormat(intruderAlt, maskFields.Rows[g][6].ToString(), maskFields.Rows[g][11].ToString());
                                                        maskFields.Rows[g][16] = !intruderAltReport;
                                                        break;
                                                    // Latitude is formatted with columns 6 and 11 of its
                                                    // own field row, the same way as altitude.
                                                    case 55:
                                                        //me055: csc/Latitude.Position.
                                                        maskFields.Rows[g][2] = mytools.FieldFormat(intruderLat, maskFields.Rows[g][6].ToString(), maskFields.Rows[g][11].ToString());

                                                        break;
                                                    case 72:
                                                        //me072: Longitude.Position.
                                                        maskFields.Rows[g][2] = mytools.FieldFormat(intruderLong, maskFields.Rows[g][6].ToString(), maskFields.Rows[g][11].ToString());
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }

                                            break;
                                    }

                                    break;
                                // Any mstype other than 18 reaches this branch and uses the same
                                // id set as the DF18IMP branch, without reading postype.
                                default:
                                    for (int g = 0; g < maskFields.Rows.Count; g++)
                                    {
                                        Int16 id = Convert.ToInt16(maskFields.Rows[g][4]);
                                        switch (id)
                                        {
                                            case 1:
                                            case 6:
                                            case 9:

                                            case 33: // me33:SAA/Type Code.Type Code.
                                            case 34: // me34:SAA/Surveillance Status.Surveillance Status.
                                            case 35:
                                            case 36:
                                            case 38:
                                            case 39:
                                            case 40:
                                            case 53:
                                            case 54:
                                                break;

                                            // Here too the altitude field is id 41 and column 16
                                            // gets the negation of intruderAltReport.
                                            case 41:
                                                // me41:ME Decimal Data. Qnh.
                                                maskFields.Rows[g][2] = mytools.FieldFormat(intruderAlt, maskFields.Rows[g][6].ToString(), maskFields.Rows[g][11].ToString());
                                                maskFields.Rows[g][16] = !intruderAltReport;
                                                break;
                                            // Latitude and longitude go to ids 55 and 72, the same
                                            // ids the DF18IMP branch and the BDS pass use.
                                            case 55:
                                                //me055: csc/Latitude.Position.
                                                maskFields.Rows[g][2] = mytools.FieldFormat(intruderLat, maskFields.Rows[g][6].ToString(), maskFields.Rows[g][11].ToString());
                                                break;
                                            case 72:
                                                //me072: Longitude.Position.
                                                maskFields.Rows[g][2] = mytools.FieldFormat(intruderLong, maskFields.Rows[g][6].ToString(), maskFields.Rows[g][11].ToString());
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    break;
                            }
                            // The edited table goes back to the container first; only then is the
                            // frame for the same maskNo requested. Both calls run for every
                            // matched squitter, even if no field row had an id that this switch
                            // writes.
                            myContainer.UpdateDecodedFields(maskFields);
                            encodedFields = myContainer.GetEncodingFrame(maskNo);
                            // The check only guards against an empty list: elements 0 and 1 are
                            // both read, so a list with a single element would throw
                            // ArgumentOutOfRangeException at the second assignment. Element 0
                            // replaces column 1, the bytes decoded earlier, and element 1 replaces
                            // column 2.
                            if (encodedFields.Count > 0)
                            {
                                // BeginEdit and EndEdit wrap both assignments, so the row's change
                                // events and constraint checks happen once, after both columns
                                // hold the new frame.
                                adbsSquitterRow[s].BeginEdit();
                                adbsSquitterRow[s][1] = encodedFields[0];
                                adbsSquitterRow[s][2] = encodedFields[1];
                                adbsSquitterRow[s].EndEdit();
                            }

                        }
                    }
                    // The BDS pass runs after all squitter rows, for the same intruder number and
                    // resolved type, and reuses maskNo, maskFields and encodedFields.
                    DataRow[] intruderBDSs = currentScenario.GetBDSRegisterFromIntruder(intruderNum, intruderIType);

                    for (int bds = 0; bds < intruderBDSs.Length; bds++)
                    {
                        // Column 2 is read as text and converted, so it must hold a whole number
                        // in Int16 range.
                        DF = Convert.ToInt16(intruderBDSs[bds].ItemArray[2].ToString());
                        // Rows with a value of 5 or 6 take the position fields; any other register
                        // row, for example one with 9, is skipped.
                        if (DF == 5 | DF == 6)
                        {
                            // Column 1 carries the register description; a row whose text contains
                            // NO POSITION INFORMATION in any letter case is skipped even if its
                            // value is 5 or 6.
                            if (!intruderBDSs[bds].ItemArray[1].ToString().ToUpper().Contains("NO POSITION INFORMATION"))
                            {
                                // For BDS rows the mask number is in column 8 and the encoded
                                // bytes are in column 3, unlike the squitter rows, which use
                                // columns 7 and 1.
                                maskNo = Convert.ToInt16(intruderBDSs[bds][8].ToString());
                                maskFields = myContainer.GetMaskIDFieldsCollection(maskNo, (byte[])intruderBDSs[bds][3]);
                                //-'--------------------------------------------------------------------------------------
                                for (int f = 0; f < maskFields.Rows.Count; f++)
                                {
                                    // The BDS field ids follow the non-DF17VA squitter layout:
                                    // altitude to 41, latitude to 55, longitude to 72, with 65
                                    // explicitly left alone.
                                    Int16 id = Convert.ToInt16(maskFields.Rows[f][4]);
                                    switch (id)
                                    {
                                        //me003 e = ""
                                        //BDS05Ctrl03 cf
                                        case 1:
                                        //BDS05Ctrl09 statusNic
                                        case 6:
                                        //BDS05Ctrl09 statusNic
                                        case 9:
                                        //BDS05Ctrl15 statusNic
                                        case 14:
                                        //BDS6Ctrl21 HConstAngle.
                                        case 20:
                                        //me033-Ctrl45:bds50.
                                        case 33:
                                        //BDS05Ctrl38 statusNac
                                        case 38:
                                        //BDS05Ctrl39 statusArc
                                        case 39:
                                        //BDS05Ctrl40 utcCoupled
                                        case 40:
                                        //BDS05Ctrl53 utcsyncCode
                                        case 53:
                                        //BDS05Ctrl54 sda.
                                        case 54:
                                        //me058
                                        case 58:
                                        //me064 VVNorth
                                        case 64:
                                        //me065
                                        case 65:


                                            break;
                                        case 41:
                                            //BDS05Ctrl41 qnh
                                            maskFields.Rows[f][2] = mytools.FieldFormat(intruderAlt, maskFields.Rows[f][6].ToString(), maskFields.Rows[f][11].ToString());
                                            maskFields.Rows[f][16] = !intruderAltReport;
                                            break;

                                        case 55:
                                            //BDS05Ctrl55 latc.
                                            maskFields.Rows[f][2] = mytools.FieldFormat(intruderLat, maskFields.Rows[f][6].ToString(), maskFields.Rows[f][11].ToString());


                                            break;
                                        case 72:
                                            //BDS05Ctrl72 lonc.
                                            maskFields.Rows[f][2] = mytools.FieldFormat(intruderLong, maskFields.Rows[f][6].ToString(), maskFields.Rows[f][11].ToString());

                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // Same decode, edit and re-encode order as for the squitter rows;
                                // the new frame goes into columns 3 and 4 of the BDS row, and an
                                // empty result leaves the row unchanged.
                                myContainer.UpdateDecodedFields(maskFields);
                                encodedFields = myContainer.GetEncodingFrame(maskNo);
                                if (encodedFields.Count > 0)
                                {
                                    intruderBDSs[bds].BeginEdit();
                                    intruderBDSs[bds][3] = encodedFields[0];
                                    intruderBDSs[bds][4] = encodedFields[1];
                                    intruderBDSs[bds].EndEdit();
                                }

                                //-'--------------------------------------------------------------------------------------
                            }

                        }
                    }

                    // Leaving the case ends the method; it returns nothing and gives no sign of
                    // whether any row matched.
                    break;
            }



        }
        /// <summary>
        /// Writes the type code ftype into field id 33 of the intruder's airborne position
        /// squitters and of its BDS rows with value 5, then re-encodes each matching frame. It uses
        /// the same mode filter, type resolution and decode, edit and re-encode steps as the
        /// position method, but touches no surface squitters and no rows with value 6.
        /// </summary>
        private void UpdatePositionSquittersOfIntruderByFormatType(Int16 intruderNum, int intruderMode, string intruderType, byte ftype)
        {

            Type enIType = typeof( eIType);
            // As in the position method, an intruderType that matches neither Dynamic nor Static
            // leaves the Vehicle type in place.
            eIType intruderIType = eIType.Vehicle;
            Int16 DF = 0;

            // Version Mode S, ADS-B
            switch (intruderMode)
            {
                case (int)eIMode.ModeSVCAS:
                case (int)eIMode.ModeSTCAS:
                case (int)eIMode.ModeSCATMINIAPP:
                case (int)eIMode.ModeSPASSIVE:
                    if (intruderType == Enum.GetName(enIType, eIType.Dynamic)) intruderIType = eIType.Airplane;
                    if (intruderType == Enum.GetName(enIType, eIType.Static)) intruderIType = eIType.Vehicle;
                    DataRow[] adbsSquitterRow = currentScenario.GetSquittersFromIntruder(intruderNum, intruderIType, "MaskID ASC");
                    short maskNo = 0;
                    DataTable maskFields = null;
                    ArrayList encodedFields;
                    for (int s = 0; s < adbsSquitterRow.Length; s++)
                    {

                        // Only airborne position squitters qualify here; surface position
                        // squitters are handled by UpdateSurfaceSquittersOfIntruderByFormatType.
                        if (adbsSquitterRow[s].ItemArray[3].ToString().ToUpper().Contains("AIRBORNE POSITION"))
                        {
                            maskNo = Convert.ToInt16(adbsSquitterRow[s][7].ToString());

                            // Column 1 must hold a byte array for the cast to succeed; its bytes
                            // are decoded against mask maskNo.
                            maskFields = myContainer.GetMaskIDFieldsCollection(maskNo, (byte[])adbsSquitterRow[s][1]);
                            for (int g = 0; g < maskFields.Rows.Count; g++)
                            {
                                Int16 id = Convert.ToInt16(maskFields.Rows[g][4]);
                                switch (id)
                                {
                                    //me003 e = ""
                                    case 1:
                                    //Me001: SAA/SPI
                                    case 6:
                                    // me006: SAA/Type Message Surface.
                                    case 9:
                                    // me009: SAA/Surface Heading/Heading Status.
                                    case 34:
                                    case 35:
                                    case 36:
                                    case 40:
                                        break;

                                    // Id 33 is the only field written in this method; every other
                                    // id, including those with their own empty cases, keeps its
                                    // decoded value. FieldFormat receives ftype with the text of
                                    // columns 6 and 11 of this field row.
                                    case 33:
                                        //me033: SAA/Type Code.
                                        maskFields.Rows[g][2] = mytools.FieldFormat(ftype, maskFields.Rows[g][6].ToString(), maskFields.Rows[g][11].ToString());

                                        break;
                                    case 41:
                                        //me041: SAA/QNH.
                                        break;
                                    case 53:
                                        //me053: UTC sync or not.
                                        break;
                                    case 54:
                                        break;
                                    case 55:
                                        //me055: CPR Lat odd Frame.
                                        break;
                                    case 72:
                                        //me072: SAA/CPR Long odd Frame.
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // A frame is rebuilt for every matched squitter, even when none of its
                            // field rows had id 33.
                            myContainer.UpdateDecodedFields(maskFields);
                            encodedFields = myContainer.GetEncodingFrame(maskNo);
                            if (encodedFields.Count > 0)
                            {
                                adbsSquitterRow[s].BeginEdit();
                                adbsSquitterRow[s][1] = encodedFields[0];
                                adbsSquitterRow[s][2] = encodedFields[1];
                                adbsSquitterRow[s].EndEdit();
                            }

                        }
                    }
                    // The BDS pass uses the resolved intruder type and reassigns maskNo and
                    // maskFields before each use.
                    DataRow[] intruderBDSs = currentScenario.GetBDSRegisterFromIntruder(intruderNum, intruderIType);

                    for (int bds = 0; bds < intruderBDSs.Length; bds++)
                    {
                        DF = Convert.ToInt16(intruderBDSs[bds].ItemArray[2].ToString());
                        // Only rows whose column 2 value is 5 are changed here, while the position
                        // method also takes 6; a row with 6 is skipped.
                        if (DF == 5)
                        {
                            if (!intruderBDSs[bds].ItemArray[1].ToString().ToUpper().Contains("NO POSITION INFORMATION"))
                            {
                                maskNo = Convert.ToInt16(intruderBDSs[bds][8].ToString());
                                maskFields = myContainer.GetMaskIDFieldsCollection(maskNo, (byte[])intruderBDSs[bds][3]);
                                //-'--------------------------------------------------------------------------------------
                                for (int f = 0; f < maskFields.Rows.Count; f++)
                                {
                                    Int16 id = Convert.ToInt16(maskFields.Rows[f][4]);
                                    switch (id)
                                    {
                                        //me003 e = ""
                                        //BDS05Ctrl03 cf
                                        case 1:
                                        //BDS05Ctrl09 statusNic
                                        case 6:
                                        //BDS05Ctrl09 statusNic
                                        case 9:
                                        //BDS05Ctrl15 statusNic
                                        case 14:
                                        //BDS6Ctrl21 HConstAngle.
                                        case 20:
                                        //BDS05Ctrl38 statusNac
                                        case 38:
                                        //BDS05Ctrl39 statusArc
                                        case 39:
                                        //BDS05Ctrl40 utcCoupled
                                        case 40:
                                        //BDS05Ctrl53 utcsyncCode
                                        case 53:
                                        //BDS05Ctrl54 sda.
                                        case 54:
                                        //BDS05Ctrl72
                                        case 72:


                                            break;
                                        // Id 33 receives ftype in BDS rows too; all other ids keep
                                        // their decoded values.
                                        case 33:
                                            //me033-Ctrl45:bds50.
                                            maskFields.Rows[f][2] = mytools.FieldFormat(ftype, maskFields.Rows[f][6].ToString(), maskFields.Rows[f][11].ToString());

                                            break;
                                        case 41:
                                            //bdsMb qnh.
                                            break;

                                        case 55:
                                            //me055: CPR Lat odd Frame.
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // The returned elements go into columns 3 and 4, the byte columns
                                // of a BDS row, and only when GetEncodingFrame returns a non-empty
                                // list.
                                myContainer.UpdateDecodedFields(maskFields);
                                encodedFields = myContainer.GetEncodingFrame(maskNo);
                                if (encodedFields.Count > 0)
                                {
                                    intruderBDSs[bds].BeginEdit();
                                    intruderBDSs[bds][3] = encodedFields[0];
                                    intruderBDSs[bds][4] = encodedFields[1];
                                    intruderBDSs[bds].EndEdit();
                                }

                                //-'--------------------------------------------------------------------------------------
                            }

                        }

                    }
                    break;
            }
        }
        /// <summary>
        /// Surface counterpart of the airborne type-code method: writes ftype into field id 33 of
        /// squitters whose description contains SURFACE POSITION and of BDS rows with a column 2
        /// value of 6, re-encoding each matching frame.
        /// </summary>
        private void UpdateSurfaceSquittersOfIntruderByFormatType(Int16 intruderNum, int intruderMode, string intruderType, byte ftype)
        {

            Type enIType = typeof( eIType);
            eIType intruderIType = eIType.Vehicle;
            Int16 DF = 0;

            // Version Mode S, ADS-B
            switch (intruderMode)
            {
                case (int)eIMode.ModeSVCAS:
                case (int)eIMode.ModeSTCAS:
                case (int)eIMode.ModeSCATMINIAPP:
                case (int)eIMode.ModeSPASSIVE:
                    if (intruderType == Enum.GetName(enIType, eIType.Dynamic)) intruderIType = eIType.Airplane;
                    if (intruderType == Enum.GetName(enIType, eIType.Static)) intruderIType = eIType.Vehicle;
                    DataRow[] adbsSquitterRow = currentScenario.GetSquittersFromIntruder(intruderNum, intruderIType, "MaskID ASC");
                    short maskNo = 0;
                    DataTable maskFields = null;
                    ArrayList encodedFields;
                    for (int s = 0; s < adbsSquitterRow.Length; s++)
                    {
                        // Substring match on the upper-cased description, so only surface position
                        // squitters are decoded; an airborne squitter of the same intruder is left
                        // untouched.
                        if (adbsSquitterRow[s].ItemArray[3].ToString().ToUpper().Contains("SURFACE POSITION"))
                        {
                            maskNo = Convert.ToInt16(adbsSquitterRow[s][7].ToString());

                            maskFields = myContainer.GetMaskIDFieldsCollection(maskNo, (byte[])adbsSquitterRow[s][1]);
                            for (int g = 0; g < maskFields.Rows.Count; g++)
                            {
                                Int16 id = Convert.ToInt16(maskFields.Rows[g][4]);
                                switch (id)
                                {
                                    //me003 e = ""
                                    case 1:
                                    //Me001: SAA/SPI
                                    case 6:
                                    // Me006: SAA/Type Message Surface.
                                    case 9:
                                    // me009: SAA/Surface heading/Heading Status.
                                    case 34:
                                    // me034: SAA/ADS-B Version Navigation Accuracy Category - Position.
                                    case 35:
                                    // me035: SAA/ADS-B Version Geometric Vertical Accuracy.
                                    case 36:
                                    ///  me036: SAA/ADS-B Version Surveillance Integrity Level.        
                                    case 38:
                                    //me038: SAA/ADS-B Surveillance Status. 
                                    case 39:
                                    //me039: SAA/ADS-B NIC supplement-A. 
                                    case 40:
                                    //me040: SAA/UTC Coupled. 
                                    case 53:
                                    // me53: CPR Lat odd Frame.        
                                    case 54:
                                    // me054: CPR Long odd Frame.    
                                    case 72:
                                        break;

                                    // Only id 33 changes; ids 41 and 55 have their own empty cases
                                    // and keep their decoded values like every other id.
                                    case 33:
                                        //me033: SAA/Type Code.
                                        maskFields.Rows[g][2] = mytools.FieldFormat(ftype, maskFields.Rows[g][6].ToString(), maskFields.Rows[g][11].ToString());

                                        break;
                                    case 41:
                                        //me041: SAA/QNH.
                                        break;
                                    case 55:
                                        //me055: csc/Latitude.Position.
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // Decode, edit and re-encode follow the same order as in the airborne
                            // type-code method, and a frame is rebuilt for every matched squitter
                            // even if no field had id 33.
                            myContainer.UpdateDecodedFields(maskFields);
                            encodedFields = myContainer.GetEncodingFrame(maskNo);
                            if (encodedFields.Count > 0)
                            {
                                adbsSquitterRow[s].BeginEdit();
                                adbsSquitterRow[s][1] = encodedFields[0];
                                adbsSquitterRow[s][2] = encodedFields[1];
                                adbsSquitterRow[s].EndEdit();
                            }

                        }

                    }
                    // BDS rows are fetched only after all surface squitters have been rewritten.
                    DataRow[] intruderBDSs = currentScenario.GetBDSRegisterFromIntruder(intruderNum, intruderIType);

                    for (int bds = 0; bds < intruderBDSs.Length; bds++)
                    {
                        DF = Convert.ToInt16(intruderBDSs[bds].ItemArray[2].ToString());
                        // The condition holds only for a value of 6, so rows with 5, which the
                        // airborne method changes, are skipped here.
                        if (DF == 6 && DF == 6)
                        {
                            // A row whose description contains NO POSITION INFORMATION in any
                            // letter case is skipped.
                            if (!intruderBDSs[bds].ItemArray[1].ToString().ToUpper().Contains("NO POSITION INFORMATION"))
                            {
                                // Mask number from column 8 and encoded bytes from column 3, as
                                // for every BDS row in this file.
                                maskNo = Convert.ToInt16(intruderBDSs[bds][8].ToString());
                                maskFields = myContainer.GetMaskIDFieldsCollection(maskNo, (byte[])intruderBDSs[bds][3]);
                                for (int f = 0; f < maskFields.Rows.Count; f++)
                                {
                                    Int16 id = Convert.ToInt16(maskFields.Rows[f][4]);
                                    switch (id)
                                    {
                                        //me003 e = ""
                                        //BDS05Ctrl03 cf
                                        case 1:
                                        //BDS05Ctrl09 statusNic
                                        case 6:
                                        //BDS05Ctrl09 statusNic
                                        case 9:
                                        //BDS05Ctrl15 statusNic
                                        case 14:
                                        //BDS6Ctrl21 HConstAngle.
                                        case 20:
                                        //BDS05Ctrl38 statusNac
                                        case 38:
                                        //BDS05Ctrl39 statusArc
                                        case 39:
                                        //BDS05Ctrl40 utcCoupled
                                        case 40:
                                        //BDS05Ctrl53 utcsyncCode
                                        case 53:
                                        //BDS05Ctrl54 sda.
                                        case 54:
                                        //BDS05Ctrl72
                                        case 72:


                                            break;
                                        // Same single write as in the squitter loop: id 33
                                        // receives ftype formatted with columns 6 and 11.
                                        case 33:
                                            //me033-Ctrl45:bds50.
                                            maskFields.Rows[f][2] = mytools.FieldFormat(ftype, maskFields.Rows[f][6].ToString(), maskFields.Rows[f][11].ToString());

                                            break;
                                        case 41:
                                            //BDS05Ctrl41 qnh.
                                            break;

                                        case 55:
                                            //me055: CPR Lat odd Frame.
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // The two returned elements go into columns 3 and 4; an empty
                                // result leaves the row unchanged.
                                myContainer.UpdateDecodedFields(maskFields);
                                encodedFields = myContainer.GetEncodingFrame(maskNo);
                                if (encodedFields.Count > 0)
                                {
                                    intruderBDSs[bds].BeginEdit();
                                    intruderBDSs[bds][3] = encodedFields[0];
                                    intruderBDSs[bds][4] = encodedFields[1];
                                    intruderBDSs[bds].EndEdit();
                                }

                            }

                        }

                    }
                    break;
            }
        }
        /// <summary>
        /// Sets one bit field of the intruder's airborne position squitters and of its BDS rows
        /// with value 5, given the field's value, start bit and width. Each row goes to a
        /// currentScenario method instead of being decoded into mask fields here.
        /// </summary>
        private void UpdatePositionSquittersOfIntruderByPosField(Int16 intruderNum, int intruderMode, string intruderType, int value, int startbit, int maxbits)
        {

            Type enIType = typeof( eIType);
            eIType intruderIType = eIType.Vehicle;
            // tableNum and icaoFieldcol stay 0 unless intruderType names Dynamic or Static; in
            // that case the lookup below uses table 0 and column 0.
            int tableNum = 0;
            int icaoFieldcol = 0;


            // Version Mode S, ADS-B
            switch (intruderMode)
            {
                case (int)eIMode.ModeSVCAS:
                case (int)eIMode.ModeSTCAS:
                case (int)eIMode.ModeSCATMINIAPP:
                case (int)eIMode.ModeSPASSIVE:
                    // Dynamic airplanes live in scenario table 3 with the ICAO address in column 5;
                    // static vehicles in table 2 with it in column 3.
                    if (intruderType == Enum.GetName(enIType, eIType.Dynamic)) { intruderIType = eIType.Airplane; tableNum = 3; icaoFieldcol = 5; }
                    if (intruderType == Enum.GetName(enIType, eIType.Static)) { intruderIType = eIType.Vehicle; tableNum = 2; icaoFieldcol = 3; }
                    // The filter text is built from the number; for example, intruderNum 12 gives
                    // Number = 12. Only the first match is used, and if nothing matches, target[0]
                    // throws IndexOutOfRangeException as soon as the first qualifying row needs
                    // it.
                    DataRow[] target = currentScenario.dataSetScenario.Tables[tableNum].Select("Number = " + intruderNum.ToString());
                    // Squitter rows are sorted by MaskID ascending, as in the other methods.
                    DataRow[] adbsSquitterRow = currentScenario.GetSquittersFromIntruder(intruderNum, intruderIType, "MaskID ASC");

                     for (int s = 0; s < adbsSquitterRow.Length; s++)
                    {
                        if (adbsSquitterRow[s].ItemArray[3].ToString().ToUpper().Contains("AIRBORNE POSITION"))
                        {
                            // Each airborne position row gets the same value, start bit and width,
                            // plus the text in column icaoFieldcol of the target row parsed as a
                            // decimal UInt32, and mytools.OwnModeSAA cast to uint; the column is
                            // re-read and re-parsed for every row.
                            currentScenario.UpdatePosFieldsMSSquitterRow(adbsSquitterRow[s], value, startbit, maxbits, Convert.ToUInt32(target[0].ItemArray[icaoFieldcol].ToString()), (uint)mytools.OwnModeSAA);
                        }

                    }
                    // BDS rows are filtered by the value 5 in column 2 and by the absence of NO
                    // POSITION INFORMATION in their description; rows with 6 are not touched here.
                    DataRow[] intruderBDSs = currentScenario.GetBDSRegisterFromIntruder(intruderNum, intruderIType);

                    for (int bds = 0; bds < intruderBDSs.Length; bds++)
                    {
                        // && stops at the first false test, so the description is examined only
                        // for rows with value 5.
                        if ((Convert.ToInt16(intruderBDSs[bds].ItemArray[2].ToString()) == 5) && (!intruderBDSs[bds].ItemArray[1].ToString().ToUpper().Contains("NO POSITION INFORMATION")))
                        {
                            // BDS rows go through UpdatePosFieldsBDSRow instead of the squitter
                            // method, with the same value, start bit, width, address and
                            // OwnModeSAA arguments.
                            currentScenario.UpdatePosFieldsBDSRow(intruderBDSs[bds], value, startbit, maxbits, Convert.ToUInt32(target[0].ItemArray[icaoFieldcol].ToString()), (uint)mytools.OwnModeSAA);
                        }

                    }
                    break;
            }
        }
        /// <summary>
        /// Velocity counterpart of the position bit-field method: applies value, start bit and
        /// width to velocity squitters and to BDS rows whose column 2 value is 9.
        /// </summary>
        private void UpdateVelocitySquittersOfIntruderByVelField(Int16 intruderNum, int intruderMode, string intruderType, int value, int startbit, int maxbits)
        {

            Type enIType = typeof( eIType);
            eIType intruderIType = eIType.Vehicle;
            int tableNum = 0;
            int icaoFieldcol = 0;


            // Version Mode S, ADS-B
            switch (intruderMode)
            {
                case (int)eIMode.ModeSVCAS:
                case (int)eIMode.ModeSTCAS:
                case (int)eIMode.ModeSCATMINIAPP:
                case (int)eIMode.ModeSPASSIVE:
                    if (intruderType == Enum.GetName(enIType, eIType.Dynamic)) { intruderIType = eIType.Airplane; tableNum = 3; icaoFieldcol = 5; }
                    if (intruderType == Enum.GetName(enIType, eIType.Static)) { intruderIType = eIType.Vehicle; tableNum = 2; icaoFieldcol = 3; }
                    // Same lookup as in the position bit-field method; a missing match throws only
                    // once a qualifying squitter or BDS row needs the address.
                    DataRow[] target = currentScenario.dataSetScenario.Tables[tableNum].Select("Number = " + intruderNum.ToString());
                    DataRow[] adbsSquitterRow = currentScenario.GetSquittersFromIntruder(intruderNum, intruderIType, "MaskID ASC");

                     for (int s = 0; s < adbsSquitterRow.Length; s++)
                    {
                        // A squitter qualifies if its upper-cased description contains either
                        // velocity phrase, so rows of both kinds receive the same value at the
                        // same start bit and width.
                        if (adbsSquitterRow[s].ItemArray[3].ToString().ToUpper().Contains("VELOCITY OVER GROUND") || adbsSquitterRow[s].ItemArray[3].ToString().ToUpper().Contains("AIRSPEED AND HEADING"))
                        {
                            currentScenario.UpdateVelFieldsMSSquitterRow(adbsSquitterRow[s], value, startbit, maxbits, Convert.ToUInt32(target[0].ItemArray[icaoFieldcol].ToString()), (uint)mytools.OwnModeSAA);
                        }

                    }
                    DataRow[] intruderBDSs = currentScenario.GetBDSRegisterFromIntruder(intruderNum, intruderIType);

                    for (int bds = 0; bds < intruderBDSs.Length; bds++)
                    {
                        // Only the column 2 value is tested; unlike the position method, no
                        // description text excludes a row with value 9.
                        if (Convert.ToInt16(intruderBDSs[bds].ItemArray[2].ToString()) == 9)
                        {
                            // BDS rows use UpdateVelFieldsBDSRow with the same arguments the
                            // squitter rows receive.
                            currentScenario.UpdateVelFieldsBDSRow(intruderBDSs[bds], value, startbit, maxbits, Convert.ToUInt32(target[0].ItemArray[icaoFieldcol].ToString()), (uint)mytools.OwnModeSAA);
                        }

                    }
                    break;
            }
        }
        /// <summary>
        /// Applies value, start bit and width to the intruder's squitters whose description
        /// contains AIRCRAFT OPERATIONAL STATUS; unlike the position and velocity bit-field
        /// methods, it makes no pass over BDS rows.
        /// </summary>
        private void UpdateAOSSquittersOfIntruderByAOSField(Int16 intruderNum, int intruderMode, string intruderType, int value, int startbit, int maxbits)
        {

            Type enIType = typeof( eIType);
            eIType intruderIType = eIType.Vehicle;
            int tableNum = 0;
            int icaoFieldcol = 0;

            // Version Mode S, ADS-B
            switch (intruderMode)
            {
                case (int)eIMode.ModeSVCAS:
                case (int)eIMode.ModeSTCAS:
                case (int)eIMode.ModeSCATMINIAPP:
                case (int)eIMode.ModeSPASSIVE:
                    if (intruderType == Enum.GetName(enIType, eIType.Dynamic)) { intruderIType = eIType.Airplane; tableNum = 3; icaoFieldcol = 5; }
                    if (intruderType == Enum.GetName(enIType, eIType.Static)) { intruderIType = eIType.Vehicle; tableNum = 2; icaoFieldcol = 3; }
                    // target is read only inside the loop, so an intruder with no matching
                    // operational status squitter never reads target[0].
                    DataRow[] target = currentScenario.dataSetScenario.Tables[tableNum].Select("Number = " + intruderNum.ToString());
                    DataRow[] adbsSquitterRow = currentScenario.GetSquittersFromIntruder(intruderNum, intruderIType, "MaskID ASC");

                     for (int s = 0; s < adbsSquitterRow.Length; s++)
                    {
                        if (adbsSquitterRow[s].ItemArray[3].ToString().ToUpper().Contains("AIRCRAFT OPERATIONAL STATUS"))
                        {
                            // Each matching row is updated through UpdateAOSFieldsMSSquitterRow
                            // with the intruder's stored address parsed as UInt32 and OwnModeSAA.
                            currentScenario.UpdateAOSFieldsMSSquitterRow(adbsSquitterRow[s], value, startbit, maxbits, Convert.ToUInt32(target[0].ItemArray[icaoFieldcol].ToString()), (uint)mytools.OwnModeSAA);
                        }

                    }

                    // Any intruderMode outside the four Mode S modes leaves every row as it was.
                    break;
            }
        }
         #endregion
        #endregion
    }
}
