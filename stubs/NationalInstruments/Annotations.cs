// NI Measurement Studio stand-in: XYPointAnnotation, a shape with a caption marking a point of a graph.
using System.Drawing;

namespace NationalInstruments.UI
{
    public enum ShapeStyle
    {
        Oval,
        Diamond
    }

    public enum FillStyle
    {
        None,
        Solid
    }

    public enum BoundsAlignment
    {
        /// <summary>The caption is placed by its offsets alone, from the marked point.</summary>
        None
    }

    public class AnnotationCaptionAlignment
    {
        public AnnotationCaptionAlignment(BoundsAlignment alignment, float xOffset, float yOffset)
        {
            Alignment = alignment;
            XOffset = xOffset;
            YOffset = yOffset;
        }

        internal BoundsAlignment Alignment { get; }
        internal float XOffset { get; }
        internal float YOffset { get; }
    }

    public class XYPointAnnotation
    {
        public XAxis XAxis { get; set; }
        public YAxis YAxis { get; set; }
        public double XPosition { get; set; }
        public double YPosition { get; set; }
        public bool ArrowVisible { get; set; } = true;
        public ShapeStyle ShapeStyle { get; set; }
        public Size ShapeSize { get; set; } = new Size(6, 6);
        public FillStyle ShapeFillStyle { get; set; }
        public Color ShapeFillColor { get; set; } = Color.White;
        public Color ShapeLineColor { get; set; } = Color.White;
        public string Caption { get; set; } = "";
        public Color CaptionForeColor { get; set; } = Color.White;
        public AnnotationCaptionAlignment CaptionAlignment { get; set; } = new AnnotationCaptionAlignment(BoundsAlignment.None, 0, 0);

        /// <summary>The shape centred on p, the caption beside it (an arrow is not drawn).</summary>
        internal void Draw(Graphics g, PointF p, Font font)
        {
            RectangleF r = new RectangleF(p.X - ShapeSize.Width / 2f, p.Y - ShapeSize.Height / 2f, ShapeSize.Width, ShapeSize.Height);
            PointF[] diamond = { new PointF(p.X, r.Top), new PointF(r.Right, p.Y), new PointF(p.X, r.Bottom), new PointF(r.Left, p.Y) };
            using (Brush fill = new SolidBrush(ShapeFillColor))
            using (Pen line = new Pen(ShapeLineColor))
            {
                if (ShapeStyle == ShapeStyle.Diamond)
                {
                    if (ShapeFillStyle == FillStyle.Solid)
                        g.FillPolygon(fill, diamond);
                    g.DrawPolygon(line, diamond);
                }
                else
                {
                    if (ShapeFillStyle == FillStyle.Solid)
                        g.FillEllipse(fill, r);
                    g.DrawEllipse(line, r);
                }
            }
            if (!string.IsNullOrEmpty(Caption))
                using (Brush text = new SolidBrush(CaptionForeColor))
                    g.DrawString(Caption, font, text, r.Right + CaptionAlignment.XOffset, r.Top + CaptionAlignment.YOffset - font.Height);
        }
    }
}
