// Stand-in for the Infragistics UltraDataChart: an owner-drawn horizontal stacked-bar chart. Each item of
// the category axis' data source is one bar, stacked from the fragment series' ValueMemberPath values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Portable.Components.UI
{
    public enum HorizontalAlignment { Left, Center, Right, Stretch }
    public enum VerticalAlignment { Top, Center, Bottom, Stretch }
}

namespace Infragistics.Win.DataVisualization
{
    using HAlign = Infragistics.Portable.Components.UI.HorizontalAlignment;
    using VAlignment = Infragistics.Portable.Components.UI.VerticalAlignment;

    public enum AxisLabelsLocation { OutsideTop, OutsideBottom, OutsideLeft, OutsideRight, InsideTop, InsideBottom, InsideLeft, InsideRight }

    public struct Point { public Point(double x, double y) { X = x; Y = y; } public double X { get; set; } public double Y { get; set; } }
    public struct Rectangle
    {
        public Rectangle(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
        public double X { get; set; } public double Y { get; set; } public double Width { get; set; } public double Height { get; set; }
    }

    public abstract class Brush { }
    public class SolidColorBrush : Brush { public SolidColorBrush() { } public SolidColorBrush(Color color) { Color = color; } public Color Color { get; set; } }
    public class BrushCollection : Collection<Brush> { }

    public abstract class Axis
    {
        public Guid Id { get; set; }
        public AxisLabelsLocation LabelLocation { get; set; }
        public Padding LabelMargin { get; set; }
        public HAlign TitleHorizontalAlignment { get; set; }
    }
    public class NumericXAxis : Axis
    {
        public double Interval { get; set; }
        public double MinorInterval { get; set; }
        public double MinimumValue { get; set; } = double.NaN;
        public double MaximumValue { get; set; } = double.NaN;
        public Brush MinorStroke { get; set; }
        public VAlignment LabelVerticalAlignment { get; set; }
    }
    public class CategoryYAxis : Axis
    {
        public object DataSource { get; set; }
        public string Label { get; set; }
        public HAlign LabelHorizontalAlignment { get; set; }
    }

    public abstract class Series
    {
        public Guid Id { get; set; }
        public string Title { get; set; }
        public bool MouseOverEnabled { get; set; }
        public Brush Brush { get; set; }
        public Brush Outline { get; set; }
        public double AreaFillOpacity { get; set; }
        public double Opacity { get; set; } = 1;
        public double Thickness { get; set; }
    }
    public class CategoryHighlightLayer : Series { public Point CursorPosition { get; set; } }
    public class StackedFragmentSeries { public string ValueMemberPath { get; set; } public Brush Brush { get; set; } public string Title { get; set; } }
    public class StackedBarSeries : Series
    {
        public object DataSource { get; set; }
        public Guid XAxisId { get; set; }
        public Guid YAxisId { get; set; }
        public Collection<StackedFragmentSeries> Series { get; } = new Collection<StackedFragmentSeries>();
    }

    public class ChartMouseEventArgs : EventArgs
    {
        public ChartMouseEventArgs(object item, Series series, System.Drawing.Point position) { Item = item; Series = series; Position = position; }
        public object Item { get; }
        public Series Series { get; }
        public System.Drawing.Point Position { get; }
    }
    public delegate void MouseEventHandler(object sender, ChartMouseEventArgs e);

    /// <summary>Draws the stacked bars of its StackedBarSeries over a numeric X axis and reports the bar under the mouse.</summary>
    public class UltraDataChart : Control, ISupportInitialize
    {
        private readonly List<IBindingList> hooked = new List<IBindingList>();
        private object hoverItem;

