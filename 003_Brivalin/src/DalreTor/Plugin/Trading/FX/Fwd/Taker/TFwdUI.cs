/*
 * Drives a DevExpress taker panel for one FX forward inquiry, holding a single FXFwdOrder whose
 * first side every handler reads and writes. Assigning InquiryOrder with a symbol runs cal. For a
 * deal-log order, cal copies the stored values into the controls. Otherwise it loads spread
 * modifiers, builds the tenor list and the tenor-to-date map, sets the value date, prices the
 * order and fills the amounts. RefreshPrice adds the spreads to market spot, gets forward points,
 * shows spot, points and all-in, and stores the all-in text in order.Price. The two amount boxes
 * use that price to convert one currency amount into the other. The two action buttons change
 * meaning through InquiryOrderAction, raising Submit, Withdraw, Accept, Close or Reject, while the
 * host's On* calls switch actions and enabled states.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ats.Model.Blender;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel;
using Brivalin.Common.Price;
using Brivalin.YG.Plugin.Trading.Properties;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

namespace Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Taker
{
    public partial class TFwdUI :Brivalin.Plugin.Imp.IPluginDevImpl, Brivalin.DalreTor.Plugin.Trading.Order.Taker.ITakerPanel
    {
        /// <summary>
        /// Only builds the designer controls here; skin handling, the price source and the initial
        /// button state wait for the Load event.
        /// </summary>
        public TFwdUI()
        {
            InitializeComponent();
            this.Load += new EventHandler(TFwdUI_Load);
        }

        /// <summary>
        /// Subscribes to skin changes, then resolves IPrice, then sets the buttons. The first two
        /// steps happen for every order; the last is skipped for deal-log orders.
        /// </summary>
        private void TFwdUI_Load(object sender, EventArgs e)
        {
            this.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            // Passing nulls works because the handler reads neither argument; this applies the
            // current skin once without waiting for a change.
            this.LookAndFeel_StyleChanged(null, null);

            // Runs before any button is usable, so a later Refresh click or tenor change finds a
            // price source unless the container has none registered.
            this.initIPrice();

            //当以Deal log方式初始化询价界面时，不初始化按钮状态
            if (this.order != null && this.order.IsFromDealLog == "Y") return;

            // Deal-log tickets keep the button state they already have; every other ticket starts
            // as Submit/Close with all inputs enabled.
            this.initBtn();
        }

        #region ITakerPanel 成员
        /// <summary>
        /// Quote source for RefreshPrice, which returns at once while this is null. A host may
        /// assign it; otherwise initIPrice fills it on load.
        /// </summary>
        public IPrice IPrice { get; set; }

        /// <summary>
        /// 业务类型
        /// </summary>
        public string SecurityType
        {
            get { return "FXFWD"; }
        }

        private IFwdBLLService ifwdBLLService;
        /// <summary>
        /// Date service behind ValueDate. ValueDate calls AdvanceDate on it for every tenor except
        /// Broken and Today without checking for null, so it has to be assigned before cal or
        /// InitValueDate runs.
        /// </summary>
        public IFwdBLLService IFwdBLLService
        {
            get
            {
                return this.ifwdBLLService;
            }
            set
            {
                this.ifwdBLLService = value;
            }
        }

        /// <summary>
        /// 报价唯一ID
        /// </summary>
        public string Gid { get; set; }

        /// <summary>
        /// 触发价高度
        /// </summary>
        private int orderHeight;
        public int OrderHeight
        {
            get
            {
                return this.orderHeight;
            }
            set
            {
                this.orderHeight = value;
            }
        }

        /// <summary>
        /// 触发价宽度
        /// </summary>
        private int orderWidth;
        public int OrderWidth
        {
            get
            {
                return this.orderWidth;
            }
            set
            {
                this.orderWidth = value;
            }
        }

        #endregion

        #region 自定义变量
        /// <summary>
        /// Spread modifiers read by initSpotModifier. cal copies them into the side's Mkt*Spread
        /// fields, and RefreshPrice and RefreshFwdPoint add those spreads to market spot and
        /// forward points.
        /// </summary>
        private decimal spotBidModifier = 0;
        private decimal spotAskModifier = 0;
        private decimal fwdBidModifier = 0;
        private decimal fwdAskModifier = 0;

        /// <summary>
        /// The order this panel edits. The InquiryOrder getter creates it when missing; OnNewPrice
        /// replaces it with the counterparty's quote.
        /// </summary>
        private FXFwdOrder order = null;
        /// <summary>
        /// Maps each tenor name to its value date as "yyyy/MM/dd". setPeriodDel rebuilds it and
        /// always adds "Today"; Broken never gets an entry because its date is typed by the user.
        /// The combo handler reads it forward, the date handler searches it backwards.
        /// </summary>
        private Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();

        /// <summary>
        /// Date-to-tenor index rebuilt in step with ValueDateDic and handed to SetFwdPoints with
        /// it.
        /// </summary>
        private TenorUtil tenorUtil = new TenorUtil();

        private bool canSelected = true;

        /// <summary>
        /// Shared forward-point calculator; RefreshFwdPoint serialises access to it.
        /// </summary>
        private SetFwdPointUtils spUtils = new SetFwdPointUtils();

        //当前作为dealt货币的输入框：0未选，1第一币种，2第二币种
        private int dealtCcy;

        #endregion

        #region 内置属性
        /// <summary>
        /// 交易货币对
        /// </summary>
        private string pair;
        /// <summary>
        /// Because the InquiryOrder getter never returns null (it creates an order when none
        /// exists), this always returns the order's Symbol. Reading it also creates the order and
        /// clears OrdType through that getter.
        /// </summary>
        public string Pair
        {
            get
            {
                string result = pair;
                if (this.InquiryOrder != null)
                {
                    result = this.InquiryOrder.Symbol;
                }
                return result;
            }
            set { this.pair = value; }
        }

        /// <summary>
        /// 新的交易报价
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            // A fresh order gets event type "K" and exactly one empty NoSideFwd, so NoSides[0] is
            // always present for the handlers. Every read, including internal ones such as
            // RefreshPrice and btn1_Click, resets OrdType to an empty string.
            get
            {
                if (order == null)
                {
                    order = new FXFwdOrder();
                    order.TypeOfEvent = "K";
                    order.NoSides = new List<NoSideFwd>();
                    NoSideFwd side = new NoSideFwd();
                    order.NoSides.Add(side);
                }
                order.OrdType = "";
                return order;
            }
            // The value has to be an FXFwdOrder, since the next line writes TypeOfEvent on the
            // cast result.
            set
            {
                order = value as FXFwdOrder;
                order.TypeOfEvent = "K";
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    // An order without a symbol is stored but the controls are left as they are;
                    // cal would fail splitting an empty symbol on '/'.
                    cal();
                }
            }
        }
        #endregion

        /// <summary>
        /// 计算询价界面上需展示的数据
        /// </summary>
        private void cal()
        {
            // Two modes. A deal-log order is copied straight into the controls without fetching
            // prices or dates. Any other order gets modifiers, labels, tenor list, tenor
            // selection, title, value date, price (only when the order has none) and amounts, in
            // that order. Both modes end with setInquiryOrder adjusting the buttons.
            if (order != null)
            {
                NoSideFwd side = this.order.NoSides[0];

                // The combo, date and amount writes below raise their change handlers, but each
                // handler returns at once for deal-log orders, so these stored values are not
                // recomputed or overwritten.
                if (this.order.IsFromDealLog == "Y")
                {
                    this.cobBoxType.Text = side.MaturityMonthYear;
                    // SettlDate must be exactly eight digits in yyyyMMdd form or ParseExact
                    // throws. For example "20140116" is shown as "2014/01/16".
                    this.InputDate.EditValue = DateTime.ParseExact(side.SettlDate, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd"); ;
                    this.inputAmount1.Text = side.OrderQty.ToString();
                    this.inputAmount2.Text = side.OrderQty2.ToString();

                    this.InitLable(this.order);
                    // Builds the window title through the ChangeTitle event. With Side 1, symbol
                    // "USD/CNY" and tenor "1M" the text is "I Buy USD vs CNY 1M"; any other Side
                    // value reads as Sell.
                    this.changeTitle(string.Format("I {0} {1} vs {2} {3}", side.Side == 1 ? "Buy" : "Sell", order.Symbol.Split('/')[0], order.Symbol.Split('/')[1], side.MaturityMonthYear));
                }
                else
                {
                    // The modifiers are copied into the side before any price is computed, because
                    // RefreshPrice adds these spread fields and never reads the modifier fields
                    // themselves.
                    this.initSpotModifier();
                    side.MktAskSpotSpread = this.spotAskModifier;
                    side.MktBidSpotSpread = this.spotBidModifier;
                    side.MktAskFwd1Spread = this.fwdAskModifier;
                    side.MktBidFwd1Spread = this.fwdBidModifier;
                    this.InitLable(this.order);

                    //初始化期限
                    this.InitPeriod();

                    // An order without a tenor takes whatever the combo currently shows; a known
                    // tenor is selected only when it is in the freshly built list, and an unknown
                    // one is left on the order as is.
                    if (string.IsNullOrEmpty(side.MaturityMonthYear))
                    {
                        side.MaturityMonthYear = this.cobBoxType.Text;
                    }
                    else
                    {
                        if (this.cobBoxType.Properties.Items.Contains(side.MaturityMonthYear))
                        {
                            // Changing SelectedIndex raises comboBoxEdit1_SelectedIndexChanged,
                            // which reads ValueDateDic[tenor] for SettlDate, so InitPeriod must
                            // have filled the map before this line.
                            this.cobBoxType.SelectedIndex = this.cobBoxType.Properties.Items.IndexOf(side.MaturityMonthYear);
                        }
                    }



                    this.changeTitle(string.Format("I {0} {1} vs {2} {3}", side.Side == 1 ? "Buy" : "Sell", order.Symbol.Split('/')[0], order.Symbol.Split('/')[1], side.MaturityMonthYear));

                    //初始化值起息日
                    this.InitValueDate(order.Symbol, side.MaturityMonthYear);


                    //初始化価格
                    if (string.IsNullOrEmpty(this.order.Price)) this.RefreshPrice();

                    //初始化数量
                    this.InitAmount();
                }

                // Lets an order that arrives already submitted open with its inputs locked and the
                // Withdraw action.
                this.setInquiryOrder(this.order);
            }
        }

        /// <summary>
        /// Takes the tenor keys whose StdDdlnInd is "1", removes ON, TN, SN and SPOT, and puts TOD,
        /// TOM and 1D in front. Union keeps first-seen order and drops repeats: source keys ON,
        /// SPOT, 1W, 1M, TOM give TOD, TOM, 1D, 1W, 1M.
        /// </summary>
        private void InitPeriod()
        {
            List<string> periodList = Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.RatePanelStaticData.trmNmDic

                .Where(entry => "1".Equals(entry.Value.StdDdlnInd))
                .Select(obj => obj.Key).ToList<string>();

            List<string> defaultList = new string[] { "TOD", "TOM", "1D" }.ToList();

            // The exclusion is an exact, case-sensitive match on the key text.
            List<string> list = periodList.Where(key => !(new string[] { "ON", "TN", "SN", "SPOT" }.ToList<string>().Contains(key))).ToList<string>();

            //list中也有ON，TN，SN，SPOT,需要过滤
            list = defaultList.Union(list).Distinct().ToList<string>();

            this.setPeriodDel(list.ToArray());
        }

        public delegate void PeriodDel(string[] str);
        /// <summary>
        /// Marshals to the UI thread, then clears and refills the combo items, ValueDateDic and
        /// tenorUtil together so the three stay in step. A tenor appearing twice is added to the
        /// combo twice but keeps only its first date in the map.
        /// </summary>
        private void setPeriodDel(string[] str)
        {
            if (this.InvokeRequired)
            {
                PeriodDel del = new PeriodDel(this.setPeriodDel);
                this.Invoke(del, new object[] { str });
            }
            else
            {
                this.cobBoxType.Properties.Items.Clear();

                ValueDateDic.Clear();

                this.tenorUtil.Clear();
                foreach (string s in str)
                {
                    this.cobBoxType.Properties.Items.Add(s);

                    if (!ValueDateDic.ContainsKey(s))
                    {
                        //期限为Broken时，需要设置起息日为当前时间到输入时间范围内的交易日(根据货币对取不同的交易日)
                        //实际是客户自行输入的，不需要初始化

                        if (!s.Equals("Broken"))
                        {
                            // Each listed tenor costs one AdvanceDate call through ValueDate, and
                            // it uses order.Symbol, so the order must be set before the list is
                            // built.
                            string date = this.ValueDate(this.order.Symbol, s);
                            ValueDateDic.Add(s, date);
                            this.tenorUtil.AddDate(date, s);
                        }
                    }
                }

                // Always present after a rebuild, because InputDate_EditValueChanged uses it as
                // the earliest allowed value date.
                if (!ValueDateDic.ContainsKey("Today"))
                {
                    string date = DateTime.Now.ToString("yyyy/MM/dd");
                    ValueDateDic.Add("Today", date);
                    this.tenorUtil.AddDate(date, "Today");
                }
            }
        }

        private delegate void DateDel(string str1, string str2);
        /// <summary>
        /// Resets the date box's reference date to now, shows the value date of the given tenor,
        /// and records the spot date on the order. If the tenor list has no "Spot" entry, the spot
        /// date is computed directly from the service.
        /// </summary>
        private void InitValueDate(string pair, string period)
        {
            if (this.InvokeRequired)
            {
                DateDel del = new DateDel(this.InitValueDate);
                this.Invoke(del, new object[] { pair, period });
            }
            else
            {
                //date默认为当天
                this.InputDate.CurrentDate = DateTime.Now;
                // This write raises InputDate_EditValueChanged with isSelected false. That handler
                // stores SettlDate from the shown date and relabels the tenor from ValueDateDic,
                // or as Broken when no tenor has that date.
                this.InputDate.EditValue = this.ValueDate(pair, period);

                //修改settlDate的信息
                if (this.order != null)
                {
                    //后面的值起息日比较的时候需要使用到即期的起息日，不管用户是用什么方式录入的即期，都需要更新即期起息日
                    if (this.ValueDateDic.ContainsKey("Spot"))
                    {
                        // Stored without separators so ValidateValues can compare it numerically
                        // with SettlDate: "2014/01/20" becomes "20140120".
                        this.order.NoSides[0].SpotDate = this.ValueDateDic["Spot"].Replace("/", "");
                    }
                    else
                    {
                        this.order.NoSides[0].SpotDate = this.ValueDate(this.order.Symbol, "Spot").Replace("/", "");
                    }
                }
            }
        }

        private delegate void SimplePrice(object obj);
        /// <summary>
        /// Shows the side that matters to the taker: the offer for Side 1 (Buy), the bid otherwise.
        /// Spot uses Dps decimals, points two decimals, and all-in Dps+2 decimals.
        /// </summary>
        private void InitPrice(object obj)
        {
            if (this.InvokeRequired)
            {
                SimplePrice del = new SimplePrice(InitPrice);
                this.Invoke(del, new object[] { obj });
            }
            else
            {
                FXFwdOrder subOrder = obj as FXFwdOrder;
                if (subOrder != null)
                {
                    NoSideFwd side = subOrder.NoSides[0];

                    string fmt = "{0:N" + side.Dps.ToString() + "}";//即期报价小数位
                    string fmt2 = "{0:N" + (side.Dps + 2).ToString() + "}";//远期点小数位

                    this.txspotRate.Text = string.Format(fmt, (side.Side == 1 ? side.OfferSpotRate : side.BidSpotRate));
                    this.txFwds.Text = (side.Side == 1 ? side.OfferForwardPointPx : side.BidForwardPointPx).ToString("N2");
                    // 10^Dps is formatted from double and parsed back to decimal; with Dps 4 this
                    // is 10000.
                    decimal pow = decimal.Parse(Math.Pow(10, side.Dps).ToString());
                    // All-in is computed from the displayed texts, after the points were rounded
                    // to two places. Example: Dps 4, spot 6.0512, points 123.45 gives 6.0512 +
                    // 123.45 / 10000 = 6.063545, shown as "6.063545".
                    this.txAllin.Text = string.Format(fmt2, decimal.Parse(this.txspotRate.Text) + decimal.Parse(this.txFwds.Text) / pow);

                    ///赋值远期all in价格
                    subOrder.Price = this.txAllin.Text;
                    // Both all-in sides are stored from the unrounded point values, so they can
                    // differ from the displayed text in the last places when the points carry more
                    // than two decimals.
                    side.AskAllIn = side.OfferSpotRate + side.OfferForwardPointPx / pow;
                    side.BidAllIn = side.BidSpotRate + side.BidForwardPointPx / pow;
                }
            }
        }

        /// <summary>
        /// 更新报价时需初始化价格
        /// </summary>
        /// <param name="obj"></param>
        private delegate void SimplePrice2(object obj);
        /// <summary>
        /// Used when a counterparty quote arrives. Unlike InitPrice it does not recompute all-in:
        /// it shows AskAllIn or BidAllIn as delivered, formatted to Dps+2 decimals. The points are
        /// shown as raw ToString output, not rounded to two places.
        /// </summary>
        private void InitNewPrice(object obj)
        {
            if (this.InvokeRequired)
            {
                SimplePrice2 del = new SimplePrice2(InitNewPrice);
                this.Invoke(del, new object[] { obj });
            }
            else
            {
                FXFwdOrder subOrder = obj as FXFwdOrder;
                if (subOrder != null)
                {
                    NoSideFwd side = subOrder.NoSides[0];

                    string fmt = "{0:N" + side.Dps.ToString() + "}";//即期报价小数位
                    string fmt2 = "{0:N" + (side.Dps + 2).ToString() + "}";//远期点小数位

                    this.txspotRate.Text = string.Format(fmt, (side.Side == 1 ? side.OfferSpotRate : side.BidSpotRate));
                    this.txFwds.Text = (side.Side == 1 ? side.OfferForwardPointPx : side.BidForwardPointPx).ToString();
                    decimal pow = decimal.Parse(Math.Pow(10, side.Dps).ToString());
                    this.txAllin.Text = ((side.Side == 1 ? string.Format(fmt2, side.AskAllIn) : string.Format(fmt2, side.BidAllIn))).ToString();

                    ///赋值远期all in价格
                    subOrder.Price = this.txAllin.Text;
                }
            }
        }

        /// <summary>
        /// 刷新价格
        /// </summary>
        public void RefreshPrice()
        {
            // Runs on the UI thread from the refresh button and on pool threads from the tenor and
            // date handlers; the control updates at the end marshal themselves back to the UI
            // thread.
            if (this.IPrice == null) return;

            // Same object as the order field, because the getter returns that field, creating it
            // first when it is null.
            FXFwdOrder orders = this.InquiryOrder as FXFwdOrder;
            // Finds the offer group whose name equals the order's MDGroup. Single throws when no
            // group or more than one group matches.
            OfrGrpgTbl tbl = RatePanelStaticData.instrGrpIdDic.Values.Single(obj => InquiryOrder.MDGroup.Equals(obj.OfrGrpgNm));
            //获取即期价格
            PriceParas para = new PriceParas()
            {
                Instrument = tbl.OfrGrpgId,
                Symbol = order.Symbol,
                Type = "01",//即期价格Key
                IsCache = true
            };

            // Key "01" with IsCache set requests the spot quote. Entries with side code "B" set
            // the market bid, "S" the market offer; a missing or empty quote leaves the previous
            // market prices on the side.
            Ats.Model.Pricing.OfrRate rate = this.IPrice.GetNewPrice(para);
            if (rate != null && rate.NOMDEntries != null && rate.NOMDEntries.Count > 0)
            {
                foreach (Ats.Model.Pricing.MDEntrie entry in rate.NOMDEntries)
                {
                    if ("B".Equals(entry.BySlDrc_Cd))
                    {
                        if (entry.Ofr_Prc.HasValue)
                        {
                            // Rounded to four places away from zero, so 6.05125 becomes 6.0513.
                            orders.NoSides[0].MktBidPx = decimal.Round(entry.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    if ("S".Equals(entry.BySlDrc_Cd))
                    {
                        if (entry.Ofr_Prc.HasValue)
                        {
                            orders.NoSides[0].MktOfferPx = decimal.Round(entry.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                }
            }

            //价格小数位
            decimal pow = Convert.ToDecimal(Math.Pow(10, orders.Dps));

            ///重新设置买卖价格
            orders.NoSides[0].BidSpotRate = decimal.Add(orders.NoSides[0].MktBidPx, orders.NoSides[0].MktBidSpotSpread);
            // Dealable spot is market plus spread: market offer 6.0510 with ask spread 0.0002
            // gives 6.0512. The bid line above works the same way.
            orders.NoSides[0].OfferSpotRate = decimal.Add(orders.NoSides[0].MktOfferPx, orders.NoSides[0].MktAskSpotSpread);

            //获取远期点
            this.RefreshFwdPoint(orders, tbl);


            //刷新页面上的价格信息
            this.InitPrice(orders);

            //刷新以另一币种为准的金额
            this.RefreshAmount();
        }

        #region ITakerPanel 成员方法
        /// <summary>
        /// 用于判断是否可以在TakerPanel层通过双击事件触发Submit动作
        /// </summary>
        public bool CanSelected
        {
            get
            {
                return this.canSelected;
            }
            set
            {
                this.canSelected = value;
            }
        }

        #endregion

        private void RefreshFwdPoint(FXFwdOrder orders, OfrGrpgTbl tbl)
        {
            // The list is read by position: index 0 is the bid points and index 1 the offer
            // points.
            // RefreshPrice runs on the UI thread and on pool threads at once, and spUtils hands every call the
            // same list: one call at a time, its values copied out before the next.
            List<decimal> pointList;
            lock (this.spUtils) pointList = new List<decimal>(this.spUtils.SetFwdPoints(orders, tbl, this.tenorUtil, this.ValueDateDic));

            orders.NoSides[0].BidForwardPoint = pointList[0];
            orders.NoSides[0].OfferForwardPoint = pointList[1];
            // Dealable points are raw points plus the forward spread: raw bid 120.00 with a bid
            // spread of -0.50 gives 119.50. InitPrice shows these Px values, not the raw ones.
            orders.NoSides[0].BidForwardPointPx = decimal.Add(orders.NoSides[0].BidForwardPoint, orders.NoSides[0].MktBidFwd1Spread);
            orders.NoSides[0].OfferForwardPointPx = decimal.Add(orders.NoSides[0].OfferForwardPoint, orders.NoSides[0].MktAskFwd1Spread);
        }

        /// <summary>
        /// 根据dealtCcy的值，刷新以另一种货币为本位币的值，如果dealtCcy本身为0，则直接返回
        /// </summary>
        private void RefreshAmount()
        {
            // After a price change, recomputes the amount the user did not type from order.Price,
            // so order.Price must already hold a number whenever dealtCcy is not 0.
            if (this.InvokeRequired)
            {
                DelRefreshAmount del = new DelRefreshAmount(this.RefreshAmount);
                this.Invoke(del, null);
            }
            else
            {
                // 0 means neither amount box has been edited since InitAmount, so there is no
                // dealt side to keep fixed.
                if (this.dealtCcy == 0) return;

                decimal price = decimal.Parse(this.order.Price);
                if (this.dealtCcy == 1 && !string.IsNullOrEmpty(this.inputAmount1.Text))
                {
                    // Raising isEditAmount1 makes inputAmount2_EditValueChanged ignore this
                    // programmatic write. Example: 1000000 × 6.0635 gives "6063500.0000".
                    this.isEditAmount1 = true;
                    this.inputAmount2.Text = (decimal.Parse(this.inputAmount1.EditValue.ToString()) * price).ToString();
                    this.order.NoSides[0].OrderQty2 = decimal.Parse(this.inputAmount2.EditValue.ToString());
                    this.isEditAmount1 = false;
                }
                else if (this.dealtCcy == 2 && !string.IsNullOrEmpty(this.inputAmount2.Text))
                {
                    this.isEditAmount2 = true;

                    // For the counter currency the base amount is a division; a zero price shows
                    // "0" instead of dividing.
                    if (price != 0)
                    {
                        this.inputAmount1.Text = (decimal.Parse(this.inputAmount2.EditValue.ToString()) / price).ToString();
                        this.order.NoSides[0].OrderQty2 = decimal.Parse(this.inputAmount1.EditValue.ToString());
                    }
                    else
                    {
                        this.inputAmount1.Text = "0";
                    }
                    this.isEditAmount2 = false;
                }
            }
        }


        /// <summary>
        /// 初始化对象
        /// </summary>
        /// <param name="obj"></param>
        private delegate void SimpleLable(object obj);
        /// <summary>
        /// Fills pair, direction and tenor labels and the three price boxes from values already on
        /// the order, without fetching a quote. Side 1 shows the offer side, anything else the bid.
        /// </summary>
        private void InitLable(object obj)
        {
            if (this.InvokeRequired)
            {
                SimpleLable del = new SimpleLable(InitLable);
                this.Invoke(del, new object[] { obj });
            }
            else
            {
                FXFwdOrder subOrder = obj as FXFwdOrder;
                NoSideFwd side = subOrder.NoSides[0];
                this.lbPair.Text = subOrder.Symbol;
                this.lbDirection.Text = side.Side == 1 ? "Buy" : "Sell";
                this.lbType.Text = side.MaturityMonthYear;

                // The currency labels are updated only when a symbol exists; the first and second
                // parts come from splitting the symbol on '/'.
                if (!string.IsNullOrEmpty(subOrder.Symbol))
                {
                    this.lbPair1.Text = subOrder.Symbol.Split('/')[0];
                    this.lbPair2.Text = subOrder.Symbol.Split('/')[1];
                }

                // Spot is shown with a fixed four decimals here, not Dps, and points come from the
                // *ForwardPoint2 fields rather than the Px fields that InitPrice uses.
                if (side.Side == 1)
                {
                    this.txspotRate.Text = side.OfferSpotRate.ToString("N4");
                    this.txFwds.Text = side.OfferForwardPoint2.ToString("N2");
                    this.txAllin.Text = subOrder.Price;
                }
                else
                {
                    this.txspotRate.Text = side.BidSpotRate.ToString("N4");
                    this.txFwds.Text = side.BidForwardPoint2.ToString("N2");
                    this.txAllin.Text = subOrder.Price;
                }
            }
        }

        /// <summary>
        /// 首次加载界面，获取双卖价差的默认值
        /// </summary>
        private void initSpotModifier()
        {
            // Uses the order's MDGroup as instrument, falling back to "FX" only when no order
            // exists. It needs order.Symbol for the currency pair, so cal calls it only with an
            // order present.
            string CenterType = "FX";
            if (order != null)
            {
                CenterType = order.MDGroup;
            }
            Brivalin.Common.Modifier.Modifier modifierObj;

            //获取修正值
            Brivalin.Common.Modifier.IModifier modifierSvc = Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.Common.Modifier.IModifier>("IModifier");
            Brivalin.Common.Modifier.ModifierParams pambeans = new Brivalin.Common.Modifier.ModifierParams()
            {
                UserName = Brivalin.Common.LocalEnv.UserInfo.UserName,
                Instrument = CenterType,
                CcyPair = this.order.Symbol,
                ModifierType = Brivalin.Common.Modifier.ModifierType.Spot,
            };

            modifierObj = modifierSvc.GetModifier(pambeans);
            this.spotAskModifier = modifierObj.AskModifier;
            this.spotBidModifier = modifierObj.BidModifier;

            // The same parameter object is reused, so the forward lookup differs from the spot
            // lookup only in ModifierType.
            pambeans.ModifierType = Brivalin.Common.Modifier.ModifierType.Fwd;
            modifierObj = modifierSvc.GetModifier(pambeans);
            this.fwdAskModifier = modifierObj.AskModifier;
            this.fwdBidModifier = modifierObj.BidModifier;
        }

        private void initIPrice()
        {
            // Only looks up the "PricingHandler" object when the host has not already supplied a
            // price source.
            if (this.IPrice == null) this.IPrice = SpringHelper.GetObject<IPrice>("PricingHandler");
        }

        public event Brivalin.DalreTor.Plugin.Trading.Order.ChangedStrDel ChangeTitle;
        /// <summary>
        /// Title changes go to the host through this event; with no subscriber they are dropped.
        /// </summary>
        private void changeTitle(string str)
        {
            if (this.ChangeTitle != null)
            {
                this.ChangeTitle(str);
            }
        }

        private delegate void SimpleAmount();
        /// <summary>
        /// 初始化数量
        /// </summary>
        private void InitAmount()
        {
            // Starts the amounts over: clears both boxes and the dealt choice, resets the box
            // colours for the two known skins, sets precision from AmountDps, then refills the
            // boxes from OrderQty and OrderQty2. Writing the boxes raises their EditValueChanged
            // handlers, which can set dealtCcy again.
            if (this.InvokeRequired)
            {
                SimpleAmount del = new SimpleAmount(InitAmount);
                this.Invoke(del, null);
            }
            else
            {
                //默认作为dealt货币
                this.dealtCcy = 0;
                this.inputAmount1.EditValue = "";
                this.inputAmount2.EditValue = "";

                this.lbPair1.Appearance.BackColor = Color.FromName("#333333");
                this.lbPair2.Appearance.BackColor = Color.FromName("#333333");
                // Any other skin keeps the box backgrounds it already has.
                switch (this.LookAndFeel.ActiveSkinName)
                {
                    case "Custom Metropolis Dark":
                        this.inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        this.inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        break;
                    case "Custom Metropolis":
                        this.inputAmount1.Properties.Appearance.BackColor = Color.White;
                        this.inputAmount2.Properties.Appearance.BackColor = Color.White;
                        break;
                }
                this.Invalidate();

                if (this.order != null)
                {
                    // AmountDps sets the decimals both boxes accept; for example 2 lets the boxes
                    // take 1000000.25.
                    int digit = this.order.NoSides[0].AmountDps;
                    this.inputAmount1.Precision = (uint)digit;
                    this.inputAmount2.Precision = (uint)digit;
                }

                //如果数量没有初始化，则进行赋值
                if (string.IsNullOrEmpty(this.inputAmount1.Text))
                {
                    this.inputAmount1.Text = this.order.NoSides[0].OrderQty.ToString();
                    this.inputAmount2.Text = this.order.NoSides[0].OrderQty2.ToString();
                }
            }
        }

        /// <summary>
        /// 校验用户输入的要素是否合法
        /// 如果合法返回false，不合法返回true
        /// </summary>
        /// <returns></returns>
        public bool ValidateValues(bool flag)
        {
            //校验为何不通过，弹出提示信息
            bool validated = false;

            // Returns true when the ticket must not be sent. Both amounts must be present and
            // non-zero. The spot date must be strictly earlier than the settlement date, compared
            // as yyyyMMdd numbers: spot 20140120 with settlement 20140120 gives 0 and is rejected,
            // like any later spot date.
            if (this.ValidateAmount(this.inputAmount1) && this.ValidateAmount(this.inputAmount2))
            {
                //增加起息日判断规则
                int compared = decimal.Parse(this.order.NoSides[0].SpotDate).CompareTo(decimal.Parse(this.order.NoSides[0].SettlDate));
                if (compared >= 0)
                {
                    string title = "到期日期不能小于即期起息日";
                    MsgBox.InfoMsgBox("", new string[] { title, title });
                    validated = true;
                }
                else
                {
                    validated = false;
                }
            }
            else
            {
                // Shows message "9518" and moves focus to the box the user last typed in, if any.
                MsgBox.InfoMsgBox(this, "9518");

                if (this.dealtCcy != 0)
                {
                    if (this.dealtCcy == 1)
                    {
                        this.inputAmount1.Focus();
                    }
                    else if (this.dealtCcy == 2)
                    {
                        this.inputAmount2.Focus();
                    }
                }

                validated = true;
            }

            return validated;
        }

        /// <summary>
        /// True only when the box has text and its value is not zero: "0.00" fails, "1000" passes.
        /// </summary>
        private bool ValidateAmount(InputBox inputBox)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(inputBox.Text))
            {
                decimal mustNotEqualtTo = 0;
                result = !mustNotEqualtTo.Equals(decimal.Parse(inputBox.EditValue.ToString()));
            }
            return result;
        }

        /// <summary>
        /// True while the tenor handler writes the date box, so InputDate_EditValueChanged skips
        /// its reverse lookup for that write.
        /// </summary>
        private bool isSelected = false;
        /// <summary>
        /// Applies a tenor chosen in the combo: sets the date box, the order's tenor and SettlDate,
        /// the tenor label and the title, then requests a fresh price.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //当以Deal log方式初始化询价界面时，不能设置期限和起息日，否则会清除掉初始化的值
            if (this.order != null && this.order.IsFromDealLog == "Y") return;
           
            isSelected = true;

            string s = this.cobBoxType.Text.Trim();
            if (this.ValueDateDic.ContainsKey(s))
            {
                // Broken has no entry, so choosing it leaves the date box as it is and the user's
                // own date stays in place.
                this.InputDate.EditValue = this.ValueDateDic[s];
            }

            if (this.order != null)
            {
                this.order.NoSides[0].MaturityMonthYear = s;

                // Every other tenor in the combo has a map entry because setPeriodDel adds one for
                // each listed tenor except Broken.
                if (!s.Equals("Broken"))
                {
                    //期限为Broken时，客户自行输入起息日，通过起息日输入框的值修改settlDate，期限包含Today到Broken
                    this.order.NoSides[0].SettlDate = this.ValueDateDic[s].Replace("/", "");
                }
            }
            this.lbType.Text = s;
            this.changeTitle(string.Format("I {0} {1} vs {2} {3}", this.order.NoSides[0].Side == 1 ? "Buy" : "Sell", order.Symbol.Split('/')[0], order.Symbol.Split('/')[1], order.NoSides[0].MaturityMonthYear));

            // The quote fetch runs off the UI thread so that selecting a tenor does not wait on
            // pricing. Its display updates come back through Invoke, which needs the handle: before
            // the ticket is shown (cal setting the tenor) cal refreshes the price itself.
            if (this.IsHandleCreated) ThreadPool.QueueUserWorkItem(o => { RefreshPrice(); });

            isSelected = false;
        }

        /// <summary>
        /// Handles a date typed or picked by the user. It stores the date as SettlDate, pulls dates
        /// before today back to today, and relabels the tenor from ValueDateDic, or as Broken when
        /// no tenor has that date.
        /// </summary>
        private void InputDate_EditValueChanged(object sender, EventArgs e)
        {
            //当以Deal log方式初始化询价界面时，不能设置期限和起息日，否则会清除掉初始化的值
            if (this.order != null && this.order.IsFromDealLog == "Y") return;

            if (!isSelected)
            {
                if (!string.IsNullOrEmpty(Convert.ToString(this.InputDate.EditValue)))
                {
                    try
                    {
                        // Normalises any parseable date text to "yyyy/MM/dd" with an invariant
                        // slash so it can be matched against the map values.
                        string inputDt = DateTime.Parse(this.InputDate.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                        this.order.NoSides[0].SettlDate = inputDt.Replace("/", "");

                        DateTime dtToday = DateTime.ParseExact(this.ValueDateDic["Today"], "yyyy/MM/dd", null);
                        DateTime dtInput = DateTime.ParseExact(inputDt, "yyyy/MM/dd", null);

                        if (DateTime.Compare(dtToday, dtInput) > 0)
                        {
                            // Example: with Today 2014/01/16 an input of 2014/01/10 is replaced by
                            // 2014/01/16. That write raises this handler again, which then stores
                            // 20140116.
                            this.InputDate.EditValue = this.ValueDateDic["Today"];
                        }
                        else
                        {
                            bool matched = false;
                            // Takes the first tenor whose date equals the input, so when two
                            // tenors share a date, the first key found labels it.
                            foreach (string key in this.ValueDateDic.Keys)
                            {
                                if (this.ValueDateDic[key].Equals(inputDt))
                                {
                                    this.cobBoxType.Text = key;
                                    this.lbType.Text = key;
                                    matched = true;
                                    break;
                                }
                            }
                            if (!matched)
                            {
                                //期限为Broken时，需要及时刷新价格
                                string pre = this.cobBoxType.Text;

                                this.cobBoxType.Text = "Broken";
                                this.lbType.Text = "Broken";

                                // A refresh is queued here only when the tenor was already Broken
                                // before this edit.
                                if (pre == "Broken")
                                {
                                    ThreadPool.QueueUserWorkItem(o => { RefreshPrice(); });
                                }
                                
                            }
                            
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Broken and Today resolve to today's date. Any other tenor is advanced by the service
        /// from today passed as a yyyyMMdd integer, such as 20140116.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string result = "";
            if ("Broken".Equals(period) || "Today".Equals(period))
            {
                result = DateTime.Now.ToString("yyyy/MM/dd");
            }
            else
            {
                // The invariant format keeps '/' as the separator whatever the current culture,
                // which ValueDateDic lookups and the "/" removals elsewhere rely on.
                result = ifwdBLLService.AdvanceDate(pair, int.Parse(DateTime.Now.ToString("yyyyMMdd")), period).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
            return result;
        }

        private delegate void DelRefreshAmount();

        #region 交易方法
        /// <summary>
        /// Handles typing in the first box: the base currency becomes the dealt currency. With a
        /// price known, the second box gets amount × price; clearing the first box clears the
        /// second.
        /// </summary>
        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {
            //当以Deal log方式初始化询价界面时，不能设置期限和起息日，否则会清除掉初始化的值
            if (this.order != null && this.order.IsFromDealLog == "Y") return;

            if (!this.isEditAmount2)
            {
                this.isEditAmount1 = true;

                // Currency holds the dealt side and Currency2 the other, split from the symbol:
                // for "USD/CNY" that is USD then CNY.
                this.order.NoSides[0].Currency = this.order.Symbol.Split('/')[0];
                this.order.NoSides[0].Currency2 = this.order.Symbol.Split('/')[1];
                // Recorded so RefreshAmount and ChangeBackColor know which box to keep fixed and
                // highlight.
                this.dealtCcy = 1;

                this.ChangeBackColor();

                if (!string.IsNullOrEmpty(this.inputAmount1.Text))
                {
                    this.order.NoSides[0].OrderQty = decimal.Parse(this.inputAmount1.EditValue.ToString());

                    if (!string.IsNullOrEmpty(order.Price))
                    {
                        decimal price = decimal.Parse(this.order.Price);
                        // Example at price 6.0635: 1000000 in the first box puts 6063500.0000 in
                        // the second and in OrderQty2.
                        this.inputAmount2.Text = (decimal.Parse(this.inputAmount1.EditValue.ToString()) * price).ToString();
                        this.order.NoSides[0].OrderQty2 = decimal.Parse(this.inputAmount2.EditValue.ToString());
                    }
                }
                else
                {
                    this.inputAmount2.Text = "";
                }
                this.isEditAmount1 = false;
            }
        }

        /// <summary>
        /// Re-entrancy guards: each is raised while its handler or RefreshAmount writes the other
        /// box, so that box's handler does not treat the write as user input.
        /// </summary>
        private bool isEditAmount1 = false;
        private bool isEditAmount2 = false;
        /// <summary>
        /// Mirror of the first box's handler with the counter currency dealt: OrderQty takes the
        /// second box's amount, and OrderQty2 the base amount got by dividing by the price.
        /// </summary>
        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            //当以Deal log方式初始化询价界面时，不能设置期限和起息日，否则会清除掉初始化的值
            if (this.order != null && this.order.IsFromDealLog == "Y") return;

            if (!this.isEditAmount1)
            {
                this.isEditAmount2 = true;

                // Currencies are swapped compared to the first box: for "USD/CNY" the dealt
                // currency is CNY and Currency2 is USD.
                this.order.NoSides[0].Currency = this.order.Symbol.Split('/')[1];
                this.order.NoSides[0].Currency2 = this.order.Symbol.Split('/')[0];
                this.dealtCcy = 2;

                this.ChangeBackColor();

                if (!string.IsNullOrEmpty(this.inputAmount2.Text))
                {
                    this.order.NoSides[0].OrderQty = decimal.Parse(this.inputAmount2.EditValue.ToString());

                    if (!string.IsNullOrEmpty(order.Price))
                    {
                        decimal price = decimal.Parse(this.order.Price);
                        // Example: 6063500 at price 6.0635 gives 1000000; a zero price shows "0"
                        // in place of a division.
                        if (price != 0)
                        {
                            this.inputAmount1.Text = (decimal.Parse(this.inputAmount2.EditValue.ToString()) / price).ToString();
                        }
                        else
                        {
                            this.inputAmount1.Text = "0";
                        }

                        this.order.NoSides[0].OrderQty2 = decimal.Parse(this.inputAmount1.EditValue.ToString());
                    }
                }
                else
                {
                    this.inputAmount1.Text = "";
                }
                this.isEditAmount2 = false;
            }
        }
        #endregion

        /// <summary>
        /// 刷新价格按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refreshes synchronously on the UI thread, unlike the tenor and date handlers, which
            // queue it.
            this.RefreshPrice();
        }

        #region 按钮
        #region 事件处理
        /// <summary>
        /// Result of the last host call; the button handlers treat Code "0000" as success and leave
        /// the buttons as they are otherwise.
        /// </summary>
        CheckResult reuslt = null;
        /// <summary>
        /// The right button acts according to its current action. Close and Reject call the
        /// matching host event and, on success, change the button states. Other actions do nothing,
        /// and so does a missing subscriber.
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            switch (this.btn2.InquiryOrderAction)
            {
                case InquiryOrderAction.Close:
                    if (this.Close != null)
                    {
                        // A successful close returns the ticket to Submit/Close with every input
                        // enabled.
                        reuslt = this.Close(this.order);
                        if (reuslt.Code == "0000")
                        {
                            initBtn();
                        }
                    }
                    break;
                case InquiryOrderAction.Reject:
                    if (this.Reject != null)
                    {
                        // After a successful reject, the left button becomes Withdraw and the
                        // right button Close, both enabled.
                        reuslt = this.Reject(this.order);
                        if (reuslt.Code == "0000")
                        {
                            this.setbtn1Enable(true);
                            this.setbtn2Enable(true);
                            this.btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The left button acts according to its current action: Submit after validation, Withdraw,
        /// or Accept. Each calls the host and updates the panel only when the result code is
        /// "0000".
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            switch (this.btn1.InquiryOrderAction)
            {
                case InquiryOrderAction.Submit:
                    if (this.Submit != null)
                    {
                        // ValidateValues returns false for a valid ticket, so sending happens only
                        // on false.
                        if (!this.ValidateValues(false))
                        {
                            // The remaining quantities start equal to the full amounts at
                            // submission.
                            this.order.NoSides[0].RemainLastQty = this.order.NoSides[0].OrderQty;
                            this.order.NoSides[0].RemainCalLastQty = this.order.NoSides[0].OrderQty2;

                            // Passed through the InquiryOrder getter, which clears OrdType first;
                            // the other branches pass the order field directly.
                            reuslt = this.Submit(this.InquiryOrder);
                            if (reuslt.Code == "0000")
                            {
                                this.SetEnable(false);
                                // Inputs stay locked until a successful withdraw turns the button
                                // back to Submit.
                                this.btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            }
                        }
                    }
                    break;
                case InquiryOrderAction.Withdraw:
                    if (this.Withdraw != null)
                    {
                        // A successful withdraw re-enables the inputs so the ticket can be changed
                        // and sent again.
                        reuslt = this.Withdraw(this.order);
                        if (reuslt.Code == "0000")
                        {
                            this.SetEnable(true);
                            this.btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                        }
                    }
                    break;
                case InquiryOrderAction.Accept:
                    if (this.Accept != null)
                    {
                        // After a successful accept both buttons are disabled.
                        reuslt = this.Accept(this.order);
                        if (reuslt.Code == "0000")
                        {
                            this.setbtn1Enable(false);
                            this.setbtn2Enable(false);
                        }
                    }
                    break;
                default:
                    break;
            }

        }


        #endregion
        #region ITakerPanel 成员

        /// <summary>
        /// Host handlers for the user's button actions; each returns a CheckResult whose Code the
        /// buttons inspect.
        /// </summary>
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Accept;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Reject;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Submit;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Withdraw;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Close;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Exercised;
        public event Brivalin.DalreTor.Plugin.Trading.Order.InquiryTakerPannelEventHandler Expiry;

        public void OnExercised(IInquiryOrder inquiryOrder)
        {

        }

        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {

        }

        /// <summary>
        /// The order is on hold: the inputs and both buttons are locked.
        /// </summary>
        public void OnHold(IInquiryOrder inquiryOrder)
        {
            this.SetEnable(false);
            this.setbtn1Enable(false);
            this.setbtn2Enable(false);
        }


        /// <summary>
        /// Inputs stay locked while the buttons offer Withdraw and Close.
        /// </summary>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            this.SetEnable(false);
            this.setbtn1Enable(true);
            this.setbtn2Enable(true);
            this.btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        /// <summary>
        /// Adopts the counterparty's quote as the panel's order, retitles the ticket with the quote
        /// id and all-in price, and offers Accept and Reject. A value that is not an FXFwdOrder
        /// leaves the order null and changes nothing else.
        /// </summary>
        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            this.order = inquiryOrder as FXFwdOrder;
            if (this.order != null)
            {
                NoSideFwd side = this.order.NoSides[0];
                // Example: Gid "Q1", Buy, USD/CNY, 1M, Dps 4 and AskAllIn 6.063545 give "Q1:I Buy
                // USD vs CNY 1M @6.063545".
                this.changeTitle(string.Format("{4}:I {0} {1} vs {2} {3} @{5}"
                    , side.Side == 1 ? "Buy" : "Sell", order.Symbol.Split('/')[0]
                    , order.Symbol.Split('/')[1], side.MaturityMonthYear
                    , order.Gid
                    , side.Side == 1 ? string.Format("{0:N" + (order.NoSides[0].Dps + 2).ToString() + "}", order.NoSides[0].AskAllIn) : string.Format("{0:N" + (order.NoSides[0].Dps + 2).ToString() + "}", order.NoSides[0].BidAllIn)
                    ));

                this.setbtn1Enable(true);
                this.setbtn2Enable(true);
                this.btn1.InquiryOrderAction = InquiryOrderAction.Accept;
                this.btn2.InquiryOrderAction = InquiryOrderAction.Reject;

                // Runs before InitNewPrice, so the amounts are converted with the incoming order's
                // own Price; InitNewPrice then rewrites Price from the all-in.
                this.RefreshAmount();
                this.InitNewPrice(this.order);
            }
        }

        /// <summary>
        /// Any code other than "9503" leaves only the Close action with the inputs locked. "9503"
        /// restores a fresh ticket with Submit/Close and editable inputs.
        /// </summary>
        public void OnClose(IInquiryOrder inquiryOrder)
        {
            //对手方撤单状态为"9503"，总行/运调可以重新报价
            //自己时点击close小按钮时，不需要进行判断，自动初始化询价界面
            if (inquiryOrder.Code != "9503")
            {
                this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
                this.SetEnable(false);
                this.setbtn1Enable(false);
                this.setbtn2Enable(true);
            }
            else
            {
                this.btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
                this.SetEnable(true);
                this.setbtn1Enable(true);
                this.setbtn2Enable(true);
            }

        }

        /// <summary>
        /// The deal is done: inputs stay locked and the buttons switch to Print and Close.
        /// </summary>
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            this.SetEnable(false);
            this.btn1.InquiryOrderAction = InquiryOrderAction.Print;
            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
            this.setbtn1Enable(true);
            this.setbtn2Enable(true);
        }

        public void OnNew(IInquiryOrder inquiryOrder)
        {

        }

        public void OnTips(Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder inquiryOrder, string tipsCode)
        {

        }

        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {

        }
        #endregion

        /// <summary>
        /// Default state: all inputs enabled, left button Submit, right button Close.
        /// </summary>
        private void initBtn()
        {
            this.SetEnable(true);

            this.setbtn1Enable(true);
            this.setbtn2Enable(true);

            this.btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        /// <summary>
        /// Only the Submit action is acted on: an order already submitted locks the inputs and
        /// shows Withdraw/Close. Any other action leaves the buttons as they are.
        /// </summary>
        public void setInquiryOrder(IInquiryOrder inquiryOrder)
        {
            if (inquiryOrder != null)
            {
                switch (inquiryOrder.Action)
                {
                    case InquiryOrderAction.Submit:
                        this.SetEnable(false);
                        this.btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                        this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Switches the price boxes, the refresh button, the tenor combo, the date box and both
        /// amount boxes together; the two action buttons have separate setters.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool del = new SimpleBool(this.SetEnable);
                this.Invoke(del, new object[] { flag });
            }
            else
            {
                this.txspotRate.Enabled = flag;
                this.txFwds.Enabled = flag;
                this.txAllin.Enabled = flag;

                this.btnRefresh.Enabled = flag;

                this.cobBoxType.Enabled = flag;
                this.InputDate.Enabled = flag;
                this.inputAmount1.Enabled = flag;
                this.inputAmount2.Enabled = flag;
            }
        }

        /// <summary>
        /// Shared by SetEnable, setbtn1Enable and setbtn2Enable to re-invoke themselves on the UI
        /// thread.
        /// </summary>
        private delegate void SimpleBool(bool flag);
        private void setbtn1Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool del = new SimpleBool(this.setbtn1Enable);
                this.Invoke(del, new object[] { flag });
            }
            else
            {
                this.btn1.Enabled = flag;
            }
        }

        private void setbtn2Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool del = new SimpleBool(this.setbtn2Enable);
                this.Invoke(del, new object[] { flag });
            }
            else
            {
                this.btn2.Enabled = flag;
            }
        }


        #endregion

        #region 样式选择处理
        /// <summary>
        /// 皮肤样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            // Skins whose name ends in "Dark" get white label text, dark box backgrounds and the
            // second refresh icon; every other skin gets black text, white backgrounds and the
            // first icon.
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                this.labelControl1.Appearance.ForeColor = Color.White;
                this.labelControl2.Appearance.ForeColor = Color.White;
                this.labelControl3.Appearance.ForeColor = Color.White;

                this.lbPair1.Appearance.ForeColor = Color.White;
                this.lbPair2.Appearance.ForeColor = Color.White;

               

                this.inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                this.inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                this.btnRefresh.Appearance.BackColor = Color.FromArgb(51, 51, 51);

                this.btnRefresh.Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh2;

            }
            else
            {
                this.labelControl1.Appearance.ForeColor = Color.Black;
                this.labelControl2.Appearance.ForeColor = Color.Black;
                this.labelControl3.Appearance.ForeColor = Color.Black;

                this.lbPair1.Appearance.ForeColor = Color.Black;
                this.lbPair2.Appearance.ForeColor = Color.Black;

                

                this.inputAmount1.Properties.Appearance.BackColor = Color.White;
                this.inputAmount2.Properties.Appearance.BackColor = Color.White;
                this.btnRefresh.Appearance.BackColor = Color.White;
                this.btnRefresh.Image = global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh;
            }
            // Runs last because the lines above reset both amount boxes; this puts the
            // dealt-currency highlight back on top.
            this.ChangeBackColor();
        }

        /// <summary>
        /// Highlights the dealt currency's label and box in pale yellow with black text and gives
        /// the other box the skin's normal colours. Nothing changes while nothing is dealt or the
        /// dealt box is empty.
        /// </summary>
        private void ChangeBackColor()
        {
            if (this.dealtCcy == 0) return;

            if (this.dealtCcy == 1 && !string.IsNullOrEmpty(this.inputAmount1.Text))
            {
                this.lbPair1.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                this.inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                this.inputAmount1.Properties.Appearance.ForeColor = Color.Black;

                this.lbPair2.Appearance.BackColor = Color.FromName("#333333");

                if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                {

                    this.lbPair1.ForeColor = Color.Black;

                    this.inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                    this.inputAmount2.Properties.Appearance.ForeColor = Color.White;
                }
                else
                {
                    this.inputAmount2.Properties.Appearance.BackColor = Color.White;
                    this.inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                }
            }
            else if (this.dealtCcy == 2 && !string.IsNullOrEmpty(this.inputAmount2.Text))
            {
                this.lbPair2.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                this.inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                this.inputAmount2.Properties.Appearance.ForeColor = Color.Black;

                this.lbPair1.Appearance.BackColor = Color.FromName("#333333");

                if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                {

                    this.lbPair2.ForeColor = Color.Black;

                    this.inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                    this.inputAmount1.Properties.Appearance.ForeColor = Color.White;
                }
                else
                {
                    this.inputAmount1.Properties.Appearance.BackColor = Color.White;
                    this.inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                }
            }
        }
        #endregion
    }
}
