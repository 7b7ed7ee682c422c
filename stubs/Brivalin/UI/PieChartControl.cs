// Stand-in for the platform's pie chart: slices of Values drawn in Colors with Texts, optional tooltips
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.UI.PieChartControl
{
    public enum EdgeColorType { SystemColor, SurfaceColor, SingleColor, SimilarToSliceColor }
    public enum ShadowStyle { None, UniformShadow, GradualShadow, Edge }

    public partial class PieChartControl : Control
    {
        readonly ToolTip tip = new ToolTip();
        decimal[] values = new decimal[0];

        public PieChartControl() { DoubleBuffered = true; }

        public decimal[] Values { get { return values; } set { values = value ?? new decimal[0]; Invalidate(); } }
        public string[] Texts { get; set; }
        public Color[] Colors { get; set; }
        public float[] SliceRelativeDisplacements { get; set; }
        public string[] ToolTips { get; set; }
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        public bool FitChart { get; set; }
        public float SliceRelativeHeight { get; set; }
        public float InitialAngle { get; set; }
        public float EdgeLineWidth { get; set; }
        public EdgeColorType EdgeColorType { get; set; }
        public ShadowStyle ShadowStyle { get; set; }

        RectangleF Area()
        {
            float w = Width - LeftMargin - RightMargin, h = Height - TopMargin - BottomMargin, d = Math.Max(1, Math.Min(w, h));
            return new RectangleF(LeftMargin + (w - d) / 2, TopMargin + (h - d) / 2, d, d);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            decimal total = values.Where(v => v > 0).Sum();
            if (total <= 0) return;
            var r = Area();
            float angle = InitialAngle;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] <= 0) continue;
                float sweep = (float)(values[i] / total * 360m);
                var color = Colors != null && i < Colors.Length ? Colors[i] : ControlPaint.Dark(BackColor.A == 0 ? SystemColors.Control : BackColor, i * 0.2f);
                using (var b = new SolidBrush(color)) e.Graphics.FillPie(b, r.X, r.Y, r.Width, r.Height, angle, sweep);
                if (EdgeLineWidth > 0) using (var p = new Pen(ForeColor, EdgeLineWidth)) e.Graphics.DrawPie(p, r.X, r.Y, r.Width, r.Height, angle, sweep);
                string text = Texts != null && i < Texts.Length ? Texts[i] : null;
                if (!string.IsNullOrEmpty(text))
                {
                    double mid = (angle + sweep / 2) * Math.PI / 180;
                    var at = new PointF(r.X + r.Width / 2 + (float)Math.Cos(mid) * r.Width / 3, r.Y + r.Height / 2 + (float)Math.Sin(mid) * r.Height / 3);
                    var size = e.Graphics.MeasureString(text, Font);
                    using (var b = new SolidBrush(ForeColor)) e.Graphics.DrawString(text, Font, b, at.X - size.Width / 2, at.Y - size.Height / 2);
                }
                angle += sweep;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            string t = ToolTips != null && ToolTips.Length > 0 ? string.Join(Environment.NewLine, ToolTips) : null;
            if (tip.GetToolTip(this) != (t ?? "")) tip.SetToolTip(this, t);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Invalidate(); }

        /// <summary>The pie may sit on its parent's background (Color.Transparent), as the collateral summary sets it.</summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { SetStyle(ControlStyles.SupportsTransparentBackColor, true); base.BackColor = value; }
        }
    }
}
