/*
 * Shows deals in a paged grid. On Load, Init builds the columns from DisplayFieldNames ordered by
 * Index, fills the pair list, binds the deals list, subscribes to DealLogOrderHandler and queries
 * page 1. Query asks IDealLogBLLService for the number of rows matching the role and pair, derives
 * the page count, and replaces the list with one page. Deals pushed by the handler are inserted
 * above the current page without a new query, and the subscription is removed on Dispose.
 * Double-click and the option-only context menu act on the focused row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.DalreTor.Plugin.Trading.DealLog.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.Common.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.FX
{
    /// <summary>
    /// 成交查询: the desk's deals a page at a time through IDealLogBLLService (columns from DisplayFieldNames), the deals
    /// DealLogOrderHandler raises put on top; a double-click opens the deal with its child deals (option, IRS/CRS or FX overview);
    /// on an option deal the right-click menu opens its lifecycle tickets (extension, hedge, change date, advance stop) in the ticket window.
    /// </summary>
    public class DealLogGUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        public IDealLogBLLService IDealLogBLLService { get; set; }
        public DealLogOrderHandler DealLogOrderHandler { get; set; }
        public List<DisplayFieldName> DisplayFieldNames { get; set; }
        /// <summary>
        /// Rows per page; it is also the divisor for the page count.
        /// </summary>
        public int PageSize { get; set; } = 50;
        /// <summary>C: the deals as the customer (taker) sees them, T: as the trader (maker).</summary>
        public string RoleType { get; set; } = "C";

        private ComboBoxEdit cbePair = new ComboBoxEdit();
        private SimpleButton btnQuery = new SimpleButton { Text = "查询" };
        private SimpleButton btnPrev = new SimpleButton { Text = "上一页" };
        private SimpleButton btnNext = new SimpleButton { Text = "下一页" };
        private LabelControl lblPage = new LabelControl();
        private GridControl gridControl1 = new GridControl();
        private GridView gridView1 = new GridView();
        private BindingList<DalreTorFXDeal> deals = new BindingList<DalreTorFXDeal>();
        /// <summary>
        /// page is 1-based; pages is at least 1 after any Query.
        /// </summary>
        private int page = 1, pages = 1;
        private ContextMenuStrip cmsOption = new ContextMenuStrip();

        public DealLogGUI()
        {
            Panel top = new Panel { Dock = DockStyle.Top, Height = 30 };
            var lbl = new LabelControl { Text = "货币对" };
            lbl.SetBounds(6, 8, 50, 14);
            cbePair.SetBounds(60, 4, 110, 20);
            btnQuery.SetBounds(180, 3, 70, 23);
            btnPrev.SetBounds(260, 3, 70, 23);
            btnNext.SetBounds(336, 3, 70, 23);
            lblPage.SetBounds(416, 8, 120, 14);
            top.Controls.AddRange(new Control[] { lbl, cbePair, btnQuery, btnPrev, btnNext, lblPage });
            gridControl1.MainView = gridView1;
            gridControl1.Dock = DockStyle.Fill;
            gridView1.OptionsBehavior.Editable = false;
            Controls.Add(gridControl1);
            Controls.Add(top);
            // A new query always restarts at page 1, and the pair filter is read from the combo
            // text on every query.
            btnQuery.Click += (s, e) => { page = 1; Query(); };
            // These checks keep page within 1 to pages, as last computed by Query.
            btnPrev.Click += (s, e) => { if (page > 1) { page--; Query(); } };
            btnNext.Click += (s, e) => { if (page < pages) { page++; Query(); } };
            gridView1.DoubleClick += (s, e) => ShowOverView(gridView1.GetFocusedRow() as DalreTorFXDeal);
            // Each pair is a menu caption and the SecurityType that its ticket request will carry.
            foreach (string[] item in new[] { new[] { "期权展期", "OPTExtension" }, new[] { "期权对冲", "OPTHedge" }, new[] { "调整到期日", "OPTChangeDate" }, new[] { "提前终止", "OPTStop" } })
            {
                // Each handler captures its own securityType.
                string securityType = item[1];
                cmsOption.Items.Add(item[0], null, (s, e) => ShowTicket(gridView1.GetFocusedRow() as DalreTorFXDeal, securityType));
            }
            // The menu opens only when the focused row is an option deal; otherwise opening is
            // cancelled.
            cmsOption.Opening += (s, e) => e.Cancel = !(gridView1.GetFocusedRow() is DalreTorFXDeal deal && deal.SecurityType == Ats.Model.MO.MessageDictionary.FieldsEnum.SecurityType.Option);
            gridControl1.ContextMenuStrip = cmsOption;
            Load += (s, e) => Init();
            // Removes OnOrder from the handler so it does not keep calling into the disposed
            // control.
            Disposed += (s, e) => { if (DealLogOrderHandler != null) DealLogOrderHandler.OrderEvent -= OnOrder; };
        }

        private void Init()
        {
            // Without the service nothing is set up: there are no columns, no binding, no
            // subscription and no query.
            if (IDealLogBLLService == null) return;
            // A null list produces no columns.
            foreach (DisplayFieldName f in (DisplayFieldNames ?? new List<DisplayFieldName>()).OrderBy(f => f.Index))
            {
                var c = new GridColumn { FieldName = f.FieldName, Caption = f.NameCN, Visible = f.Visable, VisibleIndex = f.Index };
                c.DisplayFormat.FormatString = f.FormatString;
                c.AppearanceCell.TextOptions.HAlignment = f.HorzAlignment;
                c.OptionsColumn.AllowSort = f.AllowSort;
                c.OptionsColumn.AllowEdit = f.AllowEdit;
                gridView1.Columns.Add(c);
            }
            // Called before the pair list is loaded and before any query runs.
            IDealLogBLLService.SetTypeOfEventDic();
            // The empty first item lets the user clear the pair filter, because Cond omits SYMBOL
            // when the text is empty.
            cbePair.Properties.Items.Add("");
            cbePair.Properties.Items.AddRange(IDealLogBLLService.RetrievePairs());
            gridControl1.DataSource = deals;
            if (DealLogOrderHandler != null) DealLogOrderHandler.OrderEvent += OnOrder;
            Query();
        }

        private Dictionary<string, string> Cond()
        {
            // ROLETYPE is always sent; SYMBOL is added only when a pair is chosen.
            var cond = new Dictionary<string, string> { { "ROLETYPE", RoleType } };
            if (!string.IsNullOrEmpty(cbePair.Text)) cond["SYMBOL"] = cbePair.Text;
            return cond;
        }

        private void Query()
        {
            int count = IDealLogBLLService.SelectPageSize(Cond());
            // Ceiling division; for example, a count of 101 with PageSize 50 gives (101+49)/50 = 3
            // pages, and a count of 0 gives 0, which is raised to 1.
            pages = Math.Max(1, (count + PageSize - 1) / PageSize);
            deals.Clear();
            // Cond is built again for the page request, so it uses the same filter as the count
            // just taken.
            foreach (DalreTorFXDeal d in IDealLogBLLService.SelectByPage(Cond(), page, PageSize)) deals.Add(d);
            lblPage.Text = page + " / " + pages + "  (" + count + ")";
            gridControl1.RefreshDataSource();
        }

        private void OnOrder(DalreTorFXDeal order)
        {
            // BeginInvoke queues the insert on the UI thread without blocking the handler's
            // thread.
            if (InvokeRequired) { BeginInvoke(new OnOrderDel(OnOrder), order); return; }
            // Inserted rows are not included in the count shown in lblPage, and the next Query
            // replaces them with whatever the service returns.
            deals.Insert(0, order);
        }

        /// <summary>
        /// A lifecycle request on the option deal: the deal as its order (the original deal the ticket and the maker panel
        /// read through FatherExecId), a new request of the kind, added to the ticket window.
        /// </summary>
        private void ShowTicket(DalreTorFXDeal deal, string securityType)
        {
            if (deal == null) return;
            // The order built from the deal becomes a fresh request: its Gid is cleared, its
            // Action is set to None, and FatherExecId links it to the deal.
            IInquiryOrder order = IDealLogBLLService.changeToIInquiryOrder(deal);
            order.FatherExecId = deal.ExecID;
            order.Gid = null;
            order.Action = InquiryOrderAction.None;
            order.SecurityType = securityType;
            // The TakerForm comes from the container and is shown before the panel is added to it.
            TakerForm takerForm = SpringHelper.GetObject<Control>("TakerForm") as TakerForm;
            takerForm.Show();
            takerForm.AddTakerPanel(order);
        }

        /// <summary>The deal and its children in the overview of its kind.</summary>
        private void ShowOverView(DalreTorFXDeal deal)
        {
            if (deal == null) return;
            var lt = new List<DalreTorFXDeal> { deal };
            // The list starts with the focused deal, followed by the children selected by its
            // EXECID.
            lt.AddRange(IDealLogBLLService.SelectChild(new Dictionary<string, string> { { "EXECID", deal.ExecID } }));
            // Each deal is stamped with this view's role before the overview reads them.
            foreach (DalreTorFXDeal d in lt) d.RoleType = RoleType;
            Form form;
            // The overview is chosen by SecurityType: options get the option overview, IRS and CRS
            // share one, and everything else gets the FX overview.
            if (deal.SecurityType == Ats.Model.MO.MessageDictionary.FieldsEnum.SecurityType.Option) form = new FXOptOverViewGUI(lt, deal.ExecID);
            else if (deal.SecurityType == "IRS" || deal.SecurityType == "CRS") form = new IRSCIRSOverViewGUI(lt, deal.ExecID);
            else form = new FXOverViewGUI(lt, deal.ExecID);
            // The overview is non-modal and owned by the form that hosts this control.
            form.Show(FindForm());
        }
    }
}