        public UltraDataChart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Collection<Axis> Axes { get; } = new Collection<Axis>();
        public Collection<Series> Series { get; } = new Collection<Series>();
        public BrushCollection Brushes { get; } = new BrushCollection();
        public BrushCollection MarkerBrushes { get; } = new BrushCollection();
        public BrushCollection Outlines { get; } = new BrushCollection();
        /// <summary>
        /// CrosshairPoint, PreviewRect, TitleFontSize, MarkerBrushes and Outlines are only kept and
        /// never read in this stub, so setting them changes nothing on screen, unlike the chart,
        /// whose drawing follows them.
        /// </summary>
        public Point CrosshairPoint { get; set; }
        public Rectangle PreviewRect { get; set; }
        public double TitleFontSize { get; set; }

        public event MouseEventHandler SeriesMouseMove;
        public event MouseEventHandler SeriesMouseLeave;

        /// <summary>
        /// Only the first StackedBarSeries, CategoryYAxis and NumericXAxis are used in this stub,
        /// picked by type and not by XAxisId or YAxisId, and any other series, such as a
        /// CategoryHighlightLayer, is never drawn, unlike UltraDataChart, which draws every series
        /// in Series.
        /// </summary>
        private StackedBarSeries Bars => Series.OfType<StackedBarSeries>().FirstOrDefault();
        private CategoryYAxis YAxis => Axes.OfType<CategoryYAxis>().FirstOrDefault();
        private NumericXAxis XAxis => Axes.OfType<NumericXAxis>().FirstOrDefault();

        private IList Items()
        {
            var src = Bars?.DataSource ?? YAxis?.DataSource;
            if (src == null) return new object[0];
            var list = ListBindingHelper.GetList(src) as IList ?? new object[0];
            // The chart repaints when its list, or a binding source that the list hangs off (a master
            // source whose item changed), reports a change.
            var sources = new List<IBindingList>();
            if (list is IBindingList bl) sources.Add(bl);
            for (var bs = src as BindingSource; bs != null; bs = bs.DataSource as BindingSource) if (!sources.Contains(bs)) sources.Add(bs);
            foreach (var old in hooked.Except(sources)) old.ListChanged -= OnListChanged;
            foreach (var added in sources.Except(hooked)) added.ListChanged += OnListChanged;
            hooked.Clear();
            hooked.AddRange(sources);
            return list;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e) { if (IsHandleCreated) BeginInvoke(new Action(Invalidate)); }

        private static object Prop(object item, string name)
        {
            if (item == null || string.IsNullOrEmpty(name)) return null;
            return TypeDescriptor.GetProperties(item)[name]?.GetValue(item);
        }

        private RectangleF PlotArea(Graphics g, IList items)
        {
            float labelWidth = 0;
            foreach (var it in items) labelWidth = Math.Max(labelWidth, g.MeasureString(Convert.ToString(Prop(it, YAxis?.Label)), Font).Width);
            float left = labelWidth + 10, top = Font.Height + 10;
            return new RectangleF(left, top, Math.Max(10, ClientSize.Width - left - 10), Math.Max(10, ClientSize.Height - top - 6));
        }

        private void Range(IList items, out double min, out double max)
        {
            var x = XAxis;
            // Without a set MinimumValue the axis starts at 0 here, and without a set MaximumValue
            // it ends at the largest stacked total (never below the minimum), whereas the real
            // axis works out an automatic range from the data.
            min = x != null && !double.IsNaN(x.MinimumValue) ? x.MinimumValue : 0;
            max = x != null && !double.IsNaN(x.MaximumValue) ? x.MaximumValue : 0;
            if (x == null || double.IsNaN(x.MaximumValue))
                foreach (var it in items) max = Math.Max(max, Bars.Series.Sum(f => ToDouble(Prop(it, f.ValueMemberPath))));
            if (max <= min) max = min + 1;
        }

