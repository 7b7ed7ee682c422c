/*
 * Drives a user control for a follow-up order against an existing swap deal. The host assigns an
 * order through InquiryOrder, whose setter runs cal. cal either replays a stored deal-log record,
 * or captures the original deal's remaining amounts and price, loads tenors and value dates,
 * fetches a fresh spot quote and derives an offset price and a profit-or-loss figure (Pl). While
 * the user edits either currency amount, the other amount, the remaining-quantity summary and Pl
 * are recomputed against the captured last all-in price. Button clicks raise the Submit, Withdraw,
 * Accept, Reject and Close events to the host, and the On* callbacks switch the two buttons'
 * actions and which inputs are enabled. Shared state lives in the single leg order.NoSides[0], the
 * last* fields, the value-date dictionary and the NaN flags that each quote fetch sets and each
 * calculation checks.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.FX;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using System.Collections.Generic;
using System.Drawing;
using Ats.Model.YG;
using Ats.Model.Pricing;
using System.Linq;
using Brivalin.Quariro.Utils.UI.UserControls;
using System.Globalization;
using Brivalin.Common;
using Ats.Model;
using Brivalin.YG.Plugin.Trading.FX.Confirm;
using System.Windows.Forms.VisualStyles;
using Brivalin.Common.Price;
using Brivalin.Common.Calender;
using Brivalin.Common.YG.BaseData;
using DevExpress.XtraEditors.Controls;
using Brivalin.Plugin.Imp;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Quariro.Utils.UI.Dialog;

namespace Brivalin.YG.Plugin.Trading.FX.Swap.Taker
{
    public partial class TCSwapHedgeUI : IPluginDevImpl, ITakerPanel
    {

        #region 自动注入Bll
        /// <summary>
        /// Supplies the spot and forward quotes read by getNewSpot, getNewPoint and getOffsetPrice.
        /// Like the other [DependencyComponent] properties, it must be set before InquiryOrder is
        /// assigned, because the setter runs cal at once.
        /// </summary>
        [DependencyComponent]
        public IExtPrice IExtPrice { get; set; }
        /// <summary>
        /// Used only by ValueDate, to move the server date forward to a tenor's value date for a
        /// given pair.
        /// </summary>
        [DependencyComponent]
        public ICalender ICalender { get; set; }
        /// <summary>
        /// GetTerms fills yt in setValueDateDic, and that term list decides which keys ValueDateDic
        /// and the tenor combo box receive.
        /// </summary>
        [DependencyComponent]
        public IYGTerm IYGTerm { get; set; }
        /// <summary>
        /// Queried by getDPS for the per-symbol decimal places, the two scaling exponents and the
        /// Quotation divisor.
        /// </summary>
        [DependencyComponent]
        public IYGPair IYGPair { get; set; }
        /// <summary>
        /// Source of symbolList; later lookups search that list with Single by exact symbol text.
        /// </summary>
        [DependencyComponent]
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        private IFXCDealBLLService iFXCDealBLLService;
        [DependencyComponent]
        public IFXCDealBLLService IFXCDealBLLService
        {
            get { return iFXCDealBLLService; }
            set { iFXCDealBLLService = value; }
        }
        /// <summary>
        /// note:期限对应起息日字典
        /// </summary>
        private Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        /// <summary>
        /// noet:查询货币对价格精度
        /// </summary>
        private List<YgSymbolRt> symbolList = new List<YgSymbolRt>();
        /// <summary>
        /// note:价格点精度
        /// </summary>
        private int SpotDps;
        /// <summary>
        /// Decimal places used when rounding offset points in setOffsetPoint, and in the format
        /// string applied to txFwds.
        /// </summary>
        private int FwdPointDps;
        /// <summary>
        /// Exponent for forward points: points are divided by 10^FwdToAllinDps before they are
        /// added to a spot rate. With 4, 155 points add 0.0155.
        /// </summary>
        private int FwdToAllinDps;
        /// <summary>
        /// Exponent for spot margins: with PointToSpotDps 4, a margin of 20 adds 0.0020 to the spot
        /// rate.
        /// </summary>
        private int PointToSpotDps;
        /// <summary>
        /// Divisor in amount conversions: amount2 = amount1 × price / Quotation. With Quotation 1
        /// and price 6.52, 1,000,000 becomes 6,520,000; with 100 it becomes 65,200.
        /// </summary>
        private int Quotation;
        /// <summary>
        /// Composite format strings built in getDPS from the digit counts above; string.Format
        /// fills them in InitNewPrice.
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;
        /// <summary>
        /// Term list from the last setValueDateDic call. getOffsetPrice and getNewPoint map a tenor
        /// short name to its TrmCd with Single, so each short name must occur exactly once.
        /// </summary>
        private List<YgTerm> yt = new List<YgTerm>();
        #endregion

        #region 全局变量       
        /// <summary>
        /// 0 means no dealt currency is chosen yet, 1 the part of the symbol before '/', 2 the part
        /// after it. ChangeBackColor, RefreshAmount and ValidateValues do nothing currency-specific
        /// while it is 0.
        /// </summary>
        private int dealtCcy;
        /// <summary>
        /// getNewSpot, getNewPoint and getOffsetPrice set these flags when a quote is missing or
        /// invalid. Every calculation checks the same rule: side 2 needs the bid spot, bid near
        /// points and offset ask points; side 1 needs the ask spot, ask near points and offset bid
        /// points. If a needed value is flagged, prices show NA, and the counter amount and Pl fall
        /// back to 0.
        /// </summary>
        private bool isBidNAN = false;
        private bool isAskNAN = false;
        private bool isBidFwdNAN = false;
        private bool isAskFwdNAN = false;
        private bool isOffsetBidFwdNAN = false;
        private bool isOffsetAskFwdNAN = false;
        /// <summary>
        /// Re-entrancy guard: it is true while code writes into the amount boxes, so the two
        /// EditValueChanged handlers ignore those writes instead of recomputing each other.
        /// </summary>
        private bool isEditAmount = false;
        private bool isSelected = false;
        /// <summary>
        /// While true, comboBoxEdit1_SelectedIndexChanged skips its lookup, so cal can set the
        /// tenor text without the handler overwriting the date and the near leg.
        /// </summary>
        private bool isInputDate = false;
        /// <summary>
        /// Created together with the control and docked into tableLayoutPanel2. It shows the
        /// original deal and the quantity that remains after the amounts typed here.
        /// </summary>
        private DealSummaryUI summaryUI = new DealSummaryUI();
        /// <summary>
        /// Snapshot of the original deal, taken by LoadData before the order's Gid is cleared.
        /// setOrder later reuses lastDate and lastTenor as the new near leg, and getOffsetPrice
        /// uses them to place the offset quote.
        /// </summary>
        private string dealID;
        private string tradeDate;
        private string lastDate;
        private string dealCCY;
        private string lastTenor;
        /// <summary>
        /// Original deal price. setPL compares the offset price against it, and the amount handlers
        /// convert remaining amounts with it.
        /// </summary>
        private decimal lastAllIn = 0;
        private decimal amount1 = 0;
        private decimal amount2 = 0;
        /// <summary>
        /// Remaining quantities of the original deal in each currency. The ALL buttons copy them
        /// into the amount boxes, and the handlers subtract typed amounts from them.
        /// </summary>
        private decimal lastRemain1 = 0;
        private decimal lastRemain2 = 0;
        #endregion

        #region 接口属性 
        private bool canSelected = false;
        /// <summary>
        /// The single order this panel edits. Nearly every method reads order.NoSides[0], so the
        /// list must hold a leg; the InquiryOrder getter ensures that for a freshly created order.
        /// </summary>
        private FXCSwapOrder order = null;
        private string pair;
        #endregion

        #region 初始化
        /// <summary>
        /// InitializeComponent must run first because LookAndFeel_StyleChanged touches designer
        /// controls. Calling that handler once by hand applies the current skin's colours
        /// immediately.
        /// </summary>
        public TCSwapHedgeUI()
        {
            InitializeComponent();
            this.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            LookAndFeel_StyleChanged(null, null);
            this.Load += new EventHandler(TCSwapHedgeUI_Load);
        }
        /// <summary>
        /// Preparation for cal's non-log path, and the order matters. symbolList must be loaded
        /// before any Single lookup, setValueDateDic needs order.Symbol, and getDPS must fill the
        /// exponents before any price is computed. initBtn then enables the inputs with Submit and
        /// Close.
        /// </summary>
        private void loadData()
        {
            tableLayoutPanel2.Controls.Add(summaryUI);
            summaryUI.Dock = DockStyle.Fill;
            symbolList = IYGSymbolRtCache.selectAllSymbolOfPerssion();//获取货币对精度
            setValueDateDic();//向ValueDate集合里添加数据          
            getDPS();
            initBtn();
        }
        /// <summary>
        /// note:获取价格点数精度
        /// </summary>
        private void getDPS()
        {
            // Every value is read from IYGPair for order.Symbol, so order must already be
            // assigned.
            SpotDps = IYGPair.GetDps(order.Symbol);//获取价格即期汇率保留小数位
            FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);
            // Example: SpotDps 4 yields "{0:N4}", so string.Format(spotDps, 6.51234m) shows
            // "6.5123" in a culture that uses a dot as decimal point.
            spotDps = "{0:N" + SpotDps.ToString() + "}";
            fwdPointDps = "{0:N" + FwdPointDps.ToString() + "}";
            fwdToAllinDps = "{0:N" + FwdToAllinDps.ToString() + "}";
            pointToSpotDps = "{0:N" + PointToSpotDps.ToString() + "}";
            Quotation = IYGPair.GetQuotation(order.Symbol);//获取银行点
        }
        /// <summary>
        /// note:
        /// 1.向ValueDateDic集合里添加数据，key：期限，value：起息日
        /// 2.向期限下拉框里添加数据
        /// </summary>
        private void setValueDateDic()
        {
            // Re-invokes itself on the control's thread when called from another thread, since it
            // fills the combo box.
            if (this.InvokeRequired)
            {
                Simple RefreshAmount = new Simple(setValueDateDic);
                Invoke(RefreshAmount);
            }
            else
            {
                // Rebuilt from scratch on each call. Dictionary.Add throws on a duplicate key, so
                // the term list must not repeat a short name.
                ValueDateDic.Clear();//用于存期限对应的起息日,key 期限，value起息日
                yt = IYGTerm.GetTerms();//获取期限
                #region spot、tom、tod处理
                // ValueDateDic needs a SPOT entry even when the term list lacks one, because cal,
                // getNewSpot and setOrder read ValueDateDic["SPOT"]. TOM is preferred over TOD as
                // the entry after which SPOT is inserted; with neither, SPOT is added before the
                // loop.
                bool hasSpot = true;//存在Spot标志
                string spotTmp = "";
                //如果存在C档产品是TOD则用TOD算Spot
                if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
                {
                    hasSpot = false;
                }
                if (yt.Select(po => po.Shortname).ToArray().Contains("TOM"))
                {
                    spotTmp = "TOM";
                }
                else if (yt.Select(po => po.Shortname).ToArray().Contains("TOD"))
                {
                    spotTmp = "TOD";
                }
                else
                {
                    if (!hasSpot)
                    {
                        string valueDate = ValueDate(order.Symbol, "SPOT");
                        ValueDateDic.Add("SPOT", valueDate);
                    }
                }
                #endregion
                // TN, ON and SN get no value date and no combo entry. Every other term gets the
                // date that ValueDate computes for it.
                foreach (YgTerm info in yt)
                {
                    if (info.Shortname == "TN" || info.Shortname == "ON" || info.Shortname == "SN")
                    { }
                    else
                    {
                        string valueDate = ValueDate(order.Symbol, info.Shortname);
                        ValueDateDic.Add(info.Shortname, valueDate);
                        #region spot、tom、tod处理
                        // Adds the derived SPOT entry right after the chosen TOM or TOD entry, and
                        // only when the terms lack a SPOT of their own.
                        if (info.Shortname == spotTmp)
                        {
                            if (!hasSpot)
                            {
                                string spotDate = ValueDate(order.Symbol, "SPOT");
                                ValueDateDic.Add("SPOT", spotDate);
                            }
                        }
                        #endregion
                    }
                }
                // Combo items are exactly the dictionary keys, so every selectable tenor has a
                // value date for the combo handler to look up.
                this.cobBoxType.Properties.Items.Clear();
                cobBoxType.Properties.Items.AddRange(ValueDateDic.Keys.ToArray());
            }
        }

        /// <summary>
        /// note:计算掉期的即期价格、远期点、远端价格点、远端总价
        /// </summary>
        private void cal()
        {
            // Two paths. A deal-log record ("Y") is only displayed from its stored values. Any
            // other order is treated as the deal being offset: its data is captured, fresh prices
            // are fetched and Pl is derived.
            NoSideSwap noSide = order.NoSides[0];
            if (order.IsFromDealLog == "Y")
            {
                getDPS();
                setTitle();
                txspotRate.Text = noSide.Side == 1 ? change4(noSide.AskSpot) : change4(noSide.BidSpot);
                txFwds.Text = change4(noSide.OffsetPoint);
                txAllin.Text = change4(decimal.Parse(order.Price));//即期总价                
                // Both guards are raised so that setting the tenor and date skips the combo
                // handler's lookup. isEditAmount then stops the amount handlers from recomputing
                // the stored amounts.
                isInputDate = true;
                isSelected = true;
                cobBoxType.Text = "TOD";
                // NearDate arrives as yyyyMMdd text and is shown as yyyy/MM/dd. ParseExact throws
                // if the stored text has another shape.
                InputDate.EditValue = DateTime.ParseExact(noSide.NearDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                isInputDate = false;
                isSelected = false;
                isEditAmount = true;
                inputAmount1.EditValue = noSide.NearAmount1.ToString();
                inputAmount2.EditValue = noSide.NearAmount2.ToString();
                isEditAmount = false;
            }
            else
            {

                // loadData must come before LoadData. LoadData's captured lastAllIn and remaining
                // quantities then feed setOffsetPoint and setPL further down.
                loadData();
                LoadData();
                InitLable();
                // Pre-fills only the box of the original dealt currency, with its remaining
                // quantity.
                if (noSide.DealCCY == "1")
                {
                    inputAmount1.Text = noSide.RemainLastQty.ToString();
                }
                else
                {
                    inputAmount2.Text = noSide.RemainCalLastQty.ToString();
                }
                cobBoxType.Text = noSide.FarDateTenor;
                // FarDate may carry slashes; removing them gives the yyyyMMdd form that ParseExact
                // expects.
                string date1 = noSide.FarDate.Replace("/", "");
                InputDate.EditValue = DateTime.ParseExact(date1, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                ChangeBackColor();
                #region note:询价本地获取点价计算掉期全价
                // Null far points count as zero, so the offset sums below stay numeric.
                if (noSide.BidForwardPoint2 == null)
                {
                    noSide.BidForwardPoint2 = 0;
                }
                if (noSide.AskForwardPoint2 == null)
                {
                    noSide.AskForwardPoint2 = 0;
                }
                // The offset ask fields take the original leg's bid far points and spreads, and
                // the offset bid fields take the ask side. The MK-prefixed copies receive the same
                // values.
                noSide.offsetMKAskFwdPoint = noSide.offsetAskFwdPoint = noSide.BidForwardPoint2;
                noSide.offsetMKBidFwdPoint = noSide.offsetBidFwdPoint = noSide.AskForwardPoint2;
                noSide.offsetMKAskFwdSpread = noSide.offsetAskFwdSpread = noSide.BidFwdSpread2;
                noSide.offsetBidFwdSpread = noSide.offsetMKBidFwdSpread = noSide.AskFwdSpread2;
                noSide.MKBidSpot = noSide.BidSpot;
                noSide.MKAskSpot = noSide.AskSpot;
                noSide.MKAskVolumeMargin = noSide.AskVolumeMargin;
                noSide.MKBidVolumeMargin = noSide.BidVolumeMargin;
                noSide.MKBidForwardPoint2 = noSide.BidForwardPoint2;
                noSide.MKAskForwardPoint2 = noSide.AskForwardPoint2;
                noSide.MKAskFwdSpread2 = noSide.AskFwdSpread2;
                noSide.MKBidFwdSpread2= noSide.BidFwdSpread2;              
                // Math.Pow returns a double, which is parsed back into a decimal: FwdToAllinDps 4
                // gives 10000.
                decimal dpsAdjPctg = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal dpsPointAdjPctg = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                // Side 2 pairs the bid spot with the ask far points; any other side pairs the ask
                // spot with the bid far points. With both exponents at 4, a spot of 6.5000, margin
                // 20, far point 150 and spread 5 show as 6.5020, 155.0000 and 6.5175. A null input
                // makes change4 return null, and the box shows an empty string.
                if (noSide.Side == 2)
                {
                    txspotRate.Text = change4(noSide.MKBidSpot + noSide.MKBidVolumeMargin / dpsPointAdjPctg) ?? "";
                    txFwds.Text = change4(noSide.MKAskForwardPoint2 + noSide.MKAskFwdSpread2) ?? "";
                    txAllin.Text = change4(noSide.MKBidSpot + noSide.MKBidVolumeMargin / dpsPointAdjPctg + (noSide.MKAskForwardPoint2 + noSide.MKAskFwdSpread2) / dpsAdjPctg) ?? "";
                    noSide.OffsetPoint = noSide.MKAskForwardPoint2 + noSide.MKAskFwdSpread2;
                }
                else
                {
                    txspotRate.Text = change4(noSide.MKAskSpot + noSide.MKAskVolumeMargin / dpsPointAdjPctg) ?? "";
                    txFwds.Text = change4(noSide.MKBidForwardPoint2 + noSide.MKBidFwdSpread2) ?? "";
                    txAllin.Text = change4(noSide.MKAskSpot + noSide.MKAskVolumeMargin / dpsPointAdjPctg + (noSide.MKBidForwardPoint2 + noSide.MKBidFwdSpread2) / dpsAdjPctg) ?? "";
                    noSide.OffsetPoint = noSide.MKBidForwardPoint2 + noSide.MKBidFwdSpread2;
                }
                // Pl starts at zero. setPL below replaces it only when prices are complete,
                // OffsetPx is set and a first amount is entered.
                inputBox1.Text = "0";
                noSide.Pl = 0;
                #endregion

                // Order matters here. getNewSpot refreshes BidSpot, AskSpot and the spot NaN
                // flags; setOffsetPoint builds OffsetPx from them; setPL then compares OffsetPx
                // with lastAllIn.
                getNewSpot();
                setOffsetPoint();
                setPL();
                order.TypeOfEvent = "h";
                // ValueDateDic holds yyyy/MM/dd text, so removing the slashes gives yyyyMMdd. The
                // trade date uses the local clock, while ValueDate uses server time.
                noSide.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
                order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            }

        }
        /// <summary>
        /// Null in gives null out, so callers can fall back with ??. Otherwise the value is written
        /// with four decimals and group separators in the current culture: 7.123456 becomes
        /// "7.1235", and 1234.5 becomes "1,234.5000" in an English culture.
        /// </summary>
        private string change4(decimal? dc)
        {
            if (dc != null)
                return dc.Value.ToString("N4");
            else
                return null;
        }
        /// <summary>
        /// note:根据期限和交易品种，查询到期限的起息日
        /// </summary>
        /// <param name="pair">货币对</param>
        /// <param name="period">期限</param>
        /// <returns></returns>
        private string ValueDate(string pair, string period)
        {
            // The base date is the server clock, not the local one. It is turned into a yyyyMMdd
            // integer, moved by the calendar service for the pair and period, and returned as
            // yyyy/MM/dd with invariant formatting, so the slash is kept in any culture.
            string dt = "";
            string nowDate = "";
            nowDate = DateTimeEx.ServerTime.ToString("yyyyMMdd");
            dt = ICalender.AdvanceDateSimple(pair, int.Parse(nowDate), period, 2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);//获取起息日             
            return dt;
        }
        #endregion

        #region  接口实现
        /// <summary>
        /// Fixed type key that this panel reports to the host.
        /// </summary>
        public string SecurityType
        {
            get
            {
                return "FXSWAPHedge";
            }
        }

        /// <summary>
        /// The host answers each event with a CheckResult. The handlers here change button actions
        /// only when its Code is "0000".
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
            // Only "TimeOut" is acted on. The panel raises Reject itself with its current order,
            // and on code "0000" offers Withdraw on btn1 and Close on btn2.
            if (changeType == "TimeOut")
            {
                CheckResult result = null;
                result = Reject(order);
                if (result.Code == "0000")
                {
                    setbtn1Enable(true);
                    setbtn2Enable(true);
                    btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                    btn2.InquiryOrderAction = InquiryOrderAction.Close;
                }
            }
        }

        /// <summary>
        /// Freezes the panel: inputs and both buttons stay disabled until another callback enables
        /// them again.
        /// </summary>
        public void OnHold(IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            setbtn1Enable(false);
            setbtn2Enable(false);
        }

        /// <summary>
        /// Inputs stay locked while btn1 offers Withdraw and btn2 offers Close.
        /// </summary>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        /// <summary>
        /// Replaces the stored order with the incoming one. An order that is not a swap order
        /// leaves order null, and the rest is skipped.
        /// </summary>
        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            order = inquiryOrder as FXCSwapOrder;
            if (order != null)
            {
                NoSideSwap noSide = order.NoSides[0];               
                // Accept and Reject become the buttons' actions. RefreshAmount1 recomputes the
                // counter amount from the new quote before InitNewPrice writes the three rate
                // boxes.
                changeTitle();
                setbtn1Enable(true);
                setbtn2Enable(true);
                btn1.InquiryOrderAction = InquiryOrderAction.Accept;
                btn2.InquiryOrderAction = InquiryOrderAction.Reject;
                RefreshAmount1();
                InitNewPrice();
            }
        }

        public void OnClose(IInquiryOrder inquiryOrder)
        {          
            // Detaching the handler lets SelectedIndex go to -1 without the handler looking up
            // ValueDateDic with an empty tenor, which would throw.
            cobBoxType.SelectedIndexChanged -= new System.EventHandler(comboBoxEdit1_SelectedIndexChanged);
            cobBoxType.SelectedIndex = -1;
            cobBoxType.SelectedIndexChanged += new System.EventHandler(comboBoxEdit1_SelectedIndexChanged);
            // Code "9503" reopens the form for another submission; any other code leaves only
            // Close available.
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

        /// <summary>
        /// Re-enables the inputs and resets the actions to Submit and Close. The buttons' own
        /// Enabled state is left unchanged.
        /// </summary>
        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            SetEnable(true);
        }

        /// <summary>
        /// After completion btn1 opens the SwapCM dialog through the Print action and btn2 closes;
        /// the inputs stay locked.
        /// </summary>
        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            btn1.InquiryOrderAction = InquiryOrderAction.Print;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
            setbtn1Enable(true);
            setbtn2Enable(true);
        }

        public int OrderHeight
        {
            get;
            set;
        }

        public int OrderWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Because the InquiryOrder getter creates an order when none exists, this getter returns
        /// that order's Symbol, which is null on a freshly created order.
        /// </summary>
        public string Pair
        {
            get
            {
                string temppair = pair;
                if (InquiryOrder != null)
                {
                    temppair = InquiryOrder.Symbol;
                }
                return temppair;
            }
            set
            {
                pair = value;
            }
        }

        public bool CanSelected
        {
            get
            {
                return this.canSelected;
            }
            set
            {
                canSelected = value;
            }
        }

        public void OnNew(IInquiryOrder inquiryOrder)
        {
        }

        /// <summary>
        /// Only tips code "9523" is handled; it resets the actions to Submit and Close with the
        /// inputs enabled.
        /// </summary>
        public void OnTips(IInquiryOrder inquiryOrder, string tipsCode)
        {
            if ("9523".Equals(tipsCode))
            {
                btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(true);
            }
        }
        #endregion

        #region 接口属性
        /// <summary>
        /// The getter never returns null. On first use it creates an empty swap order with one leg,
        /// so NoSides[0] is always valid.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                if (order == null)
                {
                    order = new FXCSwapOrder();
                    order.NoSides = new List<NoSideSwap>();
                    NoSideSwap noSide = new NoSideSwap();
                    order.NoSides.Add(noSide);
                }
                return order;
            }
            set
            {
                // A value that is not a swap order sets order to null. Only a swap order with a
                // Symbol triggers cal, so the dependency properties must already be injected.
                order = value as FXCSwapOrder;
                if (order != null)
                {
                    if (order.Symbol != null)
                    {
                        cal();
                    }
                }
            }
        }

        /// <summary>
        /// note:初始化即期总价那边，或者远期总价
        /// </summary>
        private void InitNewPrice()
        {
            // Here dpsAdjPctg is 10^PointToSpotDps and scales the margin, while dpsPointAdjPctg is
            // 10^FwdToAllinDps and scales OffsetPoint. The spot rate and points use the per-pair
            // format strings, but the all-in total is written with plain ToString.
            if (this.InvokeRequired)
            {
                SimplePrice RefreshAmount = new SimplePrice(InitNewPrice);
                Invoke(RefreshAmount);
            }
            else
            {
                NoSideSwap noSide = order.NoSides[0];
                decimal dpsAdjPctg = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal dpsPointAdjPctg = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // Side 1 uses the ask spot plus ask margin, and any other side the bid. For
                // example, 6.5000 + 20/10000 shows as "6.5020" with SpotDps 4.
                txspotRate.Text = string.Format(spotDps, noSide.Side == 1 ? noSide.AskSpot + noSide.AskVolumeMargin / dpsAdjPctg : noSide.BidSpot + noSide.BidVolumeMargin / dpsAdjPctg);
                txFwds.Text = string.Format(fwdPointDps, noSide.OffsetPoint);
                txAllin.Text = ((noSide.Side == 1 ? noSide.AskSpot + noSide.AskVolumeMargin / dpsAdjPctg : noSide.BidSpot + noSide.BidVolumeMargin / dpsAdjPctg) + noSide.OffsetPoint / dpsPointAdjPctg).ToString();
            }
        }

        /// <summary>
        /// note:初始化标题跟交易品种标题
        /// </summary>
        private void InitLable()
        {
            // Splits the symbol at '/', so "USD/CNY" labels the two amount rows USD and CNY. A
            // symbol without '/' throws on index 1.
            if (this.InvokeRequired)
            {
                SimpleLable RefreshAmount = new SimpleLable(InitLable);
                Invoke(RefreshAmount);
            }
            else
            {
                lbType.Text = setTitle();
                if (!string.IsNullOrEmpty(order.Symbol))
                {
                    lbPair1.Text = order.Symbol.Split('/')[0];
                    lbPair2.Text = order.Symbol.Split('/')[1];
                }
            } 
        }
        #endregion

        #region 自定义

        /// <summary>
        /// Builds the banner from the symbol, the side text ("Buy/Sell" for side 1, "Sell/Buy"
        /// otherwise) and the near tenor. The combo handler rebuilds it after changing the tenor.
        /// </summary>
        private string setTitle()
        {
            NoSideSwap noSide = order.NoSides[0];
            return string.Format("违约:  {0}  {1}  {2}", order.Symbol, noSide.Side == 1 ? "Buy/Sell" : "Sell/Buy", noSide.NearDateTenor);

        }

        /// <summary>
        /// Raised only by changeTitle, and skipped when nothing subscribes.
        /// </summary>
        public event ChangedStrDel ChangeTitle;

        /// <summary>
        /// NearDate must hold at least eight characters in yyyyMMdd form, or Substring throws. For
        /// side 1, USD/CNY, amount 1000000 and tenor 1M the title reads "I Buy USD 1000000 vs CNY @
        /// 1M (yyyy/MM/dd)".
        /// </summary>
        private void changeTitle()
        {
            string NearDate = order.NoSides[0].NearDate.Substring(0, 4) + @"/" + order.NoSides[0].NearDate.Substring(4, 2) + @"/" + order.NoSides[0].NearDate.Substring(6, 2);
            string newTitle = string.Format("I {0} {1} {2} vs {3} @ {4} ({5})",
                order.NoSides[0].Side == 1 ? "Buy" : "Sell",
                order.Symbol.Split('/')[0],
                order.NoSides[0].NearAmount1.ToString(),
                order.Symbol.Split('/')[1],
                order.NoSides[0].NearDateTenor,
                NearDate
                );
            if (ChangeTitle != null)
            {
                ChangeTitle(newTitle);
            }
        }

        #endregion

        #region  控件事件

        /// <summary>
        /// Returns true when input is invalid, so btn1_Click proceeds only on false. The check
        /// passes if either amount box holds a non-zero value. Otherwise message "9518" is shown,
        /// and focus goes to the dealt currency's box when one is set.
        /// </summary>
        public bool ValidateValues(bool flag)
        {

            bool isError = false;
            if (ValidateAmount(inputAmount1) || ValidateAmount(inputAmount2))
            {
            }
            else
            {
                MsgBox.InfoMsgBox(this, "9518");
                if (dealtCcy != 0)
                {
                    if (dealtCcy == 1)
                    {
                        inputAmount1.Focus();
                    }
                    else if (dealtCcy == 2)
                    {
                        inputAmount2.Focus();
                    }
                }
                isError = true;
            }
            return isError;
        }

        /// <summary>
        /// Empty text and zero both count as invalid. Any other text is parsed from EditValue.
        /// </summary>
        private bool ValidateAmount(Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputBox)
        {
            if (!string.IsNullOrEmpty(inputBox.Text))
                return !(decimal.Zero.Equals(decimal.Parse(inputBox.EditValue.ToString())));
            return false;
        }

        /// <summary>
        /// Skipped while isInputDate is set. Picking a tenor copies its value date into InputDate
        /// and stores the tenor and the slash-free date on the leg's near fields before the banner
        /// is rebuilt. A tenor missing from ValueDateDic throws KeyNotFoundException.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isInputDate)
            {
                isSelected = true;
                string curPeriod = cobBoxType.Text.Trim();
                InputDate.EditValue = ValueDateDic[curPeriod];
                order.NoSides[0].NearDateTenor = curPeriod;
                order.NoSides[0].NearDate = ValueDateDic[curPeriod].Replace(@"/", "");
                lbType.Text = setTitle();//获取更新后的交易品种                   
                RefreshPrice();//刷新价格
                isSelected = false;
            }
        }

        private void InputDate_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Marshals to the control's thread, then passes the remaining first- and second-currency
        /// amounts to the summary panel.
        /// </summary>
        private void setDealDel(decimal str1, decimal str2)
        {
            if (this.InvokeRequired)
            {
                Simplestr setdeal = new Simplestr(setDealDel);
                Invoke(setdeal, str1, str2);
            }
            else
            {
                if (summaryUI != null)
                {
                    summaryUI.SetDeal(str1, str2);
                }
            }
        }
        /// <summary>
        /// Pl = amount1 × (OffsetPx − lastAllIn). For example, 1,000,000 × (6.5100 − 6.5200) =
        /// −10,000, so inputBox1 shows "10,000.00" and Pl stores −10000. A positive result shows
        /// "0" while Pl keeps the positive value. With an empty first amount or a null OffsetPx,
        /// nothing changes.
        /// </summary>
        private void setPL()
        {
            if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && (order.NoSides[0].Side == 2)) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && (order.NoSides[0].Side == 1)))
            {
                inputBox1.Text = "0";
                order.NoSides[0].Pl = 0;
            }
            else
            {
                if (order.NoSides[0].OffsetPx != null && !string.IsNullOrEmpty(inputAmount1.Text))
                {
                    decimal a = decimal.Parse(inputAmount1.EditValue.ToString()) * (order.NoSides[0].OffsetPx.Value - lastAllIn);
                    inputBox1.Text = a < 0 ? Math.Abs(a).ToString("N2") : "0";
                    order.NoSides[0].Pl = a;
                }

            }

        }


        /// <summary>
        /// Only redisplays the stored Pl and requires it to hold a value; cal sets it to 0 before
        /// any quote is fetched.
        /// </summary>
        private void setPL1()
        {
            inputBox1.Text = order.NoSides[0].Pl.Value < 0 ? Math.Abs(order.NoSides[0].Pl.Value).ToString("N2") : "0";
        }

        /// <summary>
        /// Typing in the first box makes currency 1 the dealt currency. With a missing price the
        /// second box is forced to "0"; otherwise it becomes amount1 × order.Price / Quotation. On
        /// both paths, the remainder sent to the summary uses the original lastAllIn, not the
        /// current price.
        /// </summary>
        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {         
            if (!isEditAmount)
            {
                NoSideSwap noSide = order.NoSides[0];
                dxErrorProvider1.ClearErrors();
                if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && (noSide.Side == 2)) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && (noSide.Side == 1)))
                {
                    isEditAmount = true;
                    noSide.DealCCY = "1";
                    dealtCcy = 1;
                    inputAmount2.Text = "0";
                    ChangeBackColor();
                    decimal a = 0;
                    decimal b = 0;
                    if (!string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        // Example: lastRemain1 1,000,000, typed 400,000, lastAllIn 6.52 and
                        // Quotation 1 give a = 600,000 and b = 3,912,000. Typing 1,200,000 gives a
                        // = −200,000, and with a positive lastAllIn both boxes get an error.
                        a = lastRemain1 - decimal.Parse(inputAmount1.EditValue.ToString());
                        b = a * lastAllIn / Quotation;
                        setDealDel(a, b);
                        setPL();
                    }
                    else
                    {
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    // btn1_Click checks dxErrorProvider1.HasErrors, so errors set here stop it
                    // before any submission.
                    if (a < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount1, "超过最大购买量");
                    }
                    if (b < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                    }
                    isEditAmount = false;
                }
                else
                {
                    isEditAmount = true;
                    noSide.DealCCY = "1";
                    dealtCcy = 1;
                    ChangeBackColor();
                    if (!string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        if (!string.IsNullOrEmpty(order.Price))
                        {
                            decimal ss = decimal.Parse(order.Price);
                            // Example: 1,000,000 at price 6.5175 with Quotation 1 puts 6,517,500
                            // into the second box, written as unformatted decimal text.
                            inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * ss / Quotation).ToString();
                            setPL();
                        }
                        else
                        {
                            inputAmount2.Text = "0";
                        }
                        decimal a = 0;
                        decimal b = 0;
                        if (!string.IsNullOrEmpty(inputAmount1.Text))
                        {
                            a = lastRemain1 - decimal.Parse(inputAmount1.EditValue.ToString());
                            b = a * lastAllIn / Quotation;
                            setDealDel(a, b);
                        }
                        else
                        {
                            setDealDel(lastRemain1, lastRemain2);
                        }
                        if (a < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount1, "超过最大购买量");
                        }
                        if (b < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                        }
                    }
                    else
                    {
                        // Clearing the first box clears the second; the summary is left unchanged
                        // on this path.
                        inputAmount2.Text = "";
                    }
                    isEditAmount = false;
                }
            }
        }

        /// <summary>
        /// Mirrors the first-box handler with currency 2 as the dealt currency. The first amount
        /// becomes amount2 / order.Price × Quotation, while the remainder converts back with a = b
        /// / lastAllIn, without Quotation. When lastAllIn is 0, no remainder is computed, and a and
        /// b stay 0.
        /// </summary>
        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            if (!isEditAmount)
            {
                NoSideSwap noSide = order.NoSides[0];
                dxErrorProvider1.ClearErrors();
                if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && (noSide.Side == 2)) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && (noSide.Side == 1)))
                {
                    isEditAmount = true;
                    noSide.DealCCY = "2";
                    dealtCcy = 2;
                    inputAmount1.Text = "0";
                    ChangeBackColor();
                    decimal a = 0;
                    decimal b = 0;
                    if (!string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        if (lastAllIn != 0)
                        {
                            // Example: lastRemain2 6,520,000, typed 3,260,000 and lastAllIn 6.52
                            // give b = 3,260,000 and a = 500,000.
                            b = lastRemain2 - decimal.Parse(inputAmount2.EditValue.ToString());
                            a = b / lastAllIn;
                            setDealDel(a, b);
                            setPL();
                        }
                    }
                    else
                    {
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    if (a < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount1, "超过最大购买量！");
                    }
                    if (b < 0)
                    {
                        dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                    }
                    isEditAmount = false;
                }
                else
                {
                    isEditAmount = true;
                    noSide.DealCCY = "2";
                    dealtCcy = 2;
                    ChangeBackColor();
                    if (!string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        if (!string.IsNullOrEmpty(order.Price))
                        {
                            decimal ss = decimal.Parse(order.Price);
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / ss * Quotation).ToString();
                            setPL();
                        }
                        else
                        {
                            inputAmount1.Text = "0";
                        }
                        decimal a = 0;
                        decimal b = 0;
                        // Tests the first box, which the lines above have just filled.
                        if (!string.IsNullOrEmpty(inputAmount1.Text))
                        {
                            if (lastAllIn != 0)
                            {
                                b = lastRemain2 - decimal.Parse(inputAmount2.EditValue.ToString());
                                a = b / lastAllIn;
                                setDealDel(a, b);
                            }
                        }
                        else
                        {
                            setDealDel(lastRemain1, lastRemain2);
                        }
                        if (a < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount1, "超过最大购买量！");
                        }
                        if (b < 0)
                        {
                            dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                        }
                    }
                    else
                    {
                        // Clearing the second box clears the first and restores the full remaining
                        // amounts in the summary.
                        inputAmount1.Text = "";
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    isEditAmount = false;
                }
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
        }

        //点击close按钮的时候进行事件处理

        private void btn2_Click(object sender, EventArgs e)
        {
            // The action depends on the current mode. Close raises Close and, on "0000", resets
            // the panel through initBtn. Reject raises Reject and, on "0000", switches to Withdraw
            // and Close. Other actions do nothing.
            CheckResult result = null;
            switch (btn2.InquiryOrderAction)
            {
                case InquiryOrderAction.Close:

                    if (Close != null)
                    {
                        result = Close(order);
                        if (result.Code == "0000")
                        {
                            initBtn();
                        }
                    }
                    break;
                case InquiryOrderAction.Reject:
                    if (Reject != null)
                    {
                        result = Reject(order);
                        if (result.Code == "0000")
                        {
                            setbtn1Enable(true);
                            setbtn2Enable(true);
                            btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            btn2.InquiryOrderAction = InquiryOrderAction.Close;
                        }
                    }
                    break;

            }


        }

        /// <summary>
        /// Validation runs first for every action. Print opens the SwapCM dialog for the current
        /// order. Any other action stops while the error provider holds errors; otherwise the typed
        /// amounts become the far and remaining quantities and the rates are snapshotted before the
        /// action is dispatched.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            CheckResult result = null;
            //按下submit按钮的时候实现的功能 调用相应的方法
            if (!ValidateValues(false))
            {
                if (InquiryOrderAction.Print == btn1.InquiryOrderAction)
                {
                    SwapCM cm = new SwapCM();
                    cm.InquiryOrder = InquiryOrder;
                    cm.ShowDialog();
                }
                else
                {
                    if (dxErrorProvider1.HasErrors)
                    {
                        return;
                    }
                    NoSideSwap noSide = order.NoSides[0];
                    noSide.FarAmount1 = decimal.Parse(inputAmount1.EditValue.ToString());
                    noSide.FarAmount2 = decimal.Parse(inputAmount2.EditValue.ToString());
                    // Remaining quantities are set equal to the amounts just typed.
                    noSide.RemainLastQty = noSide.FarAmount1;
                    noSide.RemainCalLastQty = noSide.FarAmount2;
                    decimal dpsPointAdjPctg = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());//除数
                    // Snapshot rules: side 1 takes the ask spot plus margin, the ask near points
                    // plus spread and the bid far points plus spread; any other side takes the
                    // opposite quotes. A null base quote yields null rather than a partial sum.
                    noSide.spotRate = noSide.Side == 1 ? (noSide.AskSpot == null ? null : (noSide.AskSpot + noSide.AskVolumeMargin / dpsPointAdjPctg)) : (noSide.BidSpot == null ? null : (noSide.BidSpot + noSide.BidVolumeMargin / dpsPointAdjPctg));
                    noSide.fwdPoint = noSide.Side == 1 ? (noSide.AskForwardPoint == null ? null : (noSide.AskForwardPoint + noSide.AskFwdSpread)) : (noSide.BidForwardPoint == null ? null : (noSide.BidForwardPoint + noSide.BidFwdSpread));
                    noSide.fwdPoint2 = noSide.Side == 1 ? (noSide.BidForwardPoint2 == null ? null : (noSide.BidForwardPoint2 + noSide.BidFwdSpread2)) : (noSide.AskForwardPoint2 == null ? null : (noSide.AskForwardPoint2 + noSide.AskFwdSpread2));
                    switch (btn1.InquiryOrderAction)
                    {
                        case InquiryOrderAction.Submit:
                            if (Submit != null)
                            {
                                // setOrder must run before Submit is raised, so the host receives
                                // the tenors, dates and amounts from the form.
                                setOrder();
                                result = Submit(order);
                                if (result.Code == "0000")
                                {
                                    // A successful submit locks the inputs and turns btn1 into
                                    // Withdraw; a successful Withdraw reverses both.
                                    SetEnable(false);
                                    btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                                }
                            }
                            break;
                        case InquiryOrderAction.Withdraw:
                            if (Withdraw != null)
                            {
                                result = Withdraw(order);
                                if (result.Code == "0000")
                                {
                                    SetEnable(true);
                                    btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                                }
                            }

                            break;
                        case InquiryOrderAction.Accept:
                            if (Accept != null)
                            {
                                result = Accept(order);
                                if (result.Code == "0000")
                                {

                                    // A successful Accept disables both buttons; later callbacks
                                    // such as OnComplete enable them again.
                                    setbtn1Enable(false);
                                    setbtn2Enable(false);
                                }
                            }
                            break;
                        case InquiryOrderAction.Print:
                            SwapCM cm = new SwapCM();
                            cm.InquiryOrder = InquiryOrder;
                            cm.ShowDialog();
                            break;

                    }
                }
            }

        }
        /// <summary>
        /// Copies the whole remaining first-currency quantity into the first box.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            inputAmount1.Text = lastRemain1.ToString();
        }

        /// <summary>
        /// Copies the whole remaining second-currency quantity into the second box.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            inputAmount2.Text = lastRemain2.ToString();
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Deal-log orders are skipped. Otherwise the original deal is captured into the last*
        /// fields and shown in the summary, with the side inverted and zero consumed amounts. Then
        /// Gid moves into FatherExecId and is cleared, so a second call would record a null deal
        /// id; it must run once per order.
        /// </summary>
        private void LoadData()
        {
            if (order != null)
            {
                if (order.IsFromDealLog == "Y")
                {

                }
                else
                {
                    NoSideSwap noSide = order.NoSides[0];
                    dealID = order.Gid;
                    tradeDate = order.TradeDate;
                    lastDate = noSide.FarDate;
                    lastTenor = noSide.FarDateTenor;
                    amount1 = noSide.FarAmount1;
                    amount2 = noSide.FarAmount2;
                    // order.Price must hold parseable decimal text at this point.
                    lastAllIn = decimal.Parse(order.Price);
                    lastRemain1 = noSide.RemainLastQty;
                    lastRemain2 = noSide.RemainCalLastQty;
                    // Chooses the symbol half named by DealCCY: "1" takes the part before '/', any
                    // other value the part after it.
                    dealCCY = noSide.DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1];
                    dealtCcy = noSide.DealCCY == "1" ? 1 : 2;
                    summaryUI.SetDeal(dealID, tradeDate, lastDate, amount1, amount2, lastAllIn, order.Symbol, order.NoSides[0].Side == 1 ? "2" : "1", dealCCY);
                    summaryUI.SetDeal(0, 0);
                    order.FatherExecId = order.Gid;
                    order.Gid = null;
                }
            }
        }
        /// <summary>
        /// Places summaryUI into tableLayoutPanel2 when the control loads; on the non-log path,
        /// loadData adds it there as well.
        /// </summary>
        private void TCSwapHedgeUI_Load(object sender, EventArgs e)
        {
            tableLayoutPanel2.Controls.Add(summaryUI);
        }

        /// <summary>
        /// A skin whose name ends in "Dark" gets white label and group captions; any other skin
        /// gets black labels and blue group captions. The amount text colour and the banner colour
        /// are the same in both branches.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                lbType.Appearance.BackColor = Color.FromArgb(69, 189, 108);
                labelControl1.Appearance.ForeColor = Color.White;
                labelControl2.Appearance.ForeColor = Color.White;
                labelControl3.Appearance.ForeColor = Color.White;
                lbPair1.Appearance.ForeColor = Color.White;
                lbPair2.Appearance.ForeColor = Color.White;
                groupBox1.ForeColor = Color.White;
                groupBox2.ForeColor = Color.White;
            }
            else
            {
                inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                lbType.Appearance.BackColor = Color.FromArgb(69, 189, 108);
                labelControl1.Appearance.ForeColor = Color.Black;
                labelControl2.Appearance.ForeColor = Color.Black;
                labelControl3.Appearance.ForeColor = Color.Black;
                lbPair1.Appearance.ForeColor = Color.Black;
                lbPair2.Appearance.ForeColor = Color.Black;
                groupBox1.ForeColor = Color.Blue;
                groupBox2.ForeColor = Color.Blue;
            }

        }

        /// <summary>
        /// Full reset to the editable state: inputs and both buttons enabled, btn1 set to Submit
        /// and btn2 to Close.
        /// </summary>
        private void initBtn()
        {
            SetEnable(true);
            setbtn1Enable(true);
            setbtn2Enable(true);
            btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }

        /// <summary>
        /// notet:设置控件是否有效
        /// </summary>
        /// <param name="flag"></param>
        public void SetEnable(bool flag)
        {
            // cobBoxType and InputDate stay disabled whatever the flag, so this method never makes
            // the tenor or the date editable.
            if (this.InvokeRequired)
            {
                SimpleBool RefreshAmount = new SimpleBool(SetEnable);
                Invoke(RefreshAmount, flag);
            }
            else
            {
                txspotRate.Enabled = flag;
                txFwds.Enabled = flag;
                txAllin.Enabled = flag;
                btnRefresh.Enabled = flag;
                cobBoxType.Enabled = false;
                InputDate.Enabled = false;
                inputAmount1.Enabled = flag;
                inputAmount2.Enabled = flag;
                simpleButton1.Enabled = flag;
                simpleButton2.Enabled = flag;

            }
        }

        /// <summary>
        /// Marshals through Invoke when called off the control's thread, then sets btn1.Enabled;
        /// setbtn2Enable does the same for btn2.
        /// </summary>
        private void setbtn1Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool setbtn = new SimpleBool(setbtn1Enable);
                Invoke(setbtn, flag);
            }
            else
            {
                btn1.Enabled = flag;
            }
        }

        private void setbtn2Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool setbtn = new SimpleBool(setbtn2Enable);
                Invoke(setbtn, flag);
            }
            else
            {
                btn2.Enabled = flag;
            }

        }

        /// <summary>
        /// note:按交易币种设置金额框和币种标签的背景色
        /// </summary>
        private void ChangeBackColor()
        {
            // With dealtCcy 0 nothing changes. The dealt currency's label and box turn pale yellow
            // (255, 255, 153) only while that box has text. The other box turns dark grey with
            // white text in a skin ending in "Dark", and white with black text otherwise.
            if (dealtCcy != 0)
            {
                if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                {
                    lbPair1.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                    inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                    inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                    lbPair2.Appearance.BackColor = Color.FromName("#333333");
                    if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                    {
                        lbPair1.ForeColor = Color.Black;
                        inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        inputAmount2.Properties.Appearance.ForeColor = Color.White;
                    }
                    else
                    {
                        inputAmount2.Properties.Appearance.BackColor = Color.White;
                        inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                    }
                }
                else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                {
                    lbPair2.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                    inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                    inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                    lbPair1.Appearance.BackColor = Color.FromName("#333333");
                    if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                    {
                        lbPair2.ForeColor = Color.Black;
                        inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        inputAmount1.Properties.Appearance.ForeColor = Color.White;
                    }
                    else
                    {
                        inputAmount1.Properties.Appearance.BackColor = Color.White;
                        inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                    }
                }
            }
        }

        public void RefreshPrice()
        {
        }


        /// <summary>
        /// With missing prices, OffsetPx becomes 0 and OffsetPoint null. Otherwise OffsetPx = spot
        /// + offset points / 10^FwdToAllinDps, taking the ask spot with offset bid points for side
        /// 1, and the bid spot with offset ask points otherwise. OffsetPoint is then shifted by the
        /// gap between lastAllIn and OffsetPx when that gap has the sign tested below.
        /// </summary>
        private void setOffsetPoint()
        {
            NoSideSwap noSide = order.NoSides[0];
            decimal dpsAdjPctg = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && (noSide.Side == 2)) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && (noSide.Side == 1)))
            {
                order.NoSides[0].OffsetPx = 0;
                order.NoSides[0].OffsetPoint = null;
            }
            else
            {
                decimal four = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                order.NoSides[0].OffsetPx = noSide.Side != 1 ? noSide.BidSpot.Value + noSide.offsetAskFwdPoint.Value / four : noSide.AskSpot.Value + noSide.offsetBidFwdPoint.Value / four;
                // Branches on order.Side, not on the leg's Side. Example for side 2 with
                // FwdToAllinDps 4: lastAllIn 6.5200 and OffsetPx 6.5150 give alpha 0.0050 > 0, so
                // OffsetPoint = BidForwardPoint − 50, rounded to FwdPointDps places with midpoints
                // away from zero. When alpha ≤ 0, BidForwardPoint is kept.
                if (order.Side == 2)
                {
                    decimal alpha = lastAllIn - order.NoSides[0].OffsetPx.Value;
                    if (alpha > 0)
                    {
                        order.NoSides[0].OffsetPoint = Decimal.Round(order.NoSides[0].BidForwardPoint.Value - alpha * dpsAdjPctg, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        order.NoSides[0].OffsetPoint = order.NoSides[0].BidForwardPoint;
                    }
                }
                else
                {
                    // On this branch only a negative alpha adjusts, and subtracting it raises the
                    // point: alpha −0.0030 gives AskForwardPoint + 30.
                    decimal alpha = lastAllIn - order.NoSides[0].OffsetPx.Value;
                    if (alpha < 0)
                    {
                        order.NoSides[0].OffsetPoint = Decimal.Round(order.NoSides[0].AskForwardPoint.Value - alpha * dpsAdjPctg, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        order.NoSides[0].OffsetPoint = order.NoSides[0].AskForwardPoint;
                    }
                }
            }
        }

        /// <summary>
        /// Requests a forward quote ("02") for the original deal's far tenor. A named tenor uses
        /// its value date from ValueDateDic. "Broken" keeps the original span and sends no tenor
        /// code: a far date 30 days after the trade date becomes today plus 30 days.
        /// </summary>
        private void getOffsetPrice()
        {
            string date1;
            if (lastTenor != "Broken")
            {
                date1 = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            {
                int dayCount = (DateTime.ParseExact(lastDate, "yyyyMMdd", null) - DateTime.ParseExact(tradeDate, "yyyyMMdd", null)).Days;
                date1 = DateTime.Now.AddDays(dayCount).ToString("yyyyMMdd");
            }
            PriceParas paraInfo = new PriceParas();
            paraInfo.Date = date1;
            paraInfo.Tenor = lastTenor == "Broken" ? null : yt.Single(obj => lastTenor.Equals(obj.Shortname)).TrmCd;
            // Single throws unless exactly one symbolList entry matches the symbol.
            decimal Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId;
            paraInfo.Instrument = Instrument.ToString();
            paraInfo.Symbol = order.Symbol;
            paraInfo.Type = "02";////01代表的是即期的价格，02代表的是远期的价格
            paraInfo.IsCache = true;
            ExtOfrPrice ofr = IExtPrice.GetNewPrice(paraInfo);




            NoSideSwap noSide = order.NoSides[0];
            // Flags are reset before each evaluation, so a stale NaN does not outlive a good
            // quote.
            isOffsetAskFwdNAN = false;
            isOffsetBidFwdNAN = false;
            if (ofr != null)
            {
                if (ofr.IsValid)
                {
                    noSide.offsetMKBidFwdPoint = ofr.Buy_Swppt_Num;
                    noSide.offsetMKAskFwdPoint = ofr.Sell_Swppt_Num;
                    // Missing spreads count as 0, and each offset point is the raw point plus its
                    // spread, for example 150 + 5 = 155. A missing raw point leaves the offset
                    // null and sets its NaN flag.
                    noSide.offsetBidFwdSpread = noSide.offsetMKBidFwdSpread = ofr.Buy_Spreed == null ? 0 : (decimal)ofr.Buy_Spreed;
                    noSide.offsetAskFwdSpread = noSide.offsetMKAskFwdSpread = ofr.Sell_Spreed == null ? 0 : (decimal)ofr.Sell_Spreed;
                    if (noSide.offsetMKBidFwdPoint != null)
                    {
                        noSide.offsetBidFwdPoint = noSide.offsetMKBidFwdPoint + noSide.offsetMKBidFwdSpread;
                    }
                    else
                    {
                        noSide.offsetBidFwdPoint = null;
                    }
                    if (noSide.offsetMKAskFwdPoint != null)
                    {
                        noSide.offsetAskFwdPoint = noSide.offsetMKAskFwdPoint + noSide.offsetMKAskFwdSpread;
                    }
                    else
                    {
                        noSide.offsetAskFwdPoint = null;
                    }
                    if (noSide.offsetBidFwdPoint == null)
                        isOffsetBidFwdNAN = true;
                    if (noSide.offsetAskFwdPoint == null)
                        isOffsetAskFwdNAN = true;
                }
                else
                {
                    // An invalid quote and a missing quote are handled alike: both flags set,
                    // points null, spreads 0.
                    isOffsetAskFwdNAN = true;
                    isOffsetBidFwdNAN = true;
                    noSide.offsetBidFwdPoint = null;
                    noSide.offsetAskFwdPoint = null;
                    noSide.offsetBidFwdSpread = noSide.offsetMKBidFwdSpread = 0;
                    noSide.offsetAskFwdSpread = noSide.offsetMKAskFwdSpread = 0;
                    noSide.offsetMKBidFwdPoint = null;
                    noSide.offsetMKAskFwdPoint = null;
                }
            }
            else
            {
                isOffsetAskFwdNAN = true;
                isOffsetBidFwdNAN = true;
                noSide.offsetBidFwdPoint = null;
                noSide.offsetAskFwdPoint = null;
                noSide.offsetBidFwdSpread = noSide.offsetMKBidFwdSpread = 0;
                noSide.offsetAskFwdSpread = noSide.offsetMKAskFwdSpread = 0;
                noSide.offsetMKBidFwdPoint = null;
                noSide.offsetMKAskFwdPoint = null;
            }
        }

        /// <summary>
        /// Requests a spot quote ("01") on the SPOT value date, so setValueDateDic must have run
        /// first. BidSpot and AskSpot become the raw price plus margin / 10^PointToSpotDps, for
        /// example 6.5000 + 20/10000 = 6.5020, while the MK fields keep the raw 6.5000.
        /// </summary>
        private void getNewSpot()
        {
            NoSideSwap noSide = order.NoSides[0];
            decimal dpsPointAdjPctg = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());//除数
            PriceParas paraInfo = new PriceParas();
            paraInfo.Date = ValueDateDic["SPOT"].Replace("/", "");
            decimal Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId;
            paraInfo.Instrument = Instrument.ToString();
            // InquiryOrder here returns the same object as order.
            paraInfo.Symbol = InquiryOrder.Symbol;
            paraInfo.Type = "01";
            paraInfo.IsCache = true;
            ExtOfrPrice ofr = IExtPrice.GetNewPrice(paraInfo);
            // Reset before evaluating the quote; setOffsetPoint, setPL and the amount handlers
            // read these flags afterwards.
            isBidNAN = false;
            isAskNAN = false;
            if (ofr != null)
            {
                if (ofr.IsValid)
                {
                    noSide.MKBidSpot = ofr.Spot_Buy_Prc;
                    noSide.MKAskSpot = ofr.Spot_Sell_Prc;
                    noSide.BidVolumeMargin = noSide.MKBidVolumeMargin = ofr.Buy_Spreed == null ? 0 : (decimal)ofr.Buy_Spreed;
                    noSide.AskVolumeMargin = noSide.MKAskVolumeMargin = ofr.Sell_Spreed == null ? 0 : (decimal)ofr.Sell_Spreed;
                    if (noSide.MKBidSpot != null)
                    {
                        noSide.BidSpot = noSide.MKBidSpot + noSide.MKBidVolumeMargin / dpsPointAdjPctg;
                    }
                    else
                    {
                        noSide.BidSpot = null;
                    }
                    if (noSide.MKAskSpot != null)
                    {
                        noSide.AskSpot = noSide.MKAskSpot + noSide.MKAskVolumeMargin / dpsPointAdjPctg;
                    }
                    else
                    {
                        noSide.AskSpot = null;
                    }
                    if (noSide.BidSpot == null)
                        isBidNAN = true;
                    if (noSide.AskSpot == null)
                        isAskNAN = true;
                }
                else
                {
                    isBidNAN = true;
                    isAskNAN = true;
                    noSide.BidSpot = null;
                    noSide.AskSpot = null;
                    noSide.BidVolumeMargin = noSide.MKBidVolumeMargin = 0;
                    noSide.AskVolumeMargin = noSide.MKAskVolumeMargin = 0;
                    noSide.MKBidSpot = null;
                    noSide.MKAskSpot = null;
                }
            }
            else
            {
                isBidNAN = true;
                isAskNAN = true;
                noSide.BidSpot = null;
                noSide.AskSpot = null;
                noSide.BidVolumeMargin = noSide.MKBidVolumeMargin = 0;
                noSide.AskVolumeMargin = noSide.MKAskVolumeMargin = 0;
                noSide.MKBidSpot = null;
                noSide.MKAskSpot = null;
            }
        }

        /// <summary>
        /// Fetches a forward quote for the leg's near date and tenor ("Broken" sends no tenor code)
        /// and stores raw and spread-adjusted near points. It must follow getNewSpot, because the
        /// outright prices below need its spot values and flags.
        /// </summary>
        private void getNewPoint()
        {
            PriceParas paraInfo = new PriceParas();
            paraInfo.Date = order.NoSides[0].NearDate;
            paraInfo.Tenor = order.NoSides[0].NearDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].NearDateTenor.Equals(obj.Shortname)).TrmCd;
            decimal Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId;
            paraInfo.Instrument = Instrument.ToString();
            paraInfo.Symbol = order.Symbol;
            paraInfo.Type = "02";////01代表的是即期的价格，02代表的是远期的价格
            paraInfo.IsCache = true;
            ExtOfrPrice ofr = IExtPrice.GetNewPrice(paraInfo);
            NoSideSwap noSide = order.NoSides[0];
            isAskFwdNAN = false;
            isBidFwdNAN = false;
            if (ofr != null)
            {
                if (ofr.IsValid)
                {
                    noSide.MKBidForwardPoint = ofr.Buy_Swppt_Num;
                    noSide.MKAskForwardPoint = ofr.Sell_Swppt_Num;
                    noSide.BidFwdSpread = noSide.MKBidFwdSpread = ofr.Buy_Spreed == null ? 0 : (decimal)ofr.Buy_Spreed;
                    noSide.AskFwdSpread = noSide.MKAskFwdSpread = ofr.Sell_Spreed == null ? 0 : (decimal)ofr.Sell_Spreed;
                    if (noSide.MKBidForwardPoint != null)
                    {
                        noSide.BidForwardPoint = noSide.MKBidForwardPoint + noSide.MKBidFwdSpread;
                    }
                    else
                    {
                        noSide.BidForwardPoint = null;
                    }
                    if (noSide.MKAskForwardPoint != null)
                    {
                        noSide.AskForwardPoint = noSide.MKAskForwardPoint + noSide.MKAskFwdSpread;
                    }
                    else
                    {
                        noSide.AskForwardPoint = null;
                    }
                    if (noSide.BidForwardPoint == null)
                        isBidFwdNAN = true;
                    if (noSide.AskForwardPoint == null)
                        isAskFwdNAN = true;
                    decimal dpsPointAdjPctg = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());//除数
                    // Outright = spot + points / 10^FwdToAllinDps, for example 6.5020 + 155/10000
                    // = 6.5175. The MK version uses the raw spot and raw points. A missing spot or
                    // point nulls both.
                    if (!isBidNAN && !isBidFwdNAN)
                    {
                        noSide.BidPrice = noSide.BidSpot + noSide.BidForwardPoint / dpsPointAdjPctg;
                        noSide.MKBidPrice = noSide.MKBidSpot + noSide.MKBidForwardPoint / dpsPointAdjPctg;
                    }
                    else
                    {
                        noSide.BidPrice = null;
                        noSide.MKBidPrice = null;
                    }
                    if (!isAskNAN && !isAskFwdNAN)
                    {
                        noSide.AskPrice = noSide.AskSpot + noSide.AskForwardPoint / dpsPointAdjPctg;
                        noSide.MKAskPrice = noSide.MKAskSpot + noSide.MKAskForwardPoint / dpsPointAdjPctg;
                    }
                    else
                    {
                        noSide.AskPrice = null;
                        noSide.MKAskPrice = null;
                    }
                }
                else
                {
                    isBidFwdNAN = true;
                    isAskFwdNAN = true;
                    noSide.BidForwardPoint = null;
                    noSide.AskForwardPoint = null;
                    noSide.BidFwdSpread = noSide.MKBidFwdSpread = 0;
                    noSide.AskFwdSpread = noSide.MKAskFwdSpread = 0;
                    noSide.MKBidForwardPoint = null;
                    noSide.MKAskForwardPoint = null;
                    noSide.BidPrice = null;
                    noSide.AskPrice = null;
                    noSide.MKBidPrice = null;
                    noSide.MKAskPrice = null;
                }
            }
            else
            {
                isBidFwdNAN = true;
                isAskFwdNAN = true;
                noSide.BidForwardPoint = null;
                noSide.AskForwardPoint = null;
                noSide.BidFwdSpread = noSide.MKBidFwdSpread = 0;
                noSide.AskFwdSpread = noSide.MKAskFwdSpread = 0;
                noSide.MKBidForwardPoint = null;
                noSide.MKAskForwardPoint = null;
                noSide.BidPrice = null;
                noSide.AskPrice = null;
                noSide.MKBidPrice = null;
                noSide.MKAskPrice = null;
            }
        }

        /// <summary>
        /// 获取即期总价
        /// </summary>
        private void setPrice()
        {
            // With missing prices, all three boxes show "NA" and order.Price becomes an empty
            // string. Otherwise the boxes show four-decimal text, and order.Price takes the all-in
            // text.
            if (this.InvokeRequired)
            {
                Simple RefreshAmount = new Simple(setPrice);
                Invoke(RefreshAmount);
            }
            else
            {
                #region note:计算用的
                NoSideSwap noSide = order.NoSides[0];
                if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && (noSide.Side == 2)) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && (noSide.Side == 1)))
                {
                    txspotRate.Text = "NA";
                    txFwds.Text = "NA";
                    txAllin.Text = "NA";
                    order.Price = "";//NA
                }
                else
                {
                    txspotRate.Text = change4(noSide.Side == 1 ? noSide.AskSpot : noSide.BidSpot);
                    txFwds.Text = change4(noSide.OffsetPoint);
                    decimal dpsAdjPctg = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());//除数
                    // The all-in is computed from the already rounded display text, so spot and
                    // points enter at four decimals. decimal.Parse accepts the group separators
                    // that change4 writes.
                    txAllin.Text = change4(decimal.Parse(txspotRate.Text) + decimal.Parse(txFwds.Text) / dpsAdjPctg) ?? "";
                    order.Price = txAllin.Text;
                    // The all-in built from the leg's unrounded values is stored separately:
                    // AskAllIn for side 1, BidAllIn otherwise.
                    if (noSide.Side == 1)
                    {
                        noSide.AskAllIn = noSide.AskSpot.Value + noSide.OffsetPoint.Value / dpsAdjPctg;
                    }
                    else
                    {
                        noSide.BidAllIn = noSide.BidSpot.Value + noSide.OffsetPoint.Value / dpsAdjPctg;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 刷新 即期价格、远端价格：Spot、2W
        /// </summary>
        private void RefreshAmount()
        {
            // Recomputes the counter amount from order.Price under the isEditAmount guard. With
            // missing prices the counter box becomes "0". Otherwise dealt currency 1 gives amount1
            // × price / Quotation, and currency 2 gives amount2 / price × Quotation, or 0 when the
            // price is 0.
            if (this.InvokeRequired)
            {
                DelRefreshAmount refreshAmount = new DelRefreshAmount(RefreshAmount);
                Invoke(refreshAmount);
            }
            else
            {
                isEditAmount = true;
                if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && (order.NoSides[0].Side == 2)) || ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && (order.NoSides[0].Side == 1)))
                {
                    if (dealtCcy != 0)
                    {
                        if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                        {
                            inputAmount2.Text = "0";
                        }
                        else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                        {
                            inputAmount1.Text = "0";

                        }
                    }
                    setPL();
                    isEditAmount = false;
                }
                else
                {
                    if (dealtCcy != 0)
                    {
                        // order.Price must be parseable here; the NA path, handled by the branch
                        // above, is where setPrice leaves it empty.
                        decimal dc = decimal.Parse(order.Price);
                        if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                        {
                            inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * dc / Quotation).ToString();
                        }
                        else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                        {
                            if (dc != 0)
                            {
                                inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / dc * Quotation).ToString();
                            }
                            else
                            {
                                inputAmount1.Text = "0";
                            }
                        }
                    }
                    setPL();
                    isEditAmount = false;
                }

            }
        }

        /// <summary>
        /// note:刷新交易量(买入量、卖入量)
        /// </summary>
        private void RefreshAmount1()
        {
            // Same conversion as RefreshAmount, but the price is rebuilt from the leg as spot +
            // margin / 10^PointToSpotDps + OffsetPoint / 10^FwdToAllinDps, for example 6.5000 +
            // 20/10000 + 155/10000 = 6.5175. The stored Pl is then redisplayed through setPL1, not
            // recomputed.
            if (this.InvokeRequired)
            {
                DelRefreshAmount RefreshAmount = new DelRefreshAmount(RefreshAmount1);
                Invoke(RefreshAmount);
            }
            else
            {
                NoSideSwap noSide = order.NoSides[0];
                decimal dpsPointAdjPctg = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());//除数
                decimal dpsAdjPctg = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());//除数
                isEditAmount = true;
                if (dealtCcy != 0)
                {
                    decimal dc = decimal.Parse(noSide.Side == 1 ?
                        (noSide.AskSpot + noSide.AskVolumeMargin / dpsPointAdjPctg + noSide.OffsetPoint / dpsAdjPctg).ToString()
                        :
                        (noSide.BidSpot + noSide.BidVolumeMargin / dpsPointAdjPctg + noSide.OffsetPoint / dpsAdjPctg).ToString());//总价
                    if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        inputAmount2.Text = (decimal.Parse(inputAmount1.EditValue.ToString()) * dc / Quotation).ToString();
                    }
                    else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        if (dc != 0)
                        {
                            inputAmount1.Text = (decimal.Parse(inputAmount2.EditValue.ToString()) / dc * Quotation).ToString();
                        }
                        else
                        {
                            inputAmount1.Text = "0";
                        }
                    }
                }
                setPL1();
                isEditAmount = false;
            }
        }

        /// <summary>
        /// note:给order对象赋值
        /// </summary>
        private void setOrder()
        {
            // Copies form values into the leg before Submit. The original far date and tenor
            // become the new near leg, and the combo tenor and InputDate become the far leg. Near,
            // far and remaining amounts are all set from the two boxes, and InputDate's yyyy/MM/dd
            // text is parsed with the current culture and written as yyyyMMdd.
            NoSideSwap noSide = order.NoSides[0];
            // Both lookups require exactly one matching symbolList entry.
            noSide.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            order.MDGroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();
            noSide.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
            noSide.NearDate = lastDate.Replace("/", "");
            noSide.NearDateTenor = lastTenor;
            noSide.FarDateTenor = cobBoxType.Text;
            noSide.FarDate = DateTime.Parse(InputDate.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
            noSide.FarAmount1 = decimal.Parse(inputAmount1.EditValue.ToString());
            noSide.FarAmount2 = decimal.Parse(inputAmount2.EditValue.ToString());
            noSide.NearAmount1 = noSide.FarAmount1;
            noSide.NearAmount2 = noSide.FarAmount2;
            noSide.RemainLastQty = noSide.FarAmount1;
            noSide.RemainCalLastQty = noSide.FarAmount2;
        }
        #endregion

        #region 委托
        /// <summary>
        /// Delegate types for Invoke; each matches the signature of a method that re-invokes itself
        /// on the control's thread.
        /// </summary>
        private delegate void Simple();
        private delegate void SimpleBool(bool flag);
        private delegate void DelRefreshAmount();
        private delegate void SimpleLable();
        private delegate void SimplePrice();
        private delegate void Simplestr(decimal str1, decimal str2);
        #endregion
    }

}
