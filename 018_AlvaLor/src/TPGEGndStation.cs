/*
 * Provides a panel of ground-station settings whose controls are bound to the first row of the
 * Display table in dataSetGndStation, while the Masks table supplies the interrogation names shown
 * in cboMasks. InitializeGroundStation loads the masks and fills the combo, and InitializeControls
 * and UpdateNumberGrounds set limits and counts. UpdateGndStation copies a host row into Display,
 * and GetFrameMessage encodes the selected mask. Control events are passed on to the public events
 * only when a subscriber is attached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TPGEUtilities;
using DorbeVan;



namespace AlvaLor
{
    public partial class TPGEGndStation : UserControl
    {
        #region KeyEventStart

        public event chkGndEnable_OnCheckedChanged EventGndEnableOnCheckedChanged;
        public event numGndStart_OnAfterChangeValue EventGndStartOnAfterChangeValue;
        public event numGndStop_OnAfterChangeValue EventGndStopOnAfterChangeValue;
        TPGEUtility myTools = new TPGEUtility();

        public event numGndStation_OnAfterChangeValue EventGndStationOnValueChanged;
        public event numGndStationAA_OnAfterChangeValue EventGndStationAAOnAfterChangeValue;
        public event cboGndStationMasks_OnSelectedIndexChanged EventGndStationMasksOnSelectedIndexChanged;
        

        #endregion KeyEventStart

        #region VariablesStart
        TPGEContainer myContainer;
        /// <summary>
        /// Public flag that is true only while InitializeGroundStation reloads the mask list,
        /// including the selection change raised by setting SelectedIndex to 0.
        /// </summary>
        public bool ChangingRow;
        
        uint aaInt;
       
        #endregion VariablesStart

        public TPGEGndStation(TPGEContainer mc)
        {
            InitializeComponent();
            myContainer = mc;
            ChangingRow = false;
        }


        public void InitializeGroundStation(bool isffs)
        {
            ChangingRow = true;
            // Clearing first stops a reload from appending duplicate mask rows to the Masks table.
            dataSetGndStation.Tables[2].Rows.Clear();
            // The container fills the Masks table of this data set, given the mode flag and the
            // byte set {8, 11}.
            myContainer.GetCollectionMaskByMode(isffs, new Byte[] { 8, 11 }, dataSetGndStation, dataSetGndStation.Tables[2].TableName, "");
            cboMasks.Items.Clear();
            // Combo items are added in Masks row order, so a combo index is also a Masks row
            // index, which GetFrameMessage relies on.
            cboMasks.Items.AddRange(GetCollectionMaskName().ToArray());
            if (cboMasks.Items.Count > 0)
                cboMasks.SelectedIndex = 0;
            ChangingRow = false;
        }


        public void InitializeControls(double startsecs, double stopsecs, uint aa, int maxnumber)
        {
            // For a maxnumber of 1 the range becomes 1 to 1.5 rather than 1 to 1. For 5 it is 1 to
            // 5.
            numGndStation.Range = new NationalInstruments.UI.Range(1, maxnumber > 1 ? maxnumber : maxnumber + 0.5);
            aaInt = aa;

            // Writes to IStartingAt and IStoppingAt, not the bound StartTime and StopTime columns.
            // A Display row must already exist, or Rows[0] throws.
            dataSetGndStation.Tables[0].Rows[0][3] = startsecs;  //startsecs;
            dataSetGndStation.Tables[0].Rows[0][4] = stopsecs;  //stopsecs;
            dataSetGndStation.Tables[0].Rows[0][6] = maxnumber;  //maxnumber;
            // AcceptChanges marks the written values as unchanged in the data set.
            dataSetGndStation.AcceptChanges();
        }

        public void UpdateNumberGrounds(int maxnumber)
        {
            numGndStation.Range = new NationalInstruments.UI.Range(1, maxnumber > 1 ? maxnumber : maxnumber + 0.5);
            
            dataSetGndStation.Tables[0].Rows[0][6] = maxnumber;  //maxnumber;
            dataSetGndStation.AcceptChanges();
        }

   

        public ArrayList GetCollectionMaskName()
        {
            ArrayList arr = new ArrayList();
            // Reads column 1, MaskName, from each Masks row in table order. An empty table gives
            // an empty list.
            for (int k = 0; k < dataSetGndStation.Tables[2].Rows.Count; k++)
                arr.Add(dataSetGndStation.Tables[2].Rows[k][1]);

            return arr;
        }




        public string GetFrameMessage(uint ownaddress)
        {
            UInt16[] kkk = new UInt16[14];
            UInt32 length = 0;

            string stypeRL = "";

            // With no selection nothing is encoded and an empty string is returned.
            if (cboMasks.SelectedIndex >= 0)
            {
                // Reads Type (column 5), Length (column 4, passed as rl) and Frame (column 3) from
                // the Masks row at the selected index. Frame is formatted to binary with rl before
                // encoding.
                byte type = Convert.ToByte(dataSetGndStation.Tables[2].Rows[cboMasks.SelectedIndex][5].ToString());
                byte rl = Convert.ToByte(dataSetGndStation.Tables[2].Rows[cboMasks.SelectedIndex][4].ToString());
                stypeRL = myTools.GetBinFormat(dataSetGndStation.Tables[2].Rows[cboMasks.SelectedIndex][3].ToString(), rl);
                // Only the encoded string is returned. The kkk words and the length output are
                // discarded.
                myTools.Encoding_ByMode(type, rl, ownaddress, ownaddress, ref stypeRL, ref kkk, ref length);
            }
            return stypeRL;
        }




        public void SetEnableControls(bool status)
        {
        }


        public void UpdateGndStation(object[] drow)
        {
            // drow[0] is ignored. Indices 1 to 5 map to Enable, StartTime, StopTime, AA and
            // IMaskName. Each value goes through ToString, so text that does not parse throws a
            // FormatException.
            int value = Convert.ToInt32(drow[4].ToString());
            dataSetGndStation.Tables[0].Rows[0][0] = Convert.ToBoolean(drow[1].ToString());
            dataSetGndStation.Tables[0].Rows[0][1] = Convert.ToDouble(drow[2].ToString());   //starting time         
            dataSetGndStation.Tables[0].Rows[0][2] = Convert.ToDouble(drow[3].ToString());   //stopping time         
            dataSetGndStation.Tables[0].Rows[0][7] = value;                                  //mode S address    
            dataSetGndStation.Tables[0].Rows[0][8] = drow[5].ToString();                            //mask name    
        }
     


     

        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (EventGndEnableOnCheckedChanged != null)
                EventGndEnableOnCheckedChanged(sender, e);
        }

        private void numStart_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventGndStartOnAfterChangeValue != null)
            {
                // Raises the lower bound of Stop to the new start value. For example, start 10
                // gives Stop a range of 10 to 6550. This happens only when a subscriber exists.
                if (numStart.Value < numStop.Range.Maximum)
                    numStop.Range = new NationalInstruments.UI.Range(numStart.Value, numStop.Range.Maximum);
                EventGndStartOnAfterChangeValue(sender, e);
            }
        }

        private void numStop_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventGndStopOnAfterChangeValue != null)
            {
                // Lowers the upper bound of Start to the new stop value. For example, stop 100
                // gives Start a range of 0 to 100.
                if(numStart.Range.Minimum < numStop.Value)
                    numStart.Range = new NationalInstruments.UI.Range(numStart.Range.Minimum, numStop.Value);
                EventGndStopOnAfterChangeValue(sender, e);
            }
        }

        private void numGndStation_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numGndStation_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventGndStationOnValueChanged != null)
                EventGndStationOnValueChanged(sender, e);
        }

        private void numMaxNumber_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // Pushes the edited value into the bound MaxNumber column straight away, instead of
            // waiting for validation.
            numMaxNumber.DataBindings["Value"].WriteValue();
            dataSetGndStation.AcceptChanges();
        }
 
        private void numAA_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventGndStationAAOnAfterChangeValue != null)
                EventGndStationAAOnAfterChangeValue(sender, e);
        }

        private void cboMasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventGndStationMasksOnSelectedIndexChanged != null)
                EventGndStationMasksOnSelectedIndexChanged(sender, e);
        }

        private void cbo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking each key press as handled discards typed characters, so a mask can be chosen
            // only from the list.
            e.Handled = true;
        }

    }
}