        private static double ToDouble(object v)
        {
            if (v == null || v == DBNull.Value) return 0;
            try { return Convert.ToDouble(v, System.Globalization.CultureInfo.InvariantCulture); } catch { return 0; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var items = Items();
            var plot = PlotArea(g, items);
            if (Bars == null) return;
            double min, max;
            Range(items, out min, out max);
            Func<double, float> px = v => plot.Left + (float)((v - min) / (max - min) * plot.Width);
            var x = XAxis;
            if (x != null && x.MinorInterval > 0)
                using (var pen = new Pen(x.MinorStroke is SolidColorBrush mb ? mb.Color : Color.AliceBlue))
                    for (double v = min; v <= max + 1e-9; v += x.MinorInterval) g.DrawLine(pen, px(v), plot.Top, px(v), plot.Bottom);
            double interval = x != null && x.Interval > 0 ? x.Interval : (max - min) / 4;
            // Axis labels are always drawn above the plot area in this stub, whatever
            // LabelLocation, LabelMargin or the alignment properties say, unlike the chart, which
            // places them by those properties.
            for (double v = min; v <= max + 1e-9; v += interval)
            {
                g.DrawLine(Pens.LightGray, px(v), plot.Top, px(v), plot.Bottom);
                var s = v.ToString("0.##", System.Globalization.CultureInfo.CurrentCulture);
                var sz = g.MeasureString(s, Font);
                g.DrawString(s, Font, System.Drawing.Brushes.Black, px(v) - sz.Width / 2, plot.Top - sz.Height - 3);
            }
            g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);
            if (items.Count == 0) return;
            float band = plot.Height / items.Count;
            for (int i = 0; i < items.Count; i++)
            {
                var it = items[i];
                float top = plot.Top + band * i, h = band * 0.7f, y = top + (band - h) / 2;
                var label = Convert.ToString(Prop(it, YAxis?.Label));
                var lsz = g.MeasureString(label, Font);
                g.DrawString(label, Font, System.Drawing.Brushes.Black, plot.Left - lsz.Width - 5, top + (band - lsz.Height) / 2);
                double acc = min;
                foreach (var f in Bars.Series)
                {
                    double v = ToDouble(Prop(it, f.ValueMemberPath));
                    // A zero or negative fragment is skipped here, so negative values draw
                    // nothing, whereas the chart stacks negative values on the other side of the
                    // axis origin.
                    if (v <= 0) continue;
                    // A fragment without a SolidColorBrush is drawn SteelBlue in this stub, and
                    // the chart's Brushes palette is never used, unlike UltraDataChart, which
                    // takes an unset series brush from that palette.
                    var color = f.Brush is SolidColorBrush sb ? sb.Color : Color.SteelBlue;
                    using (var b = new SolidBrush(color)) g.FillRectangle(b, px(acc), y, px(acc + v) - px(acc), h);
                    if (color.A > 0)
                        using (var p = new Pen(Bars.Outline is SolidColorBrush ob ? ob.Color : Color.FromArgb(40, 100, 100, 100))) g.DrawRectangle(p, px(acc), y, px(acc + v) - px(acc), h);
                    acc += v;
                }
            }
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var items = Items();
            object item = null;
            if (Bars != null && items.Count > 0)
                using (var g = CreateGraphics())
                {
                    var plot = PlotArea(g, items);
                    if (plot.Contains(e.Location))
                    {
                        int i = (int)((e.Y - plot.Top) / (plot.Height / items.Count));
                        if (i >= 0 && i < items.Count) item = items[i];
                    }
                }
            if (item != null) { hoverItem = item; SeriesMouseMove?.Invoke(this, new ChartMouseEventArgs(item, Bars, e.Location)); }
            else LeaveItem(e.Location);
        }

        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); LeaveItem(PointToClient(MousePosition)); }

        private void LeaveItem(System.Drawing.Point p)
        {
            if (hoverItem == null) return;
            var old = hoverItem;
            hoverItem = null;
            SeriesMouseLeave?.Invoke(this, new ChartMouseEventArgs(old, Bars, p));
        }

        public void BeginInit() { }
        public void EndInit() => Invalidate();
    }
}
