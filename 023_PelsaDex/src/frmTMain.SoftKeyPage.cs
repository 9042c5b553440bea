// frmTMain's soft key page drawn in the menu panel: one container a key, in page order (panel control i is key i), holding the key's control, named after the key, tagged with its page, place and dataset column, bound to its dataset column and wired to the form's soft key handlers.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Draws the page (brought back to the last page when past it) in the menu panel, the
        /// panel cleared first when clear is set.
        /// </summary>
        private void ShowCollectionSoftkeyPage(bool clear, ref byte page)
        {
            if (clear)
                panelMenu.Controls.Clear();
            if (collectionSoftkeyByMenuSplittedinPages == null || collectionSoftkeyByMenuSplittedinPages.Count == 0)
                return;
            if (page >= collectionSoftkeyByMenuSplittedinPages.Count)
                page = (byte)(collectionSoftkeyByMenuSplittedinPages.Count - 1);
            ArrayList keys = (ArrayList)collectionSoftkeyByMenuSplittedinPages[page];
            int y = 3;
            for (int i = 0; i < keys.Count; i++)
            {
                Control box = CreateSoftKeyControl((SoftKey)keys[i], page, i);
                box.Location = new Point(3, y);
                box.Width = panelMenu.Width - 6;
                y += box.Height + 2;
                panelMenu.Controls.Add(box);
            }
        }

        /// <summary>
        /// The container of one key: a button for a link or command key, else the key's name over
        /// its control. The control's tag is "page,place,table,column" of its binding ("Table.Column"
        /// of the current dataset, -1 when it has none).
        /// </summary>
        private Control CreateSoftKeyControl(SoftKey key, int page, int place)
        {
            string kind = (key.Control.Name ?? "").ToUpper();
            int table = -1, column = -1;
            string columnname = "";
            bool invert = false;
            if (!string.IsNullOrEmpty(key.Control.Binding) && currentDataSet != null)
            {
                SetEnableBinding(key.Control.Binding, currentDataSet, ref table, ref columnname, ref invert);
                column = (table >= 0) ? currentDataSet.Tables[table].Columns.IndexOf(columnname) : -1;
            }
            string tag = page + "," + place + "," + table + "," + column;
            if (kind.Length == 0 || kind == "UCTRLCOMMAND")
            {
                Button button = new Button { Name = "cmd_" + key.Name, Text = key.Name, Height = 45 };
                button.Tag = (key.Hyperlink.Length > 0) ? "Hyperlink," + key.Hyperlink : "Command," + tag + "," + key.Control.Format;
                button.Click += HandleOnClickOnButtonOptionEvent;
                button.TextChanged += HandleOnTextChangedOnButtonOptionEvent;
                Bind(button, "Text", key, table, column);
                return button;
            }
            // the file keys (018's controls, whose browse button hands the handler their text box, where the chosen
            // file's path is written) and the record key (its record and stop parts writing its action's caption)
            if (kind == "UCTRLBROWSE" || kind == "UCTRLLBROWSE")
            {
                TPGELBrowse browse = new TPGELBrowse { Name = "brw_" + key.Name, Tag = tag };
                browse.ControlName.Text = key.Name;
                browse.ItemText.Name = "txt_" + key.Name;
                browse.ItemText.Tag = tag + "," + key.Control.Format;
                Bind(browse.ItemText, "Text", key, table, column);
                browse.EventLBrowseOnClick += (kind == "UCTRLBROWSE") ? HandleEventBrowseOnClick : HandleEventLBrowseOnClick;
                browse.EventLItemTextOnTextChanged += (kind == "UCTRLBROWSE") ? HandleEventItemTextOnTextChanged : HandleEventLItemTextOnTextChanged;
                return browse;
            }
            if (kind == "UCTRLTEXTBROWSE")
            {
                EVMENIATextBrowse textbrowse = new EVMENIATextBrowse { Name = "tbr_" + key.Name, Tag = tag };
                textbrowse.ControlName.Text = key.Name;
                textbrowse.txtbox.Name = "txt_" + key.Name;
                textbrowse.txtbox.Text = key.Control.InitialValue;
                textbrowse.txtbox.Tag = tag + "," + key.Control.Format;
                Bind(textbrowse.txtbox, "Text", key, table, column);
                textbrowse.EventTBrowseOnClick += HandleTBBoxControlBrowseOnClick;
                textbrowse.EventTxtBOnTextChanged += HandleTBoxControlOnTextChanged;
                textbrowse.EventTxtBOnValidated += HandleEventTxtOnValidated;
                return textbrowse;
            }
            if (kind == "UCTRLRECORD")
            {
                TPGERecord record = new TPGERecord { Name = "rec_" + key.Name, Tag = page + "," + place };
                record.ControlName.Text = key.Name;
                record.cmdAction.Name = "cmd_" + key.Name;
                record.cmdAction.Tag = tag;
                Bind(record.cmdAction, "Text", key, table, column);
                record.EventRecordOnClick += HandleEventRecordOnClick;
                record.EventStopOnClick += HandleEventStopOnClick;
                return record;
            }
            Panel box = new Panel { Name = "pnl_" + key.Name, Height = 60, BorderStyle = BorderStyle.FixedSingle };
            Label caption = new Label { Text = key.Name, Dock = DockStyle.Top, Height = 18 };
            Control edit;
            double value;
            switch (kind)
            {
                case "UCTRLDISCRETE":
                case "UCTRLHDISCRETE":
                case "UCTRLDISCRETETEXT":
                case "UCTRLDISCRETENUMERIC":
                    ComboBox list = new ComboBox { Name = "cbo_" + key.Name, DropDownStyle = ComboBoxStyle.DropDownList };
                    if (key.Control.Items != null)
                        foreach (object item in key.Control.Items)
                            list.Items.Add(item.ToString());
                    list.SelectedItem = key.Control.InitialValue;
                    Bind(list, "SelectedItem", key, table, column);
                    if (kind == "UCTRLDISCRETENUMERIC")
                    {
                        NumericEdit indication = new NumericEdit { Name = "num_" + key.Name.Replace(' ', '_'), Tag = tag, Dock = DockStyle.Bottom };
                        indication.Value = double.TryParse(key.Control.InitialValue, out value) ? value : 0;
                        box.Controls.Add(indication);
                        list.SelectedIndexChanged += (s, e) => HandleNumListSelectedIndexChangedEvent(s, e, indication);
                    }
                    else
                        list.SelectedIndexChanged += HandleListSelectedIndexChangedEvent;
                    edit = list;
                    break;
                case "UCTRLKNOB":
                    Knob knob = new Knob { Name = "knb_" + key.Name };
                    knob.Value = double.TryParse(key.Control.InitialValue, out value) ? value : 0;
                    Bind(knob, "Value", key, table, column);
                    knob.AfterChangeValue += HandleKnobAfterChangeValue;
                    edit = knob;
                    break;
                case "UCTRLSWITCH":
                    Switch swh = new Switch { Name = "swh_" + key.Name, Value = key.Control.InitialValue.ToUpper().Contains("ON") || key.Control.InitialValue == bool.TrueString };
                    Bind(swh, "Value", key, table, column);
                    swh.StateChanged += HandleSwitchStateChanged;
                    edit = swh;
                    break;
                case "UCTRLTEXTBOX":
                    TextBox text = new TextBox { Name = "txt_" + key.Name, Text = key.Control.InitialValue };
                    Bind(text, "Text", key, table, column);
                    text.TextChanged += HandleTBoxControlOnTextChanged;
                    edit = text;
                    break;
                case "UCTRLNUMERICEDITMINMAX":
                    NumericUpDown updown = new NumericUpDown { Name = "nud_" + key.Name, DecimalPlaces = int.TryParse(key.Control.Precision, out int places) ? Math.Max(0, Math.Min(places, 10)) : 0 };
                    SetSoftKeyRange(key, (min, max) => { updown.Minimum = (decimal)min; updown.Maximum = (decimal)max; });
                    updown.Value = Math.Max(updown.Minimum, Math.Min(updown.Maximum, decimal.TryParse(key.Control.InitialValue, out decimal dvalue) ? dvalue : updown.Minimum));
                    Bind(updown, "Value", key, table, column);
                    updown.ValueChanged += HandleControlMinMaxNumEditAfterChangeValue;
                    updown.KeyPress += HandleControlMinMaxNumKeyPress;
                    edit = updown;
                    break;
                default:
                    // numeric edits and the mask fields: octal ones show their value as text first
                    // (child 0), fields their unit (child 1) before the editor (child 2)
                    NumericEdit numeric = new NumericEdit { Name = "num_" + key.Name.Replace(' ', '_') };
                    SetSoftKeyRange(key, (min, max) => numeric.Range = new Range(min, max));
                    numeric.Value = double.TryParse(key.Control.InitialValue, out value) ? value : 0;
                    Bind(numeric, "Value", key, table, column);
                    numeric.AfterChangeValue += HandleNumEditAfterChangeValueEvent;
                    numeric.KeyPress += HandleControlNumKeyPressEvent;
                    if (kind == "UCTRLOCTALFIELD")
                        caption.Text = key.Control.InitialValue;
                    else if (kind.Contains("FIELD"))
                        box.Controls.Add(new Label { Text = key.Control.Unit, Dock = DockStyle.Bottom, Height = 15 });
                    edit = numeric;
                    break;
            }
            edit.Tag = tag + "," + key.Control.Format;
            // a mask field (its sender the field grid's row) is edited only when the field is editable
            edit.Enabled = !(key.Control.Sender is DataGridViewRow) || key.Control.Editable;
            edit.Dock = DockStyle.Bottom;
            if (key.Control.Sender == null)
                key.Control.Sender = edit;
            box.Controls.Add(caption);
            box.Controls.SetChildIndex(caption, 0);
            box.Controls.Add(edit);
            int height = 4;
            foreach (Control child in box.Controls)
                height += child.Height;
            box.Height = height;
            return box;
        }

        /// <summary>
        /// The key's control bound to its dataset column, when it has one; while the column is empty a
        /// button shows the key's name and a text or list its initial value.
        /// </summary>
        private void Bind(Control ctrl, string property, SoftKey key, int table, int column)
        {
            if (table < 0 || column < 0)
                return;
            // bound as the shown screen's controls are (through the data set, else to the table), so that key and screen
            // share one binding manager (under Mono, a write through one view the other screen's handler accepts leaves
            // the other view holding a freed row)
            System.Data.DataTable data = currentDataSet.Tables[table];
            Binding binding = (panelDisplay.Controls.Count > 0 && BindsTo(panelDisplay.Controls[0], currentDataSet))
                ? ctrl.DataBindings.Add(property, currentDataSet, data.TableName + "." + data.Columns[column].ColumnName, true)
                : ctrl.DataBindings.Add(property, data, data.Columns[column].ColumnName, true);
            if (property == "Text" || property == "SelectedItem")
                binding.NullValue = (ctrl is Button) ? key.Name : key.Control.InitialValue;
        }

        /// <summary>True when a control of the screen is bound to that data source.</summary>
        private static bool BindsTo(Control screen, object source)
        {
            foreach (Binding b in screen.DataBindings)
                if (b.DataSource == source)
                    return true;
            foreach (Control c in screen.Controls)
                if (BindsTo(c, source))
                    return true;
            return false;
        }

        /// <summary>The key's range, its two items (in either order) when they are numbers.</summary>
        private static void SetSoftKeyRange(SoftKey key, Action<double, double> set)
        {
            double a, b;
            if (key.Control.Items != null && key.Control.Items.Count >= 2 && double.TryParse(key.Control.Items[key.Control.Items.Count - 2].ToString(), out a) && double.TryParse(key.Control.Items[key.Control.Items.Count - 1].ToString(), out b))
                set(Math.Min(a, b), Math.Max(a, b));
        }
    }
}
