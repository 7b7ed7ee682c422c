// Stand-in for DevExpress.Utils appearance, formatting and alignment types
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum HKeyPrefix { Default, None, Show, Hide }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        public HKeyPrefix HotkeyPrefix { get; set; }
        public void Assign(TextOptions o) { HAlignment = o.HAlignment; VAlignment = o.VAlignment; WordWrap = o.WordWrap; Trimming = o.Trimming; HotkeyPrefix = o.HotkeyPrefix; }
        /// <summary>
        /// Trimming and HotkeyPrefix are ignored here and trimming is always EllipsisCharacter,
        /// whereas DevExpress builds the format from TextOptions.Trimming as well as the alignments
        /// and word wrap.
        /// </summary>
        public StringFormat GetStringFormat()
        {
            var f = new StringFormat();
            f.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap != WordWrap.Wrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            f.Trimming = StringTrimming.EllipsisCharacter;
            return f;
        }
    }

    public partial class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseImageAlign { get; set; }
        public bool UseImageIndex { get; set; }
        public bool UseImageList { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class AppearanceObject : IDisposable
    {
        Color backColor = Color.Empty, foreColor = Color.Empty;
        Font font;
        public event EventHandler Changed;
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public AppearanceObject() { }
        public AppearanceObject(AppearanceObject source) { if (source != null) Assign(source); }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Font Font { get => font ?? System.Windows.Forms.Control.DefaultFont; set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Color BackColor2 { get; set; }
        /// <summary>
        /// In this stub, setting BorderColor neither sets Options.UseBorderColor nor raises
        /// Changed, and the image setters raise no Changed either; in DevExpress, setting
        /// BorderColor also turns on UseBorderColor.
        /// </summary>
        public Color BorderColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public Image DisabledImage { get; set; }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public string Name { get; set; }
        /// <summary>
        /// This Assign leaves DisabledImage, HoverImage, PressedImage, ImageAlign, ImageIndex,
        /// ImageList and the image Use flags as they were, whereas the DevExpress Assign copies
        /// every appearance setting from the source.
        /// </summary>
        public virtual void Assign(AppearanceObject s)
        {
            backColor = s.backColor; foreColor = s.foreColor; font = s.font; BackColor2 = s.BackColor2; BorderColor = s.BorderColor;
            GradientMode = s.GradientMode; Image = s.Image; TextOptions.Assign(s.TextOptions);
            Options.UseBackColor = s.Options.UseBackColor; Options.UseForeColor = s.Options.UseForeColor; Options.UseFont = s.Options.UseFont;
            Options.UseTextOptions = s.Options.UseTextOptions; Options.UseBorderColor = s.Options.UseBorderColor; OnChanged();
        }
        public void Reset() { backColor = foreColor = Color.Empty; font = null; Options.UseBackColor = Options.UseForeColor = Options.UseFont = false; OnChanged(); }
        public void Dispose() { }
        public Font GetFont() => Font;
        public Color GetForeColor() => foreColor.IsEmpty ? SystemColors.ControlText : foreColor;
        public Color GetBackColor() => backColor;
        public StringFormat GetStringFormat() => TextOptions.GetStringFormat();
        public void DrawBackground(Graphics g, object cache, Rectangle r) { FillRectangle(g, r); }
        public void FillRectangle(Graphics g, Rectangle r)
        {
            if (backColor.IsEmpty) return;
            if (BackColor2.IsEmpty) using (var b = new SolidBrush(backColor)) g.FillRectangle(b, r);
            else if (r.Width > 0 && r.Height > 0) using (var b = new LinearGradientBrush(r, backColor, BackColor2, GradientMode)) g.FillRectangle(b, r);
        }
        public void DrawString(Graphics g, string text, Rectangle r) { using (var b = new SolidBrush(GetForeColor())) using (var f = GetStringFormat()) g.DrawString(text, Font, b, r, f); }
        public void DrawString(Graphics g, string text, Rectangle r, Brush brush) { using (var f = GetStringFormat()) g.DrawString(text, Font, brush, r, f); }
        internal void ApplyTo(System.Windows.Forms.Control c)
        {
            if (!backColor.IsEmpty) try { c.BackColor = backColor; } catch (ArgumentException) { c.BackColor = Color.FromArgb(255, backColor); }
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (font != null) c.Font = font;
        }
    }

    public partial class SerializableAppearanceObject : AppearanceObject
    {
        public SerializableAppearanceObject() { }
        public SerializableAppearanceObject(AppearanceObject source) : base(source) { }
    }

    public partial class AppearanceDefault
    {
        public AppearanceDefault() { }
        public AppearanceDefault(Color foreColor, Color backColor) { ForeColor = foreColor; BackColor = backColor; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
    }

    public partial class FormatInfo
    {
        string formatString = "";
        public FormatType FormatType { get; set; }
        public string FormatString { get => formatString; set => formatString = value ?? ""; }
        public IFormatProvider Format { get; set; }
        public bool IsEmpty => FormatType == FormatType.None && formatString.Length == 0;
        public void Assign(FormatInfo o) { FormatType = o.FormatType; formatString = o.formatString; Format = o.Format; }
        public virtual string GetDisplayText(object val)
        {
            if (val == null || val is DBNull) return "";
            if (FormatType == FormatType.None || formatString.Length == 0) return Convert.ToString(val, CultureInfo.CurrentCulture);
            try
            {
                if (Format is ICustomFormatter cf) return cf.Format(formatString, val, Format);
                if (FormatType == FormatType.Numeric && val is string s && decimal.TryParse(s, out var d)) val = d;
                if (FormatType == FormatType.DateTime && val is string sd && DateTime.TryParse(sd, out var dt)) val = dt;
                return formatString.Contains("{") ? string.Format(Format ?? CultureInfo.CurrentCulture, formatString, val)
                    : val is IFormattable f ? f.ToString(formatString, Format ?? CultureInfo.CurrentCulture) : val.ToString();
            }
            catch (FormatException) { return val.ToString(); }
        }
    }

    public partial struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }
}
