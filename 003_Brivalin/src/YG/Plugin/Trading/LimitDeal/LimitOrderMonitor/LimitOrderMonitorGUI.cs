/*
 * Shows a grid of limit and stop orders with a live quote beside each one, and keeps that grid and
 * its price subscriptions in step with incoming orders and prices. On Load it fetches every order
 * from ILimitOrderMonitorHandler, builds label maps for side and execution instruction, loads the
 * symbol table, seeds bid and ask values, and subscribes to prices for the symbols the orders use.
 * onOrder later adds or removes one order at a time. It keeps a per-symbol order count in ccyMap,
 * subscribing when a symbol's first order arrives and unsubscribing when its last one goes.
 * OnPrice refreshes the bid and ask maps, and gridView3_CustomDrawCell reads every map at draw
 * time to replace cell text. The operation column's buttons either open a taker form for the
 * focused order or send a cancel for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.YG.BaseData;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.YG.Plugin.Trading.Order.Handler;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils;
using Brivalin.Common.Core;
using DevExpress.XtraEditors.Controls;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.DalreTor.Plugin.Trading.Order.MsgHandler;
using Brivalin.YG.Plugin.Trading.Utils;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.Common.Data;
using Brivalin.Quariro.Utils.UI.Dialog;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Data;
using Brivalin.Frame.Utils;
using Ats.Foundation.Utils;

namespace Brivalin.YG.Plugin.Trading.LimitDeal.LimitOrderMonitor
{
    /// <summary>
    /// Implements ISubScribeExtPrice so that IExtPrice can call OnPrice back with this instance as
    /// the subscriber passed to SubScribePrices, SubScribePrice and UnSubScribePrice(s).
    /// </summary>
    public class LimitOrderMonitorGUI
                : Brivalin.Plugin.Imp.IPluginDevImpl, ISubScribeExtPrice
    {
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gcExecID;
        private DevExpress.XtraGrid.Columns.GridColumn gcTakerID;
        private DevExpress.XtraGrid.Columns.GridColumn gcDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcOrdType;
        private DevExpress.XtraGrid.Columns.GridColumn gcSygbol;
        private DevExpress.XtraGrid.Columns.GridColumn gcSygbolCn;
        private DevExpress.XtraGrid.Columns.GridColumn gcSide;
        private DevExpress.XtraGrid.Columns.GridColumn gcCurrency;
        private DevExpress.XtraGrid.Columns.GridColumn gcLastqty;
        private DevExpress.XtraGrid.Columns.GridColumn gcOrderprice;
        private DevExpress.XtraGrid.Columns.GridColumn gcLastpx;
        private DevExpress.XtraGrid.Columns.GridColumn gcPairQuotes;
        private DevExpress.XtraGrid.Columns.GridColumn gcLastmodifydate;
        private DevExpress.XtraGrid.Columns.GridColumn gcExectype;
        private DevExpress.XtraGrid.Columns.GridColumn gcTif;
        private DevExpress.XtraGrid.Columns.GridColumn gcOperation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Refresh;
        /// <summary>
        /// Container for components created in InitializeComponent, such as imageCollection1 and
        /// contextMenuStrip1; Dispose(bool) disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Applies the current theme and main colour at once by calling both handlers with null
        /// arguments. This works because neither handler reads sender or e; both read the global
        /// ThemeAndMainColor values instead.
        /// </summary>
        public LimitOrderMonitorGUI()
        {
            InitializeComponent();
            this.Disposed += new EventHandler(LimitOrderMonitorGUI_Disposed);
            Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged += new EventHandler<Brivalin.Frame.Utils.StyleEventArgs>(ThemeAndMainColor_ThemeChanged);
            ThemeAndMainColor_ThemeChanged(null, null);

            Brivalin.Frame.Utils.ThemeAndMainColor.MainColorChanged += new EventHandler<Brivalin.Frame.Utils.StyleEventArgs>(ThemeAndMainColor_MainColorChanged);
            ThemeAndMainColor_MainColorChanged(null, null);

            // The two editor buttons are told apart by their Tag ("1" or "2") in
            // repositoryItemButtonEdit1_ButtonClick.
            repositoryItemButtonEdit1.ButtonClick += repositoryItemButtonEdit1_ButtonClick;
 
            
        }

        /// <summary>
        /// Starts from the engaging base colour, so any main colour other than "blushful" (compared
        /// in lower case) ends up engaging. The code indexes Buttons[0] and Buttons[1], so it needs
        /// the two buttons that InitializeComponent adds.
        /// </summary>
        private void ThemeAndMainColor_MainColorChanged(object sender, Brivalin.Frame.Utils.StyleEventArgs e)
        {
            string mainColor = Brivalin.Frame.Utils.ThemeAndMainColor.MainColor;
            Color cm = PublicConsts.EngagingBaseColor;
            if (mainColor.ToLower() == "engaging")
            {
                cm = PublicConsts.EngagingBaseColor;
            }
            if (mainColor.ToLower() == "blushful")
            {
                cm = PublicConsts.BlushfulBaseColor;
            }

            repositoryItemButtonEdit1.Buttons[0].Appearance.BackColor = cm;
            repositoryItemButtonEdit1.Buttons[1].Appearance.BackColor = cm;
        }

        /// <summary>
        /// Builds one price parameter for each pair of an order and a symbol row whose symbols
        /// match, so a symbol shared by three orders gives three entries. It then unsubscribes them
        /// in one batch, mirroring the batch that BindSymbol subscribed.
        /// </summary>
        private void LimitOrderMonitorGUI_Disposed(object sender, EventArgs e)
        {
           
            List<PriceParas> priceParas = new List<PriceParas>();
            foreach (DalreTorFXDeal deal in list)
            {
                foreach (var rt in YgSymbolRtList)
                {
                    YgSymbolMap.Add(rt.Symbol, rt.SymbolCn);
                    //根据单子的币对过滤行情参数
                    if (rt.Symbol == deal.Symbol)
                    {
                        // Type "01" is the same type used for every subscribe call, so these
                        // parameters match the subscriptions that were made.
                        priceParas.Add(getPriceParas("01", rt));
                    }
                }
            }
            IExtPrice.UnSubScribePrices(priceParas,this);
        }

        /// <summary>
        /// Supplies the order list; Load and onOrder call it without a null check, so it must be
        /// set before the control loads.
        /// </summary>
        public ILimitOrderMonitorHandler ILimitOrderMonitorHandler { get; set; }

        /// <summary>
        /// Supplies the symbol rows through selectAllSymbolOfPerssion; read once in Load and cached
        /// in YgSymbolRtList.
        /// </summary>
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        
        /// <summary>
        /// Price source used for snapshot reads (GetNewPrice) and for subscribing and unsubscribing
        /// this control.
        /// </summary>
        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }

       
        /// <summary>
        /// Supplies choice lists by key ("YG_ORDERSIDE", "YG_EXECINST") that become the side and
        /// execution-instruction labels.
        /// </summary>
        public IAdbChoices IAdbChoices { get; set; }

        /// <summary>
        /// onOrder and OnPrice may run off the UI thread, so this re-enters itself through a
        /// synchronous Invoke when needed. DataSource is reassigned each time because onOrder and
        /// the Refresh menu item replace the list object itself, not just its contents.
        /// </summary>
        private void refreshGridControl()
        {

            if (InvokeRequired)
            {
                Ats.Foundation.Utils.Simple funtion = new Ats.Foundation.Utils.Simple(refreshGridControl);
                Invoke(funtion, null);
            }
            else
            {
                gridControl1.DataSource = list;
                gridControl1.RefreshDataSource();
            }
        }


        /// <summary>
        /// Order matters: list and YgSymbolRtList must be filled before setPrice and BindSymbol,
        /// because both loop over them. BindSymbol also fills YgSymbolMap, which the Chinese-name
        /// column reads.
        /// </summary>
        private void DelegatedMonitoringGUI_Load(object sender, EventArgs e)
        {
            //加载全部委托单
            list =  ILimitOrderMonitorHandler.GetAllOrders();
           //加载买卖方向和执行类型的选项值
           List<Ats.Model.Common.Adbchoicesvalues> ordersideLsit = IAdbChoices.GetAdbchoicesvalues("YG_ORDERSIDE");
            List<Ats.Model.Common.Adbchoicesvalues> execinstLsit = IAdbChoices.GetAdbchoicesvalues("YG_EXECINST");
            // A null choice list is skipped, leaving that map empty.
            BindAdbchoicesvalues(ordersideLsit, execinstLsit);
            //加载ygsymbolrt的symbol数据
            YgSymbolRtList = IYGSymbolRtCache.selectAllSymbolOfPerssion();
           
            setPrice(YgSymbolRtList);
           BindSymbol(YgSymbolRtList);

            refreshGridControl();
        }

        /// <summary>
        /// Maps each Internalvalue to its Itemdisplayname. The draw handler looks up side keys "1"
        /// and "2" and the raw ExecInst value.
        /// </summary>
        private void BindAdbchoicesvalues(List<Ats.Model.Common.Adbchoicesvalues> ordersideLsit, List<Ats.Model.Common.Adbchoicesvalues> execinstLsit)
        {
            if (ordersideLsit != null)
            {
                foreach (Ats.Model.Common.Adbchoicesvalues rt in ordersideLsit)
                {
                    ordersideMap.Add(rt.Internalvalue, rt.Itemdisplayname);
                }
            }

            if (execinstLsit != null)
            {
                foreach (Ats.Model.Common.Adbchoicesvalues rt in execinstLsit)
                {
                    execinstMap.Add(rt.Internalvalue, rt.Itemdisplayname);
                }
            }
        }

        /// <summary>
        /// 根据类型和币种产品实例化行情参数.
        /// </summary>
        /// <param name="priceType">行情参数.type</param>
        /// <param name="symbolRt">币种产品数据</param>
        private PriceParas getPriceParas(string priceType, Ats.Model.YG.YgSymbolRt symbolRt )
        {
            // Instrument carries the symbol row's OfrGrpgId as text, and Symbol carries its code;
            // these three fields identify a subscription to IExtPrice.
            PriceParas priceParas = new PriceParas();
            priceParas.Type = priceType;
            priceParas.Instrument = symbolRt.OfrGrpgId.ToString();
            priceParas.Symbol = symbolRt.Symbol;
            return priceParas;
        }

       

       
        /// <summary>
        /// 查询最新数据,并获取全局买卖价
        /// </summary>
        private void setPrice(List<Ats.Model.YG.YgSymbolRt> YgSymbolRtList)
        {
          
           
                // For each order and each symbol row with the same symbol, fetches one snapshot
                // price, so the grid shows a quote before the first OnPrice arrives.
                foreach (DalreTorFXDeal deal in list)
                {
                    foreach (var rt in YgSymbolRtList)
                    {

                        if (deal.Symbol == rt.Symbol)
                        {
                            Ats.Model.Pricing.ExtOfrPrice price = IExtPrice.GetNewPrice(getPriceParas("01", rt));
                            //初始化买卖价
                            if (price != null)
                            {
                                // Dpnbt gives the number of decimal places in the spread and
                                // defaults to 4. Example: Spot_Buy_Prc 6.4500, Buy_Spreed 15,
                                // Dpnbt 4 gives divisor 10000, spread 0.0015 and a stored value of
                                // 6.4515. Unlike OnPrice, this value is not rounded.
                                int dpnbt = price.Dpnbt.HasValue ? Convert.ToInt32(price.Dpnbt.Value) : 4;
                                // Math.Pow returns a double, which is converted to decimal so the
                                // division stays in decimal arithmetic.
                                decimal divisor = Convert.ToDecimal(Math.Pow(10, dpnbt));
                                decimal Spot_Buy_Prc = price.Spot_Buy_Prc.HasValue ? price.Spot_Buy_Prc.Value : 0;
                                decimal Spot_Sell_Prc = price.Spot_Sell_Prc.HasValue ? price.Spot_Sell_Prc.Value : 0;
                                decimal Buy_Spreed = price.Buy_Spreed.HasValue ? price.Buy_Spreed.Value / divisor : 0;
                                decimal Sell_Spreed = price.Sell_Spreed.HasValue ? price.Sell_Spreed.Value / divisor : 0;
                                // Keyed by the price's Ccypair_Engshtnm, which OnPrice also
                                // compares against the order symbol.
                                SpotBuyMap.Add(price.Ccypair_Engshtnm, Spot_Buy_Prc + Buy_Spreed);
                                SpotSellMap.Add(price.Ccypair_Engshtnm, Spot_Sell_Prc + Sell_Spreed);
                            }
                        }
                    }
                    
                }
                   
         
            
        }


       

        /// <summary>
        /// 根据查询到的币种产品进行行情订阅
        /// </summary>
        private void BindSymbol(List<Ats.Model.YG.YgSymbolRt> YgSymbolRtList)
        {
            // With no symbol rows, nothing is subscribed and ccyMap stays empty.
            if (YgSymbolRtList.Count > 0)
            {

               
                List<PriceParas> priceParaList = new List<PriceParas>();
                foreach (DalreTorFXDeal deal in list)
                {
                    foreach (var rt in YgSymbolRtList)
                    {
                        // This entry is written inside the order loop, so YgSymbolMap gets entries
                        // only when there is at least one order.
                        YgSymbolMap.Add(rt.Symbol, rt.SymbolCn);
                        //根据单子的币对过滤行情参数
                        if (rt.Symbol == deal.Symbol)
                        {
                            priceParaList.Add(getPriceParas("01", rt));

                            // Counts the orders per symbol; for example, two EURUSD orders leave
                            // ccyMap holding 2 for EURUSD. onOrder decrements this count and
                            // unsubscribes only when it is at 1.
                            if(!ccyMap.ContainsT1(rt.Symbol))
                            {
                                ccyMap.Add(rt.Symbol, 1);
                            }
                            else
                            {
                                int value1= ccyMap.GetT2(rt.Symbol);
                                ccyMap.Add(rt.Symbol, value1 + 1);

                            }
                        }

                    }
                }


               
                // One batch call with one parameter per matching order, so a symbol can appear
                // more than once in the list.
                IExtPrice.SubScribePrices(priceParaList, this);
            }
        }
     

        /// <summary>
        /// "black" sets RGB 51,51,51 and "white" sets white (both compared in lower case). Any
        /// other theme leaves BackColor unchanged.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, Brivalin.Frame.Utils.StyleEventArgs e)
        {
            switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    break;

                case "white":
                    this.BackColor = System.Drawing.Color.White;
                    break;
                default:
                    break;
            }
        }

       


        /// <summary>
        /// Wired to the Refresh context-menu item. It replaces the order list but leaves ccyMap,
        /// the price maps and subscriptions unchanged.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            list.Clear();
            list = ILimitOrderMonitorHandler.GetAllOrders();
            refreshGridControl();
        }


        /// <summary>
        /// Only order types "L" and "S" are handled. The full list is fetched again first; then,
        /// under a lock on this instance, an order with an empty TradeTime and ExecInst "60" is
        /// treated as open and added. Any other state is treated as finished and removed.
        /// </summary>
        public void  onOrder(DalreTorFXDeal deal)
        {
            if (deal != null)
            { 
                if ("L".Equals(deal.OrdType) || "S".Equals(deal.OrdType))
                {
                    list = ILimitOrderMonitorHandler.GetAllOrders();
                    lock (this)
                    {
                        // Matches on Gid because the incoming deal is a different object from the
                        // ones returned by GetAllOrders.
                        var data = list.Where(fxDeal => { if (fxDeal.Gid == deal.Gid) return true; return false; }).ToList();
                        if (string.IsNullOrEmpty(deal.TradeTime) && "60".Equals(deal.ExecInst))
                        {
                            //添加
                            if (data == null || data.Count==0)
                              list.Insert(0, deal);


                            // The first open order for a symbol subscribes its price (type "01")
                            // and sets the count to 1; later ones only raise the count.
                            if (!ccyMap.ContainsT1(deal.Symbol))
                            {
                                ccyMap.Add(deal.Symbol, 1);
                                foreach (var rt in YgSymbolRtList)
                                {

                                    if (deal.Symbol == rt.Symbol)
                                    {
                                        IExtPrice.SubScribePrice(getPriceParas("01", rt), this);
                                    }
                                }
                            }
                            else
                            {
                                int value1 = ccyMap.GetT2(deal.Symbol);
                                ccyMap.Add(deal.Symbol, value1 + 1);

                            }

                        }
                        else 
                        {
                            // Remove uses DalreTorFXDeal equality, not Gid, to find the row.
                            list.Remove(deal);
                            int value1 = ccyMap.GetT2(deal.Symbol);
                            // Example: a count of 2 drops to 1 and the subscription stays. A count
                            // of 1 unsubscribes and deletes the symbol's key, so the next order
                            // for that symbol subscribes again.
                            if (value1 > 1)
                            {
                                ccyMap.Add(deal.Symbol, value1 - 1);
                            }
                            else
                            {
                                foreach (var rt in YgSymbolRtList)
                                {

                                    if (deal.Symbol == rt.Symbol)
                                    {
                                        IExtPrice.UnSubScribePrice(getPriceParas("01", rt), this);
                                    }
                                }
                                ccyMap.RemoveByT1(deal.Symbol);
                            }
                        }
                        refreshGridControl();
                    }
                }
            }
        }

        /// <summary>
        /// Skips updates once the control is disposed or before its handle exists, because
        /// refreshGridControl needs a handle for Invoke. Each order whose symbol equals the price's
        /// pair updates one side map and triggers a refresh, so three orders on one pair cause
        /// three refreshes.
        /// </summary>
        public void OnPrice(Ats.Model.Pricing.ExtOfrPrice price)
        {
            //防止界面没有创建,更新行情时序列化异常问题
            if(!this.IsDisposed && this.IsHandleCreated)
            //与list中的数据关联即可
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Symbol == price.Ccypair_Engshtnm)
                    {
                        string symbol = list[i].Symbol;
                        int dpnbt = price.Dpnbt.HasValue ? Convert.ToInt32(price.Dpnbt.Value) : 4;
                        decimal divisor = Convert.ToDecimal(Math.Pow(10, dpnbt));
                        decimal Spot_Buy_Prc = price.Spot_Buy_Prc.HasValue ? price.Spot_Buy_Prc.Value : 0;
                        decimal Spot_Sell_Prc = price.Spot_Sell_Prc.HasValue ? price.Spot_Sell_Prc.Value : 0;
                        decimal Buy_Spreed = price.Buy_Spreed.HasValue ? price.Buy_Spreed.Value / divisor : 0;
                        decimal Sell_Spreed = price.Sell_Spreed.HasValue ? price.Sell_Spreed.Value / divisor : 0;
                        //单子买单 ,用买方价格
                        if (list[i].SideType == "A")
                        {
                            // Orders with SideType "A" read the bid side and all others read the
                            // ask side. Example: 6.4500 plus 15/10^4 is rounded to 4 places and
                            // stored as 6.4515.
                            SpotBuyMap.Add(symbol, decimal.Round((Spot_Buy_Prc + Buy_Spreed),4));

                        }
                        else//单子是卖单,用卖方下的卖方价格
                        {
                            SpotSellMap.Add(symbol, decimal.Round((Spot_Sell_Prc + Sell_Spreed),4));
                        }
                        //更新界面
                        refreshGridControl();
                        
                        
                    }
                }
            }
        }



        /// <summary>
        /// Symbol code to SymbolCn, shown in the gcSygbolCn column.
        /// </summary>
        private Ats.Foundation.Utils.BidirectionalMapping<string, string> YgSymbolMap = new Ats.Foundation.Utils.BidirectionalMapping<string, string>();
        //记录最新的买方价
        private Ats.Foundation.Utils.BidirectionalMapping<string, decimal> SpotBuyMap = new Ats.Foundation.Utils.BidirectionalMapping<string, decimal>();
        //记录最新的卖方价
        private Ats.Foundation.Utils.BidirectionalMapping<string, decimal> SpotSellMap = new Ats.Foundation.Utils.BidirectionalMapping<string, decimal>();
        //记录币对的当前订阅数量.当数量为1时,可以进行退订操作(配置通道时,数据库不存在重复数据)
        private Ats.Foundation.Utils.BidirectionalMapping<string, int> ccyMap = new Ats.Foundation.Utils.BidirectionalMapping<string, int>();

        /// <summary>
        /// Side key ("1" or "2") to display label, filled from "YG_ORDERSIDE".
        /// </summary>
        private Ats.Foundation.Utils.BidirectionalMapping<string, string> ordersideMap = new Ats.Foundation.Utils.BidirectionalMapping<string, string>();
        /// <summary>
        /// ExecInst value to display label, filled from "YG_EXECINST".
        /// </summary>
        private Ats.Foundation.Utils.BidirectionalMapping<string, string> execinstMap = new Ats.Foundation.Utils.BidirectionalMapping<string, string>();
        /// <summary>
        /// 缓存币种产品表数据
        /// </summary>
        private List<Ats.Model.YG.YgSymbolRt> YgSymbolRtList = new List<Ats.Model.YG.YgSymbolRt>();
        /// <summary>
        /// Current orders and the grid's data source; the draw and button handlers index it with
        /// data-source row indexes.
        /// </summary>
        private List<DalreTorFXDeal> list = new List<DalreTorFXDeal>();
       
        private List<String> ccyList = new List<string>();

        /// <summary>
        /// Converts the row handle to a data-source index so the lookup stays correct under
        /// sorting, and ignores any index outside the list. Cell text for side, quote, Chinese
        /// name, exec type and the three date columns comes from the maps and toDateTime, not from
        /// bound fields.
        /// </summary>
        private void gridView3_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
           
            
            int i = gridView3.GetDataSourceRowIndex(e.RowHandle);
            if (i >= 0 && i < list.Count)
            {
                DalreTorFXDeal deal = list[i];
                if (e.Column.Equals(gcSide))
                {
                    // SideType "B" looks up key "1"; any other value looks up key "2".
                    e.DisplayText = ordersideMap.GetT2(deal.SideType == "B" ? "1" : "2");
                }

                if (e.Column.Equals(gcPairQuotes))
                {
                    if (deal.SideType == "A")
                    {
                        e.DisplayText = SpotBuyMap.GetT2(deal.Symbol).ToString("#0.0000");
                    }else
                    {
                        e.DisplayText = SpotSellMap.GetT2(deal.Symbol).ToString("#0.0000");
                    }
                }

              
                if (e.Column.Equals(gcSygbolCn))
                {
                    e.DisplayText = YgSymbolMap.GetT2(deal.Symbol);
                    
                }

                if (e.Column.Equals(gcExectype))
                {
                    e.DisplayText = execinstMap.GetT2(deal.ExecInst);

                }

                if (e.Column.Equals(gcDate))
                {
                    e.DisplayText = toDateTime(deal.TransactTime);
                }
                else if (e.Column.Equals(gcTif))
                {
                    // An empty Tif means the order has no expiry, shown as "till cancelled".
                    e.DisplayText = string.IsNullOrEmpty(deal.Tif) ? "till cancelled" : toDateTime(deal.Tif);
                }
                else if (e.Column.Equals(gcLastmodifydate))
                {
                    e.DisplayText = toDateTime(deal.UpdateTime);
                }
            }
        }
        /// <summary>
        /// 格式换为带/的
        /// </summary>
        private string toDateTime(String date)
        {
            // The length check runs before "/" and "-" are stripped, so anything under 7
            // characters returns "". After stripping, 8 characters give "yyyy/MM/dd", and exactly
            // 14 give "yyyy/MM/dd HH:mm:ss". Longer strings lose their last 3 characters first, so
            // "yyyyMMddHHmmssfff" formats like the 14-character case.
            string result = "";
            if (string.IsNullOrEmpty(date) || date.Length < 7)
            {
                return "";
            }
            
            date=date.Replace("/", "").Replace("-","");

            if (date.Length > 7&& date.Length<=8)
            {
                result= date.Insert(4, "/").Insert(7, "/");
            }else if (date.Length > 14)
            {
                string datetime1 = date.Substring(0,date.Length-3);

               result = datetime1.Insert(4, "/").Insert(7, "/").Insert(10, " ").Insert(13, ":").Insert(16, ":");
            }
            else
            {
                result = date.Insert(4, "/").Insert(7, "/").Insert(10, " ").Insert(13, ":").Insert(16, ":");
            }
            return result;
        }

        /// <summary>
        /// Acts on the focused row. Tag "2" opens the taker form preloaded with the order, and Tag
        /// "1" asks for confirmation, then sends a cancel request. A null or unknown Tag falls into
        /// default and does nothing.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int i = gridView3.GetFocusedDataSourceRowIndex();
            if (i < 0)
            {
                return;
            }
            DalreTorFXDeal deal = list[i];
            switch (e.Button.Tag?.ToString() ?? "")
            {
                case "2":
                    // The taker form comes from SpringHelper under the name "TakerForm"; the order
                    // is converted and marked "FXSPOT/FXFWD" before its panel is added.
                    TakerForm takerForm = SpringHelper.GetObject<Control>("TakerForm") as TakerForm;
                    IInquiryOrder inquiryOrder = changeToIInquiryOrder(deal);
                    inquiryOrder.SecurityType="FXSPOT/FXFWD";
                takerForm.AddTakerPanel(inquiryOrder);
                    takerForm.Show();
                    break;
                case "1":
                    DialogResult dialogResult = MessageBox.Show("是否撤销委托?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                    if (dialogResult.Equals(DialogResult.OK))
                    {
                           var handler = SpringHelper.GetObject<BilateralMsgHandler>("BilateralMsgHandler");
                            IInquiryOrder inquiryOrder1 = changeToIInquiryOrder(deal);
                            inquiryOrder1.Action = InquiryOrderAction.Cancelled;
                            // Only code "0000" counts as success and removes the row locally. Any
                            // other result shows the code and comment, leaving the row in place.
                            Brivalin.DalreTor.Plugin.Trading.Order.CheckResult checkResult = handler.SendOrder(inquiryOrder1);
                            if (checkResult.Code.Equals("0000"))
                            {
                                list.Remove(deal);
                                refreshGridControl();
                            }
                            else
                            {
                                MsgBox.InfoMsgBox("撤销失败！" + checkResult.Code + checkResult.Comment);
                            }
                    }
            
                    break;
                    default:break;
            }

        }

        /// <summary>
        /// Conversion is delegated to DealConvertUtil.ConvertToFXCSpotOrder; each call returns the
        /// order object that the caller then changes.
        /// </summary>
        private IInquiryOrder changeToIInquiryOrder(DalreTorFXDeal view)
        {
            IInquiryOrder iinquiryOrder = DealConvertUtil.ConvertToFXCSpotOrder(view);
            return iinquiryOrder;
        }

        /// <summary>
        /// Releases only the designer components; price unsubscription happens in the Disposed
        /// event handler wired in the constructor.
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
        /// Designer layout. It applies localized resources, adds the two operation buttons, binds
        /// each column to its FieldName, and wires Refresh.Click, CustomDrawCell and Load to this
        /// class's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LimitOrderMonitorGUI));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcExecID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTakerID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOrdType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSygbol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSygbolCn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSide = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLastqty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOrderprice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLastpx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPairQuotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLastmodifydate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcExectype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTif = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOperation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnView
            // 
            this.mnView.AccessibleDescription = null;
            this.mnView.AccessibleName = null;
            resources.ApplyResources(this.mnView, "mnView");
            // 
            // mnTab
            // 
            this.mnTab.AccessibleDescription = null;
            this.mnTab.AccessibleName = null;
            resources.ApplyResources(this.mnTab, "mnTab");
            // 
            // mnEdit
            // 
            this.mnEdit.AccessibleDescription = null;
            this.mnEdit.AccessibleName = null;
            resources.ApplyResources(this.mnEdit, "mnEdit");
            // 
            // mnFile
            // 
            this.mnFile.AccessibleDescription = null;
            this.mnFile.AccessibleName = null;
            resources.ApplyResources(this.mnFile, "mnFile");
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AccessibleDescription = null;
            this.repositoryItemButtonEdit1.AccessibleName = null;
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            serializableAppearanceObject1.Image = null;
            serializableAppearanceObject1.Options.UseForeColor = true;
            resources.ApplyResources(serializableAppearanceObject2, "serializableAppearanceObject2");
            serializableAppearanceObject2.Image = null;
            serializableAppearanceObject2.Options.UseFont = true;
            serializableAppearanceObject2.Options.UseForeColor = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), resources.GetString("repositoryItemButtonEdit1.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemButtonEdit1.Buttons7"), resources.GetString("repositoryItemButtonEdit1.Buttons8"), null, ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons9")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons10"))), resources.GetString("repositoryItemButtonEdit1.Buttons11"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons12"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons13"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons14"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons15"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons16"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("repositoryItemButtonEdit1.Buttons17"), resources.GetString("repositoryItemButtonEdit1.Buttons18"), null, ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons19"))))});
            this.repositoryItemButtonEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.repositoryItemButtonEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemButtonEdit1.Mask.AutoComplete")));
            this.repositoryItemButtonEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.BeepOnError")));
            this.repositoryItemButtonEdit1.Mask.EditMask = resources.GetString("repositoryItemButtonEdit1.Mask.EditMask");
            this.repositoryItemButtonEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemButtonEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemButtonEdit1.Mask.MaskType")));
            this.repositoryItemButtonEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemButtonEdit1.Mask.PlaceHolder")));
            this.repositoryItemButtonEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.SaveLiteral")));
            this.repositoryItemButtonEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemButtonEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.Images.SetKeyName(0, "00128.ico");
            // 
            // gridControl1
            // 
            this.gridControl1.AccessibleDescription = null;
            this.gridControl1.AccessibleName = null;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.BackgroundImage = null;
            this.gridControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControl1.EmbeddedNavigator.AccessibleDescription = null;
            this.gridControl1.EmbeddedNavigator.AccessibleName = null;
            this.gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl1.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl1.EmbeddedNavigator.Anchor")));
            this.gridControl1.EmbeddedNavigator.BackgroundImage = null;
            this.gridControl1.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl1.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl1.EmbeddedNavigator.ImeMode")));
            this.gridControl1.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation")));
            this.gridControl1.EmbeddedNavigator.ToolTip = resources.GetString("gridControl1.EmbeddedNavigator.ToolTip");
            this.gridControl1.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl1.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
            this.gridControl1.Font = null;
            this.gridControl1.MainView = this.gridView3;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AccessibleDescription = null;
            this.contextMenuStrip1.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.BackgroundImage = null;
            this.contextMenuStrip1.Font = null;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Refresh});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // Refresh
            // 
            this.Refresh.AccessibleDescription = null;
            this.Refresh.AccessibleName = null;
            resources.ApplyResources(this.Refresh, "Refresh");
            this.Refresh.BackgroundImage = null;
            this.Refresh.Name = "Refresh";
            this.Refresh.ShortcutKeyDisplayString = null;
            this.Refresh.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // gridView3
            // 
            this.gridView3.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.HeaderPanel.GradientMode")));
            this.gridView3.Appearance.HeaderPanel.Image = null;
            this.gridView3.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView3.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridView3, "gridView3");
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcExecID,
            this.gcTakerID,
            this.gcDate,
            this.gcOrdType,
            this.gcSygbol,
            this.gcSygbolCn,
            this.gcSide,
            this.gcCurrency,
            this.gcLastqty,
            this.gcOrderprice,
            this.gcLastpx,
            this.gcPairQuotes,
            this.gcLastmodifydate,
            this.gcExectype,
            this.gcTif,
            this.gcOperation});
            this.gridView3.GridControl = this.gridControl1;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsMenu.EnableColumnMenu = false;
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.OptionsView.ShowIndicator = false;
            this.gridView3.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView3_CustomDrawCell);
            // 
            // gcExecID
            // 
            this.gcExecID.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcExecID.AppearanceCell.GradientMode")));
            this.gcExecID.AppearanceCell.Image = null;
            this.gcExecID.AppearanceCell.Options.UseTextOptions = true;
            this.gcExecID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcExecID, "gcExecID");
            this.gcExecID.FieldName = "ExecID";
            this.gcExecID.Name = "gcExecID";
            this.gcExecID.OptionsColumn.AllowEdit = false;
            this.gcExecID.OptionsColumn.AllowMove = false;
            this.gcExecID.OptionsColumn.AllowShowHide = false;
            this.gcExecID.OptionsFilter.AllowAutoFilter = false;
            this.gcExecID.OptionsFilter.AllowFilter = false;
            this.gcExecID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcTakerID
            // 
            this.gcTakerID.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcTakerID.AppearanceCell.GradientMode")));
            this.gcTakerID.AppearanceCell.Image = null;
            this.gcTakerID.AppearanceCell.Options.UseTextOptions = true;
            this.gcTakerID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcTakerID, "gcTakerID");
            this.gcTakerID.FieldName = "TakerID";
            this.gcTakerID.Name = "gcTakerID";
            this.gcTakerID.OptionsColumn.AllowEdit = false;
            this.gcTakerID.OptionsColumn.AllowMove = false;
            this.gcTakerID.OptionsColumn.AllowShowHide = false;
            this.gcTakerID.OptionsFilter.AllowAutoFilter = false;
            this.gcTakerID.OptionsFilter.AllowFilter = false;
            this.gcTakerID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcDate
            // 
            this.gcDate.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcDate.AppearanceCell.GradientMode")));
            this.gcDate.AppearanceCell.Image = null;
            this.gcDate.AppearanceCell.Options.UseTextOptions = true;
            this.gcDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcDate, "gcDate");
            this.gcDate.FieldName = "TransactTime";
            this.gcDate.Name = "gcDate";
            this.gcDate.OptionsColumn.AllowEdit = false;
            this.gcDate.OptionsColumn.AllowMove = false;
            this.gcDate.OptionsColumn.AllowShowHide = false;
            this.gcDate.OptionsFilter.AllowAutoFilter = false;
            this.gcDate.OptionsFilter.AllowFilter = false;
            // 
            // gcOrdType
            // 
            resources.ApplyResources(this.gcOrdType, "gcOrdType");
            this.gcOrdType.FieldName = "Ordtype";
            this.gcOrdType.Name = "gcOrdType";
            this.gcOrdType.OptionsColumn.AllowEdit = false;
            this.gcOrdType.OptionsColumn.AllowMove = false;
            this.gcOrdType.OptionsColumn.AllowShowHide = false;
            this.gcOrdType.OptionsFilter.AllowAutoFilter = false;
            this.gcOrdType.OptionsFilter.AllowFilter = false;
            // 
            // gcSygbol
            // 
            this.gcSygbol.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcSygbol.AppearanceCell.GradientMode")));
            this.gcSygbol.AppearanceCell.Image = null;
            this.gcSygbol.AppearanceCell.Options.UseTextOptions = true;
            this.gcSygbol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcSygbol, "gcSygbol");
            this.gcSygbol.FieldName = "Symbol";
            this.gcSygbol.Name = "gcSygbol";
            this.gcSygbol.OptionsColumn.AllowEdit = false;
            this.gcSygbol.OptionsColumn.AllowMove = false;
            this.gcSygbol.OptionsColumn.AllowShowHide = false;
            this.gcSygbol.OptionsFilter.AllowAutoFilter = false;
            this.gcSygbol.OptionsFilter.AllowFilter = false;
            this.gcSygbol.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcSygbolCn
            // 
            this.gcSygbolCn.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcSygbolCn.AppearanceCell.GradientMode")));
            this.gcSygbolCn.AppearanceCell.Image = null;
            this.gcSygbolCn.AppearanceCell.Options.UseTextOptions = true;
            this.gcSygbolCn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcSygbolCn, "gcSygbolCn");
            this.gcSygbolCn.FieldName = "SymbolCN";
            this.gcSygbolCn.Name = "gcSygbolCn";
            this.gcSygbolCn.OptionsColumn.AllowEdit = false;
            this.gcSygbolCn.OptionsColumn.AllowMove = false;
            this.gcSygbolCn.OptionsColumn.AllowShowHide = false;
            this.gcSygbolCn.OptionsFilter.AllowAutoFilter = false;
            this.gcSygbolCn.OptionsFilter.AllowFilter = false;
            // 
            // gcSide
            // 
            this.gcSide.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcSide.AppearanceCell.GradientMode")));
            this.gcSide.AppearanceCell.Image = null;
            this.gcSide.AppearanceCell.Options.UseTextOptions = true;
            this.gcSide.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcSide, "gcSide");
            this.gcSide.FieldName = "SideType";
            this.gcSide.Name = "gcSide";
            this.gcSide.OptionsColumn.AllowEdit = false;
            this.gcSide.OptionsColumn.AllowMove = false;
            this.gcSide.OptionsColumn.AllowShowHide = false;
            this.gcSide.OptionsFilter.AllowAutoFilter = false;
            this.gcSide.OptionsFilter.AllowFilter = false;
            // 
            // gcCurrency
            // 
            this.gcCurrency.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcCurrency.AppearanceCell.GradientMode")));
            this.gcCurrency.AppearanceCell.Image = null;
            this.gcCurrency.AppearanceCell.Options.UseTextOptions = true;
            this.gcCurrency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcCurrency, "gcCurrency");
            this.gcCurrency.FieldName = "Currency";
            this.gcCurrency.Name = "gcCurrency";
            this.gcCurrency.OptionsColumn.AllowEdit = false;
            this.gcCurrency.OptionsColumn.AllowMove = false;
            this.gcCurrency.OptionsColumn.AllowShowHide = false;
            this.gcCurrency.OptionsFilter.AllowAutoFilter = false;
            this.gcCurrency.OptionsFilter.AllowFilter = false;
            // 
            // gcLastqty
            // 
            this.gcLastqty.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcLastqty.AppearanceCell.GradientMode")));
            this.gcLastqty.AppearanceCell.Image = null;
            this.gcLastqty.AppearanceCell.Options.UseTextOptions = true;
            this.gcLastqty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gcLastqty, "gcLastqty");
            this.gcLastqty.DisplayFormat.FormatString = "N2";
            this.gcLastqty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcLastqty.FieldName = "LastQty";
            this.gcLastqty.Name = "gcLastqty";
            this.gcLastqty.OptionsColumn.AllowEdit = false;
            this.gcLastqty.OptionsColumn.AllowMove = false;
            this.gcLastqty.OptionsColumn.AllowShowHide = false;
            this.gcLastqty.OptionsFilter.AllowAutoFilter = false;
            this.gcLastqty.OptionsFilter.AllowFilter = false;
            // 
            // gcOrderprice
            // 
            this.gcOrderprice.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcOrderprice.AppearanceCell.GradientMode")));
            this.gcOrderprice.AppearanceCell.Image = null;
            this.gcOrderprice.AppearanceCell.Options.UseTextOptions = true;
            this.gcOrderprice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gcOrderprice, "gcOrderprice");
            this.gcOrderprice.DisplayFormat.FormatString = "{0:F4}";
            this.gcOrderprice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcOrderprice.FieldName = "Orderprice";
            this.gcOrderprice.Name = "gcOrderprice";
            this.gcOrderprice.OptionsColumn.AllowEdit = false;
            this.gcOrderprice.OptionsColumn.AllowMove = false;
            this.gcOrderprice.OptionsColumn.AllowShowHide = false;
            this.gcOrderprice.OptionsFilter.AllowAutoFilter = false;
            this.gcOrderprice.OptionsFilter.AllowFilter = false;
            // 
            // gcLastpx
            // 
            resources.ApplyResources(this.gcLastpx, "gcLastpx");
            this.gcLastpx.FieldName = "Lastpx";
            this.gcLastpx.Name = "gcLastpx";
            this.gcLastpx.OptionsColumn.AllowEdit = false;
            this.gcLastpx.OptionsColumn.AllowMove = false;
            this.gcLastpx.OptionsColumn.AllowShowHide = false;
            this.gcLastpx.OptionsFilter.AllowAutoFilter = false;
            this.gcLastpx.OptionsFilter.AllowFilter = false;
            // 
            // gcPairQuotes
            // 
            this.gcPairQuotes.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcPairQuotes.AppearanceCell.GradientMode")));
            this.gcPairQuotes.AppearanceCell.Image = null;
            this.gcPairQuotes.AppearanceCell.Options.UseTextOptions = true;
            this.gcPairQuotes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gcPairQuotes, "gcPairQuotes");
            this.gcPairQuotes.DisplayFormat.FormatString = "#0.0000";
            this.gcPairQuotes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcPairQuotes.FieldName = "Price";
            this.gcPairQuotes.Name = "gcPairQuotes";
            this.gcPairQuotes.OptionsColumn.AllowEdit = false;
            this.gcPairQuotes.OptionsColumn.AllowMove = false;
            this.gcPairQuotes.OptionsColumn.AllowShowHide = false;
            this.gcPairQuotes.OptionsFilter.AllowAutoFilter = false;
            this.gcPairQuotes.OptionsFilter.AllowFilter = false;
            this.gcPairQuotes.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcLastmodifydate
            // 
            this.gcLastmodifydate.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcLastmodifydate.AppearanceCell.GradientMode")));
            this.gcLastmodifydate.AppearanceCell.Image = null;
            this.gcLastmodifydate.AppearanceCell.Options.UseTextOptions = true;
            this.gcLastmodifydate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcLastmodifydate, "gcLastmodifydate");
            this.gcLastmodifydate.FieldName = "UpdateTime";
            this.gcLastmodifydate.Name = "gcLastmodifydate";
            this.gcLastmodifydate.OptionsColumn.AllowEdit = false;
            this.gcLastmodifydate.OptionsColumn.AllowMove = false;
            this.gcLastmodifydate.OptionsColumn.AllowShowHide = false;
            this.gcLastmodifydate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcExectype
            // 
            this.gcExectype.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcExectype.AppearanceCell.GradientMode")));
            this.gcExectype.AppearanceCell.Image = null;
            this.gcExectype.AppearanceCell.Options.UseTextOptions = true;
            this.gcExectype.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcExectype, "gcExectype");
            this.gcExectype.FieldName = "ExecInst";
            this.gcExectype.Name = "gcExectype";
            this.gcExectype.OptionsColumn.AllowEdit = false;
            this.gcExectype.OptionsColumn.AllowMove = false;
            this.gcExectype.OptionsColumn.AllowShowHide = false;
            this.gcExectype.OptionsFilter.AllowAutoFilter = false;
            this.gcExectype.OptionsFilter.AllowFilter = false;
            // 
            // gcTif
            // 
            this.gcTif.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcTif.AppearanceCell.GradientMode")));
            this.gcTif.AppearanceCell.Image = null;
            this.gcTif.AppearanceCell.Options.UseTextOptions = true;
            this.gcTif.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcTif, "gcTif");
            this.gcTif.FieldName = "Tif";
            this.gcTif.Name = "gcTif";
            this.gcTif.OptionsColumn.AllowEdit = false;
            this.gcTif.OptionsColumn.AllowMove = false;
            this.gcTif.OptionsColumn.AllowShowHide = false;
            this.gcTif.OptionsFilter.AllowAutoFilter = false;
            this.gcTif.OptionsFilter.AllowFilter = false;
            // 
            // gcOperation
            // 
            this.gcOperation.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcOperation.AppearanceCell.GradientMode")));
            this.gcOperation.AppearanceCell.Image = null;
            this.gcOperation.AppearanceCell.Options.UseTextOptions = true;
            this.gcOperation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcOperation, "gcOperation");
            this.gcOperation.ColumnEdit = this.repositoryItemButtonEdit1;
            this.gcOperation.Name = "gcOperation";
            this.gcOperation.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.gridControl1, 0, 0);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // LimitOrderMonitorGUI
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "LimitOrderMonitorGUI";
            this.Load += new System.EventHandler(this.DelegatedMonitoringGUI_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
