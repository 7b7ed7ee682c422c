/*
 * Drives a maker-side quoting panel for one NDF order, showing market and client quotes for bid
 * and ask plus the resulting all-in rates. Assigning InquiryOrder builds the deal summary and then
 * runs cal, which loads decimal settings, the title, labels, initial prices, side-specific
 * editability and the symbol group list. Lastest then fetches fresh spot and forward points from
 * IExtPrice and pushes them into the controls. Edits ripple between paired controls through
 * ValueChanged handlers, whose guard flags stop each pair from updating itself back and forth.
 * changeTitlePrice copies the dealt side back into the order, fixes the final price and recomputes
 * the counter amount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Ats.Foundation;

namespace Brivalin.YG.Plugin.Trading.FX.NDF.Maker
{
    /// <summary>
    /// Implements IMakerPanel, so the host reaches it through InquiryOrder, Lastest,
    /// changeTitlePrice, SetEnable and the ChangeTitle event.
    /// </summary>
    public class MCNDFUI : UserControl, IMakerPanel
    {
        /// <summary>
        /// The service properties below are assigned from outside. They are used without null
        /// checks, so they must be set before the control loads and before an order is assigned, or
        /// a NullReferenceException follows.
        /// </summary>
        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }

        public Brivalin.Common.YG.BaseData.IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        public Brivalin.Common.YG.BaseData.IYGTerm IYGTerm { get; set; }

        public Brivalin.Common.YG.BaseData.IYGPair IYGPair { get; set; }

        public Brivalin.Common.Calender.ICalender ICalender { get; set; }

        public IFXCDealBLLService IFXCDealBLLService { get; set; }

        public MCNDFUI()
        {
            InitializeComponent();
            this.Load += MCNDFUI_Load;
            // Each handler wired here recomputes a partner control. Market spot feeds client spot,
            // margin and client spot drive each other, and market points and spread feed client
            // points.
            priceControl1.PriceChanged += priceControl1_PriceChanged;
            priceControl2.PriceChanged += priceControl2_PriceChanged;
            priceControl3.PriceChanged += priceControl3_PriceChanged;
            priceControl4.PriceChanged += priceControl4_PriceChanged;
            marginControl1.ValueChanged += marginControl1_ValueChanged; ;
            marginControl2.ValueChanged += marginControl2_ValueChanged;
            pointControl1.ValueChanged += pointControl1_ValueChanged;
            pointControl2.ValueChanged += pointControl2_ValueChanged;
            pointControl3.ValueChanged += pointControl3_ValueChanged;
            pointControl4.ValueChanged += pointControl4_ValueChanged;
            pointControl5.ValueChanged += pointControl5_ValueChanged;
            pointControl6.ValueChanged += pointControl6_ValueChanged;
            // These are static events, so the subscription would keep this control reachable.
            // Dispose removes both handlers again.
            Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            Brivalin.Frame.Utils.ThemeAndMainColor.MainColorChanged += ThemeAndMainColor_MainColorChanged;
            // Applies the current theme once at construction. The order is still null here, so
            // only the label backgrounds change.
            ThemeAndMainColor_ThemeChanged(null, null);
        }

        /// <summary>
        /// MainColor改变了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThemeAndMainColor_MainColorChanged(object sender, Brivalin.Frame.Utils.StyleEventArgs e)
        {
        }

        /// <summary>
        /// Theme改变了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThemeAndMainColor_ThemeChanged(object sender, Brivalin.Frame.Utils.StyleEventArgs e)
        {
            // The theme name is compared in lower case. Any theme other than "black" or "white"
            // leaves the colors from InitializeComponent in place.
            switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.labelControl1.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);
                    this.lbPairM.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);
                    this.lbPairC.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);
                    this.labelControl2.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    this.lbSpotDate.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    this.lbSettlType.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    this.lbValueDate.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    this.lbPairA.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);
                    break;
                case "white":
                    this.labelControl1.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    this.lbPairM.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    this.lbPairC.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    this.labelControl2.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    this.lbSpotDate.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    this.lbSettlType.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    this.lbValueDate.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    this.lbPairA.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                    break;
            }
            // Reapplies the side-specific price control colors for the new theme. The check skips
            // this while no order has been assigned yet.
            if (order != null && order.NoSides[0] != null)
            {
                InitControl(order.NoSides[0].Side);
            }
        }

        /// <summary>
        /// Holds the rate symbols of the order's symbol group; getSymbolList fills it during cal.
        /// Lookups use Single, so the order symbol must appear exactly once, or the price requests
        /// throw.
        /// </summary>
        private List<Ats.Model.YG.YgSymbolRt> symbolList = new List<Ats.Model.YG.YgSymbolRt>();
        /// <summary>
        /// Holds the term definitions loaded on Load. Tenor short names are mapped to term codes
        /// with Single, so each short name used must occur once.
        /// </summary>
        private List<Ats.Model.YG.YgTerm> yt = new List<Ats.Model.YG.YgTerm>();
        void MCNDFUI_Load(object sender, EventArgs e)
        {
            // Runs when the control first loads, so Lastest and getNewPoint can only resolve
            // tenors after the control has been shown.
            yt = IYGTerm.GetTerms();
        }

        #region 全局变量
        /// <summary>
        /// Number of decimals for spot prices, read per symbol in getDps. It also sets the Dps of
        /// all four price controls.
        /// </summary>
        private int SpotDps = 0;

        /// <summary>
        /// Number of decimals that market forward points are rounded to in getNewPoint.
        /// </summary>
        private int FwdPointDps = 0;

        /// <summary>
        /// Power of ten that forward points are divided by before being added to a spot rate. For
        /// example, 4 turns 13.71 points into 0.001371.
        /// </summary>
        private int FwdToAllinDps = 0;

        /// <summary>
        /// Power of ten that a volume margin is divided by before being added to a spot rate. For
        /// example, 4 turns a margin of 5 into 0.0005.
        /// </summary>
        private int PointToSpotDps = 0;

        /// <summary>
        /// Divisor and multiplier applied to the price when changeTitlePrice converts between the
        /// two currency amounts.
        /// </summary>
        private int Quotation = 0;

        /// <summary>
        /// Composite format strings built in getDps. For example, SpotDps 4 gives "{0:N4}", which
        /// prints 6.1293 as "6.1293". The N format also inserts group separators for large values.
        /// </summary>
        string spotDps;

        string fwdPointDps;

        string fwdToAllinDps;

        string pointToSpotDps;
        #endregion

        /// <summary>
        /// Reads all per-symbol precision settings from IYGPair. It must run before any price is
        /// formatted or computed, which is why cal calls it first.
        /// </summary>
        private void getDps()
        {
            SpotDps = IYGPair.GetDps(order.Symbol);
            FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);//获取加到spot上去的POINT数量——报单上返回的POINT数量
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);//获取点差调整值——报价上对POINT进行相应调整
            spotDps = "{0:N" + SpotDps.ToString() + "}";
            fwdPointDps = "{0:N" + FwdPointDps.ToString() + "}";
            fwdToAllinDps = "{0:N" + FwdToAllinDps.ToString() + "}";
            pointToSpotDps = "{0:N" + PointToSpotDps.ToString() + "}";
            Quotation = IYGPair.GetQuotation(order.Symbol);
        } 

        #region IMakerPanel 成员

        public string SecurityType
        {
            // Always reports "NDF" for this panel.
            get { return "NDF"; }
        }

        /// <summary>
        /// The current order. The setter casts with as, so an order of any other type leaves this
        /// null, and cal then throws on its first dereference.
        /// </summary>
        private Brivalin.YG.Plugin.Trading.FX.NDF.Model.NDFOrder order = null;

        /// <summary>
        /// 订单对象。
        /// </summary>
        public Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }
            // initSummary runs first and reads only the order. cal must follow, because it loads
            // the precision settings and symbol list that Lastest relies on.
            set
            {
                order = value as Brivalin.YG.Plugin.Trading.FX.NDF.Model.NDFOrder;
                initSummary();
                cal();
            }
        }

        /// <summary>
        /// Rebuilt on every order assignment and null until the first one.
        /// </summary>
        private IList<SummaryRow> _dealSummary = null;
        /// <summary>
        /// 订单详情
        /// </summary>
        public IList<SummaryRow> DealSummary
        {
            get { return this._dealSummary; }
        }

        /// <summary>
        /// 用于填充订单必要数据。
        /// </summary>
        public void Lastest()
        {
            getNewSpot();
            getNewPoint();
            InitPrice();
        }

        /// <summary>
        /// 验证一对价位是否有效。
        /// </summary>
        /// <param name="flag">成交方向。</param>
        /// <returns></returns>
        public bool ValidateValues(bool flag)
        {
            // Accepts any pair of values; returns true for both directions.
            return true;
        }

        /// <summary>
        /// True only while InitPrice writes the market controls, so the market-side change handlers
        /// return early instead of recomputing client values.
        /// </summary>
        private bool initFlag = false;

        public event ChangedStrDel ChangeTitle;

        public event ChangedStrDel ChangePrice;

        /// <summary>
        /// currentTitle is stored only when ChangeTitle has a subscriber. changeTitlePrice later
        /// splits currentTitle on '@', so it depends on this having happened.
        /// </summary>
        private void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }

        public void SetEnable(bool flag)
        {
            // When called off the UI thread, re-enters itself on the UI thread through Invoke with
            // the SimpleBool delegate.
            if (this.InvokeRequired)
            {
                SimpleBool b = new SimpleBool(SetEnable);
                this.Invoke(b, flag);
            }
            else
            {
                this.Enabled = flag;
            }
        }
        #endregion

        private void getNewSpot()
        {
            var a = order.NoSides[0];
            var SxwtoSpotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            // Requests a non-cached price of type "01" for the spot date. The instrument is the
            // offer group id of the order's symbol, found in symbolList.
            var p = new Brivalin.Common.Price.PriceParas()
            {
                Date = a.SpotDate,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache = false
            };
            var spot_price = IExtPrice.GetNewPrice(p);
            if (spot_price != null)
            {
                // Each quote is rounded to SpotDps and stored twice. The MK copy keeps the market
                // value for the summary, while the plain field can later be overwritten by
                // setOrder.
                a.BidSpot = a.MKBidSpot = setDps(spot_price.Spot_Buy_Prc, SpotDps);
                a.AskSpot = a.MKAskSpot = setDps(spot_price.Spot_Sell_Prc, SpotDps);
            }
            else
            {
                // When no price comes back, all four spot fields become null, and InitPrice then
                // shows 0.
                a.BidSpot = null;
                a.AskSpot = null;
                a.MKBidSpot = null;
                a.MKAskSpot = null;
            }
        }

        /// <summary>
        /// Builds forward points for the short tenors from cached quotes. TOD combines the ON and
        /// TN quotes through TenorUtils.getTodPoint, TOM uses TN and 1D uses SN. Any other tenor
        /// returns null.
        /// </summary>
        private Ats.Model.Pricing.ExtOfrPrice getTodTom1DPoint(String _tenor)
        {
            if (_tenor == "TOD") 
            {
                var p1 = new Brivalin.Common.Price.PriceParas()
                {
                    Date = ValueDate(order.Symbol, "ON").Replace("/",""),
                    Tenor = yt.Single(obj => "ON".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };

                var p2 = new Brivalin.Common.Price.PriceParas()
                {
                    Date = ValueDate(order.Symbol, "TN").Replace("/",""),
                    Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                var point_price_ON = IExtPrice.GetNewPrice(p1);
                var point_price_TN = IExtPrice.GetNewPrice(p2);
                return TenorUtils.getTodPoint(point_price_ON, point_price_TN);
            }
            else if (_tenor == "TOM") 
            {
                var p1 = new Brivalin.Common.Price.PriceParas()
                {
                    Date = ValueDate(order.Symbol, "TN").Replace("/", ""),
                    Tenor = yt.Single(obj => "TN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                var point_price_TN = IExtPrice.GetNewPrice(p1);
                return TenorUtils.getToMPoint(point_price_TN);
            }
            else if (_tenor == "1D") 
            {
                var p1 = new Brivalin.Common.Price.PriceParas()
                {
                    Date = ValueDate(order.Symbol, "SN").Replace("/", ""),
                    Tenor = yt.Single(obj => "SN".Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                var point_price_SN = IExtPrice.GetNewPrice(p1);
                return TenorUtils.get1DPoint(point_price_SN);
            }
            else
                return null;
        }

        /// <summary>
        /// Advances the server's current date by the given period through ICalender for the pair.
        /// The result is formatted with invariant culture so the slashes stay literal. Any
        /// exception is logged and an empty string is returned.
        /// </summary>
        private String ValueDate(String pair,String period)
        {
            string value_date = "";
            string rd = "";

            try
            {
                // The server date is formatted as yyyyMMdd and parsed to an int because
                // AdvanceDateSimple takes the date in that numeric form.
                rd = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");
                value_date = ICalender.AdvanceDateSimple(pair, int.Parse(rd), period, 2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
            return value_date;
        }

        private void getNewPoint()
        {
            Ats.Model.Pricing.ExtOfrPrice point_price=null;//最终选择的价格
            // TOD, TOM and 1D go through the combined short-tenor lookup. Every other tenor is
            // requested directly at the order's value date.
            if(order.NoSides[0].ValueDateTenor=="TOD"||order.NoSides[0].ValueDateTenor=="TOM"||order.NoSides[0].ValueDateTenor=="1D")
            point_price = getTodTom1DPoint(order.NoSides[0].ValueDateTenor);
            else
            {
                var p = new Brivalin.Common.Price.PriceParas()
                {
                    Date = order.NoSides[0].ValueDate,
                    Tenor = order.NoSides[0].ValueDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].ValueDateTenor.Equals(obj.Shortname)).TrmCd,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = false
                };
                point_price = IExtPrice.GetNewPrice(p);
            }

            var b = order.NoSides[0];
            if (point_price != null)
            {
                // Market points are rounded to FwdPointDps and mirrored into the MK fields, just
                // as the spot is.
                b.BidForwardPoint= b.MKBidForwardPoint = setDps(point_price.Buy_Swppt_Num, FwdPointDps);
                b.AskForwardPoint = b.MKAskForwardPoint = setDps(point_price.Sell_Swppt_Num, FwdPointDps);
                //在界面上，客户报价 Point+Margin。
                decimal d = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal SxwtoSpotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

                if (b.BidSpot != null && b.BidForwardPoint != null)
                {
                    // BidPrice = spot + margin / 10^PointToSpotDps + (points + fwd spread) /
                    // 10^FwdToAllinDps. For example, 6.1288 + 5/10000 + (13.71 + 0)/10000 =
                    // 6.130671.
                    b.BidPrice = b.BidSpot + b.BidVolumeMargin / SxwtoSpotDps + (b.BidForwardPoint + b.BidFwdSpread) / d;
                }
                else
                {
                    // The price stays null unless both the spot and the points for that side are
                    // known.
                    b.BidPrice = null;
                }
                if (b.AskSpot != null && b.AskForwardPoint != null)
                {
                    b.AskPrice = b.AskSpot + b.AskVolumeMargin / SxwtoSpotDps + (b.AskForwardPoint + b.AskFwdSpread) / d;
                }
                else
                {
                    b.AskPrice = null;
                }
            }
            else
            {
                // Without a point quote, the points and both all-in prices are cleared so no stale
                // values remain.
                b.BidForwardPoint = null; b.AskForwardPoint = null; b.MKBidForwardPoint = null;  b.MKAskForwardPoint = null; b.BidPrice = null; b.AskPrice = null;
            }
        }

        /// <summary>
        /// Rounds half away from zero. For example, 6.12885 to 4 places gives 6.1289, where
        /// banker's rounding would give 6.1288. A null value stays null.
        /// </summary>
        private decimal? setDps(decimal? value, int dps)
        {
            if (value==null)return null;
            return decimal.Round(value.Value, dps, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The last title sent through changeTitle. cal builds it so that it ends with "@" followed
        /// by the order price.
        /// </summary>
        private string currentTitle;

        /// <summary>
        /// 报单完成后，更新价格。
        /// </summary>
        public void changeTitlePrice()
        {
            // setOrder must run first so the prices read below come from the controls the trader
            // edited.
            setOrder();
            var a = order.NoSides[0];
            // An empty part after '@' means the title was built without a price. The dealt side's
            // price is appended, for example "...(1M) @" becomes "...(1M) @6.130671".
            if (currentTitle.Split('@')[1] == "")//说明是market报价，需要添加最终价格。
            {
                // Side 1 takes the ask price and any other side takes the bid price. The same
                // choice sets order.Price as text.
                currentTitle = currentTitle + ((a.Side == 1) ? a.AskPrice : a.BidPrice);
                order.Price = (a.Side == 1) ? order.NoSides[0].AskPrice + "" : a.BidPrice + "";
            }
            else
            {
                // Here the title already carries a price, so the text after '@' is replaced with
                // the dealt side's price.
                currentTitle = currentTitle.Split('@')[0] + "@" + ((a.Side == 1) ? a.AskPrice : a.BidPrice);
                order.Price = (a.Side == 1) ? order.NoSides[0].AskPrice + "" : a.BidPrice + "";
            }
            // The amount is formatted with N2 and parsed back, which rounds it to two decimals.
            // For example, 6130671.004 becomes 6130671.00.
            string Fmat = "{0:N2}";
            if (a.DealCCY == "1")//交易币种是主币，则交易对手币种的价格可直接通过计算获得。
            {
                // When the base currency is dealt, the counter amount is Amount1 × price /
                // Quotation. For example, 1,000,000 × 6.130671 / 1 = 6,130,671.00.
                a.Amount2 = decimal.Parse(string.Format(Fmat, a.Amount1 * decimal.Parse(order.Price) / Quotation));
            }
            else
            {
                // An empty or zero price leaves Amount1 unchanged, which avoids dividing by zero.
                // Otherwise Amount1 = Amount2 / price × Quotation.
                if (string.IsNullOrEmpty(order.Price) || decimal.Parse(order.Price) == 0)
                {

                }
                else
                    a.Amount1 = decimal.Parse(string.Format(Fmat, a.Amount2 / decimal.Parse(order.Price) * Quotation));               
            }
            changeTitle(currentTitle);
        }

        private int orderHeight;

        /// <summary>
        /// Plain stored size values; nothing in this control reads them.
        /// </summary>
        public int OrderHeight
        {
            get { return orderHeight; }
            set { orderHeight = value; }
        }

        private int orderWidth;

        public int OrderWidth
        {
            get { return orderWidth; }
            set { orderWidth = value; }
        }

        /// <summary>
        /// Builds the label/value rows the host shows as the deal summary. Dates arrive as yyyyMMdd
        /// and get slashes inserted, so YYYYMMDD becomes YYYY/MM/DD. Any exception, such as a
        /// symbol without '/' or a short date, ends the build silently and keeps the rows already
        /// added.
        /// </summary>
        private void initSummary()
        {
            try
            {
                string d = order.NoSides[0].ValueDate;
                _dealSummary = new List<SummaryRow>();
                _dealSummary.Add(new SummaryRow("Client:", InquiryOrder.TakerID));
                _dealSummary.Add(new SummaryRow("Client Group:", InquiryOrder.TakerGroup));
                // The client type text comes from IsYmClients: a true result gives the first label
                // and a false one the second.
                _dealSummary.Add(new SummaryRow("Client Type:", this.IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));
                _dealSummary.Add(new SummaryRow("Trader:", Brivalin.Common.LocalEnv.UserInfo.UserName));
                _dealSummary.Add(new SummaryRow("Trader Group:", Brivalin.Common.LocalEnv.UserInfo.GroupName));
                _dealSummary.Add(new SummaryRow("", ""));
                _dealSummary.Add(new SummaryRow("Type:", "FXFWD"));
                _dealSummary.Add(new SummaryRow("Event:", "NDF"));
                _dealSummary.Add(new SummaryRow("Symbol:", order.Symbol));
                // The description reads from side 2 as Buy and anything else as Sell, then the
                // amount, base currency, quote currency, value date, tenor and price. The price
                // shows "NA" when it is empty.
                _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2} VS {3} {4}({5}) @{6}", order.NoSides[0].Side == 2 ? "Buy" : "Sell", order.NoSides[0].Amount1.ToString("N2"), order.Symbol.Split('/')[0], order.Symbol.Split('/')[1], order.NoSides[0].ValueDate.Insert(4, "/").Insert(7, "/"), order.NoSides[0].ValueDateTenor, string.IsNullOrEmpty(order.Price) ? "NA" : order.Price)));
                _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
                // The sign shows the cash direction. For order side 2, Amount1 is positive and
                // Amount2 negated; otherwise Amount1 is negated.
                _dealSummary.Add(new SummaryRow("Deal Amount:", order.Side == 2 ? order.NoSides[0].Amount1.ToString("N2") + "/" + (-1 * order.NoSides[0].Amount2).ToString("N2") : (-1 * order.NoSides[0].Amount1).ToString("N2") + "/" + order.NoSides[0].Amount2.ToString("N2")));
                _dealSummary.Add(new SummaryRow("Instrument:", this.IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
                _dealSummary.Add(new SummaryRow("Spot Date:", order.NoSides[0].SpotDate.Insert(4, "/").Insert(7, "/")));
                _dealSummary.Add(new SummaryRow("Value Date:", order.NoSides[0].ValueDate.Insert(4, "/").Insert(7, "/")));
                // The spot rate and points come from the MK fields, so they show the market quote
                // rather than the client-adjusted values.
                _dealSummary.Add(new SummaryRow("Spot Rate:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidSpot) : ConvertToString(order.NoSides[0].MKAskSpot)));
                _dealSummary.Add(new SummaryRow("PTS:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidForwardPoint) : ConvertToString(order.NoSides[0].MKAskForwardPoint)));
                _dealSummary.Add(new SummaryRow("Spot/Fwd Spread:", order.Side == 2 ? order.NoSides[0].MKBidVolumeMargin.ToString() + "/" + order.NoSides[0].MKBidFwdSpread.ToString() : order.NoSides[0].MKAskVolumeMargin.ToString() + "/" + order.NoSides[0].MKAskFwdSpread.ToString()));
                _dealSummary.Add(new SummaryRow("Client Spot Rate:", ConvertToString(order.NoSides[0].spotRate)));
                _dealSummary.Add(new SummaryRow("Allin Rate:", string.IsNullOrEmpty(order.Price) ? "NA" : order.Price));
                _dealSummary.Add(new SummaryRow("Fixing Date:", order.NoSides[0].FixingDate.Insert(4, "/").Insert(7, "/")));
                // Settlement currency code "2" selects the quote currency and any other code
                // selects the base currency.
                _dealSummary.Add(new SummaryRow("Settlement ccy:", order.NoSides[0].SettlementCCY == "2" ? order.Symbol.Split('/')[1] : order.Symbol.Split('/')[0]));
                _dealSummary.Add(new SummaryRow("Fixing Source:", order.NoSides[0].FixingSource));
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Shows "NA" for a missing value instead of an empty string.
        /// </summary>
        private string ConvertToString(decimal? value)
        {
            if (value.HasValue)
                return value.Value.ToString();
            else
                return "NA";
        }

        /// <summary>
        /// Prepares the panel for a newly assigned order. getDps comes first because every
        /// formatting step after it uses the precision fields.
        /// </summary>
        private void cal()
        {
            getDps();
            var a = order.NoSides[0];
            // The placeholders are out of order on purpose: {2} is the amount and {1} the base
            // currency, giving for example "Bank Sell 1000000 USD vs CNY <date>(1M) @". Side 1
            // reads as Sell and any other side as Buy.
            changeTitle(string.Format("Bank {0} {2} {1} vs {3} {4}({5}) @{6}",
            a.Side == 1 ? "Sell" : "Buy",
            order.Symbol.Split('/')[0],
            a.Amount1.ToString(),
            order.Symbol.Split('/')[1],
            DateTime.ParseExact(a.ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo),
            a.ValueDateTenor,
            order.Price));
            InitLable();
            InitPrice();
            InitControl(a.Side);
            try
            {
                // The symbol list loads last and only when a SymbolID is present. Failures are
                // logged rather than thrown, but the price lookups in Lastest then fail on the
                // empty list.
                if (!string.IsNullOrEmpty(a.SymbolID))
                {
                    getSymbolList(decimal.Parse(a.SymbolID));
                }
            }
            catch (Exception e)
            {
                Brivalin.Common.LogHelper.Error(e);
            }
        }

        /// <summary>
        /// Looks up the group of the given symbol id, then loads every symbol in that group into
        /// symbolList.
        /// </summary>
        private void getSymbolList(decimal symbolId)
        {
            var a = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(a.SymbolGroupId);
        }

        private void InitLable()
        {
            // Marshals to the UI thread through the Simple delegate when called from another
            // thread.
            if (this.InvokeRequired)
            {
                Simple b = new Simple(InitLable);
                this.Invoke(b);
            }
            else
            {
                var a = order.NoSides[0];//当前交易              
                // The pair separator is shown as a dot, for example "USD/CNY" becomes
                // "USD.CNY-Market".
                lbPairM.Text = order.Symbol.Replace("/", ".") + "-Market";
                lbPairC.Text = order.Symbol.Replace("/", ".") + "-Client";
                lbPairA.Text = order.Symbol.Replace("/", ".") + "-All In";
                lbSettlType.Text = order.NoSides[0].ValueDateTenor;
                // Spot and value dates must be exact yyyyMMdd strings; ParseExact throws on any
                // other form.
                lbSpotDate.Text = DateTime.ParseExact(order.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                lbValueDate.Text = DateTime.ParseExact(order.NoSides[0].ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
        }

        /// <summary>
        /// 初始化规则对客户显示规则：报买报卖两种报价形式；对银行内部显示规则不变。
        /// </summary>
        /// <param name="a">
        /// 当前交易的方向   
        /// 1  报价方做市商买入---- 对客户卖出----黄色（远端报卖）
        /// 2  报价方做市商卖出---- 对客户买入----灰色（远端报买）
        /// </param>
        private void InitControl(int a)
        {
            if (this.InvokeRequired)
            {
                SimpleControl b = new SimpleControl(InitControl);
                this.Invoke(b, a);
            }
            else
            {
                // All four price controls share the spot precision, market and client alike.
                priceControl1.Dps = SpotDps;
                priceControl2.Dps = SpotDps;
                priceControl3.Dps = SpotDps;
                priceControl4.Dps = SpotDps;
                
                switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        if (a == 1)
                        {
                            this.priceControl1.Color = "51";
                            this.priceControl2.Color = "L";
                            this.priceControl3.Color = "51";
                            this.priceControl4.Color = "L"; this.priceControl4.EditEnable = true;
                            this.marginControl1.Color = "B";
                            this.marginControl2.Color = "B"; this.marginControl2.EditEnable = true;
                            this.pointControl1.Color = "51";
                            this.pointControl2.Color = "L";
                            this.pointControl3.Color = "B";
                            this.pointControl4.Color = "51";
                            this.pointControl5.Color = "L"; this.pointControl5.EditEnable = true;
                            this.pointControl6.Color = "B"; this.pointControl6.EditEnable = true;
                            this.lbBidAllIn.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                            // The all-in label for the side being dealt gets a different
                            // background from the other side.
                            this.lbAskAllIn.Appearance.BackColor = System.Drawing.Color.Black;
                        }
                        else
                        {
                            this.priceControl1.Color = "L";
                            this.priceControl2.Color = "51";
                            this.priceControl3.Color = "L"; this.priceControl3.EditEnable = true;
                            this.priceControl4.Color = "51";
                            this.marginControl1.Color = "B";this.marginControl1.EditEnable=true;
                            this.marginControl2.Color = "B";
                            this.pointControl1.Color = "L";
                            this.pointControl2.Color = "51";
                            this.pointControl3.Color = "B"; this.pointControl3.EditEnable = true;
                            this.pointControl4.Color = "L"; this.pointControl4.EditEnable = true;
                            this.pointControl5.Color = "51";
                            this.pointControl6.Color = "B";
                            this.lbBidAllIn.Appearance.BackColor = System.Drawing.Color.Black;
                            this.lbAskAllIn.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                        }
                        break;
                    case "white":
                        if (a == 1)
                        {
                            this.priceControl1.Color = "G";
                            this.priceControl2.Color = "Y";
                            this.priceControl3.Color = "G";
                            this.priceControl4.Color = "C"; this.priceControl4.EditEnable = true;
                            this.marginControl1.Color = "G";
                            this.marginControl2.Color = "C"; this.marginControl2.EditEnable = true;
                            this.pointControl1.Color = "G";
                            this.pointControl2.Color = "Y";
                            this.pointControl3.Color = "G2";
                            this.pointControl4.Color = "G";
                            this.pointControl5.Color = "C"; this.pointControl5.EditEnable = true;
                            this.pointControl6.Color = "C"; this.pointControl6.EditEnable = true;
                            this.lbBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
                            this.lbAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                        }
                        else
                        {
                            this.priceControl1.Color = "Y";
                            this.priceControl2.Color = "G";
                            this.priceControl3.Color = "C"; this.priceControl3.EditEnable = true;
                            this.priceControl4.Color = "G";
                            this.marginControl1.Color = "C";this.marginControl1.EditEnable = true;
                            this.marginControl2.Color = "G";
                            this.pointControl1.Color = "Y";
                            this.pointControl2.Color = "G";
                            this.pointControl3.Color = "C"; this.pointControl3.EditEnable = true;
                            this.pointControl4.Color = "C"; this.pointControl4.EditEnable = true;
                            this.pointControl5.Color = "G";
                            this.pointControl6.Color = "G2";
                            this.lbBidAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                            this.lbAskAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
                        }
                        break;
                }                
            }
        }

        private void InitPrice()
        {
            // Marshals to the UI thread through the SimplePrice delegate when needed.
            if (this.InvokeRequired)
            {
                SimplePrice b = new SimplePrice(InitPrice);
                this.Invoke(b);
            }
            else
            {
                var a = order.NoSides[0];//当前交易
                decimal SxwtoSpotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

                //初始化基础报价
                initFlag = true;
                if (a.BidSpot != null) RefreshPrice(priceControl1, a.BidSpot.ToString(), SpotDps); else RefreshPrice(priceControl1, "0", SpotDps);
                if (a.AskSpot != null) RefreshPrice(priceControl2, a.AskSpot.ToString(), SpotDps); else RefreshPrice(priceControl2, "0", SpotDps);
                if (a.BidForwardPoint != null) RefreshPoint(pointControl1, a.BidForwardPoint.ToString()); else RefreshPoint(pointControl1, "0");
                if (a.AskForwardPoint != null) RefreshPoint(pointControl2, a.AskForwardPoint.ToString()); else RefreshPoint(pointControl2, "0");                
                //初始化客户报价
                initFlag = false;
                // Client spot = market spot + margin / 10^PointToSpotDps. For example, 6.1288 +
                // 5/10000 = 6.1293. A missing spot shows 0.
                if (a.BidSpot != null) RefreshPrice(priceControl3, (a.BidSpot.Value + a.BidVolumeMargin / SxwtoSpotDps).ToString(), SpotDps); else RefreshPrice(priceControl3, "0", SpotDps);
                if (a.AskSpot != null) RefreshPrice(priceControl4, (a.AskSpot.Value + a.AskVolumeMargin / SxwtoSpotDps).ToString(), SpotDps); else RefreshPrice(priceControl4, "0", SpotDps);
                // These flags make the client price handlers skip rewriting the margins while the
                // margins themselves are being set.
                isMargin1Changed = true;
                isMargin2Changed = true;
                // N0 shows the margin as a whole number with group separators. For example, 5.4
                // shows as "5".
                marginControl1.Value = string.Format("{0:N0}",a.BidVolumeMargin);
                marginControl2.Value = string.Format("{0:N0}",a.AskVolumeMargin);
                isMargin1Changed = false;
                isMargin2Changed = false;
                // Writing the spreads lets their handlers rebuild the client points as market
                // points plus spread.
                RefreshPoint(pointControl3, a.BidFwdSpread.ToString());
                RefreshPoint(pointControl6, a.AskFwdSpread.ToString());
            }
        }

        #region 价格、点数、价差变化

        /// <summary>
        /// Each ispointNChanged or isPriceNChanged flag stays true while its handler updates a
        /// partner control. The partner's handler checks the flag and does not write back into the
        /// control that started the change.
        /// </summary>
        private bool ispoint1Changed = false;
        /// <summary>
        /// When market bid points change, client bid points become market points plus bid spread.
        /// For example, 13.71 + 5 = 18.71. PointValue is used when set, otherwise Value.
        /// </summary>
        void pointControl1_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint1Changed = true;            
            RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value)).ToString());
            RefreshAllin("Bid");   
            ispoint1Changed = false;      
        }

        private bool ispoint2Changed = false;
        /// <summary>
        /// Same rule for the ask side: pointControl5 becomes market ask points plus the ask spread
        /// in pointControl6.
        /// </summary>
        void pointControl2_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint2Changed = true;
            RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value)).ToString());
            RefreshAllin("Ask");
            ispoint2Changed = false;
        }

        //报价方向：做市商买入
        //在界面上，客户报价 Point+Margin。

        private bool ispoint3Changed = false;
        /// <summary>
        /// A bid spread edit sets client bid points to spread plus market bid points. It is skipped
        /// while pointControl4 is the one driving the change.
        /// </summary>
        void pointControl3_ValueChanged(string temp)
        {
            //做市商点数的调整银行报客户
            if (!ispoint4Changed)
            {
                ispoint3Changed = true;
                RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");  
                ispoint3Changed = false;
            }
        }

        private bool ispoint4Changed = false;
        /// <summary>
        /// A client bid points edit sets the spread to the difference from market points. For
        /// example, 18.71 − 13.71 = 5. It is skipped while the spread or market points started the
        /// change, so the spread is not recomputed from itself.
        /// </summary>
        void pointControl4_ValueChanged(string temp)
        {
            if (!ispoint3Changed&&!ispoint1Changed)
            {
                ispoint4Changed = true;                
                RefreshPoint(pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");  
                ispoint4Changed = false;
            }
        }

        private bool ispoint5Changed = false;
        /// <summary>
        /// The ask counterpart: the ask spread becomes client ask points minus market ask points,
        /// unless the spread or market points started the change.
        /// </summary>
        void pointControl5_ValueChanged(string temp)
        {            
            if (!ispoint6Changed&&!ispoint2Changed)
            {
                ispoint5Changed = true;                
                RefreshPoint(pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                ispoint5Changed = false;
            }
        }

        private bool ispoint6Changed = false;
        /// <summary>
        /// An ask spread edit sets client ask points to spread plus market ask points. It is
        /// skipped while pointControl5 is driving.
        /// </summary>
        void pointControl6_ValueChanged(string temp)
        {                       
            if (!ispoint5Changed)
            {
                ispoint6Changed = true;                
                RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                ispoint6Changed = false;
            }
        }

        private bool isPrice1Changed = false;//报价方向：做市商买入
        /// <summary>
        /// A market bid spot change reprices the client bid spot as market spot + margin /
        /// 10^PointToSpotDps, formatted to SpotDps. It does nothing during InitPrice.
        /// </summary>
        void priceControl1_PriceChanged(string obj)
        {            
            if (initFlag) return;
            isPrice1Changed = true;
            var SxwtoSpotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl3, string.Format(spotDps, (decimal.Parse(obj) + decimal.Parse(marginControl1.Value) / SxwtoSpotDps)), SpotDps);            
            isPrice1Changed = false;
        }

        private bool isPrice2Changed = false;
        /// <summary>
        /// Same rule for the ask side, using marginControl2 and priceControl4.
        /// </summary>
        void priceControl2_PriceChanged(string obj)
        {            
            if (initFlag) return;
            isPrice2Changed = true;
            var SxwtoSpotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl4, string.Format(spotDps, (decimal.Parse(obj) + decimal.Parse(marginControl2.Value) / SxwtoSpotDps)), SpotDps);            
            isPrice2Changed = false;
        }

        private bool isPrice3Changed = false;
        /// <summary>
        /// A client bid spot edit turns the gap to market spot back into a margin. For example,
        /// (6.1293 − 6.1288) × 10000 = 5. It is skipped while marginControl1 is the source of the
        /// change.
        /// </summary>
        void priceControl3_PriceChanged(string obj)
        {
            //做市商Spot的调整银行报客户
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                var SxwtoSpotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                var d = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * SxwtoSpotDps;
                marginControl1.Value = string.Format("{0:N0}",d);
                RefreshAllin("Bid");
                isPrice3Changed = false;
            }
        }

        private bool isPrice4Changed = false;
        /// <summary>
        /// The ask counterpart, deriving marginControl2 from priceControl4 and priceControl2.
        /// </summary>
        void priceControl4_PriceChanged(string obj)
        {
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                var SxwtoSpotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                var d = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * SxwtoSpotDps;
                marginControl2.Value = string.Format("{0:N0}",d);
                RefreshAllin("Ask");
                isPrice4Changed = false;
            }
        }

        private bool isMargin1Changed = false;
        /// <summary>
        /// A bid margin edit recomputes the client bid spot from the market spot, unless the change
        /// came from priceControl3 itself. The bid all-in is then refreshed.
        /// </summary>
        void marginControl1_ValueChanged(string temp)
        {
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                var SxwtoSpotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl3, string.Format(spotDps, (decimal.Parse(priceControl1.Price) + (decimal.Parse(temp) / SxwtoSpotDps))), SpotDps);
                RefreshAllin("Bid");
                isMargin1Changed = false;
            }
        }
        private bool isMargin2Changed = false;
        /// <summary>
        /// The ask counterpart, driving priceControl4 from priceControl2 and the new margin.
        /// </summary>
        void marginControl2_ValueChanged(string temp)
        {
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                var SxwtoSpotDps = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl4, string.Format(spotDps, (decimal.Parse(priceControl2.Price) + (decimal.Parse(temp) / SxwtoSpotDps))), SpotDps);
                RefreshAllin("Ask");
                isMargin2Changed = false;
            }
        }
        #endregion

        #region 刷新界面数据
        /// <summary>
        /// All-in = client spot + client points / 10^FwdToAllinDps. For example, 6.1293 +
        /// 18.71/10000 = 6.131171. The result is shown with decimal's default text and is not
        /// rounded to SpotDps. Strings other than "Bid" and "Ask" change nothing.
        /// </summary>
        private void RefreshAllin(string str)
        {
            if (this.InvokeRequired)
            {
                AllInDel b = new AllInDel(RefreshAllin);
                this.Invoke(b, str);
            }
            else
            {
                var fforcal = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                if (str == "Bid")
                {
                    lbBidAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value) / fforcal)+"";
                }
                else if (str == "Ask")
                {
                    lbAskAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value) / fforcal) + "";                    
                }
            }
        }

        private delegate void AllInDel(string str);

        /// <summary>
        /// Normalizes the text and writes it to both PointValue and Value, so readers that prefer
        /// PointValue and those that fall back to Value see the same number.
        /// </summary>
        private void RefreshPoint(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl, string str)
        {
            if (this.InvokeRequired)
            {
                PointDel b = new PointDel(RefreshPoint);
                this.Invoke(b, pointControl, str);
            }
            else
            {
                str = DecimalToString(str);                
                pointControl.PointValue = str;
                pointControl.Value = str;                
            }
        }
        private delegate void PointDel(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl obj, string str);

        /// <summary>
        /// Keeps at most six decimals and drops trailing zeros. For example, "13.7100" becomes
        /// "13.71" and "0.00" becomes "0". Input that is not a number throws FormatException.
        /// </summary>
        public static string DecimalToString(String d)
        {
            return decimal.Parse(d).ToString("#0.######");
        }

        /// <summary>
        /// Formats the price to dps places and splits it into Value1 and Value2 for display. The
        /// full formatted text is kept in Price, which other code parses back.
        /// </summary>
        private void RefreshPrice(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl, string price, int dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDps b = new SimpleDps(RefreshPrice);
                this.Invoke(b, priceControl, price, dps);
            }
            else
            {
                price = string.Format("{0:N" + dps.ToString() + "}", decimal.Parse(price));
                priceControl.Price = price;                
                // With fewer than two decimals the mask is N0. For example, with dps 1, "123.4"
                // splits into "123" and "4". With dps 0 there is no '.', so only Value1 is set and
                // Value2 keeps its old text.
                if (dps < 2)//没有小数点
                {
                    priceControl.PriceMask = "N0";//设置为没有小数点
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
                else//有小数点
                {
                    // Value1 keeps the integer part plus the first dps−2 decimals, and Value2 gets
                    // the last two digits. For example, dps 4 and "6.1288" give "6.12" and "88"
                    // with mask "f2".
                    priceControl.PriceMask = "f" + (dps - 2).ToString();//设置为没有小数点的dps-2个

                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);

                        // Value2 is whatever remains after removing the Value1 text from the
                        // formatted price. With dps 2, "6.12" leaves Value1 "6." and Value2 "12".
                        String value2 = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(value2))
                        {
                            priceControl.Value2 = value2;
                        }
                        else
                        {
                            // "00" is shown when nothing remains after Value1.
                            priceControl.Value2 = "00";
                        }
                    }
                    else
                    {
                        // This branch is taken when the formatted text contains no '.' at all, so
                        // the whole text goes to Value1.
                        priceControl.Value1 = price;
                        priceControl.Value2 = "00";
                    }
                }
            }
        }

        /// <summary>
        /// These delegates exist only so the methods above can re-invoke themselves on the UI
        /// thread through Control.Invoke.
        /// </summary>
        private delegate void SimpleDps(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 obj, string str1, int a);

        private delegate void Simple();

        private delegate void SimpleBool(bool flag);

        private delegate void SimpleControl(int a);

        private delegate void SimplePrice();

        /// <summary>
        /// 当前的订单
        /// </summary>
        private void setOrder()
        {
            var a = order.NoSides[0];
            var ff = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (a.Side == 1)
            {
                a.AskSpot = decimal.Parse(priceControl2.Price);
                a.AskVolumeMargin = decimal.Parse(marginControl2.Value);
                a.AskForwardPoint = decimal.Parse(pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value);
                a.AskFwdSpread = decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value);
                // AskPrice and AskAllIn receive the same value: client ask spot + client ask
                // points / 10^FwdToAllinDps. This matches the all-in label.
                a.AskPrice = decimal.Parse(this.priceControl4.Price) + decimal.Parse(this.pointControl5.PointValue != null ? this.pointControl5.PointValue : this.pointControl5.Value) / ff;
                a.AskAllIn = decimal.Parse(this.priceControl4.Price) + decimal.Parse(this.pointControl5.PointValue != null ? this.pointControl5.PointValue : this.pointControl5.Value) / ff;
                // fwdPoint and spotRate hold the client-side points and spot, which the summary
                // shows as the client spot rate.
                a.fwdPoint = decimal.Parse(this.pointControl5.PointValue != null ? this.pointControl5.PointValue : this.pointControl5.Value);
                a.spotRate = decimal.Parse(this.priceControl4.Price);
            }
            else
            {
                // Market bid spot, margin, points and spread are read back from the controls. All
                // of them must contain parseable numbers, or decimal.Parse throws.
                a.BidSpot = decimal.Parse(priceControl1.Price);
                a.BidVolumeMargin = decimal.Parse(marginControl1.Value);
                a.BidForwardPoint = decimal.Parse(pointControl1.PointValue != null ? pointControl1.PointValue : pointControl1.Value);
                a.BidFwdSpread = decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value);//其实是用不到的
                a.BidPrice = decimal.Parse(this.priceControl3.Price) + decimal.Parse(this.pointControl4.PointValue != null ? this.pointControl4.PointValue : this.pointControl4.Value) / ff;

                a.BidAllIn = decimal.Parse(this.priceControl3.Price) + decimal.Parse(this.pointControl4.PointValue != null ? this.pointControl4.PointValue : this.pointControl4.Value) / ff;
                a.fwdPoint = decimal.Parse(this.pointControl4.PointValue != null ? this.pointControl4.PointValue : this.pointControl4.Value);
                a.spotRate = decimal.Parse(this.priceControl3.Price);
            }
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Removing the static theme handlers first lets the control be collected once disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged -= ThemeAndMainColor_ThemeChanged;
                Brivalin.Frame.Utils.ThemeAndMainColor.MainColorChanged -= ThemeAndMainColor_MainColorChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-column layout of 20/30/30/20 percent: the dates and tenor, the market
        /// quotes, the client quotes and the all-in rates. The sample texts set here are replaced
        /// at runtime by InitLable and InitPrice.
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
            this.marginControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.priceControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.priceControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.pointControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl5 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl6 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.lbPairC = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.marginControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.priceControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.priceControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.pointControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.lbPairM = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lbValueDate = new DevExpress.XtraEditors.LabelControl();
            this.lbSettlType = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbSpotDate = new DevExpress.XtraEditors.LabelControl();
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
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel4, 3, 0);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel3, 2, 0);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tblyMFwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyMFwd.Location = new System.Drawing.Point(0, 0);
            this.tblyMFwd.Margin = new System.Windows.Forms.Padding(0);
            this.tblyMFwd.Name = "tblyMFwd";
            this.tblyMFwd.RowCount = 3;
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyMFwd.Size = new System.Drawing.Size(608, 82);
            this.tblyMFwd.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbPairA, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(485, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(123, 75);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.lbBidAllIn, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.lbAskAllIn, 1, 1);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 18);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(123, 57);
            this.tableLayoutPanel8.TabIndex = 4;
            // 
            // lbBidAllIn
            // 
            this.lbBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbBidAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbBidAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbBidAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbBidAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbBidAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbBidAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lbBidAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBidAllIn.Location = new System.Drawing.Point(0, 37);
            this.lbBidAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbBidAllIn.Name = "lbBidAllIn";
            this.lbBidAllIn.Size = new System.Drawing.Size(61, 20);
            this.lbBidAllIn.TabIndex = 3;
            this.lbBidAllIn.Text = "6.131288";
            // 
            // lbAskAllIn
            // 
            this.lbAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.lbAskAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbAskAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbAskAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbAskAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbAskAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbAskAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lbAskAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAskAllIn.Location = new System.Drawing.Point(61, 37);
            this.lbAskAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbAskAllIn.Name = "lbAskAllIn";
            this.lbAskAllIn.Size = new System.Drawing.Size(62, 20);
            this.lbAskAllIn.TabIndex = 4;
            this.lbAskAllIn.Text = "6.132288";
            // 
            // lbPairA
            // 
            this.lbPairA.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbPairA.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbPairA.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPairA.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairA.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPairA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairA.Location = new System.Drawing.Point(0, 0);
            this.lbPairA.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairA.Name = "lbPairA";
            this.lbPairA.Size = new System.Drawing.Size(123, 18);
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
            this.tableLayoutPanel3.Location = new System.Drawing.Point(303, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(182, 75);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel7.Controls.Add(this.marginControl2, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.priceControl3, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.priceControl4, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl4, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.pointControl5, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.pointControl6, 2, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 18);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(182, 57);
            this.tableLayoutPanel7.TabIndex = 4;
            // 
            // marginControl2
            // 
            this.marginControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl2.Color = "C";
            this.marginControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl2.EditEnable = false;
            this.marginControl2.Editing = false;
            this.marginControl2.IsNear = true;
            this.marginControl2.Location = new System.Drawing.Point(144, 0);
            this.marginControl2.Margin = new System.Windows.Forms.Padding(0);
            this.marginControl2.MarginValue = null;
            this.marginControl2.Name = "marginControl2";
            this.marginControl2.Size = new System.Drawing.Size(38, 37);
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
            this.priceControl3.Size = new System.Drawing.Size(72, 37);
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
            this.priceControl4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl4.IsNear = true;
            this.priceControl4.Location = new System.Drawing.Point(72, 0);
            this.priceControl4.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl4.Name = "priceControl4";
            this.priceControl4.Price = null;
            this.priceControl4.PriceMask = null;
            this.priceControl4.Size = new System.Drawing.Size(72, 37);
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
            this.pointControl4.Location = new System.Drawing.Point(0, 37);
            this.pointControl4.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl4.Name = "pointControl4";
            this.pointControl4.PointValue = null;
            this.pointControl4.Size = new System.Drawing.Size(72, 20);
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
            this.pointControl5.IsNear = true;
            this.pointControl5.Location = new System.Drawing.Point(72, 37);
            this.pointControl5.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl5.Name = "pointControl5";
            this.pointControl5.PointValue = null;
            this.pointControl5.Size = new System.Drawing.Size(72, 20);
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
            this.pointControl6.Location = new System.Drawing.Point(144, 37);
            this.pointControl6.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl6.Name = "pointControl6";
            this.pointControl6.PointValue = null;
            this.pointControl6.Size = new System.Drawing.Size(38, 20);
            this.pointControl6.TabIndex = 13;
            this.pointControl6.Value = "0.00";
            // 
            // lbPairC
            // 
            this.lbPairC.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbPairC.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbPairC.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPairC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairC.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPairC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairC.Location = new System.Drawing.Point(0, 0);
            this.lbPairC.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairC.Name = "lbPairC";
            this.lbPairC.Size = new System.Drawing.Size(182, 18);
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
            this.tableLayoutPanel2.Location = new System.Drawing.Point(121, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(182, 75);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel6.Controls.Add(this.marginControl1, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl2, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.pointControl1, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl2, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl3, 2, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 18);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(182, 57);
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // marginControl1
            // 
            this.marginControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl1.Color = "G";
            this.marginControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl1.EditEnable = false;
            this.marginControl1.Editing = false;
            this.marginControl1.IsNear = false;
            this.marginControl1.Location = new System.Drawing.Point(144, 0);
            this.marginControl1.Margin = new System.Windows.Forms.Padding(0);
            this.marginControl1.MarginValue = null;
            this.marginControl1.Name = "marginControl1";
            this.marginControl1.Size = new System.Drawing.Size(38, 37);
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
            this.priceControl1.Size = new System.Drawing.Size(72, 37);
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
            this.priceControl2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl2.IsNear = true;
            this.priceControl2.Location = new System.Drawing.Point(72, 0);
            this.priceControl2.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl2.Name = "priceControl2";
            this.priceControl2.Price = null;
            this.priceControl2.PriceMask = null;
            this.priceControl2.Size = new System.Drawing.Size(72, 37);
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
            this.pointControl1.Location = new System.Drawing.Point(0, 37);
            this.pointControl1.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl1.Name = "pointControl1";
            this.pointControl1.PointValue = null;
            this.pointControl1.Size = new System.Drawing.Size(72, 20);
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
            this.pointControl2.IsNear = true;
            this.pointControl2.Location = new System.Drawing.Point(72, 37);
            this.pointControl2.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl2.Name = "pointControl2";
            this.pointControl2.PointValue = null;
            this.pointControl2.Size = new System.Drawing.Size(72, 20);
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
            this.pointControl3.Location = new System.Drawing.Point(144, 37);
            this.pointControl3.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl3.Name = "pointControl3";
            this.pointControl3.PointValue = null;
            this.pointControl3.Size = new System.Drawing.Size(38, 20);
            this.pointControl3.TabIndex = 12;
            this.pointControl3.Value = "5.00";
            // 
            // lbPairM
            // 
            this.lbPairM.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbPairM.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbPairM.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPairM.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairM.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairM.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPairM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairM.Location = new System.Drawing.Point(0, 0);
            this.lbPairM.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairM.Name = "lbPairM";
            this.lbPairM.Size = new System.Drawing.Size(182, 18);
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
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(121, 75);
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
            this.labelControl1.Size = new System.Drawing.Size(121, 18);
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
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 18);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(121, 57);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // lbValueDate
            // 
            this.lbValueDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbValueDate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbValueDate.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbValueDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbValueDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbValueDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbValueDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lbValueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbValueDate.Location = new System.Drawing.Point(48, 37);
            this.lbValueDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbValueDate.Name = "lbValueDate";
            this.lbValueDate.Size = new System.Drawing.Size(73, 20);
            this.lbValueDate.TabIndex = 4;
            this.lbValueDate.Text = "2013/10/16";
            // 
            // lbSettlType
            // 
            this.lbSettlType.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbSettlType.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.lbSettlType.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSettlType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbSettlType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSettlType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSettlType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lbSettlType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSettlType.Location = new System.Drawing.Point(0, 37);
            this.lbSettlType.Margin = new System.Windows.Forms.Padding(0);
            this.lbSettlType.Name = "lbSettlType";
            this.lbSettlType.Size = new System.Drawing.Size(48, 20);
            this.lbSettlType.TabIndex = 2;
            this.lbSettlType.Text = "1M";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 37);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "SPOT";
            // 
            // lbSpotDate
            // 
            this.lbSpotDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbSpotDate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbSpotDate.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSpotDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbSpotDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSpotDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSpotDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lbSpotDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSpotDate.Location = new System.Drawing.Point(48, 0);
            this.lbSpotDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbSpotDate.Name = "lbSpotDate";
            this.lbSpotDate.Size = new System.Drawing.Size(73, 37);
            this.lbSpotDate.TabIndex = 3;
            this.lbSpotDate.Text = "2013/9/16";
            // 
            // MCNDFUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyMFwd);
            this.Name = "MCNDFUI";
            this.Size = new System.Drawing.Size(608, 82);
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
        private DevExpress.XtraEditors.LabelControl lbBidAllIn;
        private DevExpress.XtraEditors.LabelControl lbAskAllIn;
        private DevExpress.XtraEditors.LabelControl lbPairA;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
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
        /// priceControl1/2 hold the market bid and ask spot, pointControl1/2 the market points, and
        /// marginControl1 with pointControl3 the bid margin and spread. priceControl3/4,
        /// pointControl4/5, marginControl2 and pointControl6 hold the client-side counterparts.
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
    }
}
