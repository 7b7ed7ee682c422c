/*
 * Lets the user choose a feed and move its received symbol and tenor rows into or out of the
 * selected group. ReloadData refills the feed combo from IGroupBLLService, and refresh re-reads
 * both lists: available comes from the chosen feed and defined from the whole group. The grids
 * bind to projections that keep list order, so a grid row's data-source index is also its position
 * in available or defined. Add and Remove each write one OfrGrpgDefTbl, keep the group's DtsrStTbl
 * row for that feed in step, and then always call refresh, so the grids are re-read after every
 * attempt, including failed ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Model.Blender;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.PTabControl;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.Definition
{
    /// <summary>
    /// 报价组定义：组从哪些数据源取哪些货币对/期限(OfrGrpgDefTbl)。
    /// 左边是所选数据源接收的数据(RcvDataCfgTbl)，右边是本组已定义的；加入/移除。
    /// 组里有某数据源的第一条定义时新增它的数据源状态(DtsrStTbl)，最后一条移除时删掉。
    /// </summary>
    public class GDefinitionUI : UserControl, IPTabUI
    {
        /// <summary>
        /// Shown for an empty tenor, and also used as the tenor value in the duplicate check in
        /// btAdd_Click.
        /// </summary>
        private const string Spot = "SPOT";

        /// <summary>
        /// Kept in the same order as the combo items, so the combo's SelectedIndex is an index into
        /// this list.
        /// </summary>
        private List<DtsrDefTbl> feeds = new List<DtsrDefTbl>();
        /// <summary>
        /// Rows the selected feed receives; index-aligned with gridAvailable.
        /// </summary>
        private List<RcvDataCfgTbl> available = new List<RcvDataCfgTbl>();
        /// <summary>
        /// Rows already in the group; index-aligned with gridDefined.
        /// </summary>
        private List<OfrGrpgDefTbl> defined = new List<OfrGrpgDefTbl>();

        private LanguageObject LOFeed = new LanguageObject("Feed:", "数据源：");
        private LanguageObject LOAvailable = new LanguageObject("Data Of The Feed", "数据源接收的数据");
        private LanguageObject LODefined = new LanguageObject("Data Of The Group", "本组的数据");
        private LanguageObject LOSymbol = new LanguageObject("Symbol", "货币对");
        private LanguageObject LOTenor = new LanguageObject("Tenor", "期限");
        private LanguageObject LOFeedName = new LanguageObject("Feed", "数据源");
        private LanguageObject LOAdd = new LanguageObject("Add >>", "加入 >>");
        private LanguageObject LORemove = new LanguageObject("<< Remove", "<< 移除");

        public PTabVo PTabVo { get; set; }

        public PTabControl PTabControl { get; set; }

        public IGroupBLLService IGroupBLLService { get; set; }

        public GDefinitionUI()
        {
            InitializeComponent();
        }

        private string GroupId
        {
            // No group while the tab value is missing or has no ShortName; Add, Remove and the
            // defined list all stop on null.
            get { return PTabVo == null || string.IsNullOrEmpty(PTabVo.ShortName) ? null : PTabVo.Id; }
        }

        private DtsrDefTbl Feed
        {
            // Null when nothing is selected or the index lies past the end of feeds, for example
            // after the list was reloaded with fewer entries.
            get { return cbFeed.SelectedIndex >= 0 && cbFeed.SelectedIndex < feeds.Count ? feeds[cbFeed.SelectedIndex] : null; }
        }

        /// <summary>
        /// 页面显示时取导航上选中的组
        /// </summary>
        private void GDefinitionUI_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && PTabControl != null)
            {
                PTabVo = PTabControl.SelectedPTabVo;
                ReloadData();
            }
        }

        public void ReloadData()
        {
            // The feed list is fetched again on every reload, so feeds added elsewhere appear
            // here.
            feeds = IGroupBLLService.SelectDtsrDefTbls();
            // The old position is read before the items are rebuilt. With three feeds and index 2
            // the selection stays at 2; if only two feeds come back it falls to 0; with none it
            // becomes -1.
            int index = cbFeed.SelectedIndex;
            cbFeed.Properties.Items.Clear();
            foreach (DtsrDefTbl feed in feeds)
            {
                cbFeed.Properties.Items.Add(feed.DtsrNm);
            }
            cbFeed.SelectedIndex = index >= 0 && index < feeds.Count ? index : (feeds.Count > 0 ? 0 : -1);
            // The lists are reloaded here directly, not only through the combo's change event.
            refresh();
        }

        private void cbFeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            refresh();
        }

        private string feedName(decimal dtsrSn)
        {
            // A DtsrSn that matches no loaded feed is shown as its number, so 7 becomes "7".
            DtsrDefTbl feed = feeds.FirstOrDefault(f => f.DtsrSn == dtsrSn);
            return feed == null ? dtsrSn.ToString() : feed.DtsrNm;
        }

        private static string tenorText(string trmCd)
        {
            // A null or empty tenor is displayed as SPOT.
            return string.IsNullOrEmpty(trmCd) ? Spot : trmCd;
        }

        private void refresh()
        {
            // No selected feed yields an empty list instead of a service call.
            available = Feed == null ? new List<RcvDataCfgTbl>() : IGroupBLLService.GetRcvDataCfgTblsByFeedId(Feed.DtsrSn);
            defined = GroupId == null ? new List<OfrGrpgDefTbl>() : IGroupBLLService.GetOfrGrpgDefTblsByParams(GroupId, 0, "", "");
            // Anonymous projections supply the Feed, CcypairEngshtnm and TrmCd field names that
            // the grid columns bind to.
            gridAvailable.DataSource = available.Select(r => new { r.CcypairEngshtnm, TrmCd = tenorText(r.TrmCd) }).ToList();
            gridDefined.DataSource = defined.Select(d => new { Feed = feedName(d.DtsrSn), d.CcypairEngshtnm, TrmCd = tenorText(d.TrmCd) }).ToList();
            gridAvailable.RefreshDataSource();
            gridDefined.RefreshDataSource();
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // Converts the focused row handle into a position in available; a negative value means
            // no usable row is focused.
            int index = viewAvailable.GetDataSourceRowIndex(viewAvailable.FocusedRowHandle);
            if (GroupId == null || Feed == null || index < 0 || index >= available.Count)
            {
                return;
            }
            RcvDataCfgTbl rcv = available[index];
            string tenor = tenorText(rcv.TrmCd);
            // The check sends SPOT for an empty tenor, while the row that gets inserted stores
            // null for it.
            if (IGroupBLLService.GetOfrGrpgDefTblsByParams(GroupId, Feed.DtsrSn, rcv.CcypairEngshtnm, tenor).Count > 0)
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Already in the group!", "已在本组中！" });
                return;
            }
            // The group counts as new to this feed when it has no DtsrStTbl row for it; that row
            // is inserted only after the definition itself has been saved.
            bool firstOfFeed = IGroupBLLService.GetDtsrStTblByParams(GroupId, Feed.DtsrSn).Count == 0;
            OfrGrpgDefTbl po = new OfrGrpgDefTbl();
            po.OfrGrpgId = GroupId;
            po.DtsrSn = Feed.DtsrSn;
            po.CcypairEngshtnm = rcv.CcypairEngshtnm;
            // An empty tenor is stored as null.
            po.TrmCd = string.IsNullOrEmpty(rcv.TrmCd) ? null : rcv.TrmCd;
            bool flag = IGroupBLLService.Insert_OfrGrpgDefTbl(po);
            // If the state insert fails, flag turns false and the failure box is shown, even
            // though the definition row was already inserted.
            if (flag && firstOfFeed)
            {
                DtsrStTbl st = new DtsrStTbl();
                st.OfrGrpgId = GroupId;
                st.DtsrSn = Feed.DtsrSn;
                flag = IGroupBLLService.Insert_DtsrStTbl(st);
            }
            if (!flag)
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Save failed!", "保存不成功！" });
            }
            refresh();
        }

        private void btRemove_Click(object sender, EventArgs e)
        {
            int index = viewDefined.GetDataSourceRowIndex(viewDefined.FocusedRowHandle);
            if (GroupId == null || index < 0 || index >= defined.Count)
            {
                return;
            }
            OfrGrpgDefTbl po = defined[index];
            bool flag = IGroupBLLService.Delete_OfrGrpgDefTbl(po);
            // After a successful delete the feed's remaining rows in the group are counted; at
            // zero the group's DtsrStTbl row for that feed is deleted too.
            if (flag && IGroupBLLService.GetOfrGrpgDefTblsByParams(GroupId, po.DtsrSn, "", "").Count == 0)
            {
                flag = IGroupBLLService.Delete_DtsrStTbl(GroupId, po.DtsrSn);
            }
            if (!flag)
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Delete failed!", "删除不成功！" });
            }
            refresh();
        }

        /// <summary>
        /// Columns are read-only and made visible at the given position.
        /// </summary>
        private GridColumn column(string fieldName, LanguageObject caption, int index)
        {
            GridColumn c = new GridColumn();
            c.FieldName = fieldName;
            c.Caption = caption.DisplayCaption;
            c.OptionsColumn.AllowEdit = false;
            c.Visible = true;
            c.VisibleIndex = index;
            return c;
        }

        /// <summary>
        /// Wraps a grid in a captioned box, with both filling their cells.
        /// </summary>
        private GroupControl box(LanguageObject caption, GridControl grid)
        {
            GroupControl g = new GroupControl();
            g.Text = caption.DisplayCaption;
            g.Dock = DockStyle.Fill;
            grid.Dock = DockStyle.Fill;
            g.Controls.Add(grid);
            return g;
        }

        private SimpleButton button(LanguageObject text, EventHandler click)
        {
            SimpleButton bt = new SimpleButton();
            // Buttons here are 90 px wide, wide enough for the arrow captions.
            bt.Size = new System.Drawing.Size(90, 26);
            bt.Text = text.DisplayCaption;
            bt.Click += click;
            return bt;
        }

        /// <summary>
        /// Two rows (34 px feed picker across all columns, then the grids) and three columns:
        /// available grid 50%, a fixed 110 px button column, defined grid 50%.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panelTop = new FlowLayoutPanel();
            this.panelButtons = new FlowLayoutPanel();
            this.cbFeed = new ComboBoxEdit();
            this.gridAvailable = new GridControl();
            this.viewAvailable = new GridView();
            this.gridDefined = new GridControl();
            this.viewDefined = new GridView();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelTop, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.panelTop, 3);
            this.tableLayoutPanel1.Controls.Add(box(LOAvailable, this.gridAvailable), 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelButtons, 1, 1);
            this.tableLayoutPanel1.Controls.Add(box(LODefined, this.gridDefined), 2, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            LabelControl lbFeed = new LabelControl();
            lbFeed.Text = LOFeed.DisplayCaption;
            lbFeed.Margin = new Padding(3, 8, 3, 3);
            this.panelTop.Controls.Add(lbFeed);
            this.panelTop.Controls.Add(this.cbFeed);
            this.panelTop.Dock = DockStyle.Fill;
            this.panelTop.Name = "panelTop";
            this.cbFeed.Name = "cbFeed";
            this.cbFeed.Size = new System.Drawing.Size(200, 22);
            this.cbFeed.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbFeed.SelectedIndexChanged += new EventHandler(this.cbFeed_SelectedIndexChanged);
            this.panelButtons.FlowDirection = FlowDirection.TopDown;
            this.panelButtons.Padding = new Padding(0, 60, 0, 0);
            this.panelButtons.Controls.Add(button(LOAdd, btAdd_Click));
            this.panelButtons.Controls.Add(button(LORemove, btRemove_Click));
            this.panelButtons.Dock = DockStyle.Fill;
            this.panelButtons.Name = "panelButtons";
            this.gridAvailable.MainView = this.viewAvailable;
            this.gridAvailable.Name = "gridAvailable";
            this.gridAvailable.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.viewAvailable });
            this.viewAvailable.GridControl = this.gridAvailable;
            this.viewAvailable.Name = "viewAvailable";
            this.viewAvailable.OptionsView.ShowGroupPanel = false;
            this.viewAvailable.Columns.AddRange(new GridColumn[] {
                column("CcypairEngshtnm", LOSymbol, 0),
                column("TrmCd", LOTenor, 1)});
            this.gridDefined.MainView = this.viewDefined;
            this.gridDefined.Name = "gridDefined";
            this.gridDefined.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.viewDefined });
            this.viewDefined.GridControl = this.gridDefined;
            this.viewDefined.Name = "viewDefined";
            this.viewDefined.OptionsView.ShowGroupPanel = false;
            this.viewDefined.Columns.AddRange(new GridColumn[] {
                column("Feed", LOFeedName, 0),
                column("CcypairEngshtnm", LOSymbol, 1),
                column("TrmCd", LOTenor, 2)});
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "GDefinitionUI";
            this.Size = new System.Drawing.Size(700, 400);
            this.VisibleChanged += new EventHandler(this.GDefinitionUI_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel panelTop;
        private FlowLayoutPanel panelButtons;
        private ComboBoxEdit cbFeed;
        private GridControl gridAvailable;
        private GridView viewAvailable;
        private GridControl gridDefined;
        private GridView viewDefined;
    }
}
