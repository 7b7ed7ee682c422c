/*
 * Shows FX deal settlement rows whose dates fall between the day the control was created and ten
 * days later. On Load it subscribes to the order handler's OnOrder event and queues a background
 * fetch of all orders, which ConvertPo turns into AccountRemind rows in the shared list bound to
 * the grid. The refresh button clears that list and fetches again. A new order from OnOrder is
 * inserted at the top without re-sorting. Every UI change is routed onto the UI thread through
 * Invoke.
 */
using Brivalin.UI.Loading;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.AccountSystem.AcctInfo
{
    public class AccountRemindform : XtraUserControl
    {
        private IAccountRemindBLLService iAccountRemindBLLService;

        public IAccountRemindBLLService IAccountRemindBLLService
        {
            get { return iAccountRemindBLLService; }
            set { iAccountRemindBLLService = value; }
        }

        /// <summary>
        /// Must be assigned before the Load event fires, because the Load handler subscribes to its
        /// OnOrder event and select calls GetAllOrders on it.
        /// </summary>
        public Order.Handler.ICompleteOrderHandler iCompleteOrderHandler { get; set; }
        /// <summary>
        /// Rows bound as the grid's DataSource; select fills it on a thread-pool thread, and
        /// OnOrder fills it on whichever thread raises the event.
        /// </summary>
        private List<AccountRemind> list;
        private Loading loading;
        /// <summary>
        /// nowStr and endStr are yyyyMMdd bounds computed once here, so the window stays relative
        /// to when the control was built.
        /// </summary>
        private string nowStr;
        private string endStr;
        public AccountRemindform()
        {
            list = new List<AccountRemind>();
            loading = new Loading();
            DateTime dt = DateTime.Now;
            nowStr = dt.ToString("yyyyMMdd");
            dt = DateTime.Now;
            // AddDays handles month rollover, e.g. the 28th of a 30-day month gives the 8th of the
            // next month.
            dt = dt.AddDays(10);
            endStr = dt.ToString("yyyyMMdd");
            InitializeComponent();
            this.Load += new EventHandler(AccountRemindform_Load);
            this.barButtonRefresh.ItemClick += new ItemClickEventHandler(barButtonRefresh_ItemClick);
        }

        private void AccountRemindform_Load(object sender, EventArgs e)
        {
            // The subscription is added each time Load runs.
            iCompleteOrderHandler.OnOrder += new Action<DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal>(OnOrder);
            // Fetches off the UI thread so the loading overlay can show while GetAllOrders runs.
            ThreadPool.QueueUserWorkItem(o =>
            {
                select();
            });
        }

        private void barButtonRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ConvertPo only adds rows, so the list is cleared first, otherwise every refresh
            // would duplicate the previous rows.
            list.Clear();
            ThreadPool.QueueUserWorkItem(o =>
            {
                select();
            });
        }

        private void OnOrder(DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal obj)
        {
            if (obj != null)
            {
                List<DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal> lists = new List<DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal>();
                lists.Add(obj);
                // isNow = true puts the new deal's rows at index 0 and skips the date sort.
                this.ConvertPo(lists, true);
                refreshGridControl();
            }
        }

        private void select()
        {
            try
            {
                // Disables refresh and shows the overlay; finally undoes this even when the fetch
                // or conversion throws.
                setUIStatus(false);
                List<AccountRemind> temp = new List<AccountRemind>();
                List<DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal> total = iCompleteOrderHandler.GetAllOrders();
                ConvertPo(total, false);
                refreshGridControl();
            }
            catch (Exception e)
            {
                // Failures are only logged, and the grid keeps whatever the list already held.
                Common.LogHelper.Error(e.Message);
            }
            finally
            {
                setUIStatus(true);
            }
        }

        /// <summary>
        /// Appends (isNow false) or prepends (isNow true) rows for each deal, then for bulk loads
        /// re-sorts the whole list by settle date.
        /// </summary>
        private void ConvertPo(List<DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal> st, bool isNow)
        {
            if (st.Count > 0)
            {
                foreach (DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal po in st)
                {
                    AccountRemind accountRemind = new AccountRemind();
                    // Marks the deal itself: Symbol "USD/JPY" with Currency "USD" gives "Y",
                    // Currency "JPY" gives "N".
                    if (po.Currency == po.Symbol.Split('/')[0])
                        po.Isbaseccy = "Y";
                    else
                        po.Isbaseccy = "N";

                    // Type "03" can yield two rows, one at SettlDate and one at FarSettlDate, each
                    // only when its date is inside the window; these rows skip the zero-amount
                    // check.
                    if ("03".Equals(po.SecurityType))
                    {
                        if (IsDate(po.SettlDate))
                        {
                            accountRemind = FxDealHelper.SwapFarElse(po, po.SettlDate);
                            accountRemind.DealId = po.Gid;
                            if (isNow)
                                list.Insert(0, accountRemind);
                            else
                                list.Add(accountRemind);
                        }
                        if (IsDate(po.FarSettlDate))
                        {
                            accountRemind = FxDealHelper.SwapFar(po, po.FarSettlDate);
                            accountRemind.DealId = po.Gid;
                            if (isNow)
                                list.Insert(0, accountRemind);
                            else
                                list.Add(accountRemind);
                        }
                    }
                    else
                    {
                        // Type "01" uses SpotDate and "02" uses SettlDate; any other type leaves
                        // the freshly constructed AccountRemind.
                        if ("01".Equals(po.SecurityType))
                        {
                            if (IsDate(po.SpotDate))
                                accountRemind = FxDealHelper.SwapFarElse(po, po.SpotDate);
                        }
                        else if ("02".Equals(po.SecurityType))
                        {
                            if (IsDate(po.SettlDate))
                                accountRemind = FxDealHelper.SwapFarElse(po, po.SettlDate);
                        }
                        accountRemind.DealId = po.Gid;
                        // Rows with a zero payment or receive amount are not added.
                        if (accountRemind.PaymentAmount != 0 && accountRemind.ReceiveAmount != 0)
                        {
                            if (isNow)
                                list.Insert(0, accountRemind);
                            else
                                list.Add(accountRemind);
                        }
                    }
                }
            }
            // Returns early when there is nothing to sort.
            if (list.Count == 0)
                return;
            if (!isNow)
            {
                // Exchange sort, ascending by SettleDate with '/' and '-' removed, so "yyyy/MM/dd"
                // and "yyyy-MM-dd" compare as yyyyMMdd digit strings; pairs where either date is
                // null are left in place.
                for (int i = 0; i < list.Count - 1; i++)
                {
                    for (int j = i + 1; j < list.Count; j++)
                    {
                        if (list[i].SettleDate != null && list[j].SettleDate != null)
                        {
                            string first = list[i].SettleDate.Replace("/", "").Replace("-", "");
                            string secend = list[j].SettleDate.Replace("/", "").Replace("-", "");
                            int result = first.CompareTo(secend);
                            if (result > 0)
                            {
                                AccountRemind temps = list[i];
                                list[i] = list[j];
                                list[j] = temps;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 默认显示之后n天的
        /// </summary>
        private bool IsDate(string date)
        {
            bool result = false;
            // Normalises the date to yyyyMMdd, then accepts nowStr <= date <= endStr, both ends
            // inclusive.
            date = date.Replace("/", "").Replace("-", "");
            if (date.CompareTo(nowStr) >= 0 && endStr.CompareTo(date) >= 0)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// false disables the refresh button and shows the loading overlay over the grid; true
        /// reverses both. Off the UI thread it re-invokes itself synchronously.
        /// </summary>
        protected void setUIStatus(bool status)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(setUIStatus), new object[] { status });
            }
            else
            {
                setBtable(status);
                if (status)
                {
                    loading.Hide();
                }
                else
                {
                    loading.Show(gridControl1);
                }
            }
        }
        private void setBtable(bool flag)
        {
            if (InvokeRequired)
            {
                // Wraps this method in a delegate so Invoke re-runs it on the UI thread with the
                // same flag.
                Ats.Foundation.Utils.SimpleBool sb = setBtable;
                Invoke(sb, new object[] { flag });
            }
            else
            {
                barButtonRefresh.Enabled = flag;
            }
        }

        private void refreshGridControl()
        {
            if (InvokeRequired)
            {
                Ats.Foundation.Utils.Simple sb = refreshGridControl;
                Invoke(sb, null);
            }
            else
            {
                // Reassigning the same list and calling RefreshDataSource makes the grid re-read
                // rows changed in place.
                gridControl1.DataSource = list;
                gridControl1.RefreshDataSource();
            }
        }

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupControl DealSettlement;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private GridView gridView1;
        private GridColumn SettleDate;
        private GridColumn DealID;
        private GridColumn PaymentAmount;
        private GridColumn PaymentCurrency;
        private GridColumn ReceiveAmount;
        private GridColumn ReceiveCurrency;
        private BarManager barManager1;
        private Bar bar2;
        private BarButtonItem barButtonRefresh;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private ImageList imageList1;

        /// <summary>
        /// Disposes the designer container, which owns the bar manager and image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a read-only grid with six columns bound by FieldName (the date column binds to
        /// "SettleDate2") and a top bar holding the refresh button; texts and layout come from the
        /// resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountRemindform));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.DealSettlement = new GroupControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new GridView();
            this.SettleDate = new GridColumn();
            this.DealID = new GridColumn();
            this.PaymentAmount = new GridColumn();
            this.PaymentCurrency = new GridColumn();
            this.ReceiveAmount = new GridColumn();
            this.ReceiveCurrency = new GridColumn();
            this.barManager1 = new BarManager(this.components);
            this.bar2 = new Bar();
            this.barButtonRefresh = new BarButtonItem();
            this.barDockControl1 = new BarDockControl();
            this.barDockControl2 = new BarDockControl();
            this.barDockControl3 = new BarDockControl();
            this.barDockControl4 = new BarDockControl();
            this.imageList1 = new ImageList(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DealSettlement)).BeginInit();
            this.DealSettlement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.DealSettlement, 1, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // DealSettlement
            // 
            this.DealSettlement.AccessibleDescription = null;
            this.DealSettlement.AccessibleName = null;
            resources.ApplyResources(this.DealSettlement, "DealSettlement");
            this.DealSettlement.Controls.Add(this.gridControl1);
            this.DealSettlement.Name = "DealSettlement";
            // 
            // gridControl1
            // 
            this.gridControl1.AccessibleDescription = null;
            this.gridControl1.AccessibleName = null;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.BackgroundImage = null;
            this.gridControl1.EmbeddedNavigator.AccessibleDescription = null;
            this.gridControl1.EmbeddedNavigator.AccessibleName = null;
            this.gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl1.EmbeddedNavigator.Anchor = ((AnchorStyles)(resources.GetObject("gridControl1.EmbeddedNavigator.Anchor")));
            this.gridControl1.EmbeddedNavigator.BackgroundImage = null;
            this.gridControl1.EmbeddedNavigator.BackgroundImageLayout = ((ImageLayout)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl1.EmbeddedNavigator.ImeMode = ((ImeMode)(resources.GetObject("gridControl1.EmbeddedNavigator.ImeMode")));
            this.gridControl1.EmbeddedNavigator.TextLocation = ((NavigatorButtonsTextLocation)(resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation")));
            this.gridControl1.EmbeddedNavigator.ToolTip = resources.GetString("gridControl1.EmbeddedNavigator.ToolTip");
            this.gridControl1.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl1.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
            this.gridControl1.Font = null;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.SettleDate,
            this.DealID,
            this.PaymentAmount,
            this.PaymentCurrency,
            this.ReceiveAmount,
            this.ReceiveCurrency});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowColumnResizing = false;
            this.gridView1.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // SettleDate
            // 
            this.SettleDate.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SettleDate.AppearanceCell.GradientMode")));
            this.SettleDate.AppearanceCell.Image = null;
            this.SettleDate.AppearanceCell.Options.UseTextOptions = true;
            this.SettleDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.SettleDate.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SettleDate.AppearanceHeader.GradientMode")));
            this.SettleDate.AppearanceHeader.Image = null;
            this.SettleDate.AppearanceHeader.Options.UseTextOptions = true;
            this.SettleDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.SettleDate, "SettleDate");
            this.SettleDate.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.SettleDate.FieldName = "SettleDate2";
            this.SettleDate.Name = "SettleDate";
            this.SettleDate.OptionsColumn.AllowEdit = false;
            this.SettleDate.OptionsColumn.ReadOnly = true;
            this.SettleDate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // DealID
            // 
            this.DealID.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("DealID.AppearanceCell.GradientMode")));
            this.DealID.AppearanceCell.Image = null;
            this.DealID.AppearanceCell.Options.UseTextOptions = true;
            this.DealID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.DealID.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("DealID.AppearanceHeader.GradientMode")));
            this.DealID.AppearanceHeader.Image = null;
            this.DealID.AppearanceHeader.Options.UseTextOptions = true;
            this.DealID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.DealID, "DealID");
            this.DealID.FieldName = "DealId";
            this.DealID.Name = "DealID";
            // 
            // PaymentAmount
            // 
            this.PaymentAmount.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PaymentAmount.AppearanceCell.GradientMode")));
            this.PaymentAmount.AppearanceCell.Image = null;
            this.PaymentAmount.AppearanceCell.Options.UseTextOptions = true;
            this.PaymentAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.PaymentAmount.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PaymentAmount.AppearanceHeader.GradientMode")));
            this.PaymentAmount.AppearanceHeader.Image = null;
            this.PaymentAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.PaymentAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.PaymentAmount, "PaymentAmount");
            this.PaymentAmount.DisplayFormat.FormatString = "{0:N2}";
            this.PaymentAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.PaymentAmount.FieldName = "PaymentAmount";
            this.PaymentAmount.Name = "PaymentAmount";
            this.PaymentAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // PaymentCurrency
            // 
            this.PaymentCurrency.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PaymentCurrency.AppearanceCell.GradientMode")));
            this.PaymentCurrency.AppearanceCell.Image = null;
            this.PaymentCurrency.AppearanceCell.Options.UseTextOptions = true;
            this.PaymentCurrency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.PaymentCurrency.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PaymentCurrency.AppearanceHeader.GradientMode")));
            this.PaymentCurrency.AppearanceHeader.Image = null;
            this.PaymentCurrency.AppearanceHeader.Options.UseTextOptions = true;
            this.PaymentCurrency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.PaymentCurrency, "PaymentCurrency");
            this.PaymentCurrency.FieldName = "PaymentCurrency";
            this.PaymentCurrency.Name = "PaymentCurrency";
            // 
            // ReceiveAmount
            // 
            this.ReceiveAmount.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ReceiveAmount.AppearanceCell.GradientMode")));
            this.ReceiveAmount.AppearanceCell.Image = null;
            this.ReceiveAmount.AppearanceCell.Options.UseTextOptions = true;
            this.ReceiveAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ReceiveAmount.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ReceiveAmount.AppearanceHeader.GradientMode")));
            this.ReceiveAmount.AppearanceHeader.Image = null;
            this.ReceiveAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.ReceiveAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.ReceiveAmount, "ReceiveAmount");
            this.ReceiveAmount.DisplayFormat.FormatString = "{0:N2}";
            this.ReceiveAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ReceiveAmount.FieldName = "ReceiveAmount";
            this.ReceiveAmount.Name = "ReceiveAmount";
            this.ReceiveAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // ReceiveCurrency
            // 
            this.ReceiveCurrency.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ReceiveCurrency.AppearanceCell.GradientMode")));
            this.ReceiveCurrency.AppearanceCell.Image = null;
            this.ReceiveCurrency.AppearanceCell.Options.UseTextOptions = true;
            this.ReceiveCurrency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ReceiveCurrency.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ReceiveCurrency.AppearanceHeader.GradientMode")));
            this.ReceiveCurrency.AppearanceHeader.Image = null;
            this.ReceiveCurrency.AppearanceHeader.Options.UseTextOptions = true;
            this.ReceiveCurrency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.ReceiveCurrency, "ReceiveCurrency");
            this.ReceiveCurrency.FieldName = "ReceiveCurrency";
            this.ReceiveCurrency.Name = "ReceiveCurrency";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControl3);
            this.barManager1.DockControls.Add(this.barDockControl4);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageList1;
            this.barManager1.Items.AddRange(new BarItem[] {
            this.barButtonRefresh});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 1;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.barButtonRefresh)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // barButtonRefresh
            // 
            this.barButtonRefresh.AccessibleDescription = null;
            this.barButtonRefresh.AccessibleName = null;
            resources.ApplyResources(this.barButtonRefresh, "barButtonRefresh");
            this.barButtonRefresh.Id = 0;
            this.barButtonRefresh.ImageIndex = 0;
            this.barButtonRefresh.Name = "barButtonRefresh";
            this.barButtonRefresh.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControl1
            // 
            this.barDockControl1.AccessibleDescription = null;
            this.barDockControl1.AccessibleName = null;
            resources.ApplyResources(this.barDockControl1, "barDockControl1");
            this.barDockControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl1.Appearance.GradientMode")));
            this.barDockControl1.Appearance.Image = null;
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Font = null;
            // 
            // barDockControl2
            // 
            this.barDockControl2.AccessibleDescription = null;
            this.barDockControl2.AccessibleName = null;
            resources.ApplyResources(this.barDockControl2, "barDockControl2");
            this.barDockControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl2.Appearance.GradientMode")));
            this.barDockControl2.Appearance.Image = null;
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Font = null;
            // 
            // barDockControl3
            // 
            this.barDockControl3.AccessibleDescription = null;
            this.barDockControl3.AccessibleName = null;
            resources.ApplyResources(this.barDockControl3, "barDockControl3");
            this.barDockControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl3.Appearance.GradientMode")));
            this.barDockControl3.Appearance.Image = null;
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Font = null;
            // 
            // barDockControl4
            // 
            this.barDockControl4.AccessibleDescription = null;
            this.barDockControl4.AccessibleName = null;
            resources.ApplyResources(this.barDockControl4, "barDockControl4");
            this.barDockControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl4.Appearance.GradientMode")));
            this.barDockControl4.Appearance.Image = null;
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Font = null;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "03817.ico");
            // 
            // AccountRemindform
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "AccountRemindform";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DealSettlement)).EndInit();
            this.DealSettlement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
