/*
 * A tab page that lists and edits the receive-data rows of the feed selected in navigation. When
 * shown, it takes the selected PTabVo, loads the combo choices once and queries every row of that
 * feed. The five inputs act both as query filters and as the values for add and update; focusing a
 * grid row copies that row's values into them. Add and update pass through check and setValues,
 * delete asks for confirmation, and all three reload the unfiltered list afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ats.Model.Blender;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.PTabControl;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Feed.Definition
{
    /// <summary>
    /// 数据源定义：本数据源接收哪些数据(RcvDataCfgTbl)——输入适配器、外部服务、货币对、期限(空为SPOT)、外部数据标识。
    /// 上方的输入框既是查询条件，也是新增/修改的值；点选表格行把它的值带到输入框。
    /// </summary>
    public class DefinitionUI : UserControl, IPTabUI
    {
        /// <summary>
        /// 输入适配器的系统参数名
        /// </summary>
        private const string AdapterParam = "InputAdapter";
        /// <summary>
        /// Stands for an empty tenor: shown for rows whose TrmCd is empty and stored back as null.
        /// </summary>
        private const string Spot = "SPOT";

        /// <summary>
        /// The same list object is the grid's DataSource, which lets focused() index into it by
        /// data-source row.
        /// </summary>
        private List<RcvDataCfgTbl> list = new List<RcvDataCfgTbl>();
        /// <summary>
        /// Once true, later reloads skip loadChoices, so the adapter, symbol and tenor choices are
        /// loaded once for the life of the control.
        /// </summary>
        private bool choicesLoaded = false;

        /// <summary>
        /// Each LanguageObject holds an English and a Chinese caption; DisplayCaption supplies the
        /// text for labels, buttons and column headers.
        /// </summary>
        private LanguageObject LOAdapter = new LanguageObject("Input Adapter:", "输入适配器：");
        private LanguageObject LOService = new LanguageObject("Service:", "服务：");
        private LanguageObject LOSymbol = new LanguageObject("Symbol:", "货币对：");
        private LanguageObject LOTenor = new LanguageObject("Tenor:", "期限：");
        private LanguageObject LOIdentification = new LanguageObject("Identification:", "数据标识：");
        private LanguageObject LOQuery = new LanguageObject("Query", "查询");
        private LanguageObject LOAdd = new LanguageObject("Add", "新增");
        private LanguageObject LOUpdate = new LanguageObject("Update", "修改");
        private LanguageObject LODelete = new LanguageObject("Delete", "删除");
        private LanguageObject LOClear = new LanguageObject("Clear", "清空");

        public PTabVo PTabVo { get; set; }

        public PTabControl PTabControl { get; set; }

        /// <summary>
        /// Must be set before the page becomes visible, since loading calls it without a null
        /// check.
        /// </summary>
        public IFeedDefinitionBLLService IFeedDefinitionBLLService { get; set; }

        public DefinitionUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前数据源编号；没有选中数据源时为 null
        /// </summary>
        private decimal? FeedId
        {
            // Needs both a non-empty ShortName and a numeric Id; e.g. Id "12" gives 12, while an
            // empty ShortName or Id "x" gives null.
            get
            {
                decimal id;
                if (PTabVo != null && !string.IsNullOrEmpty(PTabVo.ShortName) && decimal.TryParse(PTabVo.Id, out id))
                {
                    return id;
                }
                return null;
            }
        }

        /// <summary>
        /// 页面显示时取导航上选中的数据源
        /// </summary>
        private void DefinitionUI_VisibleChanged(object sender, EventArgs e)
        {
            // Only the transition to visible reloads; hiding the page does nothing.
            if (Visible && PTabControl != null)
            {
                // Re-read each time the page is shown, so a different feed chosen in navigation is
                // picked up.
                PTabVo = PTabControl.SelectedPTabVo;
                ReloadData();
            }
        }

        public void ReloadData()
        {
            if (!choicesLoaded)
            {
                loadChoices();
            }
            // Passing all nulls lists every row of the current feed without filters.
            query(null, null, null, null, null);
        }

        private void loadChoices()
        {
            // The flag is set before the service calls run.
            choicesLoaded = true;
            cbAdapter.Properties.Items.Clear();
            foreach (StmCdParvalTbl item in IFeedDefinitionBLLService.GetInputAdapterByParam(AdapterParam))
            {
                cbAdapter.Properties.Items.Add(item.ParmNm);
            }
            cbSymbol.Properties.Items.Clear();
            foreach (CcypairTbl item in IFeedDefinitionBLLService.GetPairs())
            {
                cbSymbol.Properties.Items.Add(item.CcypairEngshtnm);
            }
            cbTenor.Properties.Items.Clear();
            // SPOT is always the first tenor choice, followed by the service's tenor codes.
            cbTenor.Properties.Items.Add(Spot);
            foreach (DdlnDefTbl item in IFeedDefinitionBLLService.GetTenor())
            {
                cbTenor.Properties.Items.Add(item.TrmCd);
            }
        }

        private void query(string adapter, string service, string symbol, string tenor, string identification)
        {
            // With no feed selected the grid is bound to an empty list rather than queried.
            list = FeedId.HasValue
                ? IFeedDefinitionBLLService.GetRcvDataCfgTblsById(FeedId.Value, adapter, service, symbol, tenor, identification)
                : new List<RcvDataCfgTbl>();
            gridControl1.DataSource = list;
            gridControl1.RefreshDataSource();
        }

        private RcvDataCfgTbl focused()
        {
            // Converts the view's row handle to the index in list, so it stays correct after
            // sorting; no focused row or an out-of-range index yields null.
            int index = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);
            return index >= 0 && index < list.Count ? list[index] : null;
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            RcvDataCfgTbl po = focused();
            if (po == null)
            {
                return;
            }
            // Fills the inputs from the focused row so it can be edited and saved with Update.
            cbAdapter.Text = po.AdptNm;
            txService.Text = po.ExtSvcNm;
            cbSymbol.Text = po.CcypairEngshtnm;
            cbTenor.Text = string.IsNullOrEmpty(po.TrmCd) ? Spot : po.TrmCd;
            txIdentification.Text = po.ExtDataIdf;
        }

        private void btQuery_Click(object sender, EventArgs e)
        {
            // Trimmed input texts serve as filters; empty strings are passed as they are, not as
            // null.
            query(cbAdapter.Text.Trim(), txService.Text.Trim(), cbSymbol.Text.Trim(), cbTenor.Text.Trim(), txIdentification.Text.Trim());
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            // Clearing every input and reloading with nulls restores the full list of the feed.
            cbAdapter.Text = "";
            txService.Text = "";
            cbSymbol.Text = "";
            cbTenor.Text = "";
            txIdentification.Text = "";
            query(null, null, null, null, null);
        }

        /// <summary>
        /// 适配器、货币对、期限、数据标识必填；同一数据源下数据标识不可重复(除了正在修改的这一行)
        /// </summary>
        private bool check(RcvDataCfgTbl self)
        {
            // Checks run in order: feed selected, required fields filled, then identification
            // unique; the first failure shows a message and stops.
            if (!FeedId.HasValue)
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Please select a feed first!", "请先选择数据源！" });
                return false;
            }
            if (string.IsNullOrEmpty(cbAdapter.Text.Trim()) || string.IsNullOrEmpty(cbSymbol.Text.Trim())
                || string.IsNullOrEmpty(cbTenor.Text.Trim()) || string.IsNullOrEmpty(txIdentification.Text.Trim()))
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Value can't be empty!", "值不能为空！" });
                return false;
            }
            // With self null any existing row with this identification rejects the add; on update
            // a row counts only if its SeqNo differs, e.g. editing SeqNo 5 whose only match is
            // SeqNo 5 passes.
            foreach (RcvDataCfgTbl item in IFeedDefinitionBLLService.GetRcvDataCfgTblsByIdentificationId(FeedId.Value.ToString(), txIdentification.Text.Trim()))
            {
                if (self == null || item.SeqNo != self.SeqNo)
                {
                    MsgBox.InfoMsgBox("Info", new string[] { "Identification already exists!", "数据标识已存在！" });
                    return false;
                }
            }
            return true;
        }

        private void setValues(RcvDataCfgTbl po)
        {
            // FeedId.Value is safe here only because check has already confirmed a feed is
            // selected.
            po.DtsrSn = FeedId.Value;
            po.AdptNm = cbAdapter.Text.Trim();
            po.ExtSvcNm = txService.Text.Trim();
            po.CcypairEngshtnm = cbSymbol.Text.Trim();
            // The inverse of the mapping used when a row is focused: SPOT is stored as null.
            po.TrmCd = cbTenor.Text.Trim() == Spot ? null : cbTenor.Text.Trim();
            po.ExtDataIdf = txIdentification.Text.Trim();
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            if (!check(null))
            {
                return;
            }
            RcvDataCfgTbl po = new RcvDataCfgTbl();
            setValues(po);
            // The list is reloaded whether or not the insert succeeded.
            if (!IFeedDefinitionBLLService.Insert_RcvDataCfgTbl(po))
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Save failed!", "保存不成功！" });
            }
            query(null, null, null, null, null);
        }

        private void btUpdate_Click(object sender, EventArgs e)
        {
            // Update writes the new values into the focused row object itself before saving; the
            // following query replaces the list.
            RcvDataCfgTbl po = focused();
            if (po == null || !check(po))
            {
                return;
            }
            setValues(po);
            if (!IFeedDefinitionBLLService.Update_RcvDataCfgTbl(po))
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Save failed!", "保存不成功！" });
            }
            query(null, null, null, null, null);
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            RcvDataCfgTbl po = focused();
            if (po == null)
            {
                return;
            }
            // Anything but OK in the confirmation cancels the delete.
            if (MsgBox.InfoMsgBox("Warning", new string[] { "Whether you need to delete?", "是否需要删除？" }, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            if (!IFeedDefinitionBLLService.Delete_RcvDataCfgTbl(po))
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Delete failed!", "删除不成功！" });
            }
            query(null, null, null, null, null);
        }

        private LabelControl label(LanguageObject text)
        {
            LabelControl lb = new LabelControl();
            lb.Anchor = AnchorStyles.Right;
            lb.Text = text.DisplayCaption;
            return lb;
        }

        private SimpleButton button(LanguageObject text, EventHandler click)
        {
            SimpleButton bt = new SimpleButton();
            bt.Size = new System.Drawing.Size(80, 26);
            bt.Text = text.DisplayCaption;
            bt.Click += click;
            return bt;
        }

        private GridColumn column(string fieldName, LanguageObject caption, int index)
        {
            GridColumn c = new GridColumn();
            c.FieldName = fieldName;
            // Drops trailing ASCII or full-width colons, so "Symbol:" becomes the header "Symbol".
            c.Caption = caption.DisplayCaption.TrimEnd(':', '：');
            c.Name = "gc" + fieldName;
            c.OptionsColumn.AllowEdit = false;
            c.Visible = true;
            c.VisibleIndex = index;
            c.Width = 120;
            return c;
        }

        /// <summary>
        /// Lays out a six-column table: two rows of label/input pairs, then the button row and the
        /// grid, each spanning all six columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panelButtons = new FlowLayoutPanel();
            this.cbAdapter = new ComboBoxEdit();
            this.txService = new TextEdit();
            this.cbSymbol = new ComboBoxEdit();
            this.cbTenor = new ComboBoxEdit();
            this.txIdentification = new TextEdit();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(label(LOAdapter), 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbAdapter, 1, 0);
            this.tableLayoutPanel1.Controls.Add(label(LOService), 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txService, 3, 0);
            this.tableLayoutPanel1.Controls.Add(label(LOIdentification), 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.txIdentification, 5, 0);
            this.tableLayoutPanel1.Controls.Add(label(LOSymbol), 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbSymbol, 1, 1);
            this.tableLayoutPanel1.Controls.Add(label(LOTenor), 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbTenor, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelButtons, 0, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.panelButtons, 6);
            this.tableLayoutPanel1.Controls.Add(this.gridControl1, 0, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.gridControl1, 6);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.panelButtons.Controls.Add(button(LOQuery, btQuery_Click));
            this.panelButtons.Controls.Add(button(LOClear, btClear_Click));
            this.panelButtons.Controls.Add(button(LOAdd, btAdd_Click));
            this.panelButtons.Controls.Add(button(LOUpdate, btUpdate_Click));
            this.panelButtons.Controls.Add(button(LODelete, btDelete_Click));
            this.panelButtons.Dock = DockStyle.Fill;
            this.panelButtons.Name = "panelButtons";
            this.cbAdapter.Dock = DockStyle.Fill;
            this.cbAdapter.Name = "cbAdapter";
            this.txService.Dock = DockStyle.Fill;
            this.txService.Name = "txService";
            this.cbSymbol.Dock = DockStyle.Fill;
            this.cbSymbol.Name = "cbSymbol";
            this.cbTenor.Dock = DockStyle.Fill;
            this.cbTenor.Name = "cbTenor";
            this.txIdentification.Dock = DockStyle.Fill;
            this.txIdentification.Name = "txIdentification";
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.Columns.AddRange(new GridColumn[] {
                column("AdptNm", LOAdapter, 0),
                column("ExtSvcNm", LOService, 1),
                column("CcypairEngshtnm", LOSymbol, 2),
                column("TrmCd", LOTenor, 3),
                column("ExtDataIdf", LOIdentification, 4)});
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DefinitionUI";
            this.Size = new System.Drawing.Size(700, 400);
            this.VisibleChanged += new EventHandler(this.DefinitionUI_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel panelButtons;
        private ComboBoxEdit cbAdapter;
        private TextEdit txService;
        private ComboBoxEdit cbSymbol;
        private ComboBoxEdit cbTenor;
        private TextEdit txIdentification;
        private GridControl gridControl1;
        private GridView gridView1;
    }
}
