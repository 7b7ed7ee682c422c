// Stand-in for DevExpress.Utils image collections, shortcuts, tooltips and image options
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum Locations { Default, Top, Bottom, Left, Right }

    public partial class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        public DXMouseEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
        public bool Handled { get; set; }
        public bool IsHMouseWheel { get; set; }
        public static DXMouseEventArgs GetMouseArgs(EventArgs e) => e as DXMouseEventArgs ?? (e is MouseEventArgs m ? new DXMouseEventArgs(m) : new DXMouseEventArgs(Control.MouseButtons, 1, 0, 0, 0));
    }

    public partial class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
        public KeyShortcut() : this(Keys.None) { }
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public bool IsExist => Key != Keys.None;
        public override string ToString() => Key == Keys.None ? "" : Key.ToString();
    }

    public partial class Images : List<Image>
    {
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();
        public void SetKeyName(int index, string name) { keys[index] = name; }
        public Image this[string key] { get { foreach (var k in keys) if (k.Value == key && k.Key < Count) return this[k.Key]; return null; } }
    }

    [Serializable]
    public partial class ImageCollectionStreamer
    {
        public List<Image> Images { get; } = new List<Image>();
    }

    public partial class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Images Images { get; } = new Images();
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionStreamer ImageStream
        {
            get { var s = new ImageCollectionStreamer(); s.Images.AddRange(Images); return s; }
            set { Images.Clear(); if (value != null) Images.AddRange(value.Images); }
        }
        public void AddImage(Image image) { Images.Add(image); }
        public void AddImage(Image image, string key) { Images.Add(image); Images.SetKeyName(Images.Count - 1, key); }
        public static Image GetImageListImage(object images, int index)
        {
            if (index < 0) return null;
            if (images is ImageCollection ic) return index < ic.Images.Count ? ic.Images[index] : null;
            if (images is ImageList il) return index < il.Images.Count ? il.Images[index] : null;
            return null;
        }

        /// <summary>The designers bracket an image collection's setup with BeginInit/EndInit; it needs nothing deferred.</summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class ImageOptions
    {
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Images { get; set; }
        public Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public partial class ImageCollectionImageOptions : ImageOptions
    {
        public int LargeImageIndex { get; set; } = -1;
        public Image LargeImage { get; set; }
    }

    public partial class ToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
    }
    public partial class ToolTipTitleItem : ToolTipItem { }
    public partial class ToolTipSeparatorItem : ToolTipItem { }

    public partial class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
        public bool AllowHtmlText { get; set; }
        public int MaxWidth { get; set; }
        public override string ToString() { var l = new List<string>(); foreach (var i in Items) if (!string.IsNullOrEmpty(i.Text)) l.Add(i.Text); return string.Join(Environment.NewLine, l); }
    }

    public partial class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipIconType IconType { get; set; }
    }

    public partial class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object selectedObject, ToolTipControlInfo info, Point controlMousePosition)
        { SelectedControl = control; SelectedObject = selectedObject; Info = info; ControlMousePosition = controlMousePosition; }
        public Control SelectedControl { get; }
        public object SelectedObject { get; set; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public partial class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();
        Control shownOn;
        string lastActive;
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        public static ToolTipController DefaultController { get; } = new ToolTipController();
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipType ToolTipType { get; set; }
        /// <summary>
        /// Rounded, ShowBeak, ToolTipType, AllowHtmlText and Appearance are only stored here; every
        /// tip is drawn by the plain WinForms ToolTip, unlike the DevExpress controller, which uses
        /// these settings to draw its own tips.
        /// </summary>
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public bool AllowHtmlText { get; set; }
        public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public void SetToolTip(Control c, string text) { tip.SetToolTip(c, text); }
        public string GetToolTip(Control c) => tip.GetToolTip(c);
        /// <summary>
        /// Titles are kept but never shown, because the WinForms ToolTip draws only the text;
        /// DevExpress shows the title above the tip.
        /// </summary>
        public void SetTitle(Control c, string title) { titles[c] = title; }
        /// <summary>
        /// The icon is set on the single ToolTip that every control shares, so the last call
        /// decides the icon for all of them; DevExpress keeps a separate icon for each control.
        /// </summary>
        public void SetToolTipIconType(Control c, ToolTipIconType type) { tip.ToolTipIcon = type == ToolTipIconType.Error ? ToolTipIcon.Error : type == ToolTipIconType.Warning || type == ToolTipIconType.Exclamation ? ToolTipIcon.Warning : type == ToolTipIconType.Information ? ToolTipIcon.Info : ToolTipIcon.None; }
        public void SetAllowHtmlText(Control c, DefaultBoolean allow) { }
        public void SetSuperTip(Control c, SuperToolTip tip) { SetToolTip(c, tip?.ToString()); }
        /// <summary>
        /// The location argument is ignored here, so the hint always opens at the lower left edge
        /// of the control; DevExpress places it by ToolTipLocation.
        /// </summary>
        public void ShowHint(string text, Control control, ToolTipLocation location)
        {
            HideHint();
            if (control == null) return;
            shownOn = control;
            tip.Show(text, control, 0, control.Height);
        }
        public void ShowHint(string text) { var c = Form.ActiveForm; if (c != null) ShowHint(text, c, ToolTipLocation); }
        /// <summary>
        /// The title is dropped in this stub, unlike DevExpress, where the hint shows it.
        /// </summary>
        public void ShowHint(string text, string title) { ShowHint(text); }
        public void ShowHint(ToolTipControlInfo info) { ShowHint(info.Text); }
        public void HideHint() { if (shownOn != null) tip.Hide(shownOn); shownOn = null; }
        internal void OnMouseMove(Control control, object selectedObject, Point p)
        {
            if (GetActiveObjectInfo == null) return;
            var e = new ToolTipControllerGetActiveObjectInfoEventArgs(control, selectedObject, null, p);
            GetActiveObjectInfo(this, e);
            string text = e.Info?.Text ?? e.Info?.SuperTip?.ToString();
            if (text == lastActive) return;
            lastActive = text;
            if (string.IsNullOrEmpty(text)) tip.Hide(control); else tip.Show(text, control, p.X + 12, p.Y + 16, tip.AutoPopDelay);
        }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.Utils.Drawing
{
    public partial class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(PaintEventArgs e) : this(e.Graphics) { }
        public Graphics Graphics { get; }
        /// <summary>
        /// Each call makes a new brush, and this stub's Dispose frees nothing; the DevExpress
        /// GraphicsCache hands out brushes and pens from its own cache and disposes them itself.
        /// </summary>
        public Brush GetSolidBrush(Color c) => new SolidBrush(c);
        public Pen GetPen(Color c) => new Pen(c);
        public Pen GetPen(Color c, int width) => new Pen(c, width);
        public void FillRectangle(Color c, Rectangle r) { using (var b = new SolidBrush(c)) Graphics.FillRectangle(b, r); }
        public void FillRectangle(Brush b, Rectangle r) { Graphics.FillRectangle(b, r); }
        public void DrawRectangle(Pen p, Rectangle r) { Graphics.DrawRectangle(p, r); }
        public void DrawString(string s, Font f, Brush b, Rectangle r, StringFormat sf) { Graphics.DrawString(s, f, b, r, sf); }
        public void DrawString(string s, Font f, Color c, Rectangle r) { TextRenderer.DrawText(Graphics, s, f, r, c, TextFormatFlags.VerticalCenter); }
        public void DrawLine(Pen p, Point a, Point b) { Graphics.DrawLine(p, a, b); }
        public void DrawImage(Image i, Rectangle r) { Graphics.DrawImage(i, r); }
        public void Dispose() { }
    }
}

namespace DevExpress.Utils.Svg
{
    [Serializable]
    public partial class SvgImage
    {
        public SvgImage() { }
        public SvgImage(System.IO.Stream stream) { using (var r = new System.IO.StreamReader(stream)) Content = r.ReadToEnd(); }
        public string Content { get; set; }
    }
}
