// NI Measurement Studio stand-in: Slide, a pointer the user drags along a straight scale.
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI
{
    public enum SlideStyle
    {
        SunkenWithGrip
    }

    /// <summary>The ticks are drawn on the right of (or below) the track.</summary>
    public enum NumericScalePosition
    {
        Right
    }

    public enum LinearNumericPointerInteractionModes
    {
        Default,
        Indicator
    }
}

namespace NationalInstruments.UI.WindowsForms
{
    /// <summary>Horizontal when wider than tall (minimum on the left), else vertical (minimum at the bottom).</summary>
    public class Slide : NumericPointer
    {
        public SlideStyle SlideStyle { get; set; }
        public NumericScalePosition ScalePosition { get; set; }
        public LinearNumericPointerInteractionModes InteractionMode { get; set; }

        protected override bool IsIndicator
        {
            get { return InteractionMode == LinearNumericPointerInteractionModes.Indicator; }
        }

        private bool Horizontal
        {
            get { return Width >= Height; }
        }

        protected override double FractionAt(Point p)
        {
            double f = Horizontal ? (double)p.X / (Width - 1) : 1 - (double)p.Y / (Height - 1);
            return f < 0 ? 0 : f > 1 ? 1 : f;
        }

        /// <summary>The size it has when its creator sets none (the designers set theirs).</summary>
        protected override Size DefaultSize
        {
            get { return new Size(120, 40); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            float f = (float)Fraction(Value);
            Rectangle track = Horizontal ? new Rectangle(0, Height / 2 - 3, Width - 1, 6) : new Rectangle(Width / 2 - 3, 0, 6, Height - 1);
            ControlPaint.DrawBorder3D(g, track, Border3DStyle.Sunken);
            RectangleF grip = Horizontal ? new RectangleF(f * (Width - 9), Height / 2 - 8, 8, 16) : new RectangleF(Width / 2 - 8, (1 - f) * (Height - 9), 16, 8);
            using (Brush b = new SolidBrush(PointerColor))
                g.FillRectangle(b, grip);
            foreach (double v in Divisions())
            {
                float t = (float)Fraction(v);
                if (Horizontal)
                    g.DrawLine(Pens.Black, t * (Width - 1), Height / 2 + 10, t * (Width - 1), Height / 2 + 14);
                else
                    g.DrawLine(Pens.Black, Width / 2 + 10, (1 - t) * (Height - 1), Width / 2 + 14, (1 - t) * (Height - 1));
            }
        }
    }
}
