// The intruder screen: one intruder of the scenario (type, number, mode, position, velocity, squitter and UAT message fields), bound to its intruder data set's Display row.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;

namespace AlvaLor
{
    public class EVMENIAIntruder : UserControl
    {

        public ComboBox cboType;
        public NumericEdit numIntruder;
        public NumericEdit numIReference;
        public ComboBox cboAGState;
        public ComboBox cboDO260;
        public Switch swhAC;
        public NumericEdit numSpeed;
        public ComboBox cboGPSLateral;
        public ComboBox cboGPSLongitudinal;
        public NumericEdit numAA;
        public ComboBox cboMode;
        public ComboBox cboPayload;
        public TextBox txtADSBMsg;
        public TextBox txtFECParity;
        public ComboBox cboTxID;
        public NumericEdit numPowerSquitter;
        public ComboBox cboPosType;
        public CheckBox chkGround;
        public NumericEdit numIMF;
        public ComboBox cboVelocityType;
        public NumericEdit numVerticalSpeed;
        public NumericEdit numTrack;
        public CheckBox chkEWVAvailable;
        public CheckBox chkNSVAvailable;
        public CheckBox chkVRAvailable;
        public CheckBox chkGrndSpeedNoData;
        public CheckBox chkAirSAvailable;
        public NumericEdit numVelocity;
        public NumericEdit numPhase;
        public NumericEdit numAltitude;
        public CheckBox chkOverrideRangeCal;
        public NumericEdit numLatitude;
        public NumericEdit numLongitude;
        public CheckBox chkAltitudeReport;
        public NumericEdit numRange;
        public CheckBox chkUATOffsetOverride;
        public NumericEdit numOffset;
        public CheckBox chkReply;
        public CheckBox chkDoSquitter;
        public NumericEdit numDF;
        public NumericEdit numStart;
        public NumericEdit numStop;
        public ComboBox cboDatasetSize;
        public NumericEdit numASSubType;
        public TextBox txtRSB1Payload;
        public TextBox txtRSB1FEC;
        public TextBox txtRSB2Payload;
        public TextBox txtRSB2FEC;
        public TextBox txtRSB3Payload;
        public TextBox txtRSB3FEC;
        public TextBox txtRSB4Payload;
        public TextBox txtRSB4FEC;
        public TextBox txtRSB5Payload;
        public TextBox txtRSB5FEC;
        public TextBox txtRSB6Payload;
        public TextBox txtRSB6FEC;
        public NumericEdit numAFCA;
        public DataSet dataSetIntruder;

