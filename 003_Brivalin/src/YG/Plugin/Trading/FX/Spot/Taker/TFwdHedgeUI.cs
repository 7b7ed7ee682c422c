/*
 * Runs a taker panel for cancelling part or all of an earlier FX forward deal. When an order is
 * assigned, it captures the deal's remaining amounts, all-in price, tenor and decimal settings,
 * and fetches a fresh spot quote. From that it works out the offset price, the adjusted forward
 * points and the cost of cancelling against the original all-in. Typing an amount in either
 * currency fills in the other from the price and updates the remaining-amount summary and the
 * cost. The two buttons change role (Submit, Withdraw, Accept, Reject, Print, Close) as the host
 * calls the On... callbacks and as the raised events return result codes. Shared state is the
 * single order and its first side, the decimal exponents, the value-date map and the no-price
 * flags; many UI helpers re-invoke themselves on the control's thread, and the order must be set
 * before any handler runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.Common;
using Brivalin.Common.Price.ExtPrice;
using Ats.Model.YG;
using Brivalin.Common.Calender;
using Ats.Model.Pricing;
using Brivalin.Common.Price;
using Brivalin.Common.YG.BaseData;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;


namespace Brivalin.YG.Plugin.Trading.FX.Spot.Taker
{
    public partial class TFwdHedgeUI : Brivalin.Plugin.Imp.IPluginDevImpl, ITakerPanel
    {
        #region 属性变量
        /// <summary>
        /// 数字到价格服务
        /// </summary>
        public IExtPrice IExtPrice { get; set; }

        /// <summary>
        /// 日历服务
        /// </summary>
        public ICalender ICalender { get; set; }

        /// <summary>
        /// Term source: setValueDateDic reads its GetTerms list, whose Shortname and TrmCd values
        /// key the value-date map and the forward price requests.
        /// </summary>
        public IYGTerm IYGTerm { get; set; }

        /// <summary>
        /// Per-pair settings source: getDPS reads the decimal exponents and the Quotation divisor
        /// from it, keyed by order.Symbol.
        /// </summary>
        public IYGPair IYGPair { get; set; }

        /// <summary>
        /// Supplies the permitted symbol list cached in symbolList; price requests and setOrder
        /// look up the order's symbol there with Single, so it must appear exactly once.
        /// </summary>
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        /// <summary>
        /// 即期交易业务
        /// </summary>
        private IFXCDealBLLService iFXCDealBLLService;
        /// <summary>
        /// 即期交易业务
        /// </summary>
        public IFXCDealBLLService IFXCDealBLLService
        {
            get
            {
                return iFXCDealBLLService;
            }
            set
            {
                iFXCDealBLLService = value;
            }
        }
        #endregion

        #region 初始化变量
        private int SpotDps;//即期价差位数
        /// <summary>
        /// Number of decimals the adjusted forward points are rounded to in setOffsetPoint, with
        /// decimal.Round and midpoints away from zero.
        /// </summary>
        private int FwdPointDps;//远期点位数
        /// <summary>
        /// Exponent for turning forward points into price units: points are divided by
        /// 10^FwdToAllinDps before being added to spot, e.g. 4 turns 135 points into 0.0135.
        /// </summary>
        private int FwdToAllinDps;//远期点数转Allin位数
        /// <summary>
        /// Exponent for turning spot spreads (volume margins) into price units: margin /
        /// 10^PointToSpotDps, e.g. 4 turns a margin of 15 into 0.0015.
        /// </summary>
        private int PointToSpotDps;
        /// <summary>
        /// Divisor used when converting between the two currencies (amount1 × price / Quotation and
        /// amount2 / price × Quotation); as a decimal division, a value of 0 makes the
        /// first-to-second conversion throw DivideByZeroException.
        /// </summary>
        private int Quotation;//报价规则；
        /// <summary>
        /// Composite format strings such as "{0:N4}" that getDPS builds from the matching exponent
        /// fields.
        /// </summary>
        private string spotDps;//即期价差精度
        private string fwdPointDps;//远期点精度
        private string fwdToAllinDps;//远期点转Allin精度
        private string pointToSpotDps;
        /// <summary>
        /// Snapshot of the original deal taken by LoadData: id, trade date, value date, dealt
        /// currency code and tenor; getOffsetPrice uses the dates and tenor to find the quote date
        /// for the remaining period.
        /// </summary>
        private string dealID;//交易ID
        private string tradeDate;//交易日
        private string lastDate;//剩余日起息日
        private string dealCCY;//交易币种
        private string lastTenor;//剩余日期限
        /// <summary>
        /// Which amount box the user deals in: 0 before LoadData or any typing, 1 for inputAmount1
        /// (first currency of the pair), 2 for inputAmount2. It decides which box is recomputed
        /// from the other and which one is highlighted.
        /// </summary>
        private int dealtCcy;//交易币种
        /// <summary>
        /// Value kept by the Pair setter; the getter prefers the order's symbol.
        /// </summary>
        private string pair;
        #endregion

        #region 参数变量
        /// <summary>
        /// 期限业务日期集合
        /// </summary>
        private Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        /// <summary>
        /// 缓存ygsymbol
        /// </summary>
        private List<YgSymbolRt> symbolList = new List<YgSymbolRt>();
        /// <summary>
        /// 缓存
        /// </summary>
        private List<YgTerm> yt = new List<YgTerm>();
        /// <summary>
        /// 判断现汇买入价差有是否NAN
        /// </summary>
        private bool isBidNAN = false;
        /// <summary>
        /// 判断现汇卖出价差有是否NAN
        /// </summary>
        private bool isAskNAN = false;
        /// <summary>
        /// 远汇买入价差
        /// </summary>
        private bool isBidFwdNAN = false;
        /// <summary>
        /// 判断远汇卖出价差有是否NAN
        /// </summary>
        private bool isAskFwdNAN = false;
        /// <summary>
        /// 判断现汇远汇点数报价市场是否NAN
        /// </summary>
        private bool isOffsetBidFwdNAN = false;
        /// <summary>
        /// 判断市场价差是否NAN
        /// </summary>
        private bool isOffsetAskFwdNAN = false;
        /// <summary>
        /// Raised around programmatic tenor and date assignments in cal and in the tenor handler.
        /// </summary>
        private bool isSelected = false;
        /// <summary>
        /// 判断是否在给日期赋值
        /// </summary>
        private bool isInputDate = false;
        /// <summary>
        /// 判断是否在给文本框赋值
        /// </summary>
        private bool isEditAmount = false;
        /// <summary>
        /// 实时交易总览处的金额总量和均价
        /// </summary>
        Brivalin.Quariro.Utils.UI.UserControls.DealSummaryUI summaryUI = new Brivalin.Quariro.Utils.UI.UserControls.DealSummaryUI();
        /// <summary>
        /// All-in price of the original deal, parsed from order.Price in LoadData. Every
        /// remaining-amount and cancellation-cost calculation compares against it.
        /// </summary>
        private decimal lastAllIn = 0;//原交易价格
        /// <summary>
        /// 订单交易金额1
        /// </summary>
        private decimal amount1 = 0;//原交易量1
        /// <summary>
        /// 订单交易金额2
        /// </summary>
        private decimal amount2 = 0;//原交易量2
        /// <summary>
        /// 剩余交易金额
        /// </summary>
        private decimal lastRemain1 = 0;//剩余交易金额
        /// <summary>
        /// 剩余交易金额
        /// </summary>
        private decimal lastRemain2 = 0;//剩余交易金额


        private bool canSelected = false; //已经发送请求，等待应答的结果，不能选中该面板
        #endregion
        /// <summary>
        /// The single order the panel works on. Nearly every method reads order.NoSides[0], so it
        /// must hold at least one side before any handler or calculation runs; the InquiryOrder
        /// getter fills it with a placeholder when it is empty.
        /// </summary>
        FXCSpotOrder order = null;

        /// <summary>
        /// Builds the controls and hooks skin changes, then applies the current skin once.
        /// </summary>
        public TFwdHedgeUI()
        {
            InitializeComponent();

            //支持皮肤
            this.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            // Direct call because StyleChanged only fires on later changes; the handler ignores
            // both arguments, so passing null is harmless.
            LookAndFeel_StyleChanged(null, null);

            this.Load += new System.EventHandler(TFwdHedgeUI_Load);
        }

        private void TFwdHedgeUI_Load(object sender, EventArgs e)
        {
        }

        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            // Skins whose name ends in "Dark" get white label and group-box text. Both branches
            // set the same black amount text and green title background, so only the label and
            // frame colours differ.
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))//黑主题
            {
                inputAmount1.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
                inputAmount2.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
                lbType.Appearance.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
                labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
                labelControl3.Appearance.ForeColor = System.Drawing.Color.White;
                lbPair1.Appearance.ForeColor = System.Drawing.Color.White;
                lbPair2.Appearance.ForeColor = System.Drawing.Color.White;
                groupBox1.ForeColor = System.Drawing.Color.White;
                groupBox2.ForeColor = System.Drawing.Color.White;
            }
            else//白主题
            {
                inputAmount1.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
                inputAmount2.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
                lbType.Appearance.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                labelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
                labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
                labelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
                lbPair1.Appearance.ForeColor = System.Drawing.Color.Black;
                lbPair2.Appearance.ForeColor = System.Drawing.Color.Black;
                groupBox1.ForeColor = System.Drawing.Color.Blue;
                groupBox2.ForeColor = System.Drawing.Color.Blue;
            }
        }



        #region Api

        /// <summary>
        /// Fills the panel from a freshly assigned order. An order with IsFromDealLog "Y" is shown
        /// as stored, with its spot, points, price, date and amounts copied straight into the
        /// controls. Any other order is treated as a deal to cancel: the original figures are
        /// captured and the summary and labels set up. Then a fresh spot quote is fetched, the
        /// offset price, adjusted points and cost are worked out, and the order is tagged and dated
        /// for submission.
        /// </summary>
        private void cal()
        {
            NoSideSpot orderSide = order.NoSides[0];
            if (order.IsFromDealLog == "Y")//则为做平。
            {
                //获取基础信息
                getDPS();
                setTitle();

                //赋值：这样就不用重新报价
                this.txspotRate.Text = change4(orderSide.Side == 1 ? orderSide.AskSpot.Value : orderSide.BidSpot.Value);//现汇价
                this.txFwds.Text = change4(orderSide.OffsetPoint);//远汇点数
                this.txAllin.Text = change4(decimal.Parse(order.Price));//allin
                // Both guard flags are raised so that setting the tenor text and the date does not
                // run the tenor handler. That handler would overwrite the date from ValueDateDic
                // and write the tenor back into the order.
                isInputDate = true;
                isSelected = true;
                this.cobBoxType.Text = "TOD";
                // ValueDate must be an eight-digit yyyyMMdd string here, or ParseExact throws
                // FormatException; the box displays it as yyyy/MM/dd.
                this.InputDate.EditValue = DateTime.ParseExact(orderSide.ValueDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                isInputDate = false;
                isSelected = false;

                //价格
                isEditAmount = true;
                // isEditAmount stops the amount handlers from recalculating the other box, the
                // summary or the cost while both stored amounts are copied in.
                this.inputAmount1.EditValue = orderSide.Amount1.ToString();
                this.inputAmount2.EditValue = orderSide.Amount2.ToString();
                isEditAmount = false;
            }
            else
            {
                //获取剩余信息
                loadData();
                // loadData must run first: LoadData and the later price calls rely on the
                // symbolList, ValueDateDic and decimal exponents it fills.
                LoadData();

                #region 赋值
                // Sets the title and currency labels from the symbol; LoadData has already set
                // dealtCcy, which ChangeBackColor reads below.
                InitLable();

                //交易量
                if (orderSide.DealCCY == "1")
                {
                    // Only the dealt currency's remaining amount is placed in its box; unlike the
                    // deal-log branch, isEditAmount is not raised around this assignment.
                    this.inputAmount1.Text = orderSide.RemainLastQty.ToString();
                }
                else
                {
                    this.inputAmount2.Text = orderSide.RemainCalLastQty.ToString();
                }

                // Tenor and value date of the original deal; slashes are stripped first, so both
                // yyyyMMdd and yyyy/MM/dd values parse.
                this.cobBoxType.Text = orderSide.ValueDateTenor;
                string valueD = orderSide.ValueDate.Replace("/", "");
                this.InputDate.EditValue = DateTime.ParseExact(valueD, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                #endregion


                //着色
                ChangeBackColor();

                //市场方向反转
                orderSide.offsetMKAskFwdPoint = orderSide.offsetAskFwdPoint = orderSide.BidForwardPoint;
                // The offset fields take the opposite side's figures: offsetAsk gets the Bid
                // points and offsetBid the Ask points. setOffsetPoint reads offsetAskFwdPoint for
                // Side ≠ 1 (with BidSpot) and offsetBidFwdPoint for Side 1 (with AskSpot), so each
                // side ends up priced with its own original forward points.
                orderSide.offsetMKBidFwdPoint = orderSide.offsetBidFwdPoint = orderSide.AskForwardPoint;

                //市场价差方向反转
                orderSide.offsetMKAskFwdSpread = orderSide.offsetAskFwdSpread = orderSide.BidFwdSpread;
                orderSide.offsetBidFwdSpread = orderSide.offsetMKBidFwdSpread = orderSide.AskFwdSpread;

                //自有价格缓存赋值
                orderSide.MKBidSpot = orderSide.BidSpot;//现汇买入价格
                orderSide.MKAskSpot = orderSide.AskSpot;//现汇卖出价格

                // Market (MK) copies of the original quote figures; the display below reads these
                // copies.
                orderSide.MKAskVolumeMargin = orderSide.AskVolumeMargin;//现汇卖出价差
                orderSide.MKBidVolumeMargin = orderSide.BidVolumeMargin;//现汇买入价差


                orderSide.MKBidForwardPoint = orderSide.BidForwardPoint;//远汇买入点数
                orderSide.MKAskForwardPoint = orderSide.AskForwardPoint;//远汇卖出点数

                orderSide.MKAskFwdSpread = orderSide.AskFwdSpread;//远汇卖出价差
                orderSide.MKBidFwdSpread = orderSide.BidFwdSpread;//远汇买入价差


                // The cost box and the stored profit/loss start at zero; setPL recomputes both
                // once the fresh spot quote is in.
                this.inputBox1.Text = "0";//浮动盈亏清零
                orderSide.Pl = 0;

                // Powers of ten built from the exponents: dpsTo scales forward points into price
                // units and dpsP scales spot spreads. Exponents of 4 give 10000 for both, going
                // through double and its string form.
                decimal dpsTo = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal dpsP = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                // Side 1 shows the Ask figures and any other side the Bid figures. Example for
                // Side 1: MKAskSpot 6.1000 with margin 15 and dpsP 10000 gives spot 6.1015. Points
                // 120 plus spread 15 give 135, and the all-in is 6.1015 + 135/10000 = 6.1150. Null
                // inputs give null, which shows as an empty box.
                if (orderSide.Side == 1)
                {
                    //现汇卖
                    this.txspotRate.Text = change4(orderSide.MKAskSpot + (orderSide.MKAskVolumeMargin / dpsP)) ?? "";
                    this.txFwds.Text = change4(orderSide.MKAskForwardPoint + orderSide.MKAskFwdSpread) ?? "";
                    // MKAskSpot.Value throws InvalidOperationException when the original order has
                    // no ask spot, unlike the nullable sums used for the text boxes.
                    Decimal txspotSellValue = orderSide.MKAskSpot.Value + orderSide.MKAskVolumeMargin / dpsP;
                    Decimal? txfwdSellValue = orderSide.MKAskForwardPoint + orderSide.MKAskFwdSpread;
                    this.txAllin.Text = change4(txspotSellValue + (txfwdSellValue / dpsTo)) ?? "";
                    // OffsetPoint is set from the original own points here, but setOffsetPoint
                    // replaces it after the new spot quote.
                    orderSide.OffsetPoint = orderSide.AskForwardPoint + orderSide.AskFwdSpread;//远汇点数,自有
                }
                else
                {
                    //现汇买
                    this.txspotRate.Text = change4(orderSide.MKBidSpot + (orderSide.MKBidVolumeMargin / dpsP)) ?? "";
                    this.txFwds.Text = change4(orderSide.MKBidForwardPoint + orderSide.MKBidFwdSpread) ?? "";
                    Decimal txspotSellValue = orderSide.MKBidSpot.Value + orderSide.MKBidVolumeMargin / dpsP;
                    Decimal? txfwdSellValue = orderSide.MKBidForwardPoint + orderSide.MKBidFwdSpread;
                    this.txAllin.Text = change4(txspotSellValue + (txfwdSellValue / dpsTo)) ?? "";
                    orderSide.OffsetPoint = orderSide.BidForwardPoint + orderSide.BidFwdSpread;//远汇点数,自有
                }

                // Fetches the current spot quote. It overwrites BidSpot/AskSpot and the spot
                // margins with fresh values and sets isBidNAN/isAskNAN.
                getNewSpot();


                // Order matters: setOffsetPoint needs the fresh spot and the swapped offset
                // points, and setPL needs the OffsetPx it produces.
                setOffsetPoint();
                setPL();


                //保存到订单里面
                order.TypeOfEvent = "h";
                // Spot date from the calendar-built map; a missing SPOT entry throws
                // KeyNotFoundException.
                orderSide.SpotDate = ValueDateDic["SPOT"].Replace("/", "");

                //成交日
                order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            }
        }

        /// <summary>
        /// 根据小数位数格式化数字
        /// </summary>
        /// <param name="dc"></param>
        /// <returns></returns>
        string change4(decimal? dc)
        {
            // Formats to four decimals with the current culture's group separators (N4), e.g.
            // 6.115 → "6.1150". Null stays null, so callers can fall back with ??.
            if (dc.HasValue)
            {
                return dc.Value.ToString("N4");
            }
            return null;
        }
        /// <summary>
        /// 期限业务日期5
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        private string ValueDate(string pair, string period)
        {
            // Asks the calendar service for a tenor's value date, counting from today's server
            // date passed as a yyyyMMdd integer, and returns it as yyyy/MM/dd. These strings fill
            // ValueDateDic and later have their slashes removed for the order.
            string vd = "";
            string dt = "";
            dt = DateTimeEx.ServerTime.ToString("yyyyMMdd");
            vd = ICalender.AdvanceDateSimple(pair, int.Parse(dt), period, 2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            return vd;
        }
        /// <summary>
        /// 通用化处理数据
        /// </summary>
        private void loadData()
        {
            #region

            //判断是否需要线程控制
            if (this.InvokeRequired)
            {
                // Re-invokes itself synchronously on the UI thread when called from another
                // thread, because it adds a control and fills the tenor combo.
                Simple d = new Simple(loadData);
                this.Invoke(d);//同步调用，对应中有Begin开始的则是异步调用。 
            }
            else
            {
                // Places the single summary control in the full-width second row of the outer
                // layout.
                tableLayoutPanel2.Controls.Add(summaryUI);
                summaryUI.Dock = DockStyle.Fill;
                // Loads the symbol list, then value dates, decimal exponents and buttons.
                // setValueDateDic and getDPS both read order.Symbol, so the order must already be
                // set.
                symbolList = IYGSymbolRtCache.selectAllSymbolOfPerssion();
                //期限业务日期集合赋值
                setValueDateDic();
                //获取价格方程
                getDPS();
                //初始化btn。
                initBtn();

            }

            #endregion

        }
        /// <summary>
        /// 获取基础信息
        /// </summary>
        private void getDPS()
        {
            // Reads the pair's decimal settings for order.Symbol. Every price conversion uses
            // these exponents, so this has to run before any display or calculation for a new
            // symbol.
            SpotDps = IYGPair.GetDps(order.Symbol);
            FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);
            // e.g. SpotDps 4 → "{0:N4}".
            spotDps = "{0:N" + SpotDps.ToString() + "}";
            fwdPointDps = "{0:N" + FwdPointDps.ToString() + "}";
            fwdToAllinDps = "{0:N" + FwdToAllinDps.ToString() + "}";
            pointToSpotDps = "{0:N" + PointToSpotDps.ToString() + "}";
            Quotation = IYGPair.GetQuotation(order.Symbol);
        }
        /// <summary>
        /// 期限业务日期
        /// </summary>
        private void setValueDateDic()
        {
            #region
            // Rebuilds the tenor → value-date map from the term list and loads its keys into the
            // tenor combo. TN, ON and SN are left out. When the terms lack SPOT, an entry is added
            // by hand: right after TOM if that term exists, else after TOD, else before all the
            // others.
            if (this.InvokeRequired)
            {
                Simple d = new Simple(setValueDateDic);
                this.Invoke(d);//同步调用，对应中有Begin开始的则是异步调用。 
            }
            else
            {
                ValueDateDic.Clear();
                yt = IYGTerm.GetTerms();

                // flag records whether SPOT is itself a term; if so, the loop adds it and no extra
                // SPOT entry is made.
                bool flag = true;
                string tmp = "";//TN,ON中标志位要往后移动的哪个，SPOT、TOM、TOD

                if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
                {
                    flag = false;
                }
                #region 期限为TN
                // tmp names the term that the hand-made SPOT entry follows: TOM when present,
                // otherwise TOD.
                if (yt.Select(po => po.Shortname).ToArray().Contains("TOM"))
                {
                    tmp = "TOM";
                }
                #endregion
                #region 期限为ON
                else if (yt.Select(po => po.Shortname).ToArray().Contains("TOD"))
                {
                    tmp = "TOD";
                }
                #endregion
                else
                {
                    // Neither TOM nor TOD exists, so SPOT is added before the loop, and only when
                    // it is not a term itself.
                    if (!flag)
                    {
                        //spot
                        string SPOT = ValueDate(order.Symbol, "SPOT");
                        ValueDateDic.Add("SPOT", SPOT);
                    }
                }

                foreach (YgTerm item in yt)
                {
                    // Overnight-style terms get no value date and no combo entry.
                    if (item.Shortname == "TN" || item.Shortname == "ON" || item.Shortname == "SN")
                    {
                        continue;
                    }
                    // Dictionary.Add throws ArgumentException if two terms share a Shortname, or
                    // if SPOT is both a term and added by hand.
                    string vd = ValueDate(order.Symbol, item.Shortname);
                    ValueDateDic.Add(item.Shortname, vd);

                    // Example: terms TOD, TOM and 1W without SPOT → entries TOD, TOM, SPOT, 1W,
                    // with SPOT added right after TOM.
                    if (item.Shortname == tmp)
                    {
                        if (!flag)
                        {
                            string SPOT = ValueDate(order.Symbol, "SPOT");
                            ValueDateDic.Add("SPOT", SPOT);
                        }
                    }

                }
                // The combo lists exactly the map's keys, so any tenor the user can pick has a
                // value date for the tenor handler to look up.
                cobBoxType.Properties.Items.Clear();
                cobBoxType.Properties.Items.AddRange(ValueDateDic.Keys.ToArray());

            }
            #endregion

        }
        /// <summary>
        /// 获取剩余信息
        /// </summary>
        private void LoadData()
        {
            // Captures the original deal before it becomes a cancellation order: ids, dates,
            // tenor, amounts, all-in price and remaining quantities. The remaining quantities
            // bound what the amount boxes may take, and lastAllIn anchors the cost calculation.
            if (order != null)
            {
                // Deal-log orders keep their stored values and skip this capture.
                if (order.IsFromDealLog == "Y")
                {
                    return;
                }
                #region
                NoSideSpot orderSide = order.NoSides[0];

                dealID = order.Gid;
                tradeDate = order.TradeDate;
                lastDate = orderSide.ValueDate;
                lastTenor = orderSide.ValueDateTenor;
                amount1 = orderSide.Amount1;
                amount2 = orderSide.Amount2;
                // order.Price must parse as a decimal here; an empty price throws FormatException.
                lastAllIn = decimal.Parse(order.Price);
                lastRemain1 = orderSide.RemainLastQty;
                lastRemain2 = orderSide.RemainCalLastQty;
                // Splits a symbol such as "USD/CNY": DealCCY "1" gives the first currency (USD)
                // and anything else the second (CNY). dealtCcy is set to 1 or 2 to match.
                dealCCY = orderSide.DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1];
                dealtCcy = orderSide.DealCCY == "1" ? 1 : 2;
                summaryUI.SetDeal(dealID, tradeDate, lastDate, amount1, amount2, lastAllIn, order.Symbol, order.NoSides[0].Side.ToString(), dealCCY);
                //起点0
                summaryUI.SetDeal(0, 0);
                //保留原来的GID
                order.FatherExecId = order.Gid;
                // The original id moves to FatherExecId and Gid is cleared, so the order submitted
                // from this panel names the original deal as its parent and carries no id of its
                // own.
                order.Gid = null;
                #endregion
            }
        }
        /// <summary>
        /// 初始化btn。
        /// </summary>
        private void initBtn()
        {
            // Puts the panel in its editable starting state: fields and both buttons enabled, btn1
            // as Submit and btn2 as Close. btn2_Click calls it again after a successful close.
            SetEnable(true);
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        /// <summary>
        /// 设置按钮1是否可用
        /// </summary>
        /// <param name="flag"></param>
        private void setbtn1Enable(bool flag)
        {
            #region
            // Marshals to the UI thread with a synchronous Invoke, because host callbacks may
            // arrive on other threads; setbtn2Enable follows the same pattern for btn2.
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(setbtn1Enable);
                this.Invoke(d, new object[] { flag });//同步调用，对应中有Begin开始的则是异步调用。 
            }
            else
            {
                btn1.Enabled = flag;
            }
            #endregion
        }
        /// <summary>
        /// 设置按钮2是否可用
        /// </summary>
        /// <param name="flag"></param>
        private void setbtn2Enable(bool flag)
        {
            #region
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(setbtn2Enable);
                this.Invoke(d, new object[] { flag });//同步调用，对应中有Begin开始的则是异步调用。 
            }
            else
            {
                btn2.Enabled = flag;
            }
            #endregion
        }

        public string SecurityType
        {
            // Fixed type name this panel reports to the host.
            get { return "FXFWDHedge"; }
        }

        /// <summary>
        /// Host-supplied handlers. Each returns a CheckResult, and the button code treats Code
        /// "0000" as success before switching button roles.
        /// </summary>
        public event InquiryTakerPannelEventHandler Accept;
        public event InquiryTakerPannelEventHandler Reject;
        public event InquiryTakerPannelEventHandler Submit;
        public event InquiryTakerPannelEventHandler Withdraw;
        public event InquiryTakerPannelEventHandler Close;
        public event InquiryTakerPannelEventHandler Exercised;
        public event InquiryTakerPannelEventHandler Expiry;

        public void OnExercised(IInquiryOrder inquiryOrder)
        {

        }

        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {
            // Only the "TimeOut" change type is handled. The quote is rejected through the Reject
            // handler, and on "0000" both buttons are enabled with btn1 as Withdraw and btn2 as
            // Close; other change types do nothing.
            if (changeType == "TimeOut")
            {
                CheckResult result = null;
                result = this.Reject(order);
                if (result.Code == "0000")
                {
                    setbtn1Enable(true);
                    setbtn2Enable(true);
                    btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                    btn2.InquiryOrderAction = InquiryOrderAction.Close;
                }

            }
        }

        public void OnHold(IInquiryOrder inquiryOrder)
        {
            // While the request is held, the fields and both buttons are disabled.
            SetEnable(false);
            setbtn1Enable(false);
            setbtn2Enable(false);
        }

        /// <summary>
        /// 撤消报价
        /// </summary>
        /// <param name="inquiryOrder"></param>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            // After a withdrawal the fields stay locked but both buttons work: btn1 offers
            // Withdraw again and btn2 Close.
            SetEnable(false);
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;

        }

        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            // A quote arrives and the panel switches to the delivered order; a non-FXCSpotOrder
            // leaves order null and nothing else happens. Otherwise the host title is updated and
            // the buttons turn into Accept and Reject. Then the counter amount is recomputed from
            // the quoted price and the quoted spot, points and all-in are shown.
            order = inquiryOrder as FXCSpotOrder;
            if (order != null)
            {
                NoSideSpot orderSide = order.NoSides[0];

                //界面改变
                changeTitle();

                setbtn1Enable(true);
                setbtn2Enable(true);
                btn1.InquiryOrderAction = InquiryOrderAction.Accept;
                btn2.InquiryOrderAction = InquiryOrderAction.Reject;

                // RefreshAmount1 parses order.Price whenever a dealt currency has been set, so the
                // new order must then carry a numeric price.
                RefreshAmount1();
                InitNewPrice();
            }
        }

        /// <summary>
        /// 关闭面板。首先保证不触发行选中，取消选中，再取消订阅。刷新。
        /// </summary>
        public void OnClose(IInquiryOrder inquiryOrder)
        {

            // The tenor handler is detached while the selection is cleared. Otherwise it would run
            // with an empty tenor, fail the ValueDateDic lookup and write into the order.
            cobBoxType.SelectedIndexChanged -= comboBoxEdit1_SelectedIndexChanged;
            cobBoxType.SelectedIndex = -1;
            cobBoxType.SelectedIndexChanged += comboBoxEdit1_SelectedIndexChanged;

            // Code "9503" returns the panel to its editable Submit/Close state; any other code
            // locks the fields and leaves only Close available.
            if (inquiryOrder.Code != "9503")
            {
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(false);
                setbtn1Enable(false);
                setbtn2Enable(true);
            }
            else
            {
                btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(true);
                setbtn1Enable(true);
                setbtn2Enable(true);
            }
        }

        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {
            // Back to Submit/Close with the fields unlocked; the buttons' enabled state is left as
            // it was.
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            SetEnable(true);
        }

        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            // Completed deal: the fields are locked, btn1 becomes Print, which opens the
            // confirmation dialog, and btn2 becomes Close.
            SetEnable(false);
            btn1.InquiryOrderAction = InquiryOrderAction.Print;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            setbtn1Enable(true);
            setbtn2Enable(true);
        }

        public int OrderHeight { get; set; }

        public int OrderWidth { get; set; }

        public string Pair
        {
            get
            {
                // Reading InquiryOrder creates a placeholder order if none exists, so the check
                // passes and the order's Symbol is returned; that Symbol is null for a
                // placeholder.
                string pair_ = pair;
                if (InquiryOrder != null)
                {
                    pair_ = InquiryOrder.Symbol;
                }
                return pair_;
            }
            set
            {
                pair = value;
            }
        }
        /// <summary>
        /// 已经发送请求，等待应答的结果，不能选中该面板
        /// </summary>
        public bool CanSelected
        {
            get
            {
                return canSelected;
            }
            set
            {
                canSelected = value;
            }
        }

        public void OnNew(IInquiryOrder inquiryOrder)
        {

        }

        public void OnTips(IInquiryOrder inquiryOrder, string tipsCode)
        {
            #region
            // Only tip code "9523" is acted on, restoring Submit/Close and unlocking the fields.
            if ("9523".Equals(tipsCode))//验证时间超时特殊处理
            {
                btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(true);
            }
            #endregion
        }

        public IInquiryOrder InquiryOrder
        {
            get
            {
                // Lazily creates an empty order with one side, so code that indexes NoSides[0] has
                // something to read.
                if (order == null)
                {
                    order = new FXCSpotOrder();
                    order.NoSides = new List<NoSideSpot>();
                    NoSideSpot orderside = new NoSideSpot();
                    order.NoSides.Add(orderside);
                }
                return order;
            }
            set
            {
                // Assigning anything other than an FXCSpotOrder leaves order null. cal runs only
                // when a symbol is present, so an order without a symbol is stored without loading
                // any data.
                order = value as FXCSpotOrder;
                if (order != null && order.Symbol != null)
                {
                    cal();
                }
            }
        }
        /// <summary>
        /// 按钮开关
        /// </summary>
        /// <param name="flag"></param>
        public void SetEnable(bool flag)
        {
            #region
            // Locks or unlocks the price and amount fields and the ALL buttons, marshalling to the
            // UI thread first when needed.
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(SetEnable);
                this.Invoke(d, new object[] { flag });//同步调用，对应中有Begin开始的则是异步调用。 
            }
            else
            {
                txspotRate.Enabled = flag;
                txFwds.Enabled = flag;
                txAllin.Enabled = flag;
                btnRefresh.Enabled = flag;
                // Tenor and date stay disabled whatever flag is, so the value date comes only from
                // the original deal or from code.
                cobBoxType.Enabled = false;
                InputDate.Enabled = false;
                inputAmount1.Enabled = flag;
                inputAmount2.Enabled = flag;
                simpleButton1.Enabled = flag;
                simpleButton2.Enabled = flag;
            }
            #endregion
        }

        /// <summary>
        /// 修改标题代理，为了解耦，
        /// </summary>
        public event ChangedStrDel ChangeTitle;
        /// <summary>
        /// 修改标题方法
        /// </summary>
        private void changeTitle()
        {
            // Builds the host title, e.g. Side 1, USD/CNY, Amount1 1000000 and tenor 1M → "I Buy
            // USD 1000000 vs CNY @ 1M (yyyy/MM/dd)". ValueDate must hold at least eight yyyyMMdd
            // characters, or Substring throws. Nothing is sent when no ChangeTitle handler is
            // attached.
            string stype = "";
            string TradeDate = order.NoSides[0].ValueDate.Substring(0, 4) + "/" + order.NoSides[0].ValueDate.Substring(4, 2) + "/" + order.NoSides[0].ValueDate.Substring(6, 2);
            stype = string.Format("I {0} {1} {2} vs {3} @ {4} ({5})", new object[] { order.NoSides[0].Side == 1 ? "Buy" : "Sell", order.Symbol.Split('/')[0], order.NoSides[0].Amount1.ToString(), order.Symbol.Split('/')[1], order.NoSides[0].ValueDateTenor, TradeDate });
            if (ChangeTitle != null)
            {
                ChangeTitle(stype);
            }
        }
        #endregion

        #region 校验

        /// <summary>
        /// 校验交易量是否为空
        /// </summary>
        /// <returns>为空返回true，否则返回false</returns>
        public bool ValidateValues(bool flag)
        {
            // Returns true when the form must not proceed, meaning both amount boxes are empty or
            // zero. In that case it shows message 9518 and focuses the dealt currency's box, if
            // one was chosen.
            bool validate = false;
            if (!ValidateAmount(inputAmount1) && !ValidateAmount(inputAmount2))
            {
                MsgBox.InfoMsgBox(this, "9518");
                if (dealtCcy != 0)
                {
                    switch (dealtCcy)
                    {
                        case 1: inputAmount1.Focus();
                            break;
                        case 2: inputAmount2.Focus();
                            break;
                    }
                }
                validate = true;
            }
            return validate;
        }
        /// <summary>
        /// 校验单个inputBox是否为空
        /// </summary>
        /// <param name="inputBox"></param>
        /// <returns></returns>
        private bool ValidateAmount(Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputBox)
        {
            // True only for a non-empty box whose value parses to something other than zero.
            if (!string.IsNullOrEmpty(inputBox.Text))
            {
                decimal i = 0;
                return !i.Equals(decimal.Parse(inputBox.EditValue.ToString()));
            }
            return false;
        }

        #endregion


        /// <summary>
        /// 改变期限触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region

            // Skipped while isInputDate is set by code that loads a stored date. Otherwise the
            // chosen tenor's value date goes into the date box and into the order (slashes
            // removed), the title is rebuilt and RefreshPrice is called. A tenor missing from
            // ValueDateDic throws KeyNotFoundException.
            if (!isInputDate)
            {
                isSelected = true;
                string period = this.cobBoxType.Text.Trim();
                this.InputDate.EditValue = ValueDateDic[period];

                //保存到订单里面
                order.NoSides[0].ValueDateTenor = period;
                order.NoSides[0].ValueDate = ValueDateDic[period].Replace("/", "");

                //标题赋值
                this.lbType.Text = setTitle();

                //刷新远期价格
                RefreshPrice();

                isSelected = false;
            }


            #endregion
        }

        private void InputDate_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {
            #region

            // Runs only for user edits; code that sets the boxes raises isEditAmount first. Typing
            // here makes the first currency the dealt one.
            if (!isEditAmount)
            {
                NoSideSpot orderSide = order.NoSides[0];

                // Errors are cleared on each edit and set again below, so btn1 stays blocked only
                // while the latest amount exceeds the remaining quantity.
                dxErrorProvider1.ClearErrors();

                // No-price test shared with setOffsetPoint, setPrice, RefreshAmount and setPL. A
                // Side 2 order needs the bid spot, bid forward and offset ask points; a Side 1
                // order needs the ask spot, ask forward and offset bid points. If any is missing,
                // the counter amount cannot be priced.
                if ((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && orderSide.Side == 2 || (isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && orderSide.Side == 1)
                {
                    isEditAmount = true;
                    orderSide.DealCCY = "1";
                    dealtCcy = 1;
                    // Without a price the second currency is forced to 0; the remaining amounts
                    // still follow the original all-in.
                    this.inputAmount2.Text = "0";


                    //元金额着色
                    ChangeBackColor();

                    decimal remainAmount1 = 0;
                    decimal remainAmount2 = 0;

                    if (!string.IsNullOrEmpty(this.inputAmount1.Text))
                    {
                        // Remaining after this trade, e.g. lastRemain1 1,000,000 minus 400,000
                        // entered = 600,000, and 600,000 × lastAllIn 6.12 / Quotation 1 =
                        // 3,672,000 in the second currency. Both figures go to the summary.
                        remainAmount1 = lastRemain1 - decimal.Parse(this.inputAmount1.EditValue.ToString());
                        remainAmount2 = remainAmount1 * lastAllIn / Quotation;
                        setDealDel(remainAmount1, remainAmount2);
                        setPL();
                    }
                    else
                    {
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    // A negative remainder means the entry exceeds what is left; the error icon
                    // also blocks btn1 through HasErrors.
                    if (remainAmount1 < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount1, "超过最大购买量");
                    }
                    if (remainAmount2 < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                    }

                    isEditAmount = false;
                }
                else
                {
                    isEditAmount = true;
                    orderSide.DealCCY = "1";
                    dealtCcy = 1;
                    //元金额着色
                    ChangeBackColor();

                    //修改报价货币
                    if (!string.IsNullOrEmpty(this.inputAmount1.Text))
                    {
                        //计算报价金额
                        if (!string.IsNullOrEmpty(order.Price))
                        {
                            decimal amoutDecima = decimal.Parse(order.Price);
                            // Counter amount = amount1 × order.Price / Quotation, e.g. 400,000 ×
                            // 6.115 / 1 = 2,446,000. An empty order.Price leaves the second box at
                            // 0 and skips the cost update.
                            this.inputAmount2.Text = (decimal.Parse(this.inputAmount1.EditValue.ToString()) * amoutDecima / Quotation).ToString();
                            setPL();
                        }
                        else
                        {
                            this.inputAmount2.Text = "0";
                        }
                        decimal remainAmount1 = 0;
                        decimal remainAmount2 = 0;
                        if (!string.IsNullOrEmpty(this.inputAmount1.Text))
                        {
                            remainAmount1 = lastRemain1 - decimal.Parse(this.inputAmount1.EditValue.ToString());
                            remainAmount2 = remainAmount1 * lastAllIn / Quotation;
                            setDealDel(remainAmount1, remainAmount2);
                        }
                        else
                        {
                            setDealDel(lastRemain1, lastRemain2);
                        }
                        if (remainAmount1 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount1, "超过最大购买量");
                        }
                        if (remainAmount2 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                        }
                    }
                    else
                    {
                        // Clearing the first box clears the second; the summary keeps its last
                        // values.
                        this.inputAmount2.Text = "";
                    }

                    isEditAmount = false;
                }
            }

            #endregion
        }

        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            #region


            if (!isEditAmount)
            {
                // Mirror of the first-currency handler for the second box: typing here makes the
                // second currency the dealt one and converts amount2 back through the price.
                NoSideSpot orderSide = order.NoSides[0];

                dxErrorProvider1.ClearErrors();

                if ((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && orderSide.Side == 2 || (isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && orderSide.Side == 1)
                {
                    isEditAmount = true;
                    orderSide.DealCCY = "2";
                    dealtCcy = 2;
                    this.inputAmount1.Text = "0";
                    //元金额着色
                    ChangeBackColor();

                    decimal remainAmount1 = 0;
                    decimal remainAmount2 = 0;
                    if (!string.IsNullOrEmpty(this.inputAmount2.Text))
                    {
                        // The remaining first-currency amount comes from dividing by lastAllIn, so
                        // a zero original price skips the summary and cost update. Example:
                        // 3,672,000 left / 6.12 = 600,000.
                        if (lastAllIn != 0)
                        {
                            remainAmount2 = lastRemain2 - decimal.Parse(this.inputAmount2.EditValue.ToString());
                            remainAmount1 = remainAmount2 / lastAllIn;
                            setDealDel(remainAmount1, remainAmount2);
                            setPL();
                        }
                    }
                    else
                    {
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    if (remainAmount1 < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount1, "超过最大购买量！");
                    }
                    if (remainAmount2 < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                    }
                    isEditAmount = false;
                }
                else
                {
                    isEditAmount = true;
                    orderSide.DealCCY = "2";
                    dealtCcy = 2;
                    //元金额着色
                    ChangeBackColor();

                    //修改报价货币
                    if (!string.IsNullOrEmpty(this.inputAmount2.Text))
                    {
                        //计算报价金额
                        if (!string.IsNullOrEmpty(order.Price))
                        {
                            decimal amoutDecima = decimal.Parse(order.Price);
                            // amount1 = amount2 / order.Price × Quotation, e.g. 2,446,000 / 6.115
                            // × 1 = 400,000; a price that parses to zero makes the decimal
                            // division throw.
                            this.inputAmount1.Text = (decimal.Parse(this.inputAmount2.EditValue.ToString()) / amoutDecima * Quotation).ToString();
                            setPL();
                        }
                        else
                        {
                            this.inputAmount1.Text = "0";
                        }
                        decimal remainAmount1 = 0;
                        decimal remainAmount2 = 0;
                        if (!string.IsNullOrEmpty(this.inputAmount1.Text))
                        {
                            if (lastAllIn != 0)
                            {
                                remainAmount2 = lastRemain2 - decimal.Parse(this.inputAmount2.EditValue.ToString());
                                remainAmount1 = remainAmount2 / lastAllIn;
                                setDealDel(remainAmount1, remainAmount2);
                            }
                        }
                        else
                        {
                            setDealDel(lastRemain1, lastRemain2);
                        }
                        if (remainAmount1 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount1, "超过最大购买量！");
                        }
                        if (remainAmount2 < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                        }
                    }
                    else
                    {
                        // Unlike the first-currency handler, clearing this box also resets the
                        // summary to the full remaining amounts.
                        this.inputAmount1.Text = "";
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    isEditAmount = false;
                }
            }

            #endregion
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {

        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // ALL fills the box with the whole remaining first-currency amount; the box's change
            // handler then recalculates the counter amount, summary and cost.
            this.inputAmount1.Text = lastRemain1.ToString();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Same for the second currency, using its remaining amount.
            this.inputAmount2.Text = lastRemain2.ToString();
        }

        #region btn事件

        private void btn2_Click(object sender, EventArgs e)
        {
            // btn2 acts as Close or Reject, depending on the role the callbacks gave it; other
            // roles do nothing. A successful close (code "0000") resets the panel to editable
            // Submit/Close through initBtn. A successful reject leaves btn1 as Withdraw.
            CheckResult result = null;
            switch (this.btn2.InquiryOrderAction)
            {
                #region
                case InquiryOrderAction.Close:
                    if (this.Close != null)
                    {
                        result = this.Close(order);
                        if (result.Code == "0000")
                        {

                            initBtn();
                        }
                    }

                    break;

                #endregion
                #region
                case InquiryOrderAction.Reject:
                    if (this.Reject != null)
                    {

                        result = this.Reject(order);
                        if (result.Code == "0000")
                        {
                            setbtn1Enable(true);
                            setbtn2Enable(true);
                            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            btn2.InquiryOrderAction = InquiryOrderAction.Close;
                        }
                    }
                    break;
                #endregion
            }
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            #region
            CheckResult result = null;
            // Every btn1 action first needs a non-zero amount in one box, printing included.
            // Printing opens the confirmation dialog; every other action also requires that no
            // amount error icon is showing.
            if (!ValidateValues(false))
            {
                if (Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Print == (this.btn1.InquiryOrderAction))//打印
                {
                    Brivalin.YG.Plugin.Trading.FX.Confirm.SpotFwdCM sc = new Brivalin.YG.Plugin.Trading.FX.Confirm.SpotFwdCM();
                    sc.InquiryOrder = InquiryOrder;
                    sc.ShowDialog();
                }
                else if (!dxErrorProvider1.HasErrors)//如果出错，则不释放按钮
                {
                    // Before dispatching, the side's all-in parts are stored on the order.
                    // spotRate = spot + margin / 10^PointToSpotDps and fwdPoint = forward points +
                    // spread, using Ask values for Side 1 and Bid values otherwise. Each is null
                    // when its spot or forward points are missing.
                    NoSideSpot orderSide = order.NoSides[0];
                    decimal dpsP = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                    if (orderSide.Side != 1)
                    {
                        orderSide.spotRate = orderSide.BidSpot == null ? (decimal?)null : orderSide.BidSpot + (orderSide.BidVolumeMargin / dpsP);
                    }
                    else
                    {
                        orderSide.spotRate = orderSide.AskSpot == null ? (decimal?)null : orderSide.AskSpot + (orderSide.AskVolumeMargin / dpsP);
                    }
                    orderSide.fwdPoint = orderSide.Side != 1 ? (orderSide.BidForwardPoint == null ? (decimal?)null : orderSide.BidForwardPoint + orderSide.BidFwdSpread) :
                        (orderSide.AskForwardPoint == null ? (decimal?)null : orderSide.AskForwardPoint + orderSide.AskFwdSpread);

                    if (Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit == (this.btn1.InquiryOrderAction))//提交
                    {
                        #region
                        if (this.Submit != null)
                        {
                            // setOrder copies the boxes into the order before it goes to the
                            // Submit handler; on success the fields lock and btn1 turns into
                            // Withdraw.
                            setOrder();//组装数据
                            result = this.Submit(order); ;
                            if (result.Code == "0000")
                            {
                                SetEnable(false);
                                btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            }
                        }
                        #endregion
                    }
                    else if (Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdraw == (this.btn1.InquiryOrderAction))//撤回
                    {
                        #region
                        if (this.Withdraw != null)
                        {
                            result = this.Withdraw(order); ;
                            if (result.Code == "0000")
                            {
                                // A successful withdrawal unlocks the fields and turns btn1 back
                                // into Submit.
                                SetEnable(true);
                                btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                            }
                        }
                        #endregion
                    }
                    else if (Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Accept == (this.btn1.InquiryOrderAction))//购买
                    {
                        #region
                        if (this.Accept != null)
                        {
                            result = this.Accept(order); ;
                            if (result.Code == "0000")
                            {
                                // After acceptance both buttons are disabled until a callback such
                                // as OnComplete sets new roles.
                                setbtn1Enable(false);
                                setbtn2Enable(false);
                            }
                        }
                        #endregion
                    }
                    else if (Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Print == (this.btn1.InquiryOrderAction))//打印
                    {
                        #region              
                        Brivalin.YG.Plugin.Trading.FX.Confirm.SpotFwdCM sc = new Brivalin.YG.Plugin.Trading.FX.Confirm.SpotFwdCM();
                        sc.InquiryOrder = InquiryOrder;
                        sc.ShowDialog();
                        #endregion
                    }
                    else if (Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdrawn == (this.btn1.InquiryOrderAction))//重录
                    {

                    }
                    else if (Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Price == (this.btn1.InquiryOrderAction))//实践流强刷新报价
                    {

                    }
                }
                #endregion
            }
        }
        #endregion
        /// <summary>
        /// 刷新报价
        /// </summary>
        public void RefreshPrice()
        {
        }

        /// <summary>
        /// 获取当前期限价格
        /// </summary>
        private void setOffsetPoint()
        {
            //没有市场价情况
            NoSideSpot orderSide = order.NoSides[0];

            // Works out today's offset all-in price and the forward points shown to the user.
            // OffsetPx = current spot + offset points / 10^FwdToAllinDps, using the Bid side for
            // Side ≠ 1 and the Ask side for Side 1. With no price, OffsetPx becomes 0 and
            // OffsetPoint null.
            decimal dps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if ((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && orderSide.Side == 2 || (isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && orderSide.Side == 1)
            {
                //价格缓存
                //自有价
                order.NoSides[0].OffsetPx = 0;
                order.NoSides[0].OffsetPoint = null;
            }
            else
            {

                //计算市场价格
                order.NoSides[0].OffsetPx = orderSide.Side != 1 ? (orderSide.BidSpot.Value + orderSide.offsetAskFwdPoint.Value / dps) :
                    (orderSide.AskSpot.Value + orderSide.offsetBidFwdPoint.Value / dps);

                //计算武器价格
                if (order.Side == 2)
                {
                    // For order.Side 2, wqj = lastAllIn − OffsetPx, and a positive wqj lowers the
                    // bid points by wqj in point units. Example: lastAllIn 6.1200, OffsetPx 6.1150
                    // and dps 10000 give wqj 0.0050, i.e. 50 points, so 120 bid points become 70.
                    // Otherwise the bid points are kept.
                    decimal wqj = lastAllIn - order.NoSides[0].OffsetPx.Value;
                    //界面计算
                    if (wqj > 0)
                    {
                        order.NoSides[0].OffsetPoint = decimal.Round(order.NoSides[0].BidForwardPoint.Value - wqj * dps, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        //数据库中仍然保持原价格，只将界面的推送为市场价，
                        order.NoSides[0].OffsetPoint = order.NoSides[0].BidForwardPoint.Value;
                    }
                }
                else
                {
                    // Other sides raise the ask points when the original all-in is below the
                    // offset: lastAllIn 6.1100 and OffsetPx 6.1150 give wqj −0.0050, so 130 −
                    // (−50) = 180. Otherwise the ask points stay; rounding uses FwdPointDps
                    // decimals, midpoint away from zero.
                    decimal wqj = lastAllIn - order.NoSides[0].OffsetPx.Value;
                    if (wqj < 0)
                    {
                        order.NoSides[0].OffsetPoint = decimal.Round(order.NoSides[0].AskForwardPoint.Value - wqj * dps, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        //数据库中仍然保持原价格，只将界面的推送为市场价，
                        order.NoSides[0].OffsetPoint = order.NoSides[0].AskForwardPoint.Value;
                    }
                }
            }
        }

        /// <summary>
        /// 获取期限市场价格
        /// </summary>
        private void getOffsetPrice()
        {
            //获取价格
            string valueDate;
            // Requests a forward quote of type "02" for the deal's remaining period and stores it
            // in the offset fields, flagging a side that has no points. A named tenor takes its
            // date from ValueDateDic. A "Broken" tenor keeps the original number of days between
            // trade and value date, counted from today.
            if (lastTenor != "Broken")
            {
                valueDate = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            {
                // e.g. original trade and value dates 31 days apart → today + 31 days.
                int dayRespect = (DateTime.ParseExact(lastDate, "yyyyMMdd", null) - DateTime.ParseExact(tradeDate, "yyyyMMdd", null)).Days;
                DateTime time = DateTime.Now;
                time = time.AddDays(dayRespect);
                valueDate = time.ToString("yyyyMMdd");
            }

            // Broken periods send no tenor code; named tenors send the term's TrmCd, and yt.Single
            // throws unless the tenor matches exactly one term.
            PriceParas param = new PriceParas()
            {
                Date = valueDate,
                Tenor = lastTenor == "Broken" ? null : yt.Single(obj => lastTenor.Equals(obj.Shortname)).TrmCd
            };

            // The symbol must appear exactly once in symbolList, or Single throws
            // InvalidOperationException.
            decimal i = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId;
            param.Instrument = i.ToString();
            param.Symbol = order.Symbol;
            param.Type = "02";
            param.UserName = LocalEnv.UserInfo.UserName;
            param.IsCache = true;
            ExtOfrPrice price = IExtPrice.GetNewPrice(param);
            NoSideSpot orderSide = order.NoSides[0];

            // Flags are reset before the result is read, so they describe only this quote.
            isOffsetAskFwdNAN = false;
            isOffsetBidFwdNAN = false;

            if (price != null)
            {
                if (price.IsValid)
                {
                    orderSide.offsetMKBidFwdPoint = price.Buy_Swppt_Num;
                    orderSide.offsetMKAskFwdPoint = price.Sell_Swppt_Num;
                    orderSide.offsetBidFwdSpread = orderSide.offsetMKBidFwdSpread = price.Buy_Spreed == null ? 0 : price.Buy_Spreed.Value;
                    orderSide.offsetAskFwdSpread = orderSide.offsetMKAskFwdSpread = price.Sell_Spreed == null ? 0 : price.Sell_Spreed.Value;
                    // Offset points = market points + spread, with a missing spread counted as 0.
                    // A missing market point stays null and raises that side's flag.
                    orderSide.offsetBidFwdPoint = orderSide.offsetMKBidFwdPoint == null ? (decimal?)null : orderSide.offsetMKBidFwdPoint.Value + orderSide.offsetMKBidFwdSpread;
                    orderSide.offsetAskFwdPoint = orderSide.offsetMKAskFwdPoint == null ? (decimal?)null : orderSide.offsetMKAskFwdPoint.Value + orderSide.offsetMKAskFwdSpread;

                    if (orderSide.offsetBidFwdPoint == null)
                        isOffsetBidFwdNAN = true;
                    if (orderSide.offsetAskFwdPoint == null)
                        isOffsetAskFwdNAN = true;
                }
                else
                {
                    // An invalid quote and a missing quote are handled alike: both sides are
                    // flagged, points nulled and spreads zeroed.
                    isOffsetAskFwdNAN = true;
                    isOffsetBidFwdNAN = true;
                    orderSide.offsetBidFwdPoint = null;
                    orderSide.offsetAskFwdPoint = null;
                    orderSide.offsetMKBidFwdSpread = orderSide.offsetBidFwdSpread = 0;
                    orderSide.offsetMKAskFwdSpread = orderSide.offsetAskFwdSpread = 0;
                    orderSide.offsetMKBidFwdPoint = null;
                    orderSide.offsetMKAskFwdPoint = null;
                }
            }
            else
            {
                isOffsetAskFwdNAN = true;
                isOffsetBidFwdNAN = true;
                orderSide.offsetBidFwdPoint = null;
                orderSide.offsetAskFwdPoint = null;
                orderSide.offsetMKBidFwdSpread = orderSide.offsetBidFwdSpread = 0;
                orderSide.offsetMKAskFwdSpread = orderSide.offsetAskFwdSpread = 0;
                orderSide.offsetMKBidFwdPoint = null;
                orderSide.offsetMKAskFwdPoint = null;
            }
        }
        /// <summary>
        /// Requests the current spot quote of type "01" for the SPOT value date. Raw market prices
        /// go to MKBidSpot/MKAskSpot and the spreads to both margin fields. BidSpot/AskSpot become
        /// market price + spread / 10^PointToSpotDps, and a side with no market price gets null and
        /// raises its isBidNAN/isAskNAN flag.
        /// </summary>
        private void getNewSpot()
        {
            NoSideSpot orderSide = order.NoSides[0];
            decimal dps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            PriceParas param = new PriceParas()
            {
                Date = ValueDateDic["SPOT"].Replace("/", "")
            };
            decimal i = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId;
            param.Instrument = i.ToString();
            param.Symbol = InquiryOrder.Symbol;
            param.Type = "01";
            param.IsCache = true;
            ExtOfrPrice price = IExtPrice.GetNewPrice(param);
            isBidNAN = false;
            isAskNAN = false;

            if (price != null)
            {
                if (price.IsValid)
                {
                    orderSide.MKBidSpot = price.Spot_Buy_Prc;
                    orderSide.MKAskSpot = price.Spot_Sell_Prc;
                    orderSide.MKBidVolumeMargin = orderSide.BidVolumeMargin = price.Buy_Spreed == null ? 0 : price.Buy_Spreed.Value;//现汇买入价差赋值
                    orderSide.MKAskVolumeMargin = orderSide.AskVolumeMargin = price.Sell_Spreed == null ? 0 : price.Sell_Spreed.Value;//现汇卖出价差赋值
                    // e.g. MKBidSpot 6.1000 with spread 15 and dps 10000 → BidSpot 6.1015; a
                    // missing spread counts as 0.
                    orderSide.BidSpot = orderSide.MKBidSpot == null ? (decimal?)null : orderSide.MKBidSpot.Value + orderSide.MKBidVolumeMargin / dps;
                    orderSide.AskSpot = orderSide.MKAskSpot == null ? (decimal?)null : orderSide.MKAskSpot.Value + orderSide.MKAskVolumeMargin / dps;

                    if (orderSide.BidSpot == null)
                        isBidNAN = true;
                    if (orderSide.AskSpot == null)
                        isAskNAN = true;
                }
                else
                {
                    // Invalid or absent quote: both flags are raised and all spot fields cleared,
                    // which makes the no-price test true for either side.
                    isBidNAN = true;
                    isAskNAN = true;
                    orderSide.BidSpot = null;
                    orderSide.AskSpot = null;
                    orderSide.BidVolumeMargin = orderSide.MKBidVolumeMargin = 0;
                    orderSide.AskVolumeMargin = orderSide.MKAskVolumeMargin = 0;
                    orderSide.MKBidSpot = null;
                    orderSide.MKAskSpot = null;
                }
            }
            else
            {
                isBidNAN = true;
                isAskNAN = true;
                orderSide.BidSpot = null;
                orderSide.AskSpot = null;
                orderSide.BidVolumeMargin = orderSide.MKBidVolumeMargin = 0;
                orderSide.AskVolumeMargin = orderSide.MKAskVolumeMargin = 0;
                orderSide.MKBidSpot = null;
                orderSide.MKAskSpot = null;
            }
        }
        /// <summary>
        /// Requests forward points of type "02" for the order's current value date and tenor and
        /// sets points and spreads as getOffsetPrice does. It then derives all-in prices. It reads
        /// isBidNAN and isAskNAN, so getNewSpot has to run first for those flags to match the
        /// current quote.
        /// </summary>
        private void getNewPoint()
        {
            //刷新远汇点数
            PriceParas param = new PriceParas()
            {
                Date = order.NoSides[0].ValueDate
            };
            // Broken value dates send no tenor code; other tenors must match exactly one term.
            param.Tenor = order.NoSides[0].ValueDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].ValueDateTenor.Equals(obj.Shortname)).TrmCd;
            decimal i = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId;
            param.Instrument = i.ToString();
            param.Symbol = order.Symbol;
            param.Type = "02";
            param.IsCache = true;
            ExtOfrPrice price = IExtPrice.GetNewPrice(param);
            NoSideSpot orderSide = order.NoSides[0];
            // Flags are reset first so they reflect only this quote.
            isAskFwdNAN = false;
            isBidFwdNAN = false;
            if (price != null)
            {
                if (price.IsValid)
                {
                    orderSide.MKBidForwardPoint = price.Buy_Swppt_Num;
                    orderSide.MKAskForwardPoint = price.Sell_Swppt_Num;
                    orderSide.BidFwdSpread = orderSide.MKBidFwdSpread = price.Buy_Spreed == null ? 0 : price.Buy_Spreed.Value;
                    orderSide.AskFwdSpread = orderSide.MKAskFwdSpread = price.Sell_Spreed == null ? 0 : price.Sell_Spreed.Value;
                    orderSide.BidForwardPoint = orderSide.MKBidForwardPoint == null ? (decimal?)null : orderSide.MKBidForwardPoint.Value + orderSide.MKBidFwdSpread;
                    orderSide.AskForwardPoint = orderSide.MKAskForwardPoint == null ? (decimal?)null : orderSide.MKAskForwardPoint.Value + orderSide.MKAskFwdSpread;

                    if (orderSide.BidForwardPoint == null)
                        isBidFwdNAN = true;
                    if (orderSide.AskForwardPoint == null)
                        isAskFwdNAN = true;
                    decimal dpsFwdToAllin = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    // All-in = spot + forward points / 10^FwdToAllinDps, e.g. 6.1015 + 120/10000 =
                    // 6.1135. The MK prices use the raw market figures, and either side is null
                    // when its spot or points are missing.
                    if (!isBidNAN && !isBidFwdNAN)
                    {
                        orderSide.BidPrice = orderSide.BidSpot + (orderSide.BidForwardPoint == null ? (decimal?)null
                            : orderSide.BidForwardPoint / dpsFwdToAllin);
                        orderSide.MKBidPrice = orderSide.MKBidSpot + (orderSide.MKBidForwardPoint == null ? (decimal?)null
                          : orderSide.MKBidForwardPoint / dpsFwdToAllin);
                    }
                    else
                    {
                        orderSide.BidPrice = null;
                        orderSide.MKBidPrice = null;
                    }
                    if (!isAskNAN && !isAskFwdNAN)
                    {
                        orderSide.AskPrice = orderSide.AskSpot + (orderSide.AskForwardPoint == null ? (decimal?)null
                         : orderSide.AskForwardPoint / dpsFwdToAllin);
                        orderSide.MKAskPrice = orderSide.MKAskSpot + (orderSide.MKAskForwardPoint == null ? (decimal?)null
                         : orderSide.MKAskForwardPoint / dpsFwdToAllin);
                    }
                    else
                    {
                        orderSide.AskPrice = null;
                        orderSide.MKAskPrice = null;
                    }
                }
                else
                {
                    // Invalid or absent quote clears points, spreads and all-in prices on both
                    // sides.
                    isBidFwdNAN = true;
                    isAskFwdNAN = true;
                    orderSide.BidForwardPoint = null;
                    orderSide.AskForwardPoint = null;
                    orderSide.BidFwdSpread = orderSide.MKBidFwdSpread = 0;
                    orderSide.AskFwdSpread = orderSide.MKAskFwdSpread = 0;
                    orderSide.MKBidForwardPoint = null;
                    orderSide.MKAskForwardPoint = null;
                    orderSide.BidPrice = null;
                    orderSide.AskPrice = null;
                    orderSide.MKBidPrice = null;
                    orderSide.MKAskPrice = null;
                }
            }
            else
            {
                isBidFwdNAN = true;
                isAskFwdNAN = true;
                orderSide.BidForwardPoint = null;
                orderSide.AskForwardPoint = null;
                orderSide.BidFwdSpread = orderSide.MKBidFwdSpread = 0;
                orderSide.AskFwdSpread = orderSide.MKAskFwdSpread = 0;
                orderSide.MKBidForwardPoint = null;
                orderSide.MKAskForwardPoint = null;
                orderSide.BidPrice = null;
                orderSide.AskPrice = null;
                orderSide.MKBidPrice = null;
                orderSide.MKAskPrice = null;
            }
        }

        /// <summary>
        /// 监听事件，设置价格输出
        /// </summary>
        private void setPrice()
        {
            #region
            // Shows the price for the order's side and copies it into order.Price. With no price
            // every box shows "NA" and order.Price is emptied, which the amount handlers treat as
            // having no price.
            if (this.InvokeRequired)
            {
                Simple d = new Simple(setPrice);
                this.Invoke(d);//同步调用，对应中有Begin开始的则是异步调用。 
            }
            else
            {
                NoSideSpot orderSide = order.NoSides[0];

                if ((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && orderSide.Side == 2 || (isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && orderSide.Side == 1)
                {
                    //无市场价
                    this.txspotRate.Text = "NA";
                    this.txFwds.Text = "NA";
                    this.txAllin.Text = "NA";
                    order.Price = "";
                }
                else
                {
                    //有市场价
                    this.txspotRate.Text = change4(orderSide.Side == 1 ? orderSide.AskSpot : orderSide.BidSpot);
                    this.txFwds.Text = change4(orderSide.OffsetPoint);
                    decimal dpsFwdToAllin = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    // The all-in is rebuilt from the two four-decimal texts, e.g. "6.1015" +
                    // "120.0000"/10000 = 6.1135, so order.Price matches what is displayed.
                    this.txAllin.Text = change4(decimal.Parse(txspotRate.Text) + (decimal.Parse(txFwds.Text) / dpsFwdToAllin)) ?? "";//注意空值
                    order.Price = this.txAllin.Text;

                    if (orderSide.Side == 1)
                    {
                        // The side's unrounded all-in is kept on the order: AskAllIn for Side 1,
                        // BidAllIn otherwise.
                        orderSide.AskAllIn = orderSide.AskSpot.Value + orderSide.OffsetPoint.Value / dpsFwdToAllin;
                    }
                    else
                    {
                        orderSide.BidAllIn = orderSide.BidSpot.Value + orderSide.OffsetPoint.Value / dpsFwdToAllin;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// 根据传入的价格修改交易里的价格和交易量
        /// </summary>
        private void RefreshAmount()
        {
            #region
            // Recomputes the non-dealt amount after a price change, then the cost. Without a price
            // the other box is set to 0. Otherwise amount2 = amount1 × price / Quotation, or
            // amount1 = amount2 / price × Quotation; isEditAmount keeps the box handlers out.
            if (this.InvokeRequired)
            {
                DelRefreshAmount d = new DelRefreshAmount(RefreshAmount);
                this.Invoke(d);
            }
            else
            {
                isEditAmount = true;
                //1、判断是否为nan--如果为nan则把另外一个位置设置为0
                //2、如果不为nan--则直接进行修改
                if ((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && order.NoSides[0].Side == 2 || (isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && order.NoSides[0].Side == 1)
                {
                    //设置0
                    if (dealtCcy != 0)
                    {
                        if (dealtCcy == 1 && !string.IsNullOrEmpty(this.inputAmount1.Text))
                        {
                            this.inputAmount2.Text = "0";
                        }
                        else if (dealtCcy == 2 && !string.IsNullOrEmpty(this.inputAmount2.Text))
                        {
                            this.inputAmount1.Text = "0";
                        }
                    }
                    setPL();
                    isEditAmount = false;
                }
                else
                {
                    //修改另外一个位置的值--为报价价格*交易量
                    if (dealtCcy != 0)
                    {
                        // order.Price must hold a number in this branch whenever a dealt currency
                        // is set.
                        decimal price = decimal.Parse(order.Price);
                        if (dealtCcy == 1 && !string.IsNullOrEmpty(this.inputAmount1.Text))
                        {
                            this.inputAmount2.Text = (decimal.Parse(this.inputAmount1.EditValue.ToString()) * price / Quotation).ToString();
                        }
                        else if (dealtCcy == 2 && !string.IsNullOrEmpty(this.inputAmount2.Text))
                        {
                            // A zero price sets amount1 to 0 instead of dividing.
                            if (price != 0)
                            {
                                this.inputAmount1.Text = (decimal.Parse(this.inputAmount2.EditValue.ToString()) / price * Quotation).ToString();
                            }
                            else
                            {
                                this.inputAmount1.Text = "0";
                            }
                        }
                    }

                    setPL();
                    isEditAmount = false;
                }
            }

            #endregion
        }

        /// <summary>
        /// 刷新交易簿数据
        /// </summary>
        private void setDealDel(decimal str1, decimal str2)
        {
            #region
            // Passes the remaining amounts in both currencies to the summary control on the UI
            // thread.
            if (this.InvokeRequired)
            {
                Simplestr d = new Simplestr(setDealDel);
                this.Invoke(d, new object[] { str1, str2 });
            }
            else
            {
                if (summaryUI != null)
                {
                    summaryUI.SetDeal(str1, str2);
                }
            }

            #endregion
        }

        /// <summary>
        /// 刷新新交易的报价
        /// </summary>
        private void InitNewPrice()
        {
            #region
            // Shows a newly quoted price: spot plus margin for the order's side, its forward
            // points, and the all-in from order.Price. The side's spot must be present, since
            // .Value on null throws InvalidOperationException, and order.Price must parse.
            if (this.InvokeRequired)
            {
                SimplePrice d = new SimplePrice(InitNewPrice);
                this.Invoke(d);//同步调用，对应中有Begin开始的则是异步调用。 
            }
            else
            {
                decimal dps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                NoSideSpot orderSide = order.NoSides[0];
                this.txspotRate.Text = change4(orderSide.Side == 1 ? orderSide.AskSpot.Value + orderSide.AskVolumeMargin / dps : orderSide.BidSpot.Value + orderSide.BidVolumeMargin / dps);
                this.txFwds.Text = change4(orderSide.OffsetPoint);
                this.txAllin.Text = change4(decimal.Parse(order.Price));
            }
            #endregion
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitLable()
        {
            //判断是否需要线程控制
            if (this.InvokeRequired)
            {
                // Sets the title and the two currency labels. The symbol must contain '/' for the
                // labels, e.g. "USD/CNY" → USD and CNY.
                SimpleLable d = new SimpleLable(InitLable);
                this.Invoke(d);//同步调用，对应中有Begin开始的则是异步调用。 
            }
            else
            {
                this.lbType.Text = setTitle();
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    this.lbPair1.Text = order.Symbol.Split('/')[0];
                    this.lbPair2.Text = order.Symbol.Split('/')[1];
                }
            }
        }

        /// <summary>
        /// 设置订单
        /// </summary>
        private void setOrder()
        {
            // Copies the form into the order just before submission: symbol ids, spot and value
            // dates, tenor and both amounts. The remaining quantities are set equal to the new
            // amounts, so the submitted order starts with nothing filled.
            NoSideSpot orderSide = order.NoSides[0];

            // Both lookups need the symbol exactly once in symbolList.
            orderSide.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            order.MDGroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();

            orderSide.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
            // The date box holds yyyy/MM/dd text; DateTime.Parse reads it in the current culture,
            // and it is stored back as yyyyMMdd.
            orderSide.ValueDate = (DateTime.Parse(InputDate.EditValue.ToString())).ToString("yyyyMMdd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            orderSide.ValueDateTenor = cobBoxType.Text;

            //重新赋值
            orderSide.Amount1 = decimal.Parse(inputAmount1.EditValue.ToString());
            orderSide.Amount2 = decimal.Parse(inputAmount2.EditValue.ToString());

            //剩余量
            orderSide.RemainLastQty = orderSide.Amount1;
            orderSide.RemainCalLastQty = orderSide.Amount2;
        }

        /// <summary>
        /// 设置标题信息
        /// </summary>
        private string setTitle()
        {
            #region
            NoSideSpot orderSide = order.NoSides[0];

            // e.g. USD/CNY, Side 1, tenor 1M → "违约:  USD/CNY  Buy  1M"; any side other than 1
            // shows Sell.
            return string.Format("违约:  {0}  {1}  {2}", order.Symbol, orderSide.Side == 1 ? "Buy" : "Sell", orderSide.ValueDateTenor);

            #endregion
        }

        /// <summary>
        /// 计算盈亏
        /// </summary>
        private void setPL()
        {
            #region
            // Cancellation cost: sy = amount1 × (OffsetPx − lastAllIn). A negative sy is shown as
            // a positive cost and anything else as 0, while the signed value goes to Pl. With no
            // price both are 0; if OffsetPx is null or amount1 is empty, nothing changes.
            if (this.InvokeRequired)
            {
                Simple d = new Simple(setPL);
                this.Invoke(d);//同步调用，对应中有Begin开始的则是异步调用。 
            }
            else
            {
                if ((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && order.NoSides[0].Side == 2 || (isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && order.NoSides[0].Side == 1)
                {
                    this.inputBox1.Text = "0";
                    order.NoSides[0].Pl = 0;
                }
                else
                {
                    if (order.NoSides[0].OffsetPx != null && !string.IsNullOrEmpty(this.inputAmount1.Text))
                    {//计算逻辑如下：如果结算金额（交易量*市场allin）-（交易量*交易allin）<0----绝对值，否则为0
                        // e.g. 1,000,000 × (6.1000 − 6.1200) = −20,000, so the box shows 20,000.00
                        // and Pl stores −20,000.
                        decimal sy = decimal.Parse(this.inputAmount1.EditValue.ToString()) * (order.NoSides[0].OffsetPx.Value - lastAllIn);
                        this.inputBox1.Text = sy < 0 ? Math.Abs(sy).ToString("N2") : "0";
                        order.NoSides[0].Pl = sy;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 计算盈亏2
        /// </summary>
        private void setPL1()
        {
            #region
            // Redisplays the stored Pl in the same way without recomputing it; Pl must not be
            // null, since .Value would throw.
            if (this.InvokeRequired)
            {
                Simple d = new Simple(setPL1);
                this.Invoke(d);//同步调用，对应中有Begin开始的则是异步调用。 
            }
            else
            {
                this.inputBox1.Text = order.NoSides[0].Pl.Value < 0 ? Math.Abs(order.NoSides[0].Pl.Value).ToString("N2") : "0";
            }
            #endregion
        }

        private void RefreshAmount1()
        {
            #region
            // Like RefreshAmount but without the no-price branch. order.Price is parsed whenever a
            // dealt currency is set, and the cost shown comes from the stored Pl.
            if (this.InvokeRequired)
            {
                DelRefreshAmount d = new DelRefreshAmount(RefreshAmount1);
                this.Invoke(d);
            }
            else
            {
                isEditAmount = true;
                //修改另外一个位置的值--为报价价格*交易量
                if (dealtCcy != 0)
                {
                    decimal price = decimal.Parse(order.Price);
                    if (dealtCcy == 1 && !string.IsNullOrEmpty(this.inputAmount1.Text))
                    {
                        this.inputAmount2.Text = (decimal.Parse(this.inputAmount1.EditValue.ToString()) * price / Quotation).ToString();
                    }
                    else if (dealtCcy == 2 && !string.IsNullOrEmpty(this.inputAmount2.Text))
                    {
                        if (price != 0)
                        {
                            this.inputAmount1.Text = (decimal.Parse(this.inputAmount2.EditValue.ToString()) / price * Quotation).ToString();
                        }
                        else
                        {
                            this.inputAmount1.Text = "0";
                        }
                    }
                }

                // setPL1 shows the stored Pl rather than recomputing, so the cost box keeps the
                // value from the last setPL or from cal's reset.
                setPL1();
                isEditAmount = false;
            }

            #endregion
        }

        /// <summary>
        /// 修改金额字体和背景色
        /// </summary>
        private void ChangeBackColor()
        {
            #region
            // Highlights the dealt currency: its label and box turn light yellow (255,255,153)
            // with black text, and the other label is repainted. On a Dark skin the other box
            // turns dark grey with white text, otherwise white with black text. Nothing changes
            // while dealtCcy is 0 or the dealt box is empty.
            if (this.InvokeRequired)
            {
                Simple d = new Simple(ChangeBackColor);
                this.Invoke(d);
            }
            else
            {
                if (dealtCcy != 0)
                {
                    if (dealtCcy == 1 && !string.IsNullOrEmpty(this.inputAmount1.Text))
                    {
                        lbPair1.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                        inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                        inputAmount1.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
                        lbPair2.Appearance.BackColor = System.Drawing.Color.FromName("#333333");

                        if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))//黑主题
                        {
                            lbPair1.ForeColor = System.Drawing.Color.Black;
                            inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                            inputAmount2.Properties.Appearance.ForeColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.White;
                            inputAmount2.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    else if (dealtCcy == 2 && !string.IsNullOrEmpty(this.inputAmount2.Text))
                    {
                        lbPair2.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                        inputAmount2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                        inputAmount2.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
                        lbPair1.Appearance.BackColor = System.Drawing.Color.FromName("#333333");

                        if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))//黑主题
                        {
                            lbPair2.ForeColor = System.Drawing.Color.Black;
                            inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                            inputAmount1.Properties.Appearance.ForeColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            inputAmount1.Properties.Appearance.BackColor = System.Drawing.Color.White;
                            inputAmount1.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
                        }

                    }
                }

            }

            #endregion
        }

        #region
        /// <summary>
        /// Delegate shapes used with Control.Invoke, so each UI helper can call itself again on the
        /// control's thread.
        /// </summary>
        private delegate void DelRefreshAmount();
        private delegate void Simple();
        private delegate void SimpleBool(bool flag);
        private delegate void SimpleLable();
        private delegate void SimplePrice();
        private delegate void Simplestr(decimal str1, decimal str2);
        #endregion

    }
}
