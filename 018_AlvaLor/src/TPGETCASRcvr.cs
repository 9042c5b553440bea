// The receiver screen: the messages received (a grid), the receive/transmit activity LEDs and their FIFO mask switches, the UTC time source and the keys for clearing, refreshing, importing, exporting and logging.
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
    /// <summary>
    /// Builds the receiver screen as one flow panel holding a grid, twelve activity LEDs, ten mask
    /// switches bound to the FIFOMask table, and display controls bound to the Display table of a
    /// data set made at construction. Nothing here acts on a change itself: every grid, switch,
    /// key, check box and list event is forwarded to a public event with the same sender and
    /// arguments, and the subscriber does the work. The keys raise their events when their bound
    /// text changes; no handler here is attached to their clicks. After construction, the front end
    /// sets the UTC source and can enable or disable all controls at once.
    /// </summary>
    public class TPGETCASRcvr : UserControl
    {
        public event DataGridViewCellPaintingEventHandler EventRcvrDataOnCellPainting;
        public event DataGridViewRowPrePaintEventHandler EventRcvrDataOnRowPrePaint;
        /// <summary>
        /// One event serves all ten mask switches, so the subscriber tells them apart by the
        /// sender, whose Tag carries the FIFOMask column name.
        /// </summary>
        public event ActionEventHandler EventMaskOnStateChanged;
        public event EventHandler EventRcvrDataTableClear;
        public event ActionEventHandler EventRcvrDataTableDisplayOnStateChanged;
        public event cmdImport_OnTextChanged EventImportOnTextChanged;
        public event cmdExport_OnTextChanged EventExportOnTextChanged;
        public event swhResponse_OnStateChanged EventResponseOnStateChanged;
        public event cmdRefresh_OnTextChanged EventRefreshOnTextChanged;
        public event dgdRcvr_OnRowPostPaint EventRcvrOnRowPostPaint;
        public event swhTime_OnStateChanged EventTimeOnStateChanged;
        public event swhMode_OnStateChanged EventModeOnStateChanged;
        public event DataGridViewCellEventHandler EventOnCellDoubleClick;
        public event cmdLogging_OnTextChanged EventLoggingOnTextChanged;
        public event cmdTruncate_OnTextChanged EventTruncateOnTextChanged;
        public event chkUTCTime_OnCheckedChanged EventUTCTimeOnCheckedChanged;
        public event cboUTCSource_OnSelectedIndexChanged EventUTCSourceOnSelectedIndexChanged;
        public event dgdRcvr_OnKeyDown EventRcvrOnKeyDown;

        /// <summary>
        /// The grid gets no data source or columns here; its painting, key and double-click events
        /// are only forwarded.
        /// </summary>
        public DataGridView dgdRcvr;
        /// <summary>
        /// The LEDs have no binding and this class never sets their state; they are public fields.
        /// </summary>
        public Led ledRFDF;
        public Led ledRFACReply;
        public Led ledRFUF;
        public Led ledRFACIntr;
        public Led ledTXDF;
        public Led ledTxACReply;
        public Led ledTXUF;
        public Led ledTXACIntr;
        public Led ledRFUATADSB;
        public Led ledRFUATUpLink;
        public Led ledTXUATADSB;
        public Led ledTXUATUpLink;
        /// <summary>
        /// The switch names do not match their columns. TX and RF map to the TX and RX column
        /// endings; DF maps to ModeS, UF to ModeSUF, ACReply to ModeC, ACIntr to ModeCITG, and
        /// UATUpLink keeps its name, as the bindings below show.
        /// </summary>
        public Switch swhTXUATUpLink;
        public Switch swhRFUATUpLink;
        public Switch swhTXACIntr;
        public Switch swhTXUF;
        public Switch swhTxACReply;
        public Switch swhTXDF;
        public Switch swhRFACIntr;
        public Switch swhRFUF;
        public Switch swhRFACReply;
        public Switch swhRFDF;
        public NumericEdit numQuantity;
        public Switch swhTime;
        public Button cmdMEFields;
        /// <summary>
        /// These keys and switches are private, so outside code reaches them only through their
        /// bound Display columns and the forwarded events.
        /// </summary>
        private Button cmdImport;
        private Button cmdExport;
        private Switch swhResponse;
        private Button cmdRefresh;
        private Switch swhMode;
        private Button cmdLogging;
        private Button cmdTruncate;
        private CheckBox chkUTCTime;
        private ComboBox cboUTCSource;
        private Switch swhDisplay;
        public DataSet dataSetTCASRcvd;

        public TPGETCASRcvr()
        {

            // The binding paths FIFOMask.<column> and Display.<column> require the built set to
            // contain those tables with those column names.
            dataSetTCASRcvd = ScreenDataSet.Build("dataSetTCASRcvd", typeof(eTCASRcvrDataSetTables), typeof(eRFTXActivityTableCols), typeof(eRcvdDataCols), typeof(eFIFOMaskTableCols), typeof(eRcvdDisplayTableCols), typeof(eFIFOMaskEnableTableCols), typeof(eRcvdEnableTableCols), typeof(eRcvdVisibleTableCols));
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            dgdRcvr = new DataGridView();
            panel.Controls.Add(dgdRcvr);
            // Every Tag has the form number,number,name. The middle number is 0 for unbound
            // controls, 2 for those bound to FIFOMask and 3 for those bound to Display.
            dgdRcvr.Tag = "0,0,Rcvr";
            ledRFDF = new Led();
            panel.Controls.Add(ledRFDF);
            ledRFDF.Tag = "0,0,RFDF";
            ledRFACReply = new Led();
            panel.Controls.Add(ledRFACReply);
            ledRFACReply.Tag = "0,0,RFACReply";
            ledRFUF = new Led();
            panel.Controls.Add(ledRFUF);
            ledRFUF.Tag = "0,0,RFUF";
            ledRFACIntr = new Led();
            panel.Controls.Add(ledRFACIntr);
            ledRFACIntr.Tag = "0,0,RFACIntr";
            ledTXDF = new Led();
            panel.Controls.Add(ledTXDF);
            ledTXDF.Tag = "0,0,TXDF";
            ledTxACReply = new Led();
            panel.Controls.Add(ledTxACReply);
            ledTxACReply.Tag = "0,0,TxACReply";
            ledTXUF = new Led();
            panel.Controls.Add(ledTXUF);
            ledTXUF.Tag = "0,0,TXUF";
            ledTXACIntr = new Led();
            panel.Controls.Add(ledTXACIntr);
            ledTXACIntr.Tag = "0,0,TXACIntr";
            ledRFUATADSB = new Led();
            panel.Controls.Add(ledRFUATADSB);
            ledRFUATADSB.Tag = "0,0,RFUATADSB";
            ledRFUATUpLink = new Led();
            panel.Controls.Add(ledRFUATUpLink);
            ledRFUATUpLink.Tag = "0,0,RFUATUpLink";
            ledTXUATADSB = new Led();
            panel.Controls.Add(ledTXUATADSB);
            ledTXUATADSB.Tag = "0,0,TXUATADSB";
            ledTXUATUpLink = new Led();
            panel.Controls.Add(ledTXUATUpLink);
            ledTXUATUpLink.Tag = "0,0,TXUATUpLink";
            swhTXUATUpLink = new Switch();
            panel.Controls.Add(swhTXUATUpLink);
            // The mask switches bind Value, so the switch and its FIFOMask column follow each
            // other, and a toggle also raises EventMaskOnStateChanged.
            swhTXUATUpLink.DataBindings.Add("Value", dataSetTCASRcvd, "FIFOMask.UATUpLinkTX", true);
            swhTXUATUpLink.Tag = "0,2,UATUpLinkTX";
            swhRFUATUpLink = new Switch();
            panel.Controls.Add(swhRFUATUpLink);
            swhRFUATUpLink.DataBindings.Add("Value", dataSetTCASRcvd, "FIFOMask.UATUpLinkRX", true);
            swhRFUATUpLink.Tag = "0,2,UATUpLinkRX";
            swhTXACIntr = new Switch();
            panel.Controls.Add(swhTXACIntr);
            swhTXACIntr.DataBindings.Add("Value", dataSetTCASRcvd, "FIFOMask.ModeCITGTX", true);
            swhTXACIntr.Tag = "0,2,ModeCITGTX";
            swhTXUF = new Switch();
            panel.Controls.Add(swhTXUF);
            swhTXUF.DataBindings.Add("Value", dataSetTCASRcvd, "FIFOMask.ModeSUFTX", true);
            swhTXUF.Tag = "0,2,ModeSUFTX";
            swhTxACReply = new Switch();
            panel.Controls.Add(swhTxACReply);
            swhTxACReply.DataBindings.Add("Value", dataSetTCASRcvd, "FIFOMask.ModeCTX", true);
            swhTxACReply.Tag = "0,2,ModeCTX";
            swhTXDF = new Switch();
            panel.Controls.Add(swhTXDF);
            swhTXDF.DataBindings.Add("Value", dataSetTCASRcvd, "FIFOMask.ModeSTX", true);
            swhTXDF.Tag = "0,2,ModeSTX";
            swhRFACIntr = new Switch();
            panel.Controls.Add(swhRFACIntr);
            swhRFACIntr.DataBindings.Add("Value", dataSetTCASRcvd, "FIFOMask.ModeCITGRX", true);
            swhRFACIntr.Tag = "0,2,ModeCITGRX";
            swhRFUF = new Switch();
            panel.Controls.Add(swhRFUF);
            swhRFUF.DataBindings.Add("Value", dataSetTCASRcvd, "FIFOMask.ModeSUFRX", true);
            swhRFUF.Tag = "0,2,ModeSUFRX";
            swhRFACReply = new Switch();
            panel.Controls.Add(swhRFACReply);
            swhRFACReply.DataBindings.Add("Value", dataSetTCASRcvd, "FIFOMask.ModeCRX", true);
            swhRFACReply.Tag = "0,2,ModeCRX";
            swhRFDF = new Switch();
            panel.Controls.Add(swhRFDF);
            swhRFDF.DataBindings.Add("Value", dataSetTCASRcvd, "FIFOMask.ModeSRX", true);
            swhRFDF.Tag = "0,2,ModeSRX";
            // Quantity gets no range or format here, so it keeps the NumericEdit defaults.
            numQuantity = new NumericEdit();
            panel.Controls.Add(numQuantity);
            numQuantity.DataBindings.Add("Value", dataSetTCASRcvd, "Display.Quantity", true);
            numQuantity.Tag = "0,3,Quantity";
            swhTime = new Switch();
            panel.Controls.Add(swhTime);
            swhTime.DataBindings.Add("Value", dataSetTCASRcvd, "Display.Time", true);
            swhTime.Tag = "0,3,Time";
            // MEFields has no binding and no handler in this class; it is a public field.
            cmdMEFields = new Button() { Text = "MEFields" };
            panel.Controls.Add(cmdMEFields);
            cmdMEFields.Tag = "0,0,MEFields";
            // The text given here shows only until the binding supplies the Display.Import value.
            // After that, each new value written to that column changes the text and raises
            // EventImportOnTextChanged.
            cmdImport = new Button() { Text = "Import" };
            panel.Controls.Add(cmdImport);
            cmdImport.DataBindings.Add("Text", dataSetTCASRcvd, "Display.Import", true);
            cmdImport.Tag = "0,3,Import";
            cmdExport = new Button() { Text = "Export" };
            panel.Controls.Add(cmdExport);
            cmdExport.DataBindings.Add("Text", dataSetTCASRcvd, "Display.Export", true);
            cmdExport.Tag = "0,3,Export";
            swhResponse = new Switch();
            panel.Controls.Add(swhResponse);
            swhResponse.DataBindings.Add("Value", dataSetTCASRcvd, "Display.Response", true);
            swhResponse.Tag = "0,3,Response";
            cmdRefresh = new Button() { Text = "Refresh" };
            panel.Controls.Add(cmdRefresh);
            cmdRefresh.DataBindings.Add("Text", dataSetTCASRcvd, "Display.Refresh", true);
            cmdRefresh.Tag = "0,3,Refresh";
            swhMode = new Switch();
            panel.Controls.Add(swhMode);
            swhMode.DataBindings.Add("Value", dataSetTCASRcvd, "Display.Mode", true);
            swhMode.Tag = "0,3,Mode";
            cmdLogging = new Button() { Text = "Logging" };
            panel.Controls.Add(cmdLogging);
            cmdLogging.DataBindings.Add("Text", dataSetTCASRcvd, "Display.Logging", true);
            cmdLogging.Tag = "0,3,Logging";
            cmdTruncate = new Button() { Text = "Truncate" };
            panel.Controls.Add(cmdTruncate);
            cmdTruncate.DataBindings.Add("Text", dataSetTCASRcvd, "Display.Truncate", true);
            cmdTruncate.Tag = "0,3,Truncate";
            chkUTCTime = new CheckBox() { Text = "UTCTime" };
            panel.Controls.Add(chkUTCTime);
            chkUTCTime.DataBindings.Add("Checked", dataSetTCASRcvd, "Display.UTCTime", true);
            chkUTCTime.Tag = "0,3,UTCTime";
            // DropDownList allows only listed items to be chosen. The list is filled with the
            // eTimeStampMode names in InitializeClear, after this binding is made.
            cboUTCSource = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboUTCSource);
            cboUTCSource.DataBindings.Add("SelectedItem", dataSetTCASRcvd, "Display.UTCSource", true);
            cboUTCSource.Tag = "0,3,UTCSource";
            swhDisplay = new Switch();
            panel.Controls.Add(swhDisplay);
            swhDisplay.DataBindings.Add("Value", dataSetTCASRcvd, "Display.Display", true);
            swhDisplay.Tag = "0,3,Display";
            // LabelFields runs over the panel's children as they stand at this point, so the Clear
            // key added later by InitializeClear is not among them.
            ScreenDataSet.LabelFields(panel, 620);
            Controls.Add(panel);
            Size = new System.Drawing.Size(620, panel.GetPreferredSize(new System.Drawing.Size(620, 0)).Height);
            dgdRcvr.CellPainting += (s, e) => EventRcvrDataOnCellPainting?.Invoke(s, e);
            dgdRcvr.RowPrePaint += (s, e) => EventRcvrDataOnRowPrePaint?.Invoke(s, e);
            swhRFACReply.StateChanged += (s, e) => EventMaskOnStateChanged?.Invoke(s, e);
            swhRFDF.StateChanged += (s, e) => EventMaskOnStateChanged?.Invoke(s, e);
            swhRFACIntr.StateChanged += (s, e) => EventMaskOnStateChanged?.Invoke(s, e);
            swhRFUF.StateChanged += (s, e) => EventMaskOnStateChanged?.Invoke(s, e);
            swhTxACReply.StateChanged += (s, e) => EventMaskOnStateChanged?.Invoke(s, e);
            swhTXDF.StateChanged += (s, e) => EventMaskOnStateChanged?.Invoke(s, e);
            swhTXACIntr.StateChanged += (s, e) => EventMaskOnStateChanged?.Invoke(s, e);
            swhTXUF.StateChanged += (s, e) => EventMaskOnStateChanged?.Invoke(s, e);
            swhRFUATUpLink.StateChanged += (s, e) => EventMaskOnStateChanged?.Invoke(s, e);
            swhTXUATUpLink.StateChanged += (s, e) => EventMaskOnStateChanged?.Invoke(s, e);
            swhDisplay.StateChanged += (s, e) => EventRcvrDataTableDisplayOnStateChanged?.Invoke(s, e);
            cmdImport.TextChanged += (s, e) => EventImportOnTextChanged?.Invoke(s, e);
            cmdExport.TextChanged += (s, e) => EventExportOnTextChanged?.Invoke(s, e);
            swhResponse.StateChanged += (s, e) => EventResponseOnStateChanged?.Invoke(s, e);
            // Unlike the other events, the refresh event passes this screen as a third argument,
            // so its handler gets the screen without casting the sender.
            cmdRefresh.TextChanged += (s, e) => EventRefreshOnTextChanged?.Invoke(s, e, this);
            dgdRcvr.RowPostPaint += (s, e) => EventRcvrOnRowPostPaint?.Invoke(s, e);
            swhTime.StateChanged += (s, e) => EventTimeOnStateChanged?.Invoke(s, e);
            swhMode.StateChanged += (s, e) => EventModeOnStateChanged?.Invoke(s, e);
            dgdRcvr.CellDoubleClick += (s, e) => EventOnCellDoubleClick?.Invoke(s, e);
            cmdLogging.TextChanged += (s, e) => EventLoggingOnTextChanged?.Invoke(s, e);
            cmdTruncate.TextChanged += (s, e) => EventTruncateOnTextChanged?.Invoke(s, e);
            chkUTCTime.CheckedChanged += (s, e) => EventUTCTimeOnCheckedChanged?.Invoke(s, e);
            cboUTCSource.SelectedIndexChanged += (s, e) => EventUTCSourceOnSelectedIndexChanged?.Invoke(s, e);
            dgdRcvr.KeyDown += (s, e) => EventRcvrOnKeyDown?.Invoke(s, e);
            // Runs last, after the panel has been added, because InitializeClear reaches the panel
            // as Controls[0].
            InitializeClear();
        }

        /// <summary>
        /// Field initializers run before the constructor body wherever they are written, so
        /// actionEvent is NoAction and cmdClear is null until InitializeClear runs.
        /// </summary>
        public eActionEvent actionEvent = eActionEvent.NoAction;
        private Button cmdClear;

        private void InitializeClear()
        {
            cmdClear = new Button { Text = "Clear" };
            // Controls[0] is the flow panel, the one control added to this screen, so the Clear
            // key is appended after every other field in the flow.
            Controls[0].Controls.Add(cmdClear);
            cmdClear.DataBindings.Add("Text", dataSetTCASRcvd, "Display.Clear", true);
            cmdClear.Tag = "0,3,Clear";
            // Clearing follows the same rule as the other keys: a new Display.Clear text raises
            // EventRcvrDataTableClear.
            cmdClear.TextChanged += (s, e) => EventRcvrDataTableClear?.Invoke(s, e);
            // Filling the list with the enum member names is what lets GetUTCSource parse the
            // selected item back and lets SetUTCSource select an item by ToString.
            cboUTCSource.Items.AddRange(Enum.GetNames(typeof(eTimeStampMode)));
        }

        /// <summary>
        /// The UTC source shows the time-stamp mode the front end uses.
        /// </summary>
        public void InitializeControls(bool logging, bool replyIntFruits, eScenarioType scenarioType, eTimeStampMode timeStampMode, bool ttg, bool rgs2000NG, bool atc5000NG)
        {
            // Selecting the mode by name works because InitializeClear filled the list during
            // construction.
            SetUTCSource(timeStampMode);
        }

        public eTimeStampMode GetUTCSource()
        {
            // With nothing selected the result is Incremental; otherwise the item text is parsed
            // back, so a selected "Incremental" gives eTimeStampMode.Incremental. The list holds
            // only member names, so parsing a listed item does not fail.
            return cboUTCSource.SelectedItem == null ? eTimeStampMode.Incremental : (eTimeStampMode)Enum.Parse(typeof(eTimeStampMode), cboUTCSource.SelectedItem.ToString());
        }

        public void SetUTCSource(eTimeStampMode mode)
        {
            // Selects the item whose text is the mode's name. When the selection actually moves,
            // this raises SelectedIndexChanged and so EventUTCSourceOnSelectedIndexChanged.
            cboUTCSource.SelectedItem = mode.ToString();
        }

        public void SetEnableControls(bool enable)
        {
            // Walks the panel's children, the Clear key included. The panel itself stays enabled,
            // so it can still scroll while its controls are disabled.
            foreach (Control control in Controls[0].Controls)
                control.Enabled = enable;
        }
    }
}
