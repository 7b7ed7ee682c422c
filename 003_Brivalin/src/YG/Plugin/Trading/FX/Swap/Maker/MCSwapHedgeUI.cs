/*
 * Maker panel for hedging an earlier FX swap deal. It shows market spot and forward points, the
 * client prices built from them by adding a margin or spread, and the all-in rates. From these it
 * derives an offset point and a cancellation cost measured against the earlier deal's far price.
 * Assigning InquiryOrder drives the whole flow: initSummary builds the summary rows, cal loads
 * decimal settings, value dates, the earlier position and its far price, fills the controls and
 * computes the cost, and LoadData fills the embedded deal summary. After that, value-change
 * handlers keep each market, spread and client triple and each all-in label in step, using paired
 * boolean flags so two handlers do not rewrite each other, and every control update goes through
 * helpers that move to the UI thread with Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Common.Calender;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.YG.BaseData;
using Brivalin.Quariro.Utils.UI;
using Brivalin.Quariro.Utils.UI.UserControls;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using DevExpress.XtraEditors;
using Ats.Foundation.Utils;
using Ats.Model.YG;
using Ats.Model.Pricing;
using System.Linq.Expressions;

namespace Brivalin.YG.Plugin.Trading.FX.Swap.Maker
{
    /// <summary>
    /// 对冲
    /// </summary>
    public partial class MCSwapHedgeUI : XtraUserControl, IMakerPanel
    {
        #region IMakerPanel 成员

        /// <summary>
        /// Services the panel calls for prices, calendars, terms, pair settings and symbol data.
        /// The InquiryOrder setter uses all of them, so they must be assigned before an order is
        /// set.
        /// </summary>
        public IExtPrice IExtPrice { get; set; }
        public ICalender ICalender { get; set; }
        public IYGTerm IYGTerm { get; set; }
        public IYGPair IYGPair { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        private IFXCDealBLLService iFXCDealBLLService;
        /// <summary>
        /// Wraps the same backing field that initSummary reads directly, so both paths see one
        /// service instance.
        /// </summary>
        public IFXCDealBLLService IFXCDealBLLService
        {
            get { return iFXCDealBLLService; }
            set { iFXCDealBLLService = value; }
        }

        /// <summary>
        /// Decimal counts for the order's symbol, filled by getDps. SpotDps sets the precision of
        /// the spot controls and where RefreshPrice splits a price into its two parts.
        /// </summary>
        int SpotDps = 0;//sp点数
        int FwdPointDps = 0;//远期点数
        /// <summary>
        /// FwdToAllinDps and PointToSpotDps are used as powers of ten. Points are divided by
        /// 10^FwdToAllinDps to become a rate, and margins by 10^PointToSpotDps to become a spot
        /// amount; with 4, 13.88 points add 0.001388.
        /// </summary>
        int FwdToAllinDps = 0;//远期转化为全价小数位数
        int PointToSpotDps = 0;//掉期点转化为全价小数位数
        /// <summary>
        /// Scale factor for far amounts in changeTitlePrice; it stays 0 until getDps has run for an
        /// order.
        /// </summary>
        int Quotation = 0;
        /// <summary>
        /// Composite format strings such as {0:N4}, built by getDps from the counts above. The
        /// handlers format every recomputed client spot price with spotDps.
        /// </summary>
        string spotDps = "";
        string fwdPointDps = "";
        string fwdToAllinDps = "";
        string pointToSpotDps = "";
        /// <summary>
        /// Far tenor short name of the earlier deal, set by LoadData. getOffsetPrice looks it up in
        /// ValueDateDic unless it is Broken.
        /// </summary>
        string lastTenor = "";

        /// <summary>
        /// Symbols of the same group as the order's symbol, filled by getSymbolList. The price
        /// fetchers pick the order's symbol from this list with Single, which throws if it is
        /// absent or listed twice.
        /// </summary>
        private List<YgSymbolRt> symbolList = new List<YgSymbolRt>();

        /// <summary>
        /// Term definitions from IYGTerm, reloaded by setValueDateDic. Forward-point requests match
        /// a tenor short name against them to get the term code they send.
        /// </summary>
        private List<YgTerm> yt = new List<YgTerm>();

        /// <summary>
        /// Maps each tenor short name, including SPOT, to its value date as yyyy/MM/dd. LoadData
        /// does the reverse lookup to name the earlier deal's tenor.
        /// </summary>
        private Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();

        /// <summary>
        /// Deal summary control placed into the top row when the panel loads. LoadData passes it
        /// the earlier deal and the amounts that remain after this order.
        /// </summary>
        private DealSummaryUI summaryUI = new DealSummaryUI();

        /// <summary>
        /// Position detail of the earlier deal, looked up by the order's FatherExecId in cal. It
        /// holds the far price, quantities and dates that LoadData and lastpx read.
        /// </summary>
        private YgPositiondetailView po = null;

        /// <summary>
        /// Trade and value dates of the earlier deal as yyyyMMdd strings, set by LoadData.
        /// getOffsetPrice uses their gap in days when the tenor is Broken.
        /// </summary>
        private string lastTradeDate = "";

        private string lastValueDate = "";

        /// <summary>
        /// Far price of the earlier deal, or 0 when the position has none. Both the offset
        /// adjustment in the handlers and the profit in setPL are measured against it.
        /// </summary>
        private decimal lastpx = 0;

        bool first = true;

        /// <summary>
        /// True while InitPrice writes the market values. The handlers of the market-fed controls
        /// then return at once, so loading market data does not overwrite the client values.
        /// </summary>
        bool initFlag = false;

        bool ispoint1Changed;//为了控制远端点的价格不受计算而变化
        bool ispoint2Changed;//为了控制远端点的价格不受计算而变化
        bool ispoint3Changed;//为了控制远端点的价格不受计算而变化
        bool ispoint4Changed;//为了控制远端点的价格不受计算而变化
        bool ispoint5Changed;//为了控制远端点的价格不受计算而变化
        bool ispoint6Changed;//为了控制远端点的价格不受计算而变化
        bool ispoint7Changed;//为了控制近端点的价格不受计算而变化
        bool ispoint8Changed;//为了控制近端点的价格不受计算而变化
        bool ispoint9Changed;//为了控制近端点的价格不受计算而变化
        bool ispoint10Changed;//为了控制近端点的价格不受计算而变化
        bool ispoint11Changed;//为了控制近端点的价格不受计算而变化
        bool ispoint12Changed;//为了控制近端点的价格不受计算而变化
        /// <summary>
        /// Guards between each spot control and its margin control. The handler that starts an
        /// update sets its flag so the partner handler does not write the value back and loop.
        /// </summary>
        bool isPrice1Changed = false;
        bool isPrice2Changed = false;
        bool isPrice3Changed = false;
        bool isPrice4Changed = false;
        bool isMargin1Changed = false;
        bool isMargin2Changed = false;

        /// <summary>
        /// The order being made, set by the InquiryOrder setter. Most handlers read order.Side and
        /// order.NoSides[0], so they need an order to be assigned before they fire.
        /// </summary>
        FXCSwapOrder order = null;

        /// <summary>
        /// Wires the value-change events of the four spot controls, both margin controls and twelve
        /// point controls to the handlers below. Adding the summary control waits for Load; the
        /// label text-change and click events are wired in InitializeComponent.
        /// </summary>
        public MCSwapHedgeUI()
        {
            InitializeComponent();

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

            pointControl7.ValueChanged += pointControl7_ValueChanged;
            pointControl8.ValueChanged += pointControl8_ValueChanged;
            pointControl9.ValueChanged += pointControl9_ValueChanged;
            pointControl10.ValueChanged += pointControl10_ValueChanged;
            pointControl11.ValueChanged += pointControl11_ValueChanged;
            pointControl12.ValueChanged += pointControl12_ValueChanged;

            this.Load += MCSwapHedgeUI_Load;

            // Sets the BackColor of the header and date labels at run time to one fixed green.
            this.labelControl1.BackColor = Color.FromArgb(69, 189, 108);
            this.lbPairM.BackColor = Color.FromArgb(69, 189, 108);
            this.lbPairC.BackColor = Color.FromArgb(69, 189, 108);
            this.labelControl2.BackColor = Color.FromArgb(69, 189, 108);
            this.lbSpotDate.BackColor = Color.FromArgb(69, 189, 108);
            this.lbSettlType.BackColor = Color.FromArgb(69, 189, 108);
            this.lbValueDate.BackColor = Color.FromArgb(69, 189, 108);
            this.lbPairA.BackColor = Color.FromArgb(69, 189, 108);
            this.lbSettlTypeLast.BackColor = Color.FromArgb(69, 189, 108);
            this.lbValueDateLast.BackColor = Color.FromArgb(69, 189, 108);
            this.labelControl7.BackColor = Color.FromArgb(69, 189, 108);
            this.labelControl8.BackColor = Color.FromArgb(69, 189, 108);


        }

        /// <summary>
        /// 获取价格点
        /// </summary>
        private void getDps()
        {
            // Every count is looked up for order.Symbol, so an order must already be set; cal
            // calls this first.
            SpotDps = IYGPair.GetDps(order.Symbol);
            FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);
            // For example, SpotDps 4 gives the format {0:N4}, which writes 6.1293 with four
            // decimals and group separators.
            spotDps = "{0:N" + SpotDps.ToString() + "}";
            fwdPointDps = "{0:N" + FwdPointDps.ToString() + "}";
            fwdToAllinDps = "{0:N" + FwdToAllinDps.ToString() + "}";
            pointToSpotDps = "{0:N" + PointToSpotDps.ToString() + "}";
            Quotation = IYGPair.GetQuotation(order.Symbol);
        }

        private void MCSwapHedgeUI_Load(object sender, EventArgs e)
        {
            // tableLayoutPanel9 is the top row of the outer grid and spans all four columns, so
            // the summary gets the full width.
            this.tableLayoutPanel9.Controls.Add(summaryUI);
        }

        #region 控件改变事件

        private void pointControl1_ValueChanged(string temp)
        {
            // pointControl1 holds the market bid points of the new leg. During InitPrice they are
            // loaded without cascading, and the client points are set separately there.
            if (initFlag)
            {

                return;
            }
            // While this flag is set, pointControl4's handler neither derives the spread back nor
            // refreshes the bid all-in.
            ispoint1Changed = true;
            // Client bid points = new market points + spread. The spread is read from PointValue,
            // falling back to Value for a designer default. Example: 13.71 + 5.00 = 18.71.
            this.RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl3.PointValue == null ? pointControl3.Value : pointControl3.PointValue)).ToString());
            ispoint1Changed = false;
        }
        private void pointControl2_ValueChanged(string temp)
        {
            // Ask-side twin of pointControl1's handler: pointControl5 becomes the market ask
            // points plus the spread in pointControl6.
            if (initFlag)
            {
                return;
            }
            ispoint2Changed = true;
            this.RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl6.PointValue == null ? pointControl6.Value : pointControl6.PointValue)).ToString());
            ispoint2Changed = false;
        }
        private void pointControl3_ValueChanged(string temp)
        {
            // Skipped when pointControl4's handler wrote this spread; otherwise pointControl4
            // would be recomputed from its own value.
            if (ispoint4Changed == false)
            {
                ispoint3Changed = true;
                // Client bid points = edited spread + market bid points. The bid all-in label is
                // then rebuilt from them, which in turn fires its TextChanged handler.
                this.RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl1.Value)).ToString());
                this.RefreshAllin("Bid");
                ispoint3Changed = false;
            }
        }
        private void pointControl4_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            // Only a direct edit of the client points derives the spread back, not an update
            // started from the market points or the spread. Spread = client − market, e.g. 15.71 −
            // 13.71 = 2.
            if ((ispoint3Changed == false) && (ispoint1Changed == false))
            {
                ispoint4Changed = true;
                this.RefreshPoint(pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString());
                this.RefreshAllin("Bid");

                ispoint4Changed = false;
            }
            // On side 1 the offset points are set against the original deal's far price (lastpx).
            // d = lastpx - far all-in ask at the market spot (the ticket adds the offset to the client
            // spot, which holds the margin, so the margin is not counted in d too). When d is
            // positive the excess is taken off the near all-in and, scaled to points, off the
            // offset. For example, lastpx 6.1500, far ask 6.1480 and FwdToAllinDps 4 give d 0.0020,
            // c 10000 and offset = points - 20.
            if (order.Side == 1)
            {
                // c converts between rate differences and points. Going through Math.Pow and a
                // string parse gives a decimal power of ten, e.g. 10000 for 4.
                decimal c = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal d = lastpx - (decimal.Parse(pointControl11.PointValue == null ? pointControl11.Value : pointControl11.PointValue) / c + decimal.Parse(priceControl2.Price));
                decimal allin;
                if (d > 0)
                {
                    allin = decimal.Parse(lbBidAllIn.Text) - d;
                    this.RefreshPoint(pointControl16, (decimal.Parse(temp) - d * c).ToString());
                    labelControl4.Text = allin.ToString();
                    // The order keeps the offset rounded half away from zero to FwdPointDps
                    // places. pointControl16 shows the unrounded value, trimmed only by
                    // RefreshPoint.
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - d * c, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    allin = decimal.Parse(lbBidAllIn.Text);
                    this.RefreshPoint(pointControl16, decimal.Parse(temp).ToString());
                    labelControl4.Text = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }

                // Recomputes the cancellation cost once the offset has moved. This has no effect
                // until cal has set firstOrder.
                setInputPL1();
            }
        }
        private void pointControl5_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            // A direct edit of the client ask points derives the ask spread back: spread = client
            // − market ask points.
            if ((ispoint6Changed == false) && (ispoint2Changed == false))
            {
                ispoint5Changed = true;
                this.RefreshPoint(pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());

                this.RefreshAllin("Ask");

                ispoint5Changed = false;
            }
            // Mirror of the side 1 branch for side 2. d = lastpx - far all-in bid at the market spot,
            // and the adjustment applies only when d is negative.
            if (order.Side == 2)
            {
                decimal c = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal d = lastpx - (decimal.Parse(pointControl10.PointValue == null ? pointControl10.Value : pointControl10.PointValue) / c + decimal.Parse(priceControl1.Price));
                decimal allin;
                // Example: lastpx 6.1400 and a far bid of 6.1420 give d = −0.0020. With c 10000
                // the offset becomes points + 20, and labelControl5 shows the ask all-in + 0.0020.
                if (d < 0)
                {
                    allin = decimal.Parse(lbAskAllIn.Text) - d;
                    this.RefreshPoint(pointControl17, (decimal.Parse(temp) - d * c).ToString());
                    labelControl5.Text = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - d * c, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    allin = decimal.Parse(lbAskAllIn.Text);
                    this.RefreshPoint(pointControl17, decimal.Parse(temp).ToString());
                    labelControl5.Text = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }

                setInputPL1();
            }
        }
        private void pointControl6_ValueChanged(string temp)
        {
            if (ispoint5Changed == false)
            {
                ispoint6Changed = true;
                // Spread edit on the ask side: pointControl5 = spread + market ask points, and
                // then the ask all-in label follows.
                this.RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl2.Value)).ToString());

                this.RefreshAllin("Ask");

                ispoint6Changed = false;
            }
        }

        private void pointControl7_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            // pointControl7 holds the market bid points for the earlier deal's tenor (the offset
            // leg). Client offset bid points in pointControl10 = these + the spread in
            // pointControl9.
            ispoint7Changed = true;
            this.RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl9.PointValue == null ? pointControl9.Value : pointControl9.PointValue)).ToString());
            ispoint7Changed = false;
        }

        private void pointControl8_ValueChanged(string temp)
        {
            if (initFlag)
            {
                return;
            }
            // Same step for the offset ask leg: pointControl11 = market offset ask points + the
            // spread in pointControl12.
            ispoint8Changed = true;
            this.RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl12.PointValue == null ? pointControl12.Value : pointControl12.PointValue)).ToString());
            ispoint8Changed = false;
        }
        private void pointControl9_ValueChanged(string temp)
        {
            // Spread edit on the offset bid leg. It is skipped when pointControl10's handler
            // itself wrote this spread.
            if (ispoint10Changed == false)
            {
                ispoint9Changed = true;
                this.RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl7.Value)).ToString());

                ispoint9Changed = false;
            }
        }
        private void pointControl10_ValueChanged(string obj)
        {
            if (initFlag)
            {
                return;
            }
            // A direct edit of the offset bid points derives the spread: pointControl9 =
            // pointControl10 − pointControl7.
            if ((ispoint9Changed == false) && (ispoint7Changed == false))
            {
                ispoint10Changed = true;
                this.RefreshPoint(pointControl9, (decimal.Parse(obj) - decimal.Parse(pointControl7.Value)).ToString());

                ispoint10Changed = false;
            }
            int a = order.NoSides[0].Dps;
            decimal c = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            // Second-row bid all-in = offset bid points over the client bid spot, e.g. 6.1293 + 20
            // / 10000 = 6.1313.
            lbBidAllInLast.Text = (decimal.Parse(obj) / c + decimal.Parse(this.priceControl3.Price)).ToString();
            // On side 2, d depends on these offset bid points. A change here therefore rebuilds
            // pointControl17, labelControl5 and the order's offset, using pointControl5's points
            // as the base.
            if (order.Side == 2)
            {
                decimal d = lastpx - (decimal.Parse(pointControl10.PointValue == null ? pointControl10.Value : pointControl10.PointValue) / c + decimal.Parse(priceControl1.Price));
                decimal allin;
                if (d < 0)
                {
                    allin = decimal.Parse(lbAskAllIn.Text) - d;
                    this.RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - d * c).ToString());
                    labelControl5.Text = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - d * c, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    allin = decimal.Parse(lbAskAllIn.Text);
                    this.RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString());
                    labelControl5.Text = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }

                setInputPL1();
            }
        }
        private void pointControl11_ValueChanged(string obj)
        {
            if (initFlag)
            {
                return;
            }
            // A direct edit of the offset ask points derives the spread: pointControl12 =
            // pointControl11 − pointControl8.
            if ((ispoint12Changed == false) && (ispoint8Changed == false))
            {
                ispoint11Changed = true;
                this.RefreshPoint(pointControl12, (decimal.Parse(obj) - decimal.Parse(pointControl8.Value)).ToString());

                ispoint11Changed = false;
            }
            decimal c = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            // Second-row ask all-in = offset ask points over the client ask spot in priceControl4.
            lbAskAllInLast.Text = (decimal.Parse(obj) / c + decimal.Parse(this.priceControl4.Price)).ToString();
            // On side 1, d depends on these offset ask points. The offset in pointControl16 and
            // labelControl4 is rebuilt here, using pointControl4's points as the base.
            if (order.Side == 1)
            {
                decimal d = lastpx - (decimal.Parse(pointControl11.PointValue == null ? pointControl11.Value : pointControl11.PointValue) / c + decimal.Parse(priceControl2.Price));
                decimal allin;
                if (d > 0)
                {
                    allin = decimal.Parse(lbBidAllIn.Text) - d;
                    this.RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - d * c).ToString());
                    labelControl4.Text = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - d * c, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    allin = decimal.Parse(lbBidAllIn.Text);
                    this.RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString());
                    labelControl4.Text = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }

                setInputPL1();
            }
        }
        private void pointControl12_ValueChanged(string temp)
        {
            // Spread edit on the offset ask leg: pointControl11 = spread + pointControl8, unless
            // pointControl11's handler wrote the spread.
            if (ispoint11Changed == false)
            {
                ispoint12Changed = true;
                this.RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl8.Value)).ToString());

                ispoint12Changed = false;
            }
        }

        /// <summary>
        /// Market bid spot changed, so the client bid spot is moved while keeping the margin on
        /// top.
        /// </summary>
        private void priceControl1_PriceChanged(string obj)
        {
            if (initFlag)
            {
                return;
            }
            isPrice1Changed = true;
            decimal temp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            // Example: 6.1288 + 5 / 10^4 = 6.1293. It is formatted with spotDps and split for
            // display by RefreshPrice.
            this.RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(obj) + decimal.Parse(marginControl1.Value) / temp), SpotDps);
            isPrice1Changed = false;
        }
        private void priceControl2_PriceChanged(string obj)
        {
            if (initFlag)
            {
                return;
            }
            isPrice2Changed = true;
            decimal temp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            // Ask-side twin: client ask spot = market ask spot + marginControl2 /
            // 10^PointToSpotDps.
            this.RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(obj) + decimal.Parse(marginControl2.Value) / temp), SpotDps);
            isPrice2Changed = false;
        }
        /// <summary>
        /// Client bid spot changed. It feeds the margin, the ask all-in, the second-row bid all-in
        /// and, on side 2, the offset.
        /// </summary>
        private void priceControl3_PriceChanged(string obj)
        {
            decimal c = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (isMargin1Changed == false)
            {
                isPrice3Changed = true;
                decimal temp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                // Margin = gap to the market bid spot in points, shown with N0 as a whole number,
                // e.g. (6.1293 − 6.1288) × 10^4 = 5.
                decimal a = (decimal.Parse(obj) - decimal.Parse(this.priceControl1.Price)) * temp;
                marginControl1.Value = string.Format("{0:N0}", a);
                isPrice3Changed = false;
            }
            // The ask all-in takes the new price before the final price below reads it (the margin's handler refreshes it only after this one).
            this.RefreshAllin("Ask");
            // The second-row bid all-in follows the new client bid spot, using the current offset
            // bid points.
            this.lbBidAllInLast.Text = (decimal.Parse(pointControl10.Value) / c + decimal.Parse(this.priceControl3.Price)).ToString();
            if (order.Side == 2)
            {
                decimal d = lastpx - (decimal.Parse(pointControl10.PointValue == null ? pointControl10.Value : pointControl10.PointValue) / c + decimal.Parse(priceControl1.Price));
                decimal allin;
                if (d < 0)
                {
                    allin = decimal.Parse(lbAskAllIn.Text) - d;
                    // Unlike the point handlers, this path rounds the displayed offset to
                    // FwdPointDps before RefreshPoint trims it.
                    this.RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value) - d * c, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl5.Text = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - d * c, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    allin = decimal.Parse(lbAskAllIn.Text);
                    this.RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl5.Text = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }

                setInputPL1();
            }
        }
        /// <summary>
        /// Client ask spot changed. The steps mirror priceControl3's handler, using marginControl2,
        /// the bid all-in, the second-row ask all-in and the side 1 offset.
        /// </summary>
        private void priceControl4_PriceChanged(string obj)
        {
            decimal c = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (isMargin2Changed == false)
            {
                isPrice4Changed = true;
                decimal temp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                // Margin = (client ask spot − market ask spot) × 10^PointToSpotDps.
                decimal a = (decimal.Parse(obj) - decimal.Parse(this.priceControl2.Price)) * temp;
                marginControl2.Value = string.Format("{0:N0}", a);
                isPrice4Changed = false;
            }
            // The bid all-in takes the new price before the final price below reads it (the margin's handler refreshes it only after this one).
            this.RefreshAllin("Bid");
            this.lbAskAllInLast.Text = (decimal.Parse(pointControl11.Value) / c + decimal.Parse(this.priceControl4.Price)).ToString();
            if (order.Side == 1)
            {
                decimal d = lastpx - (decimal.Parse(pointControl11.PointValue == null ? pointControl11.Value : pointControl11.PointValue) / c + decimal.Parse(priceControl2.Price));
                decimal allin;
                if (d > 0)
                {
                    allin = decimal.Parse(lbBidAllIn.Text) - d;
                    this.RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value) - d * c, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - d * c, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    allin = decimal.Parse(lbBidAllIn.Text);
                    this.RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }

                setInputPL1();
            }
        }

        /// <summary>
        /// Margin edited: the client bid spot is rebuilt as market bid + margin /
        /// 10^PointToSpotDps, and then the ask all-in follows. This is skipped while
        /// priceControl3's handler is writing this margin.
        /// </summary>
        private void marginControl1_ValueChanged(string temp)
        {
            if (isPrice3Changed == false)
            {
                isMargin1Changed = true;
                decimal a = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                this.RefreshPrice(priceControl3, string.Format(this.spotDps, decimal.Parse(this.priceControl1.Price) + decimal.Parse(temp) / a), SpotDps);
                this.RefreshAllin("Ask");
                isMargin1Changed = false;
            }
        }
        /// <summary>
        /// Ask-side twin: rebuilds priceControl4 from priceControl2 and the new margin, then
        /// refreshes the bid all-in, because that label is built on priceControl4.
        /// </summary>
        private void marginControl2_ValueChanged(string temp)
        {
            if (isPrice4Changed == false)
            {
                isMargin2Changed = true;
                decimal a = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                this.RefreshPrice(priceControl4, string.Format(this.spotDps, decimal.Parse(this.priceControl2.Price) + decimal.Parse(temp) / a), SpotDps);
                this.RefreshAllin("Bid");
                isMargin2Changed = false;
            }
        }

        /// <summary>
        /// Clicks on these labels only move focus onto the label, which takes it away from any open
        /// editor.
        /// </summary>
        private void labelControl2_Click(object sender, EventArgs e)
        {
            this.labelControl2.Focus();
        }

        private void lbSpotDate_Click(object sender, EventArgs e)
        {
            this.lbSpotDate.Focus();
        }

        private void lbSettlType_Click(object sender, EventArgs e)
        {
            this.lbSettlType.Focus();
        }

        private void lbValueDate_Click(object sender, EventArgs e)
        {
            this.lbValueDate.Focus();
        }

        /// <summary>
        /// The same focus-only behavior applies to both all-in labels.
        /// </summary>
        private void lbBidAllIn_Click(object sender, EventArgs e)
        {
            this.lbBidAllIn.Focus();
        }

        private void lbAskAllIn_Click(object sender, EventArgs e)
        {
            this.lbAskAllIn.Focus();
        }
        #endregion

        #endregion


        #region 控件改变事件

        /// <summary>
        /// Fires on every text change of the ask all-in, including changes made by RefreshAllin. On
        /// side 2 it rebuilds the offset from pointControl5 with the same d rule as pointControl5's
        /// handler.
        /// </summary>
        private void lbAskAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == 2)
            {
                decimal c = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // d compares lastpx with the offset bid all-in at the market bid spot; only a
                // negative d shifts the offset.
                decimal d = lastpx - (decimal.Parse(pointControl10.PointValue == null ? pointControl10.Value : pointControl10.PointValue) / c + decimal.Parse(priceControl1.Price));
                decimal allin;
                if (d < 0)
                {
                    allin = decimal.Parse(lbAskAllIn.Text) - d;
                    this.RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - d * c).ToString());
                    labelControl5.Text = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - d * c, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    allin = decimal.Parse(lbAskAllIn.Text);
                    this.RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString());
                    labelControl5.Text = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }

                setInputPL1();
            }
        }

        /// <summary>
        /// Fires on every text change of the bid all-in. On side 1 it rebuilds the offset from
        /// pointControl4 with the same d rule as pointControl4's handler.
        /// </summary>
        private void lbBidAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == 1)
            {
                decimal lastam = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // Here allamount plays the role of d, and lastam the role of c, in the other
                // handlers. Only a positive value shifts the offset.
                decimal allamount = lastpx - (decimal.Parse(pointControl11.PointValue == null ? pointControl11.Value : pointControl11.PointValue) / lastam + decimal.Parse(priceControl2.Price));
                decimal allin;
                if (allamount > 0)
                {
                    allin = decimal.Parse(lbBidAllIn.Text) - allamount;
                    this.RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - allamount * lastam).ToString());
                    labelControl4.Text = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - allamount * lastam, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    allin = decimal.Parse(lbBidAllIn.Text);
                    this.RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString());
                    labelControl4.Text = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }

                setInputPL1();
            }
        }
        #endregion
        #region IMakerPanel 成员

        /// <summary>
        /// 获取或设置面板高度
        /// </summary>
        private int orderHeight;
        /// <summary>
        /// The height and width are only stored; no code in this panel reads them.
        /// </summary>
        public int OrderHeight
        {
            get { return orderHeight; }
            set { orderHeight = value; }
        }

        /// <summary>
        /// 获取或设置面板宽度
        /// </summary>
        private int orderWidth;
        public int OrderWidth
        {
            get { return orderWidth; }
            set { orderWidth = value; }
        }

        /// <summary>
        /// 获取面板接收的 询价单 SecurityType
        /// </summary>
        public string SecurityType
        {
            // Fixed type string that identifies which inquiry orders this panel takes.
            get { return "FXSWAPHedge"; }
        }

        /// <summary>
        /// 获取或设置当前做市面板的询价单
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                // Returns the FXCSwapOrder stored by the setter, or null if none is set.
                return order;
            }
            set
            {
                // A value of any other type becomes null here.
                order = value as FXCSwapOrder;
                // The order of these three calls matters. initSummary reads only the incoming
                // order, cal loads po, lastpx and ValueDateDic, and LoadData needs all three of
                // those.
                initSummary();
                cal();
                LoadData();
            }
        }

        string currentTitle;
        public event ChangedStrDel ChangeTitle;
        private void changeTitle(string str)
        {
            // The title is stored only when a listener is attached to ChangeTitle.
            // changeTitlePrice later splits this stored title at '@'.
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }

        IList<SummaryRow> _dealSummary = null;
        public IList<SummaryRow> DealSummary
        {
            // Rows built by initSummary; the value is null until the first order is set.
            get { return _dealSummary; }
        }
        /// <summary>
        /// 通过一个字符串初始化交易摘要 和 Confirm 里详细交易明细的属性
        /// </summary>
        private void LoadData()
        {
            // The names follow the earlier position: near and far quantities in the base currency
            // (nearamount, farcalamount) and in the other currency (the DCCY twins).
            decimal nearamount = 0;
            decimal nearmountDCCY = 0;
            decimal farcalamount = 0;
            decimal farcalamountDCCY = 0;
            decimal allamount = 0;
            decimal allamountDCCY = 0;


            // The position's plain quantity is in po.Currency. If that is the pair's first
            // currency, the quantities map directly; otherwise the two columns swap roles. A
            // missing value counts as 0.
            if (order.Symbol.Split('/')[0] == po.Currency)
            {
                nearamount = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value : 0;
                nearmountDCCY = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value : 0;
                farcalamount = po.Farlastqty.HasValue ? po.Farlastqty.Value : 0;
                farcalamountDCCY = po.Farcalculatedccylastqty.HasValue ? po.Farcalculatedccylastqty.Value : 0;
            }
            else
            {
                nearmountDCCY = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value : 0;
                nearamount = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value : 0;
                farcalamountDCCY = po.Farlastqty.HasValue ? po.Farlastqty.Value : 0;
                farcalamount = po.Farcalculatedccylastqty.HasValue ? po.Farcalculatedccylastqty.Value : 0;
            }

            // Amount left after this order. With DealCCY "1" the base amount is reduced and then
            // converted at lastpx, e.g. 1,500,000 − 1,000,000 = 500,000, and × 6.15 = 3,075,000.
            if (order.NoSides[0].DealCCY == "1")
            {
                allamount = nearamount - order.NoSides[0].NearAmount1;//近端本方成交基础币
                allamountDCCY = allamount * lastpx;//近端本方成交计价币
            }
            else
            {
                // Otherwise the other-currency amount is reduced and then divided by lastpx. With
                // lastpx 0 the base amount stays 0.
                allamountDCCY = nearmountDCCY - order.NoSides[0].NearAmount2;
                if (lastpx != 0)
                {
                    allamount = allamountDCCY / lastpx;
                }
            }

            // Earlier far price for the summary. The yyyyMMdd date strings and the tenor are kept
            // for getOffsetPrice.
            decimal lp = po.Farlastpx.HasValue ? po.Farlastpx.Value : 0;
            lastTradeDate = po.Tradedate;
            lastValueDate = po.Farsettldate;
            lastTenor = po.Farmaturitymonthyear;

            // Farsettldate must be exactly yyyyMMdd, or ParseExact throws.
            var d = DateTime.ParseExact(po.Farsettldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            lbValueDateLast.Text = d;
            // Reverse lookup for the tenor whose value date equals the earlier far date. If
            // several tenors share that date, the last one enumerated wins; no match means a
            // broken date.
            if (ValueDateDic.ContainsValue(DateTime.ParseExact(po.Farsettldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo)))
            {
                foreach (string key in ValueDateDic.Keys)
                {
                    if (ValueDateDic[key].Equals(d))
                    {
                        lbSettlTypeLast.Text = key;
                    }
                }
            }
            else
            {
                lbSettlTypeLast.Text = "Broken";
            }

            // The earlier deal is passed with its side flipped relative to this order: side 1
            // sends "2" and any other side sends "1". The currency follows DealCCY.
            summaryUI.SetDeal1(order.FatherExecId, lastTradeDate, lastValueDate, farcalamount, farcalamountDCCY, lp, order.Symbol, order.NoSides[0].Side == 1 ? "2" : "1", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]);

            // Passes the remaining amounts computed above in both currencies.
            summaryUI.SetDeal(allamount, allamountDCCY);
        }

        bool isBidNAN = false;//由于需要重新填值，因此需要用一个标志位来判断之前的值是否为空值
        bool isAskNAN = false;
        bool isBidFwdNAN = false;
        bool isAskFwdNAN = false;
        bool isOffsetBidFwdNAN = false;
        bool isOffsetAskFwdNAN = false;
        /// <summary>
        /// cal sets this flag to true just before its own setPL call. Until then setInputPL1 does
        /// nothing, so handlers fired while the first order is being filled compute no cost.
        /// </summary>
        bool firstOrder = false;
        private void setInputPL1()
        {
            // A call from another thread is re-run on the UI thread through Invoke.
            if (this.InvokeRequired)
            {
                Simple ss = new Simple(this.setInputPL1);
                this.Invoke(ss);
            }
            else
            {
                if (firstOrder)
                {
                    this.setPL();
                }
            }
        }
        /// <summary>
        /// 设置PL（Profit Profile虚拟列收益）
        /// </summary>
        private void setPL()
        {
            // The flags are reset on every call and record which order fields are null at this
            // moment.
            isBidNAN = false;
            isAskNAN = false;
            isBidFwdNAN = false;
            isAskFwdNAN = false;
            isOffsetBidFwdNAN = false;
            isOffsetAskFwdNAN = false;
            if (order.NoSides[0].BidSpot == null)
                isBidNAN = true;
            if (order.NoSides[0].AskSpot == null)
                isAskNAN = true;
            if (order.NoSides[0].BidForwardPoint == null)
                isBidFwdNAN = true;
            if (order.NoSides[0].AskForwardPoint == null)
                isAskFwdNAN = true;
            if (order.NoSides[0].offsetBidFwdPoint == null)
                isOffsetBidFwdNAN = true;
            if (order.NoSides[0].offsetAskFwdPoint == null)
                isOffsetAskFwdNAN = true;
            // Side 2 needs the bid spot, the bid forward points and the offset ask points. Side 1
            // needs the ask spot, the ask forward points and the offset bid points. If any of
            // these is missing, the cost and Pl are set to 0.
            if (((isBidNAN || isBidFwdNAN || isOffsetAskFwdNAN) && order.NoSides[0].Side == 2) ||
                ((isAskNAN || isAskFwdNAN || isOffsetBidFwdNAN) && order.NoSides[0].Side == 1))
            {
                this.inputBox1.Text = "0";
                order.NoSides[0].Pl = 0;
            }
            else
            {
                // FwdToAllinDps is read again from IYGPair so the scale matches the current
                // symbol.
                FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
                decimal i = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // Offset price of the hedge. Side 1 uses ask spot + offset bid points /
                // 10^FwdToAllinDps; side 2 uses bid spot + offset ask points.
                order.NoSides[0].OffsetPx = (order.NoSides[0].Side == 1 ? (order.NoSides[0].AskSpot + order.NoSides[0].offsetBidFwdPoint / i) : (order.NoSides[0].BidSpot + order.NoSides[0].offsetAskFwdPoint / i));
                if (order.NoSides[0].OffsetPx != null && !string.IsNullOrEmpty(order.NoSides[0].NearAmount1.ToString()))
                {
                    // Example: NearAmount1 1,000,000, offset price 6.1480 and lastpx 6.1500 give
                    // pl −2,000. The box shows 2,000.00 and Pl keeps −2,000; a positive pl shows
                    // 0.
                    decimal pl = order.NoSides[0].NearAmount1 * (order.NoSides[0].OffsetPx.Value - lastpx);
                    this.inputBox1.Text = pl < 0 ? Math.Abs(pl).ToString("N2") : "0";
                    order.NoSides[0].Pl = pl;
                }
            }
        }
        /// <summary>
        /// 初始化交易摘要
        /// </summary>
        private void initSummary()
        {
            // The near date arrives as yyyyMMdd. The Value Date row slices it into yyyy/MM/dd and
            // adds the tenor in parentheses.
            string tradedate = order.NoSides[0].NearDate;
            this._dealSummary = new List<SummaryRow>();
            this._dealSummary.Add(new SummaryRow("Client:", InquiryOrder.TakerID));
            this._dealSummary.Add(new SummaryRow("Client Group:", InquiryOrder.TakerGroup));
            // The client type label is chosen by IsYmClients: the individual-client text when it
            // returns true, the institutional text when it returns false.
            this._dealSummary.Add(new SummaryRow("Client Type:", IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));
            this._dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
            this._dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
            this._dealSummary.Add(new SummaryRow("Type:", "SWAP"));
            this._dealSummary.Add(new SummaryRow("TypeOfEvent:", "Hedge"));
            this._dealSummary.Add(new SummaryRow("", ""));
            // The description is written from the bank's view: side 2 reads Buy and side 1 reads
            // Sell. The dealt currency and amount are picked by DealCCY, where "1" means the
            // pair's first currency.
            this._dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}", order.NoSides[0].Side == 2 ? "Buy" : "Sell", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1], string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].NearAmount1 : order.NoSides[0].NearAmount2))));
            this._dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
            this._dealSummary.Add(new SummaryRow("Deal Amount:", string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].NearAmount1 : order.NoSides[0].NearAmount2)));
            this._dealSummary.Add(new SummaryRow("Instrument:", iFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
            // Shows the ask spot for side 1 and the bid spot otherwise; a null spot shows as empty
            // text.
            this._dealSummary.Add(new SummaryRow("Spot:", order.NoSides[0].Side == 1 ? order.NoSides[0].AskSpot.ToString() : order.NoSides[0].BidSpot.ToString()));
            // The row label is the near tenor. Its value is the offset point the order carries
            // now, before cal recomputes it.
            this._dealSummary.Add(new SummaryRow(order.NoSides[0].NearDateTenor + ":", order.NoSides[0].OffsetPoint.ToString()));
            this._dealSummary.Add(new SummaryRow("AllInRate:", order.Price));
            this._dealSummary.Add(new SummaryRow("Value Date:", tradedate.Substring(0, 4) + "/" + tradedate.Substring(4, 2) + "/" + tradedate.Substring(6, 2) + "(" + order.NoSides[0].NearDateTenor + ")"));
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void cal()
        {
            // getDps and setValueDateDic both read order.Symbol, so an order must be set before
            // cal runs.
            getDps();
            setValueDateDic();
            if (order != null)
            {
                // The new instance is replaced at once by the service's result for the earlier
                // deal.
                po = new YgPositiondetailView();
                po = IFXCDealBLLService.SelectYgPositiondetailViewByFatherID(order.FatherExecId);
                //提取最近一笔已经交易订单的 Last价格
                lastpx = po.Farlastpx.HasValue ? po.Farlastpx.Value : 0;
                NoSideSwap noside = order.NoSides[0];
                string amount = string.Format("{0:N2}", noside.NearAmount1);
                string dealccy = order.Symbol.Split('/')[0];
                string dccy = order.Symbol.Split('/')[1];
                string dc = amount + " " + dealccy;

                // Example title: Bank Sell 1,000,000.00 USD vs CNY <near date>(1M) @6.1500.
                // changeTitlePrice replaces the part after '@'.
                this.changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}", noside.Side == 1 ? "Sell" : "Buy", dc, dccy, DateTime.ParseExact(noside.NearDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo) + "(" + noside.NearDateTenor + ")", decimal.Parse(order.Price).ToString("N4")));
                // lastpx is set above before these calls because the handlers fired from InitPrice
                // use it in the offset.
                this.InitLable(order);
                this.InitPrice(order);
                this.InitControl(noside.Side);
                // A failed symbol lookup is logged and leaves symbolList as it was, so the panel
                // still fills.
                try
                {
                    if (!string.IsNullOrEmpty(noside.SymbolID))
                    {
                        getSymbolList(decimal.Parse(noside.SymbolID));
                    }
                }
                catch (Exception e)
                {
                    LogHelper.Error(e);
                }
                // Turns on cost updates from the handlers and computes the first value directly.
                firstOrder = true;
                setPL();
            }
        }
        private void getSymbolList(decimal symbolId)
        {
            // Finds the symbol's group from its id, then loads every symbol of that group.
            YgSymbolRt ysr = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(ysr.SymbolGroupId);
        }

        #region 委托控件信息变更

        /// <summary>
        /// 标签价格变更
        /// </summary>
        private void InitLable(object obj)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleLable(this.InitLable), new object[] { obj });
            }
            else
            {
                // Headers use the symbol with '/' replaced by '.', e.g. USD/CNY becomes
                // USD.CNY-Market.
                FXCSwapOrder order = obj as FXCSwapOrder;
                NoSideSwap noside = order.NoSides[0];
                this.lbPairM.Text = order.Symbol.Replace("/", ".") + "-Market";
                this.lbPairC.Text = order.Symbol.Replace("/", ".") + "-Client";
                this.lbPairA.Text = order.Symbol.Replace("/", ".") + "-All In";
                this.lbSettlType.Text = order.NoSides[0].NearDateTenor;
                // The spot and near dates arrive as yyyyMMdd and are shown as yyyy/MM/dd.
                this.lbSpotDate.Text = DateTime.ParseExact(order.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                this.lbValueDate.Text = DateTime.ParseExact(order.NoSides[0].NearDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            }
        }

        /// <summary>
        /// 价格翻页器变更
        /// </summary>
        /// <param name="obj"></param>
        private void InitPrice(object obj)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimplePrice(this.InitPrice), new object[] { obj });
            }
            else
            {
                // temp converts the stored volume margins into spot units.
                decimal temp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                FXCSwapOrder order = obj as FXCSwapOrder;
                NoSideSwap noside = order.NoSides[0];

                // Market spots and points, for both the new leg and the offset leg, are written
                // while initFlag is set, so their handlers do not push values into client
                // controls. A null field shows as 0.
                initFlag = true;
                if (noside.MKBidSpot != null)
                {
                    RefreshPrice(this.priceControl1, noside.MKBidSpot.ToString(), this.SpotDps);

                }
                else
                {
                    RefreshPrice(this.priceControl1, "0", this.SpotDps);
                }
                if (noside.MKAskSpot != null)
                {
                    RefreshPrice(this.priceControl2, noside.MKAskSpot.ToString(), SpotDps);

                }
                else
                {
                    RefreshPrice(this.priceControl2, "0", SpotDps);
                }
                if (noside.offsetMKBidFwdPoint != null)
                {
                    RefreshPoint(this.pointControl7, noside.offsetMKBidFwdPoint.ToString());

                }
                else
                {
                    RefreshPoint(this.pointControl7, "0");
                }
                if (noside.offsetMKAskFwdPoint != null)
                {
                    RefreshPoint(this.pointControl8, noside.offsetMKAskFwdPoint.ToString());

                }
                else
                {
                    RefreshPoint(this.pointControl8, "0");
                }
                if (noside.MKBidForwardPoint2 != null)
                {
                    RefreshPoint(this.pointControl1, noside.MKBidForwardPoint2.ToString());

                }
                else
                {
                    RefreshPoint(this.pointControl1, "0");
                }
                if (noside.MKAskForwardPoint2 != null)
                {
                    RefreshPoint(this.pointControl2, noside.MKAskForwardPoint2.ToString());

                }
                else
                {
                    RefreshPoint(this.pointControl2, "0");
                }
                // From here on the handlers run. Writing the client spots lets priceControl3/4's
                // handlers derive the margins and refresh the all-ins.
                initFlag = false;
                if (noside.BidSpot != null)
                {
                    // Client bid spot = bid spot + bid margin / 10^PointToSpotDps.
                    RefreshPrice(this.priceControl3, (noside.BidSpot + noside.BidVolumeMargin / temp).ToString(), SpotDps);

                }
                else
                {
                    RefreshPrice(this.priceControl3, "0", SpotDps);
                }
                if (noside.AskSpot != null)
                {
                    RefreshPrice(this.priceControl4, (noside.AskSpot + noside.AskVolumeMargin / temp).ToString(), SpotDps);

                }
                else
                {
                    RefreshPrice(this.priceControl4, "0", SpotDps);
                }
                // The new leg's points are filled first: the pointControl10/11 handlers read them into the offset point the ticket shows.
                if (noside.BidForwardPoint2 != null)
                {
                    // Client bid points of the new leg = its forward points + its spread.
                    RefreshPoint(this.pointControl4, (noside.BidForwardPoint2 + noside.BidFwdSpread2).ToString());

                }
                else
                {
                    RefreshPoint(this.pointControl4, "0");
                }
                if (noside.AskForwardPoint2 != null)
                {
                    RefreshPoint(this.pointControl5, (noside.AskForwardPoint2 + noside.AskFwdSpread2).ToString());

                }
                else
                {
                    RefreshPoint(this.pointControl5, "0");
                }
                if (noside.offsetBidFwdPoint != null)
                {
                    // Client points of the offset leg = offset points + spread. Their handlers
                    // fill the second-row all-ins and, for the order's side, the offset point.
                    RefreshPoint(this.pointControl10, (noside.offsetBidFwdPoint + noside.offsetBidFwdSpread).ToString());

                }
                else
                {
                    RefreshPoint(this.pointControl10, "0");
                }
                if (noside.offsetAskFwdPoint != null)
                {
                    RefreshPoint(this.pointControl11, (noside.offsetAskFwdPoint + noside.offsetAskFwdSpread).ToString());

                }
                else
                {
                    RefreshPoint(this.pointControl11, "0");
                }
            }
        }

        /// <summary>
        /// 翻页器声呐 例如从 1．1564 0054 转成1．1564 5430
        /// </summary>
        /// <param name="pointControl"></param>
        /// <param name="str"></param>
        private void RefreshPoint(PointControl pointControl, string str)
        {
            if (this.InvokeRequired)
            {
                PointDel d = new PointDel(RefreshPoint);
                this.Invoke(d, new object[] { pointControl, str });
            }
            else
            {
                // Values are stored trimmed, e.g. 24.00000000 becomes 24 and 13.880 becomes 13.88.
                // Both PointValue and Value are set, which is why readers prefer PointValue and
                // fall back to Value for designer defaults.
                str = DecimalToString(str);
                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }

        /// <summary>
        /// 将decimal 24.00000000类型转化成string 24.005型
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static string DecimalToString(string d)
        {
            // #0.###### keeps at least one integer digit and up to six decimals, rounding anything
            // beyond that. Text that decimal.Parse cannot read throws.
            return decimal.Parse(d).ToString("#0.######");
        }

        /// <summary>
        ///  刷新全价
        /// </summary>
        /// <param name="str"></param>
        private void RefreshAllin(string str)
        {
            if (this.InvokeRequired)
            {
                AllInDel d = new AllInDel(RefreshAllin);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                // Bid all-in = client ask spot (priceControl4) + client bid points /
                // 10^FwdToAllinDps, e.g. 6.1309 + 13.71 / 10000 = 6.132271. Ask all-in = client
                // bid spot (priceControl3) + client ask points.
                decimal temp = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // Any string other than Bid or Ask changes nothing.
                if (str == "Bid")
                {
                    this.lbBidAllIn.Text = (decimal.Parse(this.priceControl4.Price) + decimal.Parse(this.pointControl4.PointValue == null ? this.pointControl4.Value : this.pointControl4.PointValue) / temp).ToString();
                }
                else if (str == "Ask")
                {
                    this.lbAskAllIn.Text = (decimal.Parse(this.priceControl3.Price) + decimal.Parse(this.pointControl5.PointValue == null ? this.pointControl5.Value : this.pointControl5.PointValue) / temp).ToString();
                }
            }
        }

        /// <summary>
        /// 刷新行情
        /// </summary>
        /// <param name="priceControl">行情控件</param>
        /// <param name="price">行情值</param>
        /// <param name="dps">小数位数</param>
        private void RefreshPrice(PriceControl priceControl, string price, int dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDps d = new SimpleDps(RefreshPrice);
                this.Invoke(d, new object[] { priceControl, price, dps });
            }
            else
            {
                // The price is formatted with dps decimals and group separators before it is split
                // into the large and small parts of the control.
                price = string.Format("{0:N" + dps + "}", decimal.Parse(price));
                priceControl.Price = price;

                //动态设置小数点后几位为mask 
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
                    // Otherwise Value1 keeps all but the last two decimals and Value2 keeps the
                    // last two. Example: dps 4 and 6.1288 give Value1 6.12 and Value2 88.
                    priceControl.PriceMask = "f" + (dps - 2);
                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        // Value2 is what remains after Value1 is removed from the text; an empty
                        // remainder gives 00.
                        string t = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(t))
                        {
                            priceControl.Value2 = t;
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




        #region 图片数字初始化

        /// <summary>
        /// 控件显示信息
        /// </summary>
        /// <param name="a">买卖方向</param>
        private void InitControl(int a)
        {
            if (this.InvokeRequired)
            {
                SimpleControl d = new SimpleControl(InitControl);
                this.Invoke(d, new object[] { a });

            }
            else
            {
                // All four spot controls share the spot decimal count.
                this.priceControl1.Dps = this.SpotDps;
                this.priceControl2.Dps = this.SpotDps;
                this.priceControl3.Dps = this.SpotDps;
                this.priceControl4.Dps = this.SpotDps;

                // Side 1 makes editable the client ask spot and its margin, the new-leg bid spread
                // and points, and the offset ask points and spread. It highlights the bid all-in
                // and the second-row ask all-in, and shows pointControl16 and labelControl4 for
                // the offset.
                if (a == 1)//买价
                {
                    this.priceControl1.Color = "G";
                    this.priceControl2.Color = "Y";
                    this.priceControl3.Color = "G";

                    this.priceControl4.Color = "C";
                    this.priceControl4.EditEnable = true;

                    this.marginControl1.Color = "G";
                    this.marginControl2.Color = "C";
                    this.marginControl2.EditEnable = true;

                    this.pointControl1.Color = "Y";
                    this.pointControl2.Color = "G";
                    this.pointControl3.Color = "C";
                    this.pointControl3.EditEnable = true;

                    this.pointControl4.Color = "C";
                    this.pointControl4.EditEnable = true;

                    this.pointControl5.Color = "G";
                    this.pointControl6.Color = "G";

                    this.lbBidAllIn.Appearance.BackColor = Color.OrangeRed;
                    this.lbAskAllIn.Appearance.BackColor = Color.LightGray;

                    this.pointControl7.Color = "G";
                    this.pointControl8.Color = "Y";
                    this.pointControl9.Color = "G";

                    this.pointControl10.Color = "G";
                    this.pointControl11.Color = "C";
                    this.pointControl11.EditEnable = true;

                    this.pointControl12.Color = "C";
                    this.pointControl12.EditEnable = true;

                    this.lbBidAllInLast.Appearance.BackColor = Color.LightGray;
                    this.lbAskAllInLast.Appearance.BackColor = Color.OrangeRed;

                    pointControl16.Visible = true;
                    labelControl4.Visible = true;


                }
                else//卖价
                {
                    // Any other side mirrors this. The client bid spot and its margin, the new-leg
                    // ask points and spread, and the offset bid spread and points become editable,
                    // and pointControl17 with labelControl5 show the offset.
                    this.priceControl1.Color = "Y";
                    this.priceControl2.Color = "G";
                    this.priceControl3.Color = "C";
                    this.priceControl3.EditEnable = true;

                    this.priceControl4.Color = "G";

                    this.marginControl1.Color = "C";
                    this.marginControl1.EditEnable = true;
                    this.marginControl2.Color = "G";

                    this.pointControl1.Color = "G";
                    this.pointControl2.Color = "Y";
                    this.pointControl3.Color = "G";

                    this.pointControl4.Color = "G";

                    this.pointControl5.Color = "C";
                    this.pointControl5.EditEnable = true;
                    this.pointControl6.Color = "C";
                    this.pointControl6.EditEnable = true;

                    this.lbBidAllIn.Appearance.BackColor = Color.LightGray;
                    this.lbAskAllIn.Appearance.BackColor = Color.OrangeRed;

                    this.pointControl7.Color = "Y";
                    this.pointControl8.Color = "G";
                    this.pointControl9.Color = "C";
                    this.pointControl9.EditEnable = true;

                    this.pointControl10.Color = "C";
                    this.pointControl10.EditEnable = true;
                    this.pointControl11.Color = "G";

                    this.pointControl12.Color = "G";

                    this.lbBidAllInLast.Appearance.BackColor = Color.OrangeRed;
                    this.lbAskAllInLast.Appearance.BackColor = Color.LightGray;

                    pointControl17.Visible = true;
                    labelControl5.Visible = true;

                }
            }

        }
        #endregion
        #endregion

        /// <summary>
        /// Accepts every input; no checks are made here.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }
        /// <summary>
        /// 设置面板是否可编辑
        /// </summary>
        /// <param name="flag"></param>
        public void SetEnable(bool flag)
        {
            // Enables or disables the whole panel on the UI thread.
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(SetEnable);
                this.Invoke(d, new object[] { flag });
            }
            else
            {
                this.Enabled = flag;
            }
        }
        public void changeTitlePrice()
        {
            // setOrder first writes the edited controls into the order, so the title and far
            // amounts below use the current prices.
            setOrder();
            NoSideSwap noside = order.NoSides[0];

            // Split('@')[1] needs the stored title to contain '@'. An empty price part gets the
            // new price appended; otherwise everything after the first '@' is replaced, e.g.
            // …@6.1500 becomes …@6.1520.
            if (currentTitle.Split('@')[1] == "")
            {
                currentTitle = currentTitle + (noside.Side == 1 ? noside.BidPrice2.ToString() : noside.AskPrice2.ToString());
            }
            else
            {
                currentTitle = currentTitle.Split('@')[0] + "@" + (noside.Side == 1 ? noside.BidPrice2.ToString() : noside.AskPrice2.ToString());
            }

            if (order != null)
            {
                string c = "{0:N2}";
                // With DealCCY "1", the far other-currency amount = far base amount × far price /
                // Quotation, rounded through N2. Example: 1,000,000 × 6.152 / 1 = 6,152,000.00.
                if (noside.DealCCY == "1")
                {
                    noside.FarAmount2 = decimal.Parse(string.Format(c, noside.FarAmount1 * decimal.Parse(noside.Side == 1 ? noside.BidPrice2.ToString() : noside.AskPrice2.ToString()) / Quotation));
                }
                else
                {
                    // Otherwise the far base amount = near other-currency amount / far price ×
                    // Quotation. A zero price leaves FarAmount1 unchanged.
                    if ((noside.Side == 1 ? noside.BidPrice2.ToString() : noside.AskPrice2.ToString()) == null || decimal.Parse(noside.Side == 1 ? noside.BidPrice2.ToString() : noside.AskPrice2.ToString()) == 0)
                    {
                    }
                    else
                    {
                        noside.FarAmount1 = decimal.Parse(string.Format(c, noside.NearAmount2 / decimal.Parse(noside.Side == 1 ? noside.BidPrice2.ToString() : noside.AskPrice2.ToString()) * Quotation));
                    }
                }
            }

            this.changeTitle(currentTitle);
        }

        public void Lastest()
        {

        }
        /// <summary>
        /// 最新价做市
        /// </summary>
        private void getNewSpot()
        {
            // Single throws when the order's symbol is missing from symbolList or appears more
            // than once.
            Ats.Model.YG.YgSymbolRt y = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol));
            NoSideSwap noside = order.NoSides[0];
            decimal temp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

            // Requests the SPOT value date in yyyyMMdd form for the symbol's offer group, without
            // the cache.
            var param = new PriceParas
            {
                Date = ValueDateDic["SPOT"].Replace("/", ""),
                Instrument = y.OfrGrpgId.ToString(),
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache = false
            };
            ExtOfrPrice price = IExtPrice.GetNewPrice(param);
            if (price != null)
            {
                if (price.IsValid)
                {
                    noside.MKBidSpot = price.Spot_Buy_Prc;
                    noside.MKAskSpot = price.Spot_Sell_Prc;
                    if (noside.MKBidSpot != null)
                    {

                        // Client spot = market spot + volume margin / 10^PointToSpotDps, e.g.
                        // 6.1288 + 5 / 10000 = 6.1293.
                        noside.BidSpot = noside.MKBidSpot.Value + noside.MKBidVolumeMargin / temp;
                    }
                    else
                    {
                        noside.BidSpot = null;
                    }
                    if (noside.MKAskSpot != null)
                    {

                        noside.AskSpot = noside.MKAskSpot.Value + noside.MKAskVolumeMargin / temp;
                    }
                    else
                    {
                        noside.AskSpot = null;
                    }


                }
                else
                {
                    // An invalid or missing price clears both the market and the client spots, so
                    // setPL then treats them as absent.
                    noside.BidSpot = null;
                    noside.AskSpot = null;
                    noside.MKBidSpot = null;
                    noside.MKAskSpot = null;
                }
            }
            else
            {
                noside.BidSpot = null;
                noside.AskSpot = null;
                noside.MKBidSpot = null;
                noside.MKAskSpot = null;
            }
        }
        private void getNewPoint()
        {
            // A Broken tenor sends no term code and relies on the near date. Any other tenor must
            // match exactly one term short name.
            PriceParas param = new PriceParas
            {
                Date = order.NoSides[0].NearDate,

                Tenor = order.NoSides[0].NearDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].NearDateTenor.Equals(obj.Shortname)).TrmCd
            };
            decimal instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId;
            param.Instrument = instrument.ToString();
            param.Symbol = order.Symbol;
            param.Type = "02";
            param.IsCache = false;

            var price = IExtPrice.GetNewPrice(param);
            NoSideSwap noside = order.NoSides[0];
            if (price != null)
            {
                if (price.IsValid)
                {
                    noside.MKBidForwardPoint = price.Buy_Swppt_Num;
                    noside.MKAskForwardPoint = price.Sell_Swppt_Num;
                    if (noside.MKBidForwardPoint != null)
                    {
                        // Client forward points = market points + spread.
                        noside.BidForwardPoint = noside.MKBidForwardPoint.Value + noside.MKBidFwdSpread;
                    }
                    else
                    {
                        noside.BidForwardPoint = null;
                    }
                    if (noside.MKAskForwardPoint != null)
                    {
                        noside.AskForwardPoint = noside.MKAskForwardPoint.Value + noside.MKAskFwdSpread;
                    }
                    else
                    {
                        noside.AskForwardPoint = null;
                    }

                    decimal e = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    // The all-in prices read the spots that getNewSpot stores, so getNewSpot must
                    // run first for fresh prices. If a side lacks either part, its prices become
                    // null.
                    if ((noside.BidSpot != null) && (noside.BidForwardPoint != null))
                    {
                        noside.BidPrice = noside.BidSpot + (noside.BidForwardPoint / e);

                        noside.MKBidPrice = noside.MKBidSpot + (noside.MKBidForwardPoint / e);
                    }
                    else
                    {
                        noside.BidPrice = null;
                        noside.MKBidPrice = null;
                    }
                    if ((noside.AskSpot != null) && (noside.AskForwardPoint != null))
                    {
                        noside.AskPrice = noside.AskSpot + (noside.AskForwardPoint / e);


                        noside.MKAskPrice = noside.MKAskSpot + (noside.MKAskForwardPoint / e);
                    }
                    else
                    {
                        noside.AskPrice = null;
                        noside.MKAskPrice = null;
                    }
                }
                else
                {
                    // An invalid or missing price nulls every point and price on the near leg.
                    noside.BidForwardPoint = null;
                    noside.AskForwardPoint = null;
                    noside.MKBidForwardPoint = null;
                    noside.MKAskForwardPoint = null;
                    noside.BidPrice = null;
                    noside.AskPrice = null;
                    noside.MKBidPrice = null;
                    noside.MKAskPrice = null;
                }
            }
            else
            {
                noside.BidForwardPoint = null;
                noside.AskForwardPoint = null;
                noside.MKBidForwardPoint = null;
                noside.MKAskForwardPoint = null;
                noside.BidPrice = null;
                noside.AskPrice = null;
                noside.MKBidPrice = null;
                noside.MKAskPrice = null;
            }
        }
        /// <summary>
        /// 获取偏移值
        /// </summary>
        private void getOffsetPrice()
        {
            // Finds the value date for the earlier deal's tenor. A named tenor reads ValueDateDic,
            // which throws if the name is not a key; a Broken one keeps the earlier deal's day
            // count from today, so a 30-day gap gives today + 30.
            String listTenor;
            if (lastTenor != "Broken")
            {
                listTenor = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            {
                int interval = (DateTime.ParseExact(lastValueDate, "yyyyMMdd", null) - DateTime.ParseExact(lastTradeDate, "yyyyMMdd", null)).Days;
                DateTime date = DateTime.Now;
                date = date.AddDays((double)interval);
                listTenor = date.ToString("yyyyMMdd");
            }
            var param = new PriceParas
            {
                Date = listTenor,
                Tenor = lastTenor == "Broken" ? null : yt.Single(obj => lastTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = order.Symbol,
                Type = "02",
                IsCache = false
            };
            var price = IExtPrice.GetNewPrice(param);
            NoSideSwap noside = order.NoSides[0];
            if (price != null)
            {
                if (price.IsValid)
                {
                    noside.offsetMKBidFwdPoint = price.Buy_Swppt_Num;
                    noside.offsetMKAskFwdPoint = price.Sell_Swppt_Num;
                    if (noside.offsetMKBidFwdPoint != null)
                    {
                        // Offset client points = market offset points + offset spread.
                        noside.offsetBidFwdPoint = noside.offsetMKBidFwdPoint.Value + noside.offsetMKBidFwdSpread;
                    }
                    else
                    {
                        noside.offsetBidFwdPoint = null;
                    }
                    if (noside.offsetMKAskFwdPoint != null)
                    {
                        noside.offsetAskFwdPoint = noside.offsetMKAskFwdPoint.Value + noside.offsetMKAskFwdSpread;
                    }
                    else
                    {
                        noside.offsetAskFwdPoint = null;
                    }
                }
                else
                {
                    // An invalid or missing price clears all four offset points.
                    noside.offsetBidFwdPoint = null;
                    noside.offsetAskFwdPoint = null;
                    noside.offsetMKBidFwdPoint = null;
                    noside.offsetMKAskFwdPoint = null;
                }
            }
            else
            {
                noside.offsetBidFwdPoint = null;
                noside.offsetAskFwdPoint = null;
                noside.offsetMKBidFwdPoint = null;
                noside.offsetMKAskFwdPoint = null;
            }
        }
        /// <summary>
        /// 设置交易日，起息日和期限的映射
        /// </summary>
        private void setValueDateDic()
        {
            // Rebuilt for each order because the value dates depend on the symbol.
            ValueDateDic.Clear();

            yt = IYGTerm.GetTerms();
            // SPOT is added first only when the term list lacks it, so the dictionary always ends
            // up with a SPOT key. A repeated short name makes Dictionary.Add throw.
            if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
            {
                string valueDate = ValueDate(order.Symbol, "SPOT");
                ValueDateDic.Add("SPOT", valueDate);
            }
            foreach (YgTerm term in yt)
            {
                string valueDate = ValueDate(order.Symbol, term.Shortname);
                ValueDateDic.Add(term.Shortname, valueDate);
            }
        }

        private string ValueDate(string pair, string period)
        {
            string valueDate = "";
            string sysDate = "";
            // The system date comes from the environment as text that must parse as an int.
            // AdvanceDateSimple moves it by the period for the pair, and the result is written as
            // yyyy/MM/dd with the invariant culture so the '/' stays literal.
            sysDate = LocalEnv.SystemEnv.GetEnvironment("SystemDate");
            valueDate = ICalender.AdvanceDateSimple(pair, int.Parse(sysDate), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            return valueDate;
        }
        #endregion
        /// <summary>
        /// 设置需要做市的order数据
        /// </summary>
        private void setOrder()
        {
            NoSideSwap noside = order.NoSides[0];
            decimal temp = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            // Side 1 copies in the market ask spot and margin2, the new-leg bid points and spread,
            // and the offset ask points and spread, which also fill BidForwardPoint and
            // BidFwdSpread.
            if (noside.Side == 1)
            {
                noside.AskSpot = decimal.Parse(this.priceControl2.Price);
                noside.AskVolumeMargin = decimal.Parse(this.marginControl2.Value);

                noside.BidForwardPoint2 = decimal.Parse(pointControl1.PointValue == null ? pointControl1.Value : pointControl1.PointValue);

                noside.BidFwdSpread2 = decimal.Parse(pointControl3.PointValue == null ? pointControl3.Value : pointControl3.PointValue);
                noside.BidForwardPoint = noside.offsetAskFwdPoint = decimal.Parse(pointControl8.PointValue == null ? pointControl8.Value : pointControl8.PointValue);

                noside.offsetAskFwdSpread = noside.BidFwdSpread = decimal.Parse(pointControl12.PointValue == null ? pointControl12.Value : pointControl12.PointValue);

                // BidPrice uses the offset ask points and becomes the order price. BidPrice2 uses
                // the new-leg bid points and feeds the title in changeTitlePrice.
                noside.BidPrice = decimal.Parse(this.priceControl4.Price) + decimal.Parse(pointControl11.PointValue == null ? pointControl11.Value : pointControl11.PointValue) / temp;

                noside.BidPrice2 = decimal.Parse(this.priceControl4.Price) + decimal.Parse(pointControl4.PointValue == null ? pointControl4.Value : pointControl4.PointValue) / temp;

                order.Price = noside.BidPrice.ToString();
            }
            else
            {
                // Side 2 mirrors this with the market bid spot, margin1, the new-leg ask points
                // and spread, and the offset bid points and spread. AskPrice becomes the order
                // price.
                noside.BidSpot = decimal.Parse(this.priceControl1.Price);
                noside.BidVolumeMargin = decimal.Parse(this.marginControl1.Value);

                noside.AskForwardPoint2 = decimal.Parse(pointControl2.PointValue == null ? pointControl2.Value : pointControl2.PointValue);
                noside.AskFwdSpread2 = decimal.Parse(pointControl6.PointValue == null ? pointControl6.Value : pointControl6.PointValue);
                noside.offsetBidFwdPoint = noside.AskForwardPoint = decimal.Parse(pointControl7.PointValue == null ? pointControl7.Value : pointControl7.PointValue);
                noside.offsetBidFwdSpread = noside.AskFwdSpread = decimal.Parse(pointControl9.PointValue == null ? pointControl9.Value : pointControl9.PointValue);

                noside.AskPrice = decimal.Parse(this.priceControl3.Price) + decimal.Parse(pointControl10.PointValue == null ? pointControl10.Value : pointControl10.PointValue) / temp;

                noside.AskPrice2 = decimal.Parse(this.priceControl3.Price) + decimal.Parse(pointControl5.PointValue == null ? pointControl5.Value : pointControl5.PointValue) / temp;

                order.Price = noside.AskPrice.ToString();
            }

        }

        #region 内类
        /// <summary>
        /// Delegate types for the Invoke calls that move control updates onto the UI thread.
        /// </summary>
        private delegate void SimpleControl(int a);
        private delegate void SimpleLable(object obj);
        private delegate void SimplePrice(object obj);

        private delegate void PointDel(PointControl obj, string str);
        private delegate void AllInDel(string str);
        private delegate void SimpleDps(PriceControl obj, string str1, int a);
        private delegate void SimpleBool(bool flag);
        #endregion
    }
}
