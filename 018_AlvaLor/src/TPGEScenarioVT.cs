// The scenario's video template screen: the number of video templates and their data bit (its Display row) and the template's video blocks, which the front end copies to and from the scenario.
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace AlvaLor
{
    /// <summary>
    /// Matches the signature of the NumericEdit AfterChangeValue event, so the event below can pass
    /// that event's arguments through unchanged.
    /// </summary>
    public delegate void numNVT_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public class TPGEScenarioVT : UserControl
    {
        public event numNVT_OnAfterChangeValue EventNVTOnAfterChangeValue;
        public event cboVTDataBit_OnSelectedIndexChanged EventVTDataBitOnSelectedIndexChanged;

        public NumericEdit numNVT;
        public ComboBox cboVTDataBit;
        public DataGridView dgdVTBlocks;
        /// <summary>
        /// Display (0), Enable (1) and the video blocks (2), one row each block in the scenario's block column order.
        /// </summary>
        public DataSet dataSetScenarioVT;

        public TPGEScenarioVT()
        {
            // Every column is typed object and named from its enum, in the enum's order, so any
            // value type can be stored and columns can be reached by name or enum index.
            dataSetScenarioVT = new DataSet("dataSetScenarioVT");
            DataTable display = dataSetScenarioVT.Tables.Add("Display");
            foreach (string col in Enum.GetNames(typeof(eTPGESVTDisplayTableCols)))
                display.Columns.Add(col, typeof(object));
            // Only Display gets a row at construction, giving the controls' bindings a row to bind
            // to; Enable and VTBlocks start empty.
            display.Rows.Add(display.NewRow());
            DataTable enable = dataSetScenarioVT.Tables.Add("Enable");
            foreach (string col in Enum.GetNames(typeof(eTPGESVTEnableTableCols)))
                enable.Columns.Add(col, typeof(object));
            DataTable blocks = dataSetScenarioVT.Tables.Add("VTBlocks");
            foreach (string col in Enum.GetNames(typeof(eTPGESVTBlockTableCols)))
                blocks.Columns.Add(col, typeof(object));

            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            numNVT = new NumericEdit();
            // The data member names table and column, so the Display enum must contain NVT, and
            // VTDataBit for the combo box below.
            numNVT.DataBindings.Add("Value", dataSetScenarioVT, "Display.NVT", true);
            numNVT.Tag = "0,0,NVT";
            panel.Controls.Add(numNVT);
            cboVTDataBit = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            cboVTDataBit.DataBindings.Add("SelectedItem", dataSetScenarioVT, "Display.VTDataBit", true);
            cboVTDataBit.Tag = "0,1,VTDataBit";
            panel.Controls.Add(cboVTDataBit);
            // The grid uses the VTBlocks table as its source, so rows added to the table appear in
            // the grid and edits in the grid go back into the table.
            dgdVTBlocks = new DataGridView() { DataSource = blocks, Width = 600, Height = 300 };
            panel.Controls.Add(dgdVTBlocks);
            Controls.Add(panel);

            // With no subscriber the forwarded event does nothing; the sender passed on is the
            // inner control, not this screen.
            numNVT.AfterChangeValue += (s, e) => EventNVTOnAfterChangeValue?.Invoke(s, e);
            cboVTDataBit.SelectedIndexChanged += (s, e) => EventVTDataBitOnSelectedIndexChanged?.Invoke(s, e);
        }
    }
}
