// Stand-in for the platform's record toolbar: Insert, Update, Delete, Search, Refresh buttons, shown and enabled by '1'/'0' strings in that order
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace Brivalin.Quariro.Utils.UI.Dailog
{
    public partial class XtraUserToolBar : XtraUserControl
    {
        public BarButtonItem m_barInsert = new BarButtonItem { Caption = "Insert" }, m_barUpdate = new BarButtonItem { Caption = "Update" },
            m_barDelete = new BarButtonItem { Caption = "Delete" }, m_barSearch = new BarButtonItem { Caption = "Search" }, m_barRefresh = new BarButtonItem { Caption = "Refresh" };
        readonly BarManager manager = new BarManager();
        readonly Bar bar;
        readonly System.Collections.Generic.List<BarButtonItem> items = new System.Collections.Generic.List<BarButtonItem>();
        string show = "11111", enable = "11111";

        public XtraUserToolBar()
        {
            Size = new Size(400, 26);
            bar = new Bar(manager, "Tools") { DockStyle = BarDockStyle.Top };
            foreach (var b in new[] { m_barInsert, m_barUpdate, m_barDelete, m_barSearch, m_barRefresh }) AddItem(b);
            manager.Form = this;
        }

        /// <summary>Adds a button after the others (its character follows theirs in the show/enable strings).</summary>
        protected void AddItem(BarButtonItem b) { items.Add(b); manager.Items.Add(b); bar.AddItem(b); }

        BarButtonItem[] Items { get { return items.ToArray(); } }

        /// <summary>One character per button (Insert, Update, Delete, Search, Refresh): '1' shows it.</summary>
        public string ShowItemValue
        {
            get { return show; }
            set { show = value ?? ""; for (int i = 0; i < Items.Length; i++) Items[i].Visibility = i < show.Length && show[i] == '1' ? BarItemVisibility.Always : BarItemVisibility.Never; }
        }

        /// <summary>One character per button (Insert, Update, Delete, Search, Refresh): '1' enables it.</summary>
        public string EnableItemValue
        {
            get { return enable; }
            set { enable = value ?? ""; for (int i = 0; i < Items.Length; i++) Items[i].Enabled = i < enable.Length && enable[i] == '1'; }
        }
    }
}
