// The system errors screen: the interface errors the front end lists, with its Clear and Save keys (their text bound to the Display row).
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
    public class TPGESysErrors : UserControl
    {
        /// <summary>
        /// Each of these events re-raises the matching change on a button, with the button as
        /// sender; the null-conditional call means a change with no subscriber does nothing.
        /// </summary>
        public event cmdSysErrorsClear_OnTextChanged EventSysErrorsClearOnTextChanged;
        public event cmdSysErrorsClear_OnEnabledChanged EventSysErrorsClearOnEnabledChanged;
        public event cmdSysErrorSave_OnEnabledChanged EventSysErrorSaveOnEnabledChanged;
        public event cmdSysErrorSave_OnTextChanged EventSysErrorSaveOnTextChanged;

        public ListBox listErrors;
        public Button cmdSave;
        public Button cmdClear;
        public DataSet dataSetSysErrors;

        public TPGESysErrors()
        {

            // The data set's tables and columns come from the three enums: the table list, the
            // Display columns and the Enable columns.
            dataSetSysErrors = ScreenDataSet.Build("dataSetSysErrors", typeof(eSysErrorsDataSetTables), typeof(eSysErrosDisplayTableCols), typeof(eSysErrosEnableTableCols));
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            listErrors = new ListBox();
            panel.Controls.Add(listErrors);
            listErrors.Tag = "0,0,Errors";
            cmdSave = new Button() { Text = "Save" };
            panel.Controls.Add(cmdSave);
            // The "Display.Save" path binds Text to the Save column of the current row of the
            // Display table.
            cmdSave.DataBindings.Add("Text", dataSetSysErrors, "Display.Save", true);
            cmdSave.Tag = "0,0,Save";
            cmdClear = new Button() { Text = "Clear" };
            panel.Controls.Add(cmdClear);
            cmdClear.DataBindings.Add("Text", dataSetSysErrors, "Display.Clear", true);
            cmdClear.Tag = "0,0,Clear";
            Controls.Add(panel);
            // The lambdas are wired after the bindings are added, so whatever the bindings do to
            // Text during construction reaches no subscriber.
            cmdClear.TextChanged += (s, e) => EventSysErrorsClearOnTextChanged?.Invoke(s, e);
            cmdClear.EnabledChanged += (s, e) => EventSysErrorsClearOnEnabledChanged?.Invoke(s, e);
            cmdSave.EnabledChanged += (s, e) => EventSysErrorSaveOnEnabledChanged?.Invoke(s, e);
            cmdSave.TextChanged += (s, e) => EventSysErrorSaveOnTextChanged?.Invoke(s, e);

        }

        /// <summary>
        /// Writes the listed errors to the file, one a line.
        /// </summary>
        public void SaveErrorsLog(string pathname)
        {
            // Each item is written through its ToString. File.WriteAllLines creates or overwrites
            // the file, an empty list gives an empty file, and IO exceptions reach the caller.
            File.WriteAllLines(pathname, listErrors.Items.Cast<object>().Select(item => item.ToString()).ToArray());
        }
    }
}
