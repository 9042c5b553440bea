// NI Measurement Studio stand-in: ScatterGraph, a graph with axes, plots and point annotations that it draws.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI
{
    [Flags]
    public enum GraphInteractionModes
    {
        None = 0
    }

    public enum ScaleInteractionMode
    {
        None
    }

    public enum AxisMode
    {
        Fixed
    }

    public enum LineStyle
    {
        None
    }

    public enum PointStyle
    {
        EmptyDiamond
    }

    public abstract class Axis
    {
        public Range Range { get; set; } = new Range(0, 10);
        public AxisMode Mode { get; set; }
        public bool AutoSpacing { get; set; } = true;
        public ScaleInteractionMode InteractionMode { get; set; }
        public ScaleMajorDivisions MajorDivisions { get; } = new ScaleMajorDivisions();

        /// <summary>Where value falls along length pixels, the range's minimum at 0.</summary>
        internal float ToPixels(double value, int length)
        {
            return (float)((value - Range.Minimum) / (Range.Maximum - Range.Minimum) * length);
        }
    }

    public class XAxis : Axis
    {
    }

    public class YAxis : Axis
    {
    }

    public class ScatterPlot
    {
        public XAxis XAxis { get; set; }
        public YAxis YAxis { get; set; }
        public LineStyle LineStyle { get; set; }
        public PointStyle PointStyle { get; set; }
        public Color PointColor { get; set; } = Color.White;
    }

    /// <summary>The items of a graph; any change redraws the graph.</summary>
    public class GraphItemCollection<T> : Collection<T>
    {
        private readonly Control _owner;

        internal GraphItemCollection(Control owner)
        {
            _owner = owner;
        }

        public new int Add(T item)
        {
            base.Add(item);
            return Count - 1;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                base.Add(item);
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); _owner.Invalidate(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); _owner.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); _owner.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); _owner.Invalidate(); }
    }
}

namespace NationalInstruments.UI.WindowsForms
{
    public class ScatterGraph : Control, ISupportInitialize
    {
        public ScatterGraph()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.Black;
            ForeColor = Color.White;
            Plots = new GraphItemCollection<ScatterPlot>(this);
            XAxes = new GraphItemCollection<XAxis>(this);
            YAxes = new GraphItemCollection<YAxis>(this);
            Annotations = new GraphItemCollection<XYPointAnnotation>(this);
        }

        public GraphItemCollection<ScatterPlot> Plots { get; }
        public GraphItemCollection<XAxis> XAxes { get; }
        public GraphItemCollection<YAxis> YAxes { get; }
        public GraphItemCollection<XYPointAnnotation> Annotations { get; }
        public GraphInteractionModes InteractionMode { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Grid lines of each axis at its major interval, then the annotations.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Only the grid lines and the annotations are drawn here. The plots in Plots and the
            // axes' scales and labels are never drawn, unlike Measurement Studio's ScatterGraph,
            // which draws all of them.
            base.OnPaint(e);
            Graphics g = e.Graphics;
            foreach (XAxis x in XAxes)
                DrawGrid(g, x, true);
            foreach (YAxis y in YAxes)
                DrawGrid(g, y, false);
            foreach (XYPointAnnotation a in Annotations)
            {
                if (a.XAxis == null || a.YAxis == null)
                    continue;
                PointF p = new PointF(a.XAxis.ToPixels(a.XPosition, Width - 1), Height - 1 - a.YAxis.ToPixels(a.YPosition, Height - 1));
                a.Draw(g, p, Font);
            }
        }

        private void DrawGrid(Graphics g, Axis axis, bool vertical)
        {
            ScaleMajorDivisions d = axis.MajorDivisions;
            if (!d.GridVisible || d.Interval <= 0)
                return;
            using (Pen pen = new Pen(d.GridColor, d.LineWidth))
            {
                // Grid lines are spaced by MajorDivisions.Interval even when the axis's
                // AutoSpacing is true. Measurement Studio instead picks the spacing itself in that
                // case.
                for (double v = Math.Ceiling(axis.Range.Minimum / d.Interval) * d.Interval; v <= axis.Range.Maximum; v += d.Interval)
                {
                    if (vertical)
                    {
                        float px = axis.ToPixels(v, Width - 1);
                        g.DrawLine(pen, px, 0, px, Height);
                    }
                    else
                    {
                        float py = Height - 1 - axis.ToPixels(v, Height - 1);
                        g.DrawLine(pen, 0, py, Width, py);
                    }
                }
            }
        }
    }
}