        public EVMENIAIntruder()
        {

            dataSetIntruder = ScreenDataSet.Build("dataSetIntruder", typeof(eIntruderDataSetTables), typeof(eIDisplayTableCols), typeof(eIEnableTableCols), typeof(eIVisibleTableCols));
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            cboType = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboType);
            // the intruder kinds by the names the front end compares them with (eIType's values 0 and 1)
            cboType.Items.AddRange(new object[] { eIType.Dynamic.ToString(), eIType.Static.ToString() });
            cboType.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.IType", true);
            cboType.Tag = "0,0,IType";
            numIntruder = new NumericEdit();
            panel.Controls.Add(numIntruder);
            numIntruder.DataBindings.Add("Value", dataSetIntruder, "Display.INumber", true);
            numIntruder.Tag = "0,0,INumber";
            numIReference = new NumericEdit();
            panel.Controls.Add(numIReference);
            numIReference.DataBindings.Add("Value", dataSetIntruder, "Display.IReference", true);
            numIReference.Tag = "0,0,IReference";
            cboAGState = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboAGState);
            cboAGState.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.AGState", true);
            cboAGState.Tag = "0,0,AGState";
            cboDO260 = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboDO260);
            cboDO260.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.DO260", true);
            cboDO260.Tag = "0,0,DO260";
            swhAC = new Switch();
            panel.Controls.Add(swhAC);
            swhAC.DataBindings.Add("Value", dataSetIntruder, "Display.ACMode", true);
            swhAC.Tag = "0,0,ACMode";
            numSpeed = new NumericEdit();
            panel.Controls.Add(numSpeed);
            numSpeed.DataBindings.Add("Value", dataSetIntruder, "Display.Speed", true);
            numSpeed.Tag = "0,0,Speed";
            cboGPSLateral = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboGPSLateral);
            cboGPSLateral.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.GPSLateral", true);
            cboGPSLateral.Tag = "0,0,GPSLateral";
            cboGPSLongitudinal = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboGPSLongitudinal);
            cboGPSLongitudinal.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.GPSLongitudinal", true);
            cboGPSLongitudinal.Tag = "0,0,GPSLongitudinal";
            numAA = new NumericEdit();
            panel.Controls.Add(numAA);
            numAA.DataBindings.Add("Value", dataSetIntruder, "Display.AA", true);
            numAA.Tag = "0,0,AA";
            cboMode = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboMode);
            cboMode.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.IMode", true);
            cboMode.Tag = "0,0,IMode";
            cboPayload = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboPayload);
            cboPayload.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.Payload", true);
            cboPayload.Tag = "0,0,Payload";
            txtADSBMsg = new TextBox();
            panel.Controls.Add(txtADSBMsg);
            txtADSBMsg.DataBindings.Add("Text", dataSetIntruder, "Display.UATADSBMsg", true);
            txtADSBMsg.Tag = "0,0,UATADSBMsg";
            txtFECParity = new TextBox();
            panel.Controls.Add(txtFECParity);
            txtFECParity.DataBindings.Add("Text", dataSetIntruder, "Display.UATFEC", true);
            txtFECParity.Tag = "0,0,UATFEC";
            cboTxID = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboTxID);
            cboTxID.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.TxId", true);
            cboTxID.Tag = "0,0,TxId";
            numPowerSquitter = new NumericEdit();
            panel.Controls.Add(numPowerSquitter);
            numPowerSquitter.DataBindings.Add("Value", dataSetIntruder, "Display.PowerSquitter", true);
            numPowerSquitter.Tag = "0,0,PowerSquitter";
            cboPosType = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboPosType);
            cboPosType.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.PosType", true);
            cboPosType.Tag = "0,0,PosType";
            chkGround = new CheckBox() { Text = "Ground" };
            panel.Controls.Add(chkGround);
            chkGround.DataBindings.Add("Checked", dataSetIntruder, "Display.Ground", true);
            chkGround.Tag = "0,0,Ground";
            numIMF = new NumericEdit();
            panel.Controls.Add(numIMF);
            numIMF.DataBindings.Add("Value", dataSetIntruder, "Display.IMF", true);
            numIMF.Tag = "0,0,IMF";
            cboVelocityType = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboVelocityType);
            cboVelocityType.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.VelocityType", true);
            cboVelocityType.Tag = "0,0,VelocityType";
            numVerticalSpeed = new NumericEdit();
            panel.Controls.Add(numVerticalSpeed);
            numVerticalSpeed.DataBindings.Add("Value", dataSetIntruder, "Display.VerticalSpeed", true);
            numVerticalSpeed.Tag = "0,0,VerticalSpeed";
            numTrack = new NumericEdit();
            panel.Controls.Add(numTrack);
            numTrack.DataBindings.Add("Value", dataSetIntruder, "Display.Track", true);
            numTrack.Tag = "0,0,Track";
            chkEWVAvailable = new CheckBox() { Text = "EWVAvailable" };
            panel.Controls.Add(chkEWVAvailable);
            chkEWVAvailable.DataBindings.Add("Checked", dataSetIntruder, "Display.EWVAvailable", true);
            chkEWVAvailable.Tag = "0,0,EWVAvailable";
            chkNSVAvailable = new CheckBox() { Text = "NSVAvailable" };
            panel.Controls.Add(chkNSVAvailable);
            chkNSVAvailable.DataBindings.Add("Checked", dataSetIntruder, "Display.NSVAvailable", true);
            chkNSVAvailable.Tag = "0,0,NSVAvailable";
            chkVRAvailable = new CheckBox() { Text = "VRAvailable" };
            panel.Controls.Add(chkVRAvailable);
            chkVRAvailable.DataBindings.Add("Checked", dataSetIntruder, "Display.VRAvailable", true);
            chkVRAvailable.Tag = "0,0,VRAvailable";
            chkGrndSpeedNoData = new CheckBox() { Text = "GrndSpeedNoData" };
            panel.Controls.Add(chkGrndSpeedNoData);
            chkGrndSpeedNoData.DataBindings.Add("Checked", dataSetIntruder, "Display.GroundSpeedNoData", true);
            chkGrndSpeedNoData.Tag = "0,0,GroundSpeedNoData";
            chkAirSAvailable = new CheckBox() { Text = "AirSAvailable" };
            panel.Controls.Add(chkAirSAvailable);
            chkAirSAvailable.DataBindings.Add("Checked", dataSetIntruder, "Display.AirSAvailable", true);
            chkAirSAvailable.Tag = "0,0,AirSAvailable";
            numVelocity = new NumericEdit();
            panel.Controls.Add(numVelocity);
            numVelocity.DataBindings.Add("Value", dataSetIntruder, "Display.Velocity", true);
            numVelocity.Tag = "0,0,Velocity";
            numPhase = new NumericEdit();
            panel.Controls.Add(numPhase);
            numPhase.DataBindings.Add("Value", dataSetIntruder, "Display.Phase", true);
            numPhase.Tag = "0,0,Phase";
            numAltitude = new NumericEdit();
            panel.Controls.Add(numAltitude);
            numAltitude.DataBindings.Add("Value", dataSetIntruder, "Display.Altitude", true);
            numAltitude.Tag = "0,0,Altitude";
            chkOverrideRangeCal = new CheckBox() { Text = "OverrideRangeCal" };
            panel.Controls.Add(chkOverrideRangeCal);
            chkOverrideRangeCal.DataBindings.Add("Checked", dataSetIntruder, "Display.Override", true);
            chkOverrideRangeCal.Tag = "0,0,Override";
            numLatitude = new NumericEdit();
            panel.Controls.Add(numLatitude);
            numLatitude.DataBindings.Add("Value", dataSetIntruder, "Display.Latitude", true);
            numLatitude.Tag = "0,0,Latitude";
            numLongitude = new NumericEdit();
            panel.Controls.Add(numLongitude);
            numLongitude.DataBindings.Add("Value", dataSetIntruder, "Display.Longitude", true);
            numLongitude.Tag = "0,0,Longitude";
            chkAltitudeReport = new CheckBox() { Text = "AltitudeReport" };
            panel.Controls.Add(chkAltitudeReport);
            chkAltitudeReport.DataBindings.Add("Checked", dataSetIntruder, "Display.AltitudeReport", true);
            chkAltitudeReport.Tag = "0,0,AltitudeReport";
            numRange = new NumericEdit();
            panel.Controls.Add(numRange);
            numRange.DataBindings.Add("Value", dataSetIntruder, "Display.Range", true);
            numRange.Tag = "0,0,Range";
            chkUATOffsetOverride = new CheckBox() { Text = "UATOffsetOverride" };
            panel.Controls.Add(chkUATOffsetOverride);
            chkUATOffsetOverride.DataBindings.Add("Checked", dataSetIntruder, "Display.OffsetOverride", true);
            chkUATOffsetOverride.Tag = "0,0,OffsetOverride";
            numOffset = new NumericEdit();
            panel.Controls.Add(numOffset);
            numOffset.DataBindings.Add("Value", dataSetIntruder, "Display.Offset", true);
            numOffset.Tag = "0,0,Offset";
            chkReply = new CheckBox() { Text = "Reply" };
            panel.Controls.Add(chkReply);
            chkReply.DataBindings.Add("Checked", dataSetIntruder, "Display.Reply", true);
            chkReply.Tag = "0,0,Reply";
            chkDoSquitter = new CheckBox() { Text = "DoSquitter" };
            panel.Controls.Add(chkDoSquitter);
            chkDoSquitter.DataBindings.Add("Checked", dataSetIntruder, "Display.DoSquitter", true);
            chkDoSquitter.Tag = "0,0,DoSquitter";
            numDF = new NumericEdit();
            panel.Controls.Add(numDF);
            numDF.DataBindings.Add("Value", dataSetIntruder, "Display.DF", true);
            numDF.Tag = "0,0,DF";
            numStart = new NumericEdit();
            panel.Controls.Add(numStart);
            numStart.DataBindings.Add("Value", dataSetIntruder, "Display.StartingAt", true);
            numStart.Tag = "0,0,StartingAt";
            numStop = new NumericEdit();
            panel.Controls.Add(numStop);
            numStop.DataBindings.Add("Value", dataSetIntruder, "Display.StoppingAt", true);
            numStop.Tag = "0,0,StoppingAt";
            cboDatasetSize = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboDatasetSize);
            cboDatasetSize.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.DataSetSize", true);
            cboDatasetSize.Tag = "0,0,DataSetSize";
            numASSubType = new NumericEdit();
            panel.Controls.Add(numASSubType);
            numASSubType.DataBindings.Add("Value", dataSetIntruder, "Display.ASSubType", true);
            numASSubType.Tag = "0,0,ASSubType";
            txtRSB1Payload = new TextBox();
            panel.Controls.Add(txtRSB1Payload);
            txtRSB1Payload.DataBindings.Add("Text", dataSetIntruder, "Display.RSB1Payload", true);
            txtRSB1Payload.Tag = "0,0,RSB1Payload";
            txtRSB1FEC = new TextBox();
            panel.Controls.Add(txtRSB1FEC);
            txtRSB1FEC.DataBindings.Add("Text", dataSetIntruder, "Display.RSB1FEC", true);
            txtRSB1FEC.Tag = "0,0,RSB1FEC";
            txtRSB2Payload = new TextBox();
            panel.Controls.Add(txtRSB2Payload);
            txtRSB2Payload.DataBindings.Add("Text", dataSetIntruder, "Display.RSB2Payload", true);
            txtRSB2Payload.Tag = "0,0,RSB2Payload";
            txtRSB2FEC = new TextBox();
            panel.Controls.Add(txtRSB2FEC);
            txtRSB2FEC.DataBindings.Add("Text", dataSetIntruder, "Display.RSB2FEC", true);
            txtRSB2FEC.Tag = "0,0,RSB2FEC";
            txtRSB3Payload = new TextBox();
            panel.Controls.Add(txtRSB3Payload);
            txtRSB3Payload.DataBindings.Add("Text", dataSetIntruder, "Display.RSB3Payload", true);
            txtRSB3Payload.Tag = "0,0,RSB3Payload";
            txtRSB3FEC = new TextBox();
            panel.Controls.Add(txtRSB3FEC);
            txtRSB3FEC.DataBindings.Add("Text", dataSetIntruder, "Display.RSB3FEC", true);
            txtRSB3FEC.Tag = "0,0,RSB3FEC";
            txtRSB4Payload = new TextBox();
            panel.Controls.Add(txtRSB4Payload);
            txtRSB4Payload.DataBindings.Add("Text", dataSetIntruder, "Display.RSB4Payload", true);
            txtRSB4Payload.Tag = "0,0,RSB4Payload";
            txtRSB4FEC = new TextBox();
            panel.Controls.Add(txtRSB4FEC);
            txtRSB4FEC.DataBindings.Add("Text", dataSetIntruder, "Display.RSB4FEC", true);
            txtRSB4FEC.Tag = "0,0,RSB4FEC";
            txtRSB5Payload = new TextBox();
            panel.Controls.Add(txtRSB5Payload);
            txtRSB5Payload.DataBindings.Add("Text", dataSetIntruder, "Display.RSB5Payload", true);
            txtRSB5Payload.Tag = "0,0,RSB5Payload";
            txtRSB5FEC = new TextBox();
            panel.Controls.Add(txtRSB5FEC);
            txtRSB5FEC.DataBindings.Add("Text", dataSetIntruder, "Display.RSB5FEC", true);
            txtRSB5FEC.Tag = "0,0,RSB5FEC";
            txtRSB6Payload = new TextBox();
            panel.Controls.Add(txtRSB6Payload);
            txtRSB6Payload.DataBindings.Add("Text", dataSetIntruder, "Display.RSB6Payload", true);
            txtRSB6Payload.Tag = "0,0,RSB6Payload";
            txtRSB6FEC = new TextBox();
            panel.Controls.Add(txtRSB6FEC);
            txtRSB6FEC.DataBindings.Add("Text", dataSetIntruder, "Display.RSB6FEC", true);
            txtRSB6FEC.Tag = "0,0,RSB6FEC";
            numAFCA = new NumericEdit();
            panel.Controls.Add(numAFCA);
            numAFCA.DataBindings.Add("Value", dataSetIntruder, "Display.AFCA", true);
            numAFCA.Tag = "0,0,AFCA";
            TPGEScenario.LabelFields(panel);
            // as high as its fields laid out on the width the other screens have
            Size = new Size(623, panel.GetPreferredSize(new Size(623, 0)).Height);
            Controls.Add(panel);

        }

        public bool CalculatingPosition;
        public bool InitialLoadingPage;
        public bool LoadingFromExternalSource;
        public bool LoadingPage;
        public int PositionWaypointsFirstDisplayedScrollingRowIndex;
        public int PositionWaypointsRowIndex;
        public bool RefreshSplitCollectionButtonOptionsInPages;
        public bool SwitchIntruderType;
        public eActionEvent actionEvent = eActionEvent.NoAction;
        public eScenarioType scenarioType;

        private DataRow Display
        {
            get
            {
                DataTable table = dataSetIntruder.Tables[(int)eIntruderDataSetTables.Display];
                if (table.Rows.Count == 0)
                    table.Rows.Add(table.NewRow());
                return table.Rows[0];
            }
        }

        /// <summary>
        /// The ground uplink's payload: the six Reed-Solomon blocks' payloads in order.
        /// </summary>
        public string GetGndUplinkMatrixPL()
        {
            return txtRSB1Payload.Text + txtRSB2Payload.Text + txtRSB3Payload.Text + txtRSB4Payload.Text + txtRSB5Payload.Text + txtRSB6Payload.Text;
        }

        public string GetGndUplinkMatrixFEC()
        {
            return txtRSB1FEC.Text + txtRSB2FEC.Text + txtRSB3FEC.Text + txtRSB4FEC.Text + txtRSB5FEC.Text + txtRSB6FEC.Text;
        }

        /// <summary>
        /// Splits the ground uplink's payload evenly over the six blocks.
        /// </summary>
        public void SetGndUplinkMatrixPL(string payload)
        {
            SplitInBlocks(payload, txtRSB1Payload, txtRSB2Payload, txtRSB3Payload, txtRSB4Payload, txtRSB5Payload, txtRSB6Payload);
        }

        public void SetGndUplinkMatrixFEC(string fec)
        {
            SplitInBlocks(fec, txtRSB1FEC, txtRSB2FEC, txtRSB3FEC, txtRSB4FEC, txtRSB5FEC, txtRSB6FEC);
        }

        private static void SplitInBlocks(string text, params TextBox[] blocks)
        {
            int size = text.Length / blocks.Length;
            for (int i = 0; i < blocks.Length; i++)
                blocks[i].Text = i < blocks.Length - 1 ? text.Substring(i * size, size) : text.Substring(i * size);
        }

        public bool GetHeadingGndTrackStatus()
        {
            object status = Display[(int)eIDisplayTableCols.GroundTrackStatus];
            return status != DBNull.Value && Convert.ToBoolean(status);
        }

        /// <summary>
        /// The altitude, velocity and MSO fields take their ranges from the Display row's minimum
        /// and maximum columns.
        /// </summary>
        public void SetAltitudeRange(int mode, byte altitudeType)
        {
            SetRange(numAltitude, eIDisplayTableCols.AltMinRange, eIDisplayTableCols.AltMaxRange);
        }

        public void SetVelocityRange(int velocityType, int mode)
        {
            SetRange(numVelocity, eIDisplayTableCols.VelMinRange, eIDisplayTableCols.VelMaxRange);
            SetRange(numVerticalSpeed, eIDisplayTableCols.VSMinRange, eIDisplayTableCols.VSMaxRange);
        }

        public void SetMSORange(int testMode, int payload)
        {
            SetRange(numOffset, eIDisplayTableCols.MSOMinRange, eIDisplayTableCols.MSOMaxRange);
        }

        private void SetRange(NumericEdit edit, eIDisplayTableCols min, eIDisplayTableCols max)
        {
            double low, high;
            if (double.TryParse(Display[(int)min].ToString(), out low) && double.TryParse(Display[(int)max].ToString(), out high))
                edit.Range = new NationalInstruments.UI.Range(low, high);
        }

        /// <summary>
        /// The data set size of a payload given in hex: its number of bytes.
        /// </summary>
        public void SetDataSetSize(string payload)
        {
            Display[(int)eIDisplayTableCols.DataSetSize] = payload.Replace(" ", "").Length / 2;
        }

        /// <summary>
        /// The Mode S address is shown in hex or in octal.
        /// </summary>
        public void SetMSAddressFormatMode(bool hexFormat)
        {
            numAA.FormatMode = hexFormat ? NumericFormatMode.CreateHexadecimalMode(6, true) : new OctalFormatMode();
        }

        /// <summary>
        /// Takes the downlink format (the first five bits) and, for the formats that carry it
        /// (DF11, DF17, DF18), the address (bits 9 to 32) of a squitter into the intruder.
        /// </summary>
        public void UpdateIntruderFromSquitters(short iNumber, double ownLatitude, double ownLongitude, double ownAltitude, double ownHeading, int maskId, string maskName, byte[] frame, bool cellValueChanged)
        {
            if (frame.Length < 4)
                return;
            int df = frame[0] >> 3;
            Display[(int)eIDisplayTableCols.DF] = df;
            if (df == 11 || df == 17 || df == 18)
                Display[(int)eIDisplayTableCols.AA] = (frame[1] << 16) | (frame[2] << 8) | frame[3];
        }

        /// <summary>
        /// Takes the decoded fields of a UAT message into the Display columns of the same name.
        /// </summary>
        public void UpdateUATTargetFromADSBMessage(DataTable fields, bool cellValueChanged, bool hexFormat, ref string maskData)
        {
            TakeFields(fields);
        }

        public void UpdateUATTargetFromGUplinkMessage(DataTable fields, bool cellValueChanged)
        {
            TakeFields(fields);
        }

        private void TakeFields(DataTable fields)
        {
            foreach (DataRow field in fields.Rows)
            {
                string name = field["FieldName"].ToString().Replace(" ", "");
                if (Display.Table.Columns.Contains(name))
                    Display[name] = field["Value"];
            }
        }
    }
}
