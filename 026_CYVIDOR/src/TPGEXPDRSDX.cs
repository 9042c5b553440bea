/*
 * Keeps ten menu sets in S1403Smenu, builds data tables in dataSetSDX from the `myContainer`
 * results, sets instrument type and power levels, and turns measurements and replies into text.
 * The menu combo and the Enabled box read and write the same S1403Smenu entries that the public
 * Get/Set pairs expose. PopulateSummaryTable must run before PopulateRateDataTable, because each
 * rate row copies its first two columns from the summary row with the same index. Power setters
 * set genpowertarget to TOP or BOTTOM while they write numPower or numPwrBottom, then set it back
 * to BOTH. Reply formatters read row 0 of dgdReply or a slot's data from `myContainer`, and write
 * hex when S1403SmenuFormat is "HEX" and octal for any other format.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Windows.Forms;
using BetterComboBox;
using NationalInstruments.UI;
using DorbeVan;
using TPGEUtilities;
using TalsaVex;


namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        #region " Get,Set Messages "
        /// <summary>
        /// Every accessor below indexes S1403Smenu directly with idx, so idx must be a valid index
        /// into it; nothing here checks the range.
        /// </summary>
        public bool GetS1403SMenuEnable(int idx)
        {
            return S1403Smenu[idx].enable;
        }
        public void SetS1403SMenuEnable(int idx, bool state)
        {
            S1403Smenu[idx].enable = state;
        }
        public string GetS1403SMenuFormat(int idx)
        {
            return S1403Smenu[idx].format;
        }
        /// <summary>
        /// The setters change only the stored set; the edit boxes that cboSelectedIndexChanged
        /// fills are not refreshed until the menu selection changes again.
        /// </summary>
        public void SetS1403SMenuFormat(int idx, string format)
        {
            S1403Smenu[idx].format = format;
        }
        public string GetS1403SMenuData(int idx)
        {
            return S1403Smenu[idx].data;
        }
        public void SetS1403SMenuData(int idx, string data)
        {
            S1403Smenu[idx].data = data;
        }
        public byte GetS1403SMenuDF(int idx)
        {
            return S1403Smenu[idx].df;
        }
        public void SetS1403SMenuDF(int idx, byte df)
        {
            S1403Smenu[idx].df = df;
        }
        public string GetS1403SMenuAddress(int idx)
        {
            return S1403Smenu[idx].addr;
        }
        public void SetS1403SMenuAddress(int idx, string addr)
        {
            S1403Smenu[idx].addr = addr;
        }
        // The menu of ten sets: the selected set is shown, and its Enabled box is kept in it.
        private void cboSelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and that value must not be used as an
            // index into S1403Smenu.
            if (cboMenu.SelectedIndex < 0)
                return;
            s1403_smenu set = S1403Smenu[cboMenu.SelectedIndex];
            chkEnable.Checked = set.enable;
            txtData.Text = set.data;
            txtAddress.Text = set.addr;
            txtFormat.Text = set.format;
            // The shown df is capped at the Maximum of progDF, so a df of 30 with a Maximum of 24
            // shows 24; the stored df stays 30.
            progDF.Value = Math.Min(set.df, progDF.Maximum);
        }

        private void chkEnabledchanged(object sender, EventArgs e)
        {
            // When cboSelectedIndexChanged loads a set, setting chkEnable.Checked can raise this
            // handler, which writes back the value just read, so the set is left unchanged.
            if (cboMenu.SelectedIndex >= 0)
                S1403Smenu[cboMenu.SelectedIndex].enable = chkEnable.Checked;
        }

        // No set or field in the files keeps the comment or the archive box.
        private void txtChanged(object sender, EventArgs e)
        {
        }

        private void chklogchanged(object sender, EventArgs e)
        {
        }
        #endregion Get,Set Messages

        #region " Populate Data Tables "
        #region " Mode S "
        /// <summary>
        /// Adds one new row to every table in the given dataset; each field of the new row starts
        /// with its column default.
        /// </summary>
        private void CreateInitialRow(DataSet cdataset)
        {
            DataRow drow;
            foreach (DataTable dt in cdataset.Tables)
            {
                drow = dt.NewRow();
                dt.Rows.Add(drow);
            }
        }

        private void PopulateMaskTable()
        {
            // The table is emptied first so the call below refills it by table name instead of
            // adding to old rows; the byte list and the other arguments are passed unchanged to
            // `myContainer`.
            dataSetSDX.Tables[11].Rows.Clear();
            myContainer.GetCollectionMaskByMode(false, new byte[] { 0x8, 0xb, 0xe, 0xf, 0x11, 0x10, 0x13, 0x12 }, dataSetSDX, dataSetSDX.Tables[11].TableName, "");
        }

        public void InitializeMessagesSelected()
        {
            myContainer.InitializeMessagesSelected();
        }

        /// <summary>
        /// Rebuilds table 19 from the rows `myContainer` returns for the selected messages, copying
        /// the first five columns one to one, and collects the rate numbers into the _sqtratemask
        /// bit set.
        /// </summary>
        public void PopulateSummaryTable()
        {
            DataRow drow;
            ushort ratein = 0;
            dataSetSDX.Tables[19].Rows.Clear();
            // The mask is cleared so that bits from an earlier fill don't survive when the
            // selection shrinks.
            _sqtratemask = 0;
            // ToList reads all returned rows before the loop starts adding rows to table 19.
            foreach (DataRow dr in myContainer.GetXPDRMessageSelected(dataSetSDX, dataSetSDX.Tables[19].TableName).AsEnumerable().ToList())
            {
                drow = dataSetSDX.Tables[19].NewRow();
                drow[0] = dr[0];
                drow[1] = dr[1];//message-datafield
                drow[2] = dr[2];//interrogator
                drow[3] = dr[3];//message
                drow[4] = dr[4];//number rate
                dataSetSDX.Tables[19].Rows.Add(drow);
                // Each row sets the bit whose number is its rate in column 4; rate 3 gives 1 << 3
                // = 8. Text that does not parse sets bit 0. Only rates 0 to 15 land inside the
                // 16-bit mask.
                _sqtratemask |= (short)(1 << (ushort.TryParse(dr[4].ToString(), out ratein) ? ratein : 0));
            }
        }

        /// <summary>
        /// Splits the raw buffer into 52-byte records. Each record holds four 6-byte times followed
        /// by two 14-byte data blocks, so each record adds four entries to ltimes and two to ldata.
        /// A buffer whose length is not a multiple of 52 leaves time arrays shorter than 8 bytes,
        /// and BitConverter.ToInt64 throws on those.
        /// </summary>
        private void GetTimeList(byte[] data, ref List<byte[]> ltimes, ref List<byte[]> ldata, ref List<Double> timestamp)
        {
            // Any timestamp more than this amount below the largest timestamp is set to 0 at the
            // end.
            double delay = 42;
            // The ref lists are replaced with new lists rather than added to, so whatever the
            // caller passed in is dropped.
            ltimes = new List<byte[]>();
            ldata = new List<byte[]>();
            for (int i = 0; i < data.Length; i = i + 52)
            {
                // Two leading zero bytes pad each 6-byte time to the 8 bytes that ToInt64 needs.
                ltimes.Add(new byte[] { 0x00, 0x00 }.Concat(data.Skip(i).Take(6)).ToArray());
                ltimes.Add(new byte[] { 0x00, 0x00 }.Concat(data.Skip(i + 6).Take(6)).ToArray());
                ltimes.Add(new byte[] { 0x00, 0x00 }.Concat(data.Skip(i + 12).Take(6)).ToArray());
                ltimes.Add(new byte[] { 0x00, 0x00 }.Concat(data.Skip(i + 18).Take(6)).ToArray());
                // Each data block gets one leading zero byte and ten trailing zero bytes, giving
                // 25 bytes; PopulateRateDataTable later skips the first byte and takes 14 to get
                // the original block back.
                ldata.Add(new byte[] { 0x00 }.Concat(data.Skip(i + 24).Take(14)).Concat(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 }).ToArray());
                ldata.Add(new byte[] { 0x00 }.Concat(data.Skip(i + 38).Take(14)).Concat(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 }).ToArray());
            }

            // Array.Reverse changes each array in ltimes in place. On a little-endian machine the
            // 6 time bytes are then read as a big-endian number and divided by 40000000; bytes 00
            // 02 62 5A 00 00 would not apply, but bytes 00 00 02 62 5A 00 read as 40000000 and
            // give 1.0.
            timestamp = ltimes.Select(t => { System.Array.Reverse(t); return (Double)BitConverter.ToInt64(t, 0) / 40000000; }).ToList();

            // Max throws on an empty list, so the guard skips the trim when data held no records.
            if (timestamp.Count > 0)
            {
                // With timestamps 100, 99, 50 and 0 the threshold is 58, so 50 becomes 0 and 99
                // stays. PopulateRateDataTable treats 0 as a missing time. When the largest
                // timestamp is 42 or less, nothing is changed.
                double maxtimestamp = timestamp.Max() - delay;
                if (maxtimestamp > 0)
                    timestamp = timestamp.Select(t => (t < maxtimestamp) ? 0 : t).ToList();
            }
        }

        /// <summary>
        /// Takes the later time of the top pair and of the bottom pair. When both sides have a time
        /// it returns the gap between them; otherwise it returns the rate of the side that has one.
        /// Example: top 1.0 and 1.5 gives 1.5, bottom 1.2 and 0 gives 1.2, so the result is 0.3.
        /// </summary>
        private double GetRateCombined(double top1, double top2, double bottom1, double bottom2, double ratetop, double ratebottom)
        {
            double timetop = top1 > top2 ? top1 : top2;
            double timebottom = bottom1 > bottom2 ? bottom1 : bottom2;

            //combined
            if (timetop != 0 && timebottom != 0)
                return Math.Abs(timetop - timebottom);

            //separate
            if (timetop != 0)
                return ratetop;
            // When neither side has a time, both bottom times are 0, so the caller's ratebottom is
            // also 0 and the result is 0.
            return ratebottom;
        }

        /// <summary>
        /// Builds one row of table 20 for each 52-byte record: top and bottom intervals, their
        /// combined value, the two 14-byte data blocks, and the mask and frame index that
        /// `myContainer` derives from the first block.
        /// </summary>
        public void PopulateRateDataTable(byte[] data)//Raw data containing rates and their info
        {
            DataRow drow;
            short rateindex = 0;//The current rate to analyze, also serves as RowIndex
            short frameindex;
            int mask = 0;//Mask Code
            List<object> listmaskcurrentrate = new List<object>();

            List<byte[]> ltimes = new List<byte[]>();//Byte[] containing time data
            List<byte[]> ldata = new List<byte[]>();//Byte[] containing message data
            List<double> timestamp = new List<double>();//Double[] containing the time value

            // Table 20 is emptied so rows from an earlier buffer are not kept.
            dataSetSDX.Tables[20].Rows.Clear();

            //Fill ltime,ldata and timestamp from data
            GetTimeList(data, ref ltimes, ref ldata, ref timestamp);

            // ldata holds two blocks per record while timestamp holds four entries, so selectindex
            // moves by 2 while i moves by 4.
            int selectindex = 0;
            //Get first Time and First Data, Second Time and Second Data
            for (int i = 0; i < timestamp.Count; i = i + 4)
            {
                drow = dataSetSDX.Tables[20].NewRow();
                // Row n copies the first two columns of summary row n, so table 19 must have at
                // least as many rows as the buffer has records.
                drow[0] = dataSetSDX.Tables[19].Rows[rateindex].ItemArray[0];
                drow[1] = dataSetSDX.Tables[19].Rows[rateindex].ItemArray[1];
                // Top interval: times 1.0 and 1.25 give 0.25. If either time was zeroed, the
                // interval is 0 instead of a gap to a missing value.
                drow[4] = timestamp[i] == 0 || timestamp[i + 1] == 0 ? 0 : Math.Abs(timestamp[i + 1] - timestamp[i]);
                drow[5] = timestamp[i + 2] == 0 || timestamp[i + 3] == 0 ? 0 : Math.Abs(timestamp[i + 3] - timestamp[i + 2]);
                // Columns 4 and 5 are unboxed straight to double, so their DataType in table 20
                // must be double.
                drow[6] = GetRateCombined(timestamp[i],timestamp[i+1], timestamp[i + 2], timestamp[i + 3],(double)drow[4], (double)drow[5]);

                // Skip(1).Take(14) removes the padding GetTimeList added, storing the raw first
                // block in column 3 and the raw second block in column 7.
                drow[3] = ldata[selectindex].Skip(1).Take(14).ToArray();
                drow[7] = ldata[selectindex + 1].Skip(1).Take(14).ToArray();

                // The padded first block is passed as is. Item 0 of the returned list gives the
                // mask and item 2 gives the frame index; either one falls back to 0 when it does
                // not parse, and the list must hold at least three items.
                listmaskcurrentrate = myContainer.GetMSDataMaskId(ldata[selectindex]);
                drow[2] = int.TryParse(listmaskcurrentrate[0].ToString(), out mask) ? mask : 0;
                drow[8] = short.TryParse(listmaskcurrentrate[2].ToString(), out frameindex) ? frameindex : 0;

                dataSetSDX.Tables[20].Rows.Add(drow);
                rateindex++;
                selectindex = selectindex + 2;
                listmaskcurrentrate.Clear();
            }

        }//End PopulateRateDataTable(byte[] data)
        #endregion Mode S
        #endregion End Populate Data Tables

        #region " Properties "
        #region SDXInstrument
        //Sets Type SDX
        public void SetSDXInstrument(string value)
        {
            // Resets the controls and sets both top and bottom power to -50 before the chosen
            // instrument applies its own settings.
            ResetControls();
            SetSDXPowerTop(-50.0);
            numPwrBottom.Value = -50.0;
            // Enum.Parse accepts an enum name or a numeric string and throws for text that matches
            // neither; Convert.ToByte then needs the enum value to fit in 0 to 255.
            switch (Convert.ToByte(Enum.Parse(typeof(eSDXInstruments), value)))
            {
                case (int)eSDXInstruments.MODES:
                    // Only MODES and ATCRBSMLS choose a test mode and a sub mode; the other
                    // instruments keep whatever ResetControls left in place.
                    cboTestMode.SelectedIndex = 2;
                    _instrument = eSDXInstruments.MODES;
                    msmode = eSDXModeSModes.ATCRBS;
                    // MODES also refills mask table 11.
                    PopulateMaskTable();
                    break;
                case (int)eSDXInstruments.ATCRBSMLS:
                    cboTestMode.SelectedIndex = 0;
                    _instrument = eSDXInstruments.ATCRBSMLS;
                    ATCRBSMode = eSDXATCRBSModes.NORMAL;
                    break;
                case (int)eSDXInstruments.MODESRump:
                    _instrument = eSDXInstruments.MODESRump;
                    break;
                case (int)eSDXInstruments.MODESRumpPlus:
                    _instrument = eSDXInstruments.MODESRumpPlus;
                    break;
                case (int)eSDXInstruments.ModeSMLS:
                    _instrument = eSDXInstruments.ModeSMLS;
                    break;
                case (int)eSDXInstruments.ModeSSSR:
                    _instrument = eSDXInstruments.ModeSSSR;
                    break;
                case (int)eSDXInstruments.ModeSExtPanel:
                    _instrument = eSDXInstruments.ModeSExtPanel;
                    break;
            }

            // ATCRBSMLS gets pulse variable 2; every other instrument gets 1.
            SetPulseVariable(_instrument == eSDXInstruments.ATCRBSMLS ? (byte)2 : (byte)1);
        }
        #endregion
        #region SetPowerDev
        //Sets the Bottom Power deviation from top power based on Path Target
        public void SetBottomPowerDev()
        {
            double val = 0;
            // A deviation is computed only when genpowertopcontrol is "CW", or for MODES with
            // _modessubmode 4; otherwise it is 0. Example: genpowerbottomcoerce -45 with numPower
            // -50 gives 5.
            double calibration = genpowertopcontrol.CompareTo("CW") == 0 || (_instrument == eSDXInstruments.MODES && _modessubmode == 4) ? genpowerbottomcoerce - numPower.Value : 0;
            // The bounds come from columns 80 and 81 of row 0 in table 0 and fall back to -20 and
            // 20 when they don't parse. The same deviation is passed for both antenna arguments.
            calibration = mytools.ApplyCoerceToInterval(calibration,double.TryParse(dataSetSDX.Tables[0].Rows[0][80].ToString(), out val) ? val : -20.0,double.TryParse(dataSetSDX.Tables[0].Rows[0][81].ToString(), out val) ? val : 20);
            SetAntennaPowerDeviation(AllTableEntry,calibration,calibration);
        }

        /// <summary>
        /// Sets the range of numPwrBottom around value; with value -50 and bounds -20 and 20 the
        /// range is -70 to -30. Math.Abs makes the sign of the stored bounds irrelevant. The range
        /// is set while genpowertarget is BOTTOM, and the deviation is recomputed afterward.
        /// </summary>
        public void SetDiversityRange(double value)
        {
            double val = 0;
            genpowertarget = eXPDRSDXPathTarget.BOTTOM;
            numPwrBottom.Range = new NationalInstruments.UI.Range(value - Math.Abs(double.TryParse(dataSetSDX.Tables[0].Rows[0][80].ToString(), out val) ? val : -20.0), value + Math.Abs(double.TryParse(dataSetSDX.Tables[0].Rows[0][81].ToString(), out val) ? val : 20));
            genpowertarget = eXPDRSDXPathTarget.BOTH;
            SetBottomPowerDev();
        }
        #endregion
        #region SetPower
        /// <summary>
        /// Stores the top power and selects cboPMode with the offset included. It then writes value
        /// plus offset into numPower while genpowertarget is TOP; top -50 with offset 1.5 shows
        /// -48.5.
        /// </summary>
        public void SetSDXPowerTop(double value)
        {
            genpowertop = value;
            cboPMode.SelectedIndex = mytools.GetAntennaPwrSwitch(releasenumber, ready25, genpowertop + genpowertopoffset, 0);
            genpowertarget = eXPDRSDXPathTarget.TOP;
            numPower.Value = genpowertop + genpowertopoffset;

            genpowertarget = eXPDRSDXPathTarget.BOTH;
            if (cboTestMode.SelectedItem != "")
            {
                // Only test modes 1 and 2 rebuild interference power, the deviation range and the
                // diversity range, and all three are derived from numPower.Value.
                if (cboTestMode.SelectedIndex == 1 || cboTestMode.SelectedIndex == 2)
                {
                    SetInterferencePower(numPower.Value);
                    SetPowerDevRange(numPower.Value);
                    SetDiversityRange(numPower.Value);
                }
            }

        }

        /// <summary>
        /// Unlike the top setter, no offset is added to the bottom power, and cboPMode is not
        /// changed.
        /// </summary>
        public void SetSDXPowerBottom(double value)
        {
            genpowerbottom = value;
            genpowertarget = eXPDRSDXPathTarget.BOTTOM;
            numPwrBottom.Value = genpowerbottom;
            genpowertarget = eXPDRSDXPathTarget.BOTH;
            SetBottomPowerDev();
        }

        /// <summary>
        /// Example output: "CONTROL=CW;TOP=-50.0;BOTTOM=-50.0;OFFSET=1.5". The invariant culture
        /// keeps '.' as the decimal mark whatever the locale, and TOP is the stored value without
        /// the offset.
        /// </summary>
        public string GetPowerInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("CONTROL="); sb.Append(genpowertopcontrol); sb.Append(";");
            sb.Append("TOP="); sb.Append(genpowertop.ToString("F1", CultureInfo.InvariantCulture)); sb.Append(";");
            sb.Append("BOTTOM="); sb.Append(genpowerbottom.ToString("F1", CultureInfo.InvariantCulture)); sb.Append(";");
            sb.Append("OFFSET="); sb.Append(genpowertopoffset.ToString("F1", CultureInfo.InvariantCulture));
            return sb.ToString();
        }
        #endregion SetPower
        #region MeasPowerDisplay - Get,Set
        public void SetMeasPulse(int value)
        {
            cboPulseChar.SelectedIndex = value;
        }
        #endregion MeasPowerDisplay - Get,Set
        #region SPR - Get,Set
        public void SetSPR(int value)
        {
            SPR.Value = value;
        }
        #endregion SPR - Get,Set
        #region MeasPulse - Get,Set
        public string GetMeasPulseInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("PULSE=");
            sb.Append(measpulse);
            return sb.ToString();
        }
        #endregion MeasPulse - Get,Set
        #region MeasFreq - Get,Set
        /// <summary>
        /// measScope.objIts.dataformat is set to 2 before each measScope read in this file,
        /// including this one.
        /// </summary>
        public string GetMeasFreqInfo()
        {
            StringBuilder sb = new StringBuilder();
            measScope.objIts.dataformat = 2;
            sb.Append("FREQUENCY=");
            sb.Append(measScope.GetFreqComposite());
            return sb.ToString();
        }
        public string GetMeasFreqValue()
        {
            measScope.objIts.dataformat = 2;
            string sv = measScope.GetFreqComposite();
            // A reading that contains "#" becomes the placeholder " 0000.00\r\n". Any other
            // reading is rounded to two places, away from zero, so "1090.125" gives "
            // 1090.13\r\n".
            if (sv.Contains("#"))
                sv = " 0000.00\r\n";
            else
                sv = " " + Math.Round(Convert.ToDouble(sv), 2, MidpointRounding.AwayFromZero).ToString("0000.00") + "\r\n";
            return sv;
        }
        #endregion
        #region MeasPower - Get,Set
        /// <summary>
        /// With punit 0 the reading is treated as dBm and converted with 10^(v/10) * 0.001, so 60
        /// gives "POWER=1000.0". A reading of 0, which includes text that does not parse, gives
        /// "POWER= -". Any other punit returns the raw text after "POWERDBM=".
        /// </summary>
        public string GetMeasPowerInfo(byte punit)
        {
            StringBuilder sb = new StringBuilder();
            double value = 0;

            measScope.objIts.dataformat = 2;
            string sv = measScope.GetPulseAmplitude();
            double.TryParse(sv, out value);

            switch (punit)
            {
                case 0:
                    if (value == 0)
                        sb.Append("POWER= -");
                    else
                    {
                        sb.Append("POWER=");
                        value = Math.Pow(10, (value / 10)) * .001;
                        sb.Append(value.ToString("0.0"));
                    }

                    break;
                default:
                    sb.Append("POWERDBM=");
                    sb.Append(sv);
                    break;

            }

            return sb.ToString();
        }
        public string GetMeasPowerValue()
        {
            measScope.objIts.dataformat = 2;
            string sv = measScope.GetPulseAmplitude();
            double value = 0;
            double.TryParse(sv, out value);
            // The same conversion as above, but with no zero check: text that does not parse gives
            // 0.001, which rounds to " 0000\r\n". A reading of 57 gives about 501.19, which
            // becomes " 0501\r\n".
            value = Math.Pow(10, (value / 10)) * .001;
            sv = " " + Math.Round(value, 0, MidpointRounding.AwayFromZero).ToString("0000") + "\r\n";
            return sv;
        }
        #endregion MeasPower
        #region Replies
        public string GetMeasReplyDFInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("DF=");
            // Maps the trapped frame count to the number written after "DF="; for example r112
            // gives "DF=4", and any count not listed gives "DF=#".
            switch (TDFTrapped)
            {
                case eXPDRFrameCounts.r56:
                    sb.Append("0");
                    break;
                case eXPDRFrameCounts.r112:
                    sb.Append("4");
                    break;
                case eXPDRFrameCounts.r144:
                    sb.Append("5");
                    break;
                case eXPDRFrameCounts.r160:
                    sb.Append("11");
                    break;
                case eXPDRFrameCounts.r200:
                    sb.Append("16");
                    break;
                case eXPDRFrameCounts.r256:
                    sb.Append("20");
                    break;
                case eXPDRFrameCounts.r280:
                    sb.Append("21");
                    break;
                default:
                    sb.Append("#");
                    break;
            }
            return sb.ToString();
        }

        public string GetMeasReplyDataInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("DATA=");
            string sd;
            switch (mstabledataformat)
            {
                case eFieldFormats.O:
                    // For octal, cell 5 is first expanded to binary with the bit length taken from
                    // cell 8 and then regrouped as octal; every other format copies cell 5
                    // unchanged. dgdReply must have a row 0.
                    sd = mytools.GetBinFormat(dgdReply.Rows[0].Cells[5].Value.ToString(), Convert.ToInt16(dgdReply.Rows[0].Cells[8].Value.ToString()));
                    sb.Append(mytools.GetOctalFormat(sd));
                    break;
                default:
                    sb.Append(dgdReply.Rows[0].Cells[5].Value.ToString());
                    break;
            }
            return sb.ToString();
        }

        public ushort GetRawATCRBSData()
        {
            // Convert.ToUInt16 with base 16 accepts the "0x" prefix; "0A2F" gives 2607. More than
            // four hex digits throw an overflow error.
            return Convert.ToUInt16("0x" + (string)dgdReply.Rows[0].Cells[5].Value, 16);
        }

        public string GetMeasReplyAddressInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("ADDRESS=");
            sb.Append(dgdReply.Rows[0].Cells[3].Value.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Formats the reply in grid row 0 as text. The last 6 hex characters of cell 5 are
        /// replaced by the address in cell 3. With AllBits the whole message follows "A,".
        /// Otherwise the text is "N," then the first byte shifted right by 3, then the low 3 bits
        /// plus the middle, then the address. Example: data "28001234ABCDEF" with address "A1B2C3"
        /// gives "A,#H28001234A1B2C3", or "N,5,#H0001234,#HA1B2C3".
        /// </summary>
        public string GetModeSReplyMessage(bool AllBits)
        {
            string smessage = "";
            if (dgdReply.Rows.Count > 0)
            {
                // Substring(0, 2) needs cell 2 to hold at least two characters.
                if (String.Compare(dgdReply.Rows[0].Cells[2].Value.ToString().Substring(0, 2), "DF") == 0)
                {
                    string sdata = dgdReply.Rows[0].Cells[5].Value.ToString();
                    if (AllBits)
                    {
                        if (String.Compare(S1403SmenuFormat, "HEX") == 0)
                            smessage = "A,#H" + sdata.Substring(0, sdata.Length - 6) + dgdReply.Rows[0].Cells[3].Value.ToString();
                        else
                            smessage = "A,#Q" + mytools.StringHextoStringOctal(sdata.Substring(0, sdata.Length - 6) + dgdReply.Rows[0].Cells[3].Value.ToString());
                    }
                    else
                    {
                        string cntrl = sdata.Substring(0, 2);
                        if (String.Compare(S1403SmenuFormat, "HEX") == 0)
                            smessage = "N," + ((Convert.ToByte(cntrl, 16) >> 3)).ToString("0") + ",#H" + ((Convert.ToByte(cntrl, 16) & 7)).ToString("X") + sdata.Substring(2, sdata.Length - 8) + ",#H" + dgdReply.Rows[0].Cells[3].Value.ToString();
                        else
                            smessage = "N," + ((Convert.ToByte(cntrl, 16) >> 3)).ToString("0") + ",#Q" + mytools.StringHextoStringOctal(((Convert.ToByte(cntrl, 16) & 7)).ToString("X") + sdata.Substring(2, sdata.Length - 8)) + ",#Q" + mytools.StringHextoStringOctal(dgdReply.Rows[0].Cells[3].Value.ToString());
                    }
                }
                else
                {
                    // A row that is not a "DF" reply, and an empty grid below, both produce zero
                    // placeholders of the same shape as a real reply.
                    if (AllBits)
                    {
                        if (String.Compare(S1403SmenuFormat, "HEX") == 0)
                            smessage = "A,#H00000000000000";
                        else
                            smessage = "A,#Q0000000000000000000";
                    }
                    else
                    {
                        if (String.Compare(S1403SmenuFormat, "HEX") == 0)
                            smessage = "N,0,#H0000000,#H000000";
                        else
                            smessage = "N,0,#Q000000000,#Q00000000";
                    }
                }
            }
            else
            {
                if (AllBits)
                {
                    if (String.Compare(S1403SmenuFormat, "HEX") == 0)
                        smessage = "A,#H00000000000000";
                    else
                        smessage = "A,#Q0000000000000000000";
                }
                else
                {
                    if (String.Compare(S1403SmenuFormat, "HEX") == 0)
                        smessage = "N,0,#H0000000,#H000000";
                    else
                        smessage = "N,0,#Q000000000,#Q00000000";
                }
            }
            return smessage;
        }

        /// <summary>
        /// Same output shape as GetModeSReplyMessage, but the data comes from the slot's bytes in
        /// `myContainer`, and iq, written as six uppercase hex digits, takes the place of the
        /// address. When the first byte is "00" the reply starts 14 hex characters in: with 28
        /// characters, Substring(14, 8) plus the 6 iq digits gives 14. A slot of -1 returns the
        /// zero placeholders.
        /// </summary>
        public string GetModeSSlotReplyMessage(bool AllBits, int slot)
        {
            string smessage = "";
            if (slot != -1)
            {
                int iq;
                byte[] TASI;
                myContainer.getReplyDataSlot(slot, GetModeSTableCount(), out iq, out TASI);
                string sdata = BitConverter.ToString(TASI).Replace("-", "");

                if (String.Compare(sdata.Substring(0, 2), "00") == 0)
                {
                    if (AllBits)
                    {
                        if (String.Compare(S1403SmenuFormat, "HEX") == 0)
                            smessage = "A,#H" + sdata.Substring(14, sdata.Length - 20) + iq.ToString("X6");
                        else
                            smessage = "A,#Q" + mytools.StringHextoStringOctal(sdata.Substring(14, sdata.Length - 20) + iq.ToString("X6"));
                    }
                    else
                    {
                        string cntrl = sdata.Substring(14, 2);
                        if (String.Compare(S1403SmenuFormat, "HEX") == 0)
                            smessage = "N," + ((Convert.ToByte(cntrl, 16) >> 3)).ToString("0") + ",#H" + ((Convert.ToByte(cntrl, 16) & 7)).ToString("X") + sdata.Substring(16, sdata.Length - 22) + ",#H" + iq.ToString("X6");
                        else
                            smessage = "N," + ((Convert.ToByte(cntrl, 16) >> 3)).ToString("0") + ",#Q" + mytools.StringHextoStringOctal(((Convert.ToByte(cntrl, 16) & 7)).ToString("X") + sdata.Substring(16, sdata.Length - 22)) + ",#Q" + mytools.StringHextoStringOctal(iq.ToString("X6"));
                    }
                }
                else
                {
                    if (AllBits)
                    {
                        if (String.Compare(S1403SmenuFormat, "HEX") == 0)
                            smessage = "A,#H" + sdata.Substring(0, sdata.Length - 6) + iq.ToString("X6");
                        else
                            smessage = "A,#Q" + mytools.StringHextoStringOctal(sdata.Substring(0, sdata.Length - 6) + iq.ToString("X6"));
                    }
                    else
                    {
                        string cntrl = sdata.Substring(0, 2);
                        if (String.Compare(S1403SmenuFormat, "HEX") == 0)
                            smessage = "N," + ((Convert.ToByte(cntrl, 16) >> 3)).ToString("0") + ",#H" + ((Convert.ToByte(cntrl, 16) & 7)).ToString("X") + sdata.Substring(2, sdata.Length - 8) + ",#H" + iq.ToString("X6");
                        else
                            smessage = "N," + ((Convert.ToByte(cntrl, 16) >> 3)).ToString("0") + ",#Q" + mytools.StringHextoStringOctal(((Convert.ToByte(cntrl, 16) & 7)).ToString("X") + sdata.Substring(2, sdata.Length - 8)) + ",#Q" + mytools.StringHextoStringOctal(iq.ToString("X6"));
                    }
                }
            }
            else
            {
                if (AllBits)
                {
                    if (String.Compare(S1403SmenuFormat, "HEX") == 0)
                        smessage = "A,#H00000000000000";
                    else
                        smessage = "A,#Q0000000000000000000";
                }
                else
                {
                    if (String.Compare(S1403SmenuFormat, "HEX") == 0)
                        smessage = "N,0,#H0000000,#H000000";
                    else
                        smessage = "N,0,#Q000000000,#Q00000000";
                }
            }

            return smessage;
        }//GetModeSSlotReplyMessage(bool AllBits, int slot)

        /// <summary>
        /// Returns a bit field of the 112-bit message, with iq in its last 24 bits. After a "00"
        /// first byte the field starts 56 bits further in, and its start is capped at 111. The end
        /// is capped at 112. Example: uplink startbit 9 with length 24 takes bits 64 to 87;
        /// downlink startbit 1 with length 5 takes the first 5 bits. On the downlink path startbit
        /// must lie between 1 and 112.
        /// </summary>
        public string GetModeSSlotReplyMessage(int slot, int startbit, int length)
        {
            string smessage = "";
            if (slot != -1)
            {
                int iq;
                byte[] TASI;
                myContainer.getReplyDataSlot(slot, GetModeSTableCount(), out iq, out TASI);
                string sdata = BitConverter.ToString(TASI).Replace("-", "");
                sdata = sdata.Substring(0, sdata.Length - 6) + iq.ToString("X6");
                string sbdata = mytools.GetBinFormat(eFieldFormats.H, sdata, 112);
                int startIndex = 0, objectlength = 0;
                if (String.Compare(sdata.Substring(0, 2), "00") == 0) //Uplink
                {
                    startIndex = 56 + startbit - 1;
                    if (startIndex > 111)
                        startIndex = 111;
                }
                else //Downlink
                {
                    startIndex = startbit - 1;
                }
                objectlength = startIndex + length;
                if (objectlength > 112)
                    objectlength = 112;
                string requestvalue = sbdata.Substring(startIndex, objectlength - startIndex);

                if (String.Compare(S1403SmenuFormat, "HEX") == 0)
                    smessage = "#H" + mytools.GetHexFormat(requestvalue);
                else
                    smessage = "#Q" + mytools.GetOctalFormat(requestvalue);
            }
            else
            {
                if (String.Compare(S1403SmenuFormat, "HEX") == 0)
                {
                    // The placeholder width rounds up: hex uses one digit per 4 bits and octal one
                    // per 3, so length 24 gives 6 hex or 8 octal zeros, and length 5 gives 2 of
                    // either.
                    smessage = new string('0', (length + 3) / 4);
                    smessage = "#H" + smessage;
                }
                else
                {
                    smessage = new string('0', (length + 2) / 3);
                    smessage = "#Q" + smessage;
                }
            }

            return smessage;
        }//GetModeSSlotReplyMessage(int slot, int startbit, int length)

        /// <summary>
        /// Returns one field of the slot's reply after "3:". Type is "S" when the first byte is
        /// "00", with fields read 14 hex characters in, and "L" otherwise. With the earlier data
        /// "28001234..." and iq 0xA1B2C3, option "DFSQ" gives "3:L;5;" followed by the octal middle
        /// and the octal of A1B2C3. An option not listed returns an empty string, and slot -1
        /// returns "3:NO DATA".
        /// </summary>
        public string GetModeSSlotReplyMessage(string option, int slot)
        {
            string smessage = "";
            if (slot != -1)
            {
                int iq = 0;
                byte[] TASI;
                myContainer.getReplyDataSlot(slot, GetModeSTableCount(), out iq, out TASI);
                string sdata = BitConverter.ToString(TASI).Replace("-", "");
                if (String.Compare(sdata.Substring(0, 2), "00") == 0)
                {
                    if (String.Compare(option, "DFSQA") == 0)//DF Squawk code in Hex
                        smessage = "3:" + mytools.StringHextoStringOctal(iq.ToString("X6"));
                    else if (String.Compare(option, "DFSQF") == 0)//DF Flight level
                        smessage = "3:" + (Convert.ToByte(sdata.Substring(14, 2), 16) >> 3).ToString("0");
                    else if (String.Compare(option, "DFSQD") == 0)//DF Squawk code in Dec
                        smessage = "3:" + mytools.StringHextoStringOctal(((Convert.ToByte(sdata.Substring(14, 2), 16) & 7)).ToString("X") + sdata.Substring(16, sdata.Length - 22));
                    else if (String.Compare(option, "DFSQT") == 0)//DF type of response
                        smessage = "3:S";
                    else if (String.Compare(option, "DFSQ") == 0)//All together
                        smessage = "3:S;" + (Convert.ToByte(sdata.Substring(14, 2), 16) >> 3).ToString("0") + ";" + mytools.StringHextoStringOctal(((Convert.ToByte(sdata.Substring(14, 2), 16) & 7)).ToString("X") + sdata.Substring(16, sdata.Length - 22)) + ";" + mytools.StringHextoStringOctal(iq.ToString("X6"));
                }
                else
                {
                    if (String.Compare(option, "DFSQA") == 0)//DF Squawk code in Hex
                        smessage = "3:" + mytools.StringHextoStringOctal(iq.ToString("X6"));
                    else if (String.Compare(option, "DFSQF") == 0)//DF Flight level
                        smessage = "3:" + (Convert.ToByte(sdata.Substring(0, 2), 16) >> 3).ToString("0");
                    else if (String.Compare(option, "DFSQD") == 0)//DF Squawk code in Dec
                        smessage = "3:" + mytools.StringHextoStringOctal(((Convert.ToByte(sdata.Substring(0, 2), 16) & 7)).ToString("X") + sdata.Substring(2, sdata.Length - 8));
                    else if (String.Compare(option, "DFSQT") == 0)//DF type of response
                        smessage = "3:L";
                    else if (String.Compare(option, "DFSQ") == 0)//All together
                        smessage = "3:L;" + (Convert.ToByte(sdata.Substring(0, 2), 16) >> 3).ToString("0") + ";" + mytools.StringHextoStringOctal(((Convert.ToByte(sdata.Substring(0, 2), 16) & 7)).ToString("X") + sdata.Substring(2, sdata.Length - 8)) + ";" + mytools.StringHextoStringOctal(iq.ToString("X6"));
                }
            }
            else
                smessage = "3:NO DATA";

            return smessage;
        }
        #endregion Replies
        #region PReply
        #region GetPReply
        /// <summary>
        /// The ATCRBS and MODES Info methods return the control's text unchanged, with only a label
        /// added in front.
        /// </summary>
        public string GetMeasPReplyTopATCRBSInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("ATCRBS=");
            sb.Append(txtMCTopPercReply.Text);
            return sb.ToString();
        }
        public string GetMeasPReplyTopATCRBSValue()
        {
            double value = 0;
            double.TryParse(txtMCTopPercReply.Text, out value);
            // Rounds away from zero to four digits: "87.6" gives " 0088\r\n", and text that does
            // not parse gives " 0000\r\n".
            return " " + Math.Round(value, 0, MidpointRounding.AwayFromZero).ToString("0000") + "\r\n";
        }
        public string GetMeasPReplyBottomATCRBSInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("ATCRBS=");
            sb.Append(numMCBottomPercReply.Text);
            return sb.ToString();
        }
        public string GetMeasPReplyTopModeSInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("MODES=");
            sb.Append(txtMSTopPercReply.Text);
            return sb.ToString();
        }

        public string GetMeasPReplyTopFirstInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("FIRST=");
            double value = 0;
            // `myContainer` is only asked for a percentage when InterrogationMode is 1; in any
            // other mode the text is "FIRST=0.0", and SECOND below works the same way.
            if (InterrogationMode == 1)
                myContainer.getReplyPercentDblInt(0, out value);
            sb.Append(value.ToString("0.0"));
            return sb.ToString();
        }

        public string GetMeasPReplyTopSecondInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SECOND=");
            double value = 0;
            if (InterrogationMode == 1)
                myContainer.getReplyPercentDblInt(1, out value);
            sb.Append(value.ToString("0.0"));
            return sb.ToString();
        }

        public string GetMeasPReplyBottomModeSInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("MODES=");
            sb.Append(numMSBottomPercReply.Text);
            return sb.ToString();
        }
        #endregion GetPReply
        #endregion PReply
        #endregion End Properties

        #region " Schema "
        /// <summary>
        /// MODES either imports the interrogation table once, clearing the flag so the next call
        /// builds the {6, 6} default, or builds that default directly. Other instruments pick a
        /// pair by ATCRBSMode, and any mode not listed gets {0, 1}. The grid is refilled on every
        /// path.
        /// </summary>
        public void SetDoubleInterrogationSchema()
        {
            switch (_instrument)
            {
                case eSDXInstruments.MODES:
                    if (ImportFromITable)
                    {
                        ImportInterrFromITableToDouble();
                        ImportFromITable = false;
                    }
                    else
                        CreateDBLInterr(new int[] { 6, 6 });
                    break;
                default:
                    switch (ATCRBSMode)
                    {
                        case eSDXATCRBSModes.NORMAL:
                            CreateDBLInterr(new int[] { 0, 0 });
                            break;
                        case eSDXATCRBSModes.FLATCODE:
                            CreateDBLInterr(new int[] { 1, 1 });
                            break;
                        case eSDXATCRBSModes.TACAN:
                            CreateDBLInterr(new int[] { 11, 11 });
                            break;
                        default:
                            CreateDBLInterr(new int[] { 0, 1 });
                            break;
                    }
                    break;
            }
            PopulateDBLInterrGrid();
        }

        #endregion Schema

        #region " Interface "
        /// <summary>
        /// Only the group that belongs to the current test mode is switched: 0 and 4 switch
        /// grpNormal, 1 grpDBLInterr, 2 grpInterrTable and 3 grpBlockTx. Groups for other modes
        /// keep their state, and with no mode selected no group changes. Start/stop, test mode,
        /// default and interference are switched every time.
        /// </summary>
        public void EnableControls(bool status)
        {
            chkStartStop.Enabled = status;
            switch (cboTestMode.SelectedIndex)
            {
                case 0:
                case 4:
                    grpNormal.Enabled = status;
                    break;
                case 1:
                    grpDBLInterr.Enabled = status;
                    break;
                case 3:
                    grpBlockTx.Enabled = status;
                    break;
                case 2:
                    grpInterrTable.Enabled = status;
                    break;
            }
            grpTestMode.Enabled = status;
            cmdDefault.Enabled = status;
            chkInterference.Enabled = status;
        }
        #endregion Interface
    }

}
