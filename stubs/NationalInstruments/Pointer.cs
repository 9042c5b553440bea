// NI Measurement Studio stand-in: NumericPointer, the base of Knob and Slide: a value on a scale the user drags.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI
{
    public class ScaleCustomDivisionCollection : Collection<ScaleCustomDivision>
    {
        public void AddRange(ScaleCustomDivision[] divisions)
        {
            foreach (ScaleCustomDivision d in divisions)
                Add(d);
        }
    }
}

namespace NationalInstruments.UI.WindowsForms
{
    public abstract class NumericPointer : Control, ISupportInitialize
    {
        private double _value;
        private Range _range = new Range(0, 10);
        private NumericCoercionMode _coercionMode;
        private double _coercionInterval = 1;
        private bool _initializing;
        private readonly ToolTip _toolTip = new ToolTip();

        protected NumericPointer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public event AfterChangeNumericValueEventHandler AfterChangeValue;

        public double Value
        {
            get { return _value; }
            set { SetValue(value, UI.Action.Default); }
        }

        public Range Range
        {
            get { return _range; }
            set { _range = value; Recoerce(); }
        }

        /// <summary>
        /// OutOfRangeMode is stored only. SetValue never passes it to the coercion, whereas
        /// Measurement Studio acts on it for values outside Range.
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
            set { _coercionInterval = value; Recoerce(); }
        }

        public ScaleMajorDivisions MajorDivisions { get; } = new ScaleMajorDivisions();
        public ScaleCustomDivisionCollection CustomDivisions { get; } = new ScaleCustomDivisionCollection();
        public bool AutoDivisionSpacing { get; set; } = true;
        public NumericFormatMode EditRangeNumericFormatMode { get; set; } = NumericFormatMode.CreateGenericMode("G");
        public FormatString ToolTipFormat { get; set; } = new FormatString(FormatStringMode.Numeric, "G");
        public Color PointerColor { get; set; } = Color.Black;

        /// <summary>The values ToDivisions coerces to: the custom divisions, else the major ones.</summary>
        protected double[] Divisions()
        {
            List<double> list = new List<double>();
            foreach (ScaleCustomDivision d in CustomDivisions)
                list.Add(d.Value);
            // Major divisions step by MajorDivisions.Interval from the minimum even when
            // AutoDivisionSpacing is true. Measurement Studio instead picks the spacing itself in
            // that case.
            if (list.Count == 0 && MajorDivisions.Interval > 0)
                for (double v = _range.Minimum; v <= _range.Maximum; v += MajorDivisions.Interval)
                    list.Add(v);
            return list.ToArray();
        }

        /// <summary>Where the value lies on the scale, 0 at the minimum to 1 at the maximum.</summary>
        protected double Fraction(double value)
        {
            double span = _range.Maximum - _range.Minimum;
            return span > 0 ? (value - _range.Minimum) / span : 0;
        }

        protected abstract bool IsIndicator { get; }

        /// <summary>The scale fraction (0..1) under a point of the control.</summary>
        protected abstract double FractionAt(Point p);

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
            _value = _initializing ? value : NumericCoercion.Coerce(value, _range, _coercionMode, _coercionInterval, _range.Minimum, Divisions());
            Invalidate();
            if (old != _value && !_initializing)
                AfterChangeValue?.Invoke(this, new AfterChangeNumericValueEventArgs(old, _value, action));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            OnMouseMove(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (Enabled && !IsIndicator && e.Button == MouseButtons.Left)
                SetValue(_range.Minimum + FractionAt(e.Location) * (_range.Maximum - _range.Minimum), UI.Action.Mouse);
            string tip = ToolTipFormat.FormatDouble(_value);
            if (_toolTip.GetToolTip(this) != tip)
                _toolTip.SetToolTip(this, tip);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
