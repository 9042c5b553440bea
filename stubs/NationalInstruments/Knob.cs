// NI Measurement Studio stand-in: Knob, a dial whose pointer the user turns over a 270 degree scale.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NationalInstruments.UI
{
    public enum KnobStyle
    {
        FlatWithThinNeedle
    }

    public enum RadialNumericPointerInteractionModes
    {
        Default,
        Indicator
    }
}

namespace NationalInstruments.UI.WindowsForms
{
    public class Knob : NumericPointer
    {
        private const double StartDegrees = 225, SweepDegrees = 270;

        /// <summary>
        /// KnobStyle and the caption properties below are stored but never used when drawing. The
        /// dial is always a flat disc with a thin pointer, whereas Measurement Studio draws the
        /// chosen style and caption.
        /// </summary>
        public KnobStyle KnobStyle { get; set; }
        public RadialNumericPointerInteractionModes InteractionMode { get; set; }
        public Color DialColor { get; set; } = Color.Silver;
        public bool CaptionVisible { get; set; } = true;
        public Color CaptionBackColor { get; set; }
        public Color CaptionForeColor { get; set; }
        public Font CaptionFont { get; set; }

        protected override bool IsIndicator
        {
            get { return InteractionMode == RadialNumericPointerInteractionModes.Indicator; }
        }

        private PointF Centre
        {
            get { return new PointF(Width / 2f, Height / 2f); }
        }

        private float Radius
        {
            get { return Math.Min(Width, Height) / 2f - 2; }
        }

        /// <summary>The point at fraction f of the scale, r pixels from the centre.</summary>
        private PointF At(double f, float r)
        {
            double a = (StartDegrees - f * SweepDegrees) * Math.PI / 180;
            return new PointF(Centre.X + r * (float)Math.Cos(a), Centre.Y - r * (float)Math.Sin(a));
        }

        protected override double FractionAt(Point p)
        {
            double a = Math.Atan2(Centre.Y - p.Y, p.X - Centre.X) * 180 / Math.PI;
            double f = (StartDegrees - a) / SweepDegrees;
            while (f < -0.5) f += 360 / SweepDegrees;
            while (f > 1.5) f -= 360 / SweepDegrees;
            return Math.Max(0, Math.Min(1, f));
        }

        /// <summary>The size it has when its creator sets none (the designers set theirs).</summary>
        protected override Size DefaultSize
        {
            get { return new Size(64, 64); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float r = Radius * 0.6f;
            using (Brush dial = new SolidBrush(DialColor))
                g.FillEllipse(dial, Centre.X - r, Centre.Y - r, 2 * r, 2 * r);
            foreach (double v in Divisions())
                using (Brush text = new SolidBrush(ForeColor))
                {
                    ScaleCustomDivision named = null;
                    foreach (ScaleCustomDivision d in CustomDivisions)
                        if (d.Value == v) named = d;
                    PointF p = At(Fraction(v), Radius * 0.8f);
                    g.FillEllipse(text, p.X - 1, p.Y - 1, 3, 3);
                    if (named != null && named.Text.Length > 0)
                        g.DrawString(named.Text, named.LabelFont ?? Font, text, p);
                }
            using (Pen pointer = new Pen(PointerColor, 2))
                g.DrawLine(pointer, Centre, At(Fraction(Value), r));
        }
    }
}
