/*
 * Shows and edits one side of a maker's forward FX quote in three groups: a market group (spot and
 * forward points), a client group (market spot plus a margin, market points plus a spread) and an
 * all-in rate. Setting InquiryOrder builds the summary rows and then runs cal, which loads decimal
 * places, raises the title, fills the labels and prices, and loads the list of products in the
 * same group. Lastest then re-prices from IExtPrice. Edits spread through paired event handlers,
 * with flags that stop them looping. changeTitlePrice copies the controls back into the order,
 * updates the title price and fills in the counter amount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivalin.Frame.Utils;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Ats.Model.YG;
using Brivalin.Common;
using Brivalin.Common.Price;
using Ats.Model.Pricing;
using Brivalin.Common.YG.BaseData;
using System.Linq;
using Brivalin.Common.Calender;
using System.Globalization;
using Brivalin.Quariro.Utils.Public;
namespace Brivalin.YG.Plugin.Trading.FX.Spot.Maker
{
    /// <summary>
    /// Whatever the order's side, priceControl2, priceControl4, pointControl2, pointControl5,
    /// pointControl6, marginControl2 and lbAskAllIn hold it: the ask when NoSides[0].Side is 1, the
    /// bid otherwise. The designer gives zero width to the columns that hold priceControl1,
    /// priceControl3, pointControl1, pointControl3, pointControl4, marginControl1 and lbBidAllIn,
    /// so their handlers only run on values set in code.
    /// </summary>
    public class MCFwdUI1 : UserControl, IMakerPanel
    {
        /// <summary>
        /// Price source for getNewSpot, getNewPoint and getTodTom1DPoint. It must be assigned
        /// before Lastest is called.
        /// </summary>
        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }

        /// <summary>
        /// Used only by getSymbolList, which cal calls, so it must be set before an order is
        /// assigned.
        /// </summary>
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        /// <summary>
        /// Supplies the decimal places and the quotation factor that getDps reads for the order's
        /// symbol.
        /// </summary>
        public IYGPair IYGPair { get; set; }

        /// <summary>
        /// Read once in the Load handler to fill yt, so any tenor lookup depends on the control
        /// having loaded.
        /// </summary>
        public IYGTerm IYGTerm { get; set; }

        /// <summary>
        /// Used by ValueDate to roll the server date forward by a tenor for TOD, TOM and 1D
        /// pricing.
        /// </summary>
        public ICalender ICalender { get; set; }

        /// <summary>
        /// Supplies the client-type test and the product group name for the summary rows built in
        /// initSummary.
        /// </summary>
        public IFXCDealBLLService IFXCDealBLLService { get; set; }

        /// <summary>
        /// Products that share the order symbol's group, filled at the end of cal. Price requests
        /// pick from it the one entry whose Symbol equals order.Symbol to read its OfrGrpgId, so
        /// Lastest needs cal to have filled it first.
        /// </summary>
        private List<YgSymbolRt> symbolList = new List<YgSymbolRt>();

        /// <summary>
        /// Terms loaded on Load. Lookups match Shortname (ON, TN, SN or the order's tenor) with
        /// Single to get the TrmCd sent in price requests.
        /// </summary>
        private List<YgTerm> yt = new List<YgTerm>();

        /// <summary>
        /// The order being quoted. Every method below reads NoSides[0] as the one leg shown, so
        /// order must be set before anything but the constructor and theme code runs.
        /// </summary>
        private FXCSpotOrder order = null;

        /// <summary>
        /// Label/value rows rebuilt on each InquiryOrder assignment and exposed through
        /// DealSummary.
        /// </summary>
        private IList<SummaryRow> _dealSummary = null;

        /// <summary>
        /// Decimal places for spot prices, as set by getDps; used for rounding the fetched spot and
        /// for the Dps of the four price controls.
        /// </summary>
        private int SpotDps;
        private int FwdPointDps;
        /// <summary>
        /// FwdToAllinDps and PointToSpotDps are used as powers of ten: forward points are divided
        /// by 10^FwdToAllinDps to reach the all-in rate, and margin points by 10^PointToSpotDps to
        /// reach a spot price.
        /// </summary>
        private int FwdToAllinDps;
        private int PointToSpotDps;
        /// <summary>
        /// Factor in changeTitlePrice's amount conversion: the other amount is Amount1 times the
        /// price divided by it, or Amount2 divided by the price times it.
        /// </summary>
        private int Quotation;
        /// <summary>
        /// These hold composite format strings built by getDps such as "{0:N4}"; only spotDps is
        /// used below, in the price and margin handlers.
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;
        /// <summary>
        /// Last title sent through changeTitle; changeTitlePrice edits the text after '@' in it.
        /// </summary>
        private string currentTitle;

        /// <summary>
        /// Raised by InitPrice while it writes fetched market values, so the handlers for
        /// priceControl2 and pointControl2 return at once instead of pushing each value on to the
        /// client controls.
        /// </summary>
        private bool initFlag = false;

        /// <summary>
        /// Wires every editable control to its handler, then applies the current theme once. At
        /// that point order is still null, so the theme handler only sets label colors.
        /// </summary>
        public MCFwdUI1()
        {
            InitializeComponent();
            this.Load += MCFwdUI_Load;
            priceControl1.PriceChanged += priceControl1_PriceChanged;
            priceControl2.PriceChanged += priceControl2_PriceChanged;
            priceControl3.PriceChanged += priceControl3_PriceChanged;
            priceControl4.PriceChanged += priceControl4_PriceChanged;
            marginControl1.ValueChanged += marginControl1_ValueChanged;
            marginControl2.ValueChanged += marginControl2_ValueChanged;

            pointControl1.ValueChanged += pointControl1_ValueChanged;
            pointControl2.ValueChanged += pointControl2_ValueChanged;
            pointControl3.ValueChanged += pointControl3_ValueChanged;
            pointControl4.ValueChanged += pointControl4_ValueChanged;
            pointControl5.ValueChanged += pointControl5_ValueChanged;
            pointControl6.ValueChanged += pointControl6_ValueChanged;
            Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            // Passing nulls is fine because the handler never reads sender or e.
            ThemeAndMainColor_ThemeChanged(null, null);
        }

        /// <summary>
        /// Runs on every global theme change until Dispose unsubscribes it. Any theme other than
        /// black or white gets the same colors as white.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, Frame.Utils.StyleEventArgs e)
        {
            switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    labelControl1.BackColor = lbPairM.BackColor = lbPairC.BackColor = Color.FromArgb(107, 107, 107);
                    labelControl2.BackColor = lbSpotDate.BackColor = lbSettlType.BackColor = lbValueDate.BackColor = Color.FromArgb(51, 51, 51);
                    lbPairA.BackColor = Color.FromArgb(107, 107, 107);
                    // This later assignment wins in the black theme: labelControl1, lbPairA,
                    // lbPairM and lbPairC end transparent, and only labelControl2 and the three
                    // date labels keep the color set two lines above.
                    labelControl1.BackColor = lbPairA.BackColor = lbPairM.BackColor = lbPairC.BackColor = Color.Transparent;
                    break;
                case "white":
                    labelControl1.BackColor = lbPairM.BackColor = lbPairC.BackColor = Color.FromArgb(69, 189, 108);
                    labelControl2.BackColor = lbSpotDate.BackColor = lbSettlType.BackColor = lbValueDate.BackColor = Color.FromArgb(69, 189, 108);
                    lbPairA.BackColor = Color.FromArgb(69, 189, 108);
                    break;
                default:
                    labelControl1.BackColor = lbPairM.BackColor = lbPairC.BackColor = Color.FromArgb(69, 189, 108);
                    labelControl2.BackColor = lbSpotDate.BackColor = lbSettlType.BackColor = lbValueDate.BackColor = Color.FromArgb(69, 189, 108);
                    lbPairA.BackColor = Color.FromArgb(69, 189, 108);
                    break;
            }
            // Once an order is loaded, the control colors in InitControl are re-applied for the
            // new theme.
            if (order != null && order.NoSides[0] != null)
            {
                InitControl(order.NoSides[0].Side);
            }
        }

        /// <summary>
        /// Fills yt, which getTodTom1DPoint and getNewPoint search with Single; a tenor lookup
        /// before Load finds an empty list and throws.
        /// </summary>
        private void MCFwdUI_Load(object sender, EventArgs e)
        {
            yt = IYGTerm.GetTerms();
        }

        /// <summary>
        /// Reads all precision settings for order.Symbol, so order must be set. Each count also
        /// becomes a format string; for example, a SpotDps of 4 gives "{0:N4}", which shows 6.13 as
        /// 6.1300.
        /// </summary>
        private void getDps()
        {
            SpotDps = IYGPair.GetDps(order.Symbol);
            FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);
            spotDps = "{0:N" + SpotDps.ToString() + "}";
            fwdPointDps = "{0:N" + FwdPointDps.ToString() + "}";
            fwdToAllinDps = "{0:N" + FwdToAllinDps.ToString() + "}";
            pointToSpotDps = "{0:N" + PointToSpotDps.ToString() + "}";
            Quotation = IYGPair.GetQuotation(order.Symbol);
        }

        /// <summary>
        /// Fixed security type string this panel reports through IMakerPanel.
        /// </summary>
        public string SecurityType
        {
            get { return "FXCFwd"; }
        }

        /// <summary>
        /// 订单属性主体对象
        /// </summary>
        public Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder InquiryOrder
        {
            get { return order; }
            // A value that is not an FXCSpotOrder is stored as null. initSummary runs first and
            // logs its own errors, then cal sets up the whole panel and needs a non-null order
            // with at least one NoSides entry.
            set
            {
                order = value as FXCSpotOrder;
                initSummary();
                cal();
            }
        }

        /// <summary>
        /// Returns true whatever flag is passed; nothing here is checked.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }

        /// <summary>
        /// Calls from a worker thread are marshalled to the UI thread with a blocking Invoke of
        /// this same method, which then takes the else branch.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool simple = new SimpleBool(SetEnable);
                this.Invoke(simple, new object[] { flag });
            }
            else
            {
                this.Enabled = flag;
            }
        }

        /// <summary>
        /// 交易事件（市商报出的价格会改变交易卡上的订单标题）
        /// </summary>
        public event ChangedStrDel ChangeTitle;

        public event ChangedStrDel ChangePrice;

        /// <summary>
        /// currentTitle is only updated when a ChangeTitle handler is attached, and
        /// changeTitlePrice splits currentTitle on '@', so it relies on a subscriber having been
        /// present when cal raised the title.
        /// </summary>
        private void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                //调用改变订单标题事件
                currentTitle = str;
                ChangeTitle(str);
            }
        }

        /// <summary>
        /// 订单总结列表
        /// </summary>
        public IList<SummaryRow> DealSummary
        {
            get
            {
                return _dealSummary;
            }
        }

        /// <summary>
        /// 0 selects the Chinese label and summary texts, 1 selects the English ones; fixed when
        /// the control is created.
        /// </summary>
        private Int32 m_language = EnvDef.CurrentLanguageType == Brivalin.Quariro.Utils.Public.Objects.LanguageType.ZH_CN ? 0 : 1;

        /// <summary>
        /// Order matters here: getNewPoint computes the all-in bid/ask from the spot that
        /// getNewSpot has just stored, and InitPrice then redisplays both. Needs cal (symbolList,
        /// decimal places) and Load (yt) to have run.
        /// </summary>
        public void Lastest()
        {
            getNewSpot();
            getNewPoint();
            InitPrice();
        }

        /// <summary>
        /// 获取最新的即期价格
        /// </summary>
        private void getNewSpot()
        {
            NoSideSpot spot = order.NoSides[0];
            Decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            // The request is keyed by the leg's spot date and the OfrGrpgId of the matching
            // symbolList entry, and asks for no cached value. Single throws when symbolList has no
            // match or more than one.
            PriceParas paras = new PriceParas
                            {
                                Date = spot.SpotDate,
                                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                                Symbol = InquiryOrder.Symbol,
                                Type = "01",
                                IsCache = false
                            };

            var tempResult = IExtPrice.GetNewPrice(paras);
            if (tempResult != null)
            {
                // Both the working price and the MK copy are set. The MK copies keep the market
                // value that initSummary shows, while the working fields may later be overwritten
                // from the controls by setOrder.
                spot.BidSpot = spot.MKBidSpot = setDps(tempResult.Spot_Buy_Prc, SpotDps);
                spot.AskSpot = spot.MKAskSpot = setDps(tempResult.Spot_Sell_Prc, SpotDps);
            }
            else
            {
                // With no price returned, both copies are cleared, so InitPrice shows 0 and
                // getNewPoint leaves the all-in prices null.
                spot.BidSpot = null;
                spot.AskSpot = null;
                spot.MKBidSpot = null;
                spot.MKAskSpot = null;
            }
        }
        /// <summary>
        /// TOD combines the ON and TN point quotes through TenorUtils.getTodPoint. TOM uses the TN
        /// quote alone, and 1D uses the SN quote. Each request dates the quote at ValueDate for
        /// that tenor, with the slashes removed to give yyyyMMdd, and allows a cached value. Any
        /// other tenor returns null.
        /// </summary>
        private ExtOfrPrice getTodTom1DPoint(string _tenor)
        {
            if (_tenor == "TOD")
            {
                PriceParas paras = new PriceParas
                {
                    Date = ValueDate(order.Symbol,"ON").Replace("/", ""),
                    Tenor = yt.Single(obj => "ON".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                PriceParas paras2 = new PriceParas
                {
                    Date = ValueDate(order.Symbol, "TN").Replace("/", ""),
                    Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                var tempResult = IExtPrice.GetNewPrice(paras);
                var tempResult2 = IExtPrice.GetNewPrice(paras2);
                return TenorUtils.getTodPoint(tempResult, tempResult2);
            }
            else if (_tenor == "TOM")
            {
                PriceParas paras = new PriceParas
                {
                    Date = ValueDate(order.Symbol, "TN").Replace("/", ""),
                    Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                var tempResult = IExtPrice.GetNewPrice(paras);
                return TenorUtils.getToMPoint(tempResult);
            }
            else if (_tenor == "1D")
            {
                PriceParas paras = new PriceParas
                {
                    Date = ValueDate(order.Symbol, "SN").Replace("/", ""),
                    Tenor = yt.Single(obj => "SN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                var tempResult = IExtPrice.GetNewPrice(paras);
                return TenorUtils.get1DPoint(tempResult);
            }
            else
                return null;
        }
        /// <summary>
        /// Converts today's server date to a yyyyMMdd integer and asks ICalender for the date
        /// reached by the given period for the pair, formatted as yyyy/MM/dd in the invariant
        /// culture. Any exception is logged and the empty string is returned, which callers pass on
        /// as the date.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string date = "";
            string temp = "";
            try
            {
                temp = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");
                date = ICalender.AdvanceDateSimple(pair, int.Parse(temp), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            }
            catch (Exception exc)
            {
                LogHelper.Error(exc);
            }
            return date;
        }
        private void getNewPoint()
        {
            ExtOfrPrice tempResult = null;
            // Short tenors are priced by getTodTom1DPoint. Every other tenor asks for points at
            // the leg's own ValueDate, sending a null tenor code for "Broken" and otherwise the
            // TrmCd of the yt entry whose Shortname equals the tenor; a tenor missing from yt
            // makes Single throw.
            if(order.NoSides[0].ValueDateTenor == "TOD" || order.NoSides[0].ValueDateTenor == "TOM" || order.NoSides[0].ValueDateTenor == "1D")
            {
                tempResult = getTodTom1DPoint(order.NoSides[0].ValueDateTenor);
            }
            else
            {
                PriceParas paras = new PriceParas
                {
                    Date = order.NoSides[0].ValueDate,
                    Tenor = order.NoSides[0].ValueDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].ValueDateTenor.Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = false
                };
                tempResult = IExtPrice.GetNewPrice(paras);
            }
            NoSideSpot spot = order.NoSides[0];
            if (tempResult != null)
            {
                spot.BidForwardPoint = spot.MKBidForwardPoint = setDps(tempResult.Buy_Swppt_Num, FwdPointDps);
                spot.AskForwardPoint = spot.MKAskForwardPoint = setDps(tempResult.Sell_Swppt_Num, FwdPointDps);
                // Both powers are built as decimals from Math.Pow; for example, an exponent of 4
                // gives 10000.
                Decimal pointToAllInDecimal = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                Decimal pointToSpot = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                if (spot.BidSpot != null && spot.BidForwardPoint != null)
                {
                    // Example with both exponents 4: spot 6.1288, margin 5, points 13.71 and
                    // spread 0 give 6.1288 + 0.0005 + 0.001371 = 6.130671. The all-in is only
                    // computed when both the spot and the points are present.
                    spot.BidPrice = spot.BidSpot + spot.BidVolumeMargin / pointToSpot + (spot.BidForwardPoint + spot.BidFwdSpread) / pointToAllInDecimal;
                }
                else
                {
                    spot.BidPrice = null;
                }
                if (spot.AskSpot != null && spot.AskForwardPoint != null)
                {
                    spot.AskPrice = spot.AskSpot + spot.AskVolumeMargin / pointToSpot + (spot.AskForwardPoint + spot.AskFwdSpread) / pointToAllInDecimal;
                }
                else
                {
                    spot.AskPrice = null;
                }
            }
            else
            {
                // With no points returned, every forward and all-in field on the leg is cleared,
                // whatever spot was fetched.
                spot.BidForwardPoint = null;
                spot.AskForwardPoint = null;
                spot.MKBidForwardPoint = null;
                spot.MKAskForwardPoint = null;
                spot.BidPrice = null;
                spot.AskPrice = null;
            }
        }
        /// <summary>
        /// 将 decimal? 型 按精度处理
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dps"></param>
        /// <returns></returns>
        private decimal? setDps(decimal? value, int dps)
        {
            // Null passes through. Otherwise rounding is to dps places with midpoints away from
            // zero, so 6.12345 at 4 places becomes 6.1235 and -6.12345 becomes -6.1235.
            if (value == null) return null;
            else return decimal.Round(value.Value, dps, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// setOrder first copies the visible client controls into the leg. Then the all-in for the
        /// order's side (ask for Side 1, bid otherwise) becomes order.Price and the text after '@'
        /// in the title.
        /// </summary>
        public void changeTitlePrice()
        {
            setOrder();
            NoSideSpot spot = order.NoSides[0];
            string priceMap = "{0:N" + spot.Dps.ToString() + "}";
            // currentTitle must contain '@'. The titles built in cal end with " @" and then either
            // the N4 price or nothing, so an empty tail means no price has been shown yet.
            string currentTitle1 = currentTitle.Split('@')[1];
            if (currentTitle1 == "")
            {
                // The price added here uses the decimal's own ToString, not the N4 form that cal
                // uses.
                currentTitle += (spot.Side == 1 ? spot.AskPrice : spot.BidPrice).ToString();
                order.Price = (spot.Side == 1 ? order.NoSides[0].AskPrice : spot.BidPrice).ToString();
            }
            else
            {
                currentTitle = currentTitle.Split('@')[0] + "@" + (spot.Side == 1 ? spot.AskPrice : spot.BidPrice).ToString();
                order.Price = (spot.Side == 1 ? spot.AskPrice : spot.BidPrice).ToString();
            }
            string map2 = "{0:N2}";
            //设置对方币种的金额
            if (spot.DealCCY == "1")
            {
                // DealCCY "1" means the base currency is dealt (see the dealt-currency summary
                // row), so Amount2 is derived. For example, 1,000,000 × 6.1318 / 1 gives
                // "6,131,800.00", which is parsed back. Formatting with N2 and parsing again
                // rounds the result to two decimals.
                spot.Amount2 = decimal.Parse(string.Format(map2, spot.Amount1 * decimal.Parse(order.Price) / Quotation));
            }
            else
            {
                // Amount1 is derived from Amount2 only when a non-zero price exists; otherwise it
                // keeps its value, so nothing is divided by zero.
                if (string.IsNullOrEmpty(order.Price) || decimal.Parse(order.Price) == decimal.Zero)
                {

                }
                else
                {
                    spot.Amount1 = decimal.Parse(string.Format(map2, spot.Amount2 / decimal.Parse(order.Price) * Quotation));
                }
            }
            changeTitle(currentTitle);
        }

        private int orderHeight;
        /// <summary>
        /// 订单高度
        /// </summary>
        public int OrderHeight
        {
            get
            {
                return orderHeight;
            }
            set
            {
                orderHeight = value;
            }
        }

        private int orderWidth;
        /// <summary>
        /// 订单宽度
        /// </summary>
        public int OrderWidth
        {
            get
            {
                return orderWidth;
            }
            set
            {
                orderWidth = value;
            }
        }

        /// <summary>
        /// Rebuilds the rows on each order assignment, in Chinese or English according to
        /// m_language. A blank row splits the client/trader block from the deal block. If anything
        /// throws, the error is logged and _dealSummary keeps only the rows added before the
        /// failure.
        /// </summary>
        private void initSummary()
        {
            try
            {
                string posSMonth = order.NoSides[0].ValueDate;
                _dealSummary = new List<SummaryRow>();
                if (m_language == 0)
                {
                    _dealSummary.Add(new SummaryRow("客户:", InquiryOrder.TakerID));
                    _dealSummary.Add(new SummaryRow("客户组:", InquiryOrder.TakerGroup));
                    _dealSummary.Add(new SummaryRow("客户类型:", IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));
                    _dealSummary.Add(new SummaryRow("交易员:", LocalEnv.UserInfo.UserName));
                    _dealSummary.Add(new SummaryRow("交易员所在组:", LocalEnv.UserInfo.GroupName));
                    _dealSummary.Add(new SummaryRow("", ""));
                    _dealSummary.Add(new SummaryRow("交易类型:", "FXFWD"));
                    _dealSummary.Add(new SummaryRow("交易事件:", "远期"));
                    _dealSummary.Add(new SummaryRow("货币对:", order.Symbol));
                    // The description reads "I <Buy|Sell> <Amount1> <base> VS <quote> <value
                    // date>(<tenor>) @<price or NA>". Buy/Sell comes from NoSides[0].Side, while
                    // the amount rows below use order.Side. Dates go from yyyyMMdd to yyyy/MM/dd
                    // by inserting '/' at index 4 and then at index 7.
                    _dealSummary.Add(new SummaryRow("描述:", string.Format("I {0} {1} {2} VS {3} {4}({5}) @{6}", order.NoSides[0].Side == 2 ? "Buy" : "Sell", order.NoSides[0].Amount1.ToString("N2"), order.Symbol.Split('/')[0], order.Symbol.Split('/')[1], order.NoSides[0].ValueDate.Insert(4, "/").Insert(7, "/"), order.NoSides[0].ValueDateTenor, String.IsNullOrEmpty(order.Price) ? "NA" : order.Price)));
                    _dealSummary.Add(new SummaryRow("交易货币:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
                    // When order.Side is 2, Amount1 is shown positive and Amount2 negated, for
                    // example 1,000,000.00/-6,131,800.00. Any other side gives the reverse signs.
                    _dealSummary.Add(new SummaryRow("交易量:", order.Side == 2 ? (order.NoSides[0].Amount1.ToString("N2") + "/" + ((-1) * order.NoSides[0].Amount2).ToString("N2")) : ((-1) * order.NoSides[0].Amount1).ToString("N2") + "/" + order.NoSides[0].Amount2.ToString("N2")));
                    _dealSummary.Add(new SummaryRow("产品分组:", IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
                    _dealSummary.Add(new SummaryRow("即期起息日:", order.NoSides[0].SpotDate.Insert(4, "/").Insert(7, "/")));
                    _dealSummary.Add(new SummaryRow("到期日:", order.NoSides[0].ValueDate.Insert(4, "/").Insert(7, "/")));
                    // Spot and points come from the MK fields, which hold the fetched market
                    // values, not from the client-adjusted values.
                    _dealSummary.Add(new SummaryRow("即期价:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidSpot) : ConvertToString(order.NoSides[0].MKAskSpot)));
                    _dealSummary.Add(new SummaryRow("远期点:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidForwardPoint) : ConvertToString(order.NoSides[0].MKAskForwardPoint)));
                    _dealSummary.Add(new SummaryRow("即期/远期 点差:", order.Side == 2 ? (order.NoSides[0].MKBidVolumeMargin.ToString() + "/" + order.NoSides[0].MKBidFwdSpread.ToString()) : (order.NoSides[0].MKAskVolumeMargin.ToString() + "/" + order.NoSides[0].MKAskFwdSpread.ToString())));
                    _dealSummary.Add(new SummaryRow("客户即期全价:", ConvertToString(order.NoSides[0].spotRate)));
                    _dealSummary.Add(new SummaryRow("全价:", String.IsNullOrEmpty(order.Price) ? "NA" : order.Price));

                }
                else
                {
                    _dealSummary.Add(new SummaryRow("Client:", InquiryOrder.TakerID));
                    _dealSummary.Add(new SummaryRow("Client Group:", InquiryOrder.TakerGroup));
                    _dealSummary.Add(new SummaryRow("Client Type:", IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));
                    _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
                    _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
                    _dealSummary.Add(new SummaryRow("", ""));
                    _dealSummary.Add(new SummaryRow("Type:", "FXFWD"));
                    _dealSummary.Add(new SummaryRow("Event:", "远期"));
                    _dealSummary.Add(new SummaryRow("Symbol:", order.Symbol));
                    _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2} VS {3} {4}({5}) @{6}", order.NoSides[0].Side == 2 ? "Buy" : "Sell", order.NoSides[0].Amount1.ToString("N2"), order.Symbol.Split('/')[0], order.Symbol.Split('/')[1], order.NoSides[0].ValueDate.Insert(4, "/").Insert(7, "/"), order.NoSides[0].ValueDateTenor, String.IsNullOrEmpty(order.Price) ? "NA" : order.Price)));
                    _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
                    _dealSummary.Add(new SummaryRow("Deal Amount:", order.Side == 2 ? (order.NoSides[0].Amount1.ToString("N2") + "/" + ((-1) * order.NoSides[0].Amount2).ToString("N2")) : ((-1) * order.NoSides[0].Amount1).ToString("N2") + "/" + order.NoSides[0].Amount2.ToString("N2")));
                    _dealSummary.Add(new SummaryRow("Instrument:", IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
                    _dealSummary.Add(new SummaryRow("Spot Date:", order.NoSides[0].SpotDate.Insert(4, "/").Insert(7, "/")));
                    _dealSummary.Add(new SummaryRow("Value Date:", order.NoSides[0].ValueDate.Insert(4, "/").Insert(7, "/")));
                    _dealSummary.Add(new SummaryRow("Spot Rate:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidSpot) : ConvertToString(order.NoSides[0].MKAskSpot)));
                    _dealSummary.Add(new SummaryRow("PTS:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidForwardPoint) : ConvertToString(order.NoSides[0].MKAskForwardPoint)));
                    _dealSummary.Add(new SummaryRow("Spot/Fwd Spread:", order.Side == 2 ? (order.NoSides[0].MKBidVolumeMargin.ToString() + "/" + order.NoSides[0].MKBidFwdSpread.ToString()) : (order.NoSides[0].MKAskVolumeMargin.ToString() + "/" + order.NoSides[0].MKAskFwdSpread.ToString())));
                    _dealSummary.Add(new SummaryRow("Client Spot Rate:", ConvertToString(order.NoSides[0].spotRate)));
                    _dealSummary.Add(new SummaryRow("Allin Rate:", String.IsNullOrEmpty(order.Price) ? "NA" : order.Price));
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
        }
        /// <summary>
        /// Null nullable decimals print as "NA", the same marker the summary uses for a missing
        /// price.
        /// </summary>
        private string ConvertToString(decimal? value)
        {
            if (value != null) return value.Value.ToString();
            else return "NA";
        }
        /// <summary>
        /// 计算
        /// </summary>
        private void cal()
        {
            // getDps has to run first: InitPrice and InitControl use the decimal places it sets.
            // The title below also needs ValueDate in yyyyMMdd form.
            getDps();
            NoSideSpot spot = order.NoSides[0];
            // The title reads "<side> <amount> <base> vs <quote> <value date>(<tenor>) @<price>",
            // with the price shown to four decimals, or left blank while no price is set. A set
            // order.Price must parse as a number and ValueDate must be yyyyMMdd, or this throws
            // before any control is filled.
            if (m_language == 0)
                changeTitle(
                          string.Format("{0} {2} {1} vs {3} {4}({5}) @{6}",
                          spot.Side == 1 ? "银行卖" : "银行买",
                          order.Symbol.Split('/')[0],
                          spot.Amount1.ToString(),
                          order.Symbol.Split('/')[1],
                          DateTime.ParseExact(spot.ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo),
                          spot.ValueDateTenor,
                          String.IsNullOrEmpty(order.Price) ? "" : decimal.Parse(order.Price).ToString("N4")));
            else
                changeTitle(
                          string.Format("Bank {0} {2} {1} vs {3} {4}({5}) @{6}",
                          spot.Side == 1 ? "Sell" : "Buy",
                          order.Symbol.Split('/')[0],
                          spot.Amount1.ToString(),
                          order.Symbol.Split('/')[1],
                          DateTime.ParseExact(spot.ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo),
                          spot.ValueDateTenor,
                          String.IsNullOrEmpty(order.Price) ? "" : decimal.Parse(order.Price).ToString("N4")));
            // InitLable, InitPrice and InitControl each marshal to the UI thread themselves, so
            // cal may be called from any thread.
            InitLable();
            InitPrice();
            InitControl(spot.Side);
            try
            {
                // The product group list is loaded last and any failure is only logged, so the
                // panel still shows but a later Lastest will fail on its symbolList lookup.
                if (!string.IsNullOrEmpty(spot.SymbolID))
                {
                    getSymbolList(decimal.Parse(spot.SymbolID));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// 获取同组产品列表
        /// </summary>
        /// <param name="symbolId"></param>
        private void getSymbolList(decimal symbolId)
        {
            // Looks up the row for the order's SymbolID, then replaces symbolList with every row
            // that has the same SymbolGroupId.
            YgSymbolRt model = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(model.SymbolGroupId);
        }
        /// <summary>
        /// 初始化控件标题（货币）
        /// </summary>
        private void InitLable()
        {
            // Marshals to the UI thread if needed. In English the headers come from the symbol
            // with '/' changed to '.', so USD/CNY gives "USD.CNY-Market", "USD.CNY-Client" and
            // "USD.CNY-All In"; the Chinese headers are fixed text. The dates must be in yyyyMMdd
            // form or ParseExact throws.
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(InitLable);
                this.Invoke(simple);
            }
            else
            {
                NoSideSpot spot = order.NoSides[0];
                if (m_language == 0)
                {
                    lbPairM.Text = "基准价格/点差";
                    lbPairC.Text = "客户价格/点差";
                    lbPairA.Text = "最终价格";
                }
                else
                {
                    lbPairM.Text = order.Symbol.Replace("/", ".") + "-Market";
                    lbPairC.Text = order.Symbol.Replace("/", ".") + "-Client";
                    lbPairA.Text = order.Symbol.Replace("/", ".") + "-All In";
                }
                lbSettlType.Text = order.NoSides[0].ValueDateTenor;
                lbSpotDate.Text = DateTime.ParseExact(order.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                lbValueDate.Text = DateTime.ParseExact(order.NoSides[0].ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            }
        }
        /// <summary>
        /// 初始化控件精度与样式
        /// </summary>
        private void InitControl(int a)
        {
            // Gives all four price controls the spot decimal places and makes priceControl4,
            // marginControl2, pointControl5 and pointControl6 editable, so the client spot,
            // margin, points and spread are the values a user can change. The color codes are
            // strings the controls interpret. The parameter is not read.
            if (this.InvokeRequired)
            {
                SimpleControl simple = new SimpleControl(InitControl);
                this.Invoke(simple, new object[] { a });
            }
            else
            {
                priceControl1.Dps = SpotDps;
                priceControl2.Dps = SpotDps;
                priceControl3.Dps = SpotDps;
                priceControl4.Dps = SpotDps;
                switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        priceControl1.Color = "51";
                        priceControl2.Color = "L";
                        priceControl3.Color = "51";
                        priceControl4.Color = "L";
                        priceControl4.EditEnable = true;
                        marginControl1.Color = "B";
                        marginControl2.Color = "B";
                        marginControl2.EditEnable = true;

                        pointControl1.Color = "51";
                        pointControl2.Color = "L";
                        pointControl3.Color = "B";
                        pointControl4.Color = "51";
                        pointControl5.Color = "L";
                        pointControl5.EditEnable = true;
                        pointControl6.Color = "B";
                        pointControl6.EditEnable = true;
                        lbBidAllIn.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                        // In the black theme these assignments override the ones just above, so
                        // priceControl2 and pointControl2 end as "d" and priceControl4 and
                        // pointControl5 as "D".
                        priceControl2.Color = "d";
                        priceControl4.Color = "D";
                        pointControl2.Color = "d";
                        pointControl5.Color = "D";
                        lbAskAllIn.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#1d1c1c");
                        lbAskAllIn.Appearance.ForeColor = System.Drawing.ColorTranslator.FromHtml("#00e5e5");
                        break;
                    case "white":
                    default:
                        priceControl1.Color = "G";
                        priceControl2.Color = "Y";
                        priceControl3.Color = "G";
                        priceControl4.Color = "C";
                        priceControl4.EditEnable = true;
                        marginControl1.Color = "G";
                        marginControl2.Color = "C";
                        marginControl2.EditEnable = true;

                        pointControl1.Color = "G";
                        pointControl2.Color = "Y";
                        pointControl3.Color = "G2";
                        pointControl4.Color = "G";
                        pointControl5.Color = "C";
                        pointControl5.EditEnable = true;
                        pointControl6.Color = "C";
                        pointControl6.EditEnable = true;
                        lbBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
                        lbAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                        break;
                }
            }
        }
        /// <summary>
        /// 初始化价格
        /// </summary>
        private void InitPrice()
        {
            // Loads the side's fetched values into the controls, writing 0 when a value is
            // missing. The market spot and points are written under initFlag, so their handlers do
            // not recompute the client values from each other while both are changing.
            if (this.InvokeRequired)
            {
                SimplePrice simple = new SimplePrice(InitPrice);
                this.Invoke(simple);
            }
            else
            {
                NoSideSpot spot = order.NoSides[0];
                Decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                if (spot.Side == 2)
                {
                    initFlag = true;
                    if (spot.BidSpot != null)
                        RefreshPrice(priceControl2, spot.BidSpot.ToString(), SpotDps);
                    else RefreshPrice(priceControl2, "0", SpotDps);
                    if (spot.BidForwardPoint != null)
                        RefreshPoint(pointControl2, spot.BidForwardPoint.ToString());
                    else RefreshPoint(pointControl2, "0");
                    initFlag = false;
                    // Client spot = market spot + margin / 10^PointToSpotDps. For example, 6.1299
                    // with a margin of 5 and an exponent of 4 shows 6.1304.
                    if (spot.BidSpot != null)
                        RefreshPrice(priceControl4, (spot.BidSpot.Value+spot.BidVolumeMargin/pow).ToString(), SpotDps);
                    else RefreshPrice(priceControl4, "0", SpotDps);
                    // isMargin2Changed stops priceControl4_PriceChanged from turning the client
                    // spot back into a margin while the margin is being written. The spread is
                    // written last; through pointControl6_ValueChanged it sets the client points
                    // and the all-in.
                    isMargin2Changed = true;
                    marginControl2.Value = string.Format("{0:N0}", spot.BidVolumeMargin);
                    isMargin2Changed = false;
                    RefreshPoint(pointControl6, spot.BidFwdSpread.ToString());
                }
                else
                {
                    initFlag = true;
                    if (spot.AskSpot != null)
                        RefreshPrice(priceControl2, spot.AskSpot.ToString(), SpotDps);
                    else RefreshPrice(priceControl2, "0", SpotDps);
                    if (spot.AskForwardPoint != null)
                        RefreshPoint(pointControl2, spot.AskForwardPoint.ToString());
                    else RefreshPoint(pointControl2, "0");
                    initFlag = false;
                    if (spot.AskSpot != null)
                        RefreshPrice(priceControl4, (spot.AskSpot.Value+spot.AskVolumeMargin/pow).ToString(), SpotDps);
                    else RefreshPrice(priceControl4, "0", SpotDps);
                    isMargin2Changed = true;
                    marginControl2.Value = string.Format("{0:N0}", spot.AskVolumeMargin);
                    isMargin2Changed = false;
                    RefreshPoint(pointControl6, spot.AskFwdSpread.ToString());
                }
            }
        }

        #region 点差修改事件函数

        /// <summary>
        /// Each flag is true only while its handler is pushing a value into a linked control. The
        /// linked control's handler checks the flag and skips its reverse calculation, which stops
        /// client = market + spread and spread = client − market from calling each other forever.
        /// </summary>
        bool ispoint1Changed = false;
        bool ispoint2Changed = false;

        bool ispoint3Changed = false;
        bool ispoint4Changed = false;

        bool ispoint5Changed = false;
        bool ispoint6Changed = false;

        /// <summary>
        /// Market bid points changed: the client bid points become the new points plus the current
        /// bid spread (PointValue if set, else Value), and the bid all-in is refreshed.
        /// </summary>
        private void pointControl1_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint1Changed = true;
            RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value)).ToString());
            RefreshAllin("Bid");
            ispoint1Changed = false;
        }
        /// <summary>
        /// Market points for the shown side changed: client points = market + spread. For example,
        /// 13.88 + 0.5 gives 14.38. ispoint2Changed stops pointControl5's handler from recomputing
        /// the spread.
        /// </summary>
        private void pointControl2_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint2Changed = true;
            RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value)).ToString());
            RefreshAllin("Ask");
            ispoint2Changed = false;
        }

        /// <summary>
        /// Bid spread changed: client bid points = spread + market bid points. Skipped while
        /// pointControl4's handler is the one writing the spread.
        /// </summary>
        private void pointControl3_ValueChanged(string temp)
        {
            if (!ispoint4Changed)
            {
                ispoint3Changed = true;
                RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");
                ispoint3Changed = false;
            }
        }
        /// <summary>
        /// Client bid points edited: the spread becomes client − market. Skipped while the spread
        /// or market handlers are writing these points.
        /// </summary>
        private void pointControl4_ValueChanged(string temp)
        {
            if (!ispoint3Changed && !ispoint1Changed)
            {
                ispoint4Changed = true;
                RefreshPoint(pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");
                ispoint4Changed = false;
            }
        }

        /// <summary>
        /// Client points edited on the shown side: spread = client − market, so 15 against market
        /// 13.88 sets the spread to 1.12, and the all-in is refreshed. Skipped while the spread or
        /// market handlers are writing these points.
        /// </summary>
        private void pointControl5_ValueChanged(string temp)
        {
            if (!ispoint6Changed && !ispoint2Changed)
            {
                ispoint5Changed = true;
                RefreshPoint(pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                ispoint5Changed = false;
            }
        }

        /// <summary>
        /// Spread edited on the shown side: client points = spread + market, and the all-in is
        /// refreshed. Skipped while pointControl5's handler is writing the spread.
        /// </summary>
        private void pointControl6_ValueChanged(string temp)
        {
            if (!ispoint5Changed)
            {
                ispoint6Changed = true;
                RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                ispoint6Changed = false;
            }
        }

        #endregion

        #region 价格修改事件函数

        /// <summary>
        /// Flags for the price handlers, used with isMargin1Changed and isMargin2Changed below so
        /// that the client price and the margin do not recompute each other in a loop.
        /// </summary>
        bool isPrice1Changed = false;
        bool isPrice2Changed = false;

        bool isPrice3Changed = false;
        bool isPrice4Changed = false;

        /// <summary>
        /// Market bid spot changed: client bid spot = market + margin1 / 10^PointToSpotDps,
        /// formatted to SpotDps places. Returns at once while InitPrice holds initFlag.
        /// </summary>
        private void priceControl1_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice1Changed = true;
            Decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(obj) + decimal.Parse(marginControl1.Value) / pow), SpotDps);
            isPrice1Changed = false;
        }

        /// <summary>
        /// Market spot for the shown side changed: the client spot is recomputed from
        /// marginControl2. For example, 6.1299 + 5/10000 gives "6.1304" with SpotDps 4.
        /// </summary>
        private void priceControl2_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice2Changed = true;
            Decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(obj) + decimal.Parse(marginControl2.Value) / pow), SpotDps);
            isPrice2Changed = false;
        }

        /// <summary>
        /// Client bid spot edited: the margin becomes (client − market) × 10^PointToSpotDps,
        /// formatted to a whole number. Skipped while marginControl1's handler is writing the
        /// price.
        /// </summary>
        private void priceControl3_PriceChanged(string obj)
        {
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                Decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                Decimal temp = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * pow;
                marginControl1.Value = string.Format("{0:N0}", temp);
                RefreshAllin("Bid");
                isPrice3Changed = false;
            }
        }

        /// <summary>
        /// Client spot edited on the shown side: for example, 6.1310 − 6.1299 = 0.0011 × 10000 puts
        /// "11" in marginControl2, and the all-in is refreshed. Skipped while marginControl2's
        /// handler is writing the price.
        /// </summary>
        private void priceControl4_PriceChanged(string obj)
        {
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                Decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                Decimal temp = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * pow;
                marginControl2.Value = string.Format("{0:N0}", temp);
                RefreshAllin("Ask");
                isPrice4Changed = false;
            }
        }
        #endregion

        #region 量修改事件函数
        /// <summary>
        /// Each flag is true while a margin handler writes the client price; the client price
        /// handlers check it and do not recompute the margin.
        /// </summary>
        bool isMargin1Changed = false;
        bool isMargin2Changed = false;

        /// <summary>
        /// Bid margin changed: client bid spot = market bid spot + margin / 10^PointToSpotDps, then
        /// the bid all-in is refreshed. Skipped while priceControl3's handler set this margin.
        /// </summary>
        private void marginControl1_ValueChanged(string temp)
        {
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                Decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(priceControl1.Price) + decimal.Parse(temp) / pow), SpotDps);
                RefreshAllin("Bid");
                isMargin1Changed = false;
            }
        }

        /// <summary>
        /// Margin edited on the shown side: client spot = market spot + margin / 10^PointToSpotDps,
        /// then the all-in is refreshed. Skipped while priceControl4's handler set this margin.
        /// </summary>
        private void marginControl2_ValueChanged(string temp)
        {
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                Decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / pow), SpotDps);
                RefreshAllin("Ask");
                isMargin2Changed = false;
            }
        }

        #endregion

        #region 刷新报价

        /// <summary>
        /// All-in = client spot + client points / 10^FwdToAllinDps, shown as unrounded decimal
        /// text. For example, 6.1304 + 13.88/10000 gives 6.131788. "Bid" updates the zero-width bid
        /// label; "Ask" updates lbAskAllIn, which shows whichever side the order has. Any other
        /// string changes nothing.
        /// </summary>
        private void RefreshAllin(string str)
        {
            if (this.InvokeRequired)
            {
                AllInDel simple = new AllInDel(RefreshAllin);
                this.Invoke(simple, new object[] { str });
            }
            else
            {
                decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                if (str == "Bid")
                {
                    lbBidAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value) / pow).ToString();
                }
                else if (str == "Ask")
                {
                    lbAskAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value) / pow).ToString();

                }
            }
        }

        private delegate void AllInDel(string str);
        private delegate void PointDel(PointControl obj, string str);
        /// <summary>
        /// Normalizes the text through DecimalToString and writes it to both Value and PointValue.
        /// Readers elsewhere take PointValue when it is non-null and fall back to Value. Marshals
        /// to the UI thread when needed.
        /// </summary>
        private void RefreshPoint(PointControl pointControl, string str)
        {
            if (this.InvokeRequired)
            {
                PointDel simple = new PointDel(RefreshPoint);
                this.Invoke(simple, new object[] { pointControl, str });
            }
            else
            {
                str = DecimalToString(str);
                pointControl.Value = str;
                pointControl.PointValue = str;
            }
        }

        /// <summary>
        /// Parses the text and prints up to six decimals, dropping trailing zeros, so "13.880"
        /// becomes "13.88" and "0.00" becomes "0". Text that does not parse makes decimal.Parse
        /// throw.
        /// </summary>
        public static string DecimalToString(string d)
        {
            return decimal.Parse(d).ToString("#0.######");
        }

        /// <summary>
        /// Formats the price to dps places and splits it into Value1 and Value2 for display, with
        /// PriceMask set to match. The whole formatted text is also stored in Price, which the
        /// other handlers parse back.
        /// </summary>
        private void RefreshPrice(PriceControl1 priceControl, string price, int dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDps simple = new SimpleDps(RefreshPrice);
                this.Invoke(simple, new object[] { priceControl, price, dps });
            }
            else
            {
                price = string.Format("{0:N" + dps.ToString() + "}", decimal.Parse(price));
                priceControl.Price = price;
                // Below two places the mask is N0 and Value1 takes the integer part. If there is
                // no '.', Value2 is left as it was.
                if (dps < 2)
                {
                    priceControl.PriceMask = "N0";
                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0];
                        priceControl.Value2 = price.Split('.')[1];
                    }
                    else
                    {
                        priceControl.Value1 = price;
                    }
                }
                else
                {
                    // From two places up, Value1 keeps the integer part plus the first dps−2
                    // decimals and Value2 gets the rest. For example, dps 4 and "6.1304" give mask
                    // "f2", Value1 "6.13" and Value2 "04"; dps 2 and "6.13" give "6." and "13".
                    priceControl.PriceMask = "f" + (dps - 2);
                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        // Replace removes every occurrence of Value1 from the text, not just the
                        // leading one; an empty remainder is shown as "00".
                        string temp = price.Replace(priceControl.Value1, "");
                        if (!String.IsNullOrEmpty(temp))
                        {
                            priceControl.Value2 = temp;
                        }
                        else
                        {
                            priceControl.Value2 = "00";
                        }
                    }
                    else
                    {
                        priceControl.Value1 = price;
                        priceControl.Value2 = "00";
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Copies the visible controls into the fields for the order's side: market spot, margin,
        /// market points, spread, and the all-in (client spot + client points / 10^FwdToAllinDps),
        /// which is also stored as AllIn. The client points become fwdPoint and the client spot
        /// becomes spotRate. Every control must hold parseable text or decimal.Parse throws.
        /// </summary>
        private void setOrder()
        {
            NoSideSpot spot = order.NoSides[0];
            Decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            Decimal pow2 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            if (spot.Side == 1)
            {
                spot.AskSpot = decimal.Parse(priceControl2.Price);
                spot.AskVolumeMargin = decimal.Parse(marginControl2.Value);
                spot.AskForwardPoint = decimal.Parse(pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value);
                spot.AskFwdSpread = decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value);
                spot.AskPrice = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value) / pow;
                spot.AskAllIn = spot.AskPrice;
                spot.fwdPoint = decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value);
                spot.spotRate = decimal.Parse(priceControl4.Price);
            }
            else
            {
                spot.BidSpot = decimal.Parse(priceControl2.Price);
                spot.BidVolumeMargin = decimal.Parse(marginControl2.Value);
                spot.BidForwardPoint = decimal.Parse(pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value);
                spot.BidFwdSpread = decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value);
                spot.BidPrice = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value) / pow;
                spot.BidAllIn = spot.BidPrice;
                spot.fwdPoint = decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value);
                spot.spotRate = decimal.Parse(priceControl4.Price);
            }
        }

        /// <summary>
        /// Delegate shapes used with Invoke so that the matching methods can call themselves again
        /// on the UI thread.
        /// </summary>
        private delegate void SimpleBool(bool flag);
        private delegate void SimpleControl(int a);
        private delegate void Simple();
        private delegate void SimplePrice();
        private delegate void SimpleDps(PriceControl1 obj, string str1, int a);

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Unsubscribing from the static ThemeChanged event is needed because a static event keeps
        /// a reference to every attached handler, and so to the control, until it is removed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged -= ThemeAndMainColor_ThemeChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-column grid: the tenor and dates, the market group, the client group and
        /// the all-in label. The zero-percent columns in the inner panels hide the bid-only
        /// controls. The sample text and values set here are replaced by InitLable, InitPrice and
        /// RefreshAllin once an order is assigned.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblyMFwd = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.lbBidAllIn = new DevExpress.XtraEditors.LabelControl();
            this.lbAskAllIn = new DevExpress.XtraEditors.LabelControl();
            this.lbPairA = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.lbPairC = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lbPairM = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lbValueDate = new DevExpress.XtraEditors.LabelControl();
            this.lbSettlType = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbSpotDate = new DevExpress.XtraEditors.LabelControl();
            this.marginControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.priceControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.priceControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.pointControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl5 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl6 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.marginControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.priceControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.priceControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.pointControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.tblyMFwd.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblyMFwd
            // 
            this.tblyMFwd.ColumnCount = 4;
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33555F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.00133F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.002F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66111F));
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel4, 3, 0);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel3, 2, 0);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tblyMFwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyMFwd.Location = new System.Drawing.Point(0, 0);
            this.tblyMFwd.Margin = new System.Windows.Forms.Padding(0);
            this.tblyMFwd.Name = "tblyMFwd";
            this.tblyMFwd.RowCount = 3;
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyMFwd.Size = new System.Drawing.Size(600, 84);
            this.tblyMFwd.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbPairA, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(500, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.67F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(100, 80);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.lbBidAllIn, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.lbAskAllIn, 1, 1);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 26);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(100, 54);
            this.tableLayoutPanel8.TabIndex = 4;
            // 
            // lbBidAllIn
            // 
            this.lbBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbBidAllIn.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbBidAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbBidAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbBidAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbBidAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbBidAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbBidAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBidAllIn.Location = new System.Drawing.Point(0, 27);
            this.lbBidAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbBidAllIn.Name = "lbBidAllIn";
            this.lbBidAllIn.Size = new System.Drawing.Size(1, 27);
            this.lbBidAllIn.TabIndex = 3;
            this.lbBidAllIn.Text = "6.131288";
            // 
            // lbAskAllIn
            // 
            this.lbAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.lbAskAllIn.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbAskAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbAskAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbAskAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbAskAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbAskAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbAskAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAskAllIn.Location = new System.Drawing.Point(0, 27);
            this.lbAskAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbAskAllIn.Name = "lbAskAllIn";
            this.lbAskAllIn.Size = new System.Drawing.Size(100, 27);
            this.lbAskAllIn.TabIndex = 4;
            this.lbAskAllIn.Text = "6.132288";
            // 
            // lbPairA
            // 
            this.lbPairA.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbPairA.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbPairA.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.lbPairA.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairA.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPairA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairA.Location = new System.Drawing.Point(0, 0);
            this.lbPairA.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairA.Name = "lbPairA";
            this.lbPairA.Size = new System.Drawing.Size(100, 26);
            this.lbPairA.TabIndex = 3;
            this.lbPairA.Text = "USD.CNY-All In";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbPairC, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(320, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.67F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(180, 80);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel7.Controls.Add(this.marginControl2, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.priceControl3, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.priceControl4, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl4, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.pointControl5, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.pointControl6, 2, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 26);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(180, 54);
            this.tableLayoutPanel7.TabIndex = 4;
            // 
            // lbPairC
            // 
            this.lbPairC.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbPairC.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbPairC.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.lbPairC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairC.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPairC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairC.Location = new System.Drawing.Point(0, 0);
            this.lbPairC.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairC.Name = "lbPairC";
            this.lbPairC.Size = new System.Drawing.Size(180, 26);
            this.lbPairC.TabIndex = 3;
            this.lbPairC.Text = "USD.CNY-Client";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbPairM, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(200, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.67F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(120, 80);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel6.Controls.Add(this.marginControl1, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl2, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.pointControl1, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl2, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl3, 2, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 26);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(120, 54);
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // lbPairM
            // 
            this.lbPairM.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbPairM.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbPairM.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.lbPairM.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairM.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairM.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPairM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairM.Location = new System.Drawing.Point(0, 0);
            this.lbPairM.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairM.Name = "lbPairM";
            this.lbPairM.Size = new System.Drawing.Size(120, 26);
            this.lbPairM.TabIndex = 2;
            this.lbPairM.Text = "USD.CNY-Market";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.67F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 80);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(200, 26);
            this.labelControl1.TabIndex = 1;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel5.Controls.Add(this.lbValueDate, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.lbSettlType, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lbSpotDate, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 26);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(200, 54);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // lbValueDate
            // 
            this.lbValueDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbValueDate.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbValueDate.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.lbValueDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbValueDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbValueDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbValueDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbValueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbValueDate.Location = new System.Drawing.Point(80, 27);
            this.lbValueDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbValueDate.Name = "lbValueDate";
            this.lbValueDate.Size = new System.Drawing.Size(120, 27);
            this.lbValueDate.TabIndex = 4;
            this.lbValueDate.Text = "2013/10/16";
            // 
            // lbSettlType
            // 
            this.lbSettlType.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbSettlType.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbSettlType.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.lbSettlType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbSettlType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbSettlType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSettlType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSettlType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSettlType.Location = new System.Drawing.Point(0, 27);
            this.lbSettlType.Margin = new System.Windows.Forms.Padding(0);
            this.lbSettlType.Name = "lbSettlType";
            this.lbSettlType.Size = new System.Drawing.Size(80, 27);
            this.lbSettlType.TabIndex = 2;
            this.lbSettlType.Text = "1M";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(80, 27);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "SPOT";
            // 
            // lbSpotDate
            // 
            this.lbSpotDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbSpotDate.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbSpotDate.Appearance.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.lbSpotDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbSpotDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbSpotDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSpotDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSpotDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSpotDate.Location = new System.Drawing.Point(80, 0);
            this.lbSpotDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbSpotDate.Name = "lbSpotDate";
            this.lbSpotDate.Size = new System.Drawing.Size(120, 27);
            this.lbSpotDate.TabIndex = 3;
            this.lbSpotDate.Text = "2013/9/16";
            // 
            // marginControl2
            // 
            this.marginControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl2.Color = "C";
            this.marginControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl2.EditEnable = false;
            this.marginControl2.Editing = false;
            this.marginControl2.IsNear = true;
            this.marginControl2.Location = new System.Drawing.Point(120, 0);
            this.marginControl2.Margin = new System.Windows.Forms.Padding(0);
            this.marginControl2.MarginValue = null;
            this.marginControl2.Name = "marginControl2";
            this.marginControl2.Size = new System.Drawing.Size(60, 27);
            this.marginControl2.TabIndex = 10;
            this.marginControl2.Value = "0";
            // 
            // priceControl3
            // 
            this.priceControl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl3.Color = "G";
            this.priceControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl3.Dps = 0;
            this.priceControl3.EditEnable = false;
            this.priceControl3.Editing1 = false;
            this.priceControl3.Editing2 = false;
            this.priceControl3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl3.IsNear = false;
            this.priceControl3.Location = new System.Drawing.Point(0, 0);
            this.priceControl3.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl3.Name = "priceControl3";
            this.priceControl3.Price = null;
            this.priceControl3.PriceMask = null;
            this.priceControl3.Size = new System.Drawing.Size(1, 27);
            this.priceControl3.TabIndex = 2;
            this.priceControl3.Value1 = "6.12";
            this.priceControl3.Value2 = "88";
            // 
            // priceControl4
            // 
            this.priceControl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl4.Color = "C";
            this.priceControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl4.Dps = 0;
            this.priceControl4.EditEnable = false;
            this.priceControl4.Editing1 = false;
            this.priceControl4.Editing2 = false;
            this.priceControl4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl4.IsNear = true;
            this.priceControl4.Location = new System.Drawing.Point(0, 0);
            this.priceControl4.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl4.Name = "priceControl4";
            this.priceControl4.Price = null;
            this.priceControl4.PriceMask = null;
            this.priceControl4.Size = new System.Drawing.Size(120, 27);
            this.priceControl4.TabIndex = 3;
            this.priceControl4.Value1 = "6.13";
            this.priceControl4.Value2 = "09";
            // 
            // pointControl4
            // 
            this.pointControl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl4.Color = "G";
            this.pointControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl4.EditEnable = false;
            this.pointControl4.Editing = false;
            this.pointControl4.IsNear = false;
            this.pointControl4.Location = new System.Drawing.Point(0, 27);
            this.pointControl4.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl4.Name = "pointControl4";
            this.pointControl4.PointValue = null;
            this.pointControl4.Size = new System.Drawing.Size(1, 27);
            this.pointControl4.TabIndex = 11;
            this.pointControl4.Value = "13.71";
            // 
            // pointControl5
            // 
            this.pointControl5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl5.Color = "C";
            this.pointControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl5.EditEnable = false;
            this.pointControl5.Editing = false;
            this.pointControl5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pointControl5.IsNear = true;
            this.pointControl5.Location = new System.Drawing.Point(0, 27);
            this.pointControl5.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl5.Name = "pointControl5";
            this.pointControl5.PointValue = null;
            this.pointControl5.Size = new System.Drawing.Size(120, 27);
            this.pointControl5.TabIndex = 12;
            this.pointControl5.Value = "13.88";
            // 
            // pointControl6
            // 
            this.pointControl6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl6.Color = "C";
            this.pointControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl6.EditEnable = false;
            this.pointControl6.Editing = false;
            this.pointControl6.IsNear = true;
            this.pointControl6.Location = new System.Drawing.Point(120, 27);
            this.pointControl6.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl6.Name = "pointControl6";
            this.pointControl6.PointValue = null;
            this.pointControl6.Size = new System.Drawing.Size(60, 27);
            this.pointControl6.TabIndex = 13;
            this.pointControl6.Value = "0.00";
            // 
            // marginControl1
            // 
            this.marginControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl1.Color = "G";
            this.marginControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl1.EditEnable = false;
            this.marginControl1.Editing = false;
            this.marginControl1.IsNear = false;
            this.marginControl1.Location = new System.Drawing.Point(120, 0);
            this.marginControl1.Margin = new System.Windows.Forms.Padding(0);
            this.marginControl1.MarginValue = null;
            this.marginControl1.Name = "marginControl1";
            this.marginControl1.Size = new System.Drawing.Size(1, 27);
            this.marginControl1.TabIndex = 9;
            this.marginControl1.Value = "5";
            // 
            // priceControl1
            // 
            this.priceControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl1.Color = "G";
            this.priceControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl1.Dps = 0;
            this.priceControl1.EditEnable = false;
            this.priceControl1.Editing1 = false;
            this.priceControl1.Editing2 = false;
            this.priceControl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl1.IsNear = false;
            this.priceControl1.Location = new System.Drawing.Point(0, 0);
            this.priceControl1.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl1.Name = "priceControl1";
            this.priceControl1.Price = null;
            this.priceControl1.PriceMask = null;
            this.priceControl1.Size = new System.Drawing.Size(1, 27);
            this.priceControl1.TabIndex = 0;
            this.priceControl1.Value1 = "6.12";
            this.priceControl1.Value2 = "88";
            // 
            // priceControl2
            // 
            this.priceControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl2.Color = "Y";
            this.priceControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl2.Dps = 0;
            this.priceControl2.EditEnable = false;
            this.priceControl2.Editing1 = false;
            this.priceControl2.Editing2 = false;
            this.priceControl2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl2.IsNear = true;
            this.priceControl2.Location = new System.Drawing.Point(0, 0);
            this.priceControl2.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl2.Name = "priceControl2";
            this.priceControl2.Price = null;
            this.priceControl2.PriceMask = null;
            this.priceControl2.Size = new System.Drawing.Size(120, 27);
            this.priceControl2.TabIndex = 1;
            this.priceControl2.Value1 = "6.12";
            this.priceControl2.Value2 = "99";
            // 
            // pointControl1
            // 
            this.pointControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl1.Color = "G";
            this.pointControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl1.EditEnable = false;
            this.pointControl1.Editing = false;
            this.pointControl1.IsNear = false;
            this.pointControl1.Location = new System.Drawing.Point(0, 27);
            this.pointControl1.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl1.Name = "pointControl1";
            this.pointControl1.PointValue = null;
            this.pointControl1.Size = new System.Drawing.Size(1, 27);
            this.pointControl1.TabIndex = 10;
            this.pointControl1.Value = "13.71";
            // 
            // pointControl2
            // 
            this.pointControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl2.Color = "Y";
            this.pointControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl2.EditEnable = false;
            this.pointControl2.Editing = false;
            this.pointControl2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pointControl2.IsNear = true;
            this.pointControl2.Location = new System.Drawing.Point(0, 27);
            this.pointControl2.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl2.Name = "pointControl2";
            this.pointControl2.PointValue = null;
            this.pointControl2.Size = new System.Drawing.Size(120, 27);
            this.pointControl2.TabIndex = 11;
            this.pointControl2.Value = "13.88";
            // 
            // pointControl3
            // 
            this.pointControl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl3.Color = "G2";
            this.pointControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl3.EditEnable = false;
            this.pointControl3.Editing = false;
            this.pointControl3.IsNear = false;
            this.pointControl3.Location = new System.Drawing.Point(120, 27);
            this.pointControl3.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl3.Name = "pointControl3";
            this.pointControl3.PointValue = null;
            this.pointControl3.Size = new System.Drawing.Size(1, 27);
            this.pointControl3.TabIndex = 12;
            this.pointControl3.Value = "5.00";
            // 
            // MCFwdUI1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyMFwd);
            this.Name = "MCFwdUI1";
            this.Size = new System.Drawing.Size(600, 84);
            this.tblyMFwd.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tblyMFwd;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        /// <summary>
        /// Sits in a zero-width column, so bid all-in values written by RefreshAllin("Bid") are not
        /// visible.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lbBidAllIn;
        private DevExpress.XtraEditors.LabelControl lbAskAllIn;
        private DevExpress.XtraEditors.LabelControl lbPairA;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        /// <summary>
        /// The margin, client spot, client points and spread controls are the ones InitControl
        /// makes editable.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl3;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl4;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl4;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl5;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl6;
        private DevExpress.XtraEditors.LabelControl lbPairC;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl1;
        /// <summary>
        /// priceControl1, marginControl1, pointControl1 and pointControl3 sit in zero-width
        /// columns; they still feed the bid handlers through their values.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl3;
        private DevExpress.XtraEditors.LabelControl lbPairM;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.LabelControl lbValueDate;
        private DevExpress.XtraEditors.LabelControl lbSettlType;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lbSpotDate;

        #endregion
    }
}
