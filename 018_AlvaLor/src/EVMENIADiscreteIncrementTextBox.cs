/*
 * A user control that steps a combo box's selection one item up or down with two buttons, shows
 * the selected item's text in a text box, and enables each button only when a step that way is
 * possible. Button clicks and list selection changes are passed on to the host through events. The
 * hidden second combo box shares the selection handlers, which still read only the first list. Key
 * presses in the list are swallowed, so the selection changes only through the buttons or the
 * drop-down.
 */
using System;
using System.Windows.Forms;

namespace AlvaLor
{
    public partial class EVMENIADiscreteIncrementTextBox : UserControl
    {
        public event ListTUp_OnClick ControlClickUpDiscreteIncrement;
        public event ListTDown_OnClick ControlClickDownDiscreteIncrement;
        public event ListT_OnSelectedIndexChanged ControlListSelectedIndexChanged;
        public event ListT_OnSelectionChangeCommitted ControlListSelectionChangeCommitted;
        public EVMENIADiscreteIncrementTextBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The step happens only when a subscriber is attached; with none, the click does nothing.
        /// Setting SelectedIndex raises SelectedIndexChanged, so the text and buttons update before
        /// the event fires. Example: three items at index 1 become index 2, and Up is disabled.
        /// </summary>
        private void ListUp_Click(object sender, EventArgs e)
        {
            if (ControlClickUpDiscreteIncrement != null)
            {
                if ((List.Items.Count > 0) && (List.SelectedIndex + 1 < List.Items.Count))
                {
                    List.SelectedIndex = List.SelectedIndex + 1;
                    ListDown.Enabled = true;

                    if (List.SelectedIndex == List.Items.Count - 1)
                    {
                        ListUp.Enabled = false;

                    }
                }
                ControlClickUpDiscreteIncrement(sender, e, List);
            }
        }

        private void ListDown_Click(object sender, EventArgs e)
        {
            if (ControlClickDownDiscreteIncrement != null)
            {
                // With no selection, the index is -1 and -1 - 1 is negative, so nothing moves.
                if ((List.Items.Count > 0) && (List.SelectedIndex - 1 >= 0))
                {
                    List.SelectedIndex = List.SelectedIndex - 1;
                    ListUp.Enabled = true;
                    if (List.SelectedIndex == 0)
                    {
                        ListDown.Enabled = false;
                    }
                }
                ControlClickDownDiscreteIncrement(sender, e, List);
            }
        }

        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            {
                if (List.SelectedItem != null)
                {
                    ItemText.Text = List.SelectedItem.ToString();
                }

                if (List.SelectedIndex > 0)
                {

                    ListDown.Enabled = true;
                    ListUp.Enabled = true;
                }

                // With a single item, index 0 matches both this check and the next one; the
                // index-0 branch runs last, so Down ends disabled and Up enabled.
                if (List.SelectedIndex == List.Items.Count - 1)
                {
                    ListDown.Enabled = true;
                    ListUp.Enabled = false;

                }


                if (List.SelectedIndex == 0)
                {
                    ListDown.Enabled = false;
                    ListUp.Enabled = true;
                }

                if (ControlListSelectedIndexChanged != null)
                {
                    ControlListSelectedIndexChanged(sender, e);
                }
            }
        }

        private void List_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (ControlListSelectionChangeCommitted != null)
            {
                ItemText.Text = List.SelectedItem.ToString();
                ControlListSelectionChangeCommitted(sender, e);
            }
        }
        
        private void List_KeyPress(object sender, KeyPressEventArgs e)
        {
           // Marking every key as handled keeps typed characters from changing the list.
           e.Handled = true;
        }
        

    }
}
