/*
 * Lists upcoming FX settlement reminders in a read-only grid. On load the control subscribes to
 * the order handler's OnOrder event and queues a background select(), which fetches every order,
 * turns them into AccountRemind rows on the UI thread, sorts them by settle date and binds them to
 * the grid. A single new order from OnOrder is marshalled to the UI thread and put at the top
 * without re-sorting. The refresh button clears the shared list and reloads it, and the date
 * window used for filtering (today through ten days ahead) is fixed when the control is
 * constructed.
 */
using Brivalin.Common;
using Brivalin.UI.Loading;
using Brivalin.YG.Plugin.Trading.Order.Handler;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using Threading = System.Threading;

namespace Brivalin.YG.Plugin.Trading.AcctInfo
{
    /// <summary>
    /// 汇率风险计划
    /// </summary>
    public partial class AccountRemindform : DevExpress.XtraEditors.XtraUserControl
    {
        public IAccountRemindBLLService IAccountRemindBLLService { get; set; }
        /// <summary>
        /// Must be assigned before the Load event, because the load handler subscribes to it and
        /// select() calls GetAllOrders on it.
        /// </summary>
        public ICompleteOrderHandler iCompleteOrderHandler { get; set; }
        /// <summary>
        /// Bound directly as the grid's DataSource and changed in place. Every change goes through
        /// the UI thread, either from OnOrder or inside the Invoke in select().
        /// </summary>
        List<AccountRemind> list;
        Loading loading;

        /// <summary>
        /// nowStr and endStr are fixed-width yyyyMMdd strings, so a plain string comparison orders
        /// them like dates. They are captured once, so a control left open past midnight keeps its
        /// original window.
        /// </summary>
        string nowStr = "";
        string endStr = "";

        public AccountRemindform()
        {
            list = new List<AccountRemind>();
            loading = new Loading();
            nowStr = DateTime.Now.ToString("yyyyMMdd");
            endStr = DateTime.Now.AddDays(10).ToString("yyyyMMdd");
            InitializeComponent();
            this.Load += AccountRemindform_Load;
            this.barButtonRefresh.ItemClick += barButtonRefresh_ItemClick;
        }

        /// <summary>
        /// 窗体加载完成执行
        /// </summary>
        private void AccountRemindform_Load(object sender, EventArgs e)
        {
            iCompleteOrderHandler.OnOrder += OnOrder;
            Threading.ThreadPool.QueueUserWorkItem(o =>
            {
                select();
            });
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void barButtonRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // ConvertPo only appends, so without this Clear a reload would duplicate every row.
            this.list.Clear();
            Threading.ThreadPool.QueueUserWorkItem(o =>
            {
                select();
            });
        }

        private void OnOrder(DalreTorFXDeal obj)
        {
            // The event may be raised on a non-UI thread, so the method re-invokes itself on the
            // control's thread before touching the list.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<DalreTorFXDeal>(OnOrder), new object[] { obj });
                return;
            }
            if (obj != null)
            {
                List<DalreTorFXDeal> deallist = new List<DalreTorFXDeal>();
                deallist.Add(obj);
                // Passing true puts the new rows first and skips the date sort.
                ConvertPo(deallist, true);
                refreshGridControl();
            }
        }

        /// <summary>
        /// 查询汇率风险计划数据源
        /// </summary>
        private void select()
        {
            try
            {
                // Runs on a pool thread; setUIStatus disables refresh and shows the loading
                // overlay through Invoke.
                setUIStatus(false);
                List<DalreTorFXDeal> st = iCompleteOrderHandler.GetAllOrders();
                // Conversion and binding run on the UI thread because the list is the grid's live
                // data source.
                this.Invoke(new Action(() =>
                {
                    ConvertPo(st, false);
                    refreshGridControl();
                }));
            }
            catch (Exception ex)
            {
                // Only the message is logged. The finally block still re-enables the button and
                // hides the overlay.
                LogHelper.Error(ex.Message);
            }
            finally
            {
                setUIStatus(true);
            }
        }

