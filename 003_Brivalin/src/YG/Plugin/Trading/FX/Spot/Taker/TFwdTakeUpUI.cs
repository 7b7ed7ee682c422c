/*
 * Lets a user take up part of an existing forward order early. Setting InquiryOrder runs cal(),
 * which loads value dates, precisions and a summary of the original deal (or only redisplays a
 * deal-log order) and fills the spot, points and all-in boxes from the first leg. The control
 * handlers keep tenor and date in step, convert an amount typed in one currency into the other,
 * and track the remaining quantities. The two buttons raise Submit, Withdraw, Accept, Reject or
 * Close according to their current InquiryOrderAction, and the OnXxx callbacks reset those
 * actions; the order's first leg is shared, mutable state throughout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using static Brivalin.Common.DateTimeEx;
using Brivalin.Common.Price;
using Brivalin.Common.YG.BaseData;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Quariro.Utils.UI.UserControls;
using Brivalin.Plugin;
using Brivalin.Plugin.Imp;
using Brivalin.YG.Plugin.Trading.FX.Confirm;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.Spot.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Ats.DAL.Interface;
using Ats.DAL.Interface.YG;
using Ats.Foundation;
using Ats.Model;
using Ats.Model.YG;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Brivalin.YG.Plugin.Trading.FX.Spot.Taker
{
   public  partial class TFwdTakeUpUI : IPluginDevImpl, ITakerPanel
    {
        private IFXCDealBLLService iFXCDealBLLService;
        /// <summary>
        /// Decimal-place settings for the order's pair, filled by getDPS. FwdToAllinDps and
        /// PointToSpotDps are used as powers of ten. With FwdToAllinDps = 4 the divisor is 10000,
        /// so 123 forward points add 0.0123 to the all-in price. PointToSpotDps scales the volume
        /// margin added to the spot rate in the same way.
        /// </summary>
        private int SpotDps;
        private int FwdPointDps;
        private int FwdToAllinDps;
        private int PointToSpotDps;
        /// <summary>
        /// Pair factor from IYGPair.GetQuotation, used in the amount conversions as amount2 =
        /// amount1 * price / Quotation. With Quotation 1 and price 6.1, 1,000 in the first currency
        /// gives 6,100 in the second; with Quotation 100 and price 80, 10,000 gives 8,000.
        /// </summary>
        private int Quotation;
        /// <summary>
        /// Composite format strings built by getDPS, for example "{0:N4}" when the matching
        /// precision is 4.
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;
        /// <summary>
        /// Which amount the user deals in: 0 while none is chosen, 1 for the first currency of the
        /// pair, 2 for the second. LoadData takes it from the leg's DealCCY, the amount handlers
        /// set it, and InitAmount resets it. ChangeBackColor and the amount refreshes do nothing
        /// while it is 0.
        /// </summary>
        private int dealtCcy;
        /// <summary>
        /// Snapshot of the original deal, taken by LoadData before the order's Gid is cleared.
        /// dealID, tradeDate and lastDate feed the summary, and lastDate also bounds the new value
        /// date.
        /// </summary>
        private string dealID;
        private string tradeDate;
        /// <summary>
        /// Starts as the leg's yyyyMMdd value date. The date checks rewrite it in place to
        /// yyyy/MM/dd; they strip slashes first, so repeated checks leave it unchanged.
        /// </summary>
        private string lastDate;
        private string dealCCY;
        private string lastTenor;
        private string pair;
       /// <summary>
       /// Services injected by the host. They have to be set before InquiryOrder is assigned,
       /// because on its normal path the setter's cal() reaches IYGSymbolRtCache, IYGTerm,
       /// ICalender and IYGPair straight away.
       /// </summary>
       public  Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }
       public  Brivalin.Common.Calender.ICalender ICalender { get; set; }
       public  Brivalin.Common.YG.BaseData.IYGTerm IYGTerm { get; set; }
       public  Brivalin.Common.YG.BaseData.IYGPair IYGPair { get; set; }
       public  Brivalin.Common.YG.BaseData.IYGSymbolRtCache IYGSymbolRtCache { get; set; }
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
        /// <summary>
        /// Maps a tenor short name to its value date in yyyy/MM/dd; setValueDateDic rebuilds it,
        /// and its keys are the tenor combo's items. cal, getNewSpot and setOrder read the "SPOT"
        /// key, so the indexer throws KeyNotFoundException if that key is absent.
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        /// <summary>
        /// Symbols from IYGSymbolRtCache. Lookups use Single on order.Symbol, which throws unless
        /// exactly one entry matches.
        /// </summary>
        List<YgSymbolRt> symbolList = new List<YgSymbolRt>();
        /// <summary>
        /// Terms from IYGTerm. getOffsetPrice and getNewPoint map a tenor short name to its TrmCd
        /// through Single.
        /// </summary>
        List<Ats.Model.YG.YgTerm> yt = new List<YgTerm>();

        /// <summary>
        /// Each flag is set when a quote leg is missing: spot (Bid/Ask), forward points
        /// (BidFwd/AskFwd) or offset forward points. The checks combine them per side. A Sell has
        /// no usable price if any of bid spot, bid forward or offset ask forward is missing; a Buy
        /// has none if any of ask spot, ask forward or offset bid forward is missing. Without a
        /// usable price the boxes show NA and the counter amount is forced to 0.
        /// </summary>
        bool isBidNAN = false;
        bool isAskNAN = false;
        bool isBidFwdNAN = false;
        bool isAskFwdNAN = false;
        bool isOffsetBidFwdNAN = false;
        bool isOffsetAskFwdNAN = false;

        /// <summary>
        /// The date and tenor handlers run RefreshPrice and the range checks only while this is
        /// false.
        /// </summary>
        bool first = false;
        /// <summary>
        /// Re-entrancy guards. isSelected is true while the tenor handler writes the date, so the
        /// date handler skips. isInputDate is true while the date handler writes the combo, so the
        /// tenor handler skips. cal sets both to apply a deal-log tenor and date without running
        /// either handler.
        /// </summary>
        bool isSelected = false;//日期选取状态
        bool isInputDate = false;
        /// <summary>
        /// True while code writes the amount boxes, so neither EditValueChanged handler recomputes
        /// from a half-updated pair. Each writer sets it back to false afterwards.
        /// </summary>
        bool isEditAmount = false;

        /// <summary>
        /// Summary of the original deal. loadData docks it into tableLayoutPanel2. The
        /// nine-argument SetDeal sets the deal details, and the two-argument SetDeal shows the
        /// quantities left after the take-up.
        /// </summary>
        Brivalin.Quariro.Utils.UI.UserControls.DealSummaryUI summaryUI = new Brivalin.Quariro.Utils.UI.UserControls.DealSummaryUI();
        /// <summary>
        /// Figures of the original deal, filled by LoadData. lastRemain1 and lastRemain2 are what
        /// can still be taken up: the ALL buttons copy them into the boxes, and the amount handlers
        /// subtract the entered amount from them. lastAllIn converts the remainder between
        /// currencies and stays 0 when the order has no price.
        /// </summary>
        decimal lastAllIn = 0;
        decimal amount1 = 0;
        decimal amount2 = 0;
        decimal lastRemain1 = 0;
        decimal lastRemain2 = 0;
        private bool canSelected = false;
        /// <summary>
        /// Current order, replaced by the InquiryOrder setter and by OnNewPrice. Almost every
        /// method reads order.NoSides[0], so the list must hold at least one leg.
        /// </summary>
        private FXCSpotOrder order = null;

        /// <summary>
        /// Runs the style handler once so the colours match the skin active at construction, not
        /// only after the first change.
        /// </summary>
        public TFwdTakeUpUI() 
        {
            this.InitializeComponent();
            this.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            LookAndFeel_StyleChanged(null, null);
            this.Load += TFwdTakeUpUI_Load;
        }
        void TFwdTakeUpUI_Load(object sender, EventArgs e)
        {
   
        }

        /// <summary>
        /// Skins whose name ends in "Dark" get white label and group-caption text; other skins get
        /// black labels and blue captions. Amount text stays black and the header stays green in
        /// both.
        /// </summary>
        void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                this.inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                this.inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                this.lbType.Appearance.BackColor = Color.FromArgb(69, 189, 108);
                this.labelControl1.Appearance.ForeColor = Color.White;
                this.labelControl2.Appearance.ForeColor = Color.White;
                this.labelControl3.Appearance.ForeColor = Color.White;
                this.lbPair1.Appearance.ForeColor = Color.White;
                this.lbPair2.Appearance.ForeColor = Color.White;
                this.groupBox1.ForeColor = Color.White;
                this.groupBox2.ForeColor = Color.White;
            }
            else
            {
                this.inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                this.inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                this.lbType.Appearance.BackColor = Color.FromArgb(69, 189, 108);
                this.labelControl1.Appearance.ForeColor = Color.Black;
                this.labelControl2.Appearance.ForeColor = Color.Black;
                this.labelControl3.Appearance.ForeColor = Color.Black;
                this.lbPair1.Appearance.ForeColor = Color.Black;
                this.lbPair2.Appearance.ForeColor = Color.Black;
                this.groupBox1.ForeColor = Color.Blue;
                this.groupBox2.ForeColor = Color.Blue;
            }
        }
        /// <summary>
        /// Fills the panel from the order. A deal-log order (IsFromDealLog "Y") only redisplays its
        /// stored spot, points, price, tenor, date and amounts. Any other order goes through
        /// loadData, LoadData and InitLable, then derives the shown prices from the leg's own
        /// quotes and stamps the event type, spot date and trade date.
        /// </summary>
        void cal()
        {
            NoSideSpot order_spot = order.NoSides[0];
            if (order.IsFromDealLog == "Y")
            {

                getDPS();
                setTitle();
                // Buy shows the ask spot and Sell the bid spot; change4 formats with four
                // decimals.
                this.txspotRate.Text = order_spot.Side == (int)OrderSide.Buy ? change4(order_spot.AskSpot) : change4(order_spot.BidSpot);
                this.txFwds.Text = change4(order_spot.OffsetPoint);
                this.txAllin.Text = change4(decimal.Parse(order.Price));
                // Both guards are raised so that setting the tenor text and the date fires neither
                // handler; isEditAmount does the same for the amounts below.
                isInputDate = true;
                isSelected = true;
                cobBoxType.Text = order_spot.ValueDateTenor;
                // ValueDate must be yyyyMMdd or ParseExact throws; the editor gets yyyy/MM/dd in
                // invariant form.
                InputDate.EditValue = DateTime.ParseExact(order_spot.ValueDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                isInputDate = false;
                isSelected = false;
                isEditAmount = true;
                this.inputAmount1.EditValue = (order_spot.Amount1).ToString();
                this.inputAmount2.EditValue = (order_spot.Amount2).ToString();
                isEditAmount = false;
            }
            else
            {
                // The order of these calls matters. loadData fills the value dates (including
                // SPOT, read at the end), the precisions behind the divisors below, and the
                // buttons. LoadData then snapshots the deal and moves Gid into FatherExecId.
                // InitLable needs order.Symbol for the header and currency labels.
                loadData();
                LoadData();
                InitLable();
                // Only the dealt currency's remainder is written, with isEditAmount false, so that
                // box's change handler fills the other box and the summary.
                if (order_spot.DealCCY == "1")
                    this.inputAmount1.Text = order_spot.RemainLastQty.ToString();
                else
                    this.inputAmount2.Text = order_spot.RemainCalLastQty.ToString();

                // Setting the date runs the date handler, which matches it to a tenor or "Broken"
                // and may set range errors; ClearErrors wipes those at load time.
                this.InputDate.EditValue = DateTime.ParseExact(order_spot.ValueDate, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                dxErrorProvider1.ClearErrors();
                ChangeBackColor();

                // The offset fields are seeded crosswise. Offset ask values come from the leg's
                // bid forward points and spread, offset bid values come from the ask side, and the
                // market (MK) copies are set equal to them.
                order_spot.offsetAskFwdPoint = order_spot.offsetMKAskFwdPoint = order_spot.BidForwardPoint;
                order_spot.offsetBidFwdPoint = order_spot.offsetMKBidFwdPoint = order_spot.AskForwardPoint;
                order_spot.offsetAskFwdSpread = order_spot.offsetMKAskFwdSpread = order_spot.BidFwdSpread;
                order_spot.offsetMKBidFwdSpread = order_spot.offsetBidFwdSpread = order_spot.AskFwdSpread;

                // The MK fields are copied from the leg's stored prices, so the boxes below show
                // the order's own quotes rather than the result of a new price request.
                order_spot.MKBidSpot = order_spot.BidSpot;
                order_spot.MKAskSpot = order_spot.AskSpot;
                order_spot.MKAskVolumeMargin = order_spot.AskVolumeMargin;
                order_spot.MKBidVolumeMargin = order_spot.BidVolumeMargin;
                order_spot.MKBidForwardPoint = order_spot.BidForwardPoint;
                order_spot.MKAskForwardPoint = order_spot.AskForwardPoint;
                order_spot.MKAskFwdSpread = order_spot.AskFwdSpread;
                order_spot.MKBidFwdSpread = order_spot.BidFwdSpread;

                // Math.Pow returns a double, so the power of ten goes through its string form into
                // a decimal: FwdToAllinDps 4 gives "10000" and then 10000m.
                decimal divFactor = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal pointToSpotDivFactor = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                if (order_spot.Side == (int)OrderSide.Buy)
                {
                    // Buy trace, with both precisions at 4: ask spot 6.1000 plus margin 5 / 10000
                    // gives 6.1005. Points 120 plus spread 3 give 123. The all-in is 6.1005 + 123
                    // / 10000 = 6.1128. The ?? only matters when change4 receives null.
                    this.txspotRate.Text = change4(order_spot.MKAskSpot.Value + order_spot.MKAskVolumeMargin / pointToSpotDivFactor)??"";
                    this.txFwds.Text = change4(order_spot.MKAskForwardPoint + order_spot.MKAskFwdSpread)??"";
                    this.txAllin.Text = change4(order_spot.MKAskSpot.Value + order_spot.MKAskVolumeMargin / pointToSpotDivFactor + (order_spot.MKAskForwardPoint + order_spot.MKAskFwdSpread) / divFactor)??"";
                    // OffsetPoint keeps the points plus spread shown in the Fwds box, which is the
                    // figure InitNewPrice and setPrice display later.
                    order_spot.OffsetPoint = order_spot.AskForwardPoint + order_spot.AskFwdSpread;
                }
                else
                {
                    // Sell builds the same three figures from the bid side.
                    this.txspotRate.Text = change4(order_spot.MKBidSpot + order_spot.MKBidVolumeMargin / pointToSpotDivFactor)??"";
                    this.txFwds.Text = change4(order_spot.MKBidForwardPoint + order_spot.MKBidFwdSpread)??"";
                    this.txAllin.Text = change4(order_spot.MKBidSpot.Value + order_spot.MKBidVolumeMargin / pointToSpotDivFactor + (order_spot.MKBidForwardPoint + order_spot.MKBidFwdSpread) / divFactor)??"";
                    order_spot.OffsetPoint = order_spot.BidForwardPoint + order_spot.BidFwdSpread;
                }
                order.TypeOfEvent = "0";
                // SpotDate comes from the SPOT entry with the slashes removed, and TradeDate from
                // the local clock as yyyyMMdd.
                order_spot.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
                order.TradeDate = System.DateTime.Now.ToString("yyyyMMdd");
            }
        }
        /// <summary>
        /// Returns null for null; otherwise returns the N4 form under the current culture, so
        /// 1234.5 becomes "1,234.5000" under en-US. setPrice parses these strings back, so both
        /// steps use the same culture.
        /// </summary>
        private string change4(decimal? dc)
        {
            if (dc != null)
                return dc.Value.ToString("N4");
            return null;
        }
        /// <summary>
        /// Snapshots the original deal and clears its identity for the take-up; deal-log orders are
        /// left untouched. dealCCY is the currency code on the dealt side of the symbol, e.g. "USD"
        /// from "USD/CNY" when DealCCY is "1". The summary is loaded with the deal details and zero
        /// remainders.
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
                    NoSideSpot ns = order.NoSides[0];
                    dealID = order.Gid;
                    tradeDate = order.TradeDate;
                    lastDate = ns.ValueDate;
                    lastTenor = ns.ValueDateTenor;

                    amount1 = ns.Amount1;
                    amount2 = ns.Amount2;

                    // lastAllIn stays 0 when the order has no price, and then the second-currency
                    // handler skips its remainder calculation.
                    if (!string.IsNullOrEmpty(order.Price))
                        lastAllIn = decimal.Parse(order.Price);
                    lastRemain1 = ns.RemainLastQty;
                    lastRemain2 = ns.RemainCalLastQty;

                    dealCCY = ns.DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1];
                    dealtCcy = ns.DealCCY == "1" ? 1 : 2;
                    summaryUI.SetDeal(dealID, tradeDate, lastDate, amount1, amount2, lastAllIn, order.Symbol, order.NoSides[0].Side.ToString(), dealCCY);
                    summaryUI.SetDeal(decimal.Zero, decimal.Zero);
                    // The original Gid is kept in FatherExecId and Gid becomes null. LoadData must
                    // therefore run once per order: a second run would copy the null Gid over
                    // FatherExecId.
                    order.FatherExecId = order.Gid;
                    order.Gid = null;

                }
            }
        }
        /// <summary>
        /// Prepares the panel for a new order on the UI thread. It docks the summary, reloads the
        /// symbol list, rebuilds the value dates, reads the precisions, and enables the controls
        /// with Submit and Close. Both branches do the same work; the first only marshals it
        /// through Invoke.
        /// </summary>
        private void loadData()
        {
            if (this.InvokeRequired)
            {
                Simple simple = () =>
                {
                    tableLayoutPanel2.Controls.Add(summaryUI);
                    summaryUI.Dock = DockStyle.Fill;
                    symbolList = IYGSymbolRtCache.selectAllSymbolOfPerssion();
                    setValueDateDic();
                    getDPS();
                    initBtn();
                };
                this.Invoke(simple);
            }
            else
            {

                tableLayoutPanel2.Controls.Add(summaryUI);
                summaryUI.Dock = DockStyle.Fill;
                symbolList = IYGSymbolRtCache.selectAllSymbolOfPerssion();
                setValueDateDic();
                getDPS();
                initBtn();
            }
        }
        /// <summary>
        /// Reads the pair's precisions and Quotation for order.Symbol. The price divisors and the
        /// Quotation-based conversions depend on these values, so it runs before any price is
        /// shown.
        /// </summary>
        void getDPS()
        {
            SpotDps = IYGPair.GetDps(order.Symbol);
            FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);

            spotDps = "{0:N" + SpotDps + "}";
            fwdPointDps = "{0:N" + FwdPointDps + "}";
            fwdToAllinDps = "{0:N" + FwdToAllinDps + "}";
            pointToSpotDps = "{0:N" + PointToSpotDps + "}";

            Quotation = IYGPair.GetQuotation(order.Symbol);
        }
        /// <summary>
        /// Rebuilds ValueDateDic and the tenor combo from IYGTerm's terms for order.Symbol. The
        /// Invoke branch and the direct branch run the same steps.
        /// </summary>
        private void setValueDateDic()
        {
            if (this.InvokeRequired) 
             {
                 Simple simple = () =>
                 {

                     this.ValueDateDic.Clear();
                     this.yt = IYGTerm.GetTerms();

                     var checkSpot = true;
                     string FatherType = "";
                     if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
                     {
                         checkSpot = false;
                     }
                     if (yt.Select(po => po.Shortname).ToArray().Contains("TOM"))
                     {
                         FatherType = "TOM";
                     }
                     else if (yt.Select(po => po.Shortname).ToArray().Contains("TOD"))
                     {
                         FatherType = "TOD";
                     }
                     else
                     {
                         if (!checkSpot)
                         {
                             var spot = ValueDate(order.Symbol, "SPOT");
                             this.ValueDateDic.Add("SPOT", spot);
                         }
                     }
                     foreach (var term in yt)
                     {

                         if (term.Shortname == "TN" || term.Shortname == "ON" || term.Shortname == "SN")
                         {
                             continue;
                         }
                         var pre = ValueDate(order.Symbol, term.Shortname);
                         this.ValueDateDic.Add(term.Shortname, pre);
                         if (term.Shortname == FatherType)
                         {
                             if (!checkSpot)
                             {
                                 var pre1 = ValueDate(order.Symbol, "SPOT");
                                 this.ValueDateDic.Add("SPOT", pre1);
                             }
                         }

                     }

                     this.cobBoxType.Properties.Items.Clear();
                     cobBoxType.Properties.Items.AddRange(ValueDateDic.Keys.ToArray());
                 };
                 this.Invoke(simple);
             }
            else
            {
             
                this.ValueDateDic.Clear();
                this.yt = IYGTerm.GetTerms();
                
                // checkSpot records whether the terms already include SPOT. When they do not, SPOT
                // is inserted right after TOM, or after TOD when there is no TOM, or first when
                // neither exists. For example, terms TOD, TOM, 1W give the keys TOD, TOM, SPOT,
                // 1W.
                var checkSpot = true;
                string FatherType="";
                if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
                {
                    checkSpot = false;
                }
                if (yt.Select(po => po.Shortname).ToArray().Contains("TOM"))
                {
                    FatherType = "TOM";
                }
                else if (yt.Select(po => po.Shortname).ToArray().Contains("TOD"))
                {
                    FatherType = "TOD";
                }
                else
                {
                    if (!checkSpot)
                    {
                        var spot = ValueDate(order.Symbol, "SPOT");
                        this.ValueDateDic.Add("SPOT", spot);
                    }
                }
                foreach (var term in yt)
                {
                    
                    // TN, ON and SN are left out of both the dictionary and the combo.
                    if (term.Shortname == "TN" || term.Shortname =="ON" || term.Shortname =="SN")
                    {
                        continue;
                    }
                    // Each date comes from ValueDate. Dictionary.Add throws ArgumentException if a
                    // short name repeats.
                    var pre = ValueDate(order.Symbol, term.Shortname);
                    this.ValueDateDic.Add(term.Shortname, pre);
                    if (term.Shortname == FatherType)
                    {
                        if (!checkSpot)
                        {
                        var pre1 = ValueDate(order.Symbol, "SPOT");
                        this.ValueDateDic.Add("SPOT", pre1);
                        }
                    }
                   
                }

                // The combo items are replaced with the keys, so the list matches the dictionary
                // that the tenor handler indexes into.
                this.cobBoxType.Properties.Items.Clear();
                cobBoxType.Properties.Items.AddRange(ValueDateDic.Keys.ToArray());
            }
        }
        /// <summary>
        /// Resets the buttons to the editable state: everything enabled, btn1 set to Submit and
        /// btn2 to Close. btn2_Click calls it again after a successful Close.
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
        /// Toggles the editable controls (price boxes, refresh, tenor, date, amounts and ALL
        /// buttons) but not btn1 or btn2, which have their own setters. Off the UI thread it calls
        /// itself again through Invoke with the same flag.
        /// </summary>
        public void SetEnable(bool flag)
        {

            if (this.InvokeRequired)
            {
                SimpleBool simpleLable;
                simpleLable = SetEnable;
                this.Invoke(simpleLable, flag);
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
                this.simpleButton1.Enabled = flag;
                this.simpleButton2.Enabled = flag;

            }
        }
        /// <summary>
        /// Uses the same marshalling pattern as SetEnable, for btn1 alone; setbtn2Enable does the
        /// same for btn2.
        /// </summary>
        private void setbtn1Enable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool simpleLable;
                simpleLable = setbtn1Enable;
                this.Invoke(simpleLable, flag);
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
                SimpleBool simpleLable;
                simpleLable = setbtn2Enable;
                this.Invoke(simpleLable, flag);
            }
            else
            {
                this.btn2.Enabled = flag;
            }
        }
        #region 实现接口


        /// <summary>
        /// Fixed type identifier that the panel reports to the host.
        /// </summary>
        public string SecurityType
        {
            get { return "FXFWDTakeUp"; }
        }

        public string Gid { get; set; }


        /// <summary>
        /// 接受
        /// </summary>
        public event InquiryTakerPannelEventHandler Accept;
        /// <summary>
        /// 拒绝
        /// </summary>
        public event InquiryTakerPannelEventHandler Reject;
        /// <summary>
        /// 提交
        /// </summary>
        public event InquiryTakerPannelEventHandler Submit;
        /// <summary>
        /// 撤回
        /// </summary>
        public event InquiryTakerPannelEventHandler Withdraw;
        /// <summary>
        /// 关闭
        /// </summary>
        public event InquiryTakerPannelEventHandler Close;
        /// <summary>
        /// 行权
        /// </summary>
        public event InquiryTakerPannelEventHandler Exercised;
        /// <summary>
        /// 到期
        /// </summary>
        public event InquiryTakerPannelEventHandler Expiry;
        public void OnExercised(IInquiryOrder inquiryOrder)
        {

        }

        /// <summary>
        /// On a "TimeOut" change the panel raises Reject with the current order. When the handler's
        /// result has code "0000", both buttons are enabled as Withdraw and Close. Other change
        /// types are ignored.
        /// </summary>
        public void OnChange(IInquiryOrder inquiryOrder, string changeType)
        {
            if (changeType == "TimeOut")
            {
                CheckResult checkResult = null;
                checkResult = Reject(order);
                if (checkResult.Code == "0000")
                {
                    setbtn1Enable(true);
                    setbtn2Enable(true);
                    this.btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                    this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
                }
            }
        }

        /// <summary>
        /// Locks all inputs and both buttons while the inquiry is on hold.
        /// </summary>
        public void OnHold(IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            setbtn1Enable(false);
            setbtn2Enable(false);
        }

        /// <summary>
        /// After a withdraw the inputs stay locked while btn1 offers Withdraw and btn2 offers
        /// Close.
        /// </summary>
        public void OnWithDraw(IInquiryOrder inquiryOrder)
        {
            SetEnable(false);
            setbtn1Enable(true);
            setbtn2Enable(true);
            this.btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
        }
        /// <summary>
        /// Takes the quoted order from the host. If it is not an FXCSpotOrder, order becomes null
        /// and nothing else happens. Otherwise the header goes out through ChangeTitle, the buttons
        /// become Accept and Reject, the counter amount is recomputed from the new price, and the
        /// price boxes are refilled.
        /// </summary>
        public void OnNewPrice(IInquiryOrder inquiryOrder)
        {
            order = inquiryOrder as FXCSpotOrder;
            if (order != null)
            {
                var noside = order.NoSides[0];
                changeTitle();
                setbtn1Enable(true);
                setbtn2Enable(true);
                this.btn1.InquiryOrderAction = InquiryOrderAction.Accept;
                this.btn2.InquiryOrderAction = InquiryOrderAction.Reject;
                // RefreshAmount1 runs before InitNewPrice and parses order.Price, so the quote
                // must carry a price once a dealt currency is set; decimal.Parse throws on an
                // empty string.
                RefreshAmount1();
                InitNewPrice();

            }


        }

        public void OnClose(IInquiryOrder inquiryOrder)
        {
            // Code "9503" returns the panel to the editable Submit/Close state. Any other code
            // locks the inputs and leaves only btn2 enabled, as Close.
            if (inquiryOrder.Code != "9503")
            {
                this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(false);
                setbtn1Enable(false);
                setbtn2Enable(true);

            }
            else
            {
                this.btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(true);
                setbtn1Enable(true);
                setbtn2Enable(true);
            }

        }

        public void OnTimeOut(IInquiryOrder inquiryOrder)
        {
            // Returns btn1 to Submit and btn2 to Close and unlocks the inputs; the buttons' own
            // enabled state is not changed here.
            this.btn1.InquiryOrderAction = InquiryOrderAction.Submit;
            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
            SetEnable(true);
        }

        public void OnComplete(IInquiryOrder inquiryOrder)
        {
            // Locks the inputs and turns btn1 into Print, which opens the SpotFwdCM confirmation
            // dialog; btn2 becomes Close, and both stay enabled.
            SetEnable(false);
            this.btn1.InquiryOrderAction = InquiryOrderAction.Print;

            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
            setbtn1Enable(true);
            setbtn2Enable(true);

        }

        public int OrderHeight { get; set; }

        public int OrderWidth { get; set; }

        /// <summary>
        /// 货币对
        /// </summary>
        public string Pair
        {
            // Reading InquiryOrder creates an empty order when none is set, so the getter returns
            // that order's Symbol (which may be null) rather than the stored pair.
            get
            {
                string result = pair;
                if (InquiryOrder != null)
                {
                    result = InquiryOrder.Symbol;
                }
                return result;
            }
            set { pair = value; }
        }

        public bool CanSelected
        {
            get { return canSelected; }
            set { canSelected = value; }
        }

        public void OnNew(IInquiryOrder inquiryOrder)
        {
        }

        public void OnTips(IInquiryOrder inquiryOrder, string tipsCode)
        {
            // Tip code "9523" restores Submit and Close and unlocks the inputs; other tips are
            // ignored.
            if ("9523".Equals(tipsCode))
            {
                this.btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
                SetEnable(true);
            }
        }
        public IInquiryOrder InquiryOrder
        {
            // The getter never returns null: on first access it creates an FXCSpotOrder with one
            // empty leg, which the other methods rely on when they read NoSides[0].
            get
            {
                if (order == null)
                {
                    order = new FXCSpotOrder();
                    order.NoSides = new List<NoSideSpot>();
                    var noside = new NoSideSpot();
                    order.NoSides.Add(noside);
                }

                return order;
            }
            set
            {
                // Assigning an order that has a Symbol runs the whole load through cal(). A
                // non-FXCSpotOrder leaves order null, and an order without a Symbol is stored
                // without touching the UI.
                order = value as FXCSpotOrder;
                if (order != null)
                {

                    if (order.Symbol != null)
                    {
                        cal();
                    }

                }
            }
        }
        #endregion
        
       
        /// <summary>
        /// Computes the value date for a tenor. Today's server date, as a yyyyMMdd integer, goes to
        /// ICalender.AdvanceDateSimple with the pair and the tenor. The result comes back as
        /// yyyy/MM/dd in invariant form, the format ValueDateDic and the date editor use.
        /// </summary>
        string ValueDate(string pair, string period)
        {
            string date = "";
            string currentDate = "";
            currentDate = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");
            date = ICalender.AdvanceDateSimple(pair, int.Parse(currentDate), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            return date;
        }
        /// <summary>
        /// 报价中
        /// </summary>
        private void InitNewPrice()
        {
            // Shows the quote just received. The spot box gets the spot plus volume margin /
            // 10^PointToSpotDps on the leg's side, the Fwds box gets the leg's OffsetPoint, and
            // the all-in box gets order.Price reformatted. For example, bid spot 6.1000 with
            // margin 2 and PointToSpotDps 4 shows 6.1002.
            if (this.InvokeRequired)
            {
                SimplePrice simpleLable;
                simpleLable = InitNewPrice;
                this.Invoke(simpleLable);
            }
            else
            {
                decimal divFactor = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                NoSideSpot noSideSpot = order.NoSides[0];
                this.txspotRate.Text = change4(noSideSpot.Side == (int)OrderSide.Buy ? noSideSpot.AskSpot.Value + noSideSpot.AskVolumeMargin / divFactor : noSideSpot.BidSpot.Value + noSideSpot.BidVolumeMargin / divFactor);
                this.txFwds.Text = change4(noSideSpot.OffsetPoint);

                // order.Price must hold a decimal string here, or decimal.Parse throws.
                this.txAllin.Text = change4(decimal.Parse(order.Price));
            }
        }

        private void InitLable()
        {
            // Sets the header from setTitle and the two currency labels from the symbol split on
            // '/', so "USD/CNY" gives USD and CNY. The labels keep their text when the symbol is
            // empty.
            if (this.InvokeRequired)
            {
                SimpleLable simpleLable;
                simpleLable = InitLable;
                this.Invoke(simpleLable);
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
        string setTitle()
        {
            // Header text: a fixed prefix, the symbol, Buy or Sell from the leg's side, and the
            // tenor. The tenor and date handlers rebuild it after each change.
            NoSideSpot os = order.NoSides[0];
            string tile = string.Format("提前交割:  {0}  {1}  {2}", order.Symbol, os.Side == (int)OrderSide.Buy ? "Buy" : "Sell",  os.ValueDateTenor);
            return tile;
        }
        
        public event ChangedStrDel ChangeTitle;
        void changeTitle()
        {
            // Builds the host's title from the leg, e.g. "I Buy USD 1000000 vs CNY @ 1M
            // (yyyy/MM/dd)", and raises ChangeTitle when there is a subscriber. ValueDate must be
            // yyyyMMdd with at least eight characters, or Substring throws.
            string formatDate = order.NoSides[0].ValueDate.Substring(0,4) + "/" + order.NoSides[0].ValueDate.Substring(4, 2) + "/" + order.NoSides[0].ValueDate.Substring(6, 2);
            string tile = string.Format("I {0} {1} {2} vs {3} @ {4} ({5})",
                order.NoSides[0].Side == (int)OrderSide.Buy ? "Buy" : "Sell",
                order.Symbol.Split('/')[0], order.NoSides[0].Amount1.ToString(), order.Symbol.Split('/')[1],
                order.NoSides[0].ValueDateTenor, formatDate);
           
            if (ChangeTitle != null)
            {
                ChangeTitle.Invoke(tile);
            }

        }
        private void InitAmount()
        {
            // Clears both amounts, forgets the dealt currency and sets both boxes to two decimals.
            // When the first box ends up empty, both boxes are set to "0".
            if (this.InvokeRequired)
            {
                SimpleAmount simpleLable;
                simpleLable = InitAmount;
                this.Invoke(simpleLable, null);
            }
            else
            {
                dealtCcy = 0;
                this.inputAmount1.EditValue = "";
                this.inputAmount2.EditValue = "";
                this.Invalidate();
                if (order != null)
                {
                    int p = 2;
                    this.inputAmount1.Precision = inputAmount2.Precision = (uint)p;
                }

                if (string.IsNullOrEmpty(inputAmount1.Text))
                {
                    this.inputAmount1.Text = "0";
                    this.inputAmount2.Text = "0";
                }
            }
        }
  
        #region 委托UI的方法
        private void setDealDel(decimal str1, decimal str2)
        {
            // Updates the remaining quantities shown in the summary, after marshalling to the UI
            // thread.
            if (this.InvokeRequired)
            {
                Simplestr del = setDealDel;
                Invoke(del, new object[] { str1, str2 });
                return;
            }
            if (summaryUI != null)
            {
                summaryUI.SetDeal(str1, str2);
            }

        }
        private void ChangeBackColor()
        {


            // Highlights the dealt side in pale yellow (label and amount box, with black text) and
            // styles the other box by skin: dark grey with white text on dark skins, white with
            // black text otherwise. Nothing changes while dealtCcy is 0 or the dealt box is empty.
            if (this.InvokeRequired)
            {
                Simple simpleLable;
                simpleLable = ChangeBackColor;
                this.Invoke(simpleLable);
            }
            else
            {
                if (dealtCcy != 0)
                {
                    if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        this.lbPair1.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                        this.inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 153);

                        this.inputAmount1.Properties.Appearance.ForeColor = Color.Black;
                        this.lbPair2.Appearance.BackColor = Color.FromName("#333333");
                        if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                        {

                            lbPair1.ForeColor = Color.Black;
                            this.inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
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

                        this.lbPair2.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                        this.inputAmount2.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 153);
                        inputAmount2.Properties.Appearance.ForeColor = Color.Black;
                        this.lbPair1.Appearance.BackColor = Color.FromName("#333333");
                        if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
                        {
                            lbPair2.ForeColor = Color.Black;
                            this.inputAmount1.Properties.Appearance.BackColor = Color.FromArgb(51, 51, 51);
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
        }

        private void RefreshAmount1()
        {
            // Recomputes the counter amount after the price changes. isEditAmount is raised so the
            // write does not re-enter the handlers. For example, with the first currency dealt,
            // 1,000,000 at price 6.1128 and Quotation 1 gives 6,112,800 in the second box. The
            // second-currency side divides instead, and a zero price writes "0".
            if (this.InvokeRequired)
            {
                DelRefreshAmount delRefreshAmount1;
                delRefreshAmount1 = RefreshAmount1;
                this.Invoke(delRefreshAmount1, null);
            }
            else
            {
                isEditAmount = true;


                if (dealtCcy != 0)
                {
                    // order.Price must be non-empty whenever a dealt currency is set, or
                    // decimal.Parse throws.
                    decimal price = decimal.Parse(order.Price);
                    if (dealtCcy == 1 && !string.IsNullOrEmpty(inputAmount1.Text))
                    {

                        this.inputAmount2.Text = (decimal.Parse(this.inputAmount1.EditValue.ToString()) * price / Quotation).ToString();
                    }
                    else if (dealtCcy == 2 && !string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        if (price != decimal.Zero)
                            this.inputAmount1.Text = (decimal.Parse(this.inputAmount2.EditValue.ToString())/price * Quotation).ToString();
                        else
                            this.inputAmount1.Text = "0";
                    }
                }

                isEditAmount = false;
            }
        }
        public bool ValidateValues(bool flag)
        {

            // Returns true when a check fails, so callers continue only on false. If at least one
            // amount is non-zero, it checks the new value date against the original date and today
            // through the error provider. If no amount is entered, it shows message "9518" and
            // focuses the dealt box.
            var flagResult = false;

            if (ValidateAmount(inputAmount1) || ValidateAmount(inputAmount2))
            {
                if (!string.IsNullOrEmpty(lastDate))
                {
                    lastDate = lastDate.Replace("/", "");
                    if (lastDate != null)
                    {
                        lastDate = lastDate.Substring(0, 4) + "/" + lastDate.Substring(4, 2) + "/" + lastDate.Substring(6, 2);
                    }
                    // The new date must be strictly before the original value date and later than
                    // DateTime.Now. The parsed date falls at midnight, so today's date fails the
                    // second check. When both checks fail, the later SetError message replaces the
                    // earlier one.
                    if (DateTime.Parse(InputDate.EditValue.ToString()) >= DateTime.Parse(lastDate))
                    {
                        dxErrorProvider1.SetError(InputDate, "日期要小于原始交易到期日期");
                        flagResult = true;
                    }
                    if (DateTime.Parse(InputDate.EditValue.ToString()) <= DateTime.Now)
                    {
                        dxErrorProvider1.SetError(InputDate, "日期要大于今天");
                        flagResult = true;
                    }
                }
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
                flagResult = true;
            }
            return flagResult;
        }
        private bool ValidateAmount(InputBox inputBox)
        {
            // True only for a non-empty box whose value is not zero, so "0" and "0.00" both count
            // as no amount.
            if (!string.IsNullOrEmpty(inputBox.Text))
            {
                var number = decimal.Zero;
                return !number.Equals(decimal.Parse(inputBox.EditValue.ToString()));
            }
            return false;
        }
        #endregion
        #region 控件的方法
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //获取加载前不走事件
            if (!isInputDate)
            {
                // isSelected is raised before InputDate is written, so the date handler leaves the
                // combo alone.
                isSelected = true;
                dxErrorProvider1.SetError(InputDate, "");
                string key = this.cobBoxType.Text.Trim();

                InputDate.EditValue = ValueDateDic[key];
                order.NoSides[0].ValueDateTenor = key;
                order.NoSides[0].ValueDate = this.ValueDateDic[key].Replace("/", "");
                this.lbType.Text = setTitle();

                // Range checks run only after LoadData has set lastDate and while first is false.
                // Messages go to the error provider, and the later one wins when both apply.
                if (!string.IsNullOrEmpty(lastDate))
                {
                    if (!first)
                    {
                        RefreshPrice();
                        lastDate = lastDate.Replace("/", "");
                        if (lastDate != null)
                        {
                            lastDate = lastDate.Substring(0, 4) + "/" + lastDate.Substring(4, 2) + "/" + lastDate.Substring(6, 2);
                        }
                        if (DateTime.Parse(InputDate.EditValue.ToString()) >= DateTime.Parse(lastDate))
                        {
                            dxErrorProvider1.SetError(InputDate, "日期要小于原始交易到期日期");
                        }
                        if (DateTime.Parse(InputDate.EditValue.ToString()) <= DateTime.Now)
                        {
                            dxErrorProvider1.SetError(InputDate, "日期要大于今天");
                        }
                    }
                }
                isSelected = false;
            }
        }
        private void InputDate_EditValueChanged(object sender, EventArgs e)
        {
            // Runs when the date is typed or picked and is skipped while the tenor handler writes
            // it. It stores the date on the leg as yyyyMMdd and selects the first tenor whose
            // value date matches, or "Broken" when none does. It then repeats the header update
            // and the range checks. Any exception inside, such as an unparsable date, is caught,
            // and the leg keeps what was set before it.
            if (!isSelected)
            {
                isInputDate = true;
                dxErrorProvider1.SetError(InputDate, "");
                if (!string.IsNullOrEmpty(InputDate.Text))
                {
                    try
                    {
                        string key1 = DateTime.Parse(InputDate.EditValue.ToString()).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                        order.NoSides[0].ValueDate = key1.Replace("/", "");
                        bool index = false;
                        // The first key whose date equals the entered one wins, so two tenors with
                        // the same date resolve to whichever the loop reaches first.
                        foreach (var key in ValueDateDic.Keys)
                        {
                            if (ValueDateDic[key].Equals(key1))
                            {
                                cobBoxType.Text = key;
                                index = true;
                                break;
                            }
                        }
                        if (!index)
                        {
                            var text = this.cobBoxType.Text;
                            this.cobBoxType.Text = "Broken";
                        }
                        // The leg's tenor follows the combo text, including "Broken".
                        order.NoSides[0].ValueDateTenor = this.cobBoxType.Text;
                        this.lbType.Text = setTitle();
                        if (!string.IsNullOrEmpty(lastDate))
                        {
                            if (!first)
                            {
                                RefreshPrice();
                                lastDate = lastDate.Replace("/", "");
                                if (lastDate != null)
                                {
                                    lastDate = lastDate.Substring(0, 4) + "/" + lastDate.Substring(4, 2) + "/" + lastDate.Substring(6, 2);
                                }
                                if (DateTime.Parse(InputDate.EditValue.ToString()) >= DateTime.Parse(lastDate))
                                {
                                    dxErrorProvider1.SetError(InputDate, "日期要小于原始交易到期日期");
                                }
                                if (DateTime.Parse(InputDate.EditValue.ToString()) <= DateTime.Now)
                                {
                                    dxErrorProvider1.SetError(InputDate, "日期要大于今天");
                                }
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
                isInputDate = false;
            }
        }


        private void inputAmount1_EditValueChanged(object sender, EventArgs e)
        {
            // Handles an edit of the first-currency amount: it marks currency 1 as dealt, fills
            // the second box, and shows what would remain. The remainder is lastRemain1 − entered,
            // converted as remainder * lastAllIn / Quotation. For example, 1,000,000 left, 400,000
            // entered, lastAllIn 6.1 and Quotation 1 give 600,000 and 3,660,000. A negative
            // remainder puts an error on the box. When the leg's side has no usable price, the
            // second box is forced to 0 instead of being converted.
            if (!isEditAmount)
            {
                // ClearErrors drops every error on the panel, including date-range errors, which
                // this handler does not check again.
                dxErrorProvider1.ClearErrors();
                NoSideSpot noSideSpot = order.NoSides[0];
                if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && noSideSpot.Side == (int)OrderSide.Sell) ||
                    ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && noSideSpot.Side == (int)OrderSide.Buy))
                {
                    // isEditAmount is raised before the other box is written, so its handler does
                    // not run.
                    isEditAmount = true;
                    noSideSpot.DealCCY = "1";
                    dealtCcy = 1;
                    this.inputAmount2.Text = "0";
                    ChangeBackColor();


                    decimal leftAmount1 = decimal.Zero;
                    decimal leftAmount2 = decimal.Zero;
                    if (!string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        leftAmount1 = lastRemain1 - decimal.Parse(inputAmount1.EditValue.ToString());

                        // In this branch the remainder is still converted with the original
                        // lastAllIn, so the summary updates even though the counter box reads 0.
                        leftAmount2 = leftAmount1 * lastAllIn / Quotation;
                        setDealDel( leftAmount1, leftAmount2);
                    }
                    else
                    { 
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    if (leftAmount1 < decimal.Zero)
                    {
                        dxErrorProvider1.SetError(inputAmount1, "超过最大购买量");
                    }
                    if (leftAmount2 < decimal.Zero)
                    {
                        dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                    }
                    isEditAmount = false;
                    return;
                }
                {
                    // Normal path, reached only when the no-price branch above has not returned.
                    // It converts with order.Price, or writes "0" when the order has no price.
                    isEditAmount = true;
                    noSideSpot.DealCCY = "1";
                    dealtCcy = 1;
                    ChangeBackColor();
                    if (!string.IsNullOrEmpty(inputAmount1.Text))
                    {
                        if (!string.IsNullOrEmpty(order.Price))
                        {
                            decimal price = decimal.Parse(order.Price);
                            this.inputAmount2.Text = (decimal.Parse(this.inputAmount1.EditValue.ToString()) * price / Quotation).ToString();

                        }
                        else
                        { 
                            this.inputAmount2.Text = "0";
                            
                        }
                        decimal leftAmount1 = decimal.Zero ;
                        decimal leftAmount2 = decimal.Zero;
                        if (!string.IsNullOrEmpty(inputAmount1.Text))
                        {
                            leftAmount1 = lastRemain1 - decimal.Parse(inputAmount1.EditValue.ToString());

                            leftAmount2 = leftAmount1 * lastAllIn / Quotation;
                            setDealDel(leftAmount1, leftAmount2);
                        }
                        else
                        {
                            setDealDel(lastRemain1,lastRemain2);
                        }
                        if (leftAmount1 < decimal.Zero)
                        {
                            dxErrorProvider1.SetError(inputAmount1, "超过最大购买量");
                        }
                        if (leftAmount2 < decimal.Zero)
                        {
                            dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                        }
                    }
                    else
                    {
                        // Clearing the first amount clears the second one too.
                        this.inputAmount2.Text = "";
                    }
                    isEditAmount = false;
                }

            }
        }
        private void inputAmount2_EditValueChanged(object sender, EventArgs e)
        {
            // Mirror of the first-amount handler for the second currency. The counter amount is
            // entered / price * Quotation. The remainder is lastRemain2 − entered, and the
            // first-currency figure is that remainder / lastAllIn. For example, 6,100,000 left,
            // 1,220,000 entered and lastAllIn 6.1 give 4,880,000 and 800,000. With lastAllIn at 0
            // the summary is not updated and no over-limit error can appear.
            if (!isEditAmount)
            {
                dxErrorProvider1.ClearErrors();
                NoSideSpot noSideSpot = order.NoSides[0];
                if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && noSideSpot.Side == (int)OrderSide.Sell) ||
                    ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && noSideSpot.Side == (int)OrderSide.Buy))
                {
                    isEditAmount = true;
                    noSideSpot.DealCCY = "2";
                    dealtCcy = 2;
                    this.inputAmount1.Text = "0";
                    ChangeBackColor();


                    decimal leftAmount1 = decimal.Zero;
                    decimal leftAmount2 = decimal.Zero;
                    if (!string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        if (lastAllIn != decimal.Zero)
                        {
                            leftAmount2 = lastRemain2 - decimal.Parse(inputAmount2.EditValue.ToString());

                            leftAmount1 = leftAmount2 / lastAllIn;
                            setDealDel(leftAmount1, leftAmount2);
                        }
                    }
                    else
                    {
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    if (leftAmount1 < decimal.Zero)
                    {
                        dxErrorProvider1.SetError(inputAmount1, "超过最大购买量！");
                    }
                    if (leftAmount2 < decimal.Zero)
                    {
                        dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                    }
                    isEditAmount = false;
                    return;
                }
                {
                    isEditAmount = true;
                    noSideSpot.DealCCY = "2";
                    dealtCcy = 2;
                    ChangeBackColor();
                    if (!string.IsNullOrEmpty(inputAmount2.Text))
                    {
                        if (!string.IsNullOrEmpty(order.Price))
                        {
                            decimal price = decimal.Parse(order.Price);
                            this.inputAmount1.Text = (decimal.Parse(this.inputAmount2.EditValue.ToString()) / price * Quotation).ToString();
                        }
                        else
                        { 
                            this.inputAmount1.Text = "0";
                        }

                        decimal leftAmount1 = decimal.Zero;
                        decimal leftAmount2 = decimal.Zero;
                        if (!string.IsNullOrEmpty(inputAmount1.Text))
                        {

                            if (lastAllIn != decimal.Zero)
                            { 
                                leftAmount2 = lastRemain2 - decimal.Parse(inputAmount2.EditValue.ToString());

                                leftAmount1 = leftAmount2 / lastAllIn;
                                setDealDel(leftAmount1, leftAmount2);
                            }                           
                        }
                        else
                        {
                            setDealDel(lastRemain1, lastRemain2);
                        }
                        if (leftAmount1 < decimal.Zero)
                        {
                            dxErrorProvider1.SetError(inputAmount1, "超过最大购买量！");
                        }
                        if (leftAmount2 < decimal.Zero)
                        {
                            dxErrorProvider1.SetError(inputAmount2, "超过最大购买量");
                        }
                    }
                    else
                    {
                        // Clearing the second amount clears the first one and shows the full
                        // remainders again.
                        this.inputAmount1.Text = "";
                        setDealDel(lastRemain1, lastRemain2);
                    }
                    isEditAmount = false;
                }
            }
        }



        private void btnRefresh_Click(object sender, EventArgs e)
        {
        }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // ALL puts the whole remaining first-currency quantity into the box, which runs that
            // box's change handler.
            this.inputAmount1.Text = lastRemain1.ToString();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Same as above, for the second currency.
            this.inputAmount2.Text = lastRemain2.ToString();
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            // Acts on btn2's current action. Close raises Close and, on result code "0000", resets
            // the panel through initBtn. Reject raises Reject and, on "0000", switches the buttons
            // to Withdraw and Close. Any other action, or a missing subscriber, does nothing.
            CheckResult checkResult = null;
            switch (btn2.InquiryOrderAction)
            {
                    
                case InquiryOrderAction.Close:
                    if ( this.Close !=null)
                    {
                        checkResult = this.Close.Invoke(order);
                        if (checkResult.Code== "0000")
                        {
                            this.initBtn();
                        }
                    }
                    break;
                case InquiryOrderAction.Reject:

                    if (this.Reject != null)
                    {
                        checkResult = this.Reject.Invoke(order);
                        if (checkResult.Code == "0000")
                        {
                            setbtn1Enable(true);
                            setbtn2Enable(true);
                            this.btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            this.btn2.InquiryOrderAction = InquiryOrderAction.Close;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            // Acts on btn1 only after ValidateValues passes (it returns true on failure). Print
            // opens the confirmation form. Every other action stops if the error provider still
            // holds an error, copies the side's spot and points onto the leg, then raises Submit,
            // Withdraw or Accept and updates the controls when the result code is "0000".
            CheckResult checkResult = null;
            if (!ValidateValues(false))
            {


                // Print is handled before the error-provider check, so the confirmation opens even
                // while an error is shown, but only after ValidateValues passes.
                if (InquiryOrderAction.Print == btn1.InquiryOrderAction)
                {
                    SpotFwdCM frm = new SpotFwdCM();
                    frm.InquiryOrder = this.InquiryOrder;
                    frm.ShowDialog();
                }
                else
                {
                    if (dxErrorProvider1.HasErrors)
                    {
                        return;
                    }
                NoSideSpot noSideSpot = order.NoSides[0];
                decimal divFactor = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                // spotRate = spot + margin / 10^PointToSpotDps and fwdPoint = points + spread,
                // both on the leg's side; the nullable operators give null when the spot or points
                // are null. For example, ask 6.1000 with margin 5 and dps 4 gives 6.1005.
                noSideSpot.spotRate = noSideSpot.Side == (int)OrderSide.Buy ? noSideSpot.AskSpot + noSideSpot.AskVolumeMargin / divFactor : noSideSpot.BidSpot + noSideSpot.BidVolumeMargin / divFactor;
                noSideSpot.fwdPoint = noSideSpot.Side == (int)OrderSide.Buy ? noSideSpot.AskForwardPoint + noSideSpot.AskFwdSpread : noSideSpot.BidForwardPoint + noSideSpot.BidFwdSpread;
                switch (btn1.InquiryOrderAction)
                {
                    case Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Submit:

                        if ( this.Submit!=null)
                        {
                            // setOrder copies the boxes into the leg right before Submit is
                            // raised, so the order carries the values shown at click time.
                            setOrder();
                            checkResult = this.Submit(order);
                            if (checkResult.Code=="0000")
                            {
                                // After a successful submit the inputs lock and btn1 becomes
                                // Withdraw; a successful withdraw below reverses both.
                                SetEnable(false);
                                btn1.InquiryOrderAction = InquiryOrderAction.Withdraw;
                            }
                        }
                        break;
                    case Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdraw:
                        if (this.Withdraw !=null)
                        {
                            checkResult = this.Withdraw(order);
                            if (checkResult.Code=="0000")
                            {
                                SetEnable(true);
                                btn1.InquiryOrderAction = InquiryOrderAction.Submit;
                            }
                        }
                        break;
                    case Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Accept:
                        if (Accept!=null)
                        {
                            checkResult = this.Accept(order);
                            if (checkResult.Code=="0000")
                            {
                                setbtn1Enable(false);
                                setbtn2Enable(false);
                            }
                        }
                        break;
                    case Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Print:
                        {
                            SpotFwdCM printForm = new SpotFwdCM();
                            printForm.InquiryOrder = this.InquiryOrder;
                            printForm.ShowDialog();
                        }
                        break;
                    case Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Withdrawn:
                        break;

                    case Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.Price:
                        break;
                }
            }
            }
        }
        #endregion
        public void RefreshPrice()
        {
        }
        void setOffsetPoint()
        {
            // Derives the offset price and points for the leg. With no usable price on its side,
            // OffsetPx is 0 and OffsetPoint is null. Otherwise OffsetPx = spot + offset forward
            // points / 10^FwdToAllinDps. The gap lastAllIn − OffsetPx then shifts the forward
            // points in one direction per side, rounded to FwdPointDps away from zero.
            NoSideSpot noSideSpot = order.NoSides[0];
            if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && noSideSpot.Side == (int)OrderSide.Sell) ||
                ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && noSideSpot.Side == (int)OrderSide.Buy))
            {

                order.NoSides[0].OffsetPx = 0;
                order.NoSides[0].OffsetPoint = null;
            }
            else
            {
                decimal divFactor = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                order.NoSides[0].OffsetPx =
                    noSideSpot.Side == (int)OrderSide.Buy ? noSideSpot.AskSpot.Value + noSideSpot.offsetBidFwdPoint.Value / divFactor : noSideSpot.BidSpot.Value + noSideSpot.offsetAskFwdPoint.Value / divFactor;
                if (order.Side == (int)OrderSide.Sell)
                {
                    // Sell trace: lastAllIn 6.1200, OffsetPx 6.1150 and divisor 10000 give a gap
                    // of 0.0050, so the points become BidForwardPoint − 50 (120 becomes 70). A gap
                    // of zero or below keeps BidForwardPoint.
                    decimal offsetPointFromAskFwdPoint = lastAllIn - order.NoSides[0].OffsetPx.Value;
                    if (offsetPointFromAskFwdPoint > 0)
                    {
                        order.NoSides[0].OffsetPoint = decimal.Round(order.NoSides[0].BidForwardPoint.Value - offsetPointFromAskFwdPoint * divFactor, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        order.NoSides[0].OffsetPoint = order.NoSides[0].BidForwardPoint.Value;
                    }
                }
                else
                {
                    // Buy trace: lastAllIn 6.1100 against OffsetPx 6.1150 gives −0.0050, so the
                    // points become AskForwardPoint + 50 (120 becomes 170). A gap of zero or more
                    // keeps AskForwardPoint.
                    decimal offsetPointFromAskFwdPoint = lastAllIn - order.NoSides[0].OffsetPx.Value;
                    if (offsetPointFromAskFwdPoint < 0)
                    {
                        order.NoSides[0].OffsetPoint = decimal.Round(order.NoSides[0].AskForwardPoint.Value - offsetPointFromAskFwdPoint * divFactor, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        order.NoSides[0].OffsetPoint = order.NoSides[0].AskForwardPoint.Value;
                    }
                }
            }
        }

        void getOffsetPrice()
        {
            // Requests the forward quote for the original tenor (type "02", cached, with the user
            // name) and stores it as the leg's offset points. The date is the original tenor's
            // current value date or, for a Broken tenor, today plus the original day count. Each
            // offset point is the market points plus spread. A missing point sets that side's
            // offset NAN flag; an invalid quote or no quote sets both flags and clears the fields.
            string tempCCY;
            if (lastTenor != "Broken")
            {
                tempCCY = ValueDateDic[(lastTenor)].Replace("/", "");
            }
            else
            {
                // Both tradeDate and lastDate must be yyyyMMdd for ParseExact. For example, 92
                // days between them gives today + 92.
                int days = (DateTime.ParseExact(lastDate, "yyyyMMdd", null) - DateTime.ParseExact(tradeDate, "yyyyMMdd", null)).Days;
                var Mydate = DateTime.Now;
                Mydate = Mydate.AddDays(days);
                tempCCY = Mydate.ToString("yyyyMMdd");
            }
            var pbs = new PriceParas { Date = tempCCY };
            // A Broken tenor sends no tenor; any other tenor must match exactly one term, or
            // Single throws.
            pbs.Tenor = lastTenor == "Broken" ? null : yt.Single(obj => lastTenor.Equals((obj).Shortname)).TrmCd;
            decimal symbolgroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId;
            pbs.Instrument = symbolgroup.ToString();
            pbs.Symbol = order.Symbol;
            pbs.Type = "02";
            pbs.UserName = Brivalin.Common.LocalEnv.UserInfo.UserName;
            pbs.IsCache = true;
            PriceParas pb = pbs;
            var ep = IExtPrice.GetNewPrice(pb);
            NoSideSpot noSideSpot = order.NoSides[0];
            isOffsetAskFwdNAN = false;
            isOffsetBidFwdNAN = false;

            if (ep != null)
            {
                if (ep.IsValid)
                {
                    noSideSpot.offsetMKBidFwdPoint = ep.Buy_Swppt_Num;
                    noSideSpot.offsetMKAskFwdPoint = ep.Sell_Swppt_Num;
                    // A missing spread counts as 0, but a missing market point leaves the offset
                    // point null.
                    noSideSpot.offsetBidFwdSpread = noSideSpot.offsetMKBidFwdSpread = ep.Buy_Spreed ?? decimal.Zero;
                    noSideSpot.offsetAskFwdSpread = noSideSpot.offsetMKAskFwdSpread = ep.Sell_Spreed ?? decimal.Zero;
                    noSideSpot.offsetBidFwdPoint = noSideSpot.offsetMKBidFwdPoint != null ? noSideSpot.offsetMKBidFwdPoint + noSideSpot.offsetMKBidFwdSpread : default(decimal?);
                    noSideSpot.offsetAskFwdPoint = noSideSpot.offsetMKAskFwdPoint != null ? noSideSpot.offsetMKAskFwdPoint + noSideSpot.offsetMKAskFwdSpread : default(decimal?);
                    if (noSideSpot.offsetBidFwdPoint == null)
                        isOffsetBidFwdNAN = true;
                    if (noSideSpot.offsetAskFwdPoint == null)
                        isOffsetAskFwdNAN = true;
                }
                else
                {
                    isOffsetAskFwdNAN = true;
                    isOffsetBidFwdNAN = true;
                    noSideSpot.offsetBidFwdPoint = default(decimal?);
                    noSideSpot.offsetAskFwdPoint = default(decimal?);
                    noSideSpot.offsetBidFwdSpread = noSideSpot.offsetMKBidFwdSpread = decimal.Zero;
                    noSideSpot.offsetAskFwdSpread = noSideSpot.offsetMKAskFwdSpread = decimal.Zero;
                    noSideSpot.offsetMKBidFwdPoint = default(decimal?);
                    noSideSpot.offsetMKAskFwdPoint = default(decimal?);
                }
            }
            else
            {
                isOffsetAskFwdNAN = true;
                isOffsetBidFwdNAN = true;
                noSideSpot.offsetBidFwdPoint = default(decimal?);
                noSideSpot.offsetAskFwdPoint = default(decimal?);
                noSideSpot.offsetBidFwdSpread = noSideSpot.offsetMKBidFwdSpread = decimal.Zero;
                noSideSpot.offsetAskFwdSpread = noSideSpot.offsetMKAskFwdSpread = decimal.Zero;
                noSideSpot.offsetMKBidFwdPoint = default(decimal?);
                noSideSpot.offsetMKAskFwdPoint = default(decimal?);
            }
        }

        void getNewSpot()
        {
            // Requests the spot quote (type "01", cached) for the SPOT value date. Each side's
            // spot is the market spot plus margin / 10^PointToSpotDps, e.g. 6.1000 + 5 / 10000 =
            // 6.1005. A missing side sets its NAN flag, and an invalid or absent quote sets both
            // flags and clears every spot field. getNewPoint reads the spots and flags set here,
            // so this has to run before it.
            NoSideSpot noSideSpot = order.NoSides[0];

            decimal divFactor = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            string tempCCY;
            tempCCY = ValueDateDic["SPOT"];
            var pbs = new PriceParas { Date = tempCCY.Replace("/", "") };
            decimal symbolgroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId;
            pbs.Instrument = symbolgroup.ToString();
            pbs.Symbol = InquiryOrder.Symbol;
            pbs.Type = "01";
            pbs.IsCache = true;
            PriceParas pb = pbs;
            var ep = IExtPrice.GetNewPrice(pb);
            isBidNAN = false;
            isAskNAN = false;

            if (ep != null)
            {
                if (ep.IsValid)
                {
                    noSideSpot.MKBidSpot = ep.Spot_Buy_Prc;
                    noSideSpot.MKAskSpot = ep.Spot_Sell_Prc;
                    noSideSpot.BidVolumeMargin = noSideSpot.MKBidVolumeMargin = ep.Buy_Spreed ?? decimal.Zero;
                    noSideSpot.AskVolumeMargin = noSideSpot.MKAskVolumeMargin = ep.Sell_Spreed ?? decimal.Zero;
                    noSideSpot.BidSpot = noSideSpot.MKBidSpot != null ? noSideSpot.MKBidSpot + noSideSpot.MKBidVolumeMargin / divFactor : default(decimal?);
                    noSideSpot.AskSpot = noSideSpot.MKAskSpot != null ? noSideSpot.MKAskSpot + noSideSpot.MKAskVolumeMargin / divFactor : default(decimal?);
                    if (noSideSpot.BidSpot == null)
                        isBidNAN = true;
                    if (noSideSpot.AskSpot == null)
                        isAskNAN = true;
                }
                else
                {
                    isBidNAN = true;
                    isAskNAN = true;
                    noSideSpot.BidSpot = default(decimal?);
                    noSideSpot.AskSpot = default(decimal?);
                    noSideSpot.BidVolumeMargin = noSideSpot.MKBidVolumeMargin = decimal.Zero;
                    noSideSpot.AskVolumeMargin = noSideSpot.MKAskVolumeMargin = decimal.Zero;
                    noSideSpot.MKBidSpot = default(decimal?);
                    noSideSpot.MKAskSpot = default(decimal?);
                }
            }
            else
            {
                isBidNAN = true;
                isAskNAN = true;
                noSideSpot.BidSpot = default(decimal?);
                noSideSpot.AskSpot = default(decimal?);
                noSideSpot.BidVolumeMargin = noSideSpot.MKBidVolumeMargin = decimal.Zero;
                noSideSpot.AskVolumeMargin = noSideSpot.MKAskVolumeMargin = decimal.Zero;
                noSideSpot.MKBidSpot = default(decimal?);
                noSideSpot.MKAskSpot = default(decimal?);

            }
        }

        private void getNewPoint()
        {
            // Requests the forward quote (type "02") for the leg's current value date and tenor,
            // and stores the market points, the spreads, and points plus spread. When a side has
            // both spot and points, its all-in is spot + points / 10^FwdToAllinDps, e.g. 6.1005 +
            // 123 / 10000 = 6.1128; otherwise that side's prices are null. An invalid or absent
            // quote clears every forward and price field.
            string tempCCY;
            tempCCY = order.NoSides[0].ValueDate;
            var pbs = new PriceParas { Date = tempCCY };
            // A Broken tenor sends no tenor; any other tenor must match exactly one term, or
            // Single throws.
            pbs.Tenor = order.NoSides[0].ValueDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].ValueDateTenor.Equals((obj).Shortname)).TrmCd;
            decimal symbolgroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId;
            pbs.Instrument = symbolgroup.ToString();
            pbs.Symbol = order.Symbol;
            pbs.Type = "02";
            pbs.IsCache = true;
            PriceParas pb = pbs;
            var ep = IExtPrice.GetNewPrice(pb);
            NoSideSpot noSideSpot = order.NoSides[0];
            isAskFwdNAN = false;
            isBidFwdNAN = false;

            if (ep != null)
            {

                if (ep.IsValid)
                {

                    noSideSpot.MKBidForwardPoint = ep.Buy_Swppt_Num;
                    noSideSpot.MKAskForwardPoint = ep.Sell_Swppt_Num;
                    noSideSpot.BidFwdSpread = noSideSpot.MKBidFwdSpread = ep.Buy_Spreed ?? decimal.Zero;
                    noSideSpot.AskFwdSpread = noSideSpot.MKAskFwdSpread = ep.Sell_Spreed ?? decimal.Zero;
                    noSideSpot.BidForwardPoint = noSideSpot.MKBidForwardPoint != null ? noSideSpot.MKBidForwardPoint + noSideSpot.MKBidFwdSpread : default(decimal?);
                    noSideSpot.AskForwardPoint = noSideSpot.MKAskForwardPoint != null ? noSideSpot.MKAskForwardPoint + noSideSpot.MKAskFwdSpread : default(decimal?);
                    if (noSideSpot.BidForwardPoint == null)
                        isBidFwdNAN = true;
                    if (noSideSpot.AskForwardPoint == null)
                        isAskFwdNAN = true;
                    decimal divFactor = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    if (!isBidNAN && !isBidFwdNAN)
                    {
                        noSideSpot.BidPrice = noSideSpot.BidSpot + noSideSpot.BidForwardPoint / divFactor;
                        noSideSpot.MKBidPrice = noSideSpot.MKBidSpot + noSideSpot.MKBidForwardPoint / divFactor;
                    }
                    else
                    {
                        noSideSpot.BidPrice = default(decimal?);
                        noSideSpot.MKBidPrice = default(decimal?);

                    }

                    if (!isAskNAN && !isAskFwdNAN)
                    {
                        noSideSpot.AskPrice = noSideSpot.AskSpot + noSideSpot.AskForwardPoint / divFactor;
                        noSideSpot.MKAskPrice = noSideSpot.MKAskSpot + noSideSpot.MKAskForwardPoint / divFactor;

                    }
                    else
                    {
                        noSideSpot.AskPrice = default(decimal?);
                        noSideSpot.MKAskPrice = default(decimal?);

                    }


                }
                else
                {
                    isBidFwdNAN = true;
                    isAskFwdNAN = true;
                    noSideSpot.BidForwardPoint = default(decimal?);

                    noSideSpot.AskForwardPoint = default(decimal?);
                    noSideSpot.BidFwdSpread = noSideSpot.MKBidFwdSpread = decimal.Zero;
                    noSideSpot.AskFwdSpread = noSideSpot.MKAskFwdSpread = decimal.Zero;
                    noSideSpot.MKBidForwardPoint = default(decimal?);
                    noSideSpot.MKAskForwardPoint = default(decimal?);
                    noSideSpot.BidPrice = default(decimal?);
                    noSideSpot.AskPrice = default(decimal?);
                    noSideSpot.MKBidPrice = default(decimal?);
                    noSideSpot.MKAskPrice = default(decimal?);

                }
            }
            else
            {
                isBidFwdNAN = true;
                isAskFwdNAN = true;
                noSideSpot.BidForwardPoint = default(decimal?);

                noSideSpot.AskForwardPoint = default(decimal?);
                noSideSpot.BidFwdSpread = noSideSpot.MKBidFwdSpread = decimal.Zero;
                noSideSpot.AskFwdSpread = noSideSpot.MKAskFwdSpread = decimal.Zero;
                noSideSpot.MKBidForwardPoint = default(decimal?);
                noSideSpot.MKAskForwardPoint = default(decimal?);
                noSideSpot.BidPrice = default(decimal?);
                noSideSpot.AskPrice = default(decimal?);
                noSideSpot.MKBidPrice = default(decimal?);
                noSideSpot.MKAskPrice = default(decimal?);
            }

        }
        private void setPrice()
        {
            // Writes the price boxes and order.Price from the leg. Without a usable price on the
            // leg's side, all three boxes show "NA" and Price is empty. Otherwise the all-in is
            // rebuilt from the two N4 strings just shown, while AskAllIn or BidAllIn use the
            // unrounded values. For example, spot 6.10004 with OffsetPoint 123 shows 6.1000 and
            // 6.1123 but stores 6.11234. Both branches run the same steps, one of them through
            // Invoke.
            if (this.InvokeRequired)
            {
                Simple simple = () =>
                {

                    NoSideSpot noSideSpot = order.NoSides[0];
                    if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && noSideSpot.Side == (int)OrderSide.Sell) ||
                        ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && noSideSpot.Side == (int)OrderSide.Buy))
                    {
                        {
                            this.txspotRate.Text = "NA";
                            this.txFwds.Text = "NA";
                            this.txAllin.Text = "NA";
                            order.Price = "";
                        }
                    }
                    else
                    {
                        {
                            this.txspotRate.Text = change4(noSideSpot.Side == (int)OrderSide.Buy ? noSideSpot.AskSpot : noSideSpot.BidSpot);
                            this.txFwds.Text = change4(noSideSpot.OffsetPoint);

                            decimal divFactor = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                            this.txAllin.Text = change4(decimal.Parse(this.txspotRate.Text) + decimal.Parse(this.txFwds.Text) / divFactor);
                            order.Price = this.txAllin.Text;
                            if (noSideSpot.Side == 1)
                            {
                                noSideSpot.AskAllIn = noSideSpot.AskSpot.Value + noSideSpot.OffsetPoint.Value / divFactor;
                            }
                            else
                            {
                                noSideSpot.BidAllIn = noSideSpot.BidSpot.Value + noSideSpot.OffsetPoint.Value / divFactor;
                            }
                        }

                    }
                };
                this.Invoke(simple);
            }
            else
            {
                NoSideSpot noSideSpot = order.NoSides[0];
                if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && noSideSpot.Side == (int)OrderSide.Sell) ||
                    ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && noSideSpot.Side == (int)OrderSide.Buy))
                {
                    {
                        this.txspotRate.Text = "NA";
                        this.txFwds.Text = "NA";
                        this.txAllin.Text = "NA";
                        order.Price = "";
                    }
                }
                else
                {
                    {
                    this.txspotRate.Text = change4(noSideSpot.Side == (int)OrderSide.Buy ? noSideSpot.AskSpot : noSideSpot.BidSpot);
                    this.txFwds.Text = change4(noSideSpot.OffsetPoint);

                   decimal divFactor = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                   this.txAllin.Text = change4(decimal.Parse(this.txspotRate.Text) + decimal.Parse(this.txFwds.Text) / divFactor);
                   order.Price = this.txAllin.Text;
                       // A side value of 1 fills AskAllIn; any other value fills BidAllIn.
                       if (noSideSpot.Side == 1)
                       {
                           noSideSpot.AskAllIn = noSideSpot.AskSpot.Value + noSideSpot.OffsetPoint.Value / divFactor;
                       }
                       else
                       {
                           noSideSpot.BidAllIn = noSideSpot.BidSpot.Value + noSideSpot.OffsetPoint.Value / divFactor;
                       }
                    }  
                          
                }
            }
        }

        #region 非UI委托
        private void RefreshAmount()
        {
            // Does the same conversion as RefreshAmount1, except that when the leg's side has no
            // usable price, the counter box is set to "0" instead of being converted.
            if (this.InvokeRequired)
            {
                DelRefreshAmount delRefreshAmount;
                delRefreshAmount = RefreshAmount;
                this.Invoke(delRefreshAmount, null);
            }
            else
            {
                isEditAmount = true;
                if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && order.NoSides[0].Side == (int)OrderSide.Sell) ||
                    ((isAskNAN | isAskFwdNAN || isOffsetBidFwdNAN) && order.NoSides[0].Side == (int)OrderSide.Buy))
                {
                    {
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
                    }
                    isEditAmount = false;
                    return;
                }
                {
                    if (dealtCcy != 0)
                    {
                        decimal price = decimal.Parse(order.Price);
                        if (dealtCcy == 1 && !string.IsNullOrEmpty(this.inputAmount1.Text))
                        {
                            this.inputAmount2.Text = (decimal.Parse(this.inputAmount1.EditValue.ToString()) * price / Quotation).ToString();
                        }
                        else if (dealtCcy == 2 && !string.IsNullOrEmpty(this.inputAmount2.Text))
                        {
                            if (price != decimal.Zero)
                                this.inputAmount1.Text = (decimal.Parse(this.inputAmount2.EditValue.ToString()) / price * Quotation).ToString();
                            else
                                this.inputAmount1.Text = "0";
                        }
                    }

                    isEditAmount = false;
                }

            }
        }
        #endregion
        /// <summary>
        /// Copies the UI values into the leg: ids from symbolList, dates as yyyyMMdd, the tenor and
        /// both amounts. The remaining quantities follow Amount1 and Amount2.
        /// </summary>
        void setOrder()
        {
            // The symbol must appear exactly once in symbolList, or Single throws.
            NoSideSpot noSideSpot = order.NoSides[0];
            noSideSpot.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            order.MDGroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();
            noSideSpot.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
            // The date editor holds yyyy/MM/dd; the leg gets yyyyMMdd in invariant form.
            noSideSpot.ValueDate = DateTime.Parse(InputDate.EditValue.ToString()).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
            noSideSpot.ValueDateTenor = cobBoxType.Text;
            // Both boxes must hold a parseable EditValue; decimal.Parse throws on an empty value.
            noSideSpot.Amount1 = decimal.Parse(this.inputAmount1.EditValue.ToString());
            noSideSpot.Amount2 = decimal.Parse(this.inputAmount2.EditValue.ToString());
            noSideSpot.RemainLastQty = noSideSpot.Amount1;
            noSideSpot.RemainCalLastQty = noSideSpot.Amount2;
        }

        /// <summary>
        /// Control.Invoke takes a Delegate, and a method group cannot convert to that type
        /// directly, so the marshalling methods first assign themselves to one of these typed
        /// delegates.
        /// </summary>
        private delegate void Simple();
        private delegate void SimpleAmount();
        private delegate void DelRefreshAmount();
        private delegate void Simplestr(decimal str1, decimal str2);
        private delegate void SimpleBool(bool flag);
        private delegate void SimpleLable();
        private delegate void SimplePrice();
    }
}
