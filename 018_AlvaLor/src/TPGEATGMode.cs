/*
 * Drives a traffic-generator panel: a user control whose widgets are bound to a DataSet with two
 * single-row tables, Display (values, Tables[0]) and Enable (enable flags, Tables[1]), which the
 * code addresses by column index at row 0. Private widget handlers update that row or sibling
 * widgets, then re-raise the change as a public event for the hosting code; many of them do their
 * local work only while that event has a subscriber. The control also keeps an XML list of
 * data-source connections on disk, creating it with one default entry and reading entries back as
 * NAME:IP:PORT strings. Row 0 of each table must exist before any method here indexes it.
 * AvailableStart should be set before InitializeControls, and CreateRecentTGDS should run before
 * GetDefaultConnection or GetRecentList so the file path is set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using TPGEUtilities;

namespace AlvaLor
{
    public partial class TPGEATGMode : UserControl
    {
        /// <summary>
        /// Backing value for RePlayingRate, which the constructor sets to 500.
        /// </summary>
        private double _replayingrate;
        /// <summary>
        /// Previous connection-status value, taken from e.OldValue in
        /// numConnectionStatus_AfterChangeValue before the event is re-raised, so subscribers can
        /// compare the old and new states through ConnectionStatusPrevious.
        /// </summary>
        private double _connstatusoldvalue;
        /// <summary>
        /// Copied into Enable.StartStop (Tables[1] column 2) by InitializeControls, so a change
        /// here takes effect only on the next call to that method.
        /// </summary>
        private bool _availableStart;
        private bool _loadingVCOMXML;
        private bool _isconnected;
        /// <summary>
        /// Cached connection-list document. CreateRecentTGDS builds it when the file is new, and
        /// GetDefaultConnection loads it from _clpathname on first use if it is still null.
        /// GetRecentList ignores it and rereads the file.
        /// </summary>
        private XDocument _clxmldoc;
        /// <summary>
        /// Full path of the connection-list XML file, set by CreateRecentTGDS. While it is empty,
        /// GetRecentList returns an empty list because File.Exists is false.
        /// </summary>
        private string _clpathname = "";
        public TPGEATGMode()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it sizes its rows from the summary grid's
            // columns, which must already exist.
            AddRowsToISummary();
            _availableStart = true;
            _loadingVCOMXML = false;
            _replayingrate = 500;
            _isconnected = false;
        }

        public bool AvailableStart
        {
            get { return _availableStart; }
            set { _availableStart = value; }
        }
        public bool LoadingVCOMXML
        {
            get { return _loadingVCOMXML; }
            set { _loadingVCOMXML = value; }
        }
        /// <summary>
        /// Each widget notification below is re-raised through a public event of its own. The
        /// private handlers test the event for null first, so nothing is raised while no one has
        /// subscribed.
        /// </summary>
        public delegate void numOwnSource_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
        public event numOwnSource_OnAfterChangeValue EventOwnSourceOnAfterChangeValue;

        public delegate void cboOwnID_OnSelectedIndexChanged(object sender, EventArgs e);
        public event cboOwnID_OnSelectedIndexChanged EventOwnIDOnSelectedIndexChanged;

        public delegate void chkTGStartStop_OnCheckedChanged(object sender, EventArgs e);
        public event chkTGStartStop_OnCheckedChanged EventTGStartStopOnCheckedChanged;

        public delegate void chkTGCapture_OnCheckedChanged(object sender, EventArgs e);
        public event chkTGCapture_OnCheckedChanged EventTGCaptureOnCheckedChanged;

        public delegate void numConnectionStatus_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
        public event numConnectionStatus_OnAfterChangeValue EventConnectionStatusOnAfterChangeValue;

        public delegate void cmdVLoad_OnTextChanged(object sender, EventArgs e);
        public event cmdVLoad_OnTextChanged EventVCOMLoadOnTextChanged;

        public delegate void swhTGProtocolType_OnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e);
        public event swhTGProtocolType_OnStateChanged EventTGProtocolTypeOnStateChanged;

        public delegate void txtTPIP_OnTextChanged(object sender, EventArgs e);
        public event txtTPIP_OnTextChanged EventTPIPOnTextChanged;

        public delegate void numTPPort_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
        public event numTPPort_OnAfterChangeValue EventTPPortOnAfterChangeValue;

        public delegate void cmdTGRecording_OnTextChanged(object sender, EventArgs e);
        public event cmdTGRecording_OnTextChanged EventTGRecordingOnTextChanged;

        public delegate void txtRecordingTo_OnTextChanged(object sender, EventArgs e);
        public event txtRecordingTo_OnTextChanged EventRecordingToOnTextChanged;

        public delegate void txtRePlayFrom_OnTextChanged(object sender, EventArgs e);
        public event txtRePlayFrom_OnTextChanged EventRePlayFromOnTextChanged;

        public delegate void ledRePlaying_OnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e);
        public event ledRePlaying_OnStateChanged EventRePlayingOnStateChanged;

        public delegate void cmdPlay_OnTextChanged(object sender, EventArgs e);
        public event cmdPlay_OnTextChanged EventPlayOnTextChanged;

        public delegate void cmdTGRecord_OnTextChanged(object sender, EventArgs e);
        public event cmdTGRecord_OnTextChanged EventTGRecordOnTextChanged;

        public delegate void cmdTGStop_OnTextChanged(object sender, EventArgs e);
        public event cmdTGStop_OnTextChanged EventTGStopOnTextChanged;

        public delegate void txtTGFileName_OnTextChanged(object sender, EventArgs e);
        public event txtTGFileName_OnTextChanged EventTGFileNameOnTextChanged;

        public delegate void cmdTGClearTable_OnTextChanged(object sender, EventArgs e);
        public event cmdTGClearTable_OnTextChanged EventTGClearTableOnTextChanged;

        public delegate void numLongTimeNoSee_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
        public event numLongTimeNoSee_OnAfterChangeValue EventLongTimeNoSeeOnAfterChangeValue;

        public double RePlayingRate
        {
            get { return _replayingrate; }
            set { _replayingrate = value; }
        }

        public bool IsConnected
        {
            get { return _isconnected; }
            set { _isconnected = value; }
        }
        /// <summary>
        /// Holds the value shown before the latest change to numConnectionStatus. It is updated
        /// only while EventConnectionStatusOnAfterChangeValue has a subscriber.
        /// </summary>
        public double ConnectionStatusPrevious
        {
            get { return _connstatusoldvalue; }
            set { _connstatusoldvalue = value; }
        }

        public string ConnectionListPathName
        {
            get { return _clpathname; }
            set { _clpathname = value; }
        }
        /// <summary>
        /// Setting this replaces the cached document, which GetDefaultConnection then uses without
        /// reloading the file.
        /// </summary>
        public XDocument ConnectionListDocument
        {
            get { return _clxmldoc; }
            set { _clxmldoc = value; }
        }

        /// <summary>
        /// Seeds the Display row from start-up settings. The logging flag goes to Capture, and the
        /// external-own-aircraft flag picks OwnSource 1 or 0. The host part of the first
        /// comma-separated entry of each address string goes to TTGIP or TGIP, and only the tgip
        /// string also sets TGPort.
        /// </summary>
        public void InitializeControls(bool logging, bool externalown, string tgip, string ttgip)
        {
            int templtgport = 0;

            // Column 2 of Display is Capture, while column 2 of Enable is StartStop. The two
            // tables order their columns differently, so the same index names different fields.
            dataSetTGMode.Tables[0].Rows[0][2] = logging;
            dataSetTGMode.Tables[1].Rows[0][2] = _availableStart;

            // An OwnSource that is already non-zero is kept when externalown is true, so a source
            // of 3 stays 3 and only 0 is raised to 1. When externalown is false, any non-zero
            // source is forced to 0.
            if (externalown)
            {
                if (Convert.ToInt16(dataSetTGMode.Tables[0].Rows[0][0]) == 0) dataSetTGMode.Tables[0].Rows[0][0] = 1.0;
            }
            else
            {
                if (Convert.ToInt16(dataSetTGMode.Tables[0].Rows[0][0]) != 0) dataSetTGMode.Tables[0].Rows[0][0] = 0.0;
            }
            string[] tempips, tempisp;
            // Example: "hostA:5102,hostB:5102" gives TTGIP "hostA", and any port in this string is
            // dropped. An empty string clears TTGIP.
            if (ttgip.Length > 0)
            {
                tempips = ttgip.Split(',');
                if (tempips.Length > 0)
                {
                    tempisp = tempips[0].Split(':');
                    dataSetTGMode.Tables[0].Rows[0][4] = tempisp[0];
                }
            }
            else dataSetTGMode.Tables[0].Rows[0][4] = "";

            // An empty tgip leaves TGIP and TGPort as they were, unlike the TTGIP branch above,
            // which clears its field.
            if (tgip.Length > 0)
            {
                tempips = tgip.Split(',');
                if (tempips.Length > 0)
                {
                    tempisp = tempips[0].Split(':');
                    dataSetTGMode.Tables[0].Rows[0][3] = tempisp[0];
                    // A missing port, or one that does not parse as a number, falls back to 2001.
                    // For example "host:3000" gives 3000 and "host" gives 2001.
                    dataSetTGMode.Tables[0].Rows[0][7] = tempisp.Length > 1 && int.TryParse(tempisp[1], out templtgport) ? templtgport : 2001;
                }
            }            
        }

        /// <summary>
        /// Stores four header identifiers and lengths into Display columns 21 to 24 (CounterId,
        /// CounterLen, Param1Id, Param1Len), which are typed as short.
        /// </summary>
        public void SetHeadersID(int counterid, int counterlen, int param1id, int param1len)
        {
            // BeginEdit and EndEdit wrap the four writes so the row commits them as one edit
            // rather than four.
            dataSetTGMode.Tables[0].Rows[0].BeginEdit();
            dataSetTGMode.Tables[0].Rows[0][21] = counterid;
            dataSetTGMode.Tables[0].Rows[0][22] = counterlen;
            dataSetTGMode.Tables[0].Rows[0][23] = param1id;
            dataSetTGMode.Tables[0].Rows[0][24] = param1len;
            dataSetTGMode.Tables[0].Rows[0].EndEdit();
        }

        /// <summary>
        /// Points the control at a connection-list file inside dirpathname and creates the
        /// directory if needed. A missing file is created with one DataSource entry named Default,
        /// holding the current TGIP and TGPort and marked as the default. An existing file instead
        /// supplies its default entry to the name, IP and port widgets.
        /// </summary>
        public void CreateRecentTGDS(string dirpathname, string filename)
        {
            string tempdsname;
            string[] tempdsvalues;

            if (!Directory.Exists(dirpathname))
            {
                Directory.CreateDirectory(dirpathname);
            }
            _clpathname = Path.Combine(dirpathname, filename);
            // A new file is seeded from the Display row itself, so the widgets need no update in
            // this branch.
            if (!File.Exists(_clpathname))
            {
                _clxmldoc = new XDocument();
                XElement tempxell = new XElement("DataSources");
                XElement tempxele = new XElement("DataSource");
                tempxele.Add(new XAttribute("Name", "Default"));

                tempxele.Add(new XAttribute("IP", dataSetTGMode.Tables[0].Rows[0][3].ToString()));
                tempxele.Add(new XAttribute("Port", dataSetTGMode.Tables[0].Rows[0][7].ToString()));
                // true.ToString() writes "True", which the Boolean cast in GetDefaultConnection
                // reads back as true.
                tempxele.Add(new XAttribute("Default", true.ToString()));
                tempxele.Add(new XAttribute("TimeStamp", DateTime.Now.ToString()));
                tempxell.Add(tempxele);
                _clxmldoc.Add(tempxell);
                _clxmldoc.Save(_clpathname);
            }
            else
            {
                // Gets null when no entry is marked default, and then the widgets keep their
                // values.
                tempdsname = GetDefaultConnection();
                if (!string.IsNullOrEmpty(tempdsname))
                {
                    int templport = 0;
                    tempdsvalues = tempdsname.Split(':');
                    // Example: an entry named Lab with IP hostA and port 2000 gives
                    // "LAB:hostA:2000". That string is stored whole in TGDSAttributes (column 26)
                    // and split into ["LAB", "hostA", "2000"] for the widgets.
                    dataSetTGMode.Tables[0].Rows[0][26] = tempdsname;
                    // MaxLength (30) limits only what the user types, not text set in code, so the
                    // name is cut to length here. txtTGDSName_TextChanged then copies it into
                    // TGDSName.
                    txtTGDSName.Text = tempdsvalues[0].Length > txtTGDSName.MaxLength ?
                        tempdsvalues[0].Substring(0, txtTGDSName.MaxLength) : tempdsvalues[0];
                    // Setting the text raises txtTGIP_TextChanged, which copies the IP into TGIP
                    // only while EventTPIPOnTextChanged has a subscriber.
                    txtTGIP.Text = tempdsvalues[1];
                    // If the port is not a valid number, numTPPort keeps its previous value.
                    if (int.TryParse(tempdsvalues[2], out templport))
                    {
                        numTPPort.Value = templport;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first DataSource entry whose Default attribute is true, as upper-cased name,
        /// IP and port joined by colons. Returns null when no entry matches.
        /// </summary>
        public string GetDefaultConnection()
        {
            string defdsname = "";
            // The document is loaded only once, and a document already built or loaded is reused,
            // so later edits to the file are not seen here. This needs CreateRecentTGDS to have
            // set _clpathname first.
            if (_clxmldoc == null)
            {
                _clxmldoc = XDocument.Load(_clpathname);
            }
            // Casting an XAttribute to Boolean accepts "true" or "True". Every DataSource element
            // needs Default, Name, IP and Port attributes, because reading a missing one throws.
            defdsname = _clxmldoc.Root.Elements("DataSource").Where(x => (Boolean)x.Attribute("Default")).Select(x =>
            {
                return x.Attribute("Name").Value.ToString().ToUpper() + ":" +
                    x.Attribute("IP").Value.ToString() + ":" +
                    x.Attribute("Port").Value.ToString();
            }
            ).FirstOrDefault();
            return defdsname;
        }

        /// <summary>
        /// Lists every DataSource entry in the same NAME:IP:PORT form, in file order, whether or
        /// not it is the default. It rereads the file on each call instead of using the cached
        /// document, so the result follows the file's current contents.
        /// </summary>
        public List<string> GetRecentList()
        {
            List<string> reclist = new List<string>();
            if (File.Exists(_clpathname))
            {
                XDocument tempxds = XDocument.Load(_clpathname);
                reclist = tempxds.Root.Elements("DataSource").Select(x =>
                {
                    return x.Attribute("Name").Value.ToString().ToUpper() + ":" +
                        x.Attribute("IP").Value.ToString() + ":" +
                        x.Attribute("Port").Value.ToString();
                }
                ).ToList();
            }
            return reclist;
        }

        /// <summary>
        /// Fills the summary grid with four name/count rows, each count starting at "0". One array
        /// is reused for all rows; Rows.Add copies its values into the new row's cells, so
        /// overwriting the array does not change rows already added.
        /// </summary>
        private void AddRowsToISummary()
        {
            string[] tempitm = new string[dgdISummary.Columns.Count];
            tempitm[0] = "ADS-B Only";
            tempitm[1] = "0";
            dgdISummary.Rows.Add(tempitm);

            tempitm[0] = "TCAS Only";
            tempitm[1] = "0";
            dgdISummary.Rows.Add(tempitm);

            tempitm[0] = "Dual";
            tempitm[1] = "0";
            dgdISummary.Rows.Add(tempitm);

            tempitm[0] = "Total Intruders";
            tempitm[1] = "0";
            dgdISummary.Rows.Add(tempitm);

            // Clears any cell selection the grid made while rows were added, so no summary cell
            // starts highlighted.
            dgdISummary.ClearSelection();
        }

        /// <summary>
        /// Source values 0 to 3 keep Enable.OwnAircraft true and hide the Own ID picker, while 4
        /// sets it false and shows the picker. numOwnSource has a range of 0 to 4 and coerces
        /// out-of-range input, and the int cast truncates, so no other case occurs.
        /// </summary>
        private void numOwnSource_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventOwnSourceOnAfterChangeValue != null)
            {
                switch ((int)numOwnSource.Value)
                {
                    case 1:
                        dataSetTGMode.Tables[1].Rows[0][0] = true;
                        lblOwnID.Visible = false;
                        cboOwnID.Visible = false;
                        break;
                    case 0:
                        dataSetTGMode.Tables[1].Rows[0][0] = true;
                        lblOwnID.Visible = false;
                        cboOwnID.Visible = false;
                        break;
                    // Showing or hiding cboOwnID raises cboOwnID_VisibleChanged, which mirrors the
                    // new state into Enable.OwnID.
                    case 4:
                        dataSetTGMode.Tables[1].Rows[0][0] = false;
                        lblOwnID.Visible = true;
                        cboOwnID.Visible = true;
                        break;
                    case 2:
                        dataSetTGMode.Tables[1].Rows[0][0] = true;
                        lblOwnID.Visible = false;
                        cboOwnID.Visible = false;
                        break;
                    case 3:
                        dataSetTGMode.Tables[1].Rows[0][0] = true;
                        lblOwnID.Visible = false;
                        cboOwnID.Visible = false;
                        break;
                }
                EventOwnSourceOnAfterChangeValue(sender, e);
            }
        }

        private void cboOwnID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventOwnIDOnSelectedIndexChanged != null)
            {
                EventOwnIDOnSelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Runs whether or not any event is subscribed, keeping Enable.OwnID (column 1) equal to
        /// the picker's visibility.
        /// </summary>
        private void cboOwnID_VisibleChanged(object sender, EventArgs e)
        {
            dataSetTGMode.Tables[1].Rows[0][1] = cboOwnID.Visible;
        }

        private void chkStartStop_CheckedChanged(object sender, EventArgs e)
        {
            if (EventTGStartStopOnCheckedChanged != null) EventTGStartStopOnCheckedChanged(sender, e);
        }

        private void chkCapture_CheckedChanged(object sender, EventArgs e)
        {
            if (EventTGCaptureOnCheckedChanged != null) EventTGCaptureOnCheckedChanged(sender, e);
        }

        /// <summary>
        /// Maps the coerced status, 0 to 2, to exactly one checked indicator: 0 is Not Connected, 1
        /// is Connected and 2 is Connected &amp; Receiving. For example, a change from 1 to 2
        /// stores 1 as the previous value and checks rbnConnectedRx.
        /// </summary>
        private void numConnectionStatus_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventConnectionStatusOnAfterChangeValue != null)
            {
                // Captured before the event is re-raised, so handlers can already read
                // ConnectionStatusPrevious.
                _connstatusoldvalue = e.OldValue;
                rbnNoConnected.Checked = (byte)numConnectionStatus.Value == 0;
                rbnConnected.Checked = (byte)numConnectionStatus.Value == 1;
                rbnConnectedRx.Checked = (byte)numConnectionStatus.Value == 2;

                EventConnectionStatusOnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Each status button is enabled only while it is checked and then gets a black border
        /// instead of WhiteSmoke. The unchecked buttons go grey, so the group works as a read-only
        /// indicator driven by numConnectionStatus.
        /// </summary>
        private void rbnNoConnected_CheckedChanged(object sender, EventArgs e)
        {
            rbnNoConnected.Enabled = rbnNoConnected.Checked;
            rbnNoConnected.FlatAppearance.BorderColor = rbnNoConnected.Checked ? Color.Black : Color.WhiteSmoke;
        }

        private void rbnConnected_CheckedChanged(object sender, EventArgs e)
        {
            rbnConnected.Enabled = rbnConnected.Checked;
            rbnConnected.FlatAppearance.BorderColor = rbnConnected.Checked ? Color.Black : Color.WhiteSmoke;

        }

        private void rbnConnectedRx_CheckedChanged(object sender, EventArgs e)
        {
            rbnConnectedRx.Enabled = rbnConnectedRx.Checked;
            rbnConnectedRx.FlatAppearance.BorderColor = rbnConnectedRx.Checked ? Color.Black : Color.WhiteSmoke;
        }

        private void cmdLoad_TextChanged(object sender, EventArgs e)
        {
            if (EventVCOMLoadOnTextChanged != null)
            {
                EventVCOMLoadOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// Writes the switch state into Display.Protocol (column 9) directly, although the switch
        /// is also bound to that column.
        /// </summary>
        private void swhProtocolType_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            if (EventTGProtocolTypeOnStateChanged != null)
            {
                dataSetTGMode.Tables[0].Rows[0][9] = swhProtocolType.Value;
                EventTGProtocolTypeOnStateChanged(sender, e);
            }
        }

        /// <summary>
        /// The binding on txtTGIP pushes its text to the DataSet only on validation by default.
        /// This read-only box is changed from code, so the text is copied into TGIP (column 3)
        /// here, before the event is raised.
        /// </summary>
        private void txtTGIP_TextChanged(object sender, EventArgs e)
        {
            if (EventTPIPOnTextChanged != null)
            {
                dataSetTGMode.Tables[0].Rows[0][3] = txtTGIP.Text;
                EventTPIPOnTextChanged(sender, e);
            }
        }

        private void numTPPort_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventTPPortOnAfterChangeValue != null)
            {
                // Copies the port into TGPort (column 7).
                dataSetTGMode.Tables[0].Rows[0][7] = (int)numTPPort.Value;
                EventTPPortOnAfterChangeValue(sender, e);
            }
        }

        private void cmdRecording_TextChanged(object sender, EventArgs e)
        {
            if (EventTGRecordingOnTextChanged != null)
            {
                EventTGRecordingOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// cmdRecording is enabled only when a recording target is named and ledRePlaying is off.
        /// For example, a path set during a replay leaves it disabled.
        /// </summary>
        private void txtRecordingTo_TextChanged(object sender, EventArgs e)
        {
            if (EventRecordingToOnTextChanged != null)
            {
                cmdRecording.Enabled = txtRecordingTo.Text.Length > 0 && !ledRePlaying.Value;
                EventRecordingToOnTextChanged(sender, e);
            }
        }

        private void txtRePlayFrom_TextChanged(object sender, EventArgs e)
        {
            if (EventRePlayFromOnTextChanged != null)
            {
                EventRePlayFromOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// Mirrors the button's enabled state into Enable.Recording (column 3). Disabling the
        /// button resets Display.Recording (column 11) to "Paused", which changes the button text
        /// through the binding and so raises cmdRecording_TextChanged.
        /// </summary>
        private void cmdRecording_EnabledChanged(object sender, EventArgs e)
        {
            dataSetTGMode.Tables[1].Rows[0][3] = cmdRecording.Enabled;
            if (cmdRecording.Enabled == false)
            {
                dataSetTGMode.Tables[0].Rows[0][11] = "Paused";
            }
        }

        /// <summary>
        /// Sets Enable.DataSource (column 4) to the inverse of the replay LED: false while
        /// replaying, true otherwise.
        /// </summary>
        private void ledRePlaying_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            if (EventRePlayingOnStateChanged != null)
            {
                dataSetTGMode.Tables[1].Rows[0][4] = !ledRePlaying.Value;
                EventRePlayingOnStateChanged(sender, e);
            }
        }

        /// <summary>
        /// The button text, bound to Display.Play, selects the mode. Text containing "Replaying"
        /// (case-sensitive) disables Record and Browse and enables Stop; any other text, including
        /// the default "Replay", does the reverse. Each Enabled change is mirrored into the Enable
        /// table by the matching EnabledChanged handler.
        /// </summary>
        private void cmdPlay_TextChanged(object sender, EventArgs e)
        {
            if (EventPlayOnTextChanged != null)
            {
                if (cmdPlay.Text.ToString().Contains("Replaying"))
                {
                    cmdRecord.Enabled = false;
                    cmdBrowse.Enabled = false;
                    cmdStop.Enabled = true;
                }
                else
                {
                    cmdStop.Enabled = false;
                    cmdBrowse.Enabled = true;
                    cmdRecord.Enabled = true;
                }
                EventPlayOnTextChanged(sender, e);
            }

        }

        /// <summary>
        /// Follows the same pattern as cmdPlay_TextChanged: text containing "Recording" disables
        /// Play and Browse and enables Stop, and the default "Record" restores them.
        /// </summary>
        private void cmdRecord_TextChanged(object sender, EventArgs e)
        {
            if (EventTGRecordOnTextChanged != null)
            {
                if (cmdRecord.Text.ToString().Contains("Recording"))
                {
                    cmdPlay.Enabled = false;
                    cmdBrowse.Enabled = false;
                    cmdStop.Enabled = true;
                }
                else
                {
                    cmdStop.Enabled = false;
                    cmdBrowse.Enabled = true;
                    cmdPlay.Enabled = true;
                }
                EventTGRecordOnTextChanged(sender, e);
            }
        }

        private void cmdStop_TextChanged(object sender, EventArgs e)
        {
            if (EventTGStopOnTextChanged != null)
            {
                EventTGStopOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// Play and Record are enabled together exactly when a file name is present, and an empty
        /// name disables both.
        /// </summary>
        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            if (EventTGFileNameOnTextChanged != null)
            {
                cmdPlay.Enabled = txtFileName.Text.Length > 0;
                cmdRecord.Enabled = txtFileName.Text.Length > 0;
                EventTGFileNameOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// This handler and the three after it copy each button's enabled state into Enable columns
        /// 5 to 8 (Play, Record, Stop, Browse), whether or not anything is subscribed.
        /// </summary>
        private void cmdPlay_EnabledChanged(object sender, EventArgs e)
        {
            dataSetTGMode.Tables[1].Rows[0][5] = cmdPlay.Enabled;
        }

        private void cmdRecord_EnabledChanged(object sender, EventArgs e)
        {
            dataSetTGMode.Tables[1].Rows[0][6] = cmdRecord.Enabled;
        }

        private void cmdStop_EnabledChanged(object sender, EventArgs e)
        {
            dataSetTGMode.Tables[1].Rows[0][7] = cmdStop.Enabled;
        }

        private void cmdBrowse_EnabledChanged(object sender, EventArgs e)
        {
            dataSetTGMode.Tables[1].Rows[0][8] = cmdBrowse.Enabled;
        }

        private void cmdClearTable_TextChanged(object sender, EventArgs e)
        {
            if (EventTGClearTableOnTextChanged != null)
            {
                EventTGClearTableOnTextChanged(sender, e);
            }
        }

        private void numLongTimeNoSee_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventLongTimeNoSeeOnAfterChangeValue != null) EventLongTimeNoSeeOnAfterChangeValue(sender, e);
        }

        /// <summary>
        /// Keeps Display.TGDSName (column 25) in step with the box, including text set by
        /// CreateRecentTGDS. It raises no public event.
        /// </summary>
        private void txtTGDSName_TextChanged(object sender, EventArgs e)
        {
            dataSetTGMode.Tables[0].Rows[0][25] = txtTGDSName.Text;
        }
    }
}
