/*
 * Converts between a video bit string and a grid of pulses, each row holding a name, a start
 * position and a width in nanoseconds. GetWaveformPulses reads VideoDataBits, turns each run of
 * '1' characters into a grid row by multiplying character indices by PeriodnSecs, then selects the
 * first row and shows the data in txtVideo. GetWaveformString works the other way: it sorts the
 * grid rows into a bool array with one slot per period and returns it as a binary or hex string.
 * InitializeControls should run first, after NumberOfBytesAllowable is set, because it fixes the
 * period and the numeric ranges. Control events are passed on as public events, and entering a
 * grid row first copies that row into the first row of the bound Display table.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;
using AlvaLor.Properties;

namespace AlvaLor
{
    public partial class TPGEVideoTemplate : UserControl
    {
        #region Constructors
        public TPGEVideoTemplate()
        {
            InitializeComponent();
        }
        #endregion
        #region struct
        /// <summary>
        /// This type is used to store pulse attributes
        /// </summary>
        public struct SPulse
        {
            /// <summary>
            /// Position and width are in nanoseconds, as read from grid columns 1 and 2.
            /// </summary>
            public int position;
            public int width;
            public SPulse(int p, int w)
            {
                position = p;
                width = w;
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// Each handler in this region passes its control's event on only when something has
        /// subscribed; with no subscriber the event is dropped.
        /// </summary>
        public event cmdVTAdd_OnTextChanged EventVTAddOnTextChanged;
        private void cmdAdd_TextChanged(object sender, EventArgs e)
        {
            if (EventVTAddOnTextChanged != null)
                EventVTAddOnTextChanged(sender, e);
        }
        public event cmdVTRemove_OnTextChanged EventVTRemoveOnTextChanged;
        private void cmdRemove_TextChanged(object sender, EventArgs e)
        {
            if (EventVTRemoveOnTextChanged != null)
                EventVTRemoveOnTextChanged(sender, e);

        }
        public event numVTPWidth_OnAfterChangeValue EventVTPWidthOnAfterChangeValue;
        private void numPWidth_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventVTPWidthOnAfterChangeValue != null)
                EventVTPWidthOnAfterChangeValue(sender, e);
        }
        public event numVTPPosition_OnAfterChangeValue EventVTPPositionOnAfterChangeValue;
        private void numPPosition_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventVTPPositionOnAfterChangeValue != null)
                EventVTPPositionOnAfterChangeValue(sender, e);
        }
        public event dgdVideoPulse_OnCellDoubleClick EventVideoPulseGridOnCellDoubleClick;
        private void dgdVideoPulse_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (EventVideoPulseGridOnCellDoubleClick != null)
                EventVideoPulseGridOnCellDoubleClick(sender, e);
        }
        public event dgdVideoPulse_OnRowEnter EventVideoPulseGridOnRowEnter;
        /// <summary>
        /// True only while RowEnter writes the selected row into the Display table, so subscribers
        /// can tell those bound-value changes apart from user edits.
        /// </summary>
        public bool ChangingRow;
        private void dgdVideoPulse_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (EventVideoPulseGridOnRowEnter != null)
            {
                ChangingRow = true;
                // A negative RowIndex is skipped, but ChangingRow is still reset and the event
                // still raised.
                if (e.RowIndex >= 0)
                {
                    // Display column 4 is PPosition and column 3 is PWidth, which numPPosition and
                    // numPWidth are bound to; the Display table must already hold a row.
                    dataSetVideoTemplate.Tables[0].Rows[0][4] = Convert.ToInt32(dgdVideoPulse[1, e.RowIndex].Value);
                    dataSetVideoTemplate.Tables[0].Rows[0][3] = Convert.ToInt32(dgdVideoPulse[2, e.RowIndex].Value);
                    dataSetVideoTemplate.AcceptChanges();
                }
                ChangingRow = false;
                EventVideoPulseGridOnRowEnter(sender, e);
            }
        }
        public event chkVTHexBinFormat_OnCheckedChanged EventVTHexBinFormatOnCheckedChanged;
        private void chkHexBinFormat_CheckedChanged(object sender, EventArgs e)
        {
            if (EventVTHexBinFormatOnCheckedChanged != null)
                EventVTHexBinFormatOnCheckedChanged(sender, e);
        }
        public event txtVTVideo_OnTextChanged EventVTVideoOnTextChanged;
        private void txtVideo_TextChanged(object sender, EventArgs e)
        {
            if (EventVTVideoOnTextChanged != null)
                EventVTVideoOnTextChanged(sender, e);
        }
        public event txtVTAmplitude_OnTextChanged EventVTAmplitudeOnTextChanged;
        private void txtAmplitude_TextChanged(object sender, EventArgs e)
        {
            if (EventVTAmplitudeOnTextChanged != null)
                EventVTAmplitudeOnTextChanged(sender, e);
        }
        #endregion
        #region Properties
        /// <summary>
        /// Byte budget for the waveform; InitializeControls multiplies it by 8 bits and the period
        /// to get the largest time.
        /// </summary>
        private int _numberBytes = 512;
        public int NumberOfBytesAllowable
        {
            get
            {
                return _numberBytes;
            }
            set
            {
                _numberBytes = value;
            }
        }
        private int _maxperiodNs;
        public int MaxTimenSecs 
        { 
            get
            {
                return _maxperiodNs;
            }
            set
            {
                _maxperiodNs = value;
            }
        }

        /// <summary>
        /// Nanoseconds per bit that GetWaveformPulses uses to turn character indices into times;
        /// GetWaveformString uses its own period argument instead.
        /// </summary>
        private byte _periodNS = 50;
        public byte PeriodnSecs
        {
            get
            {
                return _periodNS;
            }
            set
            {
                _periodNS = value;
            }
        }
        /// <summary>
        /// Input string that GetWaveformPulses scans; it is passed through GetBinFormat before
        /// scanning.
        /// </summary>
        private string _databit = "";
        public string VideoDataBits
        {
            get
            {
                return _databit;
            }
            set
            {
                _databit = value;
            }
        }
        
        private string _dataamplitude = "";
        public string VideoDataAmplitude
        {
            get
            {
                return _dataamplitude;
            }
            set
            {
                _dataamplitude = value;
            }
        }

        #endregion
        #region Public Methods
        TPGEUtilities.TPGEUtility myTools = new TPGEUtilities.TPGEUtility();

        /// <summary>
        /// With the default 512 bytes and period 50, the maximum is 512*8*50 = 204800 ns, written
        /// to the PWidthMax and PPositionMax columns (7 and 9), with the minimums (6 and 8) set to
        /// 0. The cast to byte drops any fractional part of the period.
        /// </summary>
        public void InitializeControls(double period)
        {
            _periodNS = (byte)period;
            _maxperiodNs = (int)(_numberBytes * 8 * period);
            dataSetVideoTemplate.Tables[0].Rows[0][5] = period;
            dataSetVideoTemplate.Tables[0].Rows[0][6] = 0;
            dataSetVideoTemplate.Tables[0].Rows[0][7] = _maxperiodNs;
            dataSetVideoTemplate.Tables[0].Rows[0][8] = 0;
            dataSetVideoTemplate.Tables[0].Rows[0][9] = _maxperiodNs;

            // Coercion snaps both editors to whole multiples of the period, so every position and
            // width maps to a whole number of bits.
            numPPosition.Range = new Range(0, _maxperiodNs);
            numPPosition.CoercionInterval = period;
            numPPosition.CoercionIntervalBase = period;
            numPPosition.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            numPWidth.Range = new Range(0, _maxperiodNs);
            numPWidth.CoercionInterval = period;
            numPWidth.CoercionIntervalBase = period;
            numPWidth.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;

        }
        public void SetEnableControls(bool status)
        {
            // Sets all four Enable columns (Remove, PPosition, PWidth, VAmplitude) to the same
            // value.
            dataSetVideoTemplate.Tables[2].Rows[0][0] = status;
            dataSetVideoTemplate.Tables[2].Rows[0][2] = status;
            dataSetVideoTemplate.Tables[2].Rows[0][1] = status;
            dataSetVideoTemplate.Tables[2].Rows[0][3] = status;
        }
        public void GetWaveformPulses()
        {
            int index = 0;
            int pulseCount = 1;
            int indexOfFirstOne = 0;
            int indexOfFirstZero = 0;
            int posnS = 0;
            int widthnS = 0;
            string stringBits = _databit;
            string[] row = new string[dgdVideoPulse.Columns.Count];

            // The grid is emptied first, so an empty or null bit string leaves it with no rows and
            // the enable flags unchanged.
            dgdVideoPulse.Rows.Clear();
            if (stringBits != null && stringBits.Length > 0)
            {
                string tempString = myTools.GetBinFormat(stringBits,stringBits.Length);
                // Example: if the scanned string is "0011100" and the period is 50, the first '1'
                // is at index 2 (position 100), the next '0' at 5 (width 3*50 = 150), and the scan
                // goes on from 5, finds no more '1', and stops with one row P1.
                do
                {
                    indexOfFirstOne = tempString.IndexOf("1", index);
                    if(indexOfFirstOne >= 0)
                    {
                        posnS = indexOfFirstOne * _periodNS;
                        indexOfFirstZero = tempString.IndexOf("0",indexOfFirstOne);
                        if (indexOfFirstZero >= 0)
                        {
                            widthnS = (indexOfFirstZero - indexOfFirstOne) * _periodNS;
                            index = indexOfFirstZero;
                        }
                        else
                        {
                            // A run that reaches the end of the string takes its width up to the
                            // last character and ends the loop.
                            widthnS = (tempString.Length - indexOfFirstOne) * _periodNS;
                            index = tempString.Length;
                        }
                        row[0] = "P" + pulseCount.ToString();
                        row[1] = posnS.ToString();
                        row[2] = widthnS.ToString();
                        dgdVideoPulse.Rows.Add(row);
                        pulseCount++;
                    }
                    else
                        index = tempString.Length;
                } while (index < tempString.Length);
                dgdVideoPulse.ClearSelection();
                // Selecting row 0 and loading its values into the editors keeps them in line with
                // the grid after it is rebuilt.
                if (dgdVideoPulse.Rows.Count > 0)
                {
                    dgdVideoPulse.Rows[0].Selected = true;
                    dgdVideoPulse.CurrentCell = dgdVideoPulse.Rows[0].Cells[0];
                    numPPosition.Value = Convert.ToDouble(dgdVideoPulse[1, 0].Value);
                    numPWidth.Value = Convert.ToDouble(dgdVideoPulse[2, 0].Value);
                }
                SetEnableControls((dgdVideoPulse.Rows.Count > 0));

            }
            // Hex mode shows the stored string as it is; otherwise it shows the GetBinFormat form.
            txtVideo.Text = (chkHexBinFormat.Checked == true) ? _databit : myTools.GetBinFormat(_databit, _databit.Length);

        }
        public string GetWaveformString(double period)
        {
            string data = "";
            int i = 0;
            int dataLength = 0;
            System.Collections.BitArray videoBits;

            List<SPulse> pulseList = new List<SPulse>();

            if (dgdVideoPulse.Rows.Count > 0)
            {
                for (int r=0;r<dgdVideoPulse.Rows.Count; r++)
                {
                    // A cell whose text does not parse as an int counts as 0.
                    pulseList.Add(new SPulse(int.TryParse((dgdVideoPulse[1, r].Value).ToString(), out i) ? i : 0, int.TryParse((dgdVideoPulse[2, r].Value).ToString(), out i) ? i : 0));
                }
                // Sorting by position makes the last pulse the one that starts latest, which sets
                // the first length estimate.
                pulseList.Sort(delegate(SPulse p1, SPulse p2)
                {
                    return p1.position.CompareTo(p2.position);
                });

                // The length comes from the latest end over all pulses. Every
                // pulse must end within it, or CopyTo throws.
                dataLength = (int)((pulseList[pulseList.Count - 1].position + pulseList[pulseList.Count - 1].width) / period);
                // Example with period 50: pulses (0,400) and (100,150) give a first estimate of
                // (100+150)/50 = 5, then the maximum of 0+8 and 2+3, so the length is 8.
                foreach (SPulse p in pulseList)
                    dataLength = Math.Max(dataLength, (int)Math.Round((p.position / period), 0) + (int)Math.Round((p.width / period), 0));
                bool[] romVideoData = new bool[dataLength];

                // Only true values are written, so overlapping pulses merge; in the example bits
                // 0–7 are set by the first pulse and bits 2–4 again by the second, giving
                // "11111111".
                for (int j = 0; j < pulseList.Count; j++)
                {
                    videoBits = new System.Collections.BitArray((int)Math.Round((pulseList[j].width / period), 0));
                    videoBits.SetAll(true);
                    videoBits.CopyTo(romVideoData, (int)Math.Round((pulseList[j].position / period), 0));
                }
                foreach (bool bit in romVideoData)
                {
                    data = data + ((bit == true) ? "1" : "0");
                }
                if (chkHexBinFormat.Checked)
                {
                    // Before hex conversion the binary string is padded on the right with zeros to
                    // a multiple of 4, so 10 bits become 12.
                    data = myTools.GetHexFormat(data.PadRight(((data.Length % 4) > 0) ? data.Length + 4 - (data.Length % 4) : data.Length, '0'));
                }
            }
            // Returns an empty string when the grid has no rows.
            return data;
        }
    }
    #endregion
}
