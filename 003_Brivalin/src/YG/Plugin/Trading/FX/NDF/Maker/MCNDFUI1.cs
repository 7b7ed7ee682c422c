/*
 * Maker-side panel for one NDF inquiry: it shows the market spot and forward points for the
 * order's side, lets the dealer set a spot margin and a forward-point spread, and derives the
 * client spot, client points and all-in rate from them. Setting InquiryOrder stores the order,
 * builds the summary rows, reads the pair's decimal settings and fills the labels and price cells.
 * Lastest fetches spot and points again from the price service and redraws the cells. Edits flow
 * through linked event handlers, and flag fields guard them so each recalculation writes back only
 * once. Before submission, changeTitlePrice copies the cells back into the order, sets its price
 * and the counter amount, and raises ChangeTitle.
 */
using Brivalin.Common;
using Brivalin.Common.Calender;
using Brivalin.Common.YG.BaseData;
using Brivalin.Frame;
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.Public;
using Brivalin.YG.Plugin.Trading.FX.NDF.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Ats.Model.Pricing;
using Ats.Model.YG;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.FX.NDF.Maker
{
    /// <summary>
    /// Implements IMakerPanel for NDF orders. The host must inject the service properties before
    /// Load and before InquiryOrder is set, because Load, cal and the price fetches call them
    /// without null checks.
    /// </summary>
    public class MCNDFUI1 : UserControl, IMakerPanel
    {
        /// <summary>
        /// Holds the symbols of the order symbol's group and is loaded at the end of cal. The price
        /// requests look up the order's symbol here with Single, so they throw if cal has not
        /// filled the list yet, or if the symbol is absent or listed twice.
        /// </summary>
        private List<YgSymbolRt> symbolList = new List<YgSymbolRt>();
        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        public IYGTerm IYGTerm { get; set; }
        public IYGPair IYGPair { get; set; }
        public ICalender ICalender { get; set; }
        public IFXCDealBLLService IFXCDealBLLService { get; set; }

        /// <summary>
        /// Term table loaded on Load. Tenor short names such as "ON", "TN", "SN" or the order's own
        /// tenor are turned into term codes through it with Single.
        /// </summary>
        List<YgTerm> yt = new List<YgTerm>();

        /// <summary>
        /// The order being quoted. InquiryOrder casts with as, so a non-NDF order leaves this null.
        /// Only NoSides[0] is read and written.
        /// </summary>
        private NDFOrder order = null;

        /// <summary>
        /// Decimal settings of the pair, read by getDps. SpotDps rounds and formats spot prices and
        /// FwdPointDps rounds forward points. PointToSpotDps is the power of ten that turns a
        /// margin into price units, and FwdToAllinDps the power that turns points into price units.
        /// Quotation scales the counter amount.
        /// </summary>
        private int SpotDps;
        private int FwdPointDps;
        private int FwdToAllinDps;
        private int PointToSpotDps;
        private int Quotation;

        /// <summary>
        /// Format strings built from the counts above; for example, SpotDps 4 gives "{0:N4}".
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;

        /// <summary>
        /// Last title sent through ChangeTitle; changeTitlePrice rewrites the part after '@'.
        /// </summary>
        private string currentTitle;
        /// <summary>
        /// 0 when the environment language is Chinese and 1 otherwise; it selects the label, title
        /// and summary texts.
        /// </summary>
        private int m_language = EnvDef.CurrentLanguageType == Brivalin.Quariro.Utils.Public.Objects.LanguageType.CHINESE ? 0 : 1;

        /// <summary>
        /// Rows for the confirmation summary; null until InquiryOrder is first set.
        /// </summary>
        private IList<SummaryRow> _dealSummary = null;

        private int orderHeight;
        private int orderWidth;

        /// <summary>
        /// initFlag makes the market-cell handlers return while InitPrice writes market values.
        /// Each is...Changed flag stays set while its handler writes a linked control, so the
        /// linked control's handler skips and the two controls do not keep updating each other.
        /// </summary>
        private bool initFlag = false;
        private bool ispoint1Changed = false;
        private bool ispoint2Changed = false;
        private bool ispoint3Changed = false;
        private bool ispoint4Changed = false;
        private bool ispoint5Changed = false;
        private bool ispoint6Changed = false;
        private bool isPrice1Changed = false;
        private bool isPrice2Changed = false;
        private bool isPrice3Changed = false;
        private bool isPrice4Changed = false;
        private bool isMargin1Changed = false;
        private bool isMargin2Changed = false;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tblyMFwd;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel8;
        private LabelControl lbBidAllIn;
        private LabelControl lbAskAllIn;
        private LabelControl lbPairA;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel7;
        private MarginControl marginControl2;
        private PriceControl1 priceControl3;
        private PriceControl1 priceControl4;
        private PointControl pointControl4;
        private PointControl pointControl5;
        private PointControl pointControl6;
        private LabelControl lbPairC;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel6;
        private MarginControl marginControl1;
        private PriceControl1 priceControl1;
        private PriceControl1 priceControl2;
        private PointControl pointControl1;
        private PointControl pointControl2;
        private PointControl pointControl3;
        private LabelControl lbPairM;
        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl labelControl1;
        private TableLayoutPanel tableLayoutPanel5;
        private LabelControl lbValueDate;
        private LabelControl lbSettlType;
        private LabelControl labelControl2;
        private LabelControl lbSpotDate;

        /// <summary>
        /// Wires every price, margin and point control to its handler and subscribes to the theme
        /// events, then applies the current theme once. Because order is still null at that point,
        /// the call only sets label colors.
        /// </summary>
        public MCNDFUI1()
        {
            InitializeComponent();
            Load += MCNDFUI_Load;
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
            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            ThemeAndMainColor.MainColorChanged += ThemeAndMainColor_MainColorChanged;
            ThemeAndMainColor_ThemeChanged(null, null);
        }

        private void ThemeAndMainColor_MainColorChanged(object sender, Frame.Utils.StyleEventArgs e)
        {
        }

        /// <summary>
        /// Sets header and date label colors for the "black" and "white" themes; any other theme
        /// name leaves them unchanged. Once an order with a first side exists, InitControl runs
        /// again so the cells follow the new theme.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, Frame.Utils.StyleEventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    labelControl1.BackColor =
                    lbPairM.BackColor =
                     lbPairC.BackColor = Color.FromArgb(107, 107, 107);
                    labelControl2.BackColor = lbSpotDate.BackColor =
                    lbSettlType.BackColor =
                    lbValueDate.BackColor = Color.FromArgb(51, 51, 51);
                    lbPairA.BackColor = Color.FromArgb(107, 107, 107);
                    // This later assignment wins, so in the black theme these four header labels
                    // end up transparent rather than grey.
                    labelControl1.BackColor = lbPairA.BackColor = lbPairM.BackColor = lbPairC.BackColor = Color.Transparent;
                    break;
                case "white":
                    labelControl1.BackColor =
                    lbPairM.BackColor =
                     lbPairC.BackColor = Color.FromArgb(69, 189, 108);
                    labelControl2.BackColor = lbSpotDate.BackColor =
                    lbSettlType.BackColor =
                    lbValueDate.BackColor =
                    lbPairA.BackColor = Color.FromArgb(69, 189, 108);
                    break;
            }
            if (order != null && order.NoSides[0] != null)
            {
                InitControl(order.NoSides[0].Side);
            }
        }
        /// <summary>
        /// Loads the term table. getNewPoint needs it for every tenor except "Broken", so Load must
        /// have run before Lastest is called.
        /// </summary>
        private void MCNDFUI_Load(object sender, EventArgs e)
        {
            yt = IYGTerm.GetTerms();
        }

        /// <summary>
        /// Needs order.Symbol. cal calls it first so every later format and rounding step uses the
        /// pair's settings.
        /// </summary>
        private void getDps()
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
        #region IMakerPanel 成员
        public string SecurityType => "NDF";
        /// <summary>
        /// The setter runs initSummary and then cal, in that order. The summary therefore shows
        /// order.Price as received, and the title ends with "@" followed by that price, which is
        /// empty when the order has none.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }
            set
            {
                order = value as NDFOrder;
                initSummary();
                cal();
            }
        }

        /// <summary>
        /// Accepts any input; no value is checked here.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }

        /// <summary>
        /// When called off the UI thread, it calls itself again through Invoke, then enables or
        /// disables the whole panel.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool b = new SimpleBool(SetEnable);
                this.Invoke(b, new object[] { flag });
            }
            else
            {
                this.Enabled = flag;
            }
        }

        public event ChangedStrDel ChangeTitle;

        public event ChangedStrDel ChangePrice;

        /// <summary>
        /// Stores the title only when ChangeTitle has a subscriber. changeTitlePrice splits
        /// currentTitle, so a handler must be attached before InquiryOrder is set.
        /// </summary>
        private void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }
        /// <summary>
        /// Returns the rows built when InquiryOrder was last set; later edits do not rebuild them.
        /// </summary>
        public IList<SummaryRow> DealSummary
        {
            get { return _dealSummary; }
        }

        /// <summary>
        /// Fetches spot first, because getNewPoint adds the fresh spot into BidPrice and AskPrice,
        /// then fetches points, then redraws the cells from the order.
        /// </summary>
        public void Lastest()
        {
            getNewSpot();
            getNewPoint();
            InitPrice();
        }

        private void getNewSpot()
        {
            // Requests a spot price for the order's spot date and instrument group without the
            // cache. Buy and sell are rounded to SpotDps into both the working and the MK fields.
            // When no price comes back, all four spot fields become null and the cells later show
            // "0".
            NoSideNDF no = order.NoSides[0];

            decimal newDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

            Brivalin.Common.Price.PriceParas pp = new Brivalin.Common.Price.PriceParas
            {
                Date = no.SpotDate,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache = false

            };
            Ats.Model.Pricing.ExtOfrPrice ePrice = IExtPrice.GetNewPrice(pp);

            if (ePrice != null)
            {
                NoSideNDF no2 = no;
                no.BidSpot = no2.MKBidSpot = setDps(ePrice.Spot_Buy_Prc, SpotDps); ;
                NoSideNDF no3 = no;
                no.AskSpot = no3.MKAskSpot = setDps(ePrice.Spot_Sell_Prc, SpotDps); ;
            }
            else
            {
                no.BidSpot = no.AskSpot = no.MKBidSpot = no.MKAskSpot = null;
            }
        }


        /// <summary>
        /// Builds forward points for the short tenors from cached term prices. TOD combines the ON
        /// and TN rows through TenorUtils.getTodPoint, TOM converts the TN row, and 1D converts the
        /// SN row. Each date comes from ValueDate with the slashes removed, so "2013/10/16" becomes
        /// "20131016". Any other tenor returns null.
        /// </summary>
        private Ats.Model.Pricing.ExtOfrPrice getTodTom1DPoint(string _tenor)
        {
            if (_tenor == "TOD")
            {
                Brivalin.Common.Price.PriceParas ppOn = new Brivalin.Common.Price.PriceParas
                {
                    Date = ValueDate(order.Symbol, "ON").Replace("/", ""),
                    Tenor = yt.Single(obj => "ON".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                Brivalin.Common.Price.PriceParas ppTn = new Brivalin.Common.Price.PriceParas
                {
                    Date = ValueDate(order.Symbol, "TN").Replace("/", ""),
                    Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };

                Ats.Model.Pricing.ExtOfrPrice onRow = IExtPrice.GetNewPrice(ppOn);
                Ats.Model.Pricing.ExtOfrPrice tnRow = IExtPrice.GetNewPrice(ppTn);
                return TenorUtils.getTodPoint(onRow, tnRow);
            }
            else if (_tenor == "TOM")
            {
                Brivalin.Common.Price.PriceParas pp = new Brivalin.Common.Price.PriceParas
                {
                    Date = ValueDate(order.Symbol, "TN").Replace("/", ""),
                    Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };

                Ats.Model.Pricing.ExtOfrPrice row = IExtPrice.GetNewPrice(pp);
                return TenorUtils.getToMPoint(row);
            }
            else if (_tenor == "1D")
            {
                Brivalin.Common.Price.PriceParas pp = new Brivalin.Common.Price.PriceParas
                {
                    Date = ValueDate(order.Symbol, "SN").Replace("/", ""),
                    Tenor = yt.Single(obj => "SN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };

                Ats.Model.Pricing.ExtOfrPrice row = IExtPrice.GetNewPrice(pp);
                return TenorUtils.get1DPoint(row);
            }
            return null;
        }

        private string ValueDate(string pair, string period)
        {
            // Reads the server date as yyyyMMdd, parses it to the int the calendar takes, advances
            // it by the period for the pair and returns it as "yyyy/MM/dd" in invariant culture.
            // On any exception it logs the error and returns an empty string, so the price request
            // then carries an empty date.
            string strValueDate = "";
            string strXData = "";
            try
            {
                strXData = DateTimeEx.ServerTime.ToString("yyyyMMdd");
                strValueDate = ICalender.AdvanceDateSimple(pair, int.Parse(strXData), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return strValueDate;
        }
        private void getNewPoint()
        {
            // Short tenors get their points row through getTodTom1DPoint; other tenors are
            // requested by value date, and "Broken" sends a null term code. Points are rounded to
            // FwdPointDps into the working and MK fields. Each all-in price is then spot, plus
            // margin over 10^PointToSpotDps, plus points and spread over 10^FwdToAllinDps.
            Ats.Model.Pricing.ExtOfrPrice row = null;

            if (order.NoSides[0].ValueDateTenor == "TOD" || order.NoSides[0].ValueDateTenor == "TOM" || order.NoSides[0].ValueDateTenor == "1D")
            {
                row = getTodTom1DPoint(order.NoSides[0].ValueDateTenor);
            }
            else
            {
                Brivalin.Common.Price.PriceParas pp = new Brivalin.Common.Price.PriceParas
                {
                    Date = order.NoSides[0].ValueDate,
                    Tenor = (order.NoSides[0].ValueDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].ValueDateTenor.Equals(obj.Shortname)).TrmCd),
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = false
                };

                row = IExtPrice.GetNewPrice(pp);
            }

            NoSideNDF no = order.NoSides[0];

            if (row != null)
            {
                NoSideNDF no2 = no;
                no.BidForwardPoint = no2.MKBidForwardPoint = setDps(row.Buy_Swppt_Num, FwdPointDps);
                NoSideNDF no3 = no;
                no.AskForwardPoint = no3.MKAskForwardPoint = setDps(row.Sell_Swppt_Num, FwdPointDps);

                decimal newFwdDps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal newDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

                if (no.BidSpot != null && no.BidForwardPoint != null)
                {
                    // Example with both settings at 4: spot 6.1288, margin 5, points 13.71 and
                    // spread 0 give 6.1288 + 0.0005 + 0.001371 = 6.130671. A null spot or null
                    // points leave the price null.
                    no.BidPrice =
                        no.BidSpot + no.BidVolumeMargin / newDps +
                        (no.BidForwardPoint + no.BidFwdSpread) / newFwdDps;
                }
                else
                {
                    no.BidPrice = null;
                }

                if (no.AskSpot != null && no.AskForwardPoint != null)
                {
                    no.AskPrice =
                        no.AskSpot + no.AskVolumeMargin / newDps +
                        (no.AskForwardPoint + no.AskFwdSpread) / newFwdDps;
                }
                else
                {
                    no.AskPrice = null;
                }
            }
            else
            {
                // Without a points row, points and both prices are cleared, but the spot fields
                // keep their values.
                no.BidForwardPoint = no.AskForwardPoint = null;
                no.MKBidForwardPoint = no.MKAskForwardPoint = null;
                no.BidPrice = no.AskPrice = null;
            }
        }
        /// <summary>
        /// Rounds half away from zero and keeps null; for example, 6.12885 at 4 places gives
        /// 6.1289.
        /// </summary>
        private decimal? setDps(decimal? value, int dps)
        {
            return value == null ? null : (decimal?)decimal.Round(value ?? 0, dps, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 改变标题实际价格。形成最后提交对话框标题和实际交易的关系。
        /// </summary>
        public void changeTitlePrice()
        {
            //同步一下数据
            setOrder();
            // Side 1 takes the ask price and any other side the bid price. order.Price becomes
            // that price as a string, which is empty when the price is null.
            NoSideNDF no = order.NoSides[0];

            // The title from cal ends in "@" plus the order's price. If nothing follows the first
            // '@', the price is appended; otherwise everything after the first '@' is replaced.
            if (currentTitle.Split('@')[1] == "")
            {
                currentTitle = currentTitle + (no.Side == 1 ? no.AskPrice : no.BidPrice);
                order.Price = (no.Side == 1 ? no.AskPrice : no.BidPrice).ToString();
            }
            else
            {
                currentTitle = currentTitle.Split('@')[0] + "@" + (no.Side == 1 ? no.AskPrice : no.BidPrice);
                order.Price = (no.Side == 1 ? no.AskPrice : no.BidPrice).ToString();
            }


            //关联下对方交易金额
            string s = "{0:N2}";
            // DealCCY "1" means Amount1 is the dealt amount, so Amount2 = Amount1 × price ÷
            // Quotation, rounded by going through an N2 string. For example, 1,000,000 at 6.1307
            // with Quotation 1 gives 6,130,700.00. Otherwise Amount1 = Amount2 ÷ price ×
            // Quotation, skipped when the price is empty or zero so no division by zero occurs.
            if (no.DealCCY == "1")
            {
                no.Amount2 = decimal.Parse(string.Format(s, no.Amount1 * decimal.Parse(order.Price) / Quotation));
            }
            else
            {
                if (string.IsNullOrEmpty(order.Price) || decimal.Parse(order.Price) == decimal.Zero)
                {
                }
                else
                {
                    no.Amount1 = decimal.Parse(string.Format(s, no.Amount2 / (decimal.Parse(order.Price)) * Quotation));
                }
            }
            changeTitle(currentTitle);
        }
        #endregion

        /// <summary>
        /// Stored for the host; nothing in this class sizes itself from these values.
        /// </summary>
        public int OrderHeight
        {
            get { return orderHeight; }
            set { orderHeight = value; }
        }

        public int OrderWidth
        {
            get { return orderWidth; }
            set { orderWidth = value; }
        }
        private void initSummary()
        {
            // Builds label and value rows in the panel's language. A blank row separates client
            // and trader details from deal details. Any exception ends the build silently, and the
            // rows added before it remain in the list.
            try
            {
                string orderid = order.NoSides[0].ValueDate;

                _dealSummary = new List<SummaryRow>();

                if (m_language == 0)
                {
                    _dealSummary.Add(new SummaryRow("客户:", InquiryOrder.TakerID));
                    _dealSummary.Add(new SummaryRow("客户组:", InquiryOrder.TakerGroup));
                    _dealSummary.Add(new SummaryRow("客户类型:", (IFXCDealBLLService.IsYmClients(order.TakerID)) ? "个人客户" : "机构客户"));
                    _dealSummary.Add(new SummaryRow("交易员:", LocalEnv.UserInfo.UserName));
                    _dealSummary.Add(new SummaryRow("交易员所在组:", LocalEnv.UserInfo.GroupName));
                    _dealSummary.Add(new SummaryRow("", ""));
                    _dealSummary.Add(new SummaryRow("交易类型:", "FXFWD"));
                    _dealSummary.Add(new SummaryRow("交易事件:", "NDF"));
                    _dealSummary.Add(new SummaryRow("货币对:", order.Symbol));
                    // Dates are yyyyMMdd strings cut by Insert, so "20131016" becomes
                    // "2013/10/16". The base currency is the part of the symbol before '/', e.g.
                    // "USD" in "USD/CNY". A missing price shows as "NA".
                    _dealSummary.Add(new SummaryRow("描述:", string.Format("{0} {1} {2} VS {3} {4}({5}) @{6}", order.NoSides[0].Side == 2 ? "我方买" : "我方卖", order.NoSides[0].Amount1.ToString("N2"), order.Symbol.Split('/')[0], order.Symbol.Split('/')[1], order.NoSides[0].ValueDate.Insert(4, "/").Insert(7, "/"), order.NoSides[0].ValueDateTenor, string.IsNullOrEmpty(order.Price) ? "NA" : order.Price)));
                    _dealSummary.Add(new SummaryRow("交易货币:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
                    // Side 2 shows Amount1 positive and Amount2 negated, and other sides the
                    // reverse; e.g. "1,000,000.00/-6,130,700.00". DealCCY "1" shows the first
                    // currency and SettlementCCY "2" the second.
                    _dealSummary.Add(new SummaryRow("交易量:", order.Side == 2 ? order.NoSides[0].Amount1.ToString("N2") + "/" + ((decimal)-1 * order.NoSides[0].Amount2).ToString("N2") : ((decimal)-1 * order.NoSides[0].Amount1).ToString("N2") + "/" + order.NoSides[0].Amount2.ToString("N2")));
                    _dealSummary.Add(new SummaryRow("产品分组:", IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
                    _dealSummary.Add(new SummaryRow("即期起息日:", order.NoSides[0].SpotDate.Insert(4, "/").Insert(7, "/")));
                    _dealSummary.Add(new SummaryRow("到期日:", order.NoSides[0].ValueDate.Insert(4, "/").Insert(7, "/")));
                    _dealSummary.Add(new SummaryRow("即期价:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidSpot) : ConvertToString(order.NoSides[0].MKAskSpot)));
                    _dealSummary.Add(new SummaryRow("远期点:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidForwardPoint) : ConvertToString(order.NoSides[0].MKAskForwardPoint)));
                    _dealSummary.Add(new SummaryRow("即期/远期 点差:", order.Side == 2 ? order.NoSides[0].MKBidVolumeMargin.ToString() + "/" + order.NoSides[0].MKBidFwdSpread.ToString() : order.NoSides[0].MKAskVolumeMargin.ToString() + "/" + order.NoSides[0].MKAskFwdSpread.ToString()));
                    _dealSummary.Add(new SummaryRow("客户即期全价:", ConvertToString(order.NoSides[0].spotRate)));
                    _dealSummary.Add(new SummaryRow("全价:", string.IsNullOrEmpty(order.Price) ? "NA" : order.Price));
                    _dealSummary.Add(new SummaryRow("定价日:", order.NoSides[0].FixingDate.Insert(4, "/").Insert(7, "/")));
                    _dealSummary.Add(new SummaryRow("结算货币:", order.NoSides[0].SettlementCCY == "2" ? order.Symbol.Split('/')[1] : order.Symbol.Split('/')[0]));
                    _dealSummary.Add(new SummaryRow("定价源:", order.NoSides[0].FixingSource));
                }
                else
                {
                    _dealSummary.Add(new SummaryRow("Client:", InquiryOrder.TakerID));
                    _dealSummary.Add(new SummaryRow("Client Group:", InquiryOrder.TakerGroup));
                    _dealSummary.Add(new SummaryRow("Client Type:", (IFXCDealBLLService.IsYmClients(order.TakerID)) ? "个人客户" : "机构客户"));
                    _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
                    _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
                    _dealSummary.Add(new SummaryRow("", ""));
                    _dealSummary.Add(new SummaryRow("Type:", "FXFWD"));
                    _dealSummary.Add(new SummaryRow("Event:", "NDF"));
                    _dealSummary.Add(new SummaryRow("Symbol:", order.Symbol));
                    _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2} VS {3} {4}({5}) @{6}", order.NoSides[0].Side == 2 ? "Buy" : "Sell", order.NoSides[0].Amount1.ToString("N2"), order.Symbol.Split('/')[0], order.Symbol.Split('/')[1], order.NoSides[0].ValueDate.Insert(4, "/").Insert(7, "/"), order.NoSides[0].ValueDateTenor, string.IsNullOrEmpty(order.Price) ? "NA" : order.Price)));
                    _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
                    _dealSummary.Add(new SummaryRow("Deal Amount:", order.Side == 2 ? order.NoSides[0].Amount1.ToString("N2") + "/" + ((decimal)-1 * order.NoSides[0].Amount2).ToString("N2") : ((decimal)-1 * order.NoSides[0].Amount1).ToString("N2") + "/" + order.NoSides[0].Amount2.ToString("N2")));
                    _dealSummary.Add(new SummaryRow("Instrument:", IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
                    _dealSummary.Add(new SummaryRow("Spot Date:", order.NoSides[0].SpotDate.Insert(4, "/").Insert(7, "/")));
                    _dealSummary.Add(new SummaryRow("Value Date:", order.NoSides[0].ValueDate.Insert(4, "/").Insert(7, "/")));
                    _dealSummary.Add(new SummaryRow("Spot Rate:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidSpot) : ConvertToString(order.NoSides[0].MKAskSpot)));
                    _dealSummary.Add(new SummaryRow("PTS:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidForwardPoint) : ConvertToString(order.NoSides[0].MKAskForwardPoint)));
                    _dealSummary.Add(new SummaryRow("Spot/Fwd Spread:", order.Side == 2 ? order.NoSides[0].MKBidVolumeMargin.ToString() + "/" + order.NoSides[0].MKBidFwdSpread.ToString() : order.NoSides[0].MKAskVolumeMargin.ToString() + "/" + order.NoSides[0].MKAskFwdSpread.ToString()));
                    _dealSummary.Add(new SummaryRow("Client Spot Rate:", ConvertToString(order.NoSides[0].spotRate)));
                    _dealSummary.Add(new SummaryRow("Allin Rate:", string.IsNullOrEmpty(order.Price) ? "NA" : order.Price));
                    _dealSummary.Add(new SummaryRow("Fixing Date:", order.NoSides[0].FixingDate.Insert(4, "/").Insert(7, "/")));
                    _dealSummary.Add(new SummaryRow("Settlement ccy:", order.NoSides[0].SettlementCCY == "2" ? order.Symbol.Split('/')[1] : order.Symbol.Split('/')[0]));
                    _dealSummary.Add(new SummaryRow("Fixing Source:", order.NoSides[0].FixingSource));
                }
            }
            catch (Exception)
            {
            }
        }

        private string ConvertToString(decimal? value)
        {
            // Null prints as "NA"; other values use the default decimal text of the current
            // culture.
            return value == null ? "NA" : value.Value.ToString();
        }

        /// <summary>
        /// 计算执行终了。参与的项目。
        /// </summary>
        private void cal()
        {
            //获取精度
            getDps();
            // Runs in this order: decimal settings, title, date labels, cells, then colors and
            // Dps. The symbol group list is loaded last, and a failure there is only logged, but
            // Lastest cannot request prices without it.
            NoSideNDF no = order.NoSides[0];
            if (m_language == 0)
            {
                // The placeholders put the amount before the base currency, e.g. "Bank Sell
                // 1000000 USD vs CNY 2013/10/16(1M) @6.1307". Side 1 is the bank selling.
                // ValueDate must be yyyyMMdd or ParseExact throws.
                this.changeTitle(string.Format("{0} {2} {1} vs {3} {4}({5}) @{6}", no.Side == 1 ? "银行卖" : "银行买", order.Symbol.Split('/')[0], no.Amount1.ToString(), order.Symbol.Split('/')[1], DateTime.ParseExact(no.ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo), no.ValueDateTenor, order.Price));
            }
            else
            {
                this.changeTitle(string.Format("Bank {0} {2} {1} vs {3} {4}({5}) @{6}", no.Side == 1 ? "Sell" : "Buy", order.Symbol.Split('/')[0], no.Amount1.ToString(), order.Symbol.Split('/')[1], DateTime.ParseExact(no.ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo), no.ValueDateTenor, order.Price));
            }
            //同步进界面：业务日期、时间
            InitLable();
            //同步进界面：价格
            InitPrice();
            //设置初始化常用参数，行情价格
            InitControl(no.Side);

            try
            {
                if (!string.IsNullOrEmpty(no.SymbolID))
                {
                    getSymbolList(decimal.Parse(no.SymbolID));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);

            }
        }
        private void getSymbolList(decimal symbolId)
        {
            // Finds the order symbol's group and loads every symbol of that group.
            YgSymbolRt ygSR = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(ygSR.SymbolGroupId);
        }
        /// <summary>
        /// 初始化标签
        /// </summary>
        private void InitLable()
        {
            // Runs on the UI thread. Chinese header texts are fixed; English ones are built from
            // the symbol with '/' turned into '.', so "USD/CNY" gives "USD.CNY-Market". Spot and
            // value dates must be yyyyMMdd strings.
            if (this.InvokeRequired)
            {
                Simple b = new Simple(InitLable);
                this.Invoke(b);
            }
            else
            {
                NoSideNDF no = order.NoSides[0];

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
        /// 初始化参数和输入精度
        /// </summary>
        /// <param name="side"></param>
        private void InitControl(int side)
        {
            // Gives every price cell SpotDps so the controls and RefreshPrice agree on decimals,
            // then sets color codes for the theme. The client-column price, margin and point cells
            // become editable. In the black theme the inner block overrides the colors of
            // priceControl2, priceControl4, pointControl2, pointControl5 and the ask all-in label.
            if (this.InvokeRequired)
            {
                SimpleControl c = new SimpleControl(InitControl);
                this.Invoke(c, new object[] { side });
            }
            else
            {
                priceControl1.Dps = SpotDps;
                priceControl2.Dps = SpotDps;
                priceControl3.Dps = SpotDps;
                priceControl4.Dps = SpotDps;

                switch (ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        priceControl1.Color = "51";
                        priceControl2.Color = "L";
                        priceControl3.Color = "51";
                        priceControl4.Color = "L"; priceControl4.EditEnable = true;
                        marginControl1.Color = "B";
                        marginControl2.Color = "B"; marginControl2.EditEnable = true;
                        pointControl1.Color = "51";
                        pointControl2.Color = "L";
                        pointControl3.Color = "B";
                        pointControl4.Color = "51";
                        pointControl5.Color = "L"; pointControl5.EditEnable = true;
                        pointControl6.Color = "B"; pointControl6.EditEnable = true;

                        lbBidAllIn.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        lbAskAllIn.Appearance.BackColor = Color.Black;
                        {
                            priceControl2.Color = "d";
                            priceControl4.Color = "D";
                            pointControl2.Color = "d";
                            pointControl5.Color = "D";

                            lbAskAllIn.Appearance.BackColor = ColorTranslator.FromHtml("#1d1c1c");
                            lbAskAllIn.Appearance.ForeColor = ColorTranslator.FromHtml("#00e5e5");
                        }
                        break;
                    case "white":
                        priceControl1.Color = "G";
                        priceControl2.Color = "Y";
                        priceControl3.Color = "G";
                        priceControl4.Color = "C"; priceControl4.EditEnable = true;
                        marginControl1.Color = "G";
                        marginControl2.Color = "C"; marginControl2.EditEnable = true;
                        pointControl1.Color = "G";
                        pointControl2.Color = "Y";
                        pointControl3.Color = "G2";
                        pointControl4.Color = "G";
                        pointControl5.Color = "C"; pointControl5.EditEnable = true;
                        pointControl6.Color = "C"; pointControl6.EditEnable = true;

                        {
                            lbBidAllIn.Appearance.BackColor = Color.LightGray;
                            lbAskAllIn.Appearance.BackColor = Color.OrangeRed;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// 初始化远期各种价格，point和margin
        /// </summary>
        private void InitPrice()
        {
            // Writes only the middle cells and the client column, taking bid fields for side 2 and
            // ask fields otherwise. Because of this, the "Ask" chain of handlers and lbAskAllIn
            // serve whichever side the order has. The bid-column controls sit in 0% layout
            // columns.
            if (this.InvokeRequired)
            {
                SimplePrice b = new SimplePrice(InitPrice);
                this.Invoke(b);
            }
            else
            {

                NoSideNDF no = order.NoSides[0];
                decimal newDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                if (no.Side == 2)
                {
                    // initFlag stops the priceControl2 and pointControl2 handlers from recomputing
                    // client cells from half-written values. It is cleared before the client cells
                    // are written.
                    initFlag = true;
                    if (no.BidSpot != null)
                        RefreshPrice(priceControl2, (no.BidSpot).ToString(), SpotDps);
                    else
                        RefreshPrice(priceControl2, "0", SpotDps);
                    if (no.BidForwardPoint != null)
                        RefreshPoint(pointControl2, no.BidForwardPoint.ToString());
                    else
                        RefreshPoint(pointControl2, "0");
                    initFlag = false;
                    // Client spot = spot + margin ÷ 10^PointToSpotDps; for example, 6.1288 +
                    // 5/10000 = 6.1293.
                    if (no.BidSpot != null)
                        RefreshPrice(priceControl4, (no.BidSpot.Value + no.BidVolumeMargin / newDps).ToString(), SpotDps);
                    else
                        RefreshPrice(priceControl4, "0", SpotDps);
                    // While this flag is set, priceControl4's handler skips, so writing the margin
                    // does not recompute it from the price. The margin text uses N0, so a
                    // fractional margin is shown rounded.
                    isMargin2Changed = true;
                    marginControl2.Value = string.Format("{0:N0}", no.BidVolumeMargin);
                    isMargin2Changed = false;
                    // The spread is written last. If this raises pointControl6's handler, that
                    // handler fills the client points and the all-in label.
                    RefreshPoint(pointControl6, no.BidFwdSpread.ToString());
                }
                else
                {
                    initFlag = true;
                    if (no.AskSpot != null)
                        RefreshPrice(priceControl2, (no.AskSpot).ToString(), SpotDps);
                    else
                        RefreshPrice(priceControl2, "0", SpotDps);

                    if (no.AskForwardPoint != null)
                        RefreshPoint(pointControl2, no.AskForwardPoint.ToString());
                    else
                        RefreshPoint(pointControl2, "0");
                    initFlag = false;
                    if (no.AskSpot != null)
                        RefreshPrice(priceControl4, (no.AskSpot.Value + no.AskVolumeMargin / newDps).ToString(), SpotDps);
                    else
                        RefreshPrice(priceControl4, "0", SpotDps);

                    isMargin2Changed = true;
                    marginControl2.Value = string.Format("{0:N0}", no.AskVolumeMargin);
                    isMargin2Changed = false;
                    RefreshPoint(pointControl6, no.AskFwdSpread.ToString());
                }
            }
        }

        /// <summary>
        /// 远期点
        /// </summary>
        /// <param name="temp"></param>
        private void pointControl1_ValueChanged(string temp)
        {
            // Market bid points changed: client bid points = market points + bid spread
            // (PointValue is preferred, Value is used when it is null), then the bid all-in is
            // refreshed. ispoint1Changed stops pointControl4's handler from writing a spread back.
            if (initFlag)
                return;
            //1.更新4
            ispoint1Changed = true;
            RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl3.PointValue == null ? pointControl3.Value : pointControl3.PointValue)).ToString());
            //3.刷新BidAllIn价格
            RefreshAllin("Bid");
            ispoint1Changed = false;
        }

        /// <summary>
        /// 远期点
        /// </summary>
        /// <param name="temp"></param>
        private void pointControl2_ValueChanged(string temp)
        {
            // Client points = market points + spread; for example, 13.88 + 2 = 15.88. The "Ask"
            // all-in is then refreshed. Ignored while InitPrice writes.
            if (initFlag)
                return;


            ispoint2Changed = true;
            RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl6.PointValue == null ? pointControl6.Value : pointControl6.PointValue)).ToString());
            //3.刷新AskAllIn价格
            RefreshAllin("Ask");
            ispoint2Changed = false;
        }

        /// <summary>
        /// 远期点
        /// </summary>
        /// <param name="temp"></param>
        private void pointControl3_ValueChanged(string temp)
        {
            // Bid spread changed: client bid points = spread + market points. Skipped when
            // pointControl4's handler is the one writing the spread.
            if (!ispoint4Changed)
            {
                ispoint3Changed = true;

                RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl1.Value)).ToString());
                //3.刷新BidAllIn价格
                RefreshAllin("Bid");
                ispoint3Changed = false;
            }
        }

        /// <summary>
        /// 远期点
        /// </summary>
        /// <param name="temp"></param>
        private void pointControl4_ValueChanged(string temp)
        {
            // Client bid points edited: spread = client − market. Skipped while the pointControl1
            // or pointControl3 handler writes the client points.
            if (!ispoint3Changed && !ispoint1Changed)
            {
                ispoint4Changed = true;
                RefreshPoint(pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString());
                //3.刷新BidAllIn价格
                RefreshAllin("Bid");
                ispoint4Changed = false;
            }
        }

        /// <summary>
        /// 远期点
        /// </summary>
        /// <param name="temp"></param>
        private void pointControl5_ValueChanged(string temp)
        {
            // Client points edited: spread = client − market, so 15.88 against a market of 13.88
            // gives 2. Skipped while the pointControl6 or pointControl2 handler writes.
            if (!ispoint6Changed && !ispoint2Changed)
            {
                ispoint5Changed = true;
                RefreshPoint(pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());
                //3.刷新AskAllIn价格
                RefreshAllin("Ask");
                ispoint5Changed = false;
            }
        }

        /// <summary>
        /// 远期点
        /// </summary>
        /// <param name="temp"></param>
        private void pointControl6_ValueChanged(string temp)
        {
            // Spread edited: client points = spread + market. Skipped when pointControl5's handler
            // wrote the spread.
            if (!ispoint5Changed)
            {
                ispoint6Changed = true;
                RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl2.Value)).ToString());
                //3.刷新AskAllIn价格
                RefreshAllin("Ask");
                ispoint6Changed = false;
            }
        }
        private void priceControl1_PriceChanged(string obj)
        {
            // Market bid spot changed: client bid spot = price + margin ÷ 10^PointToSpotDps,
            // formatted with spotDps. Ignored under initFlag.
            if (initFlag)
                return;
            isPrice1Changed = true;
            decimal newDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl3, string.Format(spotDps, (decimal.Parse(obj) + decimal.Parse(marginControl1.Value) / newDps)), SpotDps);
            isPrice1Changed = false;
        }
        private void priceControl2_PriceChanged(string obj)
        {
            // Market spot changed: priceControl4 = price + margin ÷ 10^PointToSpotDps. This
            // handler does not refresh the all-in itself; that is left to priceControl4's handler,
            // if the write raises it.
            if (initFlag)
                return;
            isPrice2Changed = true;
            decimal newDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl4, string.Format(spotDps, (decimal.Parse(obj) + decimal.Parse(marginControl2.Value) / newDps)), SpotDps);
            isPrice2Changed = false;
        }
        private void priceControl3_PriceChanged(string obj)
        {
            // Client bid spot edited: margin = (client − market) × 10^PointToSpotDps, shown as N0;
            // for example, (6.1293 − 6.1288) × 10000 = 5. Skipped when marginControl1's handler
            // wrote the price.
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                decimal newDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                //2.1. 计算margin
                decimal margin = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * newDps;
                //2.1.1赋值margin1
                marginControl1.Value = string.Format("{0:N0}", margin);
                //3.刷新BidAllIn价格
                RefreshAllin("Bid");
                isPrice3Changed = false;
            }
        }
        private void priceControl4_PriceChanged(string obj)
        {
            // Client spot edited: the margin is derived the same way and written to
            // marginControl2, then the "Ask" all-in is refreshed. Skipped when marginControl2's
            // handler wrote the price.
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                decimal newDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                //2.1. 计算margin
                decimal margin = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * newDps;
                //2.1.1赋值margin2
                marginControl2.Value = string.Format("{0:N0}", margin);
                //3.刷新AskAllIn价格
                RefreshAllin("Ask");
                isPrice4Changed = false;
            }
        }

        private void marginControl1_ValueChanged(string temp)
        {
            // Bid margin edited: client bid spot = market + margin ÷ 10^PointToSpotDps, formatted
            // with spotDps. Skipped when priceControl3's handler wrote the margin.
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                decimal newDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                //1.更新3：保证重新取spot和输入的margin价格一致
                RefreshPrice(priceControl3, string.Format(spotDps, (decimal.Parse(priceControl1.Price) + decimal.Parse(temp) / newDps)), SpotDps);
                //3.刷新BidAllIn价格
                RefreshAllin("Bid");
                isMargin1Changed = false;
            }
        }
        private void marginControl2_ValueChanged(string temp)
        {
            // Margin edited: priceControl4 = priceControl2 + margin ÷ 10^PointToSpotDps, so 6.1288
            // with margin 5 gives 6.1293. Skipped when priceControl4's handler wrote the margin.
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                decimal newDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                //1.更新4：保证重新取spot和输入的margin价格一致
                RefreshPrice(priceControl4, string.Format(spotDps, (decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / newDps)), SpotDps);
                //3.刷新AskAllIn价格
                RefreshAllin("Ask");
                isMargin2Changed = false;
            }
        }
        private void RefreshAllin(string str)
        {
            // All-in = client spot + client points ÷ 10^FwdToAllinDps; for example, 6.1293 +
            // 13.71/10000 = 6.130671. "Bid" reads priceControl3 and pointControl4, "Ask" reads
            // priceControl4 and pointControl5, and any other string does nothing. The result uses
            // decimal's default text and is not rounded to SpotDps.
            if (this.InvokeRequired)
            {
                AllInDel b = new AllInDel(RefreshAllin);
                this.Invoke(b, new object[] { str });
            }
            else
            {
                decimal newDps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                if (str == "Bid")
                {
                    lbBidAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl4.PointValue == null ? pointControl4.Value : pointControl4.PointValue) / newDps).ToString();
                }
                else if (str == "Ask")
                {
                    lbAskAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue == null ? pointControl5.Value : pointControl5.PointValue) / newDps).ToString();
                }
            }
        }
        private delegate void AllInDel(string str);

        private void RefreshPoint(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl, string str)
        {
            // Normalizes the text through DecimalToString and writes it to both PointValue and
            // Value, so code that prefers PointValue and code that reads Value see the same
            // number.
            if (this.InvokeRequired)
            {
                PointDel b = new PointDel(RefreshPoint);
                this.Invoke(b, new object[] { pointControl, str });
            }
            else
            {
                str = DecimalToString(str);
                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }
        public static string DecimalToString(string d)
        {
            // Keeps at most six decimals and drops trailing zeros: "13.7100" gives "13.71" and
            // "0.00" gives "0". Text that is not a number throws FormatException.
            return decimal.Parse(d).ToString("#0.######");
        }
        private delegate void PointDel(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl obj, string str);


        /// <summary>
        /// 远期价格赋值方法，均转换为string类型进行赋值操作
        /// </summary>
        /// <param name="priceControl"></param>
        /// <param name="price"></param>
        /// <param name="dps"></param>
        private void RefreshPrice(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl, string price, int dps)
        {
            // Formats with N and dps decimals, then splits the result into Value1 and Value2 for
            // the two-part display. With dps 4, "6.12885" gives Price "6.1289", mask "f2", Value1
            // "6.12" and Value2 "89". Below 2 decimals the mask is "N0", and "6.1" gives Value1
            // "6" and Value2 "1". With no '.', Value2 becomes "00" when dps is 2 or more.
            if (this.InvokeRequired)
            {
                SimpleDps b = new SimpleDps(RefreshPrice);
                this.Invoke(b, new object[] { priceControl, price, dps });
            }
            else
            {
                price = string.Format("{0:N" + dps + "}", decimal.Parse(price));
                priceControl.Price = price;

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
                    priceControl.PriceMask = "f" + (dps - 2);
                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        string temp = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(temp))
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
        private delegate void SimpleDps(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 obj, string str1, int dps);

        /// <summary>
        /// 提交给服务器时同步数据。
        /// </summary>
        private void setOrder()
        {
            // Copies the on-screen cells into the side's fields: side 1 writes the ask fields and
            // other sides the bid fields, always reading the middle and client-column controls.
            // Price and AllIn use the same formula as RefreshAllin, while fwdPoint and spotRate
            // keep the client points and client spot. changeTitlePrice calls this before reading
            // prices.
            NoSideNDF iNoSide = order.NoSides[0];

            decimal newFwdDps = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (iNoSide.Side == 1)
            {
                iNoSide.AskSpot = decimal.Parse(priceControl2.Price);
                iNoSide.AskVolumeMargin = decimal.Parse(marginControl2.Value);
                iNoSide.AskForwardPoint = decimal.Parse(pointControl2.PointValue == null ? pointControl2.Value : pointControl2.PointValue);
                iNoSide.AskFwdSpread = decimal.Parse(pointControl6.PointValue == null ? pointControl6.Value : pointControl6.PointValue);
                iNoSide.AskPrice = (decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue == null ? pointControl5.Value : pointControl5.PointValue) / newFwdDps);
                iNoSide.AskAllIn = iNoSide.AskPrice;
                iNoSide.fwdPoint = decimal.Parse(pointControl5.PointValue == null ? pointControl5.Value : pointControl5.PointValue);
                iNoSide.spotRate = decimal.Parse(priceControl4.Price);
            }
            else
            {
                iNoSide.BidSpot = decimal.Parse(priceControl2.Price);
                iNoSide.BidVolumeMargin = decimal.Parse(marginControl2.Value);
                iNoSide.BidForwardPoint = decimal.Parse(pointControl2.PointValue == null ? pointControl2.Value : pointControl2.PointValue);
                iNoSide.BidFwdSpread = decimal.Parse(pointControl6.PointValue == null ? pointControl6.Value : pointControl6.PointValue);
                iNoSide.BidPrice = (decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue == null ? pointControl5.Value : pointControl5.PointValue) / newFwdDps);
                iNoSide.BidAllIn = iNoSide.BidPrice;
                iNoSide.fwdPoint = decimal.Parse(pointControl5.PointValue == null ? pointControl5.Value : pointControl5.PointValue);
                iNoSide.spotRate = decimal.Parse(priceControl4.Price);
            }
        }

        /// <summary>
        /// Delegate types used to call the methods again through Invoke on the UI thread.
        /// </summary>
        private delegate void Simple();
        private delegate void SimpleBool(bool flag);
        private delegate void SimpleControl(int side);
        private delegate void SimplePrice();

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes the theme events wired in the constructor. Their source holds a
            // reference to this control and would keep calling its handlers after disposal.
            if (disposing)
            {
                ThemeAndMainColor.ThemeChanged -= ThemeAndMainColor_ThemeChanged;
                ThemeAndMainColor.MainColorChanged -= ThemeAndMainColor_MainColorChanged;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 608×91 grid of four columns: dates, market cells, client cells and all-in
        /// labels, with an 83-pixel first row. Several bid cells and lbBidAllIn sit in 0% columns
        /// with width 1, so the middle and right cells are the ones that show. The initial texts
        /// are overwritten by InitLable and InitPrice.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblyMFwd = new TableLayoutPanel();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.lbBidAllIn = new LabelControl();
            this.lbAskAllIn = new LabelControl();
            this.lbPairA = new LabelControl();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.marginControl2 = new MarginControl();
            this.priceControl3 = new PriceControl1();
            this.priceControl4 = new PriceControl1();
            this.pointControl4 = new PointControl();
            this.pointControl5 = new PointControl();
            this.pointControl6 = new PointControl();
            this.lbPairC = new LabelControl();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.marginControl1 = new MarginControl();
            this.priceControl1 = new PriceControl1();
            this.priceControl2 = new PriceControl1();
            this.pointControl1 = new PointControl();
            this.pointControl2 = new PointControl();
            this.pointControl3 = new PointControl();
            this.lbPairM = new LabelControl();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelControl1 = new LabelControl();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.lbValueDate = new LabelControl();
            this.lbSettlType = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.lbSpotDate = new LabelControl();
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
            this.tblyMFwd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tblyMFwd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20.002F));
            this.tblyMFwd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30.003F));
            this.tblyMFwd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66166F));
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel4, 3, 0);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel3, 2, 0);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tblyMFwd.Dock = DockStyle.Fill;
            this.tblyMFwd.Location = new System.Drawing.Point(0, 0);
            this.tblyMFwd.Margin = new System.Windows.Forms.Padding(0);
            this.tblyMFwd.Name = "tblyMFwd";
            this.tblyMFwd.RowCount = 3;
            this.tblyMFwd.RowStyles.Add(new RowStyle(SizeType.Absolute, 83F));
            this.tblyMFwd.RowStyles.Add(new RowStyle(SizeType.Absolute, 0F));
            this.tblyMFwd.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblyMFwd.Size = new System.Drawing.Size(608, 91);
            this.tblyMFwd.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbPairA, 0, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(505, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 66.67F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(103, 83);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0F));
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.lbBidAllIn, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.lbAskAllIn, 1, 1);
            this.tableLayoutPanel8.Dock = DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 27);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(103, 56);
            this.tableLayoutPanel8.TabIndex = 4;
            // 
            // lbBidAllIn
            // 
            this.lbBidAllIn.Appearance.BackColor = Color.LightGray;
            this.lbBidAllIn.Appearance.Font = new Font("Tahoma", 10F);
            this.lbBidAllIn.Appearance.ForeColor = Color.White;
            this.lbBidAllIn.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.lbBidAllIn.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
            this.lbBidAllIn.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbBidAllIn.BorderStyle = BorderStyles.Simple;
            this.lbBidAllIn.Dock = DockStyle.Fill;
            this.lbBidAllIn.Location = new System.Drawing.Point(0, 28);
            this.lbBidAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbBidAllIn.Name = "lbBidAllIn";
            this.lbBidAllIn.Size = new System.Drawing.Size(1, 28);
            this.lbBidAllIn.TabIndex = 3;
            this.lbBidAllIn.Text = "6.131288";
            // 
            // lbAskAllIn
            // 
            this.lbAskAllIn.Appearance.BackColor = Color.OrangeRed;
            this.lbAskAllIn.Appearance.Font = new Font("微软雅黑", 10F);
            this.lbAskAllIn.Appearance.ForeColor = Color.White;
            this.lbAskAllIn.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lbAskAllIn.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
            this.lbAskAllIn.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbAskAllIn.BorderStyle = BorderStyles.Simple;
            this.lbAskAllIn.Dock = DockStyle.Fill;
            this.lbAskAllIn.Location = new System.Drawing.Point(0, 28);
            this.lbAskAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbAskAllIn.Name = "lbAskAllIn";
            this.lbAskAllIn.Size = new System.Drawing.Size(103, 28);
            this.lbAskAllIn.TabIndex = 4;
            this.lbAskAllIn.Text = "6.132288";
            // 
            // lbPairA
            // 
            this.lbPairA.Appearance.BackColor = Color.FromArgb(46, 210, 51);
            this.lbPairA.Appearance.Font = new Font("微软雅黑", 10F, FontStyle.Bold);
            this.lbPairA.Appearance.ForeColor = Color.FromArgb(227, 227, 227);
            this.lbPairA.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lbPairA.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lbPairA.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbPairA.Dock = DockStyle.Fill;
            this.lbPairA.Location = new System.Drawing.Point(0, 0);
            this.lbPairA.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairA.Name = "lbPairA";
            this.lbPairA.Size = new System.Drawing.Size(103, 27);
            this.lbPairA.TabIndex = 3;
            this.lbPairA.Text = "USD.CNY-All In";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbPairC, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(323, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 66.67F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(182, 83);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.66666F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel7.Controls.Add(this.marginControl2, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.priceControl3, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.priceControl4, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl4, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.pointControl5, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.pointControl6, 2, 1);
            this.tableLayoutPanel7.Dock = DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 27);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(182, 56);
            this.tableLayoutPanel7.TabIndex = 4;
            // 
            // marginControl2
            // 
            this.marginControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl2.Color = "C";
            this.marginControl2.Dock = DockStyle.Fill;
            this.marginControl2.EditEnable = false;
            this.marginControl2.Editing = false;
            this.marginControl2.IsNear = true;
            this.marginControl2.Location = new System.Drawing.Point(121, 0);
            this.marginControl2.Margin = new System.Windows.Forms.Padding(0);
            this.marginControl2.MarginValue = null;
            this.marginControl2.Name = "marginControl2";
            this.marginControl2.Size = new System.Drawing.Size(61, 28);
            this.marginControl2.TabIndex = 10;
            this.marginControl2.Value = "0";
            // 
            // priceControl3
            // 
            this.priceControl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl3.Color = "G";
            this.priceControl3.Dock = DockStyle.Fill;
            this.priceControl3.Dps = 0;
            this.priceControl3.EditEnable = false;
            this.priceControl3.Editing1 = false;
            this.priceControl3.Editing2 = false;
            this.priceControl3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.priceControl3.IsNear = false;
            this.priceControl3.Location = new System.Drawing.Point(0, 0);
            this.priceControl3.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl3.Name = "priceControl3";
            this.priceControl3.Price = null;
            this.priceControl3.PriceMask = null;
            this.priceControl3.Size = new System.Drawing.Size(1, 28);
            this.priceControl3.TabIndex = 2;
            this.priceControl3.Value1 = "6.12";
            this.priceControl3.Value2 = "88";
            // 
            // priceControl4
            // 
            this.priceControl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl4.Color = "C";
            this.priceControl4.Dock = DockStyle.Fill;
            this.priceControl4.Dps = 0;
            this.priceControl4.EditEnable = false;
            this.priceControl4.Editing1 = false;
            this.priceControl4.Editing2 = false;
            this.priceControl4.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.priceControl4.IsNear = true;
            this.priceControl4.Location = new System.Drawing.Point(0, 0);
            this.priceControl4.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl4.Name = "priceControl4";
            this.priceControl4.Price = null;
            this.priceControl4.PriceMask = null;
            this.priceControl4.Size = new System.Drawing.Size(121, 28);
            this.priceControl4.TabIndex = 3;
            this.priceControl4.Value1 = "6.13";
            this.priceControl4.Value2 = "09";
            // 
            // pointControl4
            // 
            this.pointControl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl4.Color = "G";
            this.pointControl4.Dock = DockStyle.Fill;
            this.pointControl4.EditEnable = false;
            this.pointControl4.Editing = false;
            this.pointControl4.IsNear = false;
            this.pointControl4.Location = new System.Drawing.Point(0, 28);
            this.pointControl4.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl4.Name = "pointControl4";
            this.pointControl4.PointValue = null;
            this.pointControl4.Size = new System.Drawing.Size(1, 28);
            this.pointControl4.TabIndex = 11;
            this.pointControl4.Value = "13.71";
            // 
            // pointControl5
            // 
            this.pointControl5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl5.Color = "C";
            this.pointControl5.Dock = DockStyle.Fill;
            this.pointControl5.EditEnable = false;
            this.pointControl5.Editing = false;
            this.pointControl5.IsNear = true;
            this.pointControl5.Location = new System.Drawing.Point(0, 28);
            this.pointControl5.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl5.Name = "pointControl5";
            this.pointControl5.PointValue = null;
            this.pointControl5.Size = new System.Drawing.Size(121, 28);
            this.pointControl5.TabIndex = 12;
            this.pointControl5.Value = "13.88";
            // 
            // pointControl6
            // 
            this.pointControl6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl6.Color = "C";
            this.pointControl6.Dock = DockStyle.Fill;
            this.pointControl6.EditEnable = false;
            this.pointControl6.Editing = false;
            this.pointControl6.IsNear = true;
            this.pointControl6.Location = new System.Drawing.Point(121, 28);
            this.pointControl6.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl6.Name = "pointControl6";
            this.pointControl6.PointValue = null;
            this.pointControl6.Size = new System.Drawing.Size(61, 28);
            this.pointControl6.TabIndex = 13;
            this.pointControl6.Value = "0.00";
            // 
            // lbPairC
            // 
            this.lbPairC.Appearance.BackColor = Color.FromArgb(46, 210, 51);
            this.lbPairC.Appearance.Font = new Font("微软雅黑", 10F, FontStyle.Bold);
            this.lbPairC.Appearance.ForeColor = Color.FromArgb(227, 227, 227);
            this.lbPairC.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lbPairC.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lbPairC.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbPairC.Dock = DockStyle.Fill;
            this.lbPairC.Location = new System.Drawing.Point(0, 0);
            this.lbPairC.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairC.Name = "lbPairC";
            this.lbPairC.Size = new System.Drawing.Size(182, 27);
            this.lbPairC.TabIndex = 3;
            this.lbPairC.Text = "USD.CNY-Client";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbPairM, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(202, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 66.67F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(121, 83);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0F));
            this.tableLayoutPanel6.Controls.Add(this.marginControl1, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl2, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.pointControl1, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl2, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl3, 2, 1);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 27);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(121, 56);
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // marginControl1
            // 
            this.marginControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl1.Color = "G";
            this.marginControl1.Dock = DockStyle.Fill;
            this.marginControl1.EditEnable = false;
            this.marginControl1.Editing = false;
            this.marginControl1.IsNear = false;
            this.marginControl1.Location = new System.Drawing.Point(121, 0);
            this.marginControl1.Margin = new System.Windows.Forms.Padding(0);
            this.marginControl1.MarginValue = null;
            this.marginControl1.Name = "marginControl1";
            this.marginControl1.Size = new System.Drawing.Size(1, 28);
            this.marginControl1.TabIndex = 9;
            this.marginControl1.Value = "5";
            // 
            // priceControl1
            // 
            this.priceControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl1.Color = "G";
            this.priceControl1.Dock = DockStyle.Fill;
            this.priceControl1.Dps = 0;
            this.priceControl1.EditEnable = false;
            this.priceControl1.Editing1 = false;
            this.priceControl1.Editing2 = false;
            this.priceControl1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.priceControl1.IsNear = false;
            this.priceControl1.Location = new System.Drawing.Point(0, 0);
            this.priceControl1.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl1.Name = "priceControl1";
            this.priceControl1.Price = null;
            this.priceControl1.PriceMask = null;
            this.priceControl1.Size = new System.Drawing.Size(1, 28);
            this.priceControl1.TabIndex = 0;
            this.priceControl1.Value1 = "6.12";
            this.priceControl1.Value2 = "88";
            // 
            // priceControl2
            // 
            this.priceControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceControl2.Color = "Y";
            this.priceControl2.Dock = DockStyle.Fill;
            this.priceControl2.Dps = 0;
            this.priceControl2.EditEnable = false;
            this.priceControl2.Editing1 = false;
            this.priceControl2.Editing2 = false;
            this.priceControl2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.priceControl2.IsNear = true;
            this.priceControl2.Location = new System.Drawing.Point(0, 0);
            this.priceControl2.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl2.Name = "priceControl2";
            this.priceControl2.Price = null;
            this.priceControl2.PriceMask = null;
            this.priceControl2.Size = new System.Drawing.Size(121, 28);
            this.priceControl2.TabIndex = 1;
            this.priceControl2.Value1 = "6.12";
            this.priceControl2.Value2 = "99";
            // 
            // pointControl1
            // 
            this.pointControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl1.Color = "G";
            this.pointControl1.Dock = DockStyle.Fill;
            this.pointControl1.EditEnable = false;
            this.pointControl1.Editing = false;
            this.pointControl1.IsNear = false;
            this.pointControl1.Location = new System.Drawing.Point(0, 28);
            this.pointControl1.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl1.Name = "pointControl1";
            this.pointControl1.PointValue = null;
            this.pointControl1.Size = new System.Drawing.Size(1, 28);
            this.pointControl1.TabIndex = 10;
            this.pointControl1.Value = "13.71";
            // 
            // pointControl2
            // 
            this.pointControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl2.Color = "Y";
            this.pointControl2.Dock = DockStyle.Fill;
            this.pointControl2.EditEnable = false;
            this.pointControl2.Editing = false;
            this.pointControl2.IsNear = true;
            this.pointControl2.Location = new System.Drawing.Point(0, 28);
            this.pointControl2.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl2.Name = "pointControl2";
            this.pointControl2.PointValue = null;
            this.pointControl2.Size = new System.Drawing.Size(121, 28);
            this.pointControl2.TabIndex = 11;
            this.pointControl2.Value = "13.88";
            // 
            // pointControl3
            // 
            this.pointControl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl3.Color = "G2";
            this.pointControl3.Dock = DockStyle.Fill;
            this.pointControl3.EditEnable = false;
            this.pointControl3.Editing = false;
            this.pointControl3.IsNear = false;
            this.pointControl3.Location = new System.Drawing.Point(121, 28);
            this.pointControl3.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl3.Name = "pointControl3";
            this.pointControl3.PointValue = null;
            this.pointControl3.Size = new System.Drawing.Size(1, 28);
            this.pointControl3.TabIndex = 12;
            this.pointControl3.Value = "5.00";
            // 
            // lbPairM
            // 
            this.lbPairM.Appearance.BackColor = Color.FromArgb(46, 210, 51);
            this.lbPairM.Appearance.Font = new Font("微软雅黑", 10F, FontStyle.Bold);
            this.lbPairM.Appearance.ForeColor = Color.FromArgb(227, 227, 227);
            this.lbPairM.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lbPairM.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lbPairM.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbPairM.Dock = DockStyle.Fill;
            this.lbPairM.Location = new System.Drawing.Point(0, 0);
            this.lbPairM.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairM.Name = "lbPairM";
            this.lbPairM.Size = new System.Drawing.Size(121, 27);
            this.lbPairM.TabIndex = 2;
            this.lbPairM.Text = "USD.CNY-Market";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 66.67F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(202, 83);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = Color.FromArgb(46, 210, 51);
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl1.Dock = DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(202, 27);
            this.labelControl1.TabIndex = 1;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.tableLayoutPanel5.Controls.Add(this.lbValueDate, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.lbSettlType, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lbSpotDate, 1, 0);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 27);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(202, 56);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // lbValueDate
            // 
            this.lbValueDate.Appearance.BackColor = Color.LightGreen;
            this.lbValueDate.Appearance.Font = new Font("微软雅黑", 10F);
            this.lbValueDate.Appearance.ForeColor = Color.FromArgb(227, 227, 227);
            this.lbValueDate.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lbValueDate.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lbValueDate.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbValueDate.BorderStyle = BorderStyles.Simple;
            this.lbValueDate.Dock = DockStyle.Fill;
            this.lbValueDate.Location = new System.Drawing.Point(80, 28);
            this.lbValueDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbValueDate.Name = "lbValueDate";
            this.lbValueDate.Size = new System.Drawing.Size(122, 28);
            this.lbValueDate.TabIndex = 4;
            this.lbValueDate.Text = "2013/10/16";
            // 
            // lbSettlType
            // 
            this.lbSettlType.Appearance.BackColor = Color.FromArgb(46, 210, 51);
            this.lbSettlType.Appearance.Font = new Font("微软雅黑", 10F);
            this.lbSettlType.Appearance.ForeColor = Color.FromArgb(227, 227, 227);
            this.lbSettlType.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lbSettlType.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
            this.lbSettlType.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbSettlType.BorderStyle = BorderStyles.Simple;
            this.lbSettlType.Dock = DockStyle.Fill;
            this.lbSettlType.Location = new System.Drawing.Point(0, 28);
            this.lbSettlType.Margin = new System.Windows.Forms.Padding(0);
            this.lbSettlType.Name = "lbSettlType";
            this.lbSettlType.Size = new System.Drawing.Size(80, 28);
            this.lbSettlType.TabIndex = 2;
            this.lbSettlType.Text = "1M";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = Color.FromArgb(46, 210, 51);
            this.labelControl2.Appearance.Font = new Font("微软雅黑", 10F);
            this.labelControl2.Appearance.ForeColor = Color.FromArgb(227, 227, 227);
            this.labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
            this.labelControl2.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = BorderStyles.Simple;
            this.labelControl2.Dock = DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(80, 28);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "SPOT";
            // 
            // lbSpotDate
            // 
            this.lbSpotDate.Appearance.BackColor = Color.LightGreen;
            this.lbSpotDate.Appearance.Font = new Font("微软雅黑", 10F);
            this.lbSpotDate.Appearance.ForeColor = Color.FromArgb(227, 227, 227);
            this.lbSpotDate.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lbSpotDate.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
            this.lbSpotDate.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbSpotDate.BorderStyle = BorderStyles.Simple;
            this.lbSpotDate.Dock = DockStyle.Fill;
            this.lbSpotDate.Location = new System.Drawing.Point(80, 0);
            this.lbSpotDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbSpotDate.Name = "lbSpotDate";
            this.lbSpotDate.Size = new System.Drawing.Size(122, 28);
            this.lbSpotDate.TabIndex = 3;
            this.lbSpotDate.Text = "2013/9/16";
            // 
            // MCNDFUI1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyMFwd);
            this.Name = "MCNDFUI1";
            this.Size = new System.Drawing.Size(608, 91);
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
    }
}
