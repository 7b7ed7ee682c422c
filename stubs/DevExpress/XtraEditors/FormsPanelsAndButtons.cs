// Stand-in for DevExpress.XtraEditors forms, labels, buttons, panels, split containers and message box, on WinForms controls
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitCollapsePanel { None, Panel1, Panel2 }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum LabelLineOrientation { Default, Horizontal, Vertical }

    public partial class XtraForm : Form
    {
        public XtraForm() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// AllowFormSkin is only stored in this stub, and the form always keeps the system title
        /// bar and borders, unlike DevExpress, where setting it lets the skin paint them.
        /// </summary>
        public bool AllowFormSkin { get; set; }
        public DefaultBoolean ShowMdiChildCaptionInParentTitle { get; set; }
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
    }
    public partial class FormIconOptions { public Icon Icon { get; set; } public Image Image { get; set; } public bool ShowIcon { get; set; } = true; }

    public partial class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        // Mono raises Load while the handle is made, before InvokeRequired answers true on other threads; Load waits for the handle
        bool creating, loadPending;
        protected override void CreateHandle() { creating = true; try { base.CreateHandle(); } finally { creating = false; } if (loadPending) { loadPending = false; base.OnLoad(EventArgs.Empty); } }
        protected override void OnLoad(EventArgs e) { if (creating) loadPending = true; else base.OnLoad(e); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class LabelControl : BaseControl
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            TabStop = false;
            Appearance.Changed += (s, e) => { AdjustSize(); Invalidate(); };
            AdjustSize();
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// ImageAlignToText is never read here, so the image is always drawn at the left of the
        /// text, unlike DevExpress, which places it where this property says.
        /// </summary>
        public ImageAlignToText ImageAlignToText { get; set; }
        /// <summary>
        /// AllowHtmlString is never read in this stub, so tags such as &lt;b&gt; are drawn as plain
        /// text, unlike DevExpress, which formats them when this is set.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        public bool LineVisible { get; set; }
        public LabelLineOrientation LineOrientation { get; set; }
        public bool UseMnemonic { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public LabelAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; AdjustSize(); } }
        Font TextFont => Appearance.Options.UseFont ? Appearance.Font : Font;
        TextFormatFlags Flags
        {
            get
            {
                var t = Appearance.TextOptions;
                var f = (t.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : t.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left)
                    | (t.VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : t.VAlignment == VertAlignment.Center ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top);
                if (t.WordWrap == WordWrap.Wrap || autoSizeMode == LabelAutoSizeMode.Vertical) f |= TextFormatFlags.WordBreak;
                if (!UseMnemonic) f |= TextFormatFlags.NoPrefix;
                return f;
            }
        }
        public override Size GetPreferredSize(Size proposed)
        {
            var img = Appearance.Image;
            if (autoSizeMode == LabelAutoSizeMode.Vertical) { var h = TextRenderer.MeasureText(Text ?? "", TextFont, new Size(Math.Max(1, Width), int.MaxValue), Flags).Height; return new Size(Width, Math.Max(h, img?.Height ?? 0) + 2); }
            var sz = TextRenderer.MeasureText(Text ?? "", TextFont, Size.Empty, Flags & ~TextFormatFlags.WordBreak);
            return new Size(sz.Width + (img?.Width ?? 0) + 2, Math.Max(sz.Height, img?.Height ?? 0) + 2);
        }
        void AdjustSize()
        {
            if (autoSizeMode == LabelAutoSizeMode.None) return;
            var p = GetPreferredSize(Size.Empty);
            if (autoSizeMode == LabelAutoSizeMode.Vertical) Height = p.Height; else Size = p;
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); AdjustSize(); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); AdjustSize(); Invalidate(); }
        int adjustedWidth = -1;
        // only a new width changes the wrapped text's height (a docked label would otherwise resize without end)
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (autoSizeMode == LabelAutoSizeMode.Vertical && Width != adjustedWidth) { adjustedWidth = Width; AdjustSize(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var r = ClientRectangle;
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) Appearance.FillRectangle(e.Graphics, r);
            if (BorderStyle != BorderStyles.NoBorder && BorderStyle != BorderStyles.Default) ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            var img = Appearance.Image;
            if (img != null) { e.Graphics.DrawImage(img, r.X + 1, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height); r = new Rectangle(r.X + img.Width + 2, r.Y, Math.Max(0, r.Width - img.Width - 2), r.Height); }
            var color = !Enabled ? SystemColors.GrayText : Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty ? Appearance.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, Text, TextFont, r, color, Flags | TextFormatFlags.EndEllipsis);
            if (LineVisible) { int y = r.Y + r.Height / 2; var w = TextRenderer.MeasureText(Text ?? "", TextFont).Width + 4; if (w < r.Width) e.Graphics.DrawLine(SystemPens.ControlDark, r.X + w, y, r.Right, y); }
        }

        bool askingParent;

        /// <summary>The appearance font when Appearance.Options.UseFont is set (so a label never asks its parent, whose Font may read the label's); setting it sets both.</summary>
        public override Font Font
        {
            get
            {
                if (Appearance.Options.UseFont && Appearance.Font != null) return Appearance.Font;
                // a parent whose Font reads this label's (RateCellEdit) asks back: then the default font, as DevExpress labels keep their own
                if (askingParent) return DefaultFont;
                askingParent = true;
                try { return base.Font; } finally { askingParent = false; }
            }
            set { base.Font = value; if (Appearance.Options.UseFont) Appearance.Font = value; }
        }
    }

    public partial class BaseButton : Button
    {
        public BaseButton() { Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); if (Appearance.Image != null) base.Image = Appearance.Image; }; UseVisualStyleBackColor = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles ButtonStyle { get; set; }
        public bool AllowFocus { get => TabStop; set => TabStop = value; }
        public IStyleController StyleController { get; set; }
        public ToolTipController ToolTipController { get; set; }
        /// <summary>
        /// ToolTip is only stored in this stub, and no tip appears when the pointer rests on the
        /// button, unlike DevExpress, which shows it.
        /// </summary>
        public string ToolTip { get; set; }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public new Image Image { get => base.Image; set { base.Image = value; ImageOptions.Image = value; } }
        public new object ImageList { get => ImageOptions.Images; set { ImageOptions.Images = value; ApplyIndex(); } }
        public new int ImageIndex { get => ImageOptions.ImageIndex; set { ImageOptions.ImageIndex = value; ApplyIndex(); } }
        /// <summary>
        /// The location is stored but not used for layout: once an image is set it always goes
        /// before the text, unlike DevExpress, which places the image at this location.
        /// </summary>
        public ImageLocation ImageLocation { get => ImageOptions.Location; set => ImageOptions.Location = value; }
        void ApplyIndex() { var img = ImageCollection.GetImageListImage(ImageOptions.Images, ImageOptions.ImageIndex); if (img != null) base.Image = img; }
        protected override void OnCreateControl() { if (ImageOptions.Image != null) base.Image = ImageOptions.Image; else ApplyIndex(); if (base.Image != null) { TextImageRelation = TextImageRelation.ImageBeforeText; } base.OnCreateControl(); }
        static readonly bool mono = Type.GetType("Mono.Runtime") != null;
        /// <summary>Mono leaves out a caption taller than the button less its 4-pixel margins (a 21-pixel button at 9pt); the caption is drawn here then.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mono && !string.IsNullOrEmpty(Text) && ClientSize.Height - 8 < Font.Height)
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
    public partial class SimpleButtonImageOptions : ImageOptions
    {
        public ImageLocation Location { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public int ImageToTextIndent { get; set; }
    }

    public partial class SimpleButton : BaseButton { }

    public partial class CheckButton : SimpleButton
    {
        bool isChecked;
        public bool Checked { get => isChecked; set { if (isChecked == value) return; isChecked = value; FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard; if (value && GroupIndex >= 0 && Parent != null) foreach (Control c in Parent.Controls) if (c is CheckButton cb && cb != this && cb.GroupIndex == GroupIndex) cb.Checked = false; CheckedChanged?.Invoke(this, EventArgs.Empty); } }
        public int GroupIndex { get; set; } = -1;
        public bool AllowAllUnchecked { get; set; }
        public event EventHandler CheckedChanged;
        protected override void OnClick(EventArgs e) { if (!Checked || GroupIndex < 0 || AllowAllUnchecked) Checked = !Checked; base.OnClick(e); }
    }

    public partial class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }
        /// <summary>
        /// ContentImage is only stored here and never painted, unlike DevExpress, which draws it
        /// inside the panel.
        /// </summary>
        public Image ContentImage { get; set; }
        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }
    }

    public partial class GroupControl : PanelControl
    {
        bool showCaption = true;
        public GroupControl() { base.BorderStyle = BorderStyles.NoBorder; ResizeRedraw = true; UpdatePadding(); AppearanceCaption.Changed += (s, e) => Invalidate(); }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public bool ShowCaption { get => showCaption; set { showCaption = value; UpdatePadding(); Invalidate(); } }
        /// <summary>
        /// CaptionLocation is ignored in this stub, and the caption is always painted along the
        /// top, unlike DevExpress, which can put it on any side.
        /// </summary>
        public Locations CaptionLocation { get; set; }
        public new BorderStyles BorderStyle { get; set; }
        int CaptionHeight => showCaption ? (AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : Font).Height + 6 : 0;
        void UpdatePadding() { Padding = new Padding(2, CaptionHeight + 1, 2, 2); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); UpdatePadding(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var r = ClientRectangle; r.Width--; r.Height--;
            e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
            if (!showCaption) return;
            var cap = new Rectangle(1, 1, Width - 2, CaptionHeight);
            using (var b = new SolidBrush(AppearanceCaption.BackColor.IsEmpty ? SystemColors.ControlLight : AppearanceCaption.BackColor)) e.Graphics.FillRectangle(b, cap);
            TextRenderer.DrawText(e.Graphics, Text, AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : Font, new Rectangle(cap.X + 4, cap.Y, cap.Width - 8, cap.Height), AppearanceCaption.ForeColor.IsEmpty ? ForeColor : AppearanceCaption.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }

    public partial class SplitGroupPanel : Panel, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ShowCaption { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        readonly SplitGroupPanel panel1 = new SplitGroupPanel { Dock = DockStyle.Fill }, panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
        bool horizontal = true;
        int position = -1;
        public SplitContainerControl()
        {
            base.Panel1.Controls.Add(panel1);
            base.Panel2.Controls.Add(panel2);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public new SplitGroupPanel Panel1 => panel1;
        public new SplitGroupPanel Panel2 => panel2;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool Horizontal { get => horizontal; set { horizontal = value; Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplyPosition(); } }
        public int SplitterPosition { get => position < 0 ? SplitterDistance : position; set { position = value; ApplyPosition(); } }
        public new SplitFixedPanel FixedPanel { get => (SplitFixedPanel)(int)base.FixedPanel; set => base.FixedPanel = (FixedPanel)(int)value; }
        public SplitCollapsePanel CollapsePanel { get; set; }
        public bool Collapsed { get => CollapsePanel == SplitCollapsePanel.Panel1 ? Panel1Collapsed : CollapsePanel == SplitCollapsePanel.Panel2 && Panel2Collapsed; set { if (CollapsePanel == SplitCollapsePanel.Panel1) Panel1Collapsed = value; else if (CollapsePanel == SplitCollapsePanel.Panel2) Panel2Collapsed = value; } }
        public SplitPanelVisibility PanelVisibility { get => Panel1Collapsed ? SplitPanelVisibility.Panel2 : Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both; set { Panel1Collapsed = value == SplitPanelVisibility.Panel2; Panel2Collapsed = value == SplitPanelVisibility.Panel1; } }
        public int ScrollBarSmallChange { get; set; }
        public bool ShowCaption { get; set; }
        public AutoSizeMode AutoSizeMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { ApplyPosition(); }
        void ApplyPosition()
        {
            if (position < 0) return;
            int size = Orientation == Orientation.Vertical ? Width : Height;
            int d = FixedPanel == SplitFixedPanel.Panel2 && IsHandleCreated ? size - position - SplitterWidth : position;
            if (d > Panel1MinSize && d < size - Panel2MinSize - SplitterWidth) try { SplitterDistance = d; applied = true; } catch (InvalidOperationException) { }
        }
        // a position set while the control was still too small is applied once it has grown enough
        bool applied;
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (!IsHandleCreated || !applied) ApplyPosition(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ApplyPosition(); }
    }

    public partial class SplitterControl : Splitter
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public static partial class XtraMessageBox
    {
        /// <summary>
        /// AllowHtmlText is never read here, and every overload shows a plain WinForms MessageBox
        /// with the text as given, unlike DevExpress, which shows its own skinned box and formats
        /// HTML tags when this is set.
        /// </summary>
        public static bool AllowHtmlText { get; set; }
        public static DialogResult Show(string text) => OnScreenThread(null, () => MessageBox.Show(text));
        public static DialogResult Show(string text, string caption) => OnScreenThread(null, () => MessageBox.Show(text, caption));
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => OnScreenThread(null, () => MessageBox.Show(text, caption, buttons));
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => OnScreenThread(null, () => MessageBox.Show(text, caption, buttons, icon));
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def) => OnScreenThread(null, () => MessageBox.Show(text, caption, buttons, icon, def));
        public static DialogResult Show(IWin32Window owner, string text) => OnScreenThread(owner, () => MessageBox.Show(owner, text));
        public static DialogResult Show(IWin32Window owner, string text, string caption) => OnScreenThread(owner, () => MessageBox.Show(owner, text, caption));
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => OnScreenThread(owner, () => MessageBox.Show(owner, text, caption, buttons));
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => OnScreenThread(owner, () => MessageBox.Show(owner, text, caption, buttons, icon));
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def) => OnScreenThread(owner, () => MessageBox.Show(owner, text, caption, buttons, icon, def));

        /// <summary>
        /// Shows a box on the screen's thread, the caller waiting for the answer: the owner's thread, or with no owner the thread of a
        /// shown window (Mono's WinForms runs every window on one X connection, and a box's modal loop on another thread, a worker's,
        /// handles the screen thread's window events while that thread changes them). On the calling thread when no window is shown.
        /// </summary>
        static DialogResult OnScreenThread(IWin32Window owner, Func<DialogResult> show)
        {
            Control screen = owner as Control ?? ShownForm();
            if (screen != null && screen.IsHandleCreated && screen.InvokeRequired) return (DialogResult)screen.Invoke(show);
            return show();
        }

        /// <summary>A shown window of the calling thread, else the first shown window; null when none is shown.</summary>
        static Form ShownForm()
        {
            Form first = null;
            FormCollection forms = Application.OpenForms;
            for (int i = 0; i < forms.Count; i++)
            {
                Form f = forms[i];
                if (!f.IsHandleCreated || !f.Visible) continue;
                if (!f.InvokeRequired) return f;
                if (first == null) first = f;
            }
            return first;
        }
    }
}
