// The receiver summary's setup: which Mode S messages are trapped (through the container's message list), how many at most, and the events the front end handles.
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using DorbeVan;
using TPGEUtilities;

namespace CYVIDOR
{
    public class TPGEXPDRSDXRxInfoSetup : UserControl
    {
        /// <summary>
        /// Holds the Display and Visible tables. Row 0 of Display is what the max-messages field
        /// and the three buttons are bound to.
        /// </summary>
        public DataSet datasetSetup = new DataSet();
        public DataGridView dgdMessage = new DataGridView();
        public NumericEdit numMaxMessage = new NumericEdit();
        public Button cmdSelectAll = new Button(), cmdUnselectAll = new Button(), cmdDefaults = new Button();
        public eActionEvent actionEvent;
        /// <summary>
        /// Keeps which messages are trapped and supplies the filter groups. The grid only shows
        /// that state, and PopulateMessages, SetAllSummary and SetDefaultSummary all go through the
        /// container.
        /// </summary>
        private TPGEContainer myContainer;

        public event cmdSetSelectAll_OnTextChanged EventSummarySetSelectAllOnTextChanged;
        public event cmdSetUnselectAll_OnTextChanged EventSummarySetUnselectAllOnTextChanged;
        public event cmDefaults_TextChanged EventDefaultsTextChanged;
        public event dgdMessage_CellContentClick EventMessagCellContentClick;
        public event numMaxMessage_AfterChangeValue EventNumMaxMessageAfterChangeValue;
        public event numMaxMessage_VisibleChanged EventNumMaxMessageVisibleChanged;

        public TPGEXPDRSDXRxInfoSetup(TPGEContainer container)
        {
            myContainer = container;
            // The Tags below write 0 as the table index, which is Display's position because it is
            // the first table added.
            TPGEXPDRSDX.AddSetupTable(datasetSetup, "Display", typeof(eXPDRSDXRxInfoSetupDisplayTableCols), false, true);
            TPGEXPDRSDX.AddSetupTable(datasetSetup, "Visible", typeof(eXPDRSDXRxInfoSetupVisibleTableCols), true, true);
            DataTable display = datasetSetup.Tables[(int)eXPDRSDXRxInfoSetupDataSetTables.Display];
            display.Rows[0]["SelectAll"] = "Select All";
            display.Rows[0]["UnselectAll"] = "Unselect All";
            display.Rows[0]["Defaults"] = "Defaults";

            numMaxMessage.Name = "numMaxMessage";
            numMaxMessage.Tag = "numMaxMessage,0,MaxNumMessages";
            numMaxMessage.DataBindings.Add("Value", display, "MaxNumMessages");
            foreach (Button b in new[] { cmdSelectAll, cmdUnselectAll, cmdDefaults })
            {
                // Each name is also the Display column the caption is bound to. A change to that
                // cell changes the caption and raises TextChanged, which is what the three button
                // events are raised on.
                b.Name = b == cmdSelectAll ? "SelectAll" : b == cmdUnselectAll ? "UnselectAll" : "Defaults";
                b.Tag = b.Name + ",0," + b.Name;
                b.DataBindings.Add("Text", display, b.Name);
            }
            foreach (string name in Enum.GetNames(typeof(eSDXSummaryFilterTableCols)))
                dgdMessage.Columns.Add(name == "Selected" ? new DataGridViewCheckBoxColumn { Name = name, HeaderText = name } : new DataGridViewTextBoxColumn { Name = name, HeaderText = name });
            dgdMessage.AllowUserToAddRows = false;

            cmdSelectAll.TextChanged += (o, e) => EventSummarySetSelectAllOnTextChanged?.Invoke(o, e);
            cmdUnselectAll.TextChanged += (o, e) => EventSummarySetUnselectAllOnTextChanged?.Invoke(o, e);
            cmdDefaults.TextChanged += (o, e) => EventDefaultsTextChanged?.Invoke(o, e);
            numMaxMessage.AfterChangeValue += (o, e) => EventNumMaxMessageAfterChangeValue?.Invoke(o, e);
            numMaxMessage.VisibleChanged += (o, e) => EventNumMaxMessageVisibleChanged?.Invoke(o, e);
            // A click on a message's box asks to trap it (1) or not (0); the box shows the state asked for.
            dgdMessage.CellContentClick += (o, e) =>
            {
                // Header clicks have RowIndex -1 and are skipped. EditedFormattedValue is read
                // because at this point the box's new state has not yet been committed to Value.
                if (e.RowIndex >= 0 && e.ColumnIndex == (int)eSDXSummaryFilterTableCols.Selected)
                    EventMessagCellContentClick?.Invoke(o, Convert.ToInt32(dgdMessage[(int)eSDXSummaryFilterTableCols.MessageId, e.RowIndex].Value),
                        Convert.ToBoolean(dgdMessage[e.ColumnIndex, e.RowIndex].EditedFormattedValue) ? (byte)1 : (byte)0, e);
            };

            FlowLayoutPanel screen = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            screen.Controls.AddRange(new Control[] { numMaxMessage, cmdSelectAll, cmdUnselectAll, cmdDefaults, dgdMessage });
            TPGEXPDRSDX.LabelFields(screen, datasetSetup);
            Controls.Add(screen);
            Size = new System.Drawing.Size(620, 185);
            // This reads the container at once, so the constructor needs a non-null container.
            PopulateMessages();
        }

        /// <summary>
        /// The messages of the receiver's filter groups with whether each is trapped.
        /// </summary>
        private void PopulateMessages()
        {
            // The grid is cleared first so that a repeat call from SetDefaultSummary replaces the
            // rows rather than appending to them.
            dgdMessage.Rows.Clear();
            foreach (DataRow group in myContainer.GetXPDRFilterGroup().Rows)
                foreach (DataRow message in myContainer.GetXPDRMessagesFilterGroup(Convert.ToInt32(group[0])).Rows)
                    dgdMessage.Rows.Add(message[0], message[1], Convert.ToBoolean(message[2]), false, 0);
        }

        private void SetAllSummary(bool selected)
        {
            foreach (DataGridViewRow row in dgdMessage.Rows)
            {
                // The container is told directly. Setting Value from code does not raise
                // CellContentClick, so no per-message event reaches the front end.
                myContainer.SetXPDRTrapMessageID(Convert.ToInt32(row.Cells[(int)eSDXSummaryFilterTableCols.MessageId].Value), selected ? 1 : 0);
                row.Cells[(int)eSDXSummaryFilterTableCols.Selected].Value = selected;
            }
        }

        public void SelectAllSummary()
        {
            SetAllSummary(true);
        }

        public void UnSelectAllSummary()
        {
            SetAllSummary(false);
        }

        /// <summary>
        /// The container's default message selection, shown again.
        /// </summary>
        public void SetDefaultSummary()
        {
            // The container's selection is reset first, and then the grid is rebuilt so it shows
            // the reset state.
            myContainer.InitializeMessagesSelected();
            PopulateMessages();
        }
    }
}
