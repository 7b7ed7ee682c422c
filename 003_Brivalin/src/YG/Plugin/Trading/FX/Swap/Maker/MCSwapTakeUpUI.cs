/*
 * Shows a swap take-up order against an earlier position in market, client and all-in columns, and
 * lets the dealer adjust it. Setting InquiryOrder loads the panel: initSummary builds the summary
 * rows, cal reads decimal places, value dates and the earlier position and fills the cells, then
 * LoadData fills the position summary; each step reads fields the one before set. Change handlers
 * then keep linked cells in step and recompute the all-in labels and the offset point written into
 * order.NoSides[0]. Paired is...Changed flags stop a handler writing back into the cell that
 * triggered it. initFlag mutes most handlers while InitPrice loads market values, and
 * changeTitlePrice copies the cells back through setOrder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;
using Brivalin.Common.Price.ExtPrice;
using Ats.Model.YG;
using Ats.Model.Pricing;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.Common.Calender;
using System.Globalization;
using Brivalin.Common.YG.BaseData;
using Brivalin.Common.Price;
using Brivalin.Common;
namespace Brivalin.YG.Plugin.Trading.FX.Swap.Maker
{
    /// <summary>
    /// Implements IMakerPanel. The host works with it through InquiryOrder, DealSummary, SetEnable,
    /// ValidateValues, changeTitlePrice and the ChangeTitle event; everything else is private
    /// wiring between the grid cells.
    /// </summary>
    public class MCSwapTakeUpUI : DevExpress.XtraEditors.XtraUserControl, Brivalin.DalreTor.Plugin.Trading.Order.Maker.IMakerPanel
    {
        #region basic impl

        /// <summary>
        /// Price source for getNewSpot, getNewPoint and getOffsetPrice. Each builds a PriceParas
        /// with IsCache false and clears the matching order fields when the answer is null or not
        /// valid.
        /// </summary>
        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }
        /// <summary>
        /// Calendar that ValueDate uses to roll the system date forward by a tenor. It must be set
        /// before InquiryOrder, because cal calls setValueDateDic.
        /// </summary>
        public Brivalin.Common.Calender.ICalender ICalender { get; set; }
        /// <summary>
        /// Term source; setValueDateDic reloads it into yt and ValueDateDic on every cal.
        /// </summary>
        public Brivalin.Common.YG.BaseData.IYGTerm IYGTerm { get; set; }
        /// <summary>
        /// Pair metadata; getDps reads the decimal places, scale digits and Quotation of
        /// order.Symbol from it.
        /// </summary>
        public Brivalin.Common.YG.BaseData.IYGPair IYGPair { get; set; }
        /// <summary>
        /// Symbol cache; getSymbolList uses it to turn noSide.SymbolID into the list of symbols in
        /// the same group.
        /// </summary>
        public Brivalin.Common.YG.BaseData.IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        private IFXCDealBLLService iFXCDealBLLService;
        /// <summary>
        /// Deal service. cal uses it to load the earlier position by FatherExecId, and initSummary
        /// uses it for the client type text and the instrument group name.
        /// </summary>
        public IFXCDealBLLService IFXCDealBLLService
        {
            get { return iFXCDealBLLService; }
            set { iFXCDealBLLService = value; }
        }
        #endregion


        /// <summary>
        /// Filled by getDps. SpotDps formats spot cells and FwdPointDps rounds offset points.
        /// FwdToAllinDps is the power of ten that turns points into price: at 4, 13.71 points
        /// become 0.001371. PointToSpotDps is the power that turns a margin into spot.
        /// </summary>
        private int SpotDps;
        private int FwdPointDps;
        private int FwdToAllinDps;
        private int PointToSpotDps;
        /// <summary>
        /// Read from IYGPair by getDps. changeTitlePrice divides or multiplies far amounts by it.
        /// </summary>
        private int Quotation;

        /// <summary>
        /// Composite format strings built from the ints above. SpotDps 4 gives "{0:N4}", so
        /// string.Format(spotDps, 6.12881m) yields "6.1288" with current-culture separators.
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;
        /// <summary>
        /// Far tenor short name of the earlier position, set in LoadData. getOffsetPrice uses it as
        /// the key into ValueDateDic unless it is "Broken".
        /// </summary>
        private string lastTenor;

        /// <summary>
        /// Symbols in the order symbol's group, filled by getSymbolList. The price requests take
        /// the single entry whose Symbol equals order.Symbol, so the list must hold exactly one
        /// match.
        /// </summary>
        List<Ats.Model.YG.YgSymbolRt> symbolList = new List<Ats.Model.YG.YgSymbolRt>();
        /// <summary>
        /// Terms reloaded by setValueDateDic. getNewPoint and getOffsetPrice map a tenor short name
        /// to its TrmCd through it.
        /// </summary>
        IList<Ats.Model.YG.YgTerm> yt = new List<Ats.Model.YG.YgTerm>();
        /// <summary>
        /// Maps tenor short name to value date (yyyy/MM/dd) and is rebuilt by setValueDateDic.
        /// LoadData searches it by value to name the earlier far date, and getNewSpot reads its
        /// "SPOT" entry.
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        /// <summary>
        /// 新头寸明细
        /// </summary>
        Brivalin.Quariro.Utils.UI.UserControls.DealSummaryUI summaryUI = new Brivalin.Quariro.Utils.UI.UserControls.DealSummaryUI();

        //头寸
        Ats.Model.YG.YgPositiondetailView po = null;

        /// <summary>
        /// Trade date and far settlement date of the earlier position (yyyyMMdd), set in LoadData.
        /// For a Broken tenor, getOffsetPrice takes the day gap between them.
        /// </summary>
        string lastTradeDate = "";    //上笔交易日
        string lastValueDate = "";  //上笔起息日
        /// <summary>
        /// Far price of the earlier position, or 0 when the position has none. cal sets it before
        /// InitPrice, so the offset handlers fired while cells load already compare against it.
        /// LoadData also uses it to convert remaining amounts.
        /// </summary>
        decimal lastpx = 0;

        /// <summary>
        /// 界面是否加载
        /// </summary>
        bool initFlag = false;
        /// <summary>
        /// 用于矫正保证
        /// </summary>
        bool ispoint1Changed = false;
        /// <summary>
        /// Each point flag is true only while its own handler writes a linked cell. If that write
        /// raises the linked cell's event, the linked handler sees the flag and does not write
        /// back. This breaks the loop pointControl4 → pointControl3 → pointControl4.
        /// </summary>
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
        /// <summary>
        /// Price and margin flags follow the same rule. isPrice3Changed and isPrice4Changed mark
        /// margin writes made by the client price handlers. isMargin1Changed and isMargin2Changed
        /// mark client price writes made by the margin handlers.
        /// </summary>
        bool isPrice1Changed = false;
        bool isPrice2Changed = false;
        bool isPrice3Changed = false;
        bool isPrice4Changed = false;
        bool isMargin1Changed = false;
        bool isMargin2Changed = false;

        /// <summary>
        /// Order being shown; it is set only through InquiryOrder. The handlers read order.Side and
        /// order.NoSides[0] without null checks.
        /// </summary>
        Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder order = null;

        /// <summary>
        /// Wires each editable cell's change event to its handler and gives the header labels one
        /// background colour, replacing the colour set in InitializeComponent. Load is hooked so
        /// summaryUI is added once the control loads.
        /// </summary>
        public MCSwapTakeUpUI()
        {
            InitializeComponent();
            priceControl1.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl.PriceChangedDel(priceControl1_PriceChanged);
            priceControl2.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl.PriceChangedDel(priceControl2_PriceChanged);
            priceControl3.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl.PriceChangedDel(priceControl3_PriceChanged);
            priceControl4.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl.PriceChangedDel(priceControl4_PriceChanged);
            marginControl1.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl.ValueChangedDel(marginControl1_ValueChanged);
            marginControl2.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl.ValueChangedDel(marginControl2_ValueChanged);
            pointControl1.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl1_ValueChanged);
            pointControl2.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl2_ValueChanged);
            pointControl3.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl3_ValueChanged);
            pointControl4.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl4_ValueChanged);
            pointControl5.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl5_ValueChanged);
            pointControl6.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl6_ValueChanged);
            pointControl7.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl7_ValueChanged);
            pointControl8.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl8_ValueChanged);
            pointControl9.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl9_ValueChanged);
            pointControl10.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl10_ValueChanged);
            pointControl11.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl11_ValueChanged);
            pointControl12.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl12_ValueChanged);

            this.Load += new EventHandler(MCSwapTakeUpUI_Load);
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
        /// Reads the pair's decimal settings for order.Symbol and builds the N-format strings. cal
        /// calls it first, so order must already be set, and every later step formats and scales
        /// with these values.
        /// </summary>
        void getDps()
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
        /// Puts the summary control into tableLayoutPanel9, the top row that spans all four columns
        /// of tblyMFwd.
        /// </summary>
        void MCSwapTakeUpUI_Load(object sender, EventArgs e)
        {
            tableLayoutPanel9.Controls.Add(summaryUI);
        }

        #region Point 4 -> 3

        /// <summary>
        /// Adds the new first points value to the spread in pointControl3 to give pointControl4,
        /// e.g. 13.71 + -5.00 = 8.71. PointValue is used when set, otherwise Value. Skipped while
        /// initFlag is on, because InitPrice fills pointControl4 itself afterwards.
        /// </summary>
        private void pointControl1_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint1Changed = true;
            RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl3.PointValue ?? pointControl3.Value)).ToString());
            ispoint1Changed = false;
        }

        /// <summary>
        /// Second-column version of the handler above: pointControl5 = new value + pointControl6,
        /// e.g. 13.88 + 5.00 = 18.88.
        /// </summary>
        private void pointControl2_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint2Changed = true;
            RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl6.PointValue ?? pointControl6.Value)).ToString());
            ispoint2Changed = false;
        }

        /// <summary>
        /// An edited spread gives pointControl4 = spread + pointControl1 and refreshes lbBidAllIn.
        /// When pointControl4's handler derived this spread, ispoint4Changed is set and nothing
        /// happens here.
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
        /// Editing the client points derives the spread as value − pointControl1 (8.71 − 13.71 =
        /// −5) and refreshes lbBidAllIn, unless pointControl1 or pointControl3 made the change. For
        /// side 1 it then recomputes the offset point shown in pointControl16 and labelControl3 and
        /// stored in OffsetPoint.
        /// </summary>
        private void pointControl4_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!ispoint3Changed && !ispoint1Changed)
            {
                ispoint4Changed = true;
                RefreshPoint(pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");
                ispoint4Changed = false;
            }
            if (order.Side == 1)
            {
                // 10^FwdToAllinDps, computed as a double and parsed back. With 4 this is 10000, so
                // points divided by it are price units and a price gap multiplied by it is points.
                decimal spot2spot = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // avg_diff is the earlier far price minus the current all-in of the earlier leg at
                // the market spot (the ticket adds the offset point to the client spot, which holds
                // the margin, so the margin is not counted in the gap too). When it is positive, it
                // is turned into points and taken off the new leg's points to give the offset point. Example: 6.1500 - 6.1480 = 0.0020, which is 20 points,
                // so 13.71 becomes -6.29.
                decimal avg_diff = lastpx - (decimal.Parse(pointControl11.PointValue ?? pointControl11.Value) / spot2spot + decimal.Parse(priceControl2.Price));
                decimal all_in_diff = 0;
                // Only a positive gap moves the offset point, that is, an earlier far price above
                // the current all-in of the earlier leg. Otherwise the new leg's points are used
                // as they are.
                if (avg_diff > 0)
                {
                    // all_in_diff takes the gap off the new all-in, e.g. 6.1310 − 0.0020 = 6.1290,
                    // and labelControl3 shows it as text.
                    all_in_diff = decimal.Parse(lbBidAllIn.Text) - avg_diff;
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(temp) - avg_diff * spot2spot, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    //给价差赋值
                    this.labelControl3.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - avg_diff * spot2spot, FwdPointDps, MidpointRounding.AwayFromZero);

                }
                else
                {
                    // No positive gap: labelControl3 shows lbBidAllIn unchanged, and both
                    // pointControl16 and OffsetPoint take the edited points.
                    all_in_diff = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(temp), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    //给价差赋值
                    this.labelControl3.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }

            }
        }

        /// <summary>
        /// Second-column mirror of pointControl4's handler. It derives the spread pointControl6 =
        /// value − pointControl2 and refreshes lbAskAllIn; for side 2 the offset point goes to
        /// pointControl17 and labelControl4.
        /// </summary>
        private void pointControl5_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!ispoint6Changed && !ispoint2Changed)
            {
                ispoint5Changed = true;
                RefreshPoint(pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                ispoint5Changed = false;
            }
            if (order.Side == 2)
            {
                decimal spot2spot = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // For side 2 the gap compares lastpx with pointControl10 points on the
                // priceControl1 spot, and only a negative gap counts. Example: lastpx 6.1480
                // against 20 points on 6.1480 (6.1500) gives −0.0020, i.e. −20 points, so 13.88
                // becomes 33.88.
                decimal avg_diff = lastpx - (decimal.Parse(pointControl10.PointValue ?? pointControl10.Value) / spot2spot + decimal.Parse(priceControl1.Price));
                decimal all_in_diff = 0;
                if (avg_diff < 0)
                {
                    // Subtracting a negative gap raises the all-in shown in labelControl4, e.g.
                    // 6.1297 − (−0.0020) = 6.1317.
                    all_in_diff = decimal.Parse(lbAskAllIn.Text) - avg_diff;
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(temp) - avg_diff * spot2spot, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    //给价差赋值
                    this.labelControl4.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - avg_diff * spot2spot, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    all_in_diff = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(temp), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    //给价差赋值
                    this.labelControl4.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }

            }
        }

        /// <summary>
        /// An edited spread gives pointControl5 = spread + pointControl2 and refreshes lbAskAllIn.
        /// Skipped when pointControl5's handler wrote it.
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

        #region Point 10  -> 9

        /// <summary>
        /// Earlier-leg counterpart of pointControl1: pointControl10 = new value + pointControl9.
        /// Skipped while initFlag is on.
        /// </summary>
        private void pointControl7_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint7Changed = true;
            RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl9.PointValue ?? pointControl9.Value)).ToString());
            ispoint7Changed = false;
        }

        /// <summary>
        /// Earlier-leg counterpart of pointControl2: pointControl11 = new value + pointControl12.
        /// </summary>
        private void pointControl8_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint8Changed = true;
            RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl12.PointValue ?? pointControl12.Value)).ToString());
            ispoint8Changed = false;
        }

        /// <summary>
        /// Gives pointControl10 = spread + pointControl7 unless pointControl10's handler wrote this
        /// spread. Unlike pointControl3's handler, it does not touch an all-in label itself.
        /// </summary>
        private void pointControl9_ValueChanged(string temp)
        {
            if (!ispoint10Changed)
            {
                ispoint9Changed = true;
                RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl7.Value)).ToString());
                ispoint9Changed = false;
            }
        }

        /// <summary>
        /// Derives pointControl9 = value − pointControl7 unless pointControl7 or pointControl9 made
        /// the change. It then always rewrites lbBidAllInLast as value / 10^FwdToAllinDps +
        /// priceControl3, e.g. 20 / 10000 + 6.1283 = 6.1303. For side 2 it reruns the offset point
        /// from pointControl5, since this cell feeds avg_diff.
        /// </summary>
        private void pointControl10_ValueChanged(string obj)
        {
            if (initFlag) return;
            if (!ispoint9Changed && !ispoint7Changed)
            {
                ispoint10Changed = true;
                RefreshPoint(pointControl9, (decimal.Parse(obj) - decimal.Parse(pointControl7.Value)).ToString());
                ispoint10Changed = false;
            }
            decimal spot2spot = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            this.lbBidAllInLast.Text = (decimal.Parse(obj) / spot2spot + decimal.Parse(priceControl3.Price)).ToString();

            if (order.Side == 2)
            {
                decimal avg_diff = lastpx - (decimal.Parse(pointControl10.PointValue ?? pointControl10.Value) / spot2spot + decimal.Parse(priceControl1.Price));
                decimal all_in_diff = 0;
                if (avg_diff < 0)
                {
                    all_in_diff = decimal.Parse(lbAskAllIn.Text) - avg_diff;
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value) - avg_diff * spot2spot, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    //给价差赋值
                    this.labelControl4.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - avg_diff * spot2spot, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    all_in_diff = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    //给价差赋值
                    this.labelControl4.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }

            }
        }

        /// <summary>
        /// Earlier-leg mirror for the other column. It derives pointControl12 = value −
        /// pointControl8, sets lbAskAllInLast = value / 10^FwdToAllinDps + priceControl4, and for
        /// side 1 reruns the offset point from pointControl4, since this cell feeds that avg_diff.
        /// </summary>
        private void pointControl11_ValueChanged(string obj)
        {
            if (initFlag) return;
            if (!ispoint12Changed && !ispoint8Changed)
            {
                ispoint11Changed = true;
                RefreshPoint(pointControl12, (decimal.Parse(obj) - decimal.Parse(pointControl8.Value)).ToString());
                ispoint11Changed = false;
            }
            decimal spot2spot = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            this.lbAskAllInLast.Text = (decimal.Parse(obj) / spot2spot + decimal.Parse(priceControl4.Price)).ToString();

            if (order.Side == 1)
            {
                decimal avg_diff = lastpx - (decimal.Parse(pointControl11.PointValue ?? pointControl11.Value) / spot2spot + decimal.Parse(priceControl2.Price));
                decimal all_in_diff = 0;
                if (avg_diff > 0)
                {
                    all_in_diff = decimal.Parse(lbBidAllIn.Text) - avg_diff;
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(this.pointControl4.Value) - avg_diff * spot2spot, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    //给价差赋值
                    this.labelControl3.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(this.pointControl4.Value) - avg_diff * spot2spot, FwdPointDps, MidpointRounding.AwayFromZero);

                }
                else
                {
                    all_in_diff = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(this.pointControl4.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    //给价差赋值
                    this.labelControl3.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(this.pointControl4.Value);
                }
            }
        }

        /// <summary>
        /// Gives pointControl11 = spread + pointControl8 unless pointControl11's handler wrote this
        /// spread.
        /// </summary>
        private void pointControl12_ValueChanged(string temp)
        {
            if (!ispoint11Changed)
            {
                ispoint12Changed = true;
                RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl8.Value)).ToString());
                ispoint12Changed = false;
            }
        }

        #endregion

        #region Price 4 -> 3

        /// <summary>
        /// Client spot = market spot + marginControl1 / 10^PointToSpotDps, formatted with spotDps
        /// and written to priceControl3, e.g. 6.1288 + −5/10000 = 6.1283. Skipped while initFlag is
        /// on; InitPrice sets priceControl3 from BidSpot and BidVolumeMargin itself.
        /// </summary>
        private void priceControl1_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice1Changed = true;
            decimal pointToSpot = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(obj) + decimal.Parse(marginControl1.Value) / pointToSpot), SpotDps);
            isPrice1Changed = false;
        }

        /// <summary>
        /// Same rule for the other column: priceControl4 = priceControl2's new spot +
        /// marginControl2 scaled by 10^PointToSpotDps.
        /// </summary>
        private void priceControl2_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice2Changed = true;
            decimal pointToSpot = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(obj) + decimal.Parse(marginControl2.Value) / pointToSpot), SpotDps);
            isPrice2Changed = false;
        }

        /// <summary>
        /// A client spot change, typed or derived, recalculates marginControl1 as (client − market)
        /// × 10^PointToSpotDps, e.g. (6.1283 − 6.1288) × 10000 = −5. The margin write is skipped
        /// when the margin handler caused this change. Then lbAskAllIn and lbBidAllInLast are
        /// refreshed, and for side 2 the offset point.
        /// </summary>
        private void priceControl3_PriceChanged(string obj)
        {
            decimal spot2spot = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                decimal pointToSpot = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal t_spreads = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * pointToSpot;
                // N0 shows whole units only, so a fractional margin is rounded on display: −4.6
                // shows as −5.
                marginControl1.Value = string.Format("{0:N0}", t_spreads);
                isPrice3Changed = false;
            }
            // The ask all-in takes the new price before the final price below reads it (the margin's handler refreshes it only after this one).
            RefreshAllin("Ask");
            this.lbBidAllInLast.Text = (decimal.Parse(pointControl10.Value) / spot2spot + decimal.Parse(priceControl3.Price)).ToString();
            if (order.Side == 2)
            {
                decimal avg_diff = lastpx - (decimal.Parse(pointControl10.PointValue ?? pointControl10.Value) / spot2spot + decimal.Parse(priceControl1.Price));
                decimal all_in_diff = 0;
                if (avg_diff < 0)
                {
                    all_in_diff = decimal.Parse(lbAskAllIn.Text) - avg_diff;
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(this.pointControl5.Value) - avg_diff * spot2spot, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    //给价差赋值
                    this.labelControl4.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(this.pointControl5.Value) - avg_diff * spot2spot, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    all_in_diff = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    //给价差赋值
                    this.labelControl4.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(this.pointControl5.Value);
                }

            }
        }

        /// <summary>
        /// Mirror for priceControl4: marginControl2 = (client − priceControl2) × 10^PointToSpotDps,
        /// then lbBidAllIn and lbAskAllInLast are refreshed, and for side 1 the offset point.
        /// </summary>
        private void priceControl4_PriceChanged(string obj)
        {
            decimal spot2spot = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                decimal pointToSpot = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal t_spreads = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * pointToSpot;
                marginControl2.Value = string.Format("{0:N0}", t_spreads);
                isPrice4Changed = false;
            }
            // The bid all-in takes the new price before the final price below reads it (the margin's handler refreshes it only after this one).
            RefreshAllin("Bid");
            this.lbAskAllInLast.Text = (decimal.Parse(pointControl11.Value) / spot2spot + decimal.Parse(priceControl4.Price)).ToString();

            if (order.Side == 1)
            {
                decimal avg_diff = lastpx - (decimal.Parse(pointControl11.PointValue ?? pointControl11.Value) / spot2spot + decimal.Parse(priceControl2.Price));
                decimal all_in_diff = 0;
                if (avg_diff > 0)
                {
                    all_in_diff = decimal.Parse(lbBidAllIn.Text) - avg_diff;
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value) - avg_diff * spot2spot, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    //给价差赋值
                    this.labelControl3.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - avg_diff * spot2spot, FwdPointDps, MidpointRounding.AwayFromZero);

                }
                else
                {
                    all_in_diff = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    //给价差赋值
                    this.labelControl3.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
            }
        }

        #endregion

        #region Margin

        /// <summary>
        /// An edited margin sets priceControl3 = priceControl1 + margin / 10^PointToSpotDps and
        /// refreshes lbAskAllIn. isMargin1Changed stops priceControl3's handler from writing the
        /// margin back; the whole step is skipped when priceControl3's handler wrote this margin.
        /// </summary>
        private void marginControl1_ValueChanged(string temp)
        {
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                decimal pointToSpot = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(priceControl1.Price) + decimal.Parse(temp) / pointToSpot), SpotDps);
                RefreshAllin("Ask");
                isMargin1Changed = false;
            }
        }

        /// <summary>
        /// Same for the other column: priceControl4 = priceControl2 + margin scaled, then
        /// lbBidAllIn is refreshed.
        /// </summary>
        private void marginControl2_ValueChanged(string temp)
        {
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                decimal pointToSpot = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / pointToSpot), SpotDps);
                RefreshAllin("Bid");
                isMargin2Changed = false;
            }
        }

        #endregion

        #region Labellick

        /// <summary>
        /// A click on a header or all-in label asks for focus on that label; the five handlers
        /// below do the same for their own labels.
        /// </summary>
        private void labelControl2_Click(object sender, EventArgs e)
        {
            labelControl2.Focus();
        }

        private void lbSpotDate_Click(object sender, EventArgs e)
        {
            lbSpotDate.Focus();
        }

        private void lbSettlType_Click(object sender, EventArgs e)
        {
            lbSettlType.Focus();
        }

        private void lbValueDate_Click(object sender, EventArgs e)
        {
            lbValueDate.Focus();
        }

        private void lbBidAllIn_Click(object sender, EventArgs e)
        {
            lbBidAllIn.Focus();
        }

        private void lbAskAllIn_Click(object sender, EventArgs e)
        {
            lbAskAllIn.Focus();
        }
        #endregion

        /// <summary>
        /// This fires whenever lbBidAllIn's text changes, including from RefreshAllin, so every
        /// all-in refresh also refreshes the offset fields for side 1.
        /// </summary>
        private void lbBidAllIn_TextChanged(object sender, EventArgs e)
        {
            // Same positive-gap rule as pointControl4's handler, with the points taken from
            // pointControl4's Value. Because RefreshAllin writes this label's text, every bid
            // all-in refresh also refreshes pointControl16, labelControl3 and OffsetPoint.
            if (order.Side == 1)
            {
                decimal spot2spot = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal avg_diff = lastpx - (decimal.Parse(pointControl11.PointValue ?? pointControl11.Value) / spot2spot + decimal.Parse(priceControl2.Price));
                decimal all_in_diff = 0;
                if (avg_diff > 0)
                {
                    all_in_diff = decimal.Parse(lbBidAllIn.Text) - avg_diff;
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - avg_diff * spot2spot).ToString());
                    //给价差赋值
                    this.labelControl3.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - avg_diff * spot2spot, FwdPointDps, MidpointRounding.AwayFromZero);

                }
                else
                {
                    all_in_diff = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString());
                    //给价差赋值
                    this.labelControl3.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
            }
        }

        /// <summary>
        /// Side-2 counterpart. Whenever lbAskAllIn's text changes, including from
        /// RefreshAllin("Ask"), pointControl17, labelControl4 and OffsetPoint are recomputed from
        /// pointControl5 using the negative-gap rule.
        /// </summary>
        private void lbAskAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == 2)
            {
                decimal spot2spot = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal avg_diff = lastpx - (decimal.Parse(pointControl10.PointValue ?? pointControl10.Value) / spot2spot + decimal.Parse(priceControl1.Price));
                decimal all_in_diff = 0;
                if (avg_diff < 0)
                {
                    all_in_diff = decimal.Parse(lbAskAllIn.Text) - avg_diff;
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value) - avg_diff * spot2spot, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    //给价差赋值
                    this.labelControl4.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - avg_diff * spot2spot, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    all_in_diff = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    //给价差赋值
                    this.labelControl4.Text = all_in_diff.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }

            }
        }

        private int orderHeight;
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

        /// <summary>
        /// Constant type key for this panel, "FXSWAPTakeUp".
        /// </summary>
        public string SecurityType
        {
            get { return "FXSWAPTakeUp"; }
        }
        /// <summary>
        /// Setting this loads the panel. The value is cast to FXCSwapOrder, then initSummary, cal
        /// and LoadData run in that order, because LoadData reads po, lastpx and ValueDateDic that
        /// cal fills. The getter returns the stored order.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }
            set
            {
                order = value as Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder;


                initSummary();
                cal();
                LoadData();
            }
        }

        //摘要
        private IList<SummaryRow> _dealSummary = null;
        /// <summary>
        /// Rows built by initSummary; null until an order has been set.
        /// </summary>
        public IList<SummaryRow> DealSummary
        {
            get { return _dealSummary; }
        }

        void initSummary()
        {
            // Builds the key/value rows in display order, with an empty row as spacer. The value
            // date turns "20131016" into "2013/10/16(1M)", so NearDate needs at least eight
            // characters.
            string date = order.NoSides[0].NearDate;
            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", InquiryOrder.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", InquiryOrder.TakerGroup));
            // The service's check on TakerID picks the client type text: the first text when true,
            // the second when false.
            _dealSummary.Add(new SummaryRow("Client Type:", IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));
            _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
            _dealSummary.Add(new SummaryRow("Type:", "SWAP"));
            _dealSummary.Add(new SummaryRow("TypeOfEvent:", "TakeUp"));
            _dealSummary.Add(new SummaryRow("", ""));
            // Description reads e.g. "I Buy USD 1,000,000.00". Side 2 prints Buy and any other
            // side Sell. The currency is the dealt one: for "USD/CNY", DealCCY "1" gives USD and
            // anything else CNY. The amount is always NearAmount1 to two decimals.
            _dealSummary.Add(new SummaryRow("Description:", string.Format(@"I {0} {1} {2}", order.NoSides[0].Side == 2 ? "Buy" : "Sell", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1], string.Format("{0:N2}", order.NoSides[0].NearAmount1))));

            _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));//deal ccy
            _dealSummary.Add(new SummaryRow("Deal Amount:", string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].NearAmount1 : order.NoSides[0].NearAmount2)));//deal amount
            _dealSummary.Add(new SummaryRow("Instrument:", iFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
            // The spot row shows AskSpot for side 1 and BidSpot otherwise. The next row is
            // labelled with NearDateTenor and shows the offset point.
            _dealSummary.Add(new SummaryRow("Spot:", order.NoSides[0].Side == 1 ? order.NoSides[0].AskSpot.ToString() : order.NoSides[0].BidSpot.ToString()));
            _dealSummary.Add(new SummaryRow(order.NoSides[0].NearDateTenor + ":", order.NoSides[0].OffsetPoint.ToString()));
            _dealSummary.Add(new SummaryRow("AllInRate:", order.Price));
            _dealSummary.Add(new SummaryRow("Value Date:", date.Substring(0, 4) + "/" + date.Substring(4, 2) + "/" + date.Substring(6, 2) + "(" + order.NoSides[0].NearDateTenor + ")"));
        }

        /// <summary>
        /// 重算数据
        /// </summary>
        void cal()
        {
            // getDps and setValueDateDic run first because InitPrice, InitControl and LoadData use
            // the decimal places and ValueDateDic they fill.
            getDps();
            setValueDateDic();
            if (order != null)
            {

                #region 取头寸情况

                // The earlier position is looked up by FatherExecId. Its Farlastpx becomes lastpx
                // (0 if absent) before any cell is filled.
                po = new YgPositiondetailView();
                po = iFXCDealBLLService.SelectYgPositiondetailViewByFatherID(order.FatherExecId);
                lastpx = po.Farlastpx.HasValue ? po.Farlastpx.Value : 0;
                NoSideSwap noSide = order.NoSides[0];

                string amount = string.Format("{0:N2}", noSide.NearAmount1);
                string currency = order.Symbol.Split('/')[0];
                string currency1 = order.Symbol.Split('/')[1];
                currency = amount + " " + currency;

                // Title reads e.g. "Bank Sell 1,000,000.00 USD vs CNY 2013/10/16(1M) @6.1300".
                // Side 1 gives Sell and any other side Buy; the price is order.Price to four
                // decimals. changeTitlePrice later relies on the "@" in it.
                changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}",
                             noSide.Side == 1 ? "Sell" : "Buy", currency,
                             currency1, DateTime.ParseExact(noSide.NearDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo) + "(" + noSide.NearDateTenor + ")",
                             decimal.Parse(order.Price).ToString("N4")));
                // Labels first, then prices, then colours and editability. pointControl16 and
                // pointControl17 are shown by side only in InitControl.
                InitLable(order);
                InitPrice(order);
                InitControl(noSide.Side);
                // A failure while loading the symbol group is logged and swallowed, leaving
                // symbolList as it was for the later price requests.
                try
                {
                    if (!string.IsNullOrEmpty(noSide.SymbolID))
                    {
                        getSymbolList(decimal.Parse(noSide.SymbolID));
                    }
                }
                catch (System.Exception ex)
                {
                    LogHelper.Error(ex);
                }

                #endregion

            }
        }

        /// <summary>
        /// Finds the order's symbol by id, then replaces symbolList with every symbol of that
        /// symbol's group.
        /// </summary>
        void getSymbolList(decimal symbolId)
        {
            YgSymbolRt symbol = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(symbol.SymbolGroupId);
        }

        void LoadData()
        {
            decimal remaininglastqty_1 = 0, remaininglastqty_2 = 0, farlastqty_1 = 0, farlastqty_2 = 0;
            // Fills the earlier-position summary. If the symbol's first currency is the position
            // currency, the position's own quantities map to currency 1 and its
            // calculated-currency quantities to currency 2; otherwise they swap.
            if (order.Symbol.Split('/')[0] == po.Currency)
            {
                remaininglastqty_1 = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value : 0;
                remaininglastqty_2 = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value : 0;
                farlastqty_1 = po.Farlastqty.HasValue ? po.Farlastqty.Value : 0;
                farlastqty_2 = po.Farcalculatedccylastqty.HasValue ? po.Farcalculatedccylastqty.Value : 0;
            }
            else
            {
                remaininglastqty_2 = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value : 0;
                remaininglastqty_1 = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value : 0;
                farlastqty_2 = po.Farlastqty.HasValue ? po.Farlastqty.Value : 0;
                farlastqty_1 = po.Farcalculatedccylastqty.HasValue ? po.Farcalculatedccylastqty.Value : 0;
            }
            decimal deal1 = 0, deal2 = 0;
            // Remaining after this take-up. For DealCCY "1", 1,000,000 remaining minus 400,000
            // taken is 600,000, and at lastpx 6.15 the other currency is 3,690,000. Otherwise the
            // second currency is reduced and divided by lastpx; deal1 stays 0 when lastpx is 0.
            if (order.NoSides[0].DealCCY == "1")
            {
                deal1 = remaininglastqty_1 - order.NoSides[0].NearAmount1;
                deal2 = deal1 * lastpx;
            }
            else
            {
                deal2 = remaininglastqty_2 - order.NoSides[0].NearAmount2;
                if (lastpx != 0)
                {
                    deal1 = deal2 / lastpx;
                }
            }
            decimal farlastpx = po.Farlastpx.HasValue ? po.Farlastpx.Value : 0;
            lastTradeDate = po.Tradedate;
            lastValueDate = po.Farsettldate;
            lastTenor = po.Farmaturitymonthyear;
            // lbValueDateLast shows the far settle date. lbSettlTypeLast shows the tenor whose
            // value date equals it; if several tenors share that date, the last one enumerated
            // wins, and no match gives "Broken".
            string t_LastValue = DateTime.ParseExact(po.Farsettldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            this.lbValueDateLast.Text = t_LastValue;
            if (ValueDateDic.ContainsValue(DateTime.ParseExact(po.Farsettldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo)))
            {
                foreach (string settlTypeNames in ValueDateDic.Keys)
                {
                    if (ValueDateDic[settlTypeNames].Equals(t_LastValue))
                    {
                        this.lbSettlTypeLast.Text = settlTypeNames;
                    }
                }
            }
            else
            {
                this.lbSettlTypeLast.Text = "Broken";
            }
            // The position summary gets the earlier far amounts and price with the side flipped:
            // order side 1 is passed as "2" and anything else as "1". SetDeal then gets the
            // remaining amounts computed above.
            summaryUI.SetDeal1(order.FatherExecId, lastTradeDate, lastValueDate, farlastqty_1, farlastqty_2, farlastpx, order.Symbol, order.NoSides[0].Side == 1 ? "2" : "1", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]);
            summaryUI.SetDeal(deal1, deal2);
        }

        delegate void SimpleLable(object obj);
        /// <summary>
        /// Called off the UI thread, it re-invokes itself through Invoke. Otherwise it fills the
        /// column headers from the symbol ("USD/CNY" gives "USD.CNY-Market") and converts the spot
        /// and near dates from yyyyMMdd to yyyy/MM/dd.
        /// </summary>
        private void InitLable(object obj)
        {
            if (this.InvokeRequired)
            {
                SimpleLable sl = new SimpleLable(InitLable);
                this.Invoke(sl, new object[] { obj });
            }
            else
            {
                Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder t_order = obj as Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder;
                NoSideSwap noSide = t_order.NoSides[0];
                this.lbPairM.Text = t_order.Symbol.Replace("/", ".") + "-Market";
                this.lbPairC.Text = t_order.Symbol.Replace("/", ".") + "-Client";
                this.lbPairA.Text = t_order.Symbol.Replace("/", ".") + "-All In";
                this.lbSettlType.Text = t_order.NoSides[0].NearDateTenor;
                this.lbSpotDate.Text = DateTime.ParseExact(t_order.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                this.lbValueDate.Text = DateTime.ParseExact(t_order.NoSides[0].NearDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            }
        }

        delegate void SimplePrice(object obj);
        /// <summary>
        /// Fills the cells from the order in two phases, showing 0 for a null source value. Market
        /// spots and points are written with initFlag on, so their handlers do not derive client
        /// cells from values not yet loaded.
        /// </summary>
        private void InitPrice(object obj)
        {
            if (this.InvokeRequired)
            {
                SimplePrice sl = new SimplePrice(InitPrice);
                this.Invoke(sl, new object[] { obj });
            }
            else
            {
                // Margins are scaled as in the margin handlers: BidSpot 6.1288 with
                // BidVolumeMargin −5 and PointToSpotDps 4 gives 6.1283.
                decimal baseVol = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder t_order = obj as Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder;
                NoSideSwap noSide = t_order.NoSides[0];
                initFlag = true;
                if (noSide.MKBidSpot != null)
                    RefreshPrice(priceControl1, noSide.MKBidSpot.ToString(), SpotDps);
                else RefreshPrice(priceControl1, "0", SpotDps);
                if (noSide.MKAskSpot != null)
                    RefreshPrice(priceControl2, noSide.MKAskSpot.ToString(), SpotDps);
                else RefreshPrice(priceControl2, "0", SpotDps);
                if (noSide.offsetMKBidFwdPoint != null)
                    RefreshPoint(pointControl7, noSide.offsetMKBidFwdPoint.ToString());
                else RefreshPoint(pointControl7, "0");
                if (noSide.offsetMKAskFwdPoint != null)
                    RefreshPoint(pointControl8, noSide.offsetMKAskFwdPoint.ToString());
                else RefreshPoint(pointControl8, "0");
                if (noSide.MKBidForwardPoint != null)
                    RefreshPoint(pointControl1, noSide.MKBidForwardPoint2.ToString());
                else RefreshPoint(pointControl1, "0");
                if (noSide.MKAskForwardPoint != null)
                    RefreshPoint(pointControl2, noSide.MKAskForwardPoint2.ToString());
                else RefreshPoint(pointControl2, "0");

                // From here the handlers run. Writing priceControl3 and priceControl4 recalculates
                // the margin cells from the market spots already loaded.
                initFlag = false;
                if (noSide.BidSpot != null)
                    RefreshPrice(priceControl3, (noSide.BidSpot + noSide.BidVolumeMargin / baseVol).ToString(), SpotDps);
                else RefreshPrice(priceControl3, "0", SpotDps);
                if (noSide.AskSpot != null)
                    RefreshPrice(priceControl4, (noSide.AskSpot + noSide.AskVolumeMargin / baseVol).ToString(), SpotDps);
                else RefreshPrice(priceControl4, "0", SpotDps);
                // The new leg's points are filled first: the pointControl10/11 handlers read them into the offset point the ticket shows.
                if (noSide.BidForwardPoint != null)
                    RefreshPoint(pointControl4, (noSide.BidForwardPoint2 + noSide.BidFwdSpread2).ToString());
                else RefreshPoint(pointControl4, "0");
                if (noSide.AskForwardPoint != null)
                    RefreshPoint(pointControl5, (noSide.AskForwardPoint2 + noSide.AskFwdSpread2).ToString());
                else RefreshPoint(pointControl5, "0");
                if (noSide.offsetBidFwdPoint != null)
                    RefreshPoint(pointControl10, (noSide.offsetBidFwdPoint + noSide.offsetBidFwdSpread).ToString());
                else RefreshPoint(pointControl10, "0");
                if (noSide.offsetAskFwdPoint != null)
                    RefreshPoint(pointControl11, (noSide.offsetAskFwdPoint + noSide.offsetAskFwdSpread).ToString());
                else RefreshPoint(pointControl11, "0");
            }
        }

        /// <summary>
        /// Writes a points cell on the UI thread. The text is normalised first, and PointValue is
        /// set before Value, so a handler raised by the Value write reads the new number through
        /// PointValue ?? Value.
        /// </summary>
        void RefreshPoint(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl, string str)
        {
            if (this.InvokeRequired)
            {
                PointDel p = new PointDel(RefreshPoint);
                this.Invoke(p, new object[] { pointControl, str });
            }
            else
            {
                str = DecimalToString(str);
                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }

        /// <summary>
        /// Parses with the current culture and formats with "#0.######". Trailing zeros go, one
        /// integer digit stays, and past six decimals it rounds: "13.7100" → "13.71", "−5.00" →
        /// "−5", "0.1234567" → "0.123457". Non-numeric text throws FormatException.
        /// </summary>
        public static string DecimalToString(string d)
        {
            return decimal.Parse(d).ToString("#0.######");
        }

        /// <summary>
        /// Delegate types that let the Refresh, Init and SetEnable methods re-invoke themselves
        /// through Control.Invoke with the same arguments.
        /// </summary>
        delegate void PointDel(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl obj, string str);
        delegate void SimpleBool(bool flag);
        delegate void SimpleControl(int a);
        delegate void SimpleDps(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl obj, string str1, int a);

        /// <summary>
        /// Recomputes one all-in label on the UI thread as spot + points / 10^FwdToAllinDps. "Bid"
        /// uses priceControl4 and pointControl4 (6.1309 + 13.71/10000 = 6.132271); "Ask" uses
        /// priceControl3 and pointControl5; any other string changes nothing. The label's
        /// TextChanged handler then refreshes that side's offset.
        /// </summary>
        void RefreshAllin(string str)
        {
            if (this.InvokeRequired)
            {
                AllInDel p = new AllInDel(RefreshAllin);
                this.Invoke(p, new object[] { str });
            }
            else
            {
                decimal spot2spot = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                if (str == "Bid")
                {
                    lbBidAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl4.PointValue ?? pointControl4.Value) / spot2spot).ToString();
                }
                else if (str == "Ask")
                {
                    lbAskAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl5.PointValue ?? pointControl5.Value) / spot2spot).ToString();
                }
            }
        }

        delegate void AllInDel(string str);
        /// <summary>
        /// Formats the price to dps decimals and splits it for the two-part price cell. With dps of
        /// 2 or more, Value1 holds the integer part plus the first dps−2 decimals: "6.1288" at dps
        /// 4 gives "6.12" and "88", mask "f2". Below 2 decimals the mask is N0 and the split is at
        /// the point.
        /// </summary>
        void RefreshPrice(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl priceControl, string price, int dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDps d = new SimpleDps(RefreshPrice);
                this.Invoke(d, new object[] { priceControl, price, dps });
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
                        // Value2 is the text left after removing Value1; if nothing is left it
                        // shows "00".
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

        /// <summary>
        /// Colours and unlocks cells by side. Side 1 unlocks priceControl4, marginControl2 and
        /// pointControl3, 4, 11, 12, and shows pointControl16 and labelControl3. Any other side
        /// unlocks priceControl3, marginControl1 and pointControl5, 6, 9, 10, and shows
        /// pointControl17 and labelControl4. The OrangeRed all-in labels are the two that side's
        /// offset uses.
        /// </summary>
        void InitControl(int a)
        {
            if (this.InvokeRequired)
            {
                SimpleControl t = new SimpleControl(InitControl);
                this.Invoke(t, new object[] { a });
            }
            else
            {

                // All four spot cells take the pair's spot decimals; RefreshPrice gets dps passed
                // separately on each call.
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

                    lbBidAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                    lbAskAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;

                    pointControl7.Color = "G";
                    pointControl8.Color = "Y";
                    pointControl9.Color = "G";
                    pointControl10.Color = "G";

                    pointControl11.Color = "C";
                    pointControl11.EditEnable = true;
                    pointControl12.Color = "C";
                    pointControl12.EditEnable = true;
                    lbBidAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
                    lbAskAllInLast.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                    this.pointControl16.Visible = true;
                    this.labelControl3.Visible = true;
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

                    lbBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
                    lbAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;

                    pointControl7.Color = "Y";
                    pointControl8.Color = "G";
                    pointControl9.Color = "C";
                    pointControl9.EditEnable = true;
                    pointControl10.Color = "C";
                    pointControl10.EditEnable = true;
                    pointControl11.Color = "G";
                    pointControl12.Color = "G";

                    lbBidAllInLast.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                    lbAskAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
                    this.pointControl17.Visible = true;
                    this.labelControl4.Visible = true;
                }
            }
        }

        /// <summary>
        /// Accepts every state: returns true whatever flag is passed.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }

        /// <summary>
        /// Enables or disables the whole panel on the UI thread, re-invoking itself through Invoke
        /// when called from another thread.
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

        public event Brivalin.DalreTor.Plugin.Trading.Order.ChangedStrDel ChangeTitle;
        /// <summary>
        /// Raises ChangeTitle, and remembers the text only when a handler is attached; currentTitle
        /// stays null while nobody listens.
        /// </summary>
        void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }

        string currentTitle;
        /// <summary>
        /// Copies the cells into the order with setOrder. It then replaces the title text after "@"
        /// with the new-leg price of the order's side (BidPrice2 for side 1, AskPrice2 otherwise)
        /// and recalculates a far amount. The title must contain "@", as the one built in cal does.
        /// </summary>
        public void changeTitlePrice()
        {
            setOrder();
            NoSideSwap noSide = order.NoSides[0];
            if (currentTitle.Split('@')[1] == "")
            {
                currentTitle = currentTitle + (noSide.Side == 1 ? noSide.BidPrice2 : noSide.AskPrice2);
            }
            else
            {
                currentTitle = currentTitle.Split('@')[0] + "@" + (noSide.Side == 1 ? noSide.BidPrice2 : noSide.AskPrice2);
            }
            if (order != null)
            {
                string strFormat = "{0:N2}";
                // For DealCCY "1", FarAmount2 = FarAmount1 × price / Quotation, rounded through
                // "{0:N2}"; with Quotation 1, 1,000,000 × 6.130171 gives 6,130,171.00. Otherwise
                // FarAmount1 = NearAmount2 / price × Quotation, skipped when the price is 0.
                if (noSide.DealCCY == "1")
                {
                    noSide.FarAmount2 = decimal.Parse(string.Format(strFormat, noSide.FarAmount1 * decimal.Parse(noSide.Side == 1 ? noSide.BidPrice2.ToString() : noSide.AskPrice2.ToString()) / Quotation));
                }
                else
                {
                    string price = noSide.Side == 1 ? noSide.BidPrice2.ToString() : noSide.AskPrice2.ToString();
                    if (price != null && decimal.Parse(price) != 0)
                        noSide.FarAmount1 = decimal.Parse(string.Format(strFormat, noSide.NearAmount2 / decimal.Parse(price) * Quotation));
                }
            }
            // Raised after the order fields are updated, so listeners see the new amounts.
            changeTitle(currentTitle);
        }

        public void Lastest()
        {
        }

        #region SetOrder
        void getNewSpot()
        {
            // Requests a fresh spot for the SPOT value date ("2013/09/16" sent as "20130916") and
            // the order symbol's instrument group. A valid answer sets the market spots; client
            // spots add the market volume margins scaled by 10^PointToSpotDps. A null or invalid
            // answer clears all four spots.
            NoSideSwap noSide = order.NoSides[0];
            decimal spot2point = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            // Single throws unless symbolList holds exactly one entry for order.Symbol, and
            // ValueDateDic must already hold "SPOT".
            PriceParas paras = new PriceParas()
            {
                Date = ValueDateDic["SPOT"].Replace("/", ""),
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache = false,
            };
            ExtOfrPrice ofrPrice = IExtPrice.GetNewPrice(paras);
            if (ofrPrice != null)
            {
                if (ofrPrice.IsValid)
                {
                    noSide.MKBidSpot = ofrPrice.Spot_Buy_Prc;
                    noSide.MKAskSpot = ofrPrice.Spot_Sell_Prc;
                    if (noSide.MKBidSpot != null)
                        noSide.BidSpot = noSide.MKBidSpot + noSide.MKBidVolumeMargin / spot2point;
                    else noSide.BidSpot = null;
                    if (noSide.MKAskSpot != null)
                        noSide.AskSpot = noSide.MKAskSpot + noSide.MKAskVolumeMargin / spot2point;
                    else noSide.AskSpot = null;
                }
                else
                {
                    noSide.BidSpot = null;
                    noSide.AskSpot = null;
                    noSide.MKBidSpot = null;
                    noSide.MKAskSpot = null;
                }
            }
            else
            {
                noSide.BidSpot = null;
                noSide.AskSpot = null;
                noSide.MKBidSpot = null;
                noSide.MKAskSpot = null;
            }
        }

        void getNewPoint()
        {
            // Requests near-date points, with the tenor code from yt or null for a Broken tenor;
            // yt.Single throws when no term matches. Client points are market points plus the
            // market spreads.
            PriceParas paras = new PriceParas()
            {
                Date = order.NoSides[0].NearDate,
                Tenor = order.NoSides[0].NearDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].NearDateTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = order.Symbol,
                Type = "02",
                IsCache = false,
            };
            ExtOfrPrice ofrPrice = IExtPrice.GetNewPrice(paras);
            NoSideSwap noSide = order.NoSides[0];
            if (ofrPrice != null)
            {
                if (ofrPrice.IsValid)
                {
                    noSide.MKBidForwardPoint = ofrPrice.Buy_Swppt_Num;
                    noSide.MKAskForwardPoint = ofrPrice.Sell_Swppt_Num;
                    if (noSide.MKBidForwardPoint != null)
                        noSide.BidForwardPoint = noSide.MKBidForwardPoint + noSide.MKBidFwdSpread;
                    else noSide.BidForwardPoint = null;
                    if (noSide.MKAskForwardPoint != null)
                        noSide.AskForwardPoint = noSide.MKAskForwardPoint + noSide.MKAskFwdSpread;
                    else noSide.AskForwardPoint = null;
                    decimal SwaptoSpot = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    // Prices are set only when both spot and points exist, e.g. 6.1283 +
                    // 13.71/10000 = 6.129671; otherwise they stay null, as they do for an invalid
                    // answer.
                    if (noSide.BidSpot != null && noSide.BidForwardPoint != null)
                    {
                        noSide.BidPrice = noSide.BidSpot + noSide.BidForwardPoint / SwaptoSpot;
                        noSide.MKBidPrice = noSide.MKBidSpot + noSide.MKBidForwardPoint / SwaptoSpot;
                    }
                    else
                    {
                        noSide.BidPrice = null;
                        noSide.MKBidPrice = null;
                    }

                    if (noSide.AskSpot != null && noSide.AskForwardPoint != null)
                    {
                        noSide.AskPrice = noSide.AskSpot + noSide.AskForwardPoint / SwaptoSpot;
                        noSide.MKAskPrice = noSide.MKAskSpot + noSide.MKAskForwardPoint / SwaptoSpot;
                    }
                    else
                    {
                        noSide.AskPrice = null;
                        noSide.MKAskPrice = null;
                    }
                }
                else
                {
                    noSide.BidForwardPoint = null;
                    noSide.AskForwardPoint = null;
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
                noSide.BidForwardPoint = null;
                noSide.AskForwardPoint = null;
                noSide.MKBidForwardPoint = null;
                noSide.MKAskForwardPoint = null;
                noSide.BidPrice = null;
                noSide.AskPrice = null;
                noSide.MKBidPrice = null;
                noSide.MKAskPrice = null;
            }
        }

        void getOffsetPrice()
        {
            // Same request for the earlier leg's far date. A named tenor takes its value date from
            // ValueDateDic. A Broken one keeps the earlier leg's length: trade 20130916 and settle
            // 20131016 are 30 days apart, so the date is the local clock's today plus 30.
            string t_Date = "";
            if (lastTenor != "Broken")
            {
                t_Date = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            {
                int t_days = (DateTime.ParseExact(lastValueDate, "yyyyMMdd", null) - DateTime.ParseExact(lastTradeDate, "yyyyMMdd", null)).Days;
                t_Date = DateTime.Now.AddDays(t_days).ToString("yyyyMMdd");
            }
            PriceParas paras = new PriceParas()
            {
                Date = t_Date,
                Tenor = lastTenor == "Broken" ? null : yt.Single(obj => lastTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = order.Symbol,
                Type = "02",
                IsCache = false,
            };
            ExtOfrPrice ofrPrice = IExtPrice.GetNewPrice(paras);
            NoSideSwap noSide = order.NoSides[0];
            // Results fill the offset point fields, adding the offset market spreads; a null or
            // invalid answer clears all four.
            if (ofrPrice != null)
            {
                if (ofrPrice.IsValid)
                {
                    noSide.offsetMKBidFwdPoint = ofrPrice.Buy_Swppt_Num;
                    noSide.offsetMKAskFwdPoint = ofrPrice.Sell_Swppt_Num;
                    if (noSide.offsetMKBidFwdPoint != null)
                        noSide.offsetBidFwdPoint = noSide.offsetMKBidFwdPoint + noSide.offsetMKBidFwdSpread;
                    else noSide.offsetBidFwdPoint = null;
                    if (noSide.offsetMKAskFwdPoint != null)
                        noSide.offsetAskFwdPoint = noSide.offsetMKAskFwdPoint + noSide.offsetMKAskFwdSpread;
                    else noSide.offsetAskFwdPoint = null;
                }
                else
                {
                    noSide.offsetBidFwdPoint = null;
                    noSide.offsetAskFwdPoint = null;
                    noSide.offsetMKBidFwdPoint = null;
                    noSide.offsetMKAskFwdPoint = null;
                }
            }
            else
            {
                noSide.offsetBidFwdPoint = null;
                noSide.offsetAskFwdPoint = null;
                noSide.offsetMKBidFwdPoint = null;
                noSide.offsetMKAskFwdPoint = null;
            }
        }

        private void setValueDateDic()
        {
            // Rebuilds ValueDateDic from the current terms, adding SPOT first when no term is
            // named SPOT. Dictionary.Add throws if two terms share a short name.
            ValueDateDic.Clear();
            yt = IYGTerm.GetTerms();
            if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
            {
                string day1 = ValueDate(order.Symbol, "SPOT");
                ValueDateDic.Add("SPOT", day1);
            }
            foreach (YgTerm y in yt)
            {
                string day1 = ValueDate(order.Symbol, y.Shortname);
                ValueDateDic.Add(y.Shortname, day1);
            }
        }

        /// <summary>
        /// Parses the environment's "SystemDate" as an integer, so it must be digits only, and has
        /// ICalender roll it by the period. The result is formatted yyyy/MM/dd with invariant
        /// culture.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string valueDay = "";
            string tdate = "";
            tdate = LocalEnv.SystemEnv.GetEnvironment("SystemDate");
            valueDay = ICalender.AdvanceDateSimple(pair, int.Parse(tdate), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            return valueDay;
        }

        /// <summary>
        /// 获取界面数据并赋值相应变量
        /// </summary>
        private void setOrder()
        {
            // Side 1 copies priceControl2's spot, marginControl2, the first-column points and the
            // earlier-leg cells pointControl8 and 12 into the order. BidPrice is the earlier-leg
            // all-in (priceControl4 + pointControl11 points) and BidPrice2 the new-leg all-in
            // (priceControl4 + pointControl4); order.Price takes BidPrice.
            NoSideSwap noSide = order.NoSides[0];
            decimal spot2spot = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (noSide.Side == 1)
            {
                noSide.AskSpot = decimal.Parse(priceControl2.Price);
                noSide.AskVolumeMargin = decimal.Parse(marginControl2.Value);
                noSide.BidForwardPoint2 = decimal.Parse(pointControl1.PointValue ?? pointControl1.Value);
                noSide.BidFwdSpread2 = decimal.Parse(pointControl3.PointValue ?? pointControl3.Value);
                // Chained assignment: the same parsed value goes to both fields.
                noSide.BidForwardPoint = noSide.offsetAskFwdPoint = decimal.Parse(pointControl8.PointValue ?? pointControl8.Value);
                noSide.BidFwdSpread = noSide.offsetAskFwdSpread = decimal.Parse(pointControl12.PointValue ?? pointControl12.Value);
                noSide.BidPrice = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl11.PointValue ?? pointControl11.Value) / spot2spot;
                noSide.BidPrice2 = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl4.PointValue ?? pointControl4.Value) / spot2spot;
                order.Price = noSide.BidPrice.ToString();
            }
            else
            {
                // The other side mirrors this with priceControl1, marginControl1, the
                // second-column points and pointControl7 and 9; order.Price takes AskPrice.
                noSide.BidSpot = decimal.Parse(priceControl1.Price);
                noSide.BidVolumeMargin = decimal.Parse(marginControl1.Value);
                noSide.AskForwardPoint2 = decimal.Parse(pointControl2.PointValue ?? pointControl2.Value);
                noSide.AskFwdSpread2 = decimal.Parse(pointControl6.PointValue ?? pointControl6.Value);
                noSide.AskForwardPoint = noSide.offsetBidFwdPoint = decimal.Parse(pointControl7.PointValue ?? pointControl7.Value);
                noSide.AskFwdSpread = noSide.offsetBidFwdSpread = decimal.Parse(pointControl9.PointValue ?? pointControl9.Value);
                noSide.AskPrice = decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl10.PointValue ?? pointControl10.Value) / spot2spot;
                noSide.AskPrice2 = decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl5.PointValue ?? pointControl5.Value) / spot2spot;
                order.Price = noSide.AskPrice.ToString();
            }
        }

        #endregion

        #region 非控件产生代码
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose call, not from a finalizer,
            // before the base control releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tblyMFwd = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lbAskAllIn = new DevExpress.XtraEditors.LabelControl();
            this.lbBidAllInLast = new DevExpress.XtraEditors.LabelControl();
            this.lbBidAllIn = new DevExpress.XtraEditors.LabelControl();
            this.lbAskAllInLast = new DevExpress.XtraEditors.LabelControl();
            this.lbPairA = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.pointControl16 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.marginControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.pointControl6 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.priceControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl();
            this.pointControl5 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.priceControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl();
            this.pointControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl17 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl18 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl10 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl11 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl12 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.lbPairC = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.pointControl15 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl14 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl13 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.marginControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.priceControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl();
            this.priceControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl();
            this.pointControl7 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl8 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl9 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.lbPairM = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lbValueDate = new DevExpress.XtraEditors.LabelControl();
            this.lbSettlType = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbSpotDate = new DevExpress.XtraEditors.LabelControl();
            this.lbSettlTypeLast = new DevExpress.XtraEditors.LabelControl();
            this.lbValueDateLast = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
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
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel4, 3, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel3, 2, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tblyMFwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyMFwd.Location = new System.Drawing.Point(0, 0);
            this.tblyMFwd.Margin = new System.Windows.Forms.Padding(0);
            this.tblyMFwd.Name = "tblyMFwd";
            this.tblyMFwd.RowCount = 4;
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyMFwd.Size = new System.Drawing.Size(546, 313);
            this.tblyMFwd.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbPairA, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(413, 90);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(133, 150);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.labelControl4, 1, 3);
            this.tableLayoutPanel8.Controls.Add(this.labelControl3, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.lbAskAllIn, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.lbBidAllInLast, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.lbBidAllIn, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.lbAskAllInLast, 1, 2);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 4;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(133, 113);
            this.tableLayoutPanel8.TabIndex = 4;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Location = new System.Drawing.Point(66, 90);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(66, 23);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "6.132288";
            this.labelControl4.Visible = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Location = new System.Drawing.Point(0, 90);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(65, 23);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "6.131288";
            this.labelControl3.Visible = false;
            // 
            // lbAskAllIn
            // 
            this.lbAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.lbAskAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbAskAllIn.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbAskAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbAskAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbAskAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbAskAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAskAllIn.Location = new System.Drawing.Point(66, 46);
            this.lbAskAllIn.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbAskAllIn.Name = "lbAskAllIn";
            this.lbAskAllIn.Size = new System.Drawing.Size(66, 21);
            this.lbAskAllIn.TabIndex = 4;
            this.lbAskAllIn.Text = "6.132288";
            this.lbAskAllIn.TextChanged += new System.EventHandler(this.lbAskAllIn_TextChanged);
            this.lbAskAllIn.Click += new System.EventHandler(this.lbAskAllIn_Click);
            // 
            // lbBidAllInLast
            // 
            this.lbBidAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbBidAllInLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbBidAllInLast.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbBidAllInLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbBidAllInLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbBidAllInLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbBidAllInLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBidAllInLast.Location = new System.Drawing.Point(0, 68);
            this.lbBidAllInLast.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbBidAllInLast.Name = "lbBidAllInLast";
            this.lbBidAllInLast.Size = new System.Drawing.Size(65, 21);
            this.lbBidAllInLast.TabIndex = 5;
            this.lbBidAllInLast.Text = "0";
            // 
            // lbBidAllIn
            // 
            this.lbBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbBidAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbBidAllIn.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbBidAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbBidAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbBidAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbBidAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBidAllIn.Location = new System.Drawing.Point(0, 46);
            this.lbBidAllIn.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbBidAllIn.Name = "lbBidAllIn";
            this.lbBidAllIn.Size = new System.Drawing.Size(65, 21);
            this.lbBidAllIn.TabIndex = 3;
            this.lbBidAllIn.Text = "6.131288";
            this.lbBidAllIn.TextChanged += new System.EventHandler(this.lbBidAllIn_TextChanged);
            this.lbBidAllIn.Click += new System.EventHandler(this.lbBidAllIn_Click);
            // 
            // lbAskAllInLast
            // 
            this.lbAskAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbAskAllInLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbAskAllInLast.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbAskAllInLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbAskAllInLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbAskAllInLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbAskAllInLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAskAllInLast.Location = new System.Drawing.Point(66, 68);
            this.lbAskAllInLast.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbAskAllInLast.Name = "lbAskAllInLast";
            this.lbAskAllInLast.Size = new System.Drawing.Size(66, 21);
            this.lbAskAllInLast.TabIndex = 6;
            this.lbAskAllInLast.Text = "0";
            // 
            // lbPairA
            // 
            this.lbPairA.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbPairA.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbPairA.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPairA.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairA.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPairA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairA.Location = new System.Drawing.Point(0, 0);
            this.lbPairA.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairA.Name = "lbPairA";
            this.lbPairA.Size = new System.Drawing.Size(133, 37);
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
            this.tableLayoutPanel3.Location = new System.Drawing.Point(272, 90);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(141, 150);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel7.Controls.Add(this.pointControl16, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.marginControl2, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl6, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.priceControl3, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl5, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.priceControl4, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl4, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.pointControl17, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.pointControl18, 2, 3);
            this.tableLayoutPanel7.Controls.Add(this.pointControl10, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.pointControl11, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.pointControl12, 2, 2);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 4;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(141, 113);
            this.tableLayoutPanel7.TabIndex = 4;
            // 
            // pointControl16
            // 
            this.pointControl16.Color = "G2";
            this.pointControl16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl16.EditEnable = false;
            this.pointControl16.Editing = false;
            this.pointControl16.IsNear = false;
            this.pointControl16.Location = new System.Drawing.Point(0, 90);
            this.pointControl16.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl16.Name = "pointControl16";
            this.pointControl16.PointValue = null;
            this.pointControl16.Size = new System.Drawing.Size(48, 23);
            this.pointControl16.TabIndex = 17;
            this.pointControl16.Value = "13.71";
            this.pointControl16.Visible = false;
            // 
            // marginControl2
            // 
            this.marginControl2.Color = "C";
            this.marginControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl2.EditEnable = false;
            this.marginControl2.Editing = false;
            this.marginControl2.IsNear = true;
            this.marginControl2.Location = new System.Drawing.Point(98, 1);
            this.marginControl2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.marginControl2.MarginValue = null;
            this.marginControl2.Name = "marginControl2";
            this.marginControl2.Size = new System.Drawing.Size(42, 44);
            this.marginControl2.TabIndex = 10;
            this.marginControl2.Value = "5";
            // 
            // pointControl6
            // 
            this.pointControl6.Color = "C";
            this.pointControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl6.EditEnable = false;
            this.pointControl6.Editing = false;
            this.pointControl6.IsNear = true;
            this.pointControl6.Location = new System.Drawing.Point(98, 46);
            this.pointControl6.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl6.Name = "pointControl6";
            this.pointControl6.PointValue = null;
            this.pointControl6.Size = new System.Drawing.Size(42, 21);
            this.pointControl6.TabIndex = 13;
            this.pointControl6.Value = "5.00";
            // 
            // priceControl3
            // 
            this.priceControl3.Color = "G";
            this.priceControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl3.Dps = 0;
            this.priceControl3.EditEnable = false;
            this.priceControl3.Editing1 = false;
            this.priceControl3.Editing2 = false;
            this.priceControl3.IsNear = false;
            this.priceControl3.Location = new System.Drawing.Point(0, 1);
            this.priceControl3.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.priceControl3.Name = "priceControl3";
            this.priceControl3.Price = null;
            this.priceControl3.PriceMask = null;
            this.priceControl3.Size = new System.Drawing.Size(48, 44);
            this.priceControl3.TabIndex = 2;
            this.priceControl3.Value1 = "6.12";
            this.priceControl3.Value2 = "88";
            // 
            // pointControl5
            // 
            this.pointControl5.Color = "C";
            this.pointControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl5.EditEnable = false;
            this.pointControl5.Editing = false;
            this.pointControl5.IsNear = true;
            this.pointControl5.Location = new System.Drawing.Point(49, 46);
            this.pointControl5.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl5.Name = "pointControl5";
            this.pointControl5.PointValue = null;
            this.pointControl5.Size = new System.Drawing.Size(48, 21);
            this.pointControl5.TabIndex = 12;
            this.pointControl5.Value = "13.88";
            // 
            // priceControl4
            // 
            this.priceControl4.Color = "C";
            this.priceControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl4.Dps = 0;
            this.priceControl4.EditEnable = false;
            this.priceControl4.Editing1 = false;
            this.priceControl4.Editing2 = false;
            this.priceControl4.IsNear = true;
            this.priceControl4.Location = new System.Drawing.Point(49, 1);
            this.priceControl4.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.priceControl4.Name = "priceControl4";
            this.priceControl4.Price = null;
            this.priceControl4.PriceMask = null;
            this.priceControl4.Size = new System.Drawing.Size(48, 44);
            this.priceControl4.TabIndex = 3;
            this.priceControl4.Value1 = "6.13";
            this.priceControl4.Value2 = "09";
            // 
            // pointControl4
            // 
            this.pointControl4.Color = "G";
            this.pointControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl4.EditEnable = false;
            this.pointControl4.Editing = false;
            this.pointControl4.IsNear = false;
            this.pointControl4.Location = new System.Drawing.Point(0, 46);
            this.pointControl4.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl4.Name = "pointControl4";
            this.pointControl4.PointValue = null;
            this.pointControl4.Size = new System.Drawing.Size(48, 21);
            this.pointControl4.TabIndex = 11;
            this.pointControl4.Value = "13.71";
            // 
            // pointControl17
            // 
            this.pointControl17.Color = "G2";
            this.pointControl17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl17.EditEnable = false;
            this.pointControl17.Editing = false;
            this.pointControl17.IsNear = true;
            this.pointControl17.Location = new System.Drawing.Point(49, 90);
            this.pointControl17.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl17.Name = "pointControl17";
            this.pointControl17.PointValue = null;
            this.pointControl17.Size = new System.Drawing.Size(48, 23);
            this.pointControl17.TabIndex = 18;
            this.pointControl17.Value = "13.88";
            this.pointControl17.Visible = false;
            // 
            // pointControl18
            // 
            this.pointControl18.Color = "G2";
            this.pointControl18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl18.EditEnable = false;
            this.pointControl18.Editing = false;
            this.pointControl18.IsNear = true;
            this.pointControl18.Location = new System.Drawing.Point(98, 90);
            this.pointControl18.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl18.Name = "pointControl18";
            this.pointControl18.PointValue = null;
            this.pointControl18.Size = new System.Drawing.Size(42, 23);
            this.pointControl18.TabIndex = 19;
            this.pointControl18.Value = "5.00";
            this.pointControl18.Visible = false;
            // 
            // pointControl10
            // 
            this.pointControl10.Color = "G";
            this.pointControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl10.EditEnable = false;
            this.pointControl10.Editing = false;
            this.pointControl10.IsNear = false;
            this.pointControl10.Location = new System.Drawing.Point(0, 68);
            this.pointControl10.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl10.Name = "pointControl10";
            this.pointControl10.PointValue = null;
            this.pointControl10.Size = new System.Drawing.Size(48, 21);
            this.pointControl10.TabIndex = 14;
            this.pointControl10.Value = "0";
            // 
            // pointControl11
            // 
            this.pointControl11.Color = "G";
            this.pointControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl11.EditEnable = false;
            this.pointControl11.Editing = false;
            this.pointControl11.IsNear = true;
            this.pointControl11.Location = new System.Drawing.Point(49, 68);
            this.pointControl11.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl11.Name = "pointControl11";
            this.pointControl11.PointValue = null;
            this.pointControl11.Size = new System.Drawing.Size(48, 21);
            this.pointControl11.TabIndex = 15;
            this.pointControl11.Value = "0";
            // 
            // pointControl12
            // 
            this.pointControl12.Color = "G2";
            this.pointControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl12.EditEnable = false;
            this.pointControl12.Editing = false;
            this.pointControl12.IsNear = true;
            this.pointControl12.Location = new System.Drawing.Point(98, 68);
            this.pointControl12.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl12.Name = "pointControl12";
            this.pointControl12.PointValue = null;
            this.pointControl12.Size = new System.Drawing.Size(42, 21);
            this.pointControl12.TabIndex = 16;
            this.pointControl12.Value = "5.00";
            // 
            // lbPairC
            // 
            this.lbPairC.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbPairC.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbPairC.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPairC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairC.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPairC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairC.Location = new System.Drawing.Point(0, 0);
            this.lbPairC.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairC.Name = "lbPairC";
            this.lbPairC.Size = new System.Drawing.Size(141, 37);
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
            this.tableLayoutPanel2.Location = new System.Drawing.Point(131, 90);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(141, 150);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel6.Controls.Add(this.pointControl15, 2, 3);
            this.tableLayoutPanel6.Controls.Add(this.pointControl14, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.pointControl2, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl1, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl13, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.pointControl3, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.marginControl1, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl2, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.pointControl7, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.pointControl8, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.pointControl9, 2, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 4;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(141, 113);
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // pointControl15
            // 
            this.pointControl15.Color = "G2";
            this.pointControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl15.EditEnable = false;
            this.pointControl15.Editing = false;
            this.pointControl15.IsNear = false;
            this.pointControl15.Location = new System.Drawing.Point(98, 90);
            this.pointControl15.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl15.Name = "pointControl15";
            this.pointControl15.PointValue = null;
            this.pointControl15.Size = new System.Drawing.Size(42, 23);
            this.pointControl15.TabIndex = 18;
            this.pointControl15.Value = "-5.00";
            this.pointControl15.Visible = false;
            // 
            // pointControl14
            // 
            this.pointControl14.Color = "G";
            this.pointControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl14.EditEnable = false;
            this.pointControl14.Editing = false;
            this.pointControl14.IsNear = true;
            this.pointControl14.Location = new System.Drawing.Point(49, 90);
            this.pointControl14.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl14.Name = "pointControl14";
            this.pointControl14.PointValue = null;
            this.pointControl14.Size = new System.Drawing.Size(48, 23);
            this.pointControl14.TabIndex = 17;
            this.pointControl14.Value = "13.88";
            this.pointControl14.Visible = false;
            // 
            // pointControl2
            // 
            this.pointControl2.Color = "Y";
            this.pointControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl2.EditEnable = false;
            this.pointControl2.Editing = false;
            this.pointControl2.IsNear = true;
            this.pointControl2.Location = new System.Drawing.Point(49, 46);
            this.pointControl2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl2.Name = "pointControl2";
            this.pointControl2.PointValue = null;
            this.pointControl2.Size = new System.Drawing.Size(48, 21);
            this.pointControl2.TabIndex = 11;
            this.pointControl2.Value = "13.88";
            // 
            // pointControl1
            // 
            this.pointControl1.Color = "G";
            this.pointControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl1.EditEnable = false;
            this.pointControl1.Editing = false;
            this.pointControl1.IsNear = false;
            this.pointControl1.Location = new System.Drawing.Point(0, 46);
            this.pointControl1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl1.Name = "pointControl1";
            this.pointControl1.PointValue = null;
            this.pointControl1.Size = new System.Drawing.Size(48, 21);
            this.pointControl1.TabIndex = 10;
            this.pointControl1.Value = "13.71";
            // 
            // pointControl13
            // 
            this.pointControl13.Color = "G";
            this.pointControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl13.EditEnable = false;
            this.pointControl13.Editing = false;
            this.pointControl13.IsNear = false;
            this.pointControl13.Location = new System.Drawing.Point(0, 90);
            this.pointControl13.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl13.Name = "pointControl13";
            this.pointControl13.PointValue = null;
            this.pointControl13.Size = new System.Drawing.Size(48, 23);
            this.pointControl13.TabIndex = 16;
            this.pointControl13.Value = "13.71";
            this.pointControl13.Visible = false;
            // 
            // pointControl3
            // 
            this.pointControl3.Color = "G2";
            this.pointControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl3.EditEnable = false;
            this.pointControl3.Editing = false;
            this.pointControl3.IsNear = false;
            this.pointControl3.Location = new System.Drawing.Point(98, 46);
            this.pointControl3.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl3.Name = "pointControl3";
            this.pointControl3.PointValue = null;
            this.pointControl3.Size = new System.Drawing.Size(42, 21);
            this.pointControl3.TabIndex = 12;
            this.pointControl3.Value = "-5.00";
            // 
            // marginControl1
            // 
            this.marginControl1.Color = "G";
            this.marginControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl1.EditEnable = false;
            this.marginControl1.Editing = false;
            this.marginControl1.IsNear = false;
            this.marginControl1.Location = new System.Drawing.Point(98, 1);
            this.marginControl1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.marginControl1.MarginValue = null;
            this.marginControl1.Name = "marginControl1";
            this.marginControl1.Size = new System.Drawing.Size(42, 44);
            this.marginControl1.TabIndex = 9;
            this.marginControl1.Value = "-5";
            // 
            // priceControl1
            // 
            this.priceControl1.Color = "G";
            this.priceControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl1.Dps = 0;
            this.priceControl1.EditEnable = false;
            this.priceControl1.Editing1 = false;
            this.priceControl1.Editing2 = false;
            this.priceControl1.IsNear = false;
            this.priceControl1.Location = new System.Drawing.Point(0, 1);
            this.priceControl1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.priceControl1.Name = "priceControl1";
            this.priceControl1.Price = null;
            this.priceControl1.PriceMask = null;
            this.priceControl1.Size = new System.Drawing.Size(48, 44);
            this.priceControl1.TabIndex = 0;
            this.priceControl1.Value1 = "6.12";
            this.priceControl1.Value2 = "88";
            // 
            // priceControl2
            // 
            this.priceControl2.Color = "Y";
            this.priceControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceControl2.Dps = 0;
            this.priceControl2.EditEnable = false;
            this.priceControl2.Editing1 = false;
            this.priceControl2.Editing2 = false;
            this.priceControl2.IsNear = true;
            this.priceControl2.Location = new System.Drawing.Point(49, 1);
            this.priceControl2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.priceControl2.Name = "priceControl2";
            this.priceControl2.Price = null;
            this.priceControl2.PriceMask = null;
            this.priceControl2.Size = new System.Drawing.Size(48, 44);
            this.priceControl2.TabIndex = 1;
            this.priceControl2.Value1 = "6.12";
            this.priceControl2.Value2 = "99";
            // 
            // pointControl7
            // 
            this.pointControl7.Color = "G";
            this.pointControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl7.EditEnable = false;
            this.pointControl7.Editing = false;
            this.pointControl7.IsNear = false;
            this.pointControl7.Location = new System.Drawing.Point(0, 68);
            this.pointControl7.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl7.Name = "pointControl7";
            this.pointControl7.PointValue = null;
            this.pointControl7.Size = new System.Drawing.Size(48, 21);
            this.pointControl7.TabIndex = 13;
            this.pointControl7.Value = "0";
            // 
            // pointControl8
            // 
            this.pointControl8.Color = "G";
            this.pointControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl8.EditEnable = false;
            this.pointControl8.Editing = false;
            this.pointControl8.IsNear = true;
            this.pointControl8.Location = new System.Drawing.Point(49, 68);
            this.pointControl8.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl8.Name = "pointControl8";
            this.pointControl8.PointValue = null;
            this.pointControl8.Size = new System.Drawing.Size(48, 21);
            this.pointControl8.TabIndex = 14;
            this.pointControl8.Value = "0";
            // 
            // pointControl9
            // 
            this.pointControl9.Color = "G2";
            this.pointControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl9.EditEnable = false;
            this.pointControl9.Editing = false;
            this.pointControl9.IsNear = false;
            this.pointControl9.Location = new System.Drawing.Point(98, 68);
            this.pointControl9.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl9.Name = "pointControl9";
            this.pointControl9.PointValue = null;
            this.pointControl9.Size = new System.Drawing.Size(42, 21);
            this.pointControl9.TabIndex = 15;
            this.pointControl9.Value = "-5.00";
            // 
            // lbPairM
            // 
            this.lbPairM.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbPairM.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbPairM.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPairM.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairM.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairM.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPairM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairM.Location = new System.Drawing.Point(0, 0);
            this.lbPairM.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairM.Name = "lbPairM";
            this.lbPairM.Size = new System.Drawing.Size(141, 37);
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
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 90);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(131, 150);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(131, 37);
            this.labelControl1.TabIndex = 1;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel5.Controls.Add(this.labelControl8, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelControl7, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.lbValueDate, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.lbSettlType, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lbSpotDate, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.lbSettlTypeLast, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.lbValueDateLast, 1, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(131, 113);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl8.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl8.Location = new System.Drawing.Point(58, 90);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(72, 23);
            this.labelControl8.TabIndex = 8;
            this.labelControl8.Text = "2013/10/16";
            this.labelControl8.Visible = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl7.Location = new System.Drawing.Point(0, 90);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(57, 23);
            this.labelControl7.TabIndex = 7;
            this.labelControl7.Text = "Swap Pts";
            this.labelControl7.Visible = false;
            // 
            // lbValueDate
            // 
            this.lbValueDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbValueDate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbValueDate.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbValueDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbValueDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbValueDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbValueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbValueDate.Location = new System.Drawing.Point(58, 46);
            this.lbValueDate.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbValueDate.Name = "lbValueDate";
            this.lbValueDate.Size = new System.Drawing.Size(72, 21);
            this.lbValueDate.TabIndex = 4;
            this.lbValueDate.Text = "2013/10/16";
            this.lbValueDate.Click += new System.EventHandler(this.lbValueDate_Click);
            // 
            // lbSettlType
            // 
            this.lbSettlType.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbSettlType.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbSettlType.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSettlType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbSettlType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSettlType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSettlType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSettlType.Location = new System.Drawing.Point(0, 46);
            this.lbSettlType.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbSettlType.Name = "lbSettlType";
            this.lbSettlType.Size = new System.Drawing.Size(57, 21);
            this.lbSettlType.TabIndex = 2;
            this.lbSettlType.Text = "1M";
            this.lbSettlType.Click += new System.EventHandler(this.lbSettlType_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(0, 1);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(57, 44);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "SPOT";
            this.labelControl2.Click += new System.EventHandler(this.labelControl2_Click);
            // 
            // lbSpotDate
            // 
            this.lbSpotDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbSpotDate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbSpotDate.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSpotDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbSpotDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSpotDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSpotDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSpotDate.Location = new System.Drawing.Point(58, 1);
            this.lbSpotDate.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbSpotDate.Name = "lbSpotDate";
            this.lbSpotDate.Size = new System.Drawing.Size(72, 44);
            this.lbSpotDate.TabIndex = 3;
            this.lbSpotDate.Text = "2013/9/16";
            this.lbSpotDate.Click += new System.EventHandler(this.lbSpotDate_Click);
            // 
            // lbSettlTypeLast
            // 
            this.lbSettlTypeLast.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(210)))), ((int)(((byte)(51)))));
            this.lbSettlTypeLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbSettlTypeLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSettlTypeLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbSettlTypeLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSettlTypeLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSettlTypeLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSettlTypeLast.Location = new System.Drawing.Point(0, 68);
            this.lbSettlTypeLast.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbSettlTypeLast.Name = "lbSettlTypeLast";
            this.lbSettlTypeLast.Size = new System.Drawing.Size(57, 21);
            this.lbSettlTypeLast.TabIndex = 5;
            this.lbSettlTypeLast.Text = "1M";
            // 
            // lbValueDateLast
            // 
            this.lbValueDateLast.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbValueDateLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbValueDateLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbValueDateLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbValueDateLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbValueDateLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbValueDateLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbValueDateLast.Location = new System.Drawing.Point(58, 68);
            this.lbValueDateLast.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.lbValueDateLast.Name = "lbValueDateLast";
            this.lbValueDateLast.Size = new System.Drawing.Size(72, 21);
            this.lbValueDateLast.TabIndex = 6;
            this.lbValueDateLast.Text = "2013/10/16";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tblyMFwd.SetColumnSpan(this.tableLayoutPanel9, 4);
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(546, 90);
            this.tableLayoutPanel9.TabIndex = 4;
            // 
            // MCSwapTakeUpUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyMFwd);
            this.Name = "MCSwapTakeUpUI";
            this.Size = new System.Drawing.Size(546, 313);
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

        #endregion
        /// <summary>
        /// Root layout. Row 0 (90 px) holds tableLayoutPanel9 across all four columns. Row 1 (150
        /// px) holds the date, market, client and all-in columns in tableLayoutPanel1 to
        /// tableLayoutPanel4.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblyMFwd;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl lbPairM;
        private DevExpress.XtraEditors.LabelControl lbPairA;
        private DevExpress.XtraEditors.LabelControl lbPairC;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lbSettlType;
        private DevExpress.XtraEditors.LabelControl lbSpotDate;
        private DevExpress.XtraEditors.LabelControl lbValueDate;
        /// <summary>
        /// Client spot cells: priceControl3 is loaded from BidSpot plus its margin, priceControl4
        /// from AskSpot plus its margin.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl priceControl3;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl priceControl4;
        /// <summary>
        /// Market spot cells, loaded from MKBidSpot and MKAskSpot.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl priceControl1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl priceControl2;
        /// <summary>
        /// Margins between client and market spot, kept in whole units of 10^−PointToSpotDps.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl1;
        /// <summary>
        /// New-leg all-in labels; their TextChanged handlers update the offset point.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lbBidAllIn;
        private DevExpress.XtraEditors.LabelControl lbAskAllIn;
        /// <summary>
        /// New-leg points: market cells pointControl1 and 2, the spread pointControl3 added to
        /// pointControl1, and client cells pointControl4 and 5.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl3;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl4;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        /// <summary>
        /// Market earlier-leg points, loaded from offsetMKBidFwdPoint and offsetMKAskFwdPoint.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl7;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl8;
        private DevExpress.XtraEditors.LabelControl lbSettlTypeLast;
        private DevExpress.XtraEditors.LabelControl lbValueDateLast;
        /// <summary>
        /// Earlier-leg all-in labels, written by the pointControl10 and 11 handlers and the client
        /// price handlers.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lbBidAllInLast;
        private DevExpress.XtraEditors.LabelControl lbAskAllInLast;
        /// <summary>
        /// Client earlier-leg points and spreads: pointControl10 = pointControl7 + pointControl9,
        /// pointControl11 = pointControl8 + pointControl12.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl10;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl11;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl12;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl9;
        /// <summary>
        /// Offset point displays, hidden until InitControl shows the one for the order's side.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl16;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl6;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl17;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl18;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl15;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl14;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl13;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Gap-adjusted all-in texts, shown beside pointControl17 (labelControl4) and
        /// pointControl16 (labelControl3).
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        #endregion

    }

}
