// Stand-in for DevExpress.XtraBars: BarManager, bars and bar items, shown as ToolStrips in the bar dock controls
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8, KeyTip = 16 }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum CheckBoxVisibility { None, BeforeText, AfterText }
    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }
    public enum BarStaticItemSize { None, Content, Spring }

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
        public string Caption { get => UserCaption ?? Item.Caption; set => UserCaption = value; }
        internal string UserCaption;
        internal BarItemPaintStyle? UserPaintStyle;
        public BarItemPaintStyle PaintStyle { get => UserPaintStyle ?? Item.PaintStyle; set => UserPaintStyle = value; }
        public int Width { get; set; }
    }

    public partial class BarItemLinkCollection : Collection<BarItemLink>
    {
        internal event EventHandler Changed;
        public BarItemLink Add(BarItem item) { var l = new BarItemLink(item); Add(l); return l; }
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = Add(item); l.BeginGroup = beginGroup; return l; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
        public void Remove(BarItem item) { foreach (var l in this.Where(x => x.Item == item).ToList()) Remove(l); }
    }

    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) : this(item) { BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item) { UserDefine = userDefine; PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup) : this(item, beginGroup) { UserDefine = userDefine; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, bool visible, BarItem item, bool beginGroup) : this(item, beginGroup) { UserDefine = userDefine; Visible = visible; }
        /// <summary>
        /// mostRecentlyUsed and glyph are dropped, and ToLink only honours the Caption and
        /// PaintStyle bits of UserDefine, so a glyph or width set on a link never shows; DevExpress
        /// applies these when the matching UserDefine bits are set.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, Image glyph, BarItemPaintStyle paintStyle) : this(item, beginGroup)
        { UserDefine = userDefine; Caption = caption; Visible = visible; Width = width; PaintStyle = paintStyle; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public BarLinkUserDefines UserDefine { get; }
        public string Caption { get; }
        public bool Visible { get; } = true;
        public int Width { get; }
        public BarItemPaintStyle PaintStyle { get; }
        internal BarItemLink ToLink()
        {
            var l = new BarItemLink(Item) { BeginGroup = BeginGroup, Visible = Visible, Width = Width };
            if ((UserDefine & BarLinkUserDefines.PaintStyle) != 0) l.UserPaintStyle = PaintStyle;
            if ((UserDefine & BarLinkUserDefines.Caption) != 0) l.UserCaption = Caption;
            return l;
        }
    }
    public partial class LinksInfo : Collection<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) Add(i); }
        protected override void InsertItem(int index, LinkPersistInfo item) { base.InsertItem(index, item); links.Add(item.ToLink()); }
    }

    public partial class BarItemImageOptions : ImageCollectionImageOptions { }

    public partial class BarItem : Component
    {
        BarManager manager;
        string caption;
        bool enabled = true;
        BarItemVisibility visibility;
        public BarItem() { }
        public BarManager Manager { get => manager; set { if (manager == value) return; manager?.Items.Remove(this); manager = value; if (value != null && !value.Items.Contains(this)) value.Items.Add(this); } }
        internal void SetManagerCore(BarManager m) { manager = m; }
        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value; Changed(); } }
        public int Id { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; Changed(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Changed(); } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public int ImageIndex { get => ImageOptions.ImageIndex; set { ImageOptions.ImageIndex = value; Changed(); } }
        public int LargeImageIndex { get => ImageOptions.LargeImageIndex; set => ImageOptions.LargeImageIndex = value; }
        public Image Glyph { get => ImageOptions.Image; set { ImageOptions.Image = value; Changed(); } }
        public Image LargeGlyph { get => ImageOptions.LargeImage; set => ImageOptions.LargeImage = value; }
        public string Hint { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public object Tag { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BorderStyles Border { get; set; }
        /// <summary>
        /// The shortcut is only stored; nothing here listens for keys, so pressing it does not
        /// click the item as it does in DevExpress.
        /// </summary>
        public BarShortcut ItemShortcut { get; set; }
        public AppearanceObject Appearance => ItemAppearance.Normal;
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public bool CausesValidation { get; set; }
        public int Width { get; set; }
        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;
        public void PerformClick() { OnClick(null); }
        protected internal virtual void OnClick(BarItemLink link)
        {
            if (!enabled) return;
            var e = new ItemClickEventArgs(this, link);
            ItemPress?.Invoke(this, e);
            ItemClick?.Invoke(this, e);
            manager?.RaiseItemClick(e);
        }
        public void Refresh() { Changed(); }
        protected void Changed() { manager?.UpdateItem(this); }
        /// <summary>
        /// Only Glyph, or the image at ImageIndex in the manager's Images, is ever drawn; SvgImage,
        /// LargeGlyph, LargeImageIndex and the manager's LargeImages go unused here, whereas
        /// DevExpress also draws SVG and large images.
        /// </summary>
        internal Image DisplayImage => ImageOptions.Image ?? ImageCollection.GetImageListImage(manager?.Images, ImageOptions.ImageIndex);
        protected internal virtual ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            var ps = link?.PaintStyle ?? PaintStyle;
            var img = DisplayImage;
            var t = new ToolStripButton(link?.Caption ?? Caption, img);
            t.DisplayStyle = img == null ? ToolStripItemDisplayStyle.Text : ps == BarItemPaintStyle.Standard && !inMenu ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            t.Click += (s, e) => OnClick(link);
            return t;
        }
        internal ToolStripItem MakeItem(BarItemLink link, bool inMenu)
        {
            var t = CreateToolStripItem(link, inMenu);
            t.Enabled = enabled;
            t.Visible = visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
            t.ToolTipText = Hint ?? SuperTip?.ToString();
            t.Tag = this;
            if (Alignment == BarItemLinkAlignment.Right) t.Alignment = ToolStripItemAlignment.Right;
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty) t.ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseFont) t.Font = Appearance.Font;
            return t;
        }
    }
    public partial class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }
    public partial class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public partial class BarButtonItem : BarItem
    {
        bool down;
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }
        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupMenu DropDownControl { get; set; }
        public bool DropDownEnabled { get; set; } = true;
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public bool Down { get => down; set { down = value; Changed(); DownChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public event ItemClickEventHandler DownChanged;
        protected internal override void OnClick(BarItemLink link)
        {
            // Only this item toggles: other check buttons with the same GroupIndex are not
            // released, though in DevExpress such a group acts like radio buttons. For example,
            // with GroupIndex 1 and AllowAllUp false, clicking a button that is already down
            // leaves it down.
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = !down || GroupIndex > 0 && !AllowAllUp;
            base.OnClick(link);
        }
        protected internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            if (DropDownControl == null || ButtonStyle != BarButtonStyle.DropDown) { var t = base.CreateToolStripItem(link, inMenu); if (t is ToolStripButton b) b.Checked = down; return t; }
            var d = new ToolStripSplitButton(link?.Caption ?? Caption, DisplayImage);
            d.ButtonClick += (s, e) => { if (ActAsDropDown) d.ShowDropDown(); else OnClick(link); };
            d.DropDownOpening += (s, e) => { d.DropDownItems.Clear(); foreach (var l in DropDownControl.ItemLinks) d.DropDownItems.Add(l.Item.MakeItem(l, true)); };
            d.DropDownItems.Add(new ToolStripSeparator());
            return d;
        }
    }

    public partial class BarCheckItem : BarItem
    {
        bool isChecked;
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager, bool isChecked) { Manager = manager; this.isChecked = isChecked; }
        public bool Checked { get => isChecked; set { if (isChecked == value) return; isChecked = value; Changed(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public bool BindableChecked { get => Checked; set => Checked = value; }
        public CheckBoxVisibility CheckBoxVisibility { get; set; }
        /// <summary>
        /// GroupIndex is only stored, so checking this item never unchecks the others in its group,
        /// unlike DevExpress check items that share a group.
        /// </summary>
        public int GroupIndex { get; set; }
        public event ItemClickEventHandler CheckedChanged;
        protected internal override void OnClick(BarItemLink link) { if (!Enabled) return; Checked = !isChecked; base.OnClick(link); }
        protected internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu) { var t = (ToolStripButton)base.CreateToolStripItem(link, inMenu); t.Checked = isChecked; t.CheckOnClick = false; return t; }
    }

    public partial class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        public bool AllowRightClickInMenu { get; set; }
        protected internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            var l = new ToolStripLabel(link?.Caption ?? Caption, DisplayImage);
            if (AutoSize == BarStaticItemSize.None && Width > 0) { l.AutoSize = false; l.Width = Width; }
            l.TextAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            l.Click += (s, e) => OnClick(link);
            return l;
        }
    }

    public partial class BarEditItem : BarItem
    {
        object editValue;
        RepositoryItem edit;
        bool pushing;
        readonly List<BaseEdit> editors = new List<BaseEdit>();
        public RepositoryItem Edit { get => edit; set { edit = value; Changed(); } }
        public int EditWidth { get => Width; set => Width = value; }
        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                pushing = true;
                try { foreach (var e in editors) e.EditValue = value; } finally { pushing = false; }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler EditValueChanged;
        public event ItemClickEventHandler HiddenEditor;
        public event ItemClickEventHandler ShownEditor;
        protected internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            var item = edit ?? new RepositoryItemTextEdit();
            var ed = item.CreateEditor();
            // the editor takes its item's choices and handlers as they are when the user opens its list; the item's
            // EditValueChanged is raised for the user's edits, before the bar item's
            ed.Properties.AssignInplace(item);
            if (ed is PopupBaseEdit popup) popup.QueryPopUp += (s, e) => ed.Properties.AssignInplace(item);
            ed.EditValue = editValue;
            ed.Width = Width > 0 ? Width : 100;
            ed.EditValueChanged += (s, e) => { if (pushing) return; item.RaiseEditValueChanged(ed); EditValue = ed.EditValue; };
            ed.Enter += (s, e) => ShownEditor?.Invoke(this, new ItemClickEventArgs(this, link));
            ed.Leave += (s, e) => HiddenEditor?.Invoke(this, new ItemClickEventArgs(this, link));
            editors.Add(ed);
            ed.Disposed += (s, e) => editors.Remove(ed);
            var host = new ToolStripControlHost(ed) { AutoSize = false, Width = ed.Width, Height = 22 };
            if (string.IsNullOrEmpty(link?.Caption ?? Caption)) return host;
            return host;
        }
    }

    public partial class BarSubItem : BarItem
    {
        public BarSubItem() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { ItemLinks.AddRange(items); }
        public void ClearLinks() { ItemLinks.Clear(); }
        protected internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu)
        {
            var d = new ToolStripDropDownButton(link?.Caption ?? Caption, DisplayImage);
            foreach (var l in ItemLinks) { if (l.BeginGroup) d.DropDownItems.Add(new ToolStripSeparator()); d.DropDownItems.Add(l.Item.MakeItem(l, true)); }
            return d;
        }
    }

    public partial class BarAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }
    public partial class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool RotateWhenVertical { get; set; } = true;
        public bool UseWholeRow { get; set; }
        public bool AllowRename { get; set; }
        public bool DrawBorder { get; set; } = true;
    }

    public partial class Bar : Component
    {
        BarManager manager;
        BarDockStyle dockStyle = BarDockStyle.Top;
        internal readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Top };
        public Bar() { LinksPersistInfo = new LinksInfo(ItemLinks); ItemLinks.Changed += (s, e) => Rebuild(); }
        public Bar(BarManager manager) : this() { Manager = manager; }
        public Bar(BarManager manager, string name) : this(manager) { BarName = name; }
        public BarManager Manager { get => manager; set { manager = value; if (value != null && !value.Bars.Contains(this)) value.Bars.Add(this); } }
        internal void SetManagerCore(BarManager m) { manager = m; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarDockStyle DockStyle { get => dockStyle; set { dockStyle = value; manager?.Relayout(); } }
        /// <summary>
        /// DockRow, DockCol, Offset, FloatLocation, FloatSize and CanDockStyle are only stored
        /// here; bars stack in Bars order inside their dock control and can never float or be
        /// dragged, unlike in DevExpress.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public int Offset { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public bool Visible { get => strip.Visible; set { strip.Visible = value; } }
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarAppearance BarAppearance { get; } = new BarAppearance();
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { ItemLinks.AddRange(items); }
        public void ClearLinks() { ItemLinks.Clear(); }
        /// <summary>
        /// This does nothing in the stub, while in DevExpress it moves the bar to the row and
        /// column set in DockRow and DockCol.
        /// </summary>
        public void ApplyDockRowCol() { }
        internal void Rebuild()
        {
            strip.SuspendLayout();
            foreach (var old in strip.Items.Cast<ToolStripItem>().ToList()) old.Dispose(); // with the editors they host
            strip.Items.Clear();
            strip.Stretch = OptionsBar.UseWholeRow || manager?.MainMenu == this;
            var bc = BarAppearance.Normal.BackColor;
            if (!bc.IsEmpty) strip.BackColor = bc;
            foreach (var l in ItemLinks)
            {
                if (!l.Visible) continue;
                if (l.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(l.Item.MakeItem(l, false));
            }
            strip.ResumeLayout();
        }
    }

    public partial class Bars : Collection<Bar>
    {
        readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
        public Bar this[string name] => this.FirstOrDefault(b => b.BarName == name);
        protected override void InsertItem(int index, Bar item) { item.SetManagerCore(manager); base.InsertItem(index, item); manager.Relayout(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); manager.Relayout(); }
    }
    public partial class BarItems : Collection<BarItem>
    {
        readonly BarManager manager;
        internal BarItems(BarManager manager) { this.manager = manager; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public BarItem this[string name] => this.FirstOrDefault(b => b.Name == name);
        protected override void InsertItem(int index, BarItem item) { item.SetManagerCore(manager); base.InsertItem(index, item); }
    }
    public partial class BarDockControls : Collection<BarDockControl>
    {
        readonly BarManager manager;
        internal BarDockControls(BarManager manager) { this.manager = manager; }
        protected override void InsertItem(int index, BarDockControl item) { item.Manager = manager; base.InsertItem(index, item); manager.Relayout(); }
    }

    public partial class BarManager : Component, ISupportInitialize
    {
        int initCount;
        public BarManager() { Bars = new Bars(this); Items = new BarItems(this); DockControls = new BarDockControls(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public Bars Bars { get; }
        public BarItems Items { get; }
        public BarDockControls DockControls { get; }
        Control form;
        public Control Form { get => form; set { form = value; Relayout(); } }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        /// <summary>
        /// These customization switches are only stored; this stub has no customization window,
        /// quick-customize menu or toolbar popup, all of which DevExpress provides.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool ShowFullMenus { get; set; }
        public bool ShowScreenTipsInToolbars { get; set; } = true;
        public object Controller { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (--initCount <= 0) { initCount = 0; Relayout(); } }
        public void BeginUpdate() { BeginInit(); }
        public void EndUpdate() { EndInit(); }
        public void ForceInitialize() { Relayout(); }
        internal void UpdateItem(BarItem item) { if (initCount == 0 && Bars.Any(b => b.ItemLinks.Any(l => l.Item == item))) Relayout(); }
        internal void Relayout()
        {
            if (initCount > 0) return;
            foreach (var dc in DockControls) dc.ClearBars();
            foreach (var b in Bars)
            {
                b.Rebuild();
                BarDockControl target = b.DockStyle == BarDockStyle.Standalone ? b.StandaloneBarDockControl : DockControls.FirstOrDefault(d => d.DockStyle == b.DockStyle);
                if (target == null && form != null && b.DockStyle != BarDockStyle.None && b.DockStyle != BarDockStyle.Standalone)
                {
                    target = new BarDockControl { Dock = (DockStyle)Enum.Parse(typeof(DockStyle), b.DockStyle.ToString()) };
                    DockControls.Add(target); form.Controls.Add(target);
                }
                if (b == StatusBar && b.DockStyle == BarDockStyle.Bottom) b.strip.Dock = System.Windows.Forms.DockStyle.Bottom;
                target?.AddBar(b);
            }
        }
    }

    public partial class BarDockControl : Panel
    {
        readonly List<Bar> bars = new List<Bar>();
        public BarDockControl() { AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; }
        public BarManager Manager { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BarDockStyle DockStyle => Dock == System.Windows.Forms.DockStyle.Top ? BarDockStyle.Top : Dock == System.Windows.Forms.DockStyle.Bottom ? BarDockStyle.Bottom : Dock == System.Windows.Forms.DockStyle.Left ? BarDockStyle.Left : Dock == System.Windows.Forms.DockStyle.Right ? BarDockStyle.Right : BarDockStyle.None;
        internal void ClearBars() { foreach (var b in bars) Controls.Remove(b.strip); bars.Clear(); }
        internal void AddBar(Bar b)
        {
            bars.Add(b);
            var vertical = DockStyle == BarDockStyle.Left || DockStyle == BarDockStyle.Right;
            b.strip.Dock = vertical ? System.Windows.Forms.DockStyle.Left : System.Windows.Forms.DockStyle.Top;
            b.strip.LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            Controls.Add(b.strip);
            b.strip.BringToFront();
        }
        public override Size GetPreferredSize(Size proposed)
        {
            int h = 0, w = 0;
            foreach (var b in bars) if (b.strip.Visible) { h += b.strip.Height; w += b.strip.Width; }
            return DockStyle == BarDockStyle.Left || DockStyle == BarDockStyle.Right ? new Size(w, proposed.Height) : new Size(proposed.Width, h);
        }
    }

    public partial class StandaloneBarDockControl : BarDockControl
    {
        public StandaloneBarDockControl() { AutoSize = false; }
        public bool IsVertical { get; set; }
    }

    public partial class PopupMenu : Component, ISupportInitialize
    {
        readonly ContextMenuStrip menu = new ContextMenuStrip();
        public PopupMenu() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public bool Opened => menu.Visible;
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public event CancelEventHandler BeforePopup;
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { ItemLinks.AddRange(items); }
        public void ClearLinks() { ItemLinks.Clear(); }
        public void ShowPopup(Point screenPoint) { ShowPopup(Manager, screenPoint); }
        public void ShowPopup(BarManager manager, Point screenPoint)
        {
            var ce = new CancelEventArgs();
            BeforePopup?.Invoke(this, ce);
            if (ce.Cancel) return;
            menu.Items.Clear();
            foreach (var l in ItemLinks)
            {
                if (!l.Visible) continue;
                if (l.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
                var it = l.Item;
                // Here only Always counts as visible, whereas toolbar items built by MakeItem also
                // show OnlyInRuntime, as DevExpress does at runtime.
                var mi = new ToolStripMenuItem(l.Caption, it.DisplayImage) { Enabled = it.Enabled, Visible = it.Visibility == BarItemVisibility.Always, Checked = (it as BarCheckItem)?.Checked ?? (it as BarButtonItem)?.Down ?? false };
                var link = l;
                // Submenus go only one level deep: a BarSubItem nested in a sub item becomes a
                // plain entry that clicks the item instead of opening it, and the Visible and
                // BeginGroup settings of the nested links are ignored; DevExpress nests menus to
                // any depth.
                if (it is BarSubItem sub) foreach (var sl in sub.ItemLinks) { var s2 = sl; var smi = new ToolStripMenuItem(sl.Caption, sl.Item.DisplayImage) { Enabled = sl.Item.Enabled }; smi.Click += (s, e) => s2.Item.OnClick(s2); mi.DropDownItems.Add(smi); }
                else mi.Click += (s, e) => link.Item.OnClick(link);
                menu.Items.Add(mi);
            }
            menu.Closed -= OnClosed; menu.Closed += OnClosed;
            menu.Show(screenPoint);
            Popup?.Invoke(this, EventArgs.Empty);
        }
        void OnClosed(object s, ToolStripDropDownClosedEventArgs e) { CloseUp?.Invoke(this, EventArgs.Empty); }
        public void HidePopup() { menu.Close(); }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) menu.Dispose(); base.Dispose(disposing); }
    }
}
