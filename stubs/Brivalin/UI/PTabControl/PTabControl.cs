// Stand-in for the platform's navigator screen: a list of items on the left and the item's tab pages (xtcTab) on the right
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace Brivalin.UI.PTabControl
{
    /// <summary>One item of the navigator list.</summary>
    public partial class PTabVo
    {
        public string Id { get; set; }
        public string ShortName { get; set; }
        public string Name { get; set; }
        public override string ToString() { return string.IsNullOrEmpty(Name) || Name == ShortName ? ShortName : ShortName + "  " + Name; }
    }

    /// <summary>A tab page of a navigator: it shows the item it is given.</summary>
    public partial interface IPTabUI
    {
        PTabVo PTabVo { get; set; }
        PTabControl PTabControl { get; set; }
        void ReloadData();
    }

    /// <summary>
    /// On load: InitTab (the subclass adds its pages to xtcTab; the page tagged "1" is the main one), then the list from GetAllPTabVo.
    /// Picking an item selects the main page and calls GetPTabVo(shortName) (which may hand the item to pages itself); the
    /// pages it left alone then get its result as their PTabVo and reload.
    /// </summary>
    public partial class PTabControl : XtraUserControl
    {
        protected XtraTabControl xtcTab;
        readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        readonly ListBox lstItems = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        readonly Panel left = new Panel { Dock = DockStyle.Left, Width = 200 };
        bool loaded;

        public PTabControl()
        {
            xtcTab = new XtraTabControl { Dock = DockStyle.Fill };
            left.Controls.Add(lstItems);
            left.Controls.Add(lblTitle);
            Controls.Add(xtcTab);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(left);
            lstItems.SelectedIndexChanged += (s, e) => { var vo = lstItems.SelectedItem as PTabVo; if (vo != null) ShowItem(vo.ShortName); };
        }

        /// <summary>The caption above the list.</summary>
        public string Title { get { return lblTitle.Text; } set { lblTitle.Text = value; } }

        /// <summary>The item shown now (null when none).</summary>
        public PTabVo SelectedPTabVo { get; private set; }

        protected virtual void InitTab() { xtcTab.TabPages.Clear(); }
        protected virtual IList<PTabVo> GetAllPTabVo() { return new List<PTabVo>(); }
        protected virtual PTabVo GetPTabVo(string shortName) { return null; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (loaded || DesignMode) return;
            loaded = true;
            InitTab();
            RefreshList(null);
        }

        /// <summary>Reads the list again (after a page saved, added or deleted an item) and shows the given item, else the one shown before, else the first.</summary>
        public void RefreshList(string shortName)
        {
            string keep = shortName ?? SelectedPTabVo?.ShortName;
            var items = GetAllPTabVo() ?? new List<PTabVo>();
            lstItems.BeginUpdate();
            lstItems.Items.Clear();
            foreach (var vo in items) lstItems.Items.Add(vo);
            lstItems.EndUpdate();
            var pick = items.FirstOrDefault(v => v.ShortName == keep) ?? items.FirstOrDefault();
            if (pick == null) { ShowItem(null); return; }
            if (lstItems.SelectedItem == pick) ShowItem(pick.ShortName); else lstItems.SelectedItem = pick;
        }

        void ShowItem(string shortName)
        {
            var main = xtcTab.TabPages.Cast<XtraTabPage>().FirstOrDefault(p => "1".Equals(p.Tag));
            if (main != null && xtcTab.SelectedTabPage != main) xtcTab.SelectedTabPage = main;
            if (xtcTab.TabPages.Count == 0 && shortName == null) return;
            // Pages whose item GetPTabVo set itself keep it; every other page gets the item and reloads.
            var pages = xtcTab.TabPages.Cast<XtraTabPage>().SelectMany(p => p.Controls.OfType<IPTabUI>()).ToList();
            var before = pages.Select(p => p.PTabVo).ToList();
            var vo = GetPTabVo(shortName);
            var left = pages.Where((p, i) => p.PTabVo == before[i]).ToList();
            SelectedPTabVo = vo;
            foreach (var page in left)
            {
                page.PTabVo = vo;
                page.ReloadData();
            }
        }
    }
}
