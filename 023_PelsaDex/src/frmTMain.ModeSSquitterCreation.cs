/*
 * Rebuilds or patches the Mode S squitter rows and BDS register rows that
 * currentScenario.dataSetScenario holds for one intruder, after that intruder's settings change.
 * Most methods first choose the air or ground tables and column positions by matching the type
 * string against the eIType member names, then read the intruder's row by Number. The surface
 * update decodes selected frames through myContainer, overwrites a few fields from the intruder
 * row and stores the re-encoded frame. The other updates delete squitter and register rows and
 * regenerate defaults through the scenario's CreateDefault calls. Schedule rows are removed with
 * the squitters only when the updatemsschedule flag is false. CreateModeSSquitters maps a mode to
 * a DF and drives the full rebuild in ThruMSSquitterGridForChangingDF.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Ports;
using TPGEReedSol;
using DorbeVan;
using TPGEUtilities;
using TalsaVex;
using TPGEExportData;
using TPGEFruitPower;
using TPGEMessage;
using SYTATIX;
using SoltaVel;
using GarneVik;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Reflection.Emit;
using NationalInstruments;
using System.Linq;
using AlvaLor;
using System.Security.Principal;

using NumericEntry;
using System.Xml.Linq;
using System.ServiceProcess;
using System.ServiceModel;
using TrafficDisplay;
using ListBox = System.Windows.Forms.ListBox;
using MenuItem = System.Windows.Forms.MenuItem;
using System.Windows.Markup;

/// <summary>
/// Entry into ADSBTouchScreen
/// </summary>
namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        #region Safety Intruder Variables
        #endregion

        #region GlobalClasses

        #endregion

        /// <summary>
        /// Re-encodes the intruder's surface-position squitters and its register rows whose column
        /// 2 value is 9 or 6 from current intruder data. No rows are added or removed. Each row is
        /// decoded into a field table through its mask ID and stored bytes. Only the fields with
        /// codes 38 and 46 get new values. The table then goes back through UpdateDecodedFields,
        /// and the frame returned by GetEncodingFrame is written into the row.
        /// </summary>
        private void UpdateSurfaceSquittersOfIntruder(short intruderNum, int intruderMode, string intruderType)
        {
            Type intruderTypeEnum = typeof(eIType);
            // If intruderType matches neither of the first two enum names, eIType stays Ground and
            // intruderTableIndex stays 0.
            eIType eIType = eIType.Ground;
            int intruderTableIndex = 0;
            // iType is passed to GetAttributeValue for field 38. It becomes 3 only when the DO-260
            // column holds text other than "DO-260" or "DO-260A". It stays 0 when the group check
            // below fails.
            int iType = 0;
            short nMaskID = 0, nDF = 0;
            double heading = 0.0, parsedHeading;
            // Modes 0, 5, 1 and 2 share one body. Any other mode falls out of the switch, and the
            // method changes nothing.
            switch (intruderMode)
            {
                case 0:
                case 5:
                case 1:
                case 2:
                    // Enum.GetName returns the name of the member with the given value, so
                    // intruderType is compared as text. A match on value 0 selects Air and table
                    // 3, and a match on value 1 selects Ground and table 2.
                    if (intruderType == Enum.GetName(intruderTypeEnum, 0))
                    {
                        eIType = eIType.Air;
                        intruderTableIndex = 3;
                    }
                    if (intruderType == Enum.GetName(intruderTypeEnum, 1))
                    {
                        eIType = eIType.Ground;
                        intruderTableIndex = 2;
                    }

                    DataTable dataTable;
                    // Select takes a filter expression, so intruderNum is formatted into the
                    // string. Everything below reads row 0, so at least one intruder row with that
                    // Number must exist.
                    DataRow[] intruderRows = currentScenario.dataSetScenario.Tables[intruderTableIndex].Select("Number = " + intruderNum.ToString());
                    string modeSGroup = eIType == eIType.Air ? intruderRows[0][1].ToString() : intruderRows[0][1].ToString();
                    // Only these three group texts touch the DO-260 setting and iType. For any
                    // other group, SetDO260 is not called and iType stays 0.
                    if (modeSGroup.CompareTo("Mode S Extended") == 0 || modeSGroup.CompareTo("TIS-B Only") == 0 || modeSGroup.CompareTo("ADS-R") == 0)
                    {
                        string strDO260 = eIType == eIType.Air ? intruderRows[0][50].ToString() : intruderRows[0][50].ToString();
                        // Worked cases for column 50: "DO-260" gives SetDO260(1) with iType 0,
                        // "DO-260A" gives 2 with iType 0, and anything else, including an empty
                        // cell, gives 3 with iType 3.
                        if (strDO260.CompareTo("DO-260") == 0)
                        {
                            // myContainer is reached here through the type name, so it is a static
                            // member, and the value set here is shared by every frmTMain instance.
                            PelsaDex.frmTMain.myContainer.SetDO260(1);
                            iType = 0;
                        }
                        else if (strDO260.CompareTo("DO-260A") == 0)
                        {
                            PelsaDex.frmTMain.myContainer.SetDO260(2);
                            iType = 0;
                        }
                        else
                        {
                            PelsaDex.frmTMain.myContainer.SetDO260(3);
                            iType = 3;
                        }
                    }
                    // Rows come back ordered by MaskID. ToUpper before Contains makes the "SURFACE
                    // POSITION" test ignore letter case, and all matching rows are processed, not
                    // just the first.
                    DataRow[] squitterRows = currentScenario.GetSquittersFromIntruder(intruderNum, eIType, "MaskID ASC");
                    for (int squitterIndex = 0; squitterIndex < squitterRows.Length; ++squitterIndex)
                    {
                        if (squitterRows[squitterIndex].ItemArray[3].ToString().ToUpper().Contains("SURFACE POSITION"))
                        {
                            // Column 7 holds the mask ID, and column 1 the stored frame, which the
                            // cast requires to be a byte array. Both are needed to decode the
                            // row's present fields before any of them is overwritten.
                            nMaskID = Convert.ToInt16(squitterRows[squitterIndex][7].ToString());
                            DataTable squitterFields = myContainer.GetMaskIDFieldsCollection(nMaskID, (byte[])squitterRows[squitterIndex][1]);
                            // Column 4 of each field row is its field code. Only codes 38 and 46
                            // receive new values. Every other code, whether listed or caught by
                            // default, reaches continue and keeps its decoded value.
                            for (int fieldIndex = 0; fieldIndex < squitterFields.Rows.Count; ++fieldIndex)
                            {
                                switch (Convert.ToInt16(squitterFields.Rows[fieldIndex][4]))
                                {
                                    case 1:
                                    case 6:
                                    case 9:
                                    case 33:
                                        continue;
                                    // For code 38, column 67 of the intruder row chooses the
                                    // source. "Speed" formats the number in column 68 and clears
                                    // column 8. Any other text converts column 69 through
                                    // GetAttributeValue and stores that text in column 8. The air
                                    // and ground branches do the same thing.
                                    case 38:
                                        switch (eIType)
                                        {
                                            case eIType.Air:
                                                if (intruderRows[0][67].ToString().CompareTo("Speed") == 0)
                                                {
                                                    squitterFields.Rows[fieldIndex][2] = mytools.FieldFormat(Convert.ToDouble(intruderRows[0][68].ToString()), squitterFields.Rows[fieldIndex][6].ToString(), squitterFields.Rows[fieldIndex][11].ToString());
                                                    squitterFields.Rows[fieldIndex][8] = "";
                                                    break;
                                                }
                                                // GetAttributeValue gets 24 and iType, so the DO-260
                                                // choice made above changes how the text in column
                                                // 69 becomes a number.
                                                squitterFields.Rows[fieldIndex][2] = mytools.FieldFormat(myContainer.GetAttributeValue(24, iType, intruderRows[0][69].ToString()), squitterFields.Rows[fieldIndex][6].ToString(), squitterFields.Rows[fieldIndex][11].ToString());
                                                squitterFields.Rows[fieldIndex][8] = intruderRows[0][69].ToString();
                                                break;
                                            case eIType.Ground:
                                                if (intruderRows[0][67].ToString().CompareTo("Speed") == 0)
                                                {
                                                    squitterFields.Rows[fieldIndex][2] = mytools.FieldFormat(Convert.ToDouble(intruderRows[0][68].ToString()), squitterFields.Rows[fieldIndex][6].ToString(), squitterFields.Rows[fieldIndex][11].ToString());
                                                    squitterFields.Rows[fieldIndex][8] = "";
                                                    break;
                                                }
                                                squitterFields.Rows[fieldIndex][2] = mytools.FieldFormat(myContainer.GetAttributeValue(24, iType, intruderRows[0][69].ToString()), squitterFields.Rows[fieldIndex][6].ToString(), squitterFields.Rows[fieldIndex][11].ToString());
                                                squitterFields.Rows[fieldIndex][8] = intruderRows[0][69].ToString();
                                                break;
                                        }
                                        break;
                                    case 45:
                                        continue;
                                    // For code 46, air intruders read column 20 and ground
                                    // intruders read column 18. Text that does not parse becomes
                                    // 0. A negative value has 360 added once, so -90 becomes 270,
                                    // while -400 becomes -40 and stays negative.
                                    case 46:
                                        switch (eIType)
                                        {
                                            case eIType.Air:
                                                if (double.TryParse(intruderRows[0][20].ToString(), out parsedHeading))
                                                {
                                                    heading = parsedHeading < 0.0 ? parsedHeading + 360.0 : parsedHeading;
                                                }
                                                else
                                                {
                                                    heading = 0.0;
                                                }
                                                squitterFields.Rows[fieldIndex][2] = mytools.FieldFormat(heading, squitterFields.Rows[fieldIndex][6].ToString(), squitterFields.Rows[fieldIndex][11].ToString());
                                                break;
                                            case eIType.Ground:
                                                if (double.TryParse(intruderRows[0][18].ToString(), out parsedHeading))
                                                {
                                                    heading = parsedHeading < 0.0 ? parsedHeading + 360.0 : parsedHeading;
                                                }
                                                else
                                                {
                                                    heading = 0.0;
                                                }
                                                squitterFields.Rows[fieldIndex][2] = mytools.FieldFormat(heading, squitterFields.Rows[fieldIndex][6].ToString(), squitterFields.Rows[fieldIndex][11].ToString());
                                                break;
                                        }
                                        break;
                                    case 53:
                                    case 54:
                                    case 55:
                                    case 72:
                                        continue;
                                    default:
                                        continue;
                                }
                            }
                            // GetEncodingFrame receives only the mask ID, so the edited fields
                            // reach it through this UpdateDecodedFields call, and the two calls
                            // must stay in this order.
                            myContainer.UpdateDecodedFields(squitterFields);
                            ArrayList encodingFrame = myContainer.GetEncodingFrame(nMaskID);
                            // An empty list leaves the row unchanged. Otherwise element 0 goes to
                            // column 1 (the bytes read above) and element 1 to column 2, inside
                            // one BeginEdit/EndEdit pair.
                            if (encodingFrame.Count > 0)
                            {
                                squitterRows[squitterIndex].BeginEdit();
                                squitterRows[squitterIndex][1] = encodingFrame[0];
                                squitterRows[squitterIndex][2] = encodingFrame[1];
                                squitterRows[squitterIndex].EndEdit();
                            }
                        }
                    }
                    // The register pass repeats the squitter pass with other columns. Column 2
                    // selects the row (9 or 6), column 8 holds the mask ID, column 3 the frame
                    // bytes, and the new frame goes to columns 3 and 4.
                    DataRow[] bdsRegisterRows = currentScenario.GetBDSRegisterFromIntruder(intruderNum, eIType);
                    for (int registerIndex = 0; registerIndex < bdsRegisterRows.Length; ++registerIndex)
                    {
                        nDF = Convert.ToInt16(bdsRegisterRows[registerIndex].ItemArray[2].ToString());
                        if (nDF == 9 || nDF == 6)
                        {
                            nMaskID = Convert.ToInt16(bdsRegisterRows[registerIndex][8].ToString());
                            DataTable registerFields = myContainer.GetMaskIDFieldsCollection(nMaskID, (byte[])bdsRegisterRows[registerIndex][3]);
                            for (int fieldIndex = 0; fieldIndex < registerFields.Rows.Count; ++fieldIndex)
                            {
                                switch (Convert.ToInt16(registerFields.Rows[fieldIndex][4]))
                                {
                                    case 1:
                                    case 6:
                                    case 9:
                                    case 33:
                                        continue;
                                    case 38:
                                        switch (eIType)
                                        {
                                            case eIType.Air:
                                                if (intruderRows[0][67].ToString().CompareTo("Speed") == 0)
                                                {
                                                    registerFields.Rows[fieldIndex][2] = mytools.FieldFormat(Convert.ToDouble(intruderRows[0][68].ToString()), registerFields.Rows[fieldIndex][6].ToString(), registerFields.Rows[fieldIndex][11].ToString());
                                                    registerFields.Rows[fieldIndex][8] = "";
                                                    break;
                                                }
                                                registerFields.Rows[fieldIndex][2] = mytools.FieldFormat(myContainer.GetAttributeValue(24, iType, intruderRows[0][69].ToString()), registerFields.Rows[fieldIndex][6].ToString(), registerFields.Rows[fieldIndex][11].ToString());
                                                registerFields.Rows[fieldIndex][8] = intruderRows[0][69].ToString();
                                                break;
                                            case eIType.Ground:
                                                if (intruderRows[0][67].ToString().CompareTo("Speed") == 0)
                                                {
                                                    registerFields.Rows[fieldIndex][2] = mytools.FieldFormat(Convert.ToDouble(intruderRows[0][68].ToString()), registerFields.Rows[fieldIndex][6].ToString(), registerFields.Rows[fieldIndex][11].ToString());
                                                    registerFields.Rows[fieldIndex][8] = "";
                                                    break;
                                                }
                                                registerFields.Rows[fieldIndex][2] = mytools.FieldFormat(myContainer.GetAttributeValue(24, iType, intruderRows[0][69].ToString()), registerFields.Rows[fieldIndex][6].ToString(), registerFields.Rows[fieldIndex][11].ToString());
                                                registerFields.Rows[fieldIndex][8] = intruderRows[0][69].ToString();
                                                break;
                                        }
                                        break;
                                    case 45:
                                        continue;
                                    case 46:
                                        switch (eIType)
                                        {
                                            case eIType.Air:
                                                if (double.TryParse(intruderRows[0][20].ToString(), out parsedHeading))
                                                {
                                                    heading = parsedHeading < 0.0 ? parsedHeading + 360.0 : parsedHeading;
                                                }
                                                else
                                                {
                                                    heading = 0.0;
                                                }
                                                registerFields.Rows[fieldIndex][2] = mytools.FieldFormat(heading, registerFields.Rows[fieldIndex][6].ToString(), registerFields.Rows[fieldIndex][11].ToString());
                                                break;
                                            case eIType.Ground:
                                                if (double.TryParse(intruderRows[0][18].ToString(), out parsedHeading))
                                                {
                                                    heading = parsedHeading < 0.0 ? parsedHeading + 360.0 : parsedHeading;
                                                }
                                                else
                                                {
                                                    heading = 0.0;
                                                }
                                                registerFields.Rows[fieldIndex][2] = mytools.FieldFormat(heading, registerFields.Rows[fieldIndex][6].ToString(), registerFields.Rows[fieldIndex][11].ToString());
                                                break;
                                        }
                                        break;
                                    case 53:
                                    case 54:
                                    case 55:
                                    case 72:
                                        continue;
                                    default:
                                        continue;
                                }
                            }
                            myContainer.UpdateDecodedFields(registerFields);
                            ArrayList encodingFrame = myContainer.GetEncodingFrame(nMaskID);
                            if (encodingFrame.Count > 0)
                            {
                                bdsRegisterRows[registerIndex].BeginEdit();
                                bdsRegisterRows[registerIndex][3] = encodingFrame[0];
                                bdsRegisterRows[registerIndex][4] = encodingFrame[1];
                                bdsRegisterRows[registerIndex].EndEdit();
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Replaces the intruder's velocity squitter and its register row with column 2 value 9. It
        /// deletes them and regenerates defaults with imf 9 for every intruder row with that
        /// Number.
        /// </summary>
        private void UpdateVelocityTypeSquitterOfIntruderByGround(short intruderNum, int intruderMode, string intruderType, bool updatemsschedule)
        {
 
            Type intruderTypeEnum = typeof(eIType);
            eIType eIType = eIType.Ground;
            int squitterTableIndex = 0;
            int bdsRegisterTableIndex = 0;
            int intruderTableIndex = 0;
            int dfColumn = 0;
            int afcaColumn = 0;
            short nextExtDF;
            byte imf = 9;
            switch (intruderMode)
            {
                case 0:
                case 5:
                case 1:
                case 2:
                    // Air and ground intruders keep their data in different tables: squitters in 6
                    // or 5, registers in 8 or 7, intruder rows in 3 or 2. dfColumn and afcaColumn
                    // are 32 and 33 for air, or 30 and 31 for ground.
                    if (intruderType == Enum.GetName(intruderTypeEnum, 0))
                    {
                        eIType = eIType.Air;
                        squitterTableIndex = 6;
                        bdsRegisterTableIndex = 8;
                        intruderTableIndex = 3;
                        dfColumn = 32;
                        afcaColumn = 33;
                    }
                    if (intruderType == Enum.GetName(intruderTypeEnum, 1))
                    {
                        eIType = eIType.Ground;
                        squitterTableIndex = 5;
                        bdsRegisterTableIndex = 7;
                        intruderTableIndex = 2;
                        dfColumn = 30;
                        afcaColumn = 31;
                    }
                    DataTable defaultSquitters;
                    DataRow[] squitterRows = currentScenario.GetSquittersFromIntruder(intruderNum, eIType, "MaskID ASC");
                    // The break stops after the first match in MaskID order. If a
                    // velocity-over-ground squitter and an airspeed-and-heading squitter both
                    // exist, only the one with the lower MaskID is removed before the defaults are
                    // regenerated.
                    for (int index = 0; index < squitterRows.Length; ++index)
                    {
                        if (squitterRows[index].ItemArray[3].ToString().ToUpper().Contains("VELOCITY OVER GROUND") || squitterRows[index].ItemArray[3].ToString().ToUpper().Contains("AIRSPEED AND HEADING"))
                        {
                            // With updatemsschedule false, the schedule rows for this intruder and
                            // mask ID are removed as well. With true they stay, and the same flag
                            // is passed on to CreateDefaultSquitters.
                            if (!updatemsschedule)
                                currentScenario.RemoveMSSchedule("INumber = " + intruderNum.ToString() + " AND MaskID = " + squitterRows[index].ItemArray[7].ToString(), eIType);
                            // DataRowCollection.Remove takes the row out of the table instead of
                            // only marking it deleted, so later Select calls no longer see it.
                            currentScenario.dataSetScenario.Tables[squitterTableIndex].Rows.Remove(squitterRows[index]);
                            break;
                        }
                    }
                    DataRow[] bdsRegisterRows = currentScenario.GetBDSRegisterFromIntruder(intruderNum, eIType);
                    for (int index = 0; index < bdsRegisterRows.Length; ++index)
                    {
                        // Only the first register row with column 2 value 9 is removed. Register
                        // removal does no schedule cleanup.
                        if (Convert.ToInt16(bdsRegisterRows[index].ItemArray[2].ToString()) == 9)
                        {
                            currentScenario.dataSetScenario.Tables[bdsRegisterTableIndex].Rows.Remove(bdsRegisterRows[index]);
                            break;
                        }
                    }
                    DataRow[] intruderRows = currentScenario.dataSetScenario.Tables[intruderTableIndex].Select("Number = " + intruderNum.ToString());
                    for (int index = 0; index < intruderRows.Length; ++index)
                    {
                        // The DF stored in the intruder row's dfColumn chooses the default
                        // squitter table from myContainer, and the same value goes to
                        // CreateDefaultSquitters.
                        nextExtDF = Convert.ToInt16(intruderRows[index].ItemArray[dfColumn].ToString());
                        defaultSquitters = myContainer.GetDefaultSquitters(nextExtDF);
                        currentScenario.CreateDefaultSquitters(intruderNum, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, nextExtDF, Convert.ToInt16(intruderRows[index].ItemArray[afcaColumn].ToString()), intruderRows[index].ItemArray, defaultSquitters, eIType, imf, updatemsschedule);
                        // Registers are recreated only for rows whose DF equals
                        // mytools.ExtendedDF. For any other DF, the register row removed above is
                        // not replaced.
                        if (nextExtDF == mytools.ExtendedDF)
                            currentScenario.CreateDefaultBDSRegisters(intruderNum, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, intruderRows[index].ItemArray, eIType, imf);
                    }
                    break;
            }
        }

        /// <summary>
        /// Replaces the intruder's identification squitter and its register row number 8, then
        /// regenerates defaults with imf 8. On the ExtendedDF path it also copies 48 payload bits
        /// of the new register 8 frame into every register 32 frame and re-splits each frame around
        /// iaddress.
        /// </summary>
        private void UpdateIdentificationSquitterOfIntruder(short intruderNum, int intruderMode, string intruderType, uint iaddress,bool updatemsschedule)
        {
            Type intruderTypeEnum = typeof(eIType);
            eIType eIType = eIType.Ground;
            int squitterTableIndex = 0;
            int bdsRegisterTableIndex = 0;
            int intruderTableIndex = 0;
            int dfColumn = 0;
            int afcaColumn = 0;
            short nextExtDF;
            short registerNumber = 0;
            switch (intruderMode)
            {
                case 0:
                case 5:
                case 1:
                case 2:
                    if (intruderType == Enum.GetName(intruderTypeEnum, 0))
                    {
                        eIType = eIType.Air;
                        squitterTableIndex = 6;
                        bdsRegisterTableIndex = 8;
                        intruderTableIndex = 3;
                        dfColumn = 32;
                        afcaColumn = 33;
                    }
                    if (intruderType == Enum.GetName(intruderTypeEnum, 1))
                    {
                        eIType = eIType.Ground;
                        squitterTableIndex = 5;
                        bdsRegisterTableIndex = 7;
                        intruderTableIndex = 2;
                        dfColumn = 30;
                        afcaColumn = 31;
                    }
                    DataTable defaultSquitters;
                    DataRow[] squitterRows = currentScenario.GetSquittersFromIntruder(intruderNum, eIType, "MaskID ASC");
                    for (int index = 0; index < squitterRows.Length; ++index)
                    {
                        // The test ignores letter case, and any column 3 text containing
                        // IDENTIFICATION matches. Only the first such row in MaskID order is
                        // removed.
                        if (squitterRows[index].ItemArray[3].ToString().ToUpper().Contains("IDENTIFICATION"))
                        {
                            if (!updatemsschedule)
                                currentScenario.RemoveMSSchedule("INumber = " + intruderNum.ToString() + " AND MaskID = " + squitterRows[index].ItemArray[7].ToString(), eIType);
                            currentScenario.dataSetScenario.Tables[squitterTableIndex].Rows.Remove(squitterRows[index]);
                            break;
                        }
                    }
                    DataRow[] bdsRegisterRows = currentScenario.GetBDSRegisterFromIntruder(intruderNum, eIType);
                    for (int index = 0; index < bdsRegisterRows.Length; ++index)
                    {
                        // These rows were fetched before any row was created, so the newly created
                        // register rows are not in this array.
                        registerNumber = Convert.ToInt16(bdsRegisterRows[index].ItemArray[2].ToString());
                        if (registerNumber == 8)
                        {
                            currentScenario.dataSetScenario.Tables[bdsRegisterTableIndex].Rows.Remove(bdsRegisterRows[index]);
                            break;
                        }
                    }
                    DataRow[] intruderRows = currentScenario.dataSetScenario.Tables[intruderTableIndex].Select("Number = " + intruderNum.ToString());
                    for (int index = 0; index < intruderRows.Length; ++index)
                    {
                        nextExtDF = Convert.ToInt16(intruderRows[index].ItemArray[dfColumn].ToString());
                        defaultSquitters = myContainer.GetDefaultSquitters(nextExtDF);
                        currentScenario.CreateDefaultSquitters(intruderNum, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, nextExtDF, Convert.ToInt16(intruderRows[index].ItemArray[afcaColumn].ToString()), intruderRows[index].ItemArray, defaultSquitters, eIType, 8, updatemsschedule);
                        // The register 8 to 32 copy runs only on this ExtendedDF path, right after
                        // the default registers exist.
                        if (nextExtDF == mytools.ExtendedDF)
                        {
                            currentScenario.CreateDefaultBDSRegisters(intruderNum, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, intruderRows[index].ItemArray, eIType, 8);

                            // This lookup reuses bdsRegisterRows. It has to come after
                            // CreateDefaultBDSRegisters so it sees the register 8 row that call
                            // just created.
                            bdsRegisterRows = currentScenario.GetBDSRegisterByRegisterNumber(intruderNum, 8, eIType);
                            // An empty string stands for "no register 8 row found" and is tested
                            // by its Length below.
                            string register8Data = "";
                            for (int registerIndex = 0; registerIndex < bdsRegisterRows.Length; ++registerIndex)
                            {
                                // GetBinFormat expands column 4 to 112 characters for the
                                // substring that follows. Substring(40, 48) throws if the bit
                                // string has fewer than 88 characters.
                                DataRow registerRow = bdsRegisterRows[registerIndex];
                                // Only the last row found for register 8 sets register8Data. Its bits
                                // 40 to 87 become the source for the copy below.
                                register8Data = mytools.GetHexFormat(mytools.GetBinFormat(registerRow[4].ToString(), 112).Substring(40, 56 - 8));
                            }
                            // If there is no register 8 row, register8Data stays empty and the
                            // register 32 rows are left as they are.
                            if (register8Data.Length > 0)
                            {
                                // ulAA, capability and df only receive ref outputs from
                                // SplitFrameMessage. They are declared once and overwritten for
                                // each register 32 row.
                                uint ulAA = 0;
                                byte capability = 0;
                                byte df = 0;
                                byte imf;
                                // Every row found for register 32 gets the 48 payload bits copied
                                // out of register 8, and is then re-split with this intruder's
                                // address.
                                bdsRegisterRows = currentScenario.GetBDSRegisterByRegisterNumber(intruderNum, 32, eIType);
                                // With no register 32 rows the loop body never runs, and nothing
                                // else changes.
                                for (int registerIndex = 0; registerIndex < bdsRegisterRows.Length; ++registerIndex)
                                {
                                    DataRow registerRow = bdsRegisterRows[registerIndex];
                                    registerRow.BeginEdit();
                                    // Column 6 gives the frame length in bits. It sizes the bit
                                    // string here and is passed to SplitFrameMessage as a byte, a
                                    // cast that keeps only the low 8 bits of the value.
                                    short frameLength = Convert.ToInt16(registerRow[6].ToString());
                                    string frame = mytools.GetBinFormat(registerRow[4].ToString(), frameLength);
                                    // Remove(40, 48) followed by Insert(40, ...) swaps the same
                                    // span, so the frame keeps its length as long as the inserted
                                    // string has the 48 characters requested from GetBinFormat.
                                    frame = frame.Remove(40, 56 - 8).Insert(40, mytools.GetBinFormat(register8Data, 56 - 8));
                                    // Column 5 holds this row's imf, which SplitFrameMessage uses
                                    // when rebuilding the frame.
                                    imf = Convert.ToByte(registerRow[5].ToString());
                                    // SplitFrameMessage rebuilds the frame around the intruder
                                    // address and the own Mode S address. Its result comes back
                                    // through the last ref argument, and that value is what is
                                    // stored in columns 3 and 4. register8Data is also passed by ref,
                                    // so it may be overwritten inside the loop.
                                    mytools.SplitFrameMessage(iaddress, (uint)mytools.OwnModeSAA, imf, (byte)frameLength, mytools.GetHexFormat(frame), ref df, ref capability, ref register8Data, ref ulAA, ref frame);
                                    // Column 3 holds the frame as bytes and column 4 holds it as
                                    // hex. Both must be written from the same frame so they
                                    // stay in step.
                                    registerRow[3] = mytools.GetBytes(mytools.GetBinFormat(frame, frameLength));
                                    registerRow[4] = frame;
                                    registerRow.EndEdit();
                                }
                            }
                        }
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Rebuilds all squitters of the intruder and refreshes its registers. Every squitter row
        /// is removed, and default registers are removed while other registers are re-edited from
        /// the intruder row. Then, for each intruder row, a DF11 squitter and schedule may be
        /// created, and the default squitters are recreated.
        /// </summary>
        private void UpdateSquitterOfIntruder(short intruderNum, int intruderMode, string intruderType,  bool updatemsschedule)
        {
            Type intruderTypeEnum = typeof(eIType);
            eIType eIType = eIType.Ground;
            int squitterTableIndex = 0;
            int bdsRegisterTableIndex = 0;
            int intruderTableIndex = 0;
            int dfColumn = 0;
            int afcaColumn = 0;
            // These columns locate the intruder-row values that CreateMSSchedule needs: start,
            // stop, power and TX id. Air rows keep them at 3, 4, 13 and 38, ground rows at 48, 49,
            // 11 and 36.
            int startingAtColumn = 0;
            int stoppingAtColumn = 0;
            int powerSquitterColumn = 0;
            int txIdColumn = 0;
            short extDF = 0, fieldsMaskID = 0, nMaskID = 0;
            long ulSquitterId = 0;
            DataTable defaultSquitters;
            DataTable maskIdFieldsCollection = new DataTable();
            DataTable df11Squitter = new DataTable();
            switch (intruderMode)
            {
                case 0:
                case 5:
                case 1:
                case 2:
                    if (intruderType == Enum.GetName(intruderTypeEnum, 0))
                    {
                        eIType = eIType.Air;
                        squitterTableIndex = 6;
                        bdsRegisterTableIndex = 8;
                        intruderTableIndex = 3;
                        dfColumn = 32;
                        afcaColumn = 33;
                        startingAtColumn = 3;
                        stoppingAtColumn = 4;
                        powerSquitterColumn = 13;
                        txIdColumn = 38;
                    }
                    if (intruderType == Enum.GetName(intruderTypeEnum, 1))
                    {
                        eIType = eIType.Ground;
                        squitterTableIndex = 5;
                        bdsRegisterTableIndex = 7;
                        intruderTableIndex = 2;
                        dfColumn = 30;
                        afcaColumn = 31;
                        startingAtColumn = 48;
                        stoppingAtColumn = 49;
                        powerSquitterColumn = 11;
                        txIdColumn = 36;
                    }
                    // Every squitter of the intruder is removed, not one kind only, so the
                    // defaults created below make up the whole new set.
                    DataRow[] relatedMSsquitters = currentScenario.GetSquittersFromIntruder(intruderNum, eIType, "MaskID ASC");
                    for (int index = 0; index < relatedMSsquitters.Length; ++index)
                    {
                        // Schedules go only when updatemsschedule is false. DeleteFMS and the row
                        // removal happen in either case.
                        if (!updatemsschedule)
                            currentScenario.RemoveMSSchedule("INumber = " + intruderNum.ToString() + " AND MaskID = " + relatedMSsquitters[index].ItemArray[7].ToString(), eIType);
                        mytools.DeleteFMS(currentScenario.dataSetScenario, relatedMSsquitters[index].ItemArray, eIType);
                        currentScenario.dataSetScenario.Tables[squitterTableIndex].Rows.Remove(relatedMSsquitters[index]);
                    }
                    // Both arrays are taken before the loop. The register loop removes some rows
                    // and edits others while it works from this fixed array.
                    DataRow[] bdsRegisterFromIntruder = currentScenario.GetBDSRegisterFromIntruder(intruderNum, eIType);
                    DataRow[] intruderRows = currentScenario.dataSetScenario.Tables[intruderTableIndex].Select("Number = " + intruderNum.ToString());
                    for (int index = 0; index < bdsRegisterFromIntruder.Length; ++index)
                    {
                        // IsDefaultBDSRegister decides from the register number in column 2.
                        // Default registers are dropped and may be recreated below. Other
                        // registers stay and are only re-edited.
                        if (mytools.IsDefaultBDSRegister(Convert.ToInt16(bdsRegisterFromIntruder[index].ItemArray[2].ToString())))
                            currentScenario.dataSetScenario.Tables[bdsRegisterTableIndex].Rows.Remove(bdsRegisterFromIntruder[index]);
                        else
                        {
                            // Column 8 holds the mask ID and column 3 the stored bytes. The
                            // decoded fields go to EditBDSRow together with the intruder row's
                            // values and the register row itself.
                            fieldsMaskID = Convert.ToInt16(bdsRegisterFromIntruder[index][8].ToString());
                            maskIdFieldsCollection = myContainer.GetMaskIDFieldsCollection(fieldsMaskID, (byte[])bdsRegisterFromIntruder[index][3]);
                            // intruderRows[0] is the intruder's own row, so this assumes Select found
                            // the intruder.
                            currentScenario.EditBDSRow(eIType, maskIdFieldsCollection, intruderRows[0].ItemArray, bdsRegisterFromIntruder[index]);                          
                        }

                    }
                    for (int intruderIndex = 0; intruderIndex < intruderRows.Length; ++intruderIndex)
                    {
                        // DF11 data is created only for one of these four scenario types and only
                        // in mode 0. Otherwise only the default squitters below are made.
                        if (currentScenario.ScenarioType == eScenarioType.Intruder || currentScenario.ScenarioType == eScenarioType.ADSB || currentScenario.ScenarioType == eScenarioType.Trackfile || currentScenario.ScenarioType == eScenarioType.AircraftState)
                        {
                            if (intruderMode == 0)
                            {
                                // Row 0 of the squitter for mask ID 5 supplies the mask ID in
                                // column 0, a text in column 1, the frame bytes in column 2, and
                                // two short values from columns 5 and 4 for CreateDF11.
                                df11Squitter = myContainer.GetSquitterByMaskID(5);
                                fieldsMaskID = Convert.ToInt16(df11Squitter.Rows[0][0]);
                                maskIdFieldsCollection = myContainer.GetMaskIDFieldsCollection(fieldsMaskID, (byte[])df11Squitter.Rows[0][2]);
                                if (df11Squitter != null && df11Squitter.Rows.Count > 0 && maskIdFieldsCollection != null && maskIdFieldsCollection.Rows.Count > 0)
                                {
                                    // CreateDF11 returns the new squitter id through ulSquitterId,
                                    // which the schedule call below uses, so it has to run first.
                                    currentScenario.CreateDF11(intruderNum, eIType, Convert.ToInt16(df11Squitter.Rows[0][0].ToString()), df11Squitter.Rows[0][1].ToString(), Convert.ToInt16(df11Squitter.Rows[0][5].ToString()), Convert.ToInt16(df11Squitter.Rows[0][4].ToString()), maskIdFieldsCollection, intruderRows[intruderIndex].ItemArray, ref ulSquitterId);
                                    // A schedule is created when none exists yet for this intruder
                                    // and mask ID, or whenever updatemsschedule is true. The
                                    // boolean argument is true only for ADSB and AircraftState
                                    // scenarios.
                                    if (currentScenario.GetWptMSScheduleCount("INumber = " + intruderNum.ToString() + " And MaskID = " + df11Squitter.Rows[0][0].ToString(), "", eIType) <= 0 || updatemsschedule)
                                        currentScenario.CreateMSSchedule(intruderNum, intruderRows[intruderIndex][txIdColumn].ToString(), eIType, Convert.ToInt16(df11Squitter.Rows[0][0].ToString()), Convert.ToDouble(intruderRows[intruderIndex].ItemArray[startingAtColumn].ToString()), Convert.ToDouble(intruderRows[intruderIndex].ItemArray[stoppingAtColumn].ToString()), (currentScenario.ScenarioType == eScenarioType.ADSB || currentScenario.ScenarioType == eScenarioType.AircraftState), 1.0, Convert.ToInt16(intruderRows[intruderIndex].ItemArray[powerSquitterColumn].ToString()), ulSquitterId, updatemsschedule, mytools.DF11MaskID, false, 0, df11Squitter.Rows[0][1].ToString());

                                }
                            }
                        }
                        // The DF is read from the intruder row, so the row must already hold the
                        // new DF before this rebuild runs.
                        short nextExtDF = Convert.ToInt16(intruderRows[intruderIndex].ItemArray[dfColumn].ToString());
                        defaultSquitters = myContainer.GetDefaultSquitters(nextExtDF);
                        // If myContainer returns null or an empty table for this DF, nothing is
                        // created for this intruder row, registers included.
                        if (defaultSquitters != null && defaultSquitters.Rows.Count > 0)
                        {
                            // Selecting index 58 in ddlScenarios switches to
                            // CreatePriorityDefaultSquitters. That call also receives
                            // IGroundSpeedModifier and IGlobe_GroundSpeed and creates no default
                            // registers.
                            if (currentScenario.ddlScenarios.SelectedIndex == 58)
                            {
                                currentScenario.CreatePriorityDefaultSquitters(intruderNum, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, nextExtDF, Convert.ToInt16(intruderRows[intruderIndex].ItemArray[afcaColumn].ToString()), intruderRows[intruderIndex].ItemArray, defaultSquitters, eIType, 255, updatemsschedule, currentScenario.IGroundSpeedModifier, currentScenario.IGlobe_GroundSpeed);
                            }
                            else
                            {
                                currentScenario.CreateDefaultSquitters(intruderNum, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, nextExtDF, Convert.ToInt16(intruderRows[intruderIndex].ItemArray[afcaColumn].ToString()), intruderRows[intruderIndex].ItemArray, defaultSquitters, eIType, 255, updatemsschedule);
                                if (nextExtDF == mytools.ExtendedDF)
                                    currentScenario.CreateDefaultBDSRegisters(intruderNum, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, intruderRows[intruderIndex].ItemArray, eIType, 255);
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Replaces oldaa with newaa in column 8 of the one-shot rows for intruder inumber. This
        /// happens only while tcasIntruder is in panelDisplay and imode is 3. Otherwise nothing
        /// changes. Air rows are in table 36 and ground rows in table 35. Example: rows holding 5,
        /// 7 and 5, with oldaa 5 and newaa 9, end up as 9, 7 and 9.
        /// </summary>
        private void UpdateOneShotAAOfIntruder(short inumber, string itype, int imode, int oldaa, int newaa)
        {
            Type intruderTypeEnum = typeof(eIType);
            int oneShotTableIndex = 0;
            // With a type name other than the two enum names, oneShotTableIndex stays 0 and table 0
            // is searched.
            if (panelDisplay.Controls.Count > 0 && panelDisplay.Controls.Contains(tcasIntruder) && imode == 3)
            {
                if (itype == Enum.GetName(intruderTypeEnum, 0))
                    oneShotTableIndex = 36;
                if (itype == Enum.GetName(intruderTypeEnum, 1))
                    oneShotTableIndex = 35;
                DataRow[] oneShotRows = currentScenario.dataSetScenario.Tables[oneShotTableIndex].Select("INumber = " + inumber.ToString());
                for (int index = 0; index < oneShotRows.Length; ++index)
                {
                    // Convert.ToInt32 throws if a row's column 8 is not a whole number. Rows with
                    // any other value are left unchanged.
                    if (Convert.ToInt32(oneShotRows[index].ItemArray[8].ToString()) == oldaa)
                    {
                        oneShotRows[index].BeginEdit();
                        oneShotRows[index][8] = newaa;
                        oneShotRows[index].EndEdit();
                    }
                }
            }
        }
        /// <summary>
        /// Removes all of the intruder's squitters and default registers, then recreates DF11 data
        /// and default squitters for the df argument rather than the DF stored on the intruder row.
        /// Default registers come back only for mytools.ExtendedDF outside the Intruder,
        /// DF4Intruder and Trackfile scenario types. With populate true, the grid is refreshed at
        /// the end.
        /// </summary>
        private void ThruMSSquitterGridForChangingDF(short intruderNum, string intruderType, int intruderMode, int intruderPosType, uint intruderMSAA, int intruderDO260, bool intruderGround, byte df, bool populate,  bool updatemschedule, short intruderIMF)
        {
            Type intruderTypeEnum = typeof(eIType);
            eIType eIType = eIType.Ground;
            int squitterTableIndex = 0;
            int bdsRegisterTableIndex = 0;
            int intruderTableIndex = 0;
            int afcaColumn = 0;
            int startingAtColumn = 0;
            int stoppingAtColumn = 0;
            int txIdColumn = 0;
            int powerSquitterColumn = 0;
            long ulSquitterId = 0;
            DataTable defaultSquitters;
            DataTable df11Squitter = new DataTable();
            DataTable df11Fields = new DataTable();

            if (tcasIntruder != null)
                tcasIntruder.numDF.Value = df;

            // There is no mode switch here, so the rebuild runs for any mode, and no DF column is
            // needed because df comes in as a parameter.
            if (intruderType == Enum.GetName(intruderTypeEnum, 0))
            {
                eIType = eIType.Air;
                squitterTableIndex = 6;
                bdsRegisterTableIndex = 8;
                intruderTableIndex = 3;
                afcaColumn = 33;
                startingAtColumn = 3;
                stoppingAtColumn = 4;
                powerSquitterColumn = 13;
                txIdColumn = 38;
            }
            if (intruderType == Enum.GetName(intruderTypeEnum, 1))
            {
                eIType = eIType.Ground;
                squitterTableIndex = 5;
                bdsRegisterTableIndex = 7;
                intruderTableIndex = 2;
                afcaColumn = 31;
                startingAtColumn = 48;
                stoppingAtColumn = 49;
                powerSquitterColumn = 11;
                txIdColumn = 36;
            }

            // As in UpdateSquitterOfIntruder, every squitter row is removed along with its FMS
            // data and, unless updatemschedule is true, its schedule.
            DataRow[] squitterRows = currentScenario.GetSquittersFromIntruder(intruderNum, eIType, "MaskID ASC");
            for (int index = 0; index < squitterRows.Length; ++index)
            {
                if (!updatemschedule)
                    currentScenario.RemoveMSSchedule("INumber = " + intruderNum.ToString() + " AND MaskID = " + squitterRows[index].ItemArray[7].ToString(), eIType);
                mytools.DeleteFMS(currentScenario.dataSetScenario, squitterRows[index].ItemArray, eIType);
                currentScenario.dataSetScenario.Tables[squitterTableIndex].Rows.Remove(squitterRows[index]);
            }
            DataRow[] bdsRegisterFromIntruder = currentScenario.GetBDSRegisterFromIntruder(intruderNum, eIType);
            for (int index = 0; index < bdsRegisterFromIntruder.Length; ++index)
            {
                // Non-default register rows are kept as they are. Unlike UpdateSquitterOfIntruder,
                // this method does not re-edit them.
                if (mytools.IsDefaultBDSRegister(Convert.ToInt16(bdsRegisterFromIntruder[index].ItemArray[2].ToString())))
                    currentScenario.dataSetScenario.Tables[bdsRegisterTableIndex].Rows.Remove(bdsRegisterFromIntruder[index]);
            }
            DataRow[] intruderRows = currentScenario.dataSetScenario.Tables[intruderTableIndex].Select("Number = " + intruderNum.ToString());
            for (int index = 0; index < intruderRows.Length; ++index)
            {
                if (currentScenario.ScenarioType == eScenarioType.Intruder || currentScenario.ScenarioType == eScenarioType.ADSB || currentScenario.ScenarioType == eScenarioType.Trackfile || currentScenario.ScenarioType == eScenarioType.AircraftState)
                {
                    if (intruderMode == 0)
                    {
                        df11Squitter = myContainer.GetSquitterByMaskID(5);
                        // The (int) unboxing cast requires column 0 of the mask ID 5 row to hold
                        // an int.
                        df11Fields = myContainer.GetMaskIDFieldsCollection((int)df11Squitter.Rows[0][0], (byte[])df11Squitter.Rows[0][2]);

                        currentScenario.CreateDF11(intruderNum, eIType, Convert.ToInt16(df11Squitter.Rows[0][0].ToString()), df11Squitter.Rows[0][1].ToString(), Convert.ToInt16(df11Squitter.Rows[0][5].ToString()), Convert.ToInt16(df11Squitter.Rows[0][4].ToString()), df11Fields, intruderRows[index].ItemArray, ref ulSquitterId);
                        if (currentScenario.GetWptMSScheduleCount("INumber = " + intruderNum.ToString() + " And MaskID = " + df11Squitter.Rows[0][0].ToString(), "", eIType) <= 0 || updatemschedule)
                            currentScenario.CreateMSSchedule(intruderNum, intruderRows[index][txIdColumn].ToString(), eIType, Convert.ToInt16(df11Squitter.Rows[0][0].ToString()), Convert.ToDouble(intruderRows[index].ItemArray[startingAtColumn].ToString()), Convert.ToDouble(intruderRows[index].ItemArray[stoppingAtColumn].ToString()), (currentScenario.ScenarioType == eScenarioType.ADSB || currentScenario.ScenarioType == eScenarioType.AircraftState), 1.0, Convert.ToInt16(intruderRows[index].ItemArray[powerSquitterColumn].ToString()), ulSquitterId, updatemschedule, mytools.DF11MaskID, false, 0, df11Squitter.Rows[0][1].ToString());


                    }
                }
                // The df parameter chooses the default squitter set, so every intruder row with
                // this Number gets the same DF whatever its DF column holds.
                defaultSquitters = myContainer.GetDefaultSquitters(df);
                currentScenario.CreateDefaultSquitters(intruderNum, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, df, Convert.ToInt16(intruderRows[index].ItemArray[afcaColumn].ToString()), intruderRows[index].ItemArray, defaultSquitters, eIType, 255, updatemschedule);
                // Register creation here also excludes the Intruder, DF4Intruder and Trackfile
                // scenario types, which UpdateSquitterOfIntruder does not check.
                if (df == mytools.ExtendedDF && currentScenario.ScenarioType != eScenarioType.Intruder && currentScenario.ScenarioType != eScenarioType.DF4Intruder && currentScenario.ScenarioType != eScenarioType.Trackfile)
                    currentScenario.CreateDefaultBDSRegisters(intruderNum, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, intruderRows[index].ItemArray, eIType, 255);
            }
            // PopulateSquittersGrid takes df by ref, but df is a value parameter here, so any
            // change it makes stays inside this method.
            if (populate)
                this.PopulateSquittersGrid(intruderNum, intruderMSAA, intruderType, intruderDO260, intruderGround, intruderMode, intruderPosType, intruderIMF, ref df);
        }
        /// <summary>
        /// Maps the mode to a DF, writes it to df and rebuilds the squitters through
        /// ThruMSSquitterGridForChangingDF. Mode 0 uses mytools.ExtendedDF, modes 1 and 2 use
        /// mytools.ADSBOnlyDF, and mode 5 uses mytools.FFSDF. When tcasIntruder's scenario type is
        /// AircraftState, mode 5 changes the payload through ChangingTargetPayload instead. Mode 5
        /// with tcasIntruder null, or any other mode, leaves df at 0.
        /// </summary>
        private void CreateModeSSquitters(short intruderNum, string intruderType, int intruderMode, int intruderPosType, uint intruderMSAA, int intruderDO260, bool intruderGround, bool updatemschedule, short imf, ref byte df)
        {
            // df is reset first, so the caller gets 0 whenever no DF branch runs.
            df = 0;
            if (intruderMode == 0)
            {
                df = mytools.ExtendedDF;
                // Every branch passes populate false, so the grid is not refreshed here.
                this.ThruMSSquitterGridForChangingDF(intruderNum, intruderType, intruderMode, intruderPosType, intruderMSAA, intruderDO260, intruderGround, mytools.ExtendedDF, false, updatemschedule,imf);
            }
            // This branch and the last one test the same scenario type with opposite results, so
            // at most one of them runs in a call.
            if (intruderMode == 5 && tcasIntruder != null && tcasIntruder.scenarioType != eScenarioType.AircraftState)
            {
                df = mytools.FFSDF;
                this.ThruMSSquitterGridForChangingDF(intruderNum, intruderType, intruderMode, intruderPosType, intruderMSAA, intruderDO260, intruderGround, mytools.FFSDF, false,  updatemschedule, imf);

            }
            if (intruderMode == 1 || intruderMode == 2)
            {
                df = mytools.ADSBOnlyDF;
                this.ThruMSSquitterGridForChangingDF(intruderNum, intruderType, intruderMode, intruderPosType, intruderMSAA, intruderDO260, intruderGround, mytools.ADSBOnlyDF, false,  updatemschedule, imf);
            }
            if (intruderMode == 5 && tcasIntruder != null && tcasIntruder.scenarioType == eScenarioType.AircraftState)
            {
               
               if ((tcasIntruder.scenarioType == eScenarioType.AircraftState) || (currentScenario.ddlScenarios.SelectedIndex == 77))
                 {
                    // These values come from the tcasIntruder and currentScenario controls, not
                    // from the method's parameters. SelectedItem.ToString() throws a
                    // NullReferenceException when nothing is selected.
                    string itype = tcasIntruder.cboType.SelectedItem.ToString();/// intruder type :::::air or ground
                    int imode = tcasIntruder.cboMode.SelectedIndex;
                    int agstate= tcasIntruder.cboAGState.SelectedIndex;
                    short inumber= (short)tcasIntruder.numIntruder.Value; 
                    short ireference=(short)tcasIntruder.numIReference.Value;
                    string channel=currentScenario.cboChannel.SelectedItem.ToString();
                    // The same value 71 is passed as both df18cfvar and df18cfidx. createpage
                    // takes the form's CreatingIntruderPage state, and mdate is always true.
                    int df18cfvar= 71;
                    int df18cfidx= 71;
                    string payload=tcasIntruder.cboPayload.SelectedItem.ToString();
                    int payloadidx=tcasIntruder.cboPayload.SelectedIndex;
                    bool createpage=CreatingIntruderPage;
                    bool mdate=true;
                    // In this case ChangingTargetPayload replaces the squitter rebuild.
                    // ThruMSSquitterGridForChangingDF is not called, and df stays 0.
                    this.ChangingTargetPayload(itype,imode,agstate,inumber,ireference, channel, df18cfvar, df18cfidx, payload, payloadidx, createpage, mdate);
                }
            }
        }
    }
}
