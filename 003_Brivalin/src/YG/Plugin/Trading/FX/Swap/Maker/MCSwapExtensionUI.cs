/*
 * Runs a maker ticket that rolls a stored position's far leg to a new far date; row one of each
 * column shows that stored leg and row two the new one. Setting InquiryOrder runs initSummary, cal
 * and LoadData in that order. cal reads the pair's precisions and the tenor-to-date table, loads
 * the position by FatherExecId and fills the controls through InitPrice; when a symbol id is
 * present it fetches fresh new-leg points and fills them again. Paired change handlers keep market
 * value plus spread or margin equal to the client value in both directions. Per-control flags and
 * initFlag stop each write from bouncing back. The handlers also keep a side-dependent adjustment
 * against lastpx in the bottom row and in OffsetPoint, and changeTitlePrice copies the edited
 * controls back into the order through setOrder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;
using Brivalin.Common;
using Brivalin.Common.YG;
using Brivalin.Common.YG.BaseData;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Ats.Model.YG;
using Brivalin.Common.Calender;
using Ats.Foundation;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.UI;
using Brivalin.Common.Price.ExtPrice;
using Ats.Model.Pricing;
using Brivalin.Quariro.Utils.UI.UserControls;
using Brivalin.Common.Price;
namespace Brivalin.YG.Plugin.Trading.FX.Swap.Maker
{
    public partial class MCSwapExtensionUI : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
        #region 控件定义
        /// <summary>
        /// These services are assigned from outside before InquiryOrder is set. cal, getDps,
        /// setValueDateDic and the price fetches call them without null checks.
        /// </summary>
        public IExtPrice IExtPrice { get; set; }
        public ICalender ICalender { get; set; }
        public IYGTerm IYGTerm { get; set; }
        public IYGPair IYGPair { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        /// <summary>
        /// Backing field for IFXCDealBLLService. initSummary and cal read this field directly and
        /// also through the property, so both paths see the same service.
        /// </summary>
        private IFXCDealBLLService iFXCDealBLLService;
        public IFXCDealBLLService IFXCDealBLLService { get => iFXCDealBLLService; set => iFXCDealBLLService = value; }

        /// <summary>
        /// Symbols of the order's symbol group, filled by getSymbolList. Each price fetch picks the
        /// order's entry with Single, so the list must hold exactly one entry whose Symbol equals
        /// order.Symbol.
        /// </summary>
        private List<YgSymbolRt> symbolList = new List<YgSymbolRt>();
        /// <summary>
        /// Terms from IYGTerm, reloaded by setValueDateDic. getNewPoint and getOffsetPrice use it
        /// to turn a tenor short name into its TrmCd.
        /// </summary>
        private List<YgTerm> yt = new List<YgTerm>();

        /// <summary>
        /// Maps a tenor short name to its value date as yyyy/MM/dd text. It is rebuilt for each
        /// order; LoadData matches the old far date against its values, and getNewSpot and
        /// getOffsetPrice look dates up by key.
        /// </summary>
        private Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        #region 部件初始化
        /// <summary>
        /// Subscribes the change events of the price, margin and first twelve point controls.
        /// PointControl13 to 18 get no handlers, so the bottom row only displays what the handlers
        /// write into it.
        /// </summary>
        public MCSwapExtensionUI()
        {
            // Must run before the subscriptions below, because it creates every control they
            // reference.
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

        
           
          
            // The deal summary panel goes into the top row on Load rather than in the constructor.
            Load += MCSwapExtensionUI_Load;


            //改变Label背景颜色
            labelControl1.BackColor = Color.FromArgb(69, 189, 108);
            lbPairM.BackColor = Color.FromArgb(69, 189, 108);
            lbPairC.BackColor = Color.FromArgb(69, 189, 108);
            labelControl2.BackColor = Color.FromArgb(69, 189, 108);
            lbSpotDate.BackColor = Color.FromArgb(69, 189, 108);
            lbSettlType.BackColor = Color.FromArgb(69, 189, 108);
            lbValueDate.BackColor = Color.FromArgb(69, 189, 108);
            lbPairA.BackColor = Color.FromArgb(69, 189, 108);
            lbSettlTypeLast.BackColor = Color.FromArgb(69, 189, 108);
            lbValueDateLast.BackColor = Color.FromArgb(69, 189, 108);
            labelControl7.BackColor = Color.FromArgb(69, 189, 108);
            labelControl8.BackColor = Color.FromArgb(69, 189, 108);
        }
        /// <summary>
        /// Reads the pair's precision counts and builds N-format strings from them: with SpotDps 4,
        /// spotDps is "{0:N4}", so 6.37 shows as 6.3700. It needs order set, and it must run before
        /// InitPrice or any handler, because they all divide by powers of ten built from these
        /// counts.
        /// </summary>
        private void getDps()
        {
            this.SpotDps = IYGPair.GetDps(order.Symbol);
            this.FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            // Used only as an exponent. Points divided by 10^FwdToAllinDps give a price offset, so
            // with 4, 150 points add 0.0150 to a spot.
            this.FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);;
            // Exponent for margins. A margin divided by 10^PointToSpotDps is added to a spot, so a
            // margin of 5 with 4 adds 0.0005.
            this.PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);

            spotDps = "{0:N" + SpotDps + "}";
            fwdPointDps = "{0:N" + FwdPointDps + "}";
            fwdToAllinDps = "{0:N" + FwdToAllinDps + "}";
            pointToSpotDps = "{0:N" + PointToSpotDps + "}";
            // Divisor or multiplier in changeTitlePrice's far-amount conversion.
            Quotation = IYGPair.GetQuotation(order.Symbol);

        }
        /// <summary>
        /// These stay 0 until getDps runs. 10^0 is 1, so any point or margin would then add whole
        /// units to a price.
        /// </summary>
        int SpotDps = 0;
        int FwdPointDps = 0;
        int FwdToAllinDps = 0;
        int PointToSpotDps = 0;
        int Quotation=0;

        string spotDps;
        string fwdPointDps;
        string fwdToAllinDps;
        string pointToSpotDps;
        /// <summary>
        /// Far tenor of the stored leg, set by LoadData. "Broken" makes getOffsetPrice derive the
        /// date from the stored deal's day count instead of ValueDateDic.
        /// </summary>
        string lastTenor = "";
        private void MCSwapExtensionUI_Load(object sender, EventArgs e)
        {
            this.tableLayoutPanel9.Controls.Add(summaryUI);
        }
        #endregion
        #region 数值变化事件
        /// <summary>
        /// Created together with this control and shown on Load. LoadData passes it the stored deal
        /// and the computed position change.
        /// </summary>
        DealSummaryUI summaryUI = new DealSummaryUI();

        /// <summary>
        /// Position row that cal loads by the order's FatherExecId. LoadData reads it, so cal must
        /// run first.
        /// </summary>
        private YgPositiondetailView po = null;
        string lastTradeDate = "";
        string lastValueDate = "";
        /// <summary>
        /// Stored far price (Farlastpx, or 0 when missing), and every side adjustment measures
        /// change against it. With 0 and positive prices, change is negative, so side 1 never
        /// adjusts and side 2 always does.
        /// </summary>
        decimal lastpx = 0;

        /// <summary>
        /// True only while InitPrice fills the market controls, so the handlers that test it do not
        /// cascade from those fills. The handlers of pointControl3, 6, 9 and 12, of priceControl3
        /// and 4 and of both margins do not test it.
        /// </summary>
        bool initFlag = false;
        /// <summary>
        /// One flag per source control, set only while its handler writes the paired control. The
        /// paired handler tests the flag and does not write back, which stops a loop. Example:
        /// pointControl3 sets ispoint3Changed and refreshes pointControl4, and
        /// pointControl4_ValueChanged then leaves pointControl3 as it is.
        /// </summary>
        bool ispoint1Changed = false;
        bool ispoint2Changed = false;
        bool ispoint3Changed = false;
        bool ispoint4Changed = false;
        bool ispoint5Changed = false;
        bool ispoint6Changed = false;
        bool ispoint7Changed = false;
        bool ispoint8Changed = false;
        bool ispoint9Changed = false;
        bool ispoint10Changed = false;
        bool ispoint11Changed = false;
        bool ispoint12Changed = false;
        bool isPrice1Changed = false;
        bool isPrice2Changed = false;
        bool isPrice3Changed = false;
        bool isPrice4Changed = false;
        bool isMargin1Changed = false;
        bool isMargin2Changed = false;
        //显示数据展示

        private void pointControl1_ValueChanged(string temp)
        {
            if (!initFlag)
            {
                // While this is set, pointControl4_ValueChanged skips both the spread write-back
                // and the bid all-in refresh. Its side 1 adjustment below that guard still runs.
                ispoint1Changed = true;
                // Market bid points for the new leg. Client points are market points plus the
                // spread, so 120 plus 30 makes pointControl4 150.
                RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse((pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value))).ToString());
                ispoint1Changed = false;
            }
        }
        private void pointControl2_ValueChanged(string temp)
        {
            if (!initFlag)
            {
                ispoint2Changed = true;
                // Ask mirror: pointControl5 becomes the new market ask points plus the spread in
                // pointControl6.
                RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse((pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value))).ToString());
                ispoint2Changed = false;
            }
        }
        private void pointControl3_ValueChanged(string temp)
        {
            // A spread edit sets pointControl4 to the spread plus the market points in
            // pointControl1.Value, then redoes the bid all-in. The step is skipped while
            // pointControl4's own handler writes the spread back, because that handler refreshes
            // the all-in itself.
            if (!ispoint4Changed)
            {
                ispoint3Changed = true;
                RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");
                ispoint3Changed = false;
            }
        }
        private void pointControl4_ValueChanged(string temp)
        {
            if (!initFlag)
            {
                if (!ispoint3Changed && !ispoint1Changed)
                {
                    ispoint4Changed = true;
                    // A client bid points edit turns into a spread: client minus market, so 150
                    // minus 120 writes 30 into pointControl3.
                    RefreshPoint(pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString());
                    RefreshAllin("Bid");
                    ispoint4Changed = false;
                }
                // Side 1 only. The adjustment points are pointControl4 less the gap between the
                // old deal's far price (lastpx) and the old leg's ask all-in at the market spot, scaled
                // to points (the ticket adds them to the client spot, which holds the margin).
                if (order.Side == 1)
                {
                    // 10^FwdToAllinDps as a decimal. Math.Pow returns a double, and parsing it
                    // back through its string gives the exact decimal 10000 for an exponent of 4.
                    decimal valgTemp = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    // Example with exponent 4: pointControl11 100 and priceControl2 6.3700 give
                    // 6.3800. lastpx 6.4000 then makes change 0.0200, so pointControl16 becomes
                    // pointControl4 minus 200 and labelControl3 becomes the bid all-in minus
                    // 0.0200.
                    decimal change = lastpx - (decimal.Parse(pointControl11.PointValue != null ? pointControl11.PointValue : pointControl11.Value) / valgTemp + decimal.Parse(priceControl2.Price));
                    decimal udTemp = 0;
                    if (change > 0)
                    {
                        udTemp = decimal.Parse(lbBidAllIn.Text) - change;
                        // Rounded to FwdPointDps with MidpointRounding.AwayFromZero: with 2
                        // places, 149.995 becomes 150.00, and -149.995 becomes -150.00.
                        RefreshPoint(pointControl16, decimal.Round(decimal.Parse(temp) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                        labelControl3.Text = udTemp.ToString();
                        order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        udTemp = decimal.Parse(lbBidAllIn.Text);
                        RefreshPoint(pointControl16, decimal.Round(decimal.Parse(temp), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                        labelControl3.Text = udTemp.ToString();
                        // The displayed pointControl16 is rounded, but OffsetPoint here takes temp
                        // as typed, without rounding.
                        order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                    }

                }
            }
        }
        private void pointControl5_ValueChanged(string temp)
        {
            if (!initFlag)
            { 
                if (!ispoint6Changed && !ispoint2Changed)
                {
                    ispoint5Changed = true;
                    // A client ask points edit turns into an ask spread: client minus market
                    // points in pointControl2, written to pointControl6.
                    RefreshPoint(pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());
                    RefreshAllin("Ask");
                    ispoint5Changed = false;
                }
                // Side 2 mirror. Here the adjustment applies only when lastpx is below the old
                // leg's bid all-in at the market spot (change < 0). Subtracting a negative change
                // raises the points. Example: change -0.0030 adds 30 points.
                if (order.Side == 2)
                {
                    decimal valgTemp = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    decimal change = lastpx - (decimal.Parse(pointControl10.PointValue != null ? pointControl10.PointValue : pointControl10.Value) / valgTemp + decimal.Parse(priceControl1.Price));
                    decimal uaTemp = 0;
                    if (change < 0)
                    {
                        // The ask all-in rises by the same amount, shown in labelControl4. The
                        // points go to pointControl17, which InitControl makes visible only for
                        // side 2.
                        uaTemp = decimal.Parse(lbAskAllIn.Text) - change;
                        RefreshPoint(pointControl17, decimal.Round(decimal.Parse(temp) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                        labelControl4.Text = uaTemp.ToString();
                        order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        uaTemp = decimal.Parse(lbAskAllIn.Text);
                        RefreshPoint(pointControl17, decimal.Round(decimal.Parse(temp), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                        labelControl4.Text = uaTemp.ToString();
                        order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                    }

                }
            }
        }
        private void pointControl6_ValueChanged(string temp)
        {
            // An ask spread edit sets pointControl5 to the spread plus pointControl2, then
            // refreshes the ask all-in. It is skipped while pointControl5's handler writes the
            // spread.
            if (!ispoint5Changed)
            {
                ispoint6Changed = true;
                RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                ispoint6Changed = false;
            }
        }
        private void pointControl7_ValueChanged(string temp)
        {
            if (!initFlag)
            { 
                ispoint7Changed = true;
                // Stored-leg market bid points: pointControl10 becomes these points plus the
                // spread in pointControl9.
                RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse((pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value))).ToString());
                ispoint7Changed = false;
            }
        }
        private void pointControl8_ValueChanged(string temp)
        {
            if (!initFlag)
            { 
                ispoint8Changed = true;
                // Stored-leg market ask points: pointControl11 becomes these points plus the
                // spread in pointControl12.
                RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse((pointControl12.PointValue != null ? pointControl12.PointValue : pointControl12.Value))).ToString());
                ispoint8Changed = false;
            }
        }
        private void pointControl9_ValueChanged(string temp)
        {
            // Updates pointControl10 only. pointControl10's handler still recomputes
            // lbBidAllInLast, because only its write-back is guarded.
            if (!ispoint10Changed)
            {
                ispoint9Changed = true;
                RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl7.Value)).ToString());
                ispoint9Changed = false;
            }
        }
        private void pointControl10_ValueChanged(string obj)
        {
            if (!initFlag)
            {
                if (!ispoint9Changed && !ispoint7Changed)
                {
                    ispoint10Changed = true;
                    // A client points edit for the stored bid leg becomes a spread: client minus
                    // pointControl7, written to pointControl9.
                    RefreshPoint(pointControl9, (decimal.Parse(obj) - decimal.Parse(pointControl7.Value)).ToString());
                    ispoint10Changed = false;
                }
                decimal valgTemp = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // Stored-leg bid all-in at the client bid spot: 100 / 10000 + 6.3705 = 6.3805.
                lbBidAllInLast.Text = (decimal.Parse(obj) / valgTemp + decimal.Parse(priceControl3.Price)).ToString();
                // These points feed the side 2 adjustment, so the new-leg ask adjustment
                // (pointControl17, labelControl4, OffsetPoint) is redone from pointControl5 here.
                if (order.Side == 2)
                {
                    decimal change = lastpx - (decimal.Parse(pointControl10.PointValue != null ? pointControl10.PointValue : pointControl10.Value) / valgTemp + decimal.Parse(priceControl1.Price));
                    decimal uaTemp = 0;
                    if (change < 0)
                    {
                        uaTemp = decimal.Parse(lbAskAllIn.Text) - change;
                        // Same rule as pointControl5_ValueChanged, but it reads
                        // pointControl5.Value because the new-leg ask points did not change here.
                        RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                        labelControl4.Text = uaTemp.ToString();
                        order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        uaTemp = decimal.Parse(lbAskAllIn.Text);
                        RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                        labelControl4.Text = uaTemp.ToString();
                        order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                    }

                }


            }

        }
        private void pointControl11_ValueChanged(string obj)
        {
            if (!initFlag)
            {
                if (!ispoint12Changed && !ispoint8Changed)
                {
                    ispoint11Changed = true;
                    // A client points edit for the stored ask leg becomes a spread: client minus
                    // pointControl8, written to pointControl12.
                    RefreshPoint(pointControl12, (decimal.Parse(obj) - decimal.Parse(pointControl8.Value)).ToString());

                    ispoint11Changed = false;
                }
                decimal valgTemp = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // Old-leg ask all-in uses priceControl4. Under side 1 these points then drive the
                // bid-side adjustment from pointControl4.
                lbAskAllInLast.Text = (decimal.Parse(obj) / valgTemp + decimal.Parse(priceControl4.Price)).ToString();
                if (order.Side == 1)
                {
                    // Same formula as pointControl4_ValueChanged, using pointControl4's current
                    // Value as the new-leg points.
                    decimal change = lastpx - (decimal.Parse(pointControl11.PointValue != null ? pointControl11.PointValue : pointControl11.Value) / valgTemp + decimal.Parse(priceControl2.Price));
                    decimal uaTemp = 0;
                    if (change > 0)
                    {
                        uaTemp = decimal.Parse(lbBidAllIn.Text) - change;
                        RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                        labelControl3.Text = uaTemp.ToString();
                        order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        uaTemp = decimal.Parse(lbBidAllIn.Text);
                        RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                        labelControl3.Text = uaTemp.ToString();
                        order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                    }

                }
            }
        }
        private void pointControl12_ValueChanged(string temp)
        {
            if (!ispoint11Changed)
            {
                ispoint12Changed = true;
                // Updates pointControl11, whose handler then recomputes lbAskAllInLast and the
                // side 1 adjustment.
                RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl8.Value)).ToString());

                ispoint12Changed = false;
            }
        }

        private void priceControl1_PriceChanged(string obj)
        {
            if (!initFlag)
            {
                isPrice1Changed = true;
                decimal valgTemp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                // Client bid spot is market plus margin in points, formatted with spotDps: 6.3700
                // + 5 / 10000 = 6.3705.
                RefreshPrice(priceControl3, string.Format(spotDps, (decimal.Parse(obj) + decimal.Parse(marginControl1.Value) / valgTemp)), SpotDps);
                isPrice1Changed = false;
            }
        }
        private void priceControl2_PriceChanged(string obj)
        {

            if (!initFlag)
            {
                isPrice2Changed = true;
                decimal valgTemp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                // Ask mirror: priceControl4 becomes priceControl2 plus marginControl2 scaled by
                // 10^PointToSpotDps.
                RefreshPrice(priceControl4, string.Format(spotDps, (decimal.Parse(obj) + decimal.Parse(marginControl2.Value) / valgTemp)), SpotDps);
                isPrice2Changed = false;
            }
        }
        private void priceControl3_PriceChanged(string obj)
        {
            decimal valgTemp = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                decimal valspTemp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                // Turns a client spot edit back into a margin: (6.3705 - 6.3700) * 10000 = 5. The
                // N0 format rounds any fraction of a point to a whole number.
                decimal temp = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * valspTemp;
                marginControl1.Value = string.Format("{0:N0}", temp);
                isPrice3Changed = false;
            }
            // Priced from priceControl3, so the ask all-in is refreshed here even though this
            // is the "bid" spot control; it takes the new price before the final price below reads it
            // (the margin's handler refreshes it only after this one).
            RefreshAllin("Ask");
            // The stored-leg bid all-in is also priced at priceControl3, so it moves with every
            // client bid spot change.
            lbBidAllInLast.Text = (decimal.Parse(pointControl10.Value) / valgTemp + decimal.Parse(priceControl3.Price)).ToString();
            // The side 2 rule is repeated so that labelControl4 follows the ask all-in refreshed
            // just above. The change value itself uses priceControl1 and does not depend on this
            // price.
            if (order.Side == 2)
            {
                decimal change = lastpx - (decimal.Parse(pointControl10.PointValue != null ? pointControl10.PointValue : pointControl10.Value) / valgTemp + decimal.Parse(priceControl1.Price));
                decimal uaTemp = 0;
                if (change < 0)
                {
                    uaTemp = decimal.Parse(lbAskAllIn.Text) - change;
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = uaTemp.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    uaTemp = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = uaTemp.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }

            }


        }
        private void priceControl4_PriceChanged(string obj)
        {
            decimal valgTemp = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                decimal valspTemp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal temp = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * valspTemp;
                // Margin becomes (client ask spot minus market ask spot) * 10^PointToSpotDps,
                // shown with N0.
                marginControl2.Value = string.Format("{0:N0}", temp);
                isPrice4Changed = false;
            }
            // priceControl4 feeds the bid all-in; see RefreshAllin. It takes the new price before the
            // final price below reads it (the margin's handler refreshes it only after this one).
            RefreshAllin("Bid");
            // The stored-leg ask all-in is priced at priceControl4, so it follows every change to
            // this control.
            lbAskAllInLast.Text = (decimal.Parse(pointControl11.Value) / valgTemp + decimal.Parse(priceControl4.Price)).ToString();
            // The side 1 rule is repeated so that labelControl3 follows the bid all-in refreshed
            // above.
            if (order.Side == 1)
            {
                decimal change = lastpx - (decimal.Parse(pointControl11.PointValue != null ? pointControl11.PointValue : pointControl11.Value) / valgTemp + decimal.Parse(priceControl2.Price));
                decimal uaTemp = 0;
                if (change > 0)
                {
                    uaTemp = decimal.Parse(lbBidAllIn.Text) - change;
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl3.Text = uaTemp.ToString();
                    order.NoSides[0].OffsetPoint =decimal.Round(decimal.Parse(pointControl4.Value) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    uaTemp = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl3.Text = uaTemp.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }

            }
        }
        private void marginControl1_ValueChanged(string temp)
        {
            // A margin edit sets the client bid spot to market bid plus margin /
            // 10^PointToSpotDps, then the ask all-in. priceControl3's handler, if reached, sees
            // isMargin1Changed and does not rewrite the margin, but it still redoes the all-ins
            // and the adjustment.
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                decimal valgTemp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl3, string.Format(spotDps, (decimal.Parse(priceControl1.Price) + decimal.Parse(temp) / valgTemp)), SpotDps);
                RefreshAllin("Ask");
                isMargin1Changed = false;
            }
        }
        private void marginControl2_ValueChanged(string temp)
        {
            // Mirror for the ask margin: it rewrites priceControl4 and the bid all-in, and it is
            // skipped while priceControl4's handler writes this margin.
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                decimal valgTemp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl4, string.Format(spotDps, (decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / valgTemp)), SpotDps);
                RefreshAllin("Bid");
                isMargin2Changed = false;
            }
        }
        #endregion
        #region 其它控件事件
        /// <summary>
        /// This handler and the ones below only move keyboard focus to the clicked label.
        /// </summary>
        private void labelControl2_Click(object sender, EventArgs e)//SPOT鼠标单击事件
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
        private void lbBidAllIn_Click(object sender, EventArgs e)
        {
            this.lbBidAllIn.Focus();
        }
        private void lbAskAllIn_Click(object sender, EventArgs e)
        {
            this.lbAskAllIn.Focus();
        }
        /// <summary>
        /// Runs on every bid all-in text change, including the ones RefreshAllin makes. For side 2
        /// it recomputes pointControl16, labelControl3 and OffsetPoint from pointControl4; for side
        /// 1 it does nothing. With side 2, lbAskAllIn_TextChanged also writes OffsetPoint, and the
        /// handler that runs last decides the stored value.
        /// </summary>
        private void lbBidAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == 2)
            {
                decimal valgTemp = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // Taken against lbAskAllInLast as displayed. With lastpx 6.4000 and 6.3900 shown,
                // change is 0.0100, which is 100 points off pointControl4 at exponent 4.
                decimal change = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal udTemp = 0;
                if (change > 0)
                {
                    udTemp = decimal.Parse(lbBidAllIn.Text) - change;
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl3.Text = udTemp.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    udTemp = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl3.Text = udTemp.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }

            }
        }
        /// <summary>
        /// Label mirror: for side 2, the ask-side adjustment is recomputed from pointControl5
        /// against the old-leg bid all-in at the market spot, as in pointControl5_ValueChanged.
        /// </summary>
        private void lbAskAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == 2)
            {
                decimal valgTemp = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal change = lastpx - (decimal.Parse(pointControl10.PointValue != null ? pointControl10.PointValue : pointControl10.Value) / valgTemp + decimal.Parse(priceControl1.Price));
                decimal uaTemp = 0;
                if (change < 0)
                {
                    uaTemp = decimal.Parse(lbAskAllIn.Text) - change;
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = uaTemp.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - change * valgTemp, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    uaTemp = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = uaTemp.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }

            }
        }
        #endregion
        #endregion

        #region IMakerPanel 成员

        int orderHeight = 0;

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
        int orderWidth = 0;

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
        /// Accepts any input and returns true whatever flag is.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }
        public string SecurityType
        {
            // Fixed security type text that this panel reports.
            get { return "FXSWAPExtension"; }
        }
        /// <summary>
        /// The getter returns the cast order. The setter's order matters: initSummary reads only
        /// the incoming order, cal loads po, the precisions and ValueDateDic, and LoadData needs po
        /// and ValueDateDic. A value that is not an FXCSwapOrder becomes null, and the first member
        /// access fails.
        /// </summary>
        public Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }
            set
            {
                order = value as FXCSwapOrder;
                initSummary();
                cal();
                LoadData();//展示客户数据
            }
        }
        private FXCSwapOrder order = null;
        /// <summary>
        /// Rebuilt by initSummary for each order, and null until an order is set.
        /// </summary>
        IList<SummaryRow> _dealSummary = null;

        public IList<SummaryRow> DealSummary
        {
            get
            {
                return _dealSummary;
            }
        }
        private void initSummary()
        {
            // The new far leg's date as yyyyMMdd text.
            string valuedate = order.NoSides[0].FarDate;

            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:",InquiryOrder.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", InquiryOrder.TakerGroup));
            // The service's client check picks one of two fixed client-type labels, a
            // personal-client one or an institutional-client one.
            _dealSummary.Add(new SummaryRow("Client Type:", IFXCDealBLLService.IsYmClients(order.TakerID)? "个人客户":"机构客户"));
            _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:",LocalEnv.UserInfo.GroupName));
            _dealSummary.Add(new SummaryRow("Type:", "SWAP"));
            _dealSummary.Add(new SummaryRow("TypeOfEvent:","Extension"));
            _dealSummary.Add(new SummaryRow("", ""));
            // Side 2 reads "I Buy" and any other side "I Sell". The currency is the base of Symbol
            // when DealCCY is "1", otherwise the quote, and the amount is always NearAmount1 with
            // two decimals.
            _dealSummary.Add(new SummaryRow("Description:", "I " + (order.NoSides[0].Side == 2 ? "Buy" : "Sell") + " " + (order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]) + " " + String.Format("{0:N2}", order.NoSides[0].NearAmount1)));
            _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
            _dealSummary.Add(new SummaryRow("Deal Amount:", String.Format("{0:N2}", order.NoSides[0].NearAmount1)));
            _dealSummary.Add(new SummaryRow("Instrument:", iFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));

            // Shows AskSpot for side 1 and BidSpot otherwise, the same spot that setOrder writes
            // for each side.
            _dealSummary.Add(new SummaryRow("Spot:", "" + (order.NoSides[0].Side == 1 ? order.NoSides[0].AskSpot : order.NoSides[0].BidSpot)));
            // The label is the far tenor, such as "1M:", and the value is OffsetPoint at the
            // moment the order is assigned. The handlers update OffsetPoint later, but this row is
            // not rebuilt.
            _dealSummary.Add(new SummaryRow(order.NoSides[0].FarDateTenor+":", "" + order.NoSides[0].OffsetPoint));
            _dealSummary.Add(new SummaryRow("AllInRate:", order.Price));
            // FarDate (the new leg) must be at least 8 characters in yyyyMMdd form; it is reformatted to
            // yyyy/MM/dd with the tenor appended.
            _dealSummary.Add(new SummaryRow("Value Date:", valuedate.Substring(0, 4) +
                    "/" +  valuedate.Substring(4, 2)  +
                    "/" + valuedate.Substring(6, 2) + "(" + order.NoSides[0].FarDateTenor + ")"));
        }
        private void cal()
        {
            
            // getDps and setValueDateDic read order.Symbol, so order must already be non-null when
            // cal starts.
            getDps();//获取小数点位数
            setValueDateDic();//设置tenor-valuedate集合

            if (order != null)
            {
                po = new YgPositiondetailView();
                // Replaces the empty view just created with the stored position for the order's
                // FatherExecId.
                po = iFXCDealBLLService.SelectYgPositiondetailViewByFatherID(order.FatherExecId);
                lastpx = po.Farlastpx.HasValue ? po.Farlastpx.Value : 0;
                NoSideSwap noside = order.NoSides[0];
                string amtfirstStr = string.Format("{0:N2}", noside.NearAmount1);
                string ccypair0 = order.Symbol.Split('/')[0];//当前币种
                string ccypair1 = order.Symbol.Split('/')[1];
                ccypair0 = amtfirstStr + " " + ccypair0;

                // Produces text of the form "Bank Sell 1,000,000.00 USD vs CNY <far date>(1M)
                // @6.4000" for side 1. FarDate must be yyyyMMdd, or ParseExact throws out of the
                // setter. changeTitlePrice later replaces the text after '@'.
                changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}", noside.Side == 1 ? "Sell" : "Buy", ccypair0, ccypair1,
                        DateTime.ParseExact(noside.FarDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo)+"("+noside.FarDateTenor+")", decimal.Parse(order.Price).ToString("N4")));

                // The first pass fills the labels, prices and edit rights from the order as
                // received, so the stored points show before any fetch.
                InitLable(order);
                InitPrice(order);
                InitControl(noside.Side);

                // An exception from the symbol or term lookups or from the price service is
                // logged, and the controls keep what the first fill left.
                try
                {
                    if (!string.IsNullOrEmpty(noside.SymbolID))
                    {
                        getSymbolList(decimal.Parse(noside.SymbolID));
                        // the new leg priced at its own date and tenor, and shown
                        getNewPoint();
                        // The second fill shows the refreshed new-leg points. initFlag again stops
                        // the market fills from cascading.
                        InitPrice(order);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }
        }
        /// <summary>
        /// Finds the symbol row by id, then loads every symbol in its group. If the lookup returns
        /// null, reading SymbolGroupId throws and cal's catch logs it.
        /// </summary>
        private void getSymbolList(decimal symbolId)
        {
            YgSymbolRt symbolRt = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(symbolRt.SymbolGroupId);
        }


        /// <summary>
        /// Fills the stored-leg date labels and the summary panel from po. It needs cal to have set
        /// po, lastpx and ValueDateDic first.
        /// </summary>
        private void LoadData()
        {
            decimal initRateBuyCurrencyPosition = 0;
            decimal initRateBuyCurrencyPosition2 = 0;
            decimal initRateBuyCurrencyAmount = 0;
            decimal initRateBuyCurrencyAmount2 = 0;
            // po.Currency decides which stored quantities belong to the base currency. When it
            // equals the base, the Remaininglastqty and Farlastqty pair is base and the calculated
            // pair is quote; otherwise the two pairs swap.
            if (order.Symbol.Split('/')[0] == po.Currency)
            {
                initRateBuyCurrencyPosition = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value : 0;
                initRateBuyCurrencyPosition2 = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value : 0;
                initRateBuyCurrencyAmount = po.Farlastqty.HasValue ? po.Farlastqty.Value : 0;
                initRateBuyCurrencyAmount2 = po.Farcalculatedccylastqty.HasValue ? po.Farcalculatedccylastqty.Value : 0;
            }
            else
            {
                initRateBuyCurrencyPosition2 = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value : 0;
                initRateBuyCurrencyPosition = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value : 0;
                initRateBuyCurrencyAmount2 = po.Farlastqty.HasValue ? po.Farlastqty.Value : 0;
                initRateBuyCurrencyAmount = po.Farcalculatedccylastqty.HasValue ? po.Farcalculatedccylastqty.Value : 0;
            }
            decimal PosChange = 0;
            decimal FirChange = 0;
            if (order.NoSides[0].DealCCY == "1")
            {
                // Base-dealt: the base change is remaining base minus NearAmount1, converted at
                // lastpx. 1,000,000 minus 600,000 gives 400,000, and at 6.4 that is 2,560,000.
                PosChange = initRateBuyCurrencyPosition - order.NoSides[0].NearAmount1;
                FirChange = (PosChange * lastpx);
            }
            else
            {
                // Quote-dealt: the quote change comes first and is then divided by lastpx. A
                // lastpx of 0 leaves PosChange at 0 instead of dividing by zero.
                FirChange = initRateBuyCurrencyPosition2 - order.NoSides[0].NearAmount2;
                if (lastpx != 0)
                {
                    PosChange = FirChange / lastpx;
                }
            }


            decimal init = po.Farlastpx.HasValue ? po.Farlastpx.Value : 0;
            lastTradeDate = po.Tradedate;
            lastValueDate = po.Farsettldate;
            lastTenor = po.Farmaturitymonthyear;
            // Farsettldate must be yyyyMMdd. ParseExact throws otherwise, and nothing in LoadData
            // catches it.
            var cvtime = DateTime.ParseExact(po.Farsettldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            lbValueDateLast.Text = cvtime;
            // A date equal to a tenor's computed value date takes that tenor's name; when several
            // keys match, the last one enumerated wins. Any other date shows as "Broken".
            if (ValueDateDic.ContainsValue(DateTime.ParseExact(po.Farsettldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo)))
            {
                foreach (string key in ValueDateDic.Keys)
                {
                    if (ValueDateDic[key].Equals(cvtime))
                    {
                        lbSettlTypeLast.Text = key;
                    }
                }
            }
            else
            {
                lbSettlTypeLast.Text = "Broken";
            }
            // The summary gets the opposite side code: order side 1 is passed as "2", and any
            // other side as "1".
            summaryUI.SetDeal1(order.FatherExecId, lastTradeDate, lastValueDate, initRateBuyCurrencyAmount, initRateBuyCurrencyAmount2, init, order.Symbol, order.NoSides[0].Side == 1 ? "2" : "1", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]);
            summaryUI.SetDeal(PosChange, FirChange);

        }
        /// <summary>
        /// When called off the UI thread it re-runs itself there through Invoke, then sets the pair
        /// headers and the new-leg tenor and dates. SpotDate and FarDate must be yyyyMMdd.
        /// </summary>
        private void InitLable(object obj)
        {
            if (this.InvokeRequired)
            {
                SimpleLable writeDelegate = new SimpleLable(InitLable);
                this.Invoke(writeDelegate, (object)obj);
            }
            else
            {
                 FXCSwapOrder tempOrder = obj as FXCSwapOrder;
                 NoSideSwap noside = tempOrder.NoSides[0];

                lbPairM.Text = tempOrder.Symbol.Replace("/", ".") + "-Market";
                lbPairC.Text = tempOrder.Symbol.Replace("/", ".") + "-Client";
                lbPairA.Text = tempOrder.Symbol.Replace("/", ".") + "-All In";             
                lbSettlType.Text = tempOrder.NoSides[0].FarDateTenor;
                lbSpotDate.Text = DateTime.ParseExact(tempOrder.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                lbValueDate.Text = DateTime.ParseExact(tempOrder.NoSides[0].FarDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            }
        }
        /// <summary>
        /// Fills every value control from the order. Market values go in first under initFlag;
        /// client values go in after, so their handlers derive margins, spreads, all-ins and
        /// adjustments. Any exception is logged, and the controls not yet reached keep their old
        /// values.
        /// </summary>
        private void InitPrice(object obj)
        {
            if (this.InvokeRequired)
            {
                SimplePrice writeDelegate = new SimplePrice(InitPrice);
                this.Invoke(writeDelegate, (object)obj);
            }
            else
            {
                try
                {
                    decimal valspTemp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                    FXCSwapOrder tempOrder = obj as FXCSwapOrder;
                    NoSideSwap noside = tempOrder.NoSides[0];
                    initFlag = true;
                    // A missing market spot shows as 0.
                    if (noside.MKBidSpot != null) RefreshPrice(priceControl1, noside.MKBidSpot.ToString(), SpotDps); else RefreshPrice(priceControl1, "0" , SpotDps);
                    if (noside.MKAskSpot != null) RefreshPrice(priceControl2, noside.MKAskSpot.ToString(), SpotDps); else RefreshPrice(priceControl2, "0", SpotDps);
                    if (noside.offsetMKBidFwdPoint != null) RefreshPoint(pointControl7, noside.offsetMKBidFwdPoint.ToString()); else RefreshPoint(pointControl7, "0");
                    if (noside.offsetMKAskFwdPoint != null) RefreshPoint(pointControl8, noside.offsetMKAskFwdPoint.ToString()); else RefreshPoint(pointControl8, "0");
                    // The null test is on MKBidForwardPoint, but the value shown is
                    // MKBidForwardPoint2. getNewPoint sets both from the same response.
                    if (noside.MKBidForwardPoint != null) RefreshPoint(pointControl1, noside.MKBidForwardPoint2.ToString()); else RefreshPoint(pointControl1, "0");
                    if (noside.MKAskForwardPoint != null) RefreshPoint(pointControl2, noside.MKAskForwardPoint2.ToString()); else RefreshPoint(pointControl2, "0");
                    // From here the handlers cascade: each client fill below recomputes its margin
                    // or spread against the market values just set.
                    initFlag = false;

                    // Client spot plus margin in points: 6.3700 + 5 / 10000 = 6.3705. A null sum
                    // reaches decimal.Parse in RefreshPrice, which throws, and the catch below
                    // logs it.
                    if (noside.BidSpot != null) RefreshPrice(priceControl3, (noside.BidSpot + noside.BidVolumeMargin / valspTemp)?.ToString(), SpotDps); else RefreshPrice(priceControl3, "0", SpotDps);
                    if (noside.AskSpot != null) RefreshPrice(priceControl4, (noside.AskSpot + noside.AskVolumeMargin / valspTemp)?.ToString(), SpotDps); else RefreshPrice(priceControl4, "0", SpotDps);
                    // The new leg's points are filled first: the pointControl10/11 handlers read them into the offset point the ticket shows.
                    if (noside.BidForwardPoint != null) RefreshPoint(pointControl4, (noside.BidForwardPoint2 + noside.BidFwdSpread2)?.ToString()); else RefreshPoint(pointControl4, "0");
                    if (noside.AskForwardPoint != null) RefreshPoint(pointControl5, (noside.AskForwardPoint2 + noside.AskFwdSpread2)?.ToString()); else RefreshPoint(pointControl5, "0");
                    // Stored-leg client points are the offset points plus their spread.
                    if (noside.offsetBidFwdPoint != null) RefreshPoint(pointControl10, (noside.offsetBidFwdPoint + noside.offsetBidFwdSpread)?.ToString()); else RefreshPoint(pointControl10, "0");
                    if (noside.offsetAskFwdPoint != null) RefreshPoint(pointControl11, (noside.offsetAskFwdPoint + noside.offsetAskFwdSpread)?.ToString()); else RefreshPoint(pointControl11, "0");

                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }

            }
        }
        /// <summary>
        /// Marshals to the UI thread if needed. The text is normalised through DecimalToString and
        /// stored in both PointValue and Value, so reads that prefer PointValue see the same string
        /// as Value.
        /// </summary>
        private void RefreshPoint(PointControl pointControl, string str)
        {
            if (this.InvokeRequired)
            {
                PointDel writeDelegate = new PointDel(RefreshPoint);
                this.Invoke(writeDelegate, pointControl, str);
            }
            else
            {

                str = DecimalToString(str);
                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }
        /// <summary>
        /// Parses with the current culture and rewrites with at most six decimals, no trailing
        /// zeros and no group separators: "5.00" becomes "5", "-1,234.5000" becomes "-1234.5", and
        /// 0.12345678 becomes "0.123457". Text that fails to parse is logged and comes back as an
        /// empty string.
        /// </summary>
        public static string DecimalToString(string d)
        {
            try
            {
                Decimal decimalparam = Decimal.Parse(d);
                return decimalparam.ToString("#0.######");
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                return "";

            }
        }
        private delegate void PointDel(PointControl obj, string str);
        /// <summary>
        /// Bid all-in is priceControl4 plus pointControl4 / 10^FwdToAllinDps, and ask all-in is
        /// priceControl3 plus pointControl5 scaled the same way: 6.3705 + 150 / 10000 = 6.3855. Any
        /// other argument changes nothing.
        /// </summary>
        private void RefreshAllin(string str)
        {
            if (this.InvokeRequired)
            {
                AllInDel writeDelegate = new AllInDel(RefreshAllin);
                this.Invoke(writeDelegate, str);
            }
            else
            {
                decimal valgTemp = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                if (str == "Bid")
                {
                    // Written as an unformatted decimal string. The label's TextChanged handler
                    // then runs on the new text.
                    lbBidAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse((pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value)) / valgTemp).ToString();
                }
                else if (str == "Ask")
                {
                    lbAskAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse((pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value)) / valgTemp).ToString();
                }
            }
        }
        private delegate void AllInDel(string str);

        /// <summary>
        /// Formats the price with dps decimals and splits it for the two-part display. For dps 4,
        /// "6.3705" gives mask "f2", Value1 "6.37" (all but the last two decimals) and Value2 "05".
        /// </summary>
        private void RefreshPrice(PriceControl priceControl, string price, int dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDps writeDelegate = new SimpleDps(RefreshPrice);
                this.Invoke(writeDelegate, priceControl, price, dps);
            }
            else
            {
                // The N format adds the current culture's group separators, such as "1,234.5678";
                // the split below looks only for '.'.
                price = String.Format("{0:N" + dps + "}", decimal.Parse(price));
                priceControl.Price = price;
                // Below two decimals there are no last two digits to split off. N0 text has no
                // '.', so only Value1 is set and Value2 keeps its previous text; with dps 1, "6.4"
                // splits into "6" and "4".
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
                        // Removing Value1 leaves the last two decimals. Replace removes every
                        // occurrence of Value1, not just the leading one.
                        string last = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(last))
                        {
                            priceControl.Value2 = last;
                        }
                        else
                        {
                            priceControl.Value2 = "00";
                        }
                    }
                    else
                    {
                        // Text without a '.' puts the whole string in Value1 and "00" in Value2.
                        priceControl.Value1 = price;
                        priceControl.Value2 = "00";
                    }
                }
            }
        }

        /// <summary>
        /// Side 1 makes priceControl4, marginControl2, pointControl3, 4, 11 and 12 editable,
        /// highlights the bid all-in and shows pointControl16 and labelControl3. Any other side
        /// does the mirror on the other column and shows pointControl17 and labelControl4.
        /// EditEnable and Visible are only ever set to true here.
        /// </summary>
        private void InitControl(int a)
        {
            if (this.InvokeRequired)
            {
                SimpleControl writeDelegate = new SimpleControl(InitControl);
                this.Invoke(writeDelegate, a);
            }
            else
            {
                // All four spot controls take the pair's spot precision before any colour or edit
                // change.
                priceControl1.Dps = SpotDps;
                priceControl2.Dps = SpotDps;
                priceControl3.Dps = SpotDps;
                priceControl4.Dps = SpotDps;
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
                    pointControl1.Color = "Y";
                    pointControl2.Color = "G";
                    pointControl3.Color = "C";
                    pointControl3.EditEnable = true;
                    pointControl4.Color = "C";
                    pointControl4.EditEnable = true;
                    pointControl5.Color = "G";
                    pointControl6.Color = "G";
                    // The all-in for the quoted side turns OrangeRed and the other turns
                    // LightGray; the stored-leg pair below is coloured the opposite way.
                    lbBidAllIn.Appearance.BackColor = Color.OrangeRed;
                    lbAskAllIn.Appearance.BackColor = Color.LightGray;
                    pointControl7.Color = "G";
                    pointControl8.Color = "Y";
                    pointControl9.Color = "G";
                    pointControl10.Color = "G";
                    pointControl11.Color = "C";
                    pointControl11.EditEnable = true;
                    pointControl12.Color = "C";
                    pointControl12.EditEnable = true;
                    lbBidAllInLast.Appearance.BackColor = Color.LightGray;
                    lbAskAllInLast.Appearance.BackColor = Color.OrangeRed;

                    pointControl16.Visible = true;
                    labelControl3.Visible = true;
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
                    pointControl1.Color = "G";
                    pointControl2.Color = "Y";
                    pointControl3.Color = "G";
                    pointControl4.Color = "G";
                    pointControl5.Color = "C";
                    pointControl5.EditEnable = true;
                    pointControl6.Color = "C";
                    pointControl6.EditEnable = true;
                    lbBidAllIn.Appearance.BackColor = Color.LightGray;
                    lbAskAllIn.Appearance.BackColor = Color.OrangeRed;
                    pointControl7.Color = "Y";
                    pointControl8.Color = "G";
                    pointControl9.Color = "C";
                    pointControl9.EditEnable = true;
                    pointControl10.Color = "C";
                    pointControl10.EditEnable = true;
                    pointControl11.Color = "G";
                    pointControl12.Color = "G";
                    lbBidAllInLast.Appearance.BackColor = Color.OrangeRed;
                    lbAskAllInLast.Appearance.BackColor = Color.LightGray;

                    pointControl17.Visible = true;
                    labelControl4.Visible = true;
                }
            }
        }
        private delegate void SimpleControl(int a);
        private delegate void SimpleDps(PriceControl obj, string str1, int a);
        private delegate void SimplePrice(object obj);
        private delegate void SimpleLable(object obj);

        /// <summary>
        /// Marshals to the UI thread if needed, then enables or disables the whole panel.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool writeDelegate = new SimpleBool(SetEnable);
                this.Invoke(writeDelegate, flag);
            }
            else
            {
                this.Enabled = flag;
            }
        }

        private delegate void SimpleBool(bool flag);

        /// <summary>
        /// Raised with the full title text by changeTitle.
        /// </summary>
        public event ChangedStrDel ChangeTitle;

        /// <summary>
        /// 触发TITLE变更事件
        /// </summary>
        /// <param name="str"></param>
        private void changeTitle(string str)
        {
            // currentTitle is stored only when a handler is attached, and changeTitlePrice depends
            // on it.
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }
        string currentTitle;
        /// <summary>
        /// Copies the edits into the order through setOrder and puts the new far price after '@' in
        /// the title: BidPrice2 for side 1, AskPrice2 otherwise. It then recomputes the other far
        /// amount and raises ChangeTitle again. currentTitle must already hold an '@', or
        /// Split('@')[1] throws.
        /// </summary>
        public void changeTitlePrice()
        {
            setOrder();
            NoSideSwap noside = order.NoSides[0];
            //更改title标题
            if (currentTitle.Split('@')[1] == "")
                currentTitle += (noside.Side == 1 ? noside.BidPrice2 : noside.AskPrice2);
            else
                currentTitle = currentTitle.Split('@')[0] + "@" + (noside.Side == 1 ? noside.BidPrice2 : noside.AskPrice2);
            //最小金额计算
            if (order != null)
            {
                var decimalstring = "{0:N2}";
                // Base-dealt: FarAmount2 is FarAmount1 * price / Quotation, rounded to two places
                // through N2 text. 1,000,000 * 6.3855 / 1 gives 6,385,500.00.
                if (noside.DealCCY == "1")
                {
                    noside.FarAmount2 = decimal.Parse(string.Format(decimalstring,
                        noside.FarAmount1 * decimal.Parse(noside.Side == 1 ? noside.BidPrice2.ToString() : noside.AskPrice2.ToString()) / Quotation));
                }

                else
                {
                    // Quote-dealt: a zero price leaves FarAmount1 unchanged. Otherwise FarAmount1
                    // is NearAmount2 / price * Quotation, so 6,385,500 / 6.3855 * 1 gives
                    // 1,000,000.00.
                    if ((noside.Side == 1 ? noside.BidPrice2.ToString() : noside.AskPrice2.ToString()) == null || decimal.Parse(noside.Side == 1 ? noside.BidPrice2.ToString() : noside.AskPrice2.ToString()) == 0)
                    {

                    }
                    else
                        noside.FarAmount1 = decimal.Parse(string.Format(decimalstring,
                            noside.NearAmount2 / decimal.Parse(noside.Side == 1 ? noside.BidPrice2.ToString() : noside.AskPrice2.ToString()) * Quotation));
                }

            }
            //发送修改单位
            changeTitle(currentTitle);

        }

        /// <summary>
        /// This panel does nothing here.
        /// </summary>
        public void Lastest()
        {
        }
        #region 刷新价格
        /// <summary>
        /// Requests type "01" prices for the SPOT value date. It sets the market spots, and client
        /// spots are market plus MKVolumeMargin / 10^PointToSpotDps. A null or invalid response
        /// clears all four spots.
        /// </summary>
        private void getNewSpot()
        {
            NoSideSwap noside = order.NoSides[0];

            var valspTemp = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            // setValueDateDic always creates a "SPOT" key, and slashes are stripped from its date.
            // Single throws unless symbolList holds exactly one entry for order.Symbol.
            PriceParas p = new PriceParas
            {
                Date = ValueDateDic["SPOT"].Replace("/", ""),
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol))
                    .OfrGrpgId.ToString(),
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache=false
            };
            ExtOfrPrice r = IExtPrice.GetNewPrice(p);
            if (r != null)
            {
                if (r.IsValid)
                {
                    noside.MKBidSpot = r.Spot_Buy_Prc;
                    noside.MKAskSpot = r.Spot_Sell_Prc;
                    if (noside.MKBidSpot != null) noside.BidSpot = ((decimal)noside.MKBidSpot) + noside.MKBidVolumeMargin / valspTemp; else noside.BidSpot = null;
                    if (noside.MKAskSpot != null) noside.AskSpot = ((decimal)noside.MKAskSpot) + noside.MKAskVolumeMargin / valspTemp; else noside.AskSpot = null;
                }
                else
                {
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
        /// <summary>
        /// Requests type "02" points for the new far date. The market points, and both copies of
        /// the new-leg points, come from the response; client points add the market spread, and
        /// prices add points / 10^FwdToAllinDps to the spots. It needs yt and symbolList loaded
        /// first.
        /// </summary>
        private void getNewPoint()
        {
            // FarDateTenor "Broken" sends no tenor. Any other name must match exactly one
            // Shortname in yt, or Single throws.
            PriceParas p = new PriceParas
            {
                Date = order.NoSides[0].FarDate,
                Tenor = order.NoSides[0].FarDateTenor == "Broken" ? null : yt.Single(obj => (order.NoSides[0].FarDateTenor).Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol))
                    .OfrGrpgId.ToString(),
                Symbol = order.Symbol,
                Type = "02",
                IsCache = false
            };
            ExtOfrPrice r = IExtPrice.GetNewPrice(p);
            NoSideSwap noside = order.NoSides[0];
            if (r != null)
            {
                if (r.IsValid)
                {
                    noside.MKBidForwardPoint = r.Buy_Swppt_Num;
                    noside.MKAskForwardPoint = r.Sell_Swppt_Num;
                    // the far points are the new leg's, as InitPrice shows them and setOrder sends them
                    noside.MKBidForwardPoint2 = noside.BidForwardPoint2 = r.Buy_Swppt_Num;
                    noside.MKAskForwardPoint2 = noside.AskForwardPoint2 = r.Sell_Swppt_Num;
                    if (noside.MKBidForwardPoint != null) noside.BidForwardPoint = ((decimal)noside.MKBidForwardPoint) + noside.MKBidFwdSpread; else noside.BidForwardPoint = null;
                    if (noside.MKAskForwardPoint != null) noside.AskForwardPoint = ((decimal)noside.MKAskForwardPoint) + noside.MKAskFwdSpread; else noside.AskForwardPoint = null;

                    var valgTemp = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    if (noside.BidSpot != null && noside.BidForwardPoint != null)
                    {
                        // Spot plus points: 6.3705 + 150 / 10000 = 6.3855. If either part is null,
                        // both the client and the market price for that side are cleared.
                        noside.BidPrice = noside.BidSpot + (noside.BidForwardPoint / valgTemp);
                        noside.MKBidPrice = noside.MKBidSpot + (noside.MKBidForwardPoint / valgTemp);
                    }
                    else
                    {
                        noside.BidPrice = null;
                        noside.MKBidPrice = null;
                    }
                    if (noside.AskSpot != null && noside.AskForwardPoint != null)
                    {
                        noside.AskPrice = noside.AskSpot + (noside.AskForwardPoint / valgTemp);
                        noside.MKAskPrice = noside.MKAskSpot + (noside.MKAskForwardPoint / valgTemp);
                    }
                    else
                    {
                        noside.AskPrice = null;
                        noside.MKAskPrice = null;
                    }

                }
                else
                {
                    // An invalid response clears the points and prices, but it leaves both copies
                    // of the new-leg points unchanged.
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
        /// Fetches type "02" points for the stored leg's tenor and writes them to the offset
        /// fields, with client offset points equal to market plus the offset spread. A null or
        /// invalid response clears them.
        /// </summary>
        private void getOffsetPrice()
        {
            string date;
            if (lastTenor != "Broken")
            {
                // A tenor other than "Broken" must be a key of ValueDateDic, or the indexer throws
                // KeyNotFoundException.
                date = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            {
                // A Broken stored leg keeps its day count from today: a value date 30 days after
                // the trade date gives today plus 30. DateTime.Now is the local clock, not the
                // SystemDate setting used by ValueDate.
                int dayDiff = (DateTime.ParseExact(lastValueDate, "yyyyMMdd", null) - DateTime.ParseExact(lastTradeDate, "yyyyMMdd", null)).Days;
                DateTime dateTime = DateTime.Now;
                dateTime = dateTime.AddDays(dayDiff);
                date = dateTime.ToString("yyyyMMdd");
            }
            PriceParas p = new PriceParas
            {
                Date = date,
                Tenor = lastTenor == "Broken" ? null : yt.Single(obj => (lastTenor).Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol))
                    .OfrGrpgId.ToString(),
                Symbol = order.Symbol,
                Type = "02",
                IsCache = false
            };
            ExtOfrPrice r = IExtPrice.GetNewPrice(p);
            NoSideSwap noside = order.NoSides[0];
            if (r != null)
            {
                if (r.IsValid)
                {
                    noside.offsetMKBidFwdPoint = r.Buy_Swppt_Num;
                    noside.offsetMKAskFwdPoint = r.Sell_Swppt_Num;
                    if (noside.offsetMKBidFwdPoint != null) noside.offsetBidFwdPoint = ((decimal)noside.offsetMKBidFwdPoint) + noside.offsetMKBidFwdSpread; else noside.offsetBidFwdPoint = null;
                    if (noside.offsetMKAskFwdPoint != null) noside.offsetAskFwdPoint = ((decimal)noside.offsetMKAskFwdPoint) + noside.offsetMKAskFwdSpread; else noside.offsetAskFwdPoint = null;
                }
                else
                {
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
        #endregion
        #region 计算valuedate
        /// <summary>
        /// Rebuilds the tenor-to-date table for order.Symbol. SPOT is added first when no term has
        /// that name, so the key always exists. A repeated Shortname makes Add throw.
        /// </summary>
        private void setValueDateDic()
        {
            ValueDateDic.Clear();
            yt = IYGTerm.GetTerms();
            if (!(yt.Select(po => po.Shortname)).ToArray().Contains("SPOT"))
            {
                string valuedate = ValueDate(order.Symbol, "SPOT");
                ValueDateDic.Add("SPOT", valuedate);
            }
            foreach (YgTerm term in yt)
            {
                string valuedate = ValueDate(order.Symbol, term.Shortname);
                ValueDateDic.Add(term.Shortname, valuedate);
            }
        }

        /// <summary>
        /// SystemDate from the environment must parse as an int. The calendar advances it by the
        /// period for the pair, and the result is formatted yyyy/MM/dd with the invariant culture,
        /// the same format LoadData compares against.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string valueDate = "";//valuedate计算

            var nowDate = LocalEnv.SystemEnv.GetEnvironment("SystemDate");
            valueDate = ICalender.AdvanceDateSimple(pair, int.Parse(nowDate), period,2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);

            return valueDate;
        }
        #endregion
        #region 发送order
        /// <summary>
        /// Writes the ticket back into order.NoSides[0] for the quoted side only. Side 1 writes the
        /// market ask spot and margin, the new-leg market points and spread, the stored-leg market
        /// points and spread (also kept as the offset ask values) and two prices at priceControl4.
        /// Side 2 mirrors this with priceControl3.
        /// </summary>
        private void setOrder()
        {
            NoSideSwap noside=order.NoSides[0];
            var valgTemp = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (noside.Side == 1)
            {
                noside.AskSpot = decimal.Parse(priceControl2.Price);
                noside.AskVolumeMargin = decimal.Parse(marginControl2.Value);
                noside.BidForwardPoint2 = decimal.Parse(pointControl1.PointValue!=null? pointControl1.PointValue : pointControl1.Value);
                noside.BidFwdSpread2 = decimal.Parse((pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value));
                // Chained assignment puts the same number in two fields.
                noside.BidForwardPoint = noside.offsetAskFwdPoint = decimal.Parse((pointControl8.PointValue != null ? pointControl8.PointValue : pointControl8.Value));// 价格  近端
                noside.BidFwdSpread = noside.offsetAskFwdSpread = decimal.Parse((pointControl12.PointValue != null ? pointControl12.PointValue : pointControl12.Value)); //margin
                // With priceControl4 6.3705 at exponent 4, 100 stored-leg points give BidPrice
                // 6.3805 and 150 new-leg points give BidPrice2 6.3855; the title shows the second.
                noside.BidPrice = decimal.Parse(priceControl4.Price) + decimal.Parse((pointControl11.PointValue != null ? pointControl11.PointValue : pointControl11.Value)) / valgTemp; // 价格 远端
                noside.BidPrice2 = decimal.Parse(priceControl4.Price) + decimal.Parse((pointControl4.PointValue!=null ? pointControl4.PointValue:pointControl4.Value)) / valgTemp;
                // order.Price takes the stored-leg BidPrice, not BidPrice2, which changeTitlePrice
                // uses.
                order.Price = noside.BidPrice.ToString() ?? "";
            }
            else
            {
                noside.BidSpot = decimal.Parse(priceControl1.Price);
                noside.BidVolumeMargin = decimal.Parse(marginControl1.Value);
                noside.AskForwardPoint2 = decimal.Parse((pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value));
                noside.AskFwdSpread2 = decimal.Parse((pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value));
                noside.AskForwardPoint = noside.offsetBidFwdPoint = decimal.Parse((pointControl7.PointValue != null ? pointControl7.PointValue : pointControl7.Value));// 价格  近端
                noside.AskFwdSpread = noside.offsetBidFwdSpread = decimal.Parse((pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value)); //margin
                noside.AskPrice = decimal.Parse(priceControl3.Price) + decimal.Parse((pointControl10.PointValue != null ? pointControl10.PointValue : pointControl10.Value)) / valgTemp; // 价格 远端
                noside.AskPrice2 = decimal.Parse(priceControl3.Price) + decimal.Parse((pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value)) / valgTemp;
                // Side 2 likewise puts the stored-leg AskPrice in order.Price, while the title
                // uses AskPrice2.
                order.Price = noside.AskPrice.ToString() ?? "";
            }
        }
        #endregion
        #endregion
    }
}
