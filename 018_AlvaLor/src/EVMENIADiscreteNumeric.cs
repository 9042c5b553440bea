/*
 * A WinForms user control that pairs a numeric editor and its step buttons with a drop-down list
 * that has its own step buttons, and republishes their UI events through custom events.
 * InitializeComponent builds and lays out the child controls and routes their events to private
 * handlers. Each handler adjusts which buttons and which editor are enabled, then calls the
 * matching subscriber list, usually passing along the numeric editor or the combo box. All of that
 * enabling runs only while at least one handler is attached to the matching event. Selecting the
 * last list entry unlocks the numeric editor, and selecting any other entry locks it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaLor
{
    /// <summary>
    /// The child controls are public, so the host sets the caption, unit text, list entries and
    /// numeric range on them directly.
    /// </summary>
    public class EVMENIADiscreteNumeric : UserControl
    {
        /// <summary>
        /// Its Range bounds the value and its CoercionInterval sets the step that Up and Down add
        /// or subtract; list selection turns it off for every entry except the last.
        /// </summary>
        public NationalInstruments.UI.WindowsForms.NumericEdit num;
        public TextBox unit;
        /// <summary>
        /// Up and Down each move the value by one CoercionInterval, and their Enabled state follows
        /// whether the value sits on a range bound.
        /// </summary>
        public Button Up;
        public Button Down;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// The text of the selected entry is mirrored into ItemText, and choosing the final entry
        /// is what enables numeric editing.
        /// </summary>
        public ComboBox List;
        public Label ControlName;
        /// <summary>
        /// ListDown moves the selection toward index 0; ListUp, declared next, moves it toward the
        /// end of the list.
        /// </summary>
        public Button ListDown;
        public Button ListUp;
        /// <summary>
        /// A multiline box showing the selected entry's text; it is not read-only, so the user can
        /// also type into it.
        /// </summary>
        public TextBox ItemText;

        /// <summary>
        /// These are the backing delegate lists for the public events below, and each stays null
        /// until a handler is added; while a field is null, its UI handler skips both the enabling
        /// logic and the notification.
        /// </summary>
        private numDN_OnAfterChangeValue numAfterChangeValueHandlers;
        private UpDN_OnClick upClickHandlers;
        private DownDN_OnClick downClickHandlers;
        private numDN_KeyPress numKeyPressHandlers;
        private ListDN_OnSelectedIndexChanged listSelectedIndexChangedHandlers;
        private ListDN_OnSelectionChangeCommitted listSelectionChangeCommittedHandlers;
        private ListUpDN_OnClick listUpClickHandlers;
        private ListDownDN_OnClick listDownClickHandlers;

        /// <summary>
        /// Disposes the designer container when there is one, then lets UserControl dispose the
        /// child controls in its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the nine child controls, wraps the numeric editor's setup in BeginInit and
        /// EndInit, and wires the num, List and button events to the private handlers below. Apart
        /// from the unit box, every input has TabStop turned off, so Tab skips them. The control
        /// measures 152 by 229 pixels, and its children are positioned absolutely.
        /// </summary>
        private void InitializeComponent()
        {
            List = new ComboBox();
            ControlName = new Label();
            ListDown = new Button();
            ListUp = new Button();
            num = new NationalInstruments.UI.WindowsForms.NumericEdit();
            Down = new Button();
            Up = new Button();
            unit = new TextBox();
            ItemText = new TextBox();
            ((System.ComponentModel.ISupportInitialize)num)
                .BeginInit();
            SuspendLayout();
            //
            // List
            //
            List.DropDownWidth = 130;
            List.FormattingEnabled = true;
            List.Location = new Point(3, 96);
            List.Name = "List";
            List.Size = new Size(144,22);
            List.TabIndex = 11;
            List.TabStop = false;
            List.SelectedIndexChanged += List_SelectedIndexChanged;
            List.SelectionChangeCommitted += List_SelectionChangeCommitted;
            List.KeyPress += List_KeyPress;
            //
            // ControlName
            //
            ControlName.AutoSize = true;
            ControlName.Font = new Font("Tahoma", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ControlName.Location = new Point(19, 7);
            ControlName.Name = "ControlName";
            ControlName.Size = new Size(81,14);
            ControlName.TabIndex = 14;
            ControlName.Text = "Control Name";
            //
            // ListDown
            //
            ListDown.Image = Properties.Resources.downincrement;
            ListDown.Location = new Point(71, 184);
            ListDown.Name = "ListDown";
            ListDown.Size = new Size(47, 39);
            ListDown.TabIndex = 13;
            ListDown.TabStop = false;
            ListDown.UseVisualStyleBackColor = true;
            ListDown.Click += ListDown_Click;
            //
            // ListUp
            //
            ListUp.Image = Properties.Resources.upincrement;
            ListUp.Location = new Point(13, 184);
            ListUp.Name = "ListUp";
            ListUp.Size = new Size(47, 39);
            ListUp.TabIndex = 12;
            ListUp.TabStop = false;
            ListUp.UseVisualStyleBackColor = true;
            ListUp.Click += ListUp_Click;
            //
            // num
            //
            num.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            num.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
            num.Location = new Point(12, 30);
            num.Name = "num";
            num.Size = new Size(105, 22);
            num.TabIndex = 15;
            num.TabStop = false;
            num.TextAlign = HorizontalAlignment.Center;
            num.AfterChangeValue += num_AfterChangeValue;
            num.KeyPress += num_KeyPress;
            //
            // Down
            //
            Down.Image = Properties.Resources.downincrement;
            Down.Location = new Point(71, 53);
            Down.Name = "Down";
            Down.Size = new Size(47, 39);
            Down.TabIndex = 17;
            Down.TabStop = false;
            Down.UseVisualStyleBackColor = true;
            Down.Click += Down_Click;
            //
            // Up
            //
            Up.Image = Properties.Resources.upincrement;
            Up.Location = new Point(13, 53);
            Up.Name = "Up";
            Up.Size = new Size(47, 39);
            Up.TabIndex = 16;
            Up.TabStop = false;
            Up.UseVisualStyleBackColor = true;
            Up.Click += Up_Click;
            //
            // unit
            //
            unit.BorderStyle = BorderStyle.None;
            unit.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point,0);
            unit.Location = new Point(119, 34);
            unit.Name = "unit";
            unit.ReadOnly = true;
            unit.Size = new Size(29,14);
            unit.TabIndex = 18;
            //
            // ItemText
            //
            ItemText.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ItemText.Location = new Point(3, 121);
            ItemText.Multiline = true;
            ItemText.Name = "ItemText";
            ItemText.Size = new Size(144,60);
            ItemText.TabIndex = 19;
            ItemText.TabStop = false;
            //
            // EVMENIADiscreteNumeric
            //
            AutoScaleDimensions = new SizeF(7f, 14f);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(ItemText);
            Controls.Add(unit);
            Controls.Add(num);
            Controls.Add(Down);
            Controls.Add(Up);
            Controls.Add(List);
            Controls.Add(ControlName);
            Controls.Add(ListDown);
            Controls.Add(ListUp);
            Font = new Font("Tahoma", 9.0f, FontStyle.Regular, GraphicsUnit.Point,0);
            Name = "EVMENIADiscreteNumeric";
            Size = new Size(152,229);
            ((System.ComponentModel.ISupportInitialize)num).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }


        // Inserted code for create control events
        public event numDN_OnAfterChangeValue ControlNumEditAfterChangeValue
        {
            // A lock-free add: take a snapshot of the field, build a new combined delegate, and
            // store it only if the field still holds that snapshot.
            add
            {
                numDN_OnAfterChangeValue numDN_OnAfterChangeValue;
                // Delegates are immutable, so Combine returns a new instance and leaves the
                // snapshot untouched for the comparison.
                var controlNumEditAfterChangeValue = numAfterChangeValueHandlers;
                do
                {
                    numDN_OnAfterChangeValue = controlNumEditAfterChangeValue;
                    var numDN_OnAfterChangeValue2 =
                        (numDN_OnAfterChangeValue)Delegate.Combine(numDN_OnAfterChangeValue, value);
                    // CompareExchange returns the value it actually found; if another thread
                    // replaced the list in the meantime, the loop retries against that newer list.
                    controlNumEditAfterChangeValue = System.Threading.Interlocked.CompareExchange(ref numAfterChangeValueHandlers,
                        numDN_OnAfterChangeValue2, numDN_OnAfterChangeValue);
                } while (controlNumEditAfterChangeValue != numDN_OnAfterChangeValue);
            }
            // The same retry loop with Delegate.Remove, which drops the last occurrence of value.
            // Removing a handler that was never added leaves the list unchanged, and removing the
            // only handler leaves null.
            remove
            {
                numDN_OnAfterChangeValue numDN_OnAfterChangeValue;
                var controlNumEditAfterChangeValue = numAfterChangeValueHandlers;
                do
                {
                    numDN_OnAfterChangeValue = controlNumEditAfterChangeValue;
                    var numDN_OnAfterChangeValue2 =
                        (numDN_OnAfterChangeValue)Delegate.Remove(numDN_OnAfterChangeValue, value);
                    controlNumEditAfterChangeValue = System.Threading.Interlocked.CompareExchange(ref numAfterChangeValueHandlers,
                        numDN_OnAfterChangeValue2, numDN_OnAfterChangeValue);
                } while (controlNumEditAfterChangeValue != numDN_OnAfterChangeValue);
            }
        }

        /// <summary>
        /// Raised after Up has added one step; subscribers receive the numeric editor as the third
        /// argument. Add and remove use the same compare-and-swap loop as the event above.
        /// </summary>
        public event UpDN_OnClick ControlClickUpIncrement
        {
            add
            {
                UpDN_OnClick upDN_OnClick;
                var controlClickUpIncrement = upClickHandlers;
                do
                {
                    upDN_OnClick = controlClickUpIncrement;
                    var upDN_OnClick2 = (UpDN_OnClick)Delegate.Combine(upDN_OnClick, value);
                    controlClickUpIncrement = System.Threading.Interlocked.CompareExchange(ref upClickHandlers, upDN_OnClick2,
                        upDN_OnClick);
                } while (controlClickUpIncrement != upDN_OnClick);
            }
            remove
            {
                UpDN_OnClick upDN_OnClick;
                var controlClickUpIncrement = upClickHandlers;
                do
                {
                    upDN_OnClick = controlClickUpIncrement;
                    var upDN_OnClick2 = (UpDN_OnClick)Delegate.Remove(upDN_OnClick, value);
                    controlClickUpIncrement = System.Threading.Interlocked.CompareExchange(ref upClickHandlers, upDN_OnClick2,
                        upDN_OnClick);
                } while (controlClickUpIncrement != upDN_OnClick);
            }
        }

        /// <summary>
        /// Raised after Down has subtracted one step, again passing the numeric editor; same
        /// add/remove loop.
        /// </summary>
        public event DownDN_OnClick ControlClickDownIncrement
        {
            add
            {
                DownDN_OnClick downDN_OnClick;
                var controlClickDownIncrement = downClickHandlers;
                do
                {
                    downDN_OnClick = controlClickDownIncrement;
                    var downDN_OnClick2 = (DownDN_OnClick)Delegate.Combine(downDN_OnClick, value);
                    controlClickDownIncrement = System.Threading.Interlocked.CompareExchange(ref downClickHandlers, downDN_OnClick2,
                        downDN_OnClick);
                } while (controlClickDownIncrement != downDN_OnClick);
            }
            remove
            {
                DownDN_OnClick downDN_OnClick;
                var controlClickDownIncrement = downClickHandlers;
                do
                {
                    downDN_OnClick = controlClickDownIncrement;
                    var downDN_OnClick2 = (DownDN_OnClick)Delegate.Remove(downDN_OnClick, value);
                    controlClickDownIncrement = System.Threading.Interlocked.CompareExchange(ref downClickHandlers, downDN_OnClick2,
                        downDN_OnClick);
                } while (controlClickDownIncrement != downDN_OnClick);
            }
        }

        /// <summary>
        /// Forwards key presses from the numeric editor; same add/remove loop.
        /// </summary>
        public event numDN_KeyPress ControlNumKeyPress
        {
            add
            {
                numDN_KeyPress numDN_KeyPress;
                var controlNumKeyPress = numKeyPressHandlers;
                do
                {
                    numDN_KeyPress = controlNumKeyPress;
                    var numDN_KeyPress2 = (numDN_KeyPress)Delegate.Combine(numDN_KeyPress, value);
                    controlNumKeyPress =
                        System.Threading.Interlocked.CompareExchange(ref numKeyPressHandlers, numDN_KeyPress2, numDN_KeyPress);
                } while (controlNumKeyPress != numDN_KeyPress);
            }
            remove
            {
                numDN_KeyPress numDN_KeyPress;
                var controlNumKeyPress = numKeyPressHandlers;
                do
                {
                    numDN_KeyPress = controlNumKeyPress;
                    var numDN_KeyPress2 = (numDN_KeyPress)Delegate.Remove(numDN_KeyPress, value);
                    controlNumKeyPress =
                        System.Threading.Interlocked.CompareExchange(ref numKeyPressHandlers, numDN_KeyPress2, numDN_KeyPress);
                } while (controlNumKeyPress != numDN_KeyPress);
            }
        }

        /// <summary>
        /// Raised when the list selection changes and the enabled states have been updated;
        /// subscribers get the numeric editor, not the list.
        /// </summary>
        public event ListDN_OnSelectedIndexChanged ControlNumListSelectedIndexChanged
        {
            add
            {
                ListDN_OnSelectedIndexChanged listDN_OnSelectedIndexChanged;
                var controlNumListSelectedIndexChanged = listSelectedIndexChangedHandlers;
                do
                {
                    listDN_OnSelectedIndexChanged = controlNumListSelectedIndexChanged;
                    var listDN_OnSelectedIndexChanged2 =
                        (ListDN_OnSelectedIndexChanged)
                        Delegate.Combine(listDN_OnSelectedIndexChanged, value);
                    controlNumListSelectedIndexChanged = System.Threading.Interlocked.CompareExchange(ref listSelectedIndexChangedHandlers,
                        listDN_OnSelectedIndexChanged2, listDN_OnSelectedIndexChanged);
                } while (controlNumListSelectedIndexChanged != listDN_OnSelectedIndexChanged);
            }
            remove
            {
                ListDN_OnSelectedIndexChanged listDN_OnSelectedIndexChanged;
                var controlNumListSelectedIndexChanged = listSelectedIndexChangedHandlers;
                do
                {
                    listDN_OnSelectedIndexChanged = controlNumListSelectedIndexChanged;
                    var listDN_OnSelectedIndexChanged2 =
                        (ListDN_OnSelectedIndexChanged)
                        Delegate.Remove(listDN_OnSelectedIndexChanged, value);
                    controlNumListSelectedIndexChanged = System.Threading.Interlocked.CompareExchange(ref listSelectedIndexChangedHandlers,
                        listDN_OnSelectedIndexChanged2, listDN_OnSelectedIndexChanged);
                } while (controlNumListSelectedIndexChanged != listDN_OnSelectedIndexChanged);
            }
        }

        /// <summary>
        /// Raised on a user-committed selection, after ItemText has been refreshed; same add/remove
        /// loop.
        /// </summary>
        public event ListDN_OnSelectionChangeCommitted ControlListSelectionChangeCommitted
        {
            add
            {
                ListDN_OnSelectionChangeCommitted listDN_OnSelectionChangeCommitted;
                var controlListSelectionChangeCommitted = listSelectionChangeCommittedHandlers;
                do
                {
                    listDN_OnSelectionChangeCommitted = controlListSelectionChangeCommitted;
                    var listDN_OnSelectionChangeCommitted2 =
                        (ListDN_OnSelectionChangeCommitted)
                        Delegate.Combine(listDN_OnSelectionChangeCommitted, value);
                    controlListSelectionChangeCommitted = System.Threading.Interlocked.CompareExchange(ref listSelectionChangeCommittedHandlers,
                        listDN_OnSelectionChangeCommitted2, listDN_OnSelectionChangeCommitted);
                } while (controlListSelectionChangeCommitted != listDN_OnSelectionChangeCommitted);
            }
            remove
            {
                ListDN_OnSelectionChangeCommitted listDN_OnSelectionChangeCommitted;
                var controlListSelectionChangeCommitted = listSelectionChangeCommittedHandlers;
                do
                {
                    listDN_OnSelectionChangeCommitted = controlListSelectionChangeCommitted;
                    var listDN_OnSelectionChangeCommitted2 =
                        (ListDN_OnSelectionChangeCommitted)
                        Delegate.Remove(listDN_OnSelectionChangeCommitted, value);
                    controlListSelectionChangeCommitted = System.Threading.Interlocked.CompareExchange(ref listSelectionChangeCommittedHandlers,
                        listDN_OnSelectionChangeCommitted2, listDN_OnSelectionChangeCommitted);
                } while (controlListSelectionChangeCommitted != listDN_OnSelectionChangeCommitted);
            }
        }

        /// <summary>
        /// Raised after ListUp has tried to advance the selection; subscribers get the combo box.
        /// </summary>
        public event ListUpDN_OnClick ControlClickUpDiscreteIncrement
        {
            add
            {
                ListUpDN_OnClick listUpDN_OnClick;
                var controlClickUpDiscreteIncrement = listUpClickHandlers;
                do
                {
                    listUpDN_OnClick = controlClickUpDiscreteIncrement;
                    var listUpDN_OnClick2 = (ListUpDN_OnClick)Delegate.Combine(listUpDN_OnClick, value);
                    controlClickUpDiscreteIncrement = System.Threading.Interlocked.CompareExchange(ref listUpClickHandlers,
                        listUpDN_OnClick2, listUpDN_OnClick);
                } while (controlClickUpDiscreteIncrement != listUpDN_OnClick);
            }
            remove
            {
                ListUpDN_OnClick listUpDN_OnClick;
                var controlClickUpDiscreteIncrement = listUpClickHandlers;
                do
                {
                    listUpDN_OnClick = controlClickUpDiscreteIncrement;
                    var listUpDN_OnClick2 = (ListUpDN_OnClick)Delegate.Remove(listUpDN_OnClick, value);
                    controlClickUpDiscreteIncrement = System.Threading.Interlocked.CompareExchange(ref listUpClickHandlers,
                        listUpDN_OnClick2, listUpDN_OnClick);
                } while (controlClickUpDiscreteIncrement != listUpDN_OnClick);
            }
        }

        /// <summary>
        /// Raised after ListDown has tried to move the selection back; subscribers get the combo
        /// box.
        /// </summary>
        public event ListDownDN_OnClick ControlClickDownDiscreteIncrement
        {
            add
            {
                ListDownDN_OnClick listDownDN_OnClick;
                var controlClickDownDiscreteIncrement = listDownClickHandlers;
                do
                {
                    listDownDN_OnClick = controlClickDownDiscreteIncrement;
                    var listDownDN_OnClick2 = (ListDownDN_OnClick)Delegate.Combine(listDownDN_OnClick, value);
                    controlClickDownDiscreteIncrement = System.Threading.Interlocked.CompareExchange(ref listDownClickHandlers,
                        listDownDN_OnClick2, listDownDN_OnClick);
                } while (controlClickDownDiscreteIncrement != listDownDN_OnClick);
            }
            remove
            {
                ListDownDN_OnClick listDownDN_OnClick;
                var controlClickDownDiscreteIncrement = listDownClickHandlers;
                do
                {
                    listDownDN_OnClick = controlClickDownDiscreteIncrement;
                    var listDownDN_OnClick2 = (ListDownDN_OnClick)Delegate.Remove(listDownDN_OnClick, value);
                    controlClickDownDiscreteIncrement = System.Threading.Interlocked.CompareExchange(ref listDownClickHandlers,
                        listDownDN_OnClick2, listDownDN_OnClick);
                } while (controlClickDownDiscreteIncrement != listDownDN_OnClick);
            }
        }

        /// <summary>
        /// Until handlers are attached to the events, clicks and value changes only run the child
        /// controls' own behaviour.
        /// </summary>
        public EVMENIADiscreteNumeric()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Up is disabled at Maximum and Down at Minimum, each enabling the other; both are enabled
        /// when the value lies strictly between. The comparisons are exact, so a button goes off
        /// only when the value equals the bound itself. Example: range 0..10, value 10 turns Up off
        /// and Down on. Subscribers are notified after the buttons are updated.
        /// </summary>
        private void num_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // With no subscriber, the buttons keep whatever state they already had.
            if (numAfterChangeValueHandlers != null)
            {
                if (num.Value == num.Range.Maximum)
                {
                    Up.Enabled = false;
                    Down.Enabled = num.Value > num.Range.Minimum;
                }

                if (num.Value == num.Range.Minimum)
                {
                    Down.Enabled = false;
                    Up.Enabled = num.Value < num.Range.Maximum;
                }

                if ((num.Value > num.Range.Minimum) && (num.Value < num.Range.Maximum))
                {
                    Up.Enabled = true;
                    Down.Enabled = true;
                }

                // Passes the editor's own sender and event args through unchanged.
                numAfterChangeValueHandlers(sender, e);
            }
        }

        /// <summary>
        /// Adds one CoercionInterval and updates the buttons. Example: range 0..10, interval 1,
        /// value 9 becomes 10, so Down is enabled and Up is disabled.
        /// </summary>
        private void Up_Click(object sender, EventArgs e)
        {
            if (upClickHandlers != null)
            {
                num.Value += num.CoercionInterval;
                Down.Enabled = true;

                // This is an exact comparison, so Up stays enabled unless the new value equals
                // Maximum itself.
                if (num.Value == num.Range.Maximum)
                    Up.Enabled = false;

                // Subscribers receive the editor so they can read the new value.
                upClickHandlers(sender, e, num);
            }
        }

        /// <summary>
        /// Mirrors Up_Click. Example: range 0..10, interval 1, value 1 becomes 0, so Up is enabled
        /// and Down is disabled.
        /// </summary>
        private void Down_Click(object sender, EventArgs e)
        {
            if (downClickHandlers != null)
            {
                num.Value -= num.CoercionInterval;
                Up.Enabled = true;

                if (num.Value == num.Range.Minimum)
                    Down.Enabled = false;

                downClickHandlers(sender, e, num);
            }
        }

        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs even when nothing is subscribed; Convert.ToString does not throw when no entry
            // is selected and SelectedItem is null.
            ItemText.Text = Convert.ToString(List.SelectedItem);
            if (listSelectedIndexChangedHandlers != null)
            {
                // Any entry after the first enables both list buttons; the two checks below then
                // narrow this at the ends of the list.
                if (List.SelectedIndex > 0)
                {
                    ListDown.Enabled = true;
                    ListUp.Enabled = true;
                }
                // Only the final entry enables the editor and its step buttons. An empty list with
                // no selection also lands here, because -1 equals 0 - 1.
                if (List.SelectedIndex == List.Items.Count - 1)
                {
                    num.Enabled = true;
                    Up.Enabled = true;
                    Down.Enabled = true;
                    ListDown.Enabled = true;
                    ListUp.Enabled = false;
                }
                else
                {
                    // Any other entry, including no selection in a non-empty list, locks the
                    // editor and both step buttons. Example with three entries: index 1 locks
                    // them, index 2 unlocks them.
                    num.Enabled = false;
                    Up.Enabled = false;
                    Down.Enabled = false;
                }
                // This check runs last so that it wins for a one-entry list, where index 0 is also
                // the last index; the final state is then editor on, ListUp on, ListDown off.
                if (List.SelectedIndex == 0)
                {
                    ListUp.Enabled = true;
                    ListDown.Enabled = false;
                }

                listSelectedIndexChangedHandlers(sender, e, num);
            }
        }

        /// <summary>
        /// WinForms raises this only for selection changes the user makes. Here ItemText is
        /// refreshed only when a subscriber exists, unlike in List_SelectedIndexChanged.
        /// </summary>
        private void List_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (listSelectionChangeCommittedHandlers != null)
            {
                ItemText.Text = List.SelectedItem.ToString();

                listSelectionChangeCommittedHandlers(sender, e);
            }
        }

        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged, so List_SelectedIndexChanged runs
        /// inside this call before the button updates that follow it. Example: with three entries
        /// at index 1, the selection moves to 2 and ListUp is disabled.
        /// </summary>
        private void ListUp_Click(object sender, EventArgs e)
        {
            if (listUpClickHandlers != null)
            {
                // With no selection (-1), the next index is 0, so the first entry gets selected.
                if ((List.Items.Count > 0) && ((List.SelectedIndex + 1) < List.Items.Count))
                {
                    List.SelectedIndex++;
                    ListDown.Enabled = true;
                    if (List.SelectedIndex == List.Items.Count - 1)
                        ListUp.Enabled = false;
                }
                // Subscribers are called even when the selection did not move, for example at the
                // last entry.
                listUpClickHandlers(sender, e, List);
            }
        }

        /// <summary>
        /// Moves the selection one entry toward index 0; at index 0, or with no selection, nothing
        /// moves, but subscribers are still called.
        /// </summary>
        private void ListDown_Click(object sender, EventArgs e)
        {
            if (listDownClickHandlers != null)
            {
                if ((List.Items.Count > 0) && ((List.SelectedIndex - 1) >= 0))
                {
                    List.SelectedIndex--;
                    ListUp.Enabled = true;
                    if (List.SelectedIndex == 0)
                        ListDown.Enabled = false;
                }
                listDownClickHandlers(sender, e, List);
            }
        }

        /// <summary>
        /// The same KeyPressEventArgs object is passed on, so a Handled flag set by a subscriber
        /// reaches the editor.
        /// </summary>
        private void num_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (numKeyPressHandlers != null)
                numKeyPressHandlers(sender, e);
        }

        /// <summary>
        /// Marks every character key as handled, so typing can neither edit the combo text nor jump
        /// to an entry by letter. Arrow keys raise KeyDown rather than KeyPress, so they still
        /// change the selection.
        /// </summary>
        private void List_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
