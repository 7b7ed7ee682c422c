// Stand-in for DevExpress.XtraCharts: series of points drawn as a simple line or bar chart
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, StackedBar, FullStackedBar, Point, Line, StepLine, Spline, Area, Pie, Doughnut }
    public enum MarkerKind { Square, Diamond, Triangle, InvertedTriangle, Circle, Plus, Cross, Star, Pentagon, Hexagon }
    public enum LegendAlignmentHorizontal { LeftOutside, Left, Center, Right, RightOutside }
    public enum LegendAlignmentVertical { TopOutside, Top, Center, Bottom, BottomOutside }
    public enum ChartAnimationMode { OnLoad, OnDataChanged, OnPointsAdded, Disabled }
    public enum ResolveOverlappingMode { None, Default, HideOverlapped, JustifyAroundPoint, JustifyAllAroundPoint }

    public partial class ChartElement : ISupportInitialize { public void BeginInit() { } public void EndInit() { } }
    public partial class AxisTitle : ChartElement { public string Text { get; set; } public DefaultBoolean Visibility { get; set; } }
    public partial class AxisLabel : ChartElement { public string TextPattern { get; set; } }
    public partial class GridLines : ChartElement { public bool Visible { get; set; } public bool MinorVisible { get; set; } }
    public partial class AxisBase : ChartElement
    {
        public AxisTitle Title { get; } = new AxisTitle();
        public AxisLabel Label { get; } = new AxisLabel();
        public GridLines GridLines { get; } = new GridLines();
        public bool Interlaced { get; set; }
        public string VisibleInPanesSerializable { get; set; }
        public DefaultBoolean Visibility { get; set; }
        public string Name { get; set; }
    }
    public partial class AxisX : AxisBase { }
    public partial class AxisY : AxisBase { }
    public partial class SecondaryAxisX : AxisX { public SecondaryAxisX() { } public SecondaryAxisX(string name) { Name = name; } }
    public partial class SecondaryAxisY : AxisY { public SecondaryAxisY() { } public SecondaryAxisY(string name) { Name = name; } }

    public partial class Diagram : ChartElement { }
    public partial class XYDiagram : Diagram
    {
        public AxisX AxisX { get; } = new AxisX();
        public AxisY AxisY { get; } = new AxisY();
        public List<SecondaryAxisX> SecondaryAxesX { get; } = new List<SecondaryAxisX>();
        public List<SecondaryAxisY> SecondaryAxesY { get; } = new List<SecondaryAxisY>();
        public bool Rotated { get; set; }
    }

    public partial class SeriesLabelBase : ChartElement { public string TextPattern { get; set; } public bool Visible { get; set; } }
    public partial class PointSeriesLabel : SeriesLabelBase { public ResolveOverlappingMode ResolveOverlappingMode { get; set; } }
    public partial class MarkerOptions { public MarkerKind Kind { get; set; } public int Size { get; set; } = 6; }

    public partial class SeriesViewBase : ChartElement { public Color Color { get; set; } internal virtual ViewType Type => ViewType.Line; }
    public partial class XYDiagramSeriesViewBase : SeriesViewBase
    {
        public AxisX AxisX { get; set; }
        public AxisY AxisY { get; set; }
    }
    public partial class LineSeriesView : XYDiagramSeriesViewBase { public MarkerOptions LineMarkerOptions { get; } = new MarkerOptions(); public bool MarkerVisibility { get; set; } }
    public partial class SideBySideBarSeriesView : XYDiagramSeriesViewBase { internal override ViewType Type => ViewType.Bar; }

    public partial class SeriesPoint
    {
        public SeriesPoint() { }
        public SeriesPoint(object argument, params object[] values) { Argument = argument; Values = values.Select(v => Convert.ToDouble(v, CultureInfo.InvariantCulture)).ToArray(); }
        public SeriesPoint(object argument, params double[] values) { Argument = argument; Values = values; }
        public object Argument { get; set; }
        public double[] Values { get; set; } = new double[0];
        public object Tag { get; set; }
        public Color Color { get; set; }
        internal double Value => Values.Length > 0 ? Values[0] : 0;
    }

    public partial class SeriesPointCollection : Collection<SeriesPoint>
    {
        internal event EventHandler Changed;
        public void AddRange(SeriesPoint[] points) { foreach (var p in points) Items.Add(p); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, SeriesPoint item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public partial class Series : ChartElement
    {
        SeriesViewBase view = new LineSeriesView();
        public Series() { Points.Changed += (s, e) => Owner?.Invalidate(); }
        public Series(string name, ViewType viewType) : this() { Name = name; ChangeView(viewType); }
        internal ChartControl Owner;
        public string Name { get; set; }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public SeriesViewBase View { get => view; set { view = value ?? new LineSeriesView(); Owner?.Invalidate(); } }
        public SeriesLabelBase Label { get; set; } = new PointSeriesLabel();
        public string LegendName { get; set; }
        public int SeriesID { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public DefaultBoolean LabelsVisibility { get; set; }
        /// <summary>
        /// Only Bar, StackedBar and FullStackedBar get a bar view here, and all three are drawn as
        /// side-by-side bars. Every other type, Pie and Area included, falls back to a line view,
        /// unlike DevExpress, which builds a matching view class for each type.
        /// </summary>
        public void ChangeView(ViewType viewType) { View = viewType == ViewType.Bar || viewType == ViewType.StackedBar || viewType == ViewType.FullStackedBar ? new SideBySideBarSeriesView() : (SeriesViewBase)new LineSeriesView(); }
    }

    public partial class SeriesCollection : Collection<Series>
    {
        readonly ChartControl owner;
        internal SeriesCollection(ChartControl owner) { this.owner = owner; }
        public void AddRange(Series[] series) { foreach (var s in series) Add(s); }
        public Series this[string name] => this.FirstOrDefault(s => s.Name == name);
        protected override void InsertItem(int index, Series item) { item.Owner = owner; base.InsertItem(index, item); owner.Invalidate(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.Invalidate(); }
        protected override void ClearItems() { foreach (var s in this) s.Owner = null; base.ClearItems(); owner.Invalidate(); }
    }

    public partial class RectangleIndents { public int Top { get; set; } public int Left { get; set; } public int Right { get; set; } public int Bottom { get; set; } }
    public partial class Legend : ChartElement
    {
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.RightOutside;
        public LegendAlignmentVertical AlignmentVertical { get; set; }
        public int LegendID { get; set; }
        public string Name { get; set; }
        public RectangleIndents Margins { get; } = new RectangleIndents();
        public DefaultBoolean Visibility { get; set; }
    }
    public partial class BorderOptions { public DefaultBoolean Visibility { get; set; } }
    public partial class CrosshairOptions { public string GroupHeaderPattern { get; set; } }

    public partial class ChartControl : Control, ISupportInitialize
    {
        static readonly Color[] Palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.DarkOrange, Color.MediumPurple, Color.Goldenrod, Color.Teal, Color.SlateGray };
        public ChartControl() { Series = new SeriesCollection(this); SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true); BackColor = Color.White; }
        public SeriesCollection Series { get; }
        public Diagram Diagram { get; set; } = new XYDiagram();
        public Legend Legend { get; } = new Legend();
        public BorderOptions BorderOptions { get; } = new BorderOptions();
        public CrosshairOptions CrosshairOptions { get; } = new CrosshairOptions();
        public ChartAnimationMode AnimationStartMode { get; set; }
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); if (value != null) Series.AddRange(value); } }
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
        public void RefreshData() { Invalidate(); }
        /// <summary>
        /// Always draws one plain XY plot with five fixed grey grid lines. It ignores Rotated,
        /// secondary axes, series labels, marker options, GridLines settings, legend alignment and
        /// AnimationStartMode, all of which DevExpress honours.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var series = Series.Where(s => s.Visible && s.Points.Count > 0).ToList();
            var diag = Diagram as XYDiagram;
            int legendW = series.Count > 0 && Legend.Visibility != DefaultBoolean.False ? series.Max(s => TextRenderer.MeasureText(s.Name ?? "", Font).Width) + 30 : 0;
            var plot = new Rectangle(60, 20, Math.Max(10, Width - 80 - legendW), Math.Max(10, Height - 60));
            g.DrawRectangle(Pens.Gray, plot);
            if (diag?.AxisX.Title.Visibility == DefaultBoolean.True) TextRenderer.DrawText(g, diag.AxisX.Title.Text, Font, new Rectangle(plot.X, plot.Bottom + 20, plot.Width, 20), ForeColor, TextFormatFlags.HorizontalCenter);
            if (diag?.AxisY.Title.Visibility == DefaultBoolean.True) TextRenderer.DrawText(g, diag.AxisY.Title.Text, Font, new Point(2, 2), ForeColor);
            if (series.Count == 0) return;
            var args = series.SelectMany(s => s.Points.Select(p => Convert.ToString(p.Argument, CultureInfo.CurrentCulture))).Distinct().ToList();
            var vals = series.SelectMany(s => s.Points.Select(p => p.Value)).ToList();
            double min = Math.Min(0, vals.Min()), max = Math.Max(0, vals.Max());
            if (max - min < 1e-12) max = min + 1;
            float Y(double v) => (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);
            float slot = plot.Width / (float)Math.Max(1, args.Count);
            for (int k = 0; k <= 4; k++)
            {
                double v = min + (max - min) * k / 4; float y = Y(v);
                g.DrawLine(Pens.Gainsboro, plot.Left, y, plot.Right, y);
                TextRenderer.DrawText(g, v.ToString("N0", CultureInfo.CurrentCulture), Font, new Rectangle(0, (int)y - 8, plot.Left - 4, 16), ForeColor, TextFormatFlags.Right);
            }
            for (int i = 0; i < args.Count; i++) TextRenderer.DrawText(g, args[i], Font, new Rectangle((int)(plot.Left + i * slot), plot.Bottom + 2, (int)slot, 16), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            var bars = series.Where(s => s.View.Type == ViewType.Bar).ToList();
            for (int si = 0; si < series.Count; si++)
            {
                var s = series[si];
                var color = s.View.Color.IsEmpty ? Palette[si % Palette.Length] : s.View.Color;
                using (var pen = new Pen(color, 2)) using (var brush = new SolidBrush(color))
                {
                    var pts = s.Points.Select(p => new PointF(plot.Left + (args.IndexOf(Convert.ToString(p.Argument, CultureInfo.CurrentCulture)) + 0.5f) * slot, Y(p.Value))).ToArray();
                    if (s.View.Type == ViewType.Bar)
                    {
                        int bi = bars.IndexOf(s); float bw = slot * 0.8f / bars.Count;
                        foreach (var p in pts) { float x = p.X - slot * 0.4f + bi * bw, y0 = Y(0); g.FillRectangle(brush, x, Math.Min(p.Y, y0), Math.Max(1, bw - 1), Math.Abs(y0 - p.Y)); }
                    }
                    else
                    {
                        if (pts.Length > 1) g.DrawLines(pen, pts);
                        foreach (var p in pts) g.FillRectangle(brush, p.X - 3, p.Y - 3, 6, 6);
                    }
                    if (legendW > 0)
                    {
                        int ly = plot.Top + si * 18;
                        g.FillRectangle(brush, plot.Right + 10, ly + 4, 10, 10);
                        TextRenderer.DrawText(g, s.Name, Font, new Point(plot.Right + 24, ly), ForeColor);
                    }
                }
            }
        }
    }
}
