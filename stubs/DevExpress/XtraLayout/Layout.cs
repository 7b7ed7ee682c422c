// Stand-in for DevExpress.XtraLayout: a panel that places its groups and captioned items
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutType { Vertical, Horizontal }
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren, AutoSize, CustomSize }

    public partial class OptionsItemText { public int TextToControlDistance { get; set; } = 5; public TextAlignModeGroup TextAlignMode { get; set; } }
    public partial class OptionsCustomizationForm { public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; } public bool ShowLoadButton { get; set; } = true; public bool ShowSaveButton { get; set; } = true; }

    public abstract partial class BaseLayoutItem : Component, ISupportInitialize
    {
        Point location; Size size; string text;
        bool textVisible = true;
        internal bool locationSet;
        internal Rectangle bounds;
        public LayoutControlGroup Parent { get; internal set; }
        public LayoutControl Owner => Parent?.Owner ?? ownerCore;
        internal LayoutControl ownerCore;
        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public string Text { get => text; set { text = value; Owner?.PerformLayout(); } }
        public bool TextVisible { get => textVisible; set { textVisible = value; Owner?.PerformLayout(); } }
        public Point Location { get => location; set { location = value; locationSet = true; } }
        public Size Size { get => size; set { size = value; Owner?.PerformLayout(); } }
        public int Width { get => size.Width; set => Size = new Size(value, size.Height); }
        public int Height { get => size.Height; set => Size = new Size(size.Width, value); }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public LayoutVisibility Visibility { get; set; }
        public bool Visible => Visibility != LayoutVisibility.Never && !(Owner?.HiddenItems.Contains(this) ?? false);
        public object Tag { get; set; }
        public void BeginInit() { }
        public void EndInit() { Owner?.PerformLayout(); }
        internal abstract int Measure(int width);
        internal abstract void Arrange(Rectangle r, List<(string, Rectangle, AppearanceObject)> captions);
    }

    public partial class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layout, Control control) { ownerCore = layout; Control = control; }
        public Control Control { get => control; set { control = value; Owner?.PerformLayout(); } }
        public string ControlName => control?.Name;
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public TextAlignModeItem TextAlignMode { get; set; }
        public Locations TextLocation { get; set; }
        internal override int Measure(int width) => Math.Max(Size.Height > 0 ? Size.Height : 24, MinSize.Height);
        internal override void Arrange(Rectangle r, List<(string, Rectangle, AppearanceObject)> captions)
        {
            bounds = r;
            if (SizeConstraintsType == SizeConstraintsType.Custom && MaxSize.Width > 0) r.Width = Math.Min(r.Width, MaxSize.Width);
            if (SizeConstraintsType == SizeConstraintsType.Custom && MaxSize.Height > 0) r.Height = Math.Min(r.Height, MaxSize.Height);
            int labelW = 0;
            if (TextVisible && !string.IsNullOrEmpty(Text))
            {
                labelW = TextSize.Width > 0 ? TextSize.Width : TextRenderer.MeasureText(Text, Owner?.Font ?? Control.DefaultFont).Width;
                captions.Add((Text, new Rectangle(r.X + 2, r.Y, labelW, Math.Min(r.Height, 24)), AppearanceItemCaption));
                labelW += TextToControlDistance;
            }
            if (control == null) return;
            control.Visible = true;
            control.Bounds = new Rectangle(r.X + 2 + labelW, r.Y + 2, Math.Max(10, r.Width - labelW - 4), Math.Max(10, r.Height - 4));
        }
    }

    public partial class EmptySpaceItem : BaseLayoutItem
    {
        internal override int Measure(int width) => Size.Height > 0 ? Size.Height : 10;
        internal override void Arrange(Rectangle r, List<(string, Rectangle, AppearanceObject)> captions) { bounds = r; }
    }

    public partial class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutControlGroup group;
        internal LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item) { item.Parent = group; base.InsertItem(index, item); group.Owner?.PerformLayout(); }
        protected override void RemoveItem(int index) { this[index].Parent = null; base.RemoveItem(index); group.Owner?.PerformLayout(); }
    }

    public partial class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; }
        public LayoutType DefaultLayoutType { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public GroupElementLocation ExpandButtonLocation { get; set; }
        public bool ExpandButtonVisible { get; set; }
        public bool Expanded { get; set; } = true;
        public ContentAlignment ContentImageAlignment { get; set; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public LayoutControlItem AddItem() { var i = new LayoutControlItem(); Items.Add(i); return i; }
        public BaseLayoutItem AddItem(BaseLayoutItem item) { Items.Add(item); return item; }
        public LayoutControlItem AddItem(string text, Control control) { var i = new LayoutControlItem { Text = text, Control = control }; Owner?.Controls.Add(control); Items.Add(i); return i; }
        public LayoutControlGroup AddGroup() => AddGroup(new LayoutControlGroup());
        public LayoutControlGroup AddGroup(string text) => AddGroup(new LayoutControlGroup { Text = text });
        public LayoutControlGroup AddGroup(LayoutControlGroup group) { Items.Add(group); return group; }
        bool ShowsCaption => GroupBordersVisible && TextVisible && Parent != null;
        int Header => ShowsCaption ? 22 : 0;
        int Pad => GroupBordersVisible && Parent != null ? 4 : 0;
        List<List<BaseLayoutItem>> Rows()
        {
            var vis = Items.Where(i => i.Visible).ToList();
            if (DefaultLayoutType == LayoutType.Horizontal) return vis.Count == 0 ? new List<List<BaseLayoutItem>>() : new List<List<BaseLayoutItem>> { vis };
            var rows = new List<List<BaseLayoutItem>>();
            foreach (var g in vis.Where(i => i.locationSet).GroupBy(i => i.Location.Y).OrderBy(g => g.Key)) rows.Add(g.OrderBy(i => i.Location.X).ToList());
            foreach (var i in vis.Where(i => !i.locationSet)) rows.Add(new List<BaseLayoutItem> { i });
            return rows;
        }
        internal override int Measure(int width)
        {
            if (!Expanded) return Header + 2;
            int h = Header + 2 * Pad + Rows().Sum(r => r.Max(i => i.Measure(width / r.Count)));
            return Parent == null ? h : Math.Max(h, DefaultLayoutType == LayoutType.Horizontal ? 0 : Size.Height);
        }
        internal override void Arrange(Rectangle r, List<(string, Rectangle, AppearanceObject)> captions)
        {
            bounds = r;
            if (ShowsCaption) captions.Add((Text, new Rectangle(r.X, r.Y, r.Width, Header), null));
            var content = new Rectangle(r.X + Pad, r.Y + Header + Pad, Math.Max(0, r.Width - 2 * Pad), Math.Max(0, r.Height - Header - 2 * Pad));
            int y = content.Y;
            foreach (var row in Rows())
            {
                int totalW = row.Sum(i => Math.Max(1, i.Size.Width));
                int h = row.Max(i => i.Measure(content.Width / row.Count));
                int x = content.X;
                for (int k = 0; k < row.Count; k++)
                {
                    int w = k == row.Count - 1 ? content.Right - x : row.All(i => i.Size.Width > 0) ? content.Width * row[k].Size.Width / totalW : content.Width / row.Count;
                    row[k].Arrange(Expanded ? new Rectangle(x, y, w, h) : Rectangle.Empty, captions);
                    x += w;
                }
                y += h;
            }
        }
    }

    public partial class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        LayoutControlGroup root;
        int initCount;
        List<(string text, Rectangle r, AppearanceObject a)> captions = new List<(string, Rectangle, AppearanceObject)>();
        public LayoutControl() { AutoScroll = true; Root = new LayoutControlGroup { GroupBordersVisible = false, TextVisible = false }; }
        public LayoutControlGroup Root { get => root; set { root = value; if (value != null) value.ownerCore = this; PerformLayout(); } }
        public List<BaseLayoutItem> HiddenItems { get; } = new List<BaseLayoutItem>();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public bool AllowCustomizationMenu { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { initCount++; }
        public void EndInit() { if (--initCount <= 0) { initCount = 0; PerformLayout(); } }
        public void BeginUpdate() { BeginInit(); }
        public void EndUpdate() { EndInit(); }
        public new void PerformLayout() { if (initCount == 0) base.PerformLayout(); }
        IEnumerable<BaseLayoutItem> AllItems() { IEnumerable<BaseLayoutItem> W(LayoutControlGroup g) => g.Items.SelectMany(i => i is LayoutControlGroup sg ? new[] { i }.Concat(W(sg)) : new[] { i }); return root == null ? Enumerable.Empty<BaseLayoutItem>() : W(root); }
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (root == null || initCount > 0) return;
            var list = new List<(string, Rectangle, AppearanceObject)>();
            int w = ClientSize.Width;
            int h = Math.Max(ClientSize.Height, root.Measure(w));
            foreach (var i in AllItems().OfType<LayoutControlItem>()) if (i.Control != null && !i.Visible) i.Control.Visible = false;
            root.Arrange(new Rectangle(AutoScrollPosition.X, AutoScrollPosition.Y, w, h), list);
            captions = list;
            AutoScrollMinSize = new Size(0, h > ClientSize.Height ? h : 0);
            Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var (text, r, a) in captions)
            {
                if (a == null)
                {
                    e.Graphics.FillRectangle(SystemBrushes.ControlLight, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(r.X + 4, r.Y, r.Width - 8, r.Height), ForeColor, TextFormatFlags.VerticalCenter);
                    continue;
                }
                if (!a.BackColor.IsEmpty) using (var b = new SolidBrush(a.BackColor)) e.Graphics.FillRectangle(b, r);
                TextRenderer.DrawText(e.Graphics, text, a.Options.UseFont ? a.Font : Font, r, a.ForeColor.IsEmpty ? ForeColor : a.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }
        public void SaveLayoutToStream(Stream stream)
        {
            var w = new StreamWriter(stream);
            foreach (var i in AllItems().Where(i => !string.IsNullOrEmpty(i.Name)))
                w.WriteLine(string.Join("\t", i.Name, i.Location.X, i.Location.Y, i.Size.Width, i.Size.Height, HiddenItems.Contains(i) ? 1 : 0, i.Text));
            w.Flush();
        }
        public void RestoreLayoutFromStream(Stream stream)
        {
            var items = AllItems().Where(i => !string.IsNullOrEmpty(i.Name)).GroupBy(i => i.Name).ToDictionary(g => g.Key, g => g.First());
            var r = new StreamReader(stream);
            for (string line; (line = r.ReadLine()) != null;)
            {
                var p = line.Split('\t');
                if (p.Length < 6 || !items.TryGetValue(p[0], out var it)) continue;
                it.Location = new Point(int.Parse(p[1]), int.Parse(p[2]));
                it.Size = new Size(int.Parse(p[3]), int.Parse(p[4]));
                if (p[5] == "1") { if (!HiddenItems.Contains(it)) HiddenItems.Add(it); } else HiddenItems.Remove(it);
                if (p.Length > 6 && it is LayoutControlGroup) it.Text = p[6];
            }
            PerformLayout();
        }
        public void SaveLayoutToXml(string path) { using (var f = File.Create(path)) SaveLayoutToStream(f); }
        public void RestoreLayoutFromXml(string path) { using (var f = File.OpenRead(path)) RestoreLayoutFromStream(f); }
    }
}
