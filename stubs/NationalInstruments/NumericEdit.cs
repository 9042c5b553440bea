// NI Measurement Studio stand-in: NumericEdit, a text box that holds a number, coerces and formats it.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NationalInstruments.UI
{
    [Flags]
    public enum NumericEditInteractionModes
    {
        None = 0,
        Indicator = None,
        Text = 1,
        ArrowKeys = 2,
        Buttons = 4,
        HotKeySupport = 8,
        Default = Text | ArrowKeys | Buttons | HotKeySupport
    }

    /// <summary>Typed text is taken on Enter and when the control loses focus.</summary>
    public enum NumericEditValidationMode
    {
        ValidateOnLostFocus
    }
}

namespace NationalInstruments.UI.WindowsForms
{
    public class NumericEdit : TextBox, ISupportInitialize
    {
        private double _value;
        private Range _range = Range.Unbounded;
        private NumericFormatMode _formatMode = NumericFormatMode.CreateSimpleDoubleMode(2);
        private NumericCoercionMode _coercionMode;
        private double _coercionInterval = 1;
        private double _coercionIntervalBase;
        private NumericEditInteractionModes _interactionMode = NumericEditInteractionModes.Default;
        private bool _initializing;

        public NumericEdit()
        {
            ShowValue();
        }

        public event AfterChangeNumericValueEventHandler AfterChangeValue;
        public event EventHandler RangeChanged;
        public event EventHandler CoercionIntervalChanged;

        public double Value
        {
            get { return _value; }
            set { SetValue(value, UI.Action.Default); }
        }

        public Range Range
        {
            get { return _range; }
            set
            {
                _range = value;
                RangeChanged?.Invoke(this, EventArgs.Empty);
                Recoerce();
            }
        }

        /// <summary>
        /// OutOfRangeMode is stored only. SetValue never passes it to NumericCoercion.Coerce, so it
        /// has no effect here, whereas Measurement Studio acts on it for values outside Range.
        /// </summary>
        public NumericOutOfRangeMode OutOfRangeMode { get; set; }

        public NumericCoercionMode CoercionMode
        {
            get { return _coercionMode; }
            set { _coercionMode = value; Recoerce(); }
        }

        public double CoercionInterval
        {
            get { return _coercionInterval; }
            set
            {
                _coercionInterval = value;
                CoercionIntervalChanged?.Invoke(this, EventArgs.Empty);
                Recoerce();
            }
        }

        public double CoercionIntervalBase
        {
            get { return _coercionIntervalBase; }
            set { _coercionIntervalBase = value; Recoerce(); }
        }

        public NumericFormatMode FormatMode
        {
            get { return _formatMode; }
            set { _formatMode = value; ShowValue(); }
        }

        public NumericEditInteractionModes InteractionMode
        {
            get { return _interactionMode; }
            set
            {
                _interactionMode = value;
                // Only the Text flag changes behaviour here, by setting ReadOnly, and ArrowKeys is
                // read in OnKeyDown. Buttons and HotKeySupport have no effect, since this text box
                // shows no up/down buttons, unlike Measurement Studio's NumericEdit.
                ReadOnly = (value & NumericEditInteractionModes.Text) == 0;
            }
        }

        public NumericEditValidationMode ValidationMode { get; set; }

        /// <summary>The value as the format mode shows it.</summary>
        public string FormattedValue
        {
            get { return _formatMode.Format(_value); }
        }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            Recoerce();
        }

        private void Recoerce()
        {
            if (!_initializing)
                SetValue(_value, UI.Action.Default);
        }

        private void SetValue(double value, Action action)
        {
            double old = _value;
            _value = _initializing ? value : NumericCoercion.Coerce(value, _range, _coercionMode, _coercionInterval, _coercionIntervalBase, new double[0]);
            ShowValue();
            if (old != _value && !_initializing)
                AfterChangeValue?.Invoke(this, new AfterChangeNumericValueEventArgs(old, _value, action));
        }

        private void ShowValue()
        {
            base.Text = _formatMode.Format(_value);
        }

        /// <summary>Takes the typed text as the new value, or puts the current value back.</summary>
        private void Commit()
        {
            double typed;
            if (_formatMode.TryParse(base.Text, out typed))
                SetValue(typed, UI.Action.Commit);
            else
                ShowValue();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            bool arrows = (_interactionMode & NumericEditInteractionModes.ArrowKeys) != 0;
            double step = _coercionMode == NumericCoercionMode.ToInterval && _coercionInterval > 0 ? _coercionInterval : 1;
            if (arrows && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                SetValue(_value + (e.KeyCode == Keys.Up ? step : -step), UI.Action.Commit);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter && !ReadOnly)
                Commit();
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !ReadOnly)
            {
                string next = base.Text.Substring(0, SelectionStart) + e.KeyChar + base.Text.Substring(SelectionStart + SelectionLength);
                e.Handled = !_formatMode.IsValidChange(new NumericEditChangeArgs(next));
            }
            base.OnKeyPress(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (!ReadOnly)
                Commit();
            base.OnValidating(e);
        }
    }
}
