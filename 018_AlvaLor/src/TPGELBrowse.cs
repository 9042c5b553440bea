/*
 * A WinForms user control with a caption, a Browse button and a multiline text box that the user
 * cannot edit, which exposes the button click and the text change as custom events. Clicking
 * Browse hands the text box itself to subscribers, and any text they set there is forwarded
 * through the second event. Both events use compare-and-swap add and remove loops, and a click or
 * text change is ignored while its event has no subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaLor
{
    public class TPGELBrowse : UserControl
    {
        public Button cmdBrowse;
        public TextBox ItemText;
        public Label ControlName;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// These are the backing delegate lists for the two events; each stays null until a handler
        /// is added.
        /// </summary>
        private cmdLBrowse_OnClick browseClickHandlers;
        private LItemText_OnTextChanged itemTextChangedHandlers;

        // Inserted code for create control events
        public event cmdLBrowse_OnClick EventLBrowseOnClick
        {
            // Combines into a new delegate and stores it only if the field still holds the
            // snapshot; if another thread changed the field first, the loop retries with that
            // newer value.
            add
            {
                cmdLBrowse_OnClick cmdLBrowse_OnClick;
                var eventLBrowseOnClick = browseClickHandlers;
                do
                {
                    cmdLBrowse_OnClick = eventLBrowseOnClick;
                    var cmdLBrowse_OnClick2 = (cmdLBrowse_OnClick)Delegate.Combine(cmdLBrowse_OnClick, value);
                    eventLBrowseOnClick = System.Threading.Interlocked
                        .CompareExchange(ref browseClickHandlers, cmdLBrowse_OnClick2, cmdLBrowse_OnClick);
                } while (eventLBrowseOnClick != cmdLBrowse_OnClick);
            }
            // The same loop with Delegate.Remove; removing a handler that is absent changes
            // nothing, and removing the only handler leaves null.
            remove
            {
                cmdLBrowse_OnClick cmdLBrowse_OnClick;
                var eventLBrowseOnClick = browseClickHandlers;
                do
                {
                    cmdLBrowse_OnClick = eventLBrowseOnClick;
                    var cmdLBrowse_OnClick2 = (cmdLBrowse_OnClick)Delegate.Remove(cmdLBrowse_OnClick, value);
                    eventLBrowseOnClick = System.Threading.Interlocked
                        .CompareExchange(ref browseClickHandlers, cmdLBrowse_OnClick2, cmdLBrowse_OnClick);
                } while (eventLBrowseOnClick != cmdLBrowse_OnClick);
            }
        }

        /// <summary>
        ///     This occurs when the text is changed.
        /// </summary>
        public event LItemText_OnTextChanged EventLItemTextOnTextChanged
        {
            // Same compare-and-swap add as the Browse event, applied to the text-change list.
            add
            {
                LItemText_OnTextChanged lItemText_OnTextChanged;
                var eventLItemTextOnTextChanged = itemTextChangedHandlers;
                do
                {
                    lItemText_OnTextChanged = eventLItemTextOnTextChanged;
                    var lItemText_OnTextChanged2 =
                        (LItemText_OnTextChanged)Delegate.Combine(lItemText_OnTextChanged, value);
                    eventLItemTextOnTextChanged = System.Threading.Interlocked.CompareExchange(ref itemTextChangedHandlers,
                        lItemText_OnTextChanged2, lItemText_OnTextChanged);
                } while (eventLItemTextOnTextChanged != lItemText_OnTextChanged);
            }
            // Same compare-and-swap remove as the Browse event.
            remove
            {
                LItemText_OnTextChanged lItemText_OnTextChanged;
                var eventLItemTextOnTextChanged = itemTextChangedHandlers;
                do
                {
                    lItemText_OnTextChanged = eventLItemTextOnTextChanged;
                    var lItemText_OnTextChanged2 =
                        (LItemText_OnTextChanged)Delegate.Remove(lItemText_OnTextChanged, value);
                    eventLItemTextOnTextChanged = System.Threading.Interlocked.CompareExchange(ref itemTextChangedHandlers,
                        lItemText_OnTextChanged2, lItemText_OnTextChanged);
                } while (eventLItemTextOnTextChanged != lItemText_OnTextChanged);
            }
        }

        public TPGELBrowse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text box is passed as the second argument, ahead of the event args, so a handler can
        /// write its result there directly.
        /// </summary>
        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            if (browseClickHandlers != null)
                browseClickHandlers(sender, ItemText, e);
        }

        /// <summary>
        /// ItemText is read-only to the user, so this fires only when code assigns its text.
        /// </summary>
        private void ItemText_TextChanged(object sender, EventArgs e)
        {
            if (itemTextChangedHandlers != null)
                itemTextChangedHandlers(sender, e);
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets UserControl dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box shares the control's WhiteSmoke background; with TabStop off on both the
        /// box and the button, the control offers no Tab stops of its own.
        /// </summary>
        private void InitializeComponent()
        {
            ItemText = new TextBox();
            ControlName = new Label();
            cmdBrowse = new Button();
            SuspendLayout();
            //
            // ItemText
            //
            ItemText.BackColor = Color.WhiteSmoke;
            ItemText.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point,0);
            ItemText.Location = new Point(3,67);
            ItemText.Multiline = true;
            ItemText.Name = "ItemText";
            ItemText.ReadOnly = true;
            ItemText.Size = new Size(142,83);
            ItemText.TabIndex = 14;
            ItemText.TabStop = false;
            ItemText.TextChanged += ItemText_TextChanged;
            //
            // ControlName
            //
            ControlName.AutoSize = true;
            ControlName.Font = new Font("Tahoma", 9.0f, FontStyle.Regular, GraphicsUnit.Point,0);
            ControlName.Location = new Point(9, 5);
            ControlName.Name = "ControlName";
            ControlName.Size = new Size(81,14);
            ControlName.TabIndex = 16;
            ControlName.Text = "Control Name";
            //
            // cmdBrowse
            //
            cmdBrowse.Location = new Point(10,31);
            cmdBrowse.Name = "cmdBrowse";
            cmdBrowse.Size = new Size(131, 33);
            cmdBrowse.TabIndex = 15;
            cmdBrowse.TabStop = false;
            cmdBrowse.Text = "Browse";
            cmdBrowse.UseVisualStyleBackColor = true;
            cmdBrowse.Click += cmdBrowse_Click;
            //
            // TPGELBrowse
            //
            AutoScaleDimensions = new SizeF(7f, 14f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(ItemText);
            Controls.Add(ControlName);
            Controls.Add(cmdBrowse);
            Font = new Font("Tahoma", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "TPGELBrowse";
            Size = new Size(150,155);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
