/*
 * Keeps the transmitter panel's enable flags, builds the 22-byte frame buffer sent for one
 * transmit grid row, fits the power and WS controls to the generator release, and rebuilds the
 * selected mask's frame with addresses inserted. The enable methods only write booleans into row 0
 * of table 3 of dataSetTransmitter, one column per ButtonControlIndex value. CreateTxMessageBuffer
 * reads a grid row's cells and packs period, settings, power and payload in that order through a
 * running offset, using myTools lookups to turn cell text into list positions.
 * UpdateCurrentMessageFromDetails fetches the selected mask's encoding frame from myContainer,
 * stores it in the mask table, passes it through GetFrameMessage, writes the hex result to the
 * current row's Data cell and may then read an address back into numAAOrig. The ownaddress and
 * myTxType fields set by UpdateTxBlockControls, together with the cboMode and cboMasks selections,
 * decide which branches these methods take.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using TPGEUtilities;
using DorbeVan;

namespace AlvaLor
{
    /// <summary>
    /// User control for publishing transmitter messages/customized responses.
    /// </summary>
    public partial class TPGETransmitter : UserControl
    {
        #region Enable Controls

        /// <summary>
        /// Set the undefined mask controls availability
        /// </summary>
        /// <param name="status">the decision flag</param>
        public void SetEnableControls(bool status)
        {
            // All flags live in the single row 0 of table 3, and each column is picked by casting
            // a ButtonControlIndex value, so the enum order must match the table's columns.
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.Create] = status;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.Clear] = status;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.Import] = status;
            // Start is enabled only when both status and the _availableStart field are true, so
            // passing true cannot enable Start while _availableStart is false.
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.AvailableStart] = status && _availableStart;
            // Stop is cleared whatever status is.
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.AvailableStop] = false;
        }

        /// <summary>
        /// Availability controls are enabled/disabled according 
        /// to the selected mode settings
        /// </summary>
        public void SetEnableDetailsControlsForModeS()
        {
            // OGAddress on and IAddress off; SetEnableDetailsControlsForModeSReply and
            // SetEnableDetailsControlsForCommBReg write these same six values.
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.OGAddress] = true;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.IAddress] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.ModeStype] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.PattStype] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.LocationADInfo] = true;
            // Each detail method clears AvailableStop.
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.AvailableStop] = false;
        }

        /// <summary>
        /// Availability controls are enabled/disabled according 
        /// to the selected mode settings
        /// </summary>
        public void SetEnableDetailsControlsForModeSInt()
        {
            // The address flags are the reverse of the ModeS pattern: IAddress on and OGAddress
            // off, while location info stays on.
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.OGAddress] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.IAddress] = true;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.ModeStype] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.PattStype] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.LocationADInfo] = true;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.AvailableStop] = false;
        }

        /// <summary>
        /// Availability controls are enabled/disabled according 
        /// to the selected mode settings
        /// </summary>
        public void SetEnableDetailsControlsForModeSReply()
        {
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.OGAddress] = true;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.IAddress] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.ModeStype] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.PattStype] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.LocationADInfo] = true;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.AvailableStop] = false;
        }

        /// <summary>
        /// Availability controls are enabled/disabled according 
        /// to the selected mode settings
        /// </summary>
        public void SetEnableDetailsControlsForModeCInt()
        {
            // Every flag written here is false, including LocationADInfo, which the other detail
            // methods set to true.
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.OGAddress] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.IAddress] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.ModeStype] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.PattStype] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.LocationADInfo] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.AvailableStop] = false;
        }

        /// <summary>
        /// Availability controls are enabled/disabled according 
        /// to the selected mode settings
        /// </summary>
        public void SetEnableDetailsControlsForModeCReply()
        {
            // Only four flags are written here, so ModeStype and PattStype keep whatever value an
            // earlier call left in the row.
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.OGAddress] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.IAddress] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.LocationADInfo] = true;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.AvailableStop] = false;
        }

        /// <summary>
        /// Availability controls are enabled/disabled according 
        /// to the selected mode settings
        /// </summary>
        public void SetEnableDetailsControlsForCommBReg()
        {
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.OGAddress] = true;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.IAddress] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.ModeStype] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.PattStype] = false;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.LocationADInfo] = true;
            dataSetTransmitter.Tables[3].Rows[0][(int)ButtonControlIndex.AvailableStop] = false;
        }

        #endregion

        #region Create Message Data
        //===========================================================================
        //
        // UPDATE & MESSAGE  
        //
        //===========================================================================

        /// <summary>
        /// Creates the frame buffer of a transmit message from the parameters of a grid row.
        /// </summary>
        /// <param name="row">message parameters</param>
        /// <param name="scenario">scenario used for the power adjustment</param>
        /// <param name="scenariomode">scenario mode used for the power adjustment</param>
        /// <param name="ttgmode">generator mode used for the power adjustment</param>
        /// <returns>the buffer message to be scheduled to transmit</returns>
        public byte[] CreateTxMessageBuffer(DataGridViewRow row, byte scenario, TPGEUtilities.eTTGScenarioMode scenariomode, byte ttgmode)
        {
            // [0..3] - frame period (uint)  [1/40 µs]                                  ( 4 bytes)
            // [4..5] - settings  (ushort)                                              ( 2 bytes)
            // [6..7] - power     (ushort)                                              ( 2 bytes)

            int l = 0;
            // The 22 bytes hold 4 period bytes, 2 settings bytes, 2 power bytes and 14 payload
            // bytes; any bytes the switches below do not write stay zero.
            byte[] buff = new Byte[22];
            double val;
            // frequency only receives the TryParse result for the transmit frequency on the
            // ready25 path.
            short frequency = 0;

            // add and par only receive the hex TryParse results for the address cells in payload
            // cases 0 and 2.
            uint add = 0, par = 0;

            uint period = (uint)((Convert.ToDouble(row.Cells[(int)MessageControlIndex.FramePeriod].Value.ToString()) + 10) * 1000 / 25);

            // [0..3] - frame period (uint) [1/40 µs]
            Buffer.BlockCopy(myTools.SwapFourBytesFPGA(BitConverter.GetBytes(period)), 0, buff, l, 4);
            // l is the running write offset, and each field advances it by the number of bytes it
            // wrote.
            l += 4;

            // settings and power start at zero, so the masked ORs below build them from clear
            // bits.
            ushort settings = 0;
            ushort power = 0;

            // [4..5] - settings (ushort)
            byte mode = (byte)Array.FindIndex(myTools.TxBlockMessageModes, (string s) => { return s == row.Cells[(int)MessageControlIndex.Mode].Value.ToString(); });

            // index is reused as the bit mask of the field being replaced.
            ushort index = 0;

            // define transmit message payload mode
            int interrogation = 0;
            // Settings bit layout: bits 0-3 (mask 0x0F) hold a payload type, bits 4-6 (0x70) hold
            // the LowPowerGenerators index of the System cell, and bits 7-10 (0x780) hold the
            // TxPaths index of the Path cell. Each step clears its field with &= ~mask and then
            // ORs the shifted value in; the value itself is not masked, so it must fit the field
            // width.
            switch (mode)
            {
                case 0:
                    // Case 0 is the only case that sets interrogation to 1, and this value reaches
                    // GetCorrectPower on the ready25 path.
                    interrogation = 1;
                    // Clearing with ~0x0F and adding nothing leaves type 0 for this case.
                    index = 0x0F;
                    settings &= (ushort)~index;
                    index = 0x70;
                    settings = (ushort)((settings &= (ushort)~index) | (ushort)(Array.FindIndex(myTools.LowPowerGenerators, (string s) => { return s == row.Cells[(int)MessageControlIndex.System].Value.ToString(); })) << 4);
                    index = 0x780;
                    settings = (ushort)((settings &= (ushort)~index) | (ushort)(Array.FindIndex(myTools.TxPaths, (string s) => { return s == row.Cells[(int)MessageControlIndex.Path].Value.ToString(); })) << 7);

                    // BitConverter yields host byte order, so reversing puts the high byte first
                    // on a little-endian host: 0x0112 is written as 0x01 then 0x12.
                    byte[] tmp = BitConverter.GetBytes(settings);
                    Array.Reverse(tmp);
                    Buffer.BlockCopy(tmp, 0, buff, l, 2);
                    l += 2;
                    break;

                case 2:
                    interrogation = 0;
                    index = 0x0F;
                    // Case 2 encodes type value 1.
                    settings = (ushort)((settings &= (ushort)~index) | 1);
                    index = 0x70;
                    settings = (ushort)((settings &= (ushort)~index) | (ushort)(Array.FindIndex(myTools.LowPowerGenerators, (string s) => { return s == row.Cells[(int)MessageControlIndex.System].Value.ToString(); })) << 4);
                    index = 0x780;
                    settings = (ushort)((settings &= (ushort)~index) | (ushort)(Array.FindIndex(myTools.TxPaths, (string s) => { return s == row.Cells[(int)MessageControlIndex.Path].Value.ToString(); })) << 7);

                    tmp = BitConverter.GetBytes(settings);
                    Array.Reverse(tmp);
                    Buffer.BlockCopy(tmp, 0, buff, l, 2);
                    l += 2;
                    break;

                case 1:
                    interrogation = 0;
                    index = 0x0F;
                    // The type bits are the InterrogationTypeName index plus 2, so index 0 gives 2
                    // and index 1 gives 3. With System index 1 and Path index 2 the word is 2 |
                    // 0x10 | 0x100 = 0x112.
                    settings = (ushort)((settings &= (ushort)~index) | (ushort)(Array.FindIndex(myTools.InterrogationTypeName, (string s) => { return s == row.Cells[(int)MessageControlIndex.Interrogation].Value.ToString(); }) + 2));
                    index = 0x70;
                    settings = (ushort)((settings &= (ushort)~index) | (ushort)(Array.FindIndex(myTools.LowPowerGenerators, (string s) => { return s == row.Cells[(int)MessageControlIndex.System].Value.ToString(); })) << 4);
                    index = 0x780;
                    settings = (ushort)((settings &= (ushort)~index) | (ushort)(Array.FindIndex(myTools.TxPaths, (string s) => { return s == row.Cells[(int)MessageControlIndex.Path].Value.ToString(); })) << 7);

                    tmp = BitConverter.GetBytes(settings);
                    Array.Reverse(tmp);
                    Buffer.BlockCopy(tmp, 0, buff, l, 2);
                    l += 2;
                    break;

                case 3:
                    interrogation = 0;
                    index = 0x0F;
                    // Case 3 encodes type value 8.
                    settings = (ushort)((settings &= (ushort)~index) | 8);
                    index = 0x70;
                    settings = (ushort)((settings &= (ushort)~index) | (ushort)(Array.FindIndex(myTools.LowPowerGenerators, (string s) => { return s == row.Cells[(int)MessageControlIndex.System].Value.ToString(); })) << 4);
                    index = 0x780;
                    settings = (ushort)((settings &= (ushort)~index) | (ushort)(Array.FindIndex(myTools.TxPaths, (string s) => { return s == row.Cells[(int)MessageControlIndex.Path].Value.ToString(); })) << 7);

                    tmp = BitConverter.GetBytes(settings);
                    Array.Reverse(tmp);
                    Buffer.BlockCopy(tmp, 0, buff, l, 2);
                    l += 2;
                    break;
            }

            // The Path index is looked up again to choose which cable-loss control applies to the
            // power.
            int path = Array.FindIndex(myTools.TxPaths, (string s) => { return s == row.Cells[(int)MessageControlIndex.Path].Value.ToString(); });

            // [6..7] - power (ushort)
            double pow = Double.TryParse(row.Cells[(int)MessageControlIndex.Power].Value.ToString(), out val) ? val : -20.0;

            // Paths up to eTxPaths.Upper_5 use numCabLoss and later paths use numCabLossBot.
            // Without ready25 the loss is first rounded to a whole number; Math.Round rounds
            // halves to even, so 2.5 gives 2 and 3.5 gives 4.
            if (path <= (int)eTxPaths.Upper_5)
                pow = myTools.GetSDXPower(pow, (!ready25 ? Math.Round(numCabLoss.Value) : numCabLoss.Value), minpwr, maxpwr);
            else
                pow = myTools.GetSDXPower(pow, (!ready25 ? Math.Round(numCabLossBot.Value) : numCabLossBot.Value), minpwr, maxpwr);

            // With ready25 the power word comes from GetCorrectPower, which is given the antenna
            // switch value and the frequency group of the transmit frequency in table 0; a
            // frequency that cannot be parsed defaults to 1030.
            if (ready25)
            {
                int sw = myTools.GetAntennaPwrSwitch(releasenumber, ready25, pow, 0);
                power = (ushort)GetCorrectPower(sw, pow, 0, 0.0, 0, myTools.GetFrequencyGroup((Int16.TryParse(dataSetTransmitter.Tables[0].Rows[0][(int)TransmitterDataIndex.TransmitFrequency].ToString(), out frequency) ? frequency : 1030)), interrogation);
            }
            else
            {
                // Without ready25 the adjusted power takes the raw Power cell through
                // Convert.ToInt16, which throws FormatException on text such as 12.5. It also
                // takes the double in cell 9, a replies flag from scenariomode and a flag that is
                // true when ttgmode is 1.
                ushort pwr = myTools.GetAdjustedPower(releasenumber, Convert.ToInt16(row.Cells[(int)MessageControlIndex.Power].Value.ToString()),
                    Convert.ToDouble(row.Cells[9].Value.ToString()), (scenariomode == TPGEUtilities.eTTGScenarioMode.Replies), ttgmode == 1, scenario, readyverylow);

                // Power word layout: bits 0-8 (0x1FF) take cell 9 as a UInt16, which throws on
                // fractional text, and bits 9-15 (0xFE00) take pwr shifted left by 9. Example:
                // cell 9 = 100 and pwr = 5 give 0x64 | 0xA00 = 0xA64.
                ushort temp = 0x1FF;
                power = 0;
                power = (ushort)((power &= (ushort)~temp) | Convert.ToUInt16(row.Cells[9].Value.ToString()));
                temp = 0xFE00;
                power = (ushort)((power &= (ushort)~temp) | (pwr << 9));
            }

            // Written high byte first like settings, at bytes 6 and 7 when a settings case
            // matched.
            byte[] tmp2 = BitConverter.GetBytes(power);
            Array.Reverse(tmp2);
            Buffer.BlockCopy(tmp2, 0, buff, l, 2);
            l += 2;

            // payload message
            string payload;
            byte[] tempMessage;
            // The payload case is the Mode cell's position in myTools.TransmitterDataModes, a
            // different list from the one used for settings. Each matched case advances l by 14,
            // which uses up the rest of the buffer.
            switch ((byte)Array.FindIndex(myTools.TransmitterDataModes, (string s) => { return s == row.Cells[(int)MessageControlIndex.Mode].Value.ToString(); }))
            {
                case 0:
                    // Data holds hex text, so its bit length is (characters / 2) * 8; for example,
                    // 28 characters give 112 bits. The OGAddress and Interrogator cells are parsed
                    // as hex, with 0 on failure, and AddressedSquittersParity receives payload by
                    // ref with 1 as its first argument.
                    payload = myTools.GetBinFormat(row.Cells[(int)MessageControlIndex.Data].Value.ToString(), (row.Cells[(int)MessageControlIndex.Data].Value.ToString().Length / 2) * 8);
                    myTools.AddressedSquittersParity(1, UInt32.TryParse(row.Cells[(int)MessageControlIndex.OGAddress].Value.ToString(), NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out add) ? add : 0x000000, (UInt32.TryParse(row.Cells[(int)MessageControlIndex.Interrogator].Value.ToString(), NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out par) ? par : 0), ref payload);
                    tempMessage = myTools.GetBytes(payload);
                    // If GetBytes yields more bytes than remain after offset l, Buffer.BlockCopy
                    // throws ArgumentException.
                    Buffer.BlockCopy(tempMessage, 0, buff, l, tempMessage.Length);
                    l += 14;
                    break;

                case 2:
                    payload = myTools.GetBinFormat(row.Cells[(int)MessageControlIndex.Data].Value.ToString(), (row.Cells[(int)MessageControlIndex.Data].Value.ToString().Length / 2) * 8);
                    // Same as case 0, except that 0 is the first argument to
                    // AddressedSquittersParity.
                    myTools.AddressedSquittersParity(0, (UInt32.TryParse(row.Cells[(int)MessageControlIndex.OGAddress].Value.ToString(), NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out add) ? add : 0x000000), (UInt32.TryParse(row.Cells[(int)MessageControlIndex.Interrogator].Value.ToString(), NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out par) ? par : 0), ref payload);
                    tempMessage = myTools.GetBytes(payload);
                    Buffer.BlockCopy(tempMessage, 0, buff, l, tempMessage.Length);
                    l += 14;
                    break;
                
                case 1:
                    // Case 1 leaves all 14 payload bytes zero.
                    l += 14;
                    break;

                case 3:
                    // The Data cell is formatted to 12 bits, padded on the left to 16 and copied
                    // at l + 12, which is the last two bytes when l is 8. The 12 payload bytes
                    // before it stay zero.
                    tempMessage = myTools.GetBytes(myTools.GetBinFormat(row.Cells[(int)MessageControlIndex.Data].Value.ToString(), 12).PadLeft(16, '0'));
                    Buffer.BlockCopy(tempMessage, 0, buff, l + 12, tempMessage.Length);
                    l += 14;
                    break;
            }
            // Callers get the fixed 22-byte array, and the final value of l is discarded.
            return buff;
        }

        #endregion

        #region Event Methods Area

        /// <summary>
        /// Update transmitter control according to TTG release
        /// </summary>
        /// <param name="txreleasenumber"> TX Release Number</param>
        /// <param name="minws"> Minimum WS </param>
        public void UpdateTxBlockControls(byte txreleasenumber, bool isffs, byte oem, short minws, short maxws, uint oaddress, short minpwr, short maxpwr, TPGEUtilities.eTxType txtype, bool quarterresolution)
        {
            // ownaddress and myTxType are read later by UpdateCurrentMessageFromDetails and
            // GetFrameMessage.
            wasffsadded = isffs;
            ownaddress = oaddress;
            myTxType = txtype;

            // Columns 11 and 12 of table 0 receive the same WS limits that are applied to numWS1
            // and numWS2 below.
            dataSetTransmitter.Tables[0].Rows[0][11] = minws;
            dataSetTransmitter.Tables[0].Rows[0][12] = maxws;

            // Start availability in the update-button table follows the _availableStart field.
            dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TransmitterUpdateButton].Rows[0][(int)TransmitterUpdateButtonIndex.AvailableStart] = _availableStart;

            // Quarter resolution takes the coercion step, precision and power limits from myTools.
            // Is7000 chooses between the 7000 and 5000 range tables, and minpwr and maxpwr are
            // ignored.
            if (quarterresolution)
            {
                numPwrLvl.CoercionInterval = myTools.PowerResolutionDotOne;
                numPwrLvl.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(myTools.PowerPrecisionDotOne);
                numPwrLvl.Range = myTools.Is7000(txreleasenumber) ? new NationalInstruments.UI.Range(myTools.TTG7000PwrRanges[0][(int)Transmit7000Index.TransmitPath, (int)Transmit7000Values.PowerMin], myTools.TTG7000PwrRanges[0][(int)Transmit7000Index.TransmitPath, (int)Transmit7000Values.PowerMax]) : new NationalInstruments.UI.Range(myTools.TTG5000PwrRanges[0][(int)Transmit7000Index.TransmitPath, (int)Transmit7000Values.PowerMin], myTools.TTG5000PwrRanges[0][(int)Transmit7000Index.TransmitPath, (int)Transmit7000Values.PowerMax]);

                // Columns 14 and 15 record the precision and resolution now applied to numPwrLvl.
                dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TPGETransmitter].Rows[0][14] = myTools.PowerPrecisionDotOne;
                dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TPGETransmitter].Rows[0][15] = myTools.PowerResolutionDotOne;

                dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TPGETransmitter].Rows[0][(int)TPGETransmitterIndex.PwrMin] = myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][(int)Transmit7000Index.TransmitPath, (int)Transmit7000Values.PowerMin] : myTools.TTG5000PwrRanges[0][(int)Transmit7000Index.TransmitPath, (int)Transmit7000Values.PowerMin];
                dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TPGETransmitter].Rows[0][(int)TPGETransmitterIndex.PwrMax] = myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][(int)Transmit7000Index.TransmitPath, (int)Transmit7000Values.PowerMax] : myTools.TTG5000PwrRanges[0][(int)Transmit7000Index.TransmitPath, (int)Transmit7000Values.PowerMax];
            }
            else
            {
                // Only the range and table limits change here; numPwrLvl's coercion interval and
                // format mode keep their current values.
                numPwrLvl.Range = new NationalInstruments.UI.Range(minpwr, maxpwr);

                dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TPGETransmitter].Rows[0][(int)TPGETransmitterIndex.PwrMax] = maxpwr;
                dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TPGETransmitter].Rows[0][(int)TPGETransmitterIndex.PwrMin] = minpwr;
            }

            // Both WS controls share one range.
            numWS1.Range = new NationalInstruments.UI.Range(minws, maxws);
            numWS2.Range = new NationalInstruments.UI.Range(minws, maxws);

            // OEM codes 3, 4, 7 and 8 show WS values as two-digit hexadecimal, and all other codes
            // show them as decimal with no fractional digits; wsformat records which one was
            // chosen.
            switch (oem)
            {
                case (byte)eOEM.Code3:
                case (byte)eOEM.Code4:
                case (byte)eOEM.Code7:
                case (byte)eOEM.Code8:
                    numWS1.FormatMode = NumericFormatMode.CreateHexadecimalMode(2, true);
                    numWS2.FormatMode = NumericFormatMode.CreateHexadecimalMode(2, true);
                    wsformat = eDataFormat.Hexadecimal;
                    break;

                default:
                    numWS1.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
                    numWS2.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
                    wsformat = eDataFormat.Decimal;
                    break;
            }
        }

        #endregion

        #region Supporting Auxiliar Function

        /// <summary>
        /// Gets the names of the configured masks
        /// </summary>
        public System.Collections.ArrayList GetCollectionMaskName()
        {
            // Collects the MaskName values in table row order as stored objects; an empty table
            // gives an empty list.
            ArrayList al = new ArrayList();
            for (int i = 0; i < dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TransmitterMasksConfig].Rows.Count; i++)
                al.Add(dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TransmitterMasksConfig].Rows[i][(int)TransmitterMasksConfigIndex.MaskName]);
            return al;
        }

        /// <summary>
        /// Generates the frame for a mask according to info details
        /// </summary>
        /// <param name="iaddress">interrogator address</param>
        /// <param name="ownaddress">destination address</param>
        /// <param name="frame">message</param>
        public string GetFrameMessage(uint iaddress, uint ownaddress, string frame)
        {
            // tempPacket and tempParity only receive Encoding_ByMode's outputs and are then
            // discarded.
            ushort[] tempPacket = new ushort[14];
            uint tempParity = 0;

            // With no mask selected, the empty string is returned.
            string tlist = "";

            if (cboMasks.SelectedIndex >= 0)
            {
                // The type and the frame length in bits come from the selected mask's
                // configuration row; inside this method, the ownaddress parameter hides the field
                // of the same name.
                byte type = Convert.ToByte(dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TransmitterMasksConfig].Rows[cboMasks.SelectedIndex][(int)TransmitterMasksConfigIndex.Type].ToString());
                byte bframelength = Convert.ToByte(dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TransmitterMasksConfig].Rows[cboMasks.SelectedIndex][(int)TransmitterMasksConfigIndex.LengthofFrame].ToString());
                // tlist is a string of binary digits bframelength characters long.
                tlist = myTools.GetBinFormat(frame, bframelength);

                // The first five bits are parsed as binary; for example, a frame starting 10001
                // gives 17.
                byte df = Convert.ToByte(tlist.Substring(0, 5), 2);

                // Masks whose combo box text is one of these two names switch the type to
                // ReverseAFIMid and skip address insertion.
                if (cboMasks.SelectedItem.ToString().CompareTo("DF Long Message") == 0 || cboMasks.SelectedItem.ToString().CompareTo("DF Short Message") == 0)
                    type = (int)eTransmitFrameTypes.ReverseAFIMid;
                else
                {
                    if (myTxType == eTxType.Interrogation)
                    {
                        if (cboMode.SelectedIndex == (int)eTransmitMode.ModeS)
                        {
                            // For these values, bits 8 to 31 are replaced by iaddress as 24 binary
                            // digits. The string keeps its length only when iaddress fits in 24
                            // bits, and a frame shorter than 32 bits makes Remove throw
                            // ArgumentOutOfRangeException.
                            if (df == 11 || df == 17 || df == 18 || df == 19)
                                tlist = tlist.Remove(8, 24).Insert(8, (Convert.ToString(iaddress, 2).PadLeft(24, '0')));
                        }
                    }
                    else
                    {
                        // For non-interrogation types, Standard inserts the address the same way,
                        // while ModeS handles only a frame of value 16 that carries
                        // UDSCoordination.
                        switch (cboMode.SelectedIndex)
                        {
                            case (int)eTransmitMode.Standard:
                                if (df == 11 || df == 17 || df == 18 || df == 19)
                                    tlist = tlist.Remove(8, 24).Insert(8, (Convert.ToString(iaddress, 2).PadLeft(24, '0')));
                                break;

                            case (int)eTransmitMode.ModeS:
                                // When bits 32 to 39 equal myTools.UDSCoordination and numAAOrig
                                // is visible, the frame is cut to 64 bits, iaddress is appended as
                                // 24 bits and zeros fill up to the frame length. Example: a
                                // 112-bit frame becomes 64 + 24 bits followed by 24 zeros.
                                if (df == 16 && Convert.ToInt16(tlist.Substring(32, 8), 2) == myTools.UDSCoordination && numAAOrig.Visible)
                                    tlist = (tlist.Substring(0, 64) + (Convert.ToString(iaddress, 2).PadLeft(24, '0'))).PadRight(bframelength, '0');
                                break;
                        }
                    }
                }

                // Encoding_ByMode receives the edited bit string by ref, and the string it leaves
                // is what this method returns.
                myTools.Encoding_ByMode(type, bframelength, iaddress, ownaddress, ref tlist, ref tempPacket, ref tempParity);
            }
            return tlist;
        }

        /// <summary>
        /// Update the current message in grid after details changes
        /// </summary>
        public void UpdateCurrentMessageFromDetails()
        {
            // A mask must be selected, because a SelectedIndex of -1 makes the row lookup throw.
            // The mask ID selects the encoding frame from myContainer.
            int index = Convert.ToInt16(dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TransmitterMasksConfig].Rows[cboMasks.SelectedIndex][(int)TransmitterMasksConfigIndex.ID].ToString());
            string name = dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TransmitterMasksConfig].Rows[cboMasks.SelectedIndex][(int)TransmitterMasksConfigIndex.MaskName].ToString();
            // GetEncodingFrame is called even when no grid row is current, but its result is only
            // used inside the check below.
            ArrayList al = myContainer.GetEncodingFrame(index);

            // Without a current grid row, nothing is written.
            if (dgdTransmitter.CurrentRow != null)
            {
                // Item 0 goes to column 2 and item 1 goes to HexFrame; the switch below uses item
                // 1 directly and does not read it back from the table.
                dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TransmitterMasksConfig].Rows[cboMasks.SelectedIndex][2] = al[0];
                dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TransmitterMasksConfig].Rows[cboMasks.SelectedIndex][(int)TransmitterMasksConfigIndex.HexFrame] = al[1];

                if (myTxType != eTxType.Interrogation)
                {
                    switch (cboMode.SelectedIndex)
                    {
                        case (int)eTransmitMode.Standard:
                            // Most modes pass numAAOrig as the first address and ownaddress as the
                            // second; only ModeS passes numAAInt as the second.
                            dgdTransmitter[(int)MessageControlIndex.Data, dgdTransmitter.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage((uint)numAAOrig.Value, ownaddress, al[1].ToString()));
                            break;
                        case (int)eTransmitMode.ModeS:
                            dgdTransmitter[(int)MessageControlIndex.Data, dgdTransmitter.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage((uint)numAAOrig.Value, (uint)numAAInt.Value, al[1].ToString()));
                            break;
                        case (int)eTransmitMode.ModeSReply:
                            dgdTransmitter[(int)MessageControlIndex.Data, dgdTransmitter.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage((uint)numAAOrig.Value, ownaddress, al[1].ToString()));
                            break;
                        case (int)eTransmitMode.ModeC:
                            // ModeC only stores the hex frame again, which is already set above,
                            // and leaves the grid cell unchanged.
                            dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TransmitterMasksConfig].Rows[cboMasks.SelectedIndex][(int)TransmitterMasksConfigIndex.HexFrame] = al[1];
                            break;
                        case (int)eTransmitMode.CommBReply:
                            // Keeps the last four characters of the frame text or pads shorter
                            // text on the left with zeros: 12345 gives 2345, and 7 gives 0007.
                            string tempdata = al[1].ToString();
                            dgdTransmitter[(int)MessageControlIndex.Data, dgdTransmitter.CurrentRow.Index].Value = (tempdata.Length > 4 ? tempdata.Substring(tempdata.Length - 4) : tempdata.PadLeft(4, '0'));
                            break;
                        case (int)eTransmitMode.Squitter:
                            dgdTransmitter[(int)MessageControlIndex.Data, dgdTransmitter.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage((uint)numAAOrig.Value, ownaddress, al[1].ToString()));
                            break;
                        case (int)eTransmitMode.ExtSquitter:
                            dgdTransmitter[(int)MessageControlIndex.Data, dgdTransmitter.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage((uint)numAAOrig.Value, ownaddress, al[1].ToString()));
                            break;
                    }

                    // For Standard and ModeS, numAAOrig is then read back from the stored frame,
                    // so the Data cell above was built with the value numAAOrig had before this
                    // read.
                    if (cboMode.SelectedIndex == (int)eTransmitMode.ModeS || cboMode.SelectedIndex == (int)eTransmitMode.Standard)
                    {
                        byte bframelength = Convert.ToByte(dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TransmitterMasksConfig].Rows[cboMasks.SelectedIndex][(int)TransmitterMasksConfigIndex.LengthofFrame].ToString());
                        // This reparses the raw HexFrame from the table, not the address-inserted
                        // string written to the grid.
                        string tlist = myTools.GetBinFormat(dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TransmitterMasksConfig].Rows[cboMasks.SelectedIndex][(int)TransmitterMasksConfigIndex.HexFrame].ToString(), bframelength);

                        // Here the MaskName column is compared, whereas GetFrameMessage compares
                        // the combo box item text.
                        if (name.CompareTo("DF Long Message") != 0 && name.CompareTo("DF Short Message") != 0)
                        {
                            string df = tlist.Substring(0, 5);
                            switch (Convert.ToInt16(df, 2))
                            {
                                case 11:
                                case 17:
                                case 18:
                                case 19:
                                    // Only Standard acts in this inner switch; the other listed
                                    // modes cannot reach it, because the outer test admits only
                                    // ModeS and Standard.
                                    switch (cboMode.SelectedIndex)
                                    {
                                        case (int)eTransmitMode.ModeS:
                                        case (int)eTransmitMode.ModeC:
                                        case (int)eTransmitMode.CommBReply:
                                        case (int)eTransmitMode.ModeSReply:
                                        case (int)eTransmitMode.Squitter:
                                        case (int)eTransmitMode.ExtSquitter:
                                            break;

                                        case (int)eTransmitMode.Standard:
                                            // Bits 8 to 31, read as a 24-bit number, become the
                                            // numAAOrig value.
                                            numAAOrig.Value = Convert.ToInt32(tlist.Substring(8, 24), 2);
                                            break;
                                    }
                                    break;
                                case 16:
                                    if (cboMode.SelectedIndex == (int)eTransmitMode.ModeS)
                                    {
                                        // Reads the address from bits 64 to 87, which is where
                                        // GetFrameMessage appends it in the same case.
                                        if (Convert.ToInt16(tlist.Substring(32, 8), 2) == myTools.UDSCoordination && numAAOrig.Visible)
                                            numAAOrig.Value = Convert.ToInt32(tlist.Substring(64, 24), 2);
                                    }
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // For interrogation types, only ModeS and ModeC update the grid cell.
                    string tempdata;
                    switch (cboMode.SelectedIndex)
                    {
                        case (int)eTransmitMode.ModeS:
                            dgdTransmitter[(int)MessageControlIndex.Data, dgdTransmitter.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage((uint)numAAOrig.Value, ownaddress, al[1].ToString()));
                            break;
                        case (int)eTransmitMode.ModeC:
                            tempdata = al[1].ToString();
                            dgdTransmitter[(int)MessageControlIndex.Data, dgdTransmitter.CurrentRow.Index].Value = (tempdata.Length > 4 ? tempdata.Substring(tempdata.Length - 4) : tempdata.PadLeft(4, '0'));
                            break;
                    }

                    // In ModeS, values 11, 17, 18 and 19 always copy bits 8 to 31 into numAAOrig,
                    // with no further mode check.
                    if (cboMode.SelectedIndex == (int)eTransmitMode.ModeS)
                    {
                        byte bframelength = Convert.ToByte(dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TransmitterMasksConfig].Rows[cboMasks.SelectedIndex][(int)TransmitterMasksConfigIndex.LengthofFrame].ToString());
                        string tlist = myTools.GetBinFormat(dataSetTransmitter.Tables[(int)DataSetsControlTransmitter.TransmitterMasksConfig].Rows[cboMasks.SelectedIndex][(int)TransmitterMasksConfigIndex.HexFrame].ToString(), bframelength);

                        if (name.CompareTo("DF Long Message") != 0 && name.CompareTo("DF Short Message") != 0)
                        {
                            string df = tlist.Substring(0, 5);
                            switch (Convert.ToInt16(df, 2))
                            {
                                case 11:
                                case 17:
                                case 18:
                                case 19:
                                    numAAOrig.Value = Convert.ToInt32(tlist.Substring(8, 24), 2);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// checks if the status time resolution is in violation with time duration range
        /// </summary>
        /// <param name="value">time during to be scheduled in relation with the cycle period</param>
        /// <returns>the valid flag for dut stat time setting</returns>
        public bool ValidTimeUSecs(double value)
        {
            // A value equal to the myTools.MaxTimeUSecs limit for the current frame period counts
            // as valid.
            return value <= myTools.MaxTimeUSecs(numFramePeriod.Value);
        }

        #endregion
    }
}
