// Stand-in for DevExpress.XtraTab: XtraTabControl and XtraTabPage on a WinForms TabControl
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Left, Right, Bottom }
    public enum ClosePageButtonShowMode { Default, InAllTabPageHeaders, InActiveTabPageHeader, InAllTabPagesAndTabControlHeader, InTabControlHeader, InActiveTabPageAndTabControlHeader, InActiveTabPageHeaderAndOnMouseHover }
    public enum TabButtonShowMode { Default, Always, Never, WhenNeeded }

    public partial class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public partial class XtraTabPage : TabPage
    {
        bool pageVisible = true, pageEnabled = true;
        public XtraTabPage() { Appearance.PageClient.Changed += (s, e) => { if (!Appearance.PageClient.BackColor.IsEmpty) BackColor = Appearance.PageClient.BackColor; }; UseVisualStyleBackColor = true; }
        public XtraTabPage(string text) : this() { Text = text; }
        internal XtraTabControl owner;
        public XtraTabControl TabControl => owner;
        public PageAppearance Appearance { get; } = new PageAppearance();
        public bool PageVisible { get => pageVisible; set { pageVisible = value; owner?.SyncPages(); } }
        public bool PageEnabled { get => pageEnabled; set { pageEnabled = value; } }
        /// <summary>
        /// Image, ImageIndex, Tooltip, TooltipTitle and ShowCloseButton are only stored and are
        /// never drawn or shown here. The library shows them on the page header.
        /// </summary>
        public Image Image { get; set; }
        public new int ImageIndex { get; set; } = -1;
        public string Tooltip { get; set; }
        public DefaultBoolean ShowCloseButton { get; set; }
        public string TooltipTitle { get; set; }
    }

    public partial class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public XtraTabPage this[int index] => pages[index];
        public int Count => pages.Count;
        public XtraTabPage Add() => Add("");
        public XtraTabPage Add(string text) { var p = new XtraTabPage(text); Add(p); return p; }
        public void Add(XtraTabPage page) { Insert(pages.Count, page); }
        public void AddRange(XtraTabPage[] items) { foreach (var p in items) { p.owner = owner; pages.Add(p); } owner.SyncPages(); }
        public void Insert(int index, XtraTabPage page) { page.owner = owner; pages.Remove(page); pages.Insert(Math.Min(index, pages.Count), page); owner.SyncPages(); }
        public void Remove(XtraTabPage page) { if (pages.Remove(page)) { page.owner = null; owner.SyncPages(); } }
        public void RemoveAt(int index) { Remove(pages[index]); }
        public void Clear() { foreach (var p in pages) p.owner = null; pages.Clear(); owner.SyncPages(); }
        public int IndexOf(XtraTabPage page) => pages.IndexOf(page);
        public bool Contains(XtraTabPage page) => pages.Contains(page);
        public void Move(int newIndex, XtraTabPage page) { Insert(newIndex, page); }
        public IEnumerator<XtraTabPage> GetEnumerator() => pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => pages.GetEnumerator();
    }

    public partial class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public partial class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public partial class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage current;
        bool syncingPages;
        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            ControlAdded += (s, e) => { if (!syncingPages && e.Control is XtraTabPage p && !TabPages.Contains(p)) { p.owner = this; TabPages.Add(p); } };
        }
        public new XtraTabPageCollection TabPages { get; }
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// AppearancePage, Appearance and LookAndFeel are kept but never applied in this stub; only
        /// each page's own PageClient back colour reaches the page. The library paints headers and
        /// pages from them.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public object Images { get; set; }
        public TabHeaderLocation HeaderLocation { get => (TabHeaderLocation)(int)Alignment; set => Alignment = (TabAlignment)(int)value; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        /// <summary>
        /// This is only stored, so tab headers always show in this stub, while the library hides
        /// them when it is False.
        /// </summary>
        public DefaultBoolean ShowTabHeader { get; set; }
        public DefaultBoolean MultiLine { get => base.Multiline ? DefaultBoolean.True : DefaultBoolean.False; set => base.Multiline = value == DefaultBoolean.True; }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event EventHandler CloseButtonClick;
        public XtraTabPage SelectedTabPage { get => current; set { if (value != null && value.PageVisible && base.TabPages.Contains(value)) SelectedTab = value; if (SelectedTab != current) OnSelectedIndexChanged(EventArgs.Empty); } }
        public int SelectedTabPageIndex { get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage); set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; } }
        internal void SyncPages()
        {
            syncingPages = true;
            try
            {
                var want = TabPages.Where(p => p.PageVisible).ToList();
                var have = base.TabPages.Cast<TabPage>().ToList();
                if (want.SequenceEqual(have.OfType<XtraTabPage>()) && have.Count == want.Count) return;
                var sel = SelectedTab;
                SuspendLayout();
                // Mono's tab control, on losing its last page while focus is on it, looks up the page still selected and throws;
                // once its strip has scrolled, it sizes the tabs before the first one shown after each removal and indexes past
                // the pages left: selecting the first page (from none) scrolls the strip back to its start
                if (want.Count == 0 && have.Count > 0) { base.SelectedIndex = -1; base.SelectedIndex = 0; base.SelectedIndex = -1; }
                foreach (var p in have.Where(p => !want.Contains(p))) base.TabPages.Remove(p);
                for (int i = 0; i < want.Count; i++)
                {
                    int at = base.TabPages.IndexOf(want[i]);
                    if (at == i) continue;
                    if (at >= 0) base.TabPages.Remove(want[i]);
                    base.TabPages.Insert(i, want[i]);
                }
                if (sel != null && base.TabPages.Contains(sel)) SelectedTab = sel;
                if (SelectedTab != null) SelectedTab.Show(); // Mono leaves the page that follows a removed selected page hidden
                ResumeLayout();
            }
            finally { syncingPages = false; }
            OnSelectedIndexChanged(EventArgs.Empty);
        }
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            var next = e.TabPage as XtraTabPage;
            if (e.Cancel || syncingPages || next == current) return;
            if (next != null && !next.PageEnabled) { e.Cancel = true; return; }
            var ce = new TabPageChangingEventArgs(current, next);
            SelectedPageChanging?.Invoke(this, ce);
            e.Cancel = ce.Cancel;
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (syncingPages) return;
            base.OnSelectedIndexChanged(e);
            var now = SelectedTab as XtraTabPage;
            if (now == current) return;
            var prev = current; current = now;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, now));
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // No close buttons are drawn in this stub. With any mode other than Default, a middle
            // click on a tab header raises CloseButtonClick instead, while the library raises it
            // from the close buttons it draws according to the mode.
            if (e.Button == MouseButtons.Middle && ClosePageButtonShowMode != ClosePageButtonShowMode.Default)
                for (int i = 0; i < base.TabPages.Count; i++) if (GetTabRect(i).Contains(e.Location)) CloseButtonClick?.Invoke(this, new ViewInfo.ClosePageButtonEventArgs(base.TabPages[i] as XtraTabPage));
        }
        public void BeginInit() { }
        public void EndInit() { SyncPages(); }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public partial class ClosePageButtonEventArgs : System.EventArgs
    {
        public ClosePageButtonEventArgs(DevExpress.XtraTab.XtraTabPage page) { Page = page; PrevPage = page; }
        public object Page { get; }
        public object PrevPage { get; }
    }
}
