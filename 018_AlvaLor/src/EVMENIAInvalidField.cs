/*
 * A bordered user control pairs a read-only caption, an "Invalid | No Data" check box, a numeric
 * edit with a unit box, and Up/Down step buttons. Each child event is forwarded to a private
 * delegate exposed through a custom event. The step and value-change handlers also set the
 * buttons' Enabled state from the numeric range before forwarding. Every handler does its work
 * only when its delegate has a subscriber, so with no subscribers the buttons neither step the
 * value nor change state.
 */
using System;
using System.Windows.Forms;

namespace AlvaLor
{
    public partial class EVMENIAInvalidField : UserControl
    {
        #region Public Events
        /// <summary>
        /// Backing delegate for ControlClickUpIncrement; Up_Click checks it for null and invokes it
        /// with the numeric edit after stepping.
        /// </summary>
        UpIField_OnClick upClickHandler;
        public event UpIField_OnClick ControlClickUpIncrement
        {
            add
            {
                upClickHandler += value;
            }
            remove
            {
                upClickHandler -= value;
            }
        }

        DownIField_OnClick downClickHandler;
        public event DownIField_OnClick ControlClickDownIncrement
        {
            add
            {
                downClickHandler += value;
            }
            remove
            {
                downClickHandler -= value;
            }
        }

        numIField_OnAfterChangeValue afterChangeValueHandler;
        public event numIField_OnAfterChangeValue ControlNumEditAfterChangeValue
        {
            add
            {
                afterChangeValueHandler += value;
            }
            remove
            {
                afterChangeValueHandler -= value;
            }
        }

        numIField_OnKeyPress keyPressHandler;
        public event numIField_OnKeyPress ControlNumKeyPress
        {
            add
            {
                keyPressHandler += value;
            }
            remove
            {
                keyPressHandler -= value;
            }
        }

        Check_OnCheckedChanged checkChangedHandler;
        public event Check_OnCheckedChanged InvalidCheckChanged
        {
            add
            {
                checkChangedHandler += value;
            }
            remove
            {
                checkChangedHandler -= value;
            }
        }

        public EVMENIAInvalidField()
        {
            InitializeComponent();
        }
        #endregion        
        #region Methods
        #region num
        /// <summary>
        /// The three range checks run in order and the last one wins, so a value strictly inside
        /// the range always ends with both buttons enabled.
        /// </summary>
        private void num_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {

            if (afterChangeValueHandler != null)
            {
                // With a one-point range such as 5..5, both of the first two checks match and both
                // buttons end disabled.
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

                // Only a value strictly inside the range re-enables both buttons. At a limit
                // that side's button is disabled and the other is enabled, so with range
                // 0..10 a value of 10 disables Up and enables Down.
                if (num.Value > num.Range.Minimum && num.Value < num.Range.Maximum)
                {
                    Up.Enabled = true;
                    Down.Enabled = true;
                }

                afterChangeValueHandler(sender, e);
            }
        }
        #endregion

        #region Up
        private void Up_Click(object sender, EventArgs e)
        {
            if (upClickHandler != null)
            {
                // Steps by the coercion interval. With value 9, interval 1 and range 0..10, the
                // value becomes 10, which equals Maximum and disables Up; Down is re-enabled
                // because a step up leaves room below.
                num.Value = num.Value + num.CoercionInterval;
                Down.Enabled = true;

                if (num.Value == num.Range.Maximum)
                {
                    Up.Enabled = false;
                }

                // The subscriber receives the numeric edit itself, so it can read the stepped
                // value.
                upClickHandler(sender, e, num);
            }
        }
        #endregion

        #region Down
        private void Down_Click(object sender, EventArgs e)
        {
            if (downClickHandler != null)
            {
                // Mirror of Up_Click: with value 1, interval 1 and range 0..10, the value becomes
                // 0, Down is disabled and Up stays enabled.
                num.Value = num.Value - num.CoercionInterval;
                Up.Enabled = true;

                if (num.Value == num.Range.Minimum)
                {
                    Down.Enabled = false;
                }

                downClickHandler(sender, e, num);
            }
        }
        #endregion
        #region num_KeyPress

        /// <summary>
        /// Pure pass-through with no key filtering; setting e.Handled or similar is left to the
        /// subscriber.
        /// </summary>
        private void num_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (keyPressHandler != null)
            {
                keyPressHandler(sender, e);
            }
        }
        #endregion

        #region Check
        /// <summary>
        /// Only forwards the change; the check box state is not applied to the numeric edit or the
        /// buttons here.
        /// </summary>
        private void Check_CheckedChanged(object sender, EventArgs e)
        {
            if (checkChangedHandler != null)
                checkChangedHandler(sender, e);
        }
        #endregion
        #endregion
    }
    #region Delegates
    /// <summary>
    /// The step-button delegates pass the NumericEdit as a third argument beyond the usual sender
    /// and event args.
    /// </summary>
    public delegate void UpIField_OnClick(object sender, EventArgs e, NationalInstruments.UI.WindowsForms.NumericEdit control);
    public delegate void DownIField_OnClick(object sender, EventArgs e, NationalInstruments.UI.WindowsForms.NumericEdit control);
    public delegate void numIField_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numIField_OnKeyPress(object sender, KeyPressEventArgs e);
    #endregion
}
