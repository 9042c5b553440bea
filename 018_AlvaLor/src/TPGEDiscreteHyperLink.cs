using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlvaLor {
    // TPGEDiscreteHyperLink
    // This component is a combo box of discrete strings.  The string items in the combo
    // box are displayed to the user with an increment up and down button.  Typed keys are
    // ignored by the combo box.  The component fires up or down increment events when
    // any of the increment buttons is clicked.
    //
    // The user interface will set the enable component to false which will 'gray out' the
    // control fields.

    //===================================================================================
    //*        Direction Up Button Event
    //===================================================================================
    //* Event Delegate Definition
    public delegate void HListUp_OnClick(object sender, EventArgs e, System.Windows.Forms.ComboBox list);

    //===================================================================================
    //*        Direction Down Button Event
    //===================================================================================
    //* Event Delegate Definition
    public delegate void HListDown_OnClick(object sender, EventArgs e, System.Windows.Forms.ComboBox list);

    public delegate void HList_OnSelectionChangeCommitted(object sender, EventArgs e);



    public partial class TPGEDiscreteHyperLink : UserControl {
        public TPGEDiscreteHyperLink() {
            InitializeComponent();
        }

        //************************************************************
        //*    FUNCTION DEFINITION: EVENTS FIRED
        //************************************************************

        //**********************************
        //* Event Code for Up Button Click *
        //**********************************

        //* Event Code Statement
        public event HListUp_OnClick ControlHClickUpDiscreteIncrement;

        //**********************************
        //* Event Code for Down Button Click *
        //**********************************

        //* Event Code Statement
        public event HListDown_OnClick ControlHClickDownDiscreteIncrement;

        //**********************************
        //* Event Code List Set Selection Change commited *
        //**********************************
        public event HList_OnSelectionChangeCommitted ControlHListSelectionChangeCommitted;

        //**********************************
        //* Event Code List Set Index Change *
        //**********************************
        public event HList_OnSelectedIndexChanged ControlHListSelectedIndexChanged;

        //**********************************
        //* Event Code Link Go Clicked *
        //**********************************
        public event LinkGo_OnClick ControlHLinkGoOnClick;

        //************************************************************
        //*    FUNCTION DEFINITION: List_SelectedIndexChanged
        //************************************************************

        private void List_SelectedIndexChanged(object sender, EventArgs e) {
            // Button states are updated only while a host handles this event; without a subscriber
            // the index still changes but the buttons keep their state.
            if (ControlHListSelectedIndexChanged != null) {
                // Any index past the first enables both buttons; the end checks below then
                // override this.
                if (this.List.SelectedIndex > 0) {
                    this.ListDown.Enabled = true;
                    this.ListUp.Enabled = true;
                }
                // Index -1 with an empty list also matches here, since Count - 1 is then -1.
                if (List.SelectedIndex == List.Items.Count - 1) {
                    this.ListDown.Enabled = true;
                    this.ListUp.Enabled = false;
                }
                // This check runs last, so with one item (index 0 is also the last) Up ends
                // enabled and Down disabled.
                if (List.SelectedIndex == 0) {
                    this.ListUp.Enabled = true;
                    this.ListDown.Enabled = false;
                }
// Already checked for Null before invokation
// ReSharper disable once PossibleNullReferenceException
                ControlHListSelectedIndexChanged(sender, e);
            } 
        }

        //************************************************************
        //*    FUNCTION DEFINITION: List_SelectionChangeCommitted
        //************************************************************
        private void List_SelectionChangeCommitted(object sender, EventArgs e) {
            // Raised only for user picks in the drop-down, not for the index changes made by the
            // step buttons.
            if (ControlHListSelectionChangeCommitted != null) {
                ControlHListSelectionChangeCommitted(sender, e);
            }
        }

        //************************************************************
        //*    FUNCTION DEFINITION: HListUpIncrement_OnClick
        //************************************************************
        private void ListUp_Click(object sender, EventArgs e) {
            // Up moves to the next higher index, and only when a host handles this event. With no
            // selection (-1) it selects item 0.
            if (ControlHClickUpDiscreteIncrement != null) {
                // Invoke the Control Window's HListUpIncrement_OnClick call back
                if (this.List.Items.Count > 0) {
                    if (this.List.SelectedIndex + 1 < this.List.Items.Count) {
                        // Setting the index raises SelectedIndexChanged here, so that handler runs
                        // before the up-click subscriber receives the list.
                        this.List.SelectedIndex = this.List.SelectedIndex + 1;
                        this.ListDown.Enabled = true;
                        // Example: with three items, index 1 becomes 2, the last, so Up is
                        // disabled.
                        if (this.List.SelectedIndex == this.List.Items.Count - 1) {
                            this.ListUp.Enabled = false;
                        }
                    }
                }
// Already checked for Null before invokation
// ReSharper disable once PossibleNullReferenceException
                ControlHClickUpDiscreteIncrement(sender, e, List);
            } 
        }

        //************************************************************
        //*    FUNCTION DEFINITION: HListDownIncrement_OnClick
        //************************************************************
        private void ListDown_Click(object sender, EventArgs e) {
            if (ControlHClickDownDiscreteIncrement != null) {
                // Invoke the Control Window's HListDownIncrement_OnClick call back
                if (this.List.Items.Count > 0) {
                    // With no selection (-1) or at the first item the index stays put, yet
                    // subscribers are still notified.
                    if (this.List.SelectedIndex - 1 >= 0) {
                        this.List.SelectedIndex = this.List.SelectedIndex - 1;
                        this.ListUp.Enabled = true;
                        // Example: index 1 becomes 0, so Down is disabled.
                        if (this.List.SelectedIndex == 0) {
                            this.ListDown.Enabled = false;
                        }
                    }
                }
// Already checked for Null before invokation
// ReSharper disable once PossibleNullReferenceException
                ControlHClickDownDiscreteIncrement(sender, e, List);
            }
        }

        private void LinkGo_Click(object sender, EventArgs e) {
            if (ControlHLinkGoOnClick != null) {
                ControlHLinkGoOnClick(sender, e);
            } 
        }

        /// <summary>
        /// Marking every KeyPress handled drops typed characters, so the text cannot be edited from
        /// the keyboard; arrow keys do not raise KeyPress.
        /// </summary>
        private void List_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }
    }
}