        private void ConvertPo(List<DalreTorFXDeal> st,bool isNow)
        {
            if(st.Count > 0)
            {
                foreach (DalreTorFXDeal deal in st)
                {
                    AccountRemind ar = new AccountRemind();
                    // This writes the flag onto the deal object itself. For example, Symbol
                    // "EUR/USD" with Currency "EUR" gives "Y", and with Currency "USD" gives "N".
                    if (deal.Currency == deal.Symbol.Split('/')[0])
                        deal.Isbaseccy = "Y";
                    else
                        deal.Isbaseccy = "N";

                    // A swap can give two rows: the near leg from SettlDate via SwapFarElse and
                    // the far leg from FarSettlDate via SwapFar. Each leg is added only if its
                    // date is inside the window, and neither leg gets the zero-amount check.
                    if ("FXSWAP".Equals(deal.SecurityType))//掉期
                    {
                        if (IsDate(deal.SettlDate))
                        {
                            ar = FxDealHelper.SwapFarElse(deal, deal.SettlDate);
                            ar.DealId = deal.Gid;
                            if (isNow)
                                list.Insert(0,ar);
                            else
                                list.Add(ar);
                        }
                        if (IsDate(deal.FarSettlDate))
                        {
                            ar = FxDealHelper.SwapFar(deal, deal.FarSettlDate);
                            ar.DealId = deal.Gid;
                            if (isNow)
                                list.Insert(0, ar);
                            else
                                list.Add(ar);
                        }
                    }
                    else
                    {
                        // Spot deals use SpotDate, while forward and NDF deals use SettlDate. Any
                        // other type, or a date outside the window, leaves ar as the fresh
                        // AccountRemind created above.
                        if ("FXSPOT".Equals(deal.SecurityType))   //即期
                        {
                            if (IsDate(deal.SpotDate))
                                ar = FxDealHelper.SwapFarElse(deal, deal.SpotDate);
                        }
                        else if ("FXFWD".Equals(deal.SecurityType) || "NDF".Equals(deal.SecurityType))    //远期
                        {
                            if (IsDate(deal.SettlDate))
                                ar = FxDealHelper.SwapFarElse(deal, deal.SettlDate);
                        }
                        ar.DealId = deal.Gid;
                        // Drops rows whose payment or receive amount is zero.
                        if (ar.PaymentAmount != 0 && ar.ReceiveAmount != 0)
                        {
                            if(isNow)
                                list.Insert(0, ar);
                            else
                                list.Add(ar);
                        }
                    }
                }
            }

            if (list.Count == 0)
            {
                return;
            }
            // Full loads are sorted ascending by SettleDate with an O(n²) exchange sort, after
            // stripping '/' and '-'. Pairs where either date is null are never swapped.
            if (!isNow)
            {
                for (int i = 0; i < list.Count - 1; i++)
                {
                    for (int j = i + 1; j < list.Count; j++)
                    {
                        AccountRemind arBhb = new AccountRemind();
                        if (list[i].SettleDate != null && list[j].SettleDate != null)
                        {
                            var dateT = (list[i].SettleDate).Replace("/", "").Replace("-", "");
                            var dateL = (list[j].SettleDate).Replace("/", "").Replace("-", "");
                            int num = string.CompareOrdinal(dateT, dateL);
                            if (num > 0)
                            {
                                arBhb = list[i];
                                list[i] = list[j];
                                list[j] = arBhb;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Strips '/' and '-', so "yyyy/MM/dd" and "yyyy-MM-dd" both become yyyyMMdd. Both ends of
        /// the window are inclusive, and a null date would throw on Replace.
        /// </summary>
        private bool IsDate(string date)
        {
            bool dateResult = false;
            date = date.Replace("/", "").Replace("-", "");
            if (date.CompareTo(nowStr) >= 0 && endStr.CompareTo(date) >= 0)
            {
                dateResult = true;
            }
            return dateResult;
        }

        /// <summary>
        /// 统一处理用户界面状态
        /// </summary>
        /// <param name="status"></param>
        protected void setUIStatus(bool status)
        {
            // Invoke blocks the worker until the UI update finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(setUIStatus), new object[] { status });
            }
            else
            {
                setBtable(status);
                // true hides the loading overlay, and false shows it over the grid.
                if (status)
                    loading.Hide();
                else
                    loading.Show(gridControl1);
            }
        }

        private void setBtable(bool flag)
        {
            if (InvokeRequired)
            {
                Ats.Foundation.Utils.SimpleBool simpleBool = new Ats.Foundation.Utils.SimpleBool(this.setBtable);
                this.Invoke(simpleBool, new object[] { flag });
            }
            else
            {
                this.barButtonRefresh.Enabled = flag;
            }
        }

        private void refreshGridControl()
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple simple = new Ats.Foundation.Utils.Simple(this.refreshGridControl);
                this.Invoke(simple);
            }
            else
            {
                // The same list is reassigned and then RefreshDataSource makes the grid re-read
                // it, because the rows change in place.
                gridControl1.DataSource = list;
                gridControl1.RefreshDataSource();
            }
        }
    }
}
