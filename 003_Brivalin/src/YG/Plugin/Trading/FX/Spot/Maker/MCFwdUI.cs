/*
 * Drives a forward FX quoting panel. When an inquiry order is assigned, it reads the pair's
 * precision settings and builds a deal summary and a title. It then shows market spot, forward
 * points and margins beside the client values and the resulting all-in rates. Change handlers keep
 * three links: client spot = market spot + margin / 10^PointToSpotDps, client points = market
 * points + forward spread, and all-in = client spot + client points / 10^FwdToAllinDps, with bool
 * flags stopping each handler from re-triggering its partner. Lastest pulls fresh spot and forward
 * quotes through IExtPrice and redraws, while changeTitlePrice copies the edited side back into
 * the order, rewrites the title price and recomputes the counter amount.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.Common;
using Ats.Model.YG;
using Brivalin.Common.Calender;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Ats.Model.Pricing;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.YG.Plugin.Trading.FX.Spot;
using Brivalin.Common.YG.BaseData;
using Brivalin.Frame.Utils;

namespace Brivalin.YG.Plugin.Trading.FX.Spot.Maker
{
    public partial class MCFwdUI : UserControl, Brivalin.DalreTor.Plugin.Trading.Order.Maker.IMakerPanel
    {

        #region 服务类


        /// <summary>
        /// Price source: getNewSpot asks it for spot with type "01" and uncached, getNewPoint and
        /// getTodTom1DPoint ask for forward points with type "02".
        /// </summary>
        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice
        {
            get;
            set;
        }
        /// <summary>
        /// Symbol cache used by getSymbolList to find the order's symbol group and load every
        /// symbol of that group into symbolList.
        /// </summary>
        public Brivalin.Common.YG.BaseData.IYGSymbolRtCache IYGSymbolRtCache
        {
            get;
            set;
        }

        /// <summary>
        /// Pair settings source: getDps reads the decimal places, the two conversion exponents and
        /// Quotation for order.Symbol from it.
        /// </summary>
        public Brivalin.Common.YG.BaseData.IYGPair IYGPair
        {
            get;
            set;
        }

        /// <summary>
        /// Tenor source, read once in MCFwdUI_Load into yt, so it has to be assigned before the
        /// control loads.
        /// </summary>
        public Brivalin.Common.YG.BaseData.IYGTerm IYGTerm
        {
            get;
            set;
        }

        /// <summary>
        /// Business calendar used by ValueDate to roll the current server date forward by ON, TN or
        /// SN.
        /// </summary>
        public Brivalin.Common.Calender.ICalender ICalender
        {
            get;
            set;
        }

        /// <summary>
        /// Deal service used by initSummary for the client type row and the instrument group name.
        /// </summary>
        public IFXCDealBLLService IFXCDealBLLService { get; set; }


        #endregion
        
        /// <summary>
        /// Decimal places of spot rates; every spot shown goes through RefreshPrice with this
        /// precision. It stays 0 until getDps runs from cal.
        /// </summary>
        int SpotDps = 0;
        /// <summary>
        /// Rounding places applied by getNewPoint to market forward points.
        /// </summary>
        int FwdPointDps = 0;
        /// <summary>
        /// Exponent that turns forward points into rate units: all-in = spot + points /
        /// 10^FwdToAllinDps, so a value of 4 makes 18.71 points worth 0.001871.
        /// </summary>
        int FwdToAllinDps = 0;
        /// <summary>
        /// Exponent that turns margin points into rate units: client spot = market spot + margin /
        /// 10^PointToSpotDps, so a value of 4 makes a margin of 5 worth 0.0005.
        /// </summary>
        int PointToSpotDps = 0;
        /// <summary>
        /// Pair factor used in changeTitlePrice to convert between Amount1 and Amount2; it is 0
        /// until getDps runs and serves as a divisor there, so cal must run first.
        /// </summary>
        int Quotation = 0;

        /// <summary>
        /// Composite format strings such as "{0:N4}" built by getDps from the matching ints; the
        /// change handlers only use spotDps.
        /// </summary>
        string spotDps;
        string fwdPointDps;
        string fwdToAllinDps;
        string pointToSpotDps;

        /// <summary>
        /// Every symbol in the order's symbol group, filled by getSymbolList at the end of cal.
        /// getNewSpot and getNewPoint call Single on it, so Lastest throws unless exactly one entry
        /// matches order.Symbol.
        /// </summary>
        List<YgSymbolRt> symbolList = new List<YgSymbolRt>();
        /// <summary>
        /// Tenor definitions loaded on Load. Short names such as ON, TN, SN or the order's tenor
        /// are mapped to TrmCd through Single, which throws when zero or several entries match.
        /// </summary>
        List<YgTerm> yt = new List<YgTerm>();

        /// <summary>
        /// True while InitPrice writes market spot and forward points, so the handlers of
        /// priceControl1, priceControl2, pointControl1 and pointControl2 return without cascading
        /// into client values.
        /// </summary>
        bool initFlag = false;

        /// <summary>
        /// Wires every price, margin and point control to its recalculation handler and subscribes
        /// to theme events, which the designer's Dispose unsubscribes. The final direct call
        /// applies the current theme's label colors before any order exists.
        /// </summary>
        public MCFwdUI()
        {
            InitializeComponent();
            this.Load+=new EventHandler(MCFwdUI_Load);
            // Market spot edits feed client spot through the margin, client spot edits feed the
            // margin back, and margin edits feed client spot; each pair is guarded by its own
            // flags.
            priceControl1.PriceChanged += new DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl1_PriceChanged);
            priceControl2.PriceChanged += new DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl2_PriceChanged);
            priceControl3.PriceChanged += new DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl3_PriceChanged);
            priceControl4.PriceChanged += new DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl4_PriceChanged);
            marginControl1.ValueChanged += new DalreTor.Plugin.Trading.FX.ComControl.MarginControl.ValueChangedDel(marginControl1_ValueChanged);
            marginControl2.ValueChanged += new DalreTor.Plugin.Trading.FX.ComControl.MarginControl.ValueChangedDel(marginControl2_ValueChanged);

            // Point handlers keep client points = market points + spread in both directions: a
            // change to market points or to the spread updates client points, and a change to
            // client points updates the spread.
            pointControl1.ValueChanged += new DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl1_ValueChanged);
            pointControl2.ValueChanged += new DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl2_ValueChanged);
            pointControl3.ValueChanged += new DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl3_ValueChanged);
            pointControl4.ValueChanged += new DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl4_ValueChanged);
            pointControl5.ValueChanged += new DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl5_ValueChanged);
            pointControl6.ValueChanged += new DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl6_ValueChanged);


            ThemeAndMainColor.ThemeChanged += new EventHandler<Brivalin.Frame.Utils.StyleEventArgs>(ThemeAndMainColor_ThemeChanged);
            ThemeAndMainColor.MainColorChanged += new EventHandler<Brivalin.Frame.Utils.StyleEventArgs>(ThemeAndMainColor_MainColorChanged);
            ThemeAndMainColor_ThemeChanged(null, null);

        }



        private void ThemeAndMainColor_MainColorChanged(object sender, Brivalin.Frame.Utils.StyleEventArgs e)
        {
        }

        /// <summary>
        /// Recolors the header and date labels, with "white" and any unknown theme sharing the same
        /// green, and calls ToLower on Theme, so Theme must be non-null. Once an order is assigned
        /// it also re-runs InitControl, so the price, margin and point controls follow the new
        /// theme.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, Brivalin.Frame.Utils.StyleEventArgs e)
        {
            //根据主题，设置前台颜色
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.labelControl1.BackColor = Color.FromArgb(0x6b, 0x6b, 0x6b);
                    this.lbPairM.BackColor = Color.FromArgb(0x6b, 0x6b, 0x6b);
                    this.lbPairC.BackColor = Color.FromArgb(0x6b, 0x6b, 0x6b);
                    this.labelControl2.BackColor = Color.FromArgb(0x33, 0x33, 0x33);
                    this.lbSpotDate.BackColor = Color.FromArgb(0x33, 0x33, 0x33);
                    this.lbSettlType.BackColor = Color.FromArgb(0x33, 0x33, 0x33);
                    this.lbValueDate.BackColor = Color.FromArgb(0x33, 0x33, 0x33);
                    this.lbPairA.BackColor = Color.FromArgb(0x6b, 0x6b, 0x6b);
                    break;
                case "white":
                    this.labelControl1.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    this.lbPairM.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    this.lbPairC.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    this.labelControl2.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    this.lbSpotDate.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    this.lbSettlType.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    this.lbValueDate.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    this.lbPairA.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    break;
                default:
                    this.labelControl1.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    this.lbPairM.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    this.lbPairC.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    this.labelControl2.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    this.lbSpotDate.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    this.lbSettlType.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    this.lbValueDate.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    this.lbPairA.BackColor = Color.FromArgb(0x45, 0xbd, 0x6c);
                    break;
            }
            // order is still null during the constructor's call, so only header labels change
            // then.
            if (order != null && order.NoSides[0] != null)
            {
                InitControl(order.NoSides[0].Side);
            }
        }

        /// <summary>
        /// Loads all tenor definitions used to map short names to tenor codes; IYGTerm must be set
        /// before the control is shown.
        /// </summary>
        private void MCFwdUI_Load(object sender, EventArgs e)
        {
            yt = IYGTerm.GetTerms();
        }

        /// <summary>
        /// Inquiry order held as an FXCSpotOrder, and a value of any other type is stored as null.
        /// Only its first leg, NoSides[0], is read and written by this panel.
        /// </summary>
        FXCSpotOrder order = null;
        /// <summary>
        /// Reads the pair's precision settings and Quotation for order.Symbol and builds N-format
        /// strings from them, so SpotDps 4 gives "{0:N4}". cal calls it first, so later
        /// calculations see these values.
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



        #region IMakerPanel 成员

        /// <summary>
        /// Fixed security type this panel reports to its host.
        /// </summary>
        public string SecurityType
        {
            get { return "FXCFwd"; }
        }

        /// <summary>
        /// Assigning an order builds the summary first and then runs cal, which sets precision,
        /// title, labels, prices, control colors and finally symbolList.
        /// </summary>
        public DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }
            set
            {
                order = value as FXCSpotOrder;

                initSummary();
                cal();
            }
        }

        /// <summary>
        /// Accepts every state; this panel performs no validation of the quote.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }

        public event ChangedStrDel ChangeTitle;
        public event ChangedStrDel ChangePrice;


        string currentTitle;
        /// <summary>
        /// Enables or disables the whole panel, re-invoking itself through the SimpleBool delegate
        /// when called off the UI thread.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool sb = new SimpleBool(SetEnable);
                this.Invoke(sb, new object[] { flag });
            }
            else
            {
                this.Enabled = flag;
            }
        }
        private delegate void SimpleBool(bool flag);
        /// <summary>
        /// Raises ChangeTitle and keeps the text in currentTitle, but both happen only when a
        /// subscriber exists. changeTitlePrice later edits that stored text around its '@'.
        /// </summary>
        private void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }

        IList<SummaryRow> _dealSummary=null;
        /// <summary>
        /// Summary rows built by initSummary when an order is assigned; null before any assignment.
        /// </summary>
        public IList<SummaryRow> DealSummary
        {
            get
            {
                return _dealSummary;
            }
        }

        /// <summary>
        /// Refreshes market data in a fixed order: new spot first, then forward points, which
        /// combine that spot into BidPrice and AskPrice, then a redraw. It relies on cal having
        /// filled symbolList and the precision fields.
        /// </summary>
        public void Lastest()
        {
            getNewSpot();
            getNewPoint();
            InitPrice();
        }
        /// <summary>
        /// Requests the live spot for the leg's spot date, bypassing the cache. It writes the
        /// working and MK copies together, rounded to SpotDps. With no quote, all four become null,
        /// and InitPrice then shows them as 0.
        /// </summary>
        private void getNewSpot()
        {
            
            NoSideSpot _noSide = order.NoSides[0];
            decimal pointTospot=decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            //获取即期报价
            PriceParas p = new PriceParas
            {
                Date = _noSide.SpotDate
                ,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString()
                ,
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache=false
            };
            ExtOfrPrice eop = IExtPrice.GetNewPrice(p);
            if (eop != null)
            {
                // With SpotDps 4, a quoted buy price of 6.12885 is stored as 6.1289 after setDps
                // rounds half away from zero.
                _noSide.BidSpot = _noSide.MKBidSpot = setDps(eop.Spot_Buy_Prc, SpotDps);
                _noSide.AskSpot = _noSide.MKAskSpot = setDps(eop.Spot_Sell_Prc, SpotDps);
            }
            else
            {
                //无法获取报价
                _noSide.BidSpot = null;
                _noSide.AskSpot = null;
                _noSide.MKBidSpot = null;
                _noSide.MKAskSpot = null;
            }
        }

        /// <summary>
        /// 获取TOD下的日期，用于获取tod，tom点差
        /// </summary>
        /// <param name="_tenor">TOD,TOM，</param>
        /// <returns></returns>
        private ExtOfrPrice getTodTom1DPoint(string _tenor)
        {
            // Short tenors are built from cached quotes dated by ValueDate with the slashes
            // removed to give yyyyMMdd. TOD combines the ON and TN quotes, TOM uses TN alone and
            // 1D uses SN alone, and TenorUtils derives the point quote from them. Any other tenor
            // returns null, which getNewPoint treats as no price.
            if (_tenor == "TOD")
            {
                PriceParas p = new PriceParas
                {
                    Date = this.ValueDate(order.Symbol,"ON").Replace("/", "")
                    ,
                    Tenor = yt.Single(obj => "ON".Equals(obj.Shortname)).TrmCd
                    ,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString()
                    ,
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache=true
                };
                PriceParas p1 = new PriceParas
                {
                    Date = this.ValueDate(order.Symbol, "TN").Replace("/", "")
                    ,
                    Tenor = yt.Single(obj => "TN".Equals( obj.Shortname)).TrmCd
                    ,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString()
                    ,
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache=true
                };
                ExtOfrPrice ExtOfrPrice1 = IExtPrice.GetNewPrice(p);
                ExtOfrPrice ExtOfrPrice2 = IExtPrice.GetNewPrice(p1);
                return TenorUtils.getTodPoint(ExtOfrPrice1, ExtOfrPrice2);
            }
            else if (_tenor == "TOM")
            {
                PriceParas p = new PriceParas
                {
                    Date = this.ValueDate(order.Symbol, "TN").Replace("/", "")
                    ,
                    Tenor = yt.Single(obj =>  "TN".Equals(obj.Shortname)).TrmCd
                    ,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString()
                    ,
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                ExtOfrPrice ExtOfrPrice1 = IExtPrice.GetNewPrice(p);
                return TenorUtils.getToMPoint(ExtOfrPrice1);

            }
            else if (_tenor == "1D")
            {
                PriceParas p1 = new PriceParas
                {
                    Date = this.ValueDate(order.Symbol, "SN").Replace("/", "")
                    ,
                    Tenor = yt.Single(obj => "SN".Equals( obj.Shortname)).TrmCd
                    ,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString()
                    ,
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = true
                };
                ExtOfrPrice ExtOfrPrice2 = IExtPrice.GetNewPrice(p1);
                return TenorUtils.get1DPoint(ExtOfrPrice2);
            }
            else
                return null;

        }

        /// <summary>
        /// 日历方法获取日期
        /// </summary>
        /// <param name="pair">货币对</param>
        /// <param name="period">ON,TN,SN</param>
        /// <returns></returns>
        private string ValueDate(string pair, string period)
        {
            // Formats the server date as yyyyMMdd, so 16 Sep 2013 becomes 20130916, passes it as
            // an int to the calendar with the pair and period, and returns the rolled date as
            // yyyy/MM/dd. On any error it logs and returns an empty string, so the caller's
            // request date becomes empty.
            string result = "";
            string serverTime = "";
            try
            {

                serverTime = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");
                result = ICalender.AdvanceDateSimple(pair, int.Parse(serverTime), period, 2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// 刷新远期点报价
        /// </summary>
        private void getNewPoint()
        {
            // Chooses the forward-point source by tenor. TOD, TOM and 1D go through
            // getTodTom1DPoint. "Broken" is requested by value date alone with a null tenor. Any
            // other tenor is mapped to its TrmCd, and this request bypasses the cache.
            ExtOfrPrice eop = null;
            if (order.NoSides[0].ValueDateTenor == "TOD" || order.NoSides[0].ValueDateTenor == "TOM" || order.NoSides[0].ValueDateTenor == "1D")
            {
                eop = this.getTodTom1DPoint(order.NoSides[0].ValueDateTenor);
            }
            else
            {
                PriceParas p = new PriceParas
                {
                    Date = order.NoSides[0].ValueDate
                    ,
                    Tenor = order.NoSides[0].ValueDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].ValueDateTenor.Equals( obj.Shortname)).TrmCd
                    ,
                    Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString()
                    ,
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache=false
                };
                 eop = IExtPrice.GetNewPrice(p);
            }

            NoSideSpot _noSide = order.NoSides[0];
            
            // With a quote, forward points are rounded to FwdPointDps into both working and MK
            // fields, and each side's price is rebuilt from spot, margin, points and spread.
            if (eop != null)
            {
                _noSide.BidForwardPoint = _noSide.MKBidForwardPoint = setDps(eop.Buy_Swppt_Num, FwdPointDps);
                _noSide.AskForwardPoint = _noSide.MKAskForwardPoint = setDps(eop.Sell_Swppt_Num, FwdPointDps);
                
                //计算bid价格
                decimal fwdToAllinType = Convert.ToDecimal(Math.Pow(10, FwdToAllinDps).ToString());
                decimal pointToSpotType = Convert.ToDecimal(Math.Pow(10, PointToSpotDps).ToString());
                // With PointToSpotDps 4 and FwdToAllinDps 4, take BidSpot 6.1288, BidVolumeMargin
                // 5, BidForwardPoint 13.71 and BidFwdSpread 5: the price is 6.1288 + 0.0005 +
                // 18.71/10000 = 6.131171. A missing spot or point leaves the price null.
                if (_noSide.BidSpot != null && _noSide.BidForwardPoint != null)
                    _noSide.BidPrice = _noSide.BidSpot + _noSide.BidVolumeMargin / pointToSpotType + (_noSide.BidForwardPoint + _noSide.BidFwdSpread) / fwdToAllinType;
                else
                    _noSide.BidPrice = null;
                //计算ask价格
                if (_noSide.AskSpot != null && _noSide.AskForwardPoint != null)
                    _noSide.AskPrice = _noSide.AskSpot + _noSide.AskVolumeMargin / pointToSpotType + (_noSide.AskForwardPoint + _noSide.AskFwdSpread) / fwdToAllinType;
                else
                    _noSide.AskPrice = null;
            }
            else
            {
                //无法获取报价
                _noSide.BidForwardPoint = null;
                // With no forward quote, points and both prices are cleared, while the spot values
                // from getNewSpot are left as they are.
                _noSide.AskForwardPoint = null;
                _noSide.MKBidForwardPoint = null;
                _noSide.MKAskForwardPoint = null;
                _noSide.BidPrice = null;
                _noSide.AskPrice = null;
            }
        }
        /// <summary>
        /// Rounds to dps places, half away from zero, and passes null through unchanged; 13.705
        /// with 2 places gives 13.71.
        /// </summary>
        private decimal? setDps(decimal? value, int dps)
        {
            if (value == null)
                return null;
            else
                return decimal.Round(value.Value, dps, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 修改标题
        /// </summary>
        public void changeTitlePrice()
        {
            //修正标题
            setOrder();
            // setOrder runs first, so the leg holds the edited client values before the price is
            // read. Side 1 then uses AskPrice and any other side uses BidPrice, for both the title
            // and order.Price.
            NoSideSpot _noSide = order.NoSides[0];
            
            string spotDps = "{0:N" + _noSide.Dps.ToString() + "}";
            // The title built in cal ends with "@price". If nothing follows the first '@', the
            // price is appended. Otherwise everything after that '@' is replaced, so "... @6.1300"
            // becomes "... @6.131171".
            if (currentTitle.Split('@')[1] == "")
            {
                currentTitle += _noSide.Side == 1 ? _noSide.AskPrice.ToString() : _noSide.BidPrice.ToString();
                order.Price = _noSide.Side == 1 ? _noSide.AskPrice.ToString() : _noSide.BidPrice.ToString();
            }
            else
            {
                currentTitle = currentTitle.Split('@')[0] + "@" + (_noSide.Side == 1 ? _noSide.AskPrice : _noSide.BidPrice).ToString();
                order.Price = _noSide.Side == 1 ? _noSide.AskPrice.ToString() : _noSide.BidPrice.ToString();
            }



            // The counter amount is recomputed from the new price, formatted with N2 and parsed
            // back, which rounds it to two decimals.
            string digitNum = "{0:N2}";
            if (_noSide.DealCCY == "1")
            {
                // Deal currency "1" derives Amount2 = Amount1 × price / Quotation, so 1,000,000 ×
                // 6.1312 / 1 gives 6,131,200.00.
                _noSide.Amount2 = decimal.Parse(string.Format(digitNum, _noSide.Amount1 * decimal.Parse(order.Price) / Quotation));//价格报价方式转换，例：价格=2000000*（1/62.96）/10000
            }
            else
            {
                // Any other deal currency derives Amount1 = Amount2 / price × Quotation. An empty
                // or zero price skips the division and leaves Amount1 unchanged.
                if (string.IsNullOrEmpty(order.Price) || decimal.Parse(order.Price) == 0)
                {
                }
                else
                {
                    _noSide.Amount1 = decimal.Parse(string.Format(digitNum, _noSide.Amount2 / decimal.Parse(order.Price) * Quotation));//价格报价方式转换，例：USD数量=2000000*（1/62.96）/10000
                }
            }
            // The title is published last, after order.Price and the amounts have been updated.
            changeTitle(currentTitle);
        }



        private int orderHeight;
        /// <summary>
        /// Plain stored size values exposed through IMakerPanel; the panel does not size itself
        /// from them.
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
        #endregion

        /// <summary>
        /// Builds the summary from the order as it arrives, before cal or Lastest change it, so
        /// spot, points and spreads show the values the order came with. Any exception is logged
        /// and the rows added up to that point are kept.
        /// </summary>
        private void initSummary()
        {
            try
            {
                string str = order.NoSides[0].ValueDate;

                _dealSummary = new List<SummaryRow>();
                _dealSummary.Add(new SummaryRow("Client:", InquiryOrder.TakerID));
                _dealSummary.Add(new SummaryRow("Client Group:", InquiryOrder.TakerGroup));
                _dealSummary.Add(new SummaryRow("Client Type:", IFXCDealBLLService.IsYmClients(order.TakerID)?"个人客户":"机构客户"));
                _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
                _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
                _dealSummary.Add(new SummaryRow("", ""));
                _dealSummary.Add(new SummaryRow("Type:", "FXFWD"));
                _dealSummary.Add(new SummaryRow("Event:", "远期"));
                _dealSummary.Add(new SummaryRow("Symbol:", order.Symbol));
                // Reads like "I Buy 1,000,000.00 USD VS CNY 2013/10/16(1M) @6.1312". The leg side
                // 2 prints Buy and anything else Sell, and Symbol must contain '/'.
                _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2} VS {3} {4}({5}) @{6}"
                    , order.NoSides[0].Side == 2 ? "Buy" : "Sell"
                    , order.NoSides[0].Amount1.ToString("N2")
                    , order.Symbol.Split('/')[0]
                    , order.Symbol.Split('/')[1]
                    , order.NoSides[0].ValueDate.Insert(4, "/").Insert(7, "/")
                    , order.NoSides[0].ValueDateTenor
                    , string.IsNullOrEmpty(order.Price) ? "NA" : order.Price
                    )));
                _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
                // Signs follow order.Side: side 2 shows Amount1 positive and Amount2 negated, and
                // any other side shows the reverse.
                _dealSummary.Add(new SummaryRow("Deal Amount:", order.Side == 2 ? order.NoSides[0].Amount1.ToString("N2") + "/" + (-1 * order.NoSides[0].Amount2).ToString("N2") : (-1 * order.NoSides[0].Amount1).ToString("N2") + "/" + order.NoSides[0].Amount2.ToString("N2")));
                _dealSummary.Add(new SummaryRow("Instrument:",IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
                // Dates are stored as yyyyMMdd; inserting '/' at index 4 and then at index 7 turns
                // 20130916 into 2013/09/16.
                _dealSummary.Add(new SummaryRow("Spot Date:", order.NoSides[0].SpotDate.Insert(4, "/").Insert(7, "/")));
                _dealSummary.Add(new SummaryRow("Value Date:", order.NoSides[0].ValueDate.Insert(4, "/").Insert(7, "/")));
                // Side 2 reports the MK bid values and other sides the MK ask values; a null value
                // prints as NA through ConvertToString.
                _dealSummary.Add(new SummaryRow("Spot Rate:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidSpot) : ConvertToString(order.NoSides[0].MKAskSpot)));
                _dealSummary.Add(new SummaryRow("PTS:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidForwardPoint) : ConvertToString(order.NoSides[0].MKAskForwardPoint)));
                _dealSummary.Add(new SummaryRow("Spot/Fwd Spread:", order.Side == 2 ? order.NoSides[0].MKBidVolumeMargin.ToString() + "/" + order.NoSides[0].MKBidFwdSpread.ToString() : order.NoSides[0].MKAskVolumeMargin.ToString() + "/" + order.NoSides[0].MKAskFwdSpread.ToString()));
                _dealSummary.Add(new SummaryRow("Client Spot Rate:", ConvertToString(order.NoSides[0].spotRate)));
                _dealSummary.Add(new SummaryRow("Allin Rate:", string.IsNullOrEmpty(order.Price) ? "NA" : order.Price));
                 
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Formats a nullable decimal with its default text, or returns "NA" when it has no value.
        /// </summary>
        private string ConvertToString(decimal? value)
        {
            if (value.HasValue)
                return value.Value.ToString();
            else
                return "NA";
        }
        /// <summary>
        /// 计算Allin
        /// </summary>
        private void cal()
        {
            //获取点数小数
            getDps();
            
            NoSideSpot _noSide = order.NoSides[0];
            // With side 1, USD/CNY, value date 20131016, tenor 1M and price 6.1312, the title
            // reads "Bank Sell <Amount1> USD vs CNY 2013/10/16(1M) @6.1312". order.Price must
            // parse as a decimal and ValueDate must be yyyyMMdd.
            changeTitle(string.Format("Bank {0} {2} {1} vs {3} {4}({5}) @{6}", _noSide.Side == 1 ? "Sell" : "Buy", order.Symbol.Split('/')[0], _noSide.Amount1.ToString(), order.Symbol.Split('/')[1], DateTime.ParseExact(_noSide.ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo), _noSide.ValueDateTenor, decimal.Parse(order.Price).ToString("N4")));

            
            // Labels, then prices, then theme colors and edit rights for the quoted side are
            // applied, each marshalled to the UI thread when needed.
            InitLable();
            InitPrice();
            InitControl(_noSide.Side);
            try
            {
                // symbolList is loaded last, so only later calls such as Lastest depend on it. An
                // empty SymbolID leaves it unchanged, and parse or lookup errors are only logged.
                if (!string.IsNullOrEmpty(_noSide.SymbolID))
                {
                    getSymbolList(decimal.Parse(_noSide.SymbolID));
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Looks up the symbol to get its group and replaces symbolList with every symbol of that
        /// group.
        /// </summary>
        private void getSymbolList(decimal symbolId)
        {
            YgSymbolRt yr = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(yr.SymbolGroupId);
        }

        #region 界面相关
        /// <summary>
        /// 初始化标题
        /// </summary>
        private void InitLable()
        {
            // Re-invokes itself on the UI thread if needed, then writes the pair headers with '/'
            // swapped for '.', so USD/CNY gives "USD.CNY-Market". It also writes the tenor and the
            // yyyyMMdd dates reformatted as yyyy/MM/dd.
            if (this.InvokeRequired)
            {
                Simple sp = new Simple(InitLable);
                this.Invoke(sp);
            }
            else
            {
                NoSideSpot _noSide = order.NoSides[0];
                this.lbPairM.Text = order.Symbol.Replace("/", ".") + "-Market";
                this.lbPairC.Text = order.Symbol.Replace("/", ".") + "-Client";
                this.lbPairA.Text = order.Symbol.Replace("/", ".") + "-All In";
                this.lbSettlType.Text = order.NoSides[0].ValueDateTenor;
                this.lbSpotDate.Text = DateTime.ParseExact(order.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                this.lbValueDate.Text = DateTime.ParseExact(order.NoSides[0].ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
        }




        /// <summary>
        /// Invoke signature used by RefreshPoint for calls from other threads.
        /// </summary>
        private delegate void PointDel(DalreTor.Plugin.Trading.FX.ComControl.PointControl obj, string str);

        /// <summary>
        /// Sets spot precision on all four price controls, then colors by theme and by the leg side
        /// a. Side 1 enables editing of the client ask controls: priceControl4, marginControl2,
        /// pointControl5 and pointControl6. Any other side enables the client bid controls:
        /// priceControl3, marginControl1, pointControl3 and pointControl4. The Color strings are
        /// codes the controls interpret themselves.
        /// </summary>
        void InitControl(int a)
        {
            if (this.InvokeRequired)
            {
                SimpleControl pr = new SimpleControl(InitControl);
                this.Invoke(pr, new object[] { a });

            }
            else
            {
                //小数位数
                priceControl1.Dps = SpotDps;
                priceControl2.Dps = SpotDps;
                priceControl3.Dps = SpotDps;
                priceControl4.Dps = SpotDps;
                //根据主题，设置前台颜色
                switch (ThemeAndMainColor.Theme.ToLower())
                {
                    // In the black theme, the quoted side's all-in label turns black and the other
                    // side's label dark grey.
                    case "black":
                        if (a == 1)
                        {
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


                            this.lbBidAllIn.Appearance.BackColor = Color.FromArgb(0x33, 0x33, 0x33);
                            this.lbAskAllIn.Appearance.BackColor = Color.Black;
                        }
                        else
                        {
                            priceControl1.Color = "L";
                            priceControl2.Color = "51";
                            priceControl3.Color = "L";
                            priceControl3.EditEnable = true;
                            priceControl4.Color = "51";


                            marginControl1.Color = "B";
                            marginControl1.EditEnable = true;
                            marginControl2.Color = "B";

                            pointControl1.Color = "L";
                            pointControl2.Color = "51";
                            pointControl3.Color = "B";
                            pointControl3.EditEnable = true;

                            pointControl4.Color = "L";
                            pointControl4.EditEnable = true;
                            pointControl5.Color = "51";
                            pointControl6.Color = "B";

                            this.lbBidAllIn.Appearance.BackColor = Color.Black;
                            this.lbAskAllIn.Appearance.BackColor = Color.FromArgb(0x33, 0x33, 0x33);
                        }
                        break;
                    // White and every other theme share one branch: the quoted side's all-in label
                    // turns OrangeRed and the other LightGray.
                    case "white":
                    default:
                        if (a == 1)
                        {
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

                            this.lbBidAllIn.Appearance.BackColor = Color.LightGray;
                            this.lbAskAllIn.Appearance.BackColor = Color.OrangeRed;
                        }
                        else
                        {
                            priceControl1.Color = "Y";
                            priceControl2.Color = "G";
                            priceControl3.Color = "C";
                            priceControl3.EditEnable = true;
                            priceControl4.Color = "G";


                            marginControl1.Color = "C";
                            marginControl1.EditEnable = true;
                            marginControl2.Color = "G";



                            pointControl1.Color = "Y";
                            pointControl2.Color = "G";
                            pointControl3.Color = "C";
                            pointControl3.EditEnable = true;

                            pointControl4.Color = "C";
                            pointControl4.EditEnable = true;
                            pointControl5.Color = "G";
                            pointControl6.Color = "G2";
                            this.lbBidAllIn.Appearance.BackColor = Color.OrangeRed;
                            this.lbAskAllIn.Appearance.BackColor = Color.LightGray;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Redraws every quote control from the first leg. Market spot and points are written with
        /// initFlag set, so their handlers stay quiet. Then come client spot, the margins and
        /// finally the forward spreads, whose change handlers, when raised, rebuild client points
        /// and the all-in labels. A missing spot or point is shown as 0.
        /// </summary>
        void InitPrice()
        {
            if (this.InvokeRequired)
            {
                SimplePrice sp = new SimplePrice(InitPrice);
                this.Invoke(sp);
            }
            else
            {
                //这里的market,all in,point时针对现货来传值
                //这里获取点差         
                NoSideSpot _noSide = order.NoSides[0];
                decimal pointTospot = Convert.ToDecimal(Math.Pow(10, PointToSpotDps).ToString());
                initFlag = true;
                //汇率
                if (_noSide.BidSpot.HasValue)
                    RefreshPrice(priceControl1, _noSide.BidSpot.ToString(), SpotDps);
                else
                    RefreshPrice(priceControl1, "0", SpotDps);
                if (_noSide.AskSpot.HasValue)
                    RefreshPrice(priceControl2, _noSide.AskSpot.ToString(), SpotDps);
                else
                    RefreshPrice(priceControl2, "0", SpotDps);
                //远期点
                if (_noSide.BidForwardPoint.HasValue)
                    RefreshPoint(pointControl1, _noSide.BidForwardPoint.ToString());
                else
                    RefreshPoint(pointControl1, "0");
                if (_noSide.AskForwardPoint.HasValue)
                    RefreshPoint(pointControl2, _noSide.AskForwardPoint.ToString());
                else
                    RefreshPoint(pointControl2, "0");
                // initFlag is cleared before the client values are written, because their handlers
                // must run. With PointToSpotDps 4, BidSpot 6.1288 and BidVolumeMargin 5 give a
                // client bid of 6.1293.
                initFlag = false;

                //客户汇率
                if (_noSide.BidSpot.HasValue)
                    RefreshPrice(priceControl3, (_noSide.BidSpot.Value + _noSide.BidVolumeMargin / pointTospot).ToString(), SpotDps);
                else
                    RefreshPrice(priceControl3, "0", SpotDps);
                if (_noSide.AskSpot.HasValue)
                    RefreshPrice(priceControl4, (_noSide.AskSpot.Value + _noSide.AskVolumeMargin / pointTospot).ToString(), SpotDps);
                else
                    RefreshPrice(priceControl4, "0", SpotDps);
                //点差
                isMargin1Changed = true;
                isMargin2Changed = true;
                // Both margin flags are raised around these writes, so the client price handlers
                // do not write margins back while the margins themselves are being set.
                marginControl1.Value = string.Format("{0:N0}", _noSide.BidVolumeMargin);
                marginControl2.Value = string.Format("{0:N0}", _noSide.AskVolumeMargin);
                isMargin1Changed = false;
                isMargin2Changed = false;
                //远期点
                RefreshPoint(pointControl3, _noSide.BidFwdSpread.ToString());
                RefreshPoint(pointControl6, _noSide.AskFwdSpread.ToString());

            }


        }


        /// <summary>
        /// Each isX or ispointX flag marks a handler in progress. A handler whose partner is
        /// already running skips its reverse calculation, which keeps the two-way links between
        /// market, spread and client fields from looping.
        /// </summary>
        bool ispoint1Changed = false;
        void pointControl1_ValueChanged(string temp)
        {
            if (initFlag)
                return;

            ispoint1Changed = true;
            // Market bid points changed: client bid points = new market points + bid spread, then
            // the bid all-in is redrawn. The flag stops pointControl4's handler from recomputing
            // the spread from the value just derived.
            RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value)).ToString());
            RefreshAllin("Bid");
            ispoint1Changed = false;
        }

        bool ispoint2Changed = false;
        void pointControl2_ValueChanged(string temp)
        {
            if (initFlag)
                return;

            ispoint2Changed = true;
            // Market ask points changed: client ask points = new market points + ask spread, then
            // the ask all-in is redrawn. The flag keeps pointControl5's handler from writing the
            // spread back.
            RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value)).ToString());
            RefreshAllin("Ask");
            ispoint2Changed = false;
        }

        bool ispoint3Changed = false;
        void pointControl3_ValueChanged(string temp)
        {
            // Bid spread changed: client bid points = spread + market bid points, so 5 + 13.71 =
            // 18.71. The step is skipped when pointControl4's handler caused the change.
            if (!ispoint4Changed)
            {
                ispoint3Changed = true;

                RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");
                ispoint3Changed = false;
            }
        }

        bool ispoint4Changed = false;
        void pointControl4_ValueChanged(string temp)
        {
            // Client bid points edited: the bid spread becomes client minus market, so 18.71 −
            // 13.71 = 5. The step is skipped when the spread or market-point handler caused the
            // change.
            if ((!ispoint3Changed) && (!ispoint1Changed))
            {
                ispoint4Changed = true;

                RefreshPoint(pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");
                ispoint4Changed = false;
            }
        }

        bool ispoint5Changed = false;
        void pointControl5_ValueChanged(string temp)
        {
            // Client ask points edited: the ask spread becomes client minus market ask points. The
            // step is skipped when the ask spread or market ask handler caused the change.
            if ((!ispoint6Changed) && (!ispoint2Changed))
            {
                ispoint5Changed = true;

                RefreshPoint(pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                ispoint5Changed = false;
            }
        }
        bool ispoint6Changed = false;
        void pointControl6_ValueChanged(string temp)
        {
            // Ask spread changed: client ask points = spread + market ask points, unless
            // pointControl5's handler caused the change.
            if (!ispoint5Changed)
            {
                ispoint6Changed = true;

                RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                ispoint6Changed = false;
            }

        }

        bool isPrice1Changed = false;
        /// <summary>
        /// Market bid spot edited: client bid spot = market spot + margin / 10^PointToSpotDps,
        /// formatted with spotDps, so 6.1288 + 5/10000 gives 6.1293. The handler does nothing while
        /// InitPrice is writing.
        /// </summary>
        void priceControl1_PriceChanged(string obj)
        {
            if (initFlag)
                return;
            isPrice1Changed = true;
            decimal pointTospot = Convert.ToDecimal(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl3, string.Format(spotDps, (decimal.Parse(obj) + decimal.Parse(marginControl1.Value) / pointTospot)), SpotDps);
            isPrice1Changed = false;
        }
        bool isPrice2Changed = false;
        /// <summary>
        /// Ask mirror of the bid handler: client ask spot is rebuilt from the new market ask and
        /// marginControl2.
        /// </summary>
        void priceControl2_PriceChanged(string obj)
        {
            if (initFlag)
                return;
            isPrice2Changed = true;
            decimal pointTospot = Convert.ToDecimal(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl4, string.Format(spotDps, (decimal.Parse(obj) + decimal.Parse(marginControl2.Value) / pointTospot)), SpotDps);
            isPrice2Changed = false;
        }
        bool isPrice3Changed = false;
        /// <summary>
        /// Client bid spot edited: margin = (client − market) × 10^PointToSpotDps, so (6.1293 −
        /// 6.1288) × 10000 = 5, shown without decimals, and then the bid all-in is redrawn. It is
        /// skipped while the margin handler is the one writing the price.
        /// </summary>
        void priceControl3_PriceChanged(string obj)
        {
            if (isMargin1Changed == false)
            {
                isPrice3Changed = true;
                decimal pointTospot = Convert.ToDecimal(Math.Pow(10, PointToSpotDps).ToString());
                decimal margin = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * pointTospot;
                marginControl1.Value = string.Format("{0:N0}", margin);
                RefreshAllin("Bid");
                isPrice3Changed = false;
            }

        }
        bool isPrice4Changed = false;
        /// <summary>
        /// Ask mirror of the client bid handler, deriving marginControl2 from priceControl4 and
        /// priceControl2.
        /// </summary>
        void priceControl4_PriceChanged(string obj)
        {
            if (isMargin2Changed == false)
            {
                isPrice4Changed = true;
                decimal pointTospot = Convert.ToDecimal(Math.Pow(10, PointToSpotDps).ToString());
                decimal margin = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * pointTospot;
                marginControl2.Value = string.Format("{0:N0}", margin);
                RefreshAllin("Ask");
                isPrice4Changed = false;
            }
        }
        bool isMargin1Changed = false;
        /// <summary>
        /// Bid margin edited: client bid spot = market bid spot + margin / 10^PointToSpotDps, then
        /// the bid all-in is redrawn. It is skipped when priceControl3's handler wrote this margin.
        /// </summary>
        void marginControl1_ValueChanged(string temp)
        {
            if (isPrice3Changed == false)
            {
                isMargin1Changed = true;
                decimal pointTospot = Convert.ToDecimal(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl3, string.Format(spotDps, (decimal.Parse(priceControl1.Price) + decimal.Parse(temp) / pointTospot)), SpotDps);
                RefreshAllin("Bid");
                isMargin1Changed = false;
            }
        }
        bool isMargin2Changed = false;
        /// <summary>
        /// Ask mirror of the bid margin handler, rebuilding priceControl4 from priceControl2 and
        /// the new margin.
        /// </summary>
        void marginControl2_ValueChanged(string temp)
        {
            if (isPrice4Changed == false)
            {
                isMargin2Changed = true;
                decimal pointTospot = Convert.ToDecimal(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl4, string.Format(spotDps, (decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / pointTospot)), SpotDps);
                RefreshAllin("Ask");
                isMargin2Changed = false;
            }
        }
        //刷新allin值
        private delegate void Simple();
        /// <summary>
        /// Invoke signatures used by the matching methods when called from another thread.
        /// </summary>
        private delegate void SimpleDps(DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 obj, string str1, int a);
        private delegate void SimplePrice();
        private delegate void SimpleControl(int a);
        private delegate void AllInDel(string str);
        /// <summary>
        /// Redraws one all-in label as client spot + client points / 10^FwdToAllinDps, so 6.1293 +
        /// 18.71/10000 = 6.131171. "Bid" and "Ask" select the side and any other string changes
        /// nothing. Points come from PointValue when set, otherwise Value, and the sum is shown
        /// unformatted.
        /// </summary>
        void RefreshAllin(string str)
        {
            if (this.InvokeRequired)
            {
                AllInDel ad = new AllInDel(RefreshAllin);
                this.Invoke(ad, new object[] { str });
            }
            else
            {
                decimal fwdToAllinType = Convert.ToDecimal(Math.Pow(10, FwdToAllinDps).ToString());
                if (str == "Bid")
                {
                    this.lbBidAllIn.Text = (decimal.Parse(this.priceControl3.Price) + decimal.Parse(pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value) / fwdToAllinType) + "";
                }
                else if (str == "Ask")
                {
                    this.lbAskAllIn.Text = (decimal.Parse(this.priceControl4.Price) + decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value) / fwdToAllinType) + "";
                }
            }
        }

        /// <summary>
        /// 刷新远期点
        /// </summary>
        /// <param name="pointControl"></param>
        /// <param name="str"></param>
        private void RefreshPoint(DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl, string str)
        {
            // Normalizes the point text and writes it to both Value and PointValue, so readers
            // that prefer PointValue see the same number as Value.
            if (this.InvokeRequired)
            {
                PointDel sd = new PointDel(RefreshPoint);
                this.Invoke(sd, new object[] { pointControl, str });
            }
            else
            {
                str = DecimalToString(str);
                pointControl.Value = str;
                pointControl.PointValue = str;
            }
        }


        /// <summary>
        /// Parses the text and reprints it with at most six decimals and no trailing zeros, so
        /// "13.7100" becomes "13.71" and "0.00" becomes "0". decimal.Parse throws on non-numeric
        /// text.
        /// </summary>
        public static string DecimalToString(string d)
        {
            return decimal.Parse( d).ToString("#0.######");
        }

        /// <summary>
        /// 刷新汇率
        /// </summary>
        /// <param name="priceControl"></param>
        /// <param name="price"></param>
        /// <param name="dps">汇率的精度，越大越精确</param>
        private void RefreshPrice(DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl, string price,int dps)
        {
            // Formats the price with dps decimals using the N format, so group separators can
            // appear, stores it in Price, and splits it into Value1 and Value2 for display.
            if (this.InvokeRequired)
            {
                SimpleDps pr = new SimpleDps(RefreshPrice);
                this.Invoke(pr, new object[] { priceControl, price, dps });

            }
            else
            {
                //更改了priceControl中的value1,value2，保证小数点两侧数字值都被显示，设置了price属性格式化
                price = string.Format("{0:N"+dps.ToString()+"}", decimal.Parse(price));
                priceControl.Price = price;
                // Below two decimals the mask is N0 and the text is split at the decimal point;
                // without a point only Value1 is replaced.
                if (dps < 2)
                {
                    priceControl.PriceMask = "N0";
                    if (price.Contains("."))
                    {
                        //58.71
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
                    // From two decimals up, the mask is f(dps − 2), Value1 keeps the integer part
                    // plus the first dps − 2 decimals, and Value2 holds the rest. With dps 4,
                    // "6.1288" gives mask f2, Value1 "6.12" and Value2 "88".
                    priceControl.PriceMask = "f" + (dps - 2).ToString();
                    if (price.Contains("."))
                    {
                        //58.71
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        // Removing Value1 from the text leaves the trailing digits for Value2,
                        // with "00" used when nothing remains.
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

        #endregion

        #region 计算

        /// <summary>
        /// 设置FWD order
        /// </summary>
        private void setOrder()
        {

            // Copies the quoted side's edited values back into the leg. Side 1 writes the ask
            // fields and any other side the bid fields, taking market spot, margin, market points
            // and spread from the controls of that side.
            NoSideSpot _noSide = order.NoSides[0];
            decimal fwdToAllinType = Convert.ToDecimal(Math.Pow(10, FwdToAllinDps).ToString());
            decimal pointToSpotType = Convert.ToDecimal(Math.Pow(10, PointToSpotDps).ToString());
            if (_noSide.Side == 1)
            {
                // Every value is parsed from control text, so these controls must hold valid
                // decimal text, with PointValue preferred over Value when it is set.
                _noSide.AskSpot = decimal.Parse(priceControl2.Price);
                _noSide.AskVolumeMargin = decimal.Parse(marginControl2.Value);
                _noSide.AskForwardPoint = decimal.Parse(pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value);
                _noSide.AskFwdSpread = decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value);

                // Price and AllIn both equal client spot + client points / 10^FwdToAllinDps, the
                // same formula as the all-in labels; fwdPoint keeps the client points and spotRate
                // the client spot.
                _noSide.AskPrice = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value) / fwdToAllinType;
                _noSide.AskAllIn = _noSide.AskPrice;
                _noSide.fwdPoint = decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value);
                _noSide.spotRate = decimal.Parse(priceControl4.Price);
            }
            else
            {
                _noSide.BidSpot = decimal.Parse(priceControl1.Price);
                _noSide.BidVolumeMargin = decimal.Parse(marginControl1.Value);
                _noSide.BidForwardPoint = decimal.Parse(pointControl1.PointValue != null ? pointControl1.PointValue : pointControl1.Value);
                _noSide.BidFwdSpread = decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value);

                _noSide.BidPrice = decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value) / fwdToAllinType;
                _noSide.BidAllIn = _noSide.BidPrice;
                _noSide.fwdPoint = decimal.Parse(pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value);
                _noSide.spotRate = decimal.Parse(priceControl3.Price);
            }
        }
        #endregion

        
    }
}
