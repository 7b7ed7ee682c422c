/*
 * Runs a DevExpress panel that prices a hedge against a stored forward deal. Assigning
 * InquiryOrder loads the stored deal and fills the Market, Client and All In columns of spot,
 * margin and forward-point controls, then keeps them consistent as the user edits. Edit handlers
 * chain through paired controls, where client value = market value + spread or margin, and
 * recompute the all-in labels. For the order's side they also adjust the all-in against the stored
 * deal's rate, writing Price, OffsetPoint and Pl into order.NoSides[0]. Re-entrancy flags stop
 * paired handlers from echoing each other, and UI writes are marshalled to the control's thread
 * with Invoke; changeTitlePrice reads the controls back into the order through setOrder.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Model.Pricing;
using Brivalin.YG.Plugin.Trading.FX.NDF.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using DevExpress.LookAndFeel;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.Common;
using Ats.Model.YG;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.YG.Plugin.Trading.FX.NDF.Maker;
using Brivalin.YG.Plugin.Trading.FX.NDF;
using Ats.Model.Pricing;
using Brivalin.Common.Price;
using Brivalin.Common.Calender;
using System.Globalization;
using Brivalin.Common.YG.BaseData;
using Brivalin.Quariro.Utils.UI.UserControls;
#endregion

namespace Brivalin.YG.Plugin.Trading.FX.Force
{
    /// <summary>
    /// UI for FORCE NDF hedge
    /// </summary>
    public class ForceNDFHedgeUI1 : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
        /// <summary>
        /// These services are expected to be set before InquiryOrder is assigned, because the
        /// setter's chain uses IYGPair, IYGTerm, ICalender, IYGSymbolRtCache and the deal service
        /// at once; IExtPrice is used by the price-fetch methods.
        /// </summary>
        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }
        public Brivalin.Common.Calender.ICalender ICalender { get; set; }
        public IYGTerm IYGTerm { get; set; }
        public IYGPair IYGPair { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        /// <summary>
        /// Backing field for IFXCDealBLLService; cal reads it directly while initSummary goes
        /// through the property, so both see the same instance.
        /// </summary>
        private IFXCDealBLLService iFXCDealBLLService;
        public IFXCDealBLLService IFXCDealBLLService
        {
            get { return iFXCDealBLLService; }
            set { iFXCDealBLLService = value; }
        }

        /// <summary>
        /// Decimal settings for the order's symbol, filled by getDps. SpotDps sets price display
        /// precision and FwdPointDps is the rounding scale for OffsetPoint. FwdToAllinDps and
        /// PointToSpotDps are used as powers of ten, e.g. 4 gives a divisor of 10000, to turn
        /// forward points and margins into price units.
        /// </summary>
        int SpotDps = 0;
        int FwdPointDps = 0;
        int FwdToAllinDps = 0;
        int PointToSpotDps = 0;
        int Quotation = 0;
        /// <summary>
        /// Composite-format strings such as "{0:N4}" built from the counts above; spotDps is what
        /// the price and margin handlers format client prices with.
        /// </summary>
        string spotDps = null;
        string fwdPointDps = null;
        string fwdToAllinDps = null;
        string pointToSpotDps = null;

        /// <summary>
        /// Symbols sharing the order symbol's group, loaded by getSymbolList; setOrder and the
        /// price-fetch methods pick the entry whose Symbol equals order.Symbol with Single, so
        /// exactly one match must be present.
        /// </summary>
        List<Ats.Model.YG.YgSymbolRt> symbolList = new List<Ats.Model.YG.YgSymbolRt>();
        /// <summary>
        /// Settlement terms from IYGTerm, refreshed by setValueDateDic; getNewPoint and
        /// getOffsetPrice map a tenor shortname to its TrmCd through this list.
        /// </summary>
        List<Ats.Model.YG.YgTerm> yt = new List<YgTerm>();
        /// <summary>
        /// Tenor shortname mapped to value date text "yyyy/MM/dd". getDeal, LoadData, getNewSpot
        /// and getOffsetPrice read it, and setValueDateDic always gives it a "SPOT" entry.
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        /// <summary>
        /// Deal summary control, placed into tableLayoutPanel9 on Load and filled by LoadData.
        /// </summary>
        DealSummaryUI summaryUI = new DealSummaryUI();
        /// <summary>
        /// The stored deal fetched by the order's FatherExecId in cal; LoadData reads its
        /// quantities, settlement date and tenor.
        /// </summary>
        private YgDealFxfwd po = null;
        /// <summary>
        /// Trade date, value date (both yyyyMMdd) and tenor of the stored deal, set in LoadData;
        /// getOffsetPrice uses them to rebuild a value date for today.
        /// </summary>
        string lastTradeDate = "";
        string lastValueDate = "";
        string lastTenor = "";
        /// <summary>
        /// Rate of the stored deal, 0 when it has none; each side-linking block and setInputPL1
        /// measure the hedge all-in against it.
        /// </summary>
        decimal lastpx = 0M;

        /// <summary>
        /// The current order, cast from the interface; the edit handlers expect it to be set before
        /// any control value changes.
        /// </summary>
        private NDFOrder order = null;
        /// <summary>
        /// Rows built by initSummary and exposed through DealSummary.
        /// </summary>
        private IList<SummaryRow> _dealSummary = null;

        private int orderHeight;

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

        //获取盘面交易类型
        public string SecurityType
        {
            get { return "NDFHedge"; }
        }

        /// <summary>
        /// 询价单
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get { return order; }
            set
            {
                // The as-cast leaves order null for any value that is not an NDFOrder, and the
                // three calls below would then throw on order.NoSides.
                order = value as NDFOrder;
                // Order matters: initSummary reads ValueDate and tenor before cal's getDeal
                // overwrites them with today's TOD values, and LoadData needs po and lastpx, which
                // cal sets.
                initSummary();
                cal();
                LoadData();
            }
        }

        private bool first = true;
        /// <summary>
        /// Set around the quiet writes in InitPrice so the handlers of pointControl1, 2, 4, 5, 7,
        /// 8, 10, 11 and priceControl1, 2 return at once instead of recomputing from controls not
        /// yet filled.
        /// </summary>
        private bool initFlag = false;
        /// <summary>
        /// Re-entrancy guards for paired point controls: while a handler writes its partner, its
        /// flag is true so the partner's handler skips writing back, which would otherwise loop,
        /// for instance 4 writing 3 and 3 writing 4.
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
        /// <summary>
        /// isPrice3Changed and isPrice4Changed are true while a client-price handler writes the
        /// matching margin control, so the margin handler does not recompute that same price.
        /// </summary>
        bool isPrice1Changed = false;
        bool isPrice2Changed = false;
        bool isPrice3Changed = false;
        bool isPrice4Changed = false;
        /// <summary>
        /// True while a margin handler or InitPrice writes a client price or margin directly, so
        /// the client-price handler does not derive the margin again from it.
        /// </summary>
        bool isMargin1Changed = false;
        bool isMargin2Changed = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ForceNDFHedgeUI1()
        {
            // Handlers are attached after InitializeComponent because the controls exist only
            // then; InitializeComponent itself hooks only the all-in labels' TextChanged and the
            // labels' Click events.
            InitializeComponent();
            //绑定价格、保证金和点差控件的变更事件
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
            this.Load += new EventHandler(ForceNDFHedgeUI1_Load);
            LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            // Applies the current skin colours right away; order is still null here, so the
            // InitControl step inside is skipped.
            LookAndFeel_StyleChanged(null, null);
        }

        /// <summary>
        /// 皮肤变更
        /// </summary>
        void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            // Any skin whose name ends in "Dark" gets grey header and date labels; every other
            // skin gets the green ones.
            if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                labelControl1.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);
                lbPairM.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);
                lbPairC.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);

                labelControl2.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                lbSpotDate.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                lbSettlType.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                lbValueDate.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                lbPairA.BackColor = System.Drawing.Color.FromArgb(107, 107, 107);
                lbSettlTypeLast.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                lbValueDateLast.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            }
            else
            {
                labelControl1.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                lbPairM.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                lbPairC.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);

                labelControl2.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                lbSpotDate.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                lbSettlType.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                lbValueDate.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                lbPairA.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                lbSettlTypeLast.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
                lbValueDateLast.BackColor = System.Drawing.Color.FromArgb(69, 189, 108);
            }
            // Once an order is loaded, reruns InitControl so the price, point and all-in controls
            // are repainted for the current theme as well.
            if (order != null && order.NoSides[0] != null)
            {
                InitControl(order.NoSides[0].Side);
            }
        }

        /// <summary>
        /// Reads the symbol's decimal settings from IYGPair and turns each into a format string;
        /// SpotDps 4 gives "{0:N4}", which shows 6.1283 as "6.1283" and adds group separators to
        /// larger values. order must already be set.
        /// </summary>
        void getDps()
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

        void ForceNDFHedgeUI1_Load(object sender, EventArgs e)
        {
            // The summary control is placed on Load into the top row, tableLayoutPanel9, which
            // spans all four layout columns.
            tableLayoutPanel9.Controls.Add(summaryUI);
        }

        #region 点差
        /// <summary>
        /// Market point changed: client point pointControl4 = new market point + spread
        /// pointControl3, e.g. 13.71 + (-5.00) = 8.71. The flag tells pointControl4's handler not
        /// to derive the spread back from this sum.
        /// </summary>
        private void pointControl1_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint1Changed = true;
            // PointValue is preferred over Value whenever it is set, as everywhere in this panel;
            // RefreshPoint writes both.
            RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value)).ToString());
            ispoint1Changed = false;
        }
        /// <summary>
        /// Same rule on the other column: client point pointControl5 = market point + spread
        /// pointControl6, e.g. 13.88 + 5.00 = 18.88.
        /// </summary>
        private void pointControl2_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint2Changed = true;
            RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value)).ToString());
            ispoint2Changed = false;
        }
        /// <summary>
        /// Spread changed: client point = market point + spread, then the bid all-in is recomputed.
        /// This handler is not gated by initFlag, and it is skipped while pointControl4's handler
        /// is deriving this spread, which stops a 3-4-3 loop.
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
        /// Client point changed: derives the spread as client minus market unless pointControl1 or
        /// 3 started the change, refreshes the bid all-in, and for a sell order links the all-in
        /// with the stored deal.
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
            //all In 和point联动
            if (order.Side == (int)Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.SideFlag.Sell)
            {
                // Sell linking: spotDifference is the stored rate minus the ask last all-in. When
                // positive, the bid all-in is lowered by it and the point by it times
                // 10^FwdToAllinDps, and the lowered all-in goes into BidAllIn and order.Price;
                // otherwise both pass through. Example: lastpx 6.1300, last all-in 6.1250,
                // difference 0.0050, so bid all-in 6.1313 becomes 6.1263 and point 13.71 becomes
                // 13.71 - 50 = -36.29.
                decimal tenT = decimal.Parse(Math.Pow(10, (double)FwdToAllinDps).ToString());
                decimal spotDifference = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal gg = 0M;
                if (spotDifference > 0)
                {
                    gg = decimal.Parse(lbBidAllIn.Text) - spotDifference;

                    RefreshPoint(pointControl16, ((decimal.Parse(temp)) - spotDifference * tenT).ToString());
                    labelControl4.Text = gg.ToString();
                    // OffsetPoint is rounded half away from zero to FwdPointDps places, e.g. two
                    // places turn -36.285 into -36.29; the else branch stores the point as it is.
                    order.NoSides[0].OffsetPoint = decimal.Round((decimal.Parse(temp)) - spotDifference * tenT, FwdPointDps, MidpointRounding.AwayFromZero);//对齐小数点
                    order.NoSides[0].BidAllIn = gg;
                    order.Price = gg.ToString();
                }
                else
                {
                    gg = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(temp).ToString());
                    labelControl4.Text = gg.ToString();
                    order.Price = gg.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
                // The cost box is recomputed after each linked change so it follows the latest
                // last all-in.
                setInputPL1();
            }
        }
        /// <summary>
        /// Mirror of pointControl4 for the other column: spread pointControl6 = client minus market
        /// point, ask all-in refreshed, and for a buy order the linking below runs.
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
            if (order.Side == (int)Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.SideFlag.Buy)
            {
                decimal tenT = decimal.Parse(Math.Pow(10, (double)FwdToAllinDps).ToString());
                // Buy linking: spotDifference is the stored rate minus the bid last all-in. When
                // negative, subtracting it raises the ask all-in and adds its size times
                // 10^FwdToAllinDps to the point. Example: lastpx 6.1200, last all-in 6.1250,
                // difference -0.0050, so ask all-in 6.132288 becomes 6.137288 and point 13.88
                // becomes 63.88. A zero or positive difference leaves both unchanged.
                decimal spotDifference = lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal gg = 0M;
                if (spotDifference < 0)
                {
                    gg = decimal.Parse(lbAskAllIn.Text) - spotDifference;
                    RefreshPoint(pointControl17, ((decimal.Parse(temp)) - spotDifference * tenT).ToString());
                    labelControl5.Text = lbAskAllIn.Text;
                    order.NoSides[0].OffsetPoint = decimal.Round((decimal.Parse(temp)) - spotDifference * tenT, FwdPointDps, MidpointRounding.AwayFromZero);//对齐小数点
                    // AskAllIn is written only in this adjusted branch, while order.Price and
                    // OffsetPoint are written in both branches.
                    order.NoSides[0].AskAllIn = gg;
                    order.Price = gg.ToString();
                }
                else
                {
                    gg = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(temp).ToString());
                    labelControl5.Text = gg.ToString();
                    order.Price = gg.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
                setInputPL1();
            }
        }
        /// <summary>
        /// Spread changed on this column: client point = spread + market point and the ask all-in
        /// is refreshed, skipped while pointControl5's handler is writing this spread.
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

        /// <summary>
        /// Offset row: pointControl10 = this point + spread pointControl9, in the same way as
        /// pointControl1 feeds pointControl4.
        /// </summary>
        private void pointControl7_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint7Changed = true;
            RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value)).ToString());
            ispoint7Changed = false;
        }
        /// <summary>
        /// Offset row, other column: pointControl11 = this point + spread pointControl12.
        /// </summary>
        private void pointControl8_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint8Changed = true;
            RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl12.PointValue != null ? pointControl12.PointValue : pointControl12.Value)).ToString());
            ispoint8Changed = false;
        }
        /// <summary>
        /// Offset spread changed: pointControl10 = spread + pointControl7; the last all-in label is
        /// then rebuilt by pointControl10's own handler, not here.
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
        /// Offset client point changed: derives pointControl9 unless 7 or 9 started the change,
        /// then in every case rebuilds the bid last all-in and, for a buy order, runs buy linking
        /// with pointControl5's point.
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
            int oriDps = order.NoSides[0].Dps;
            decimal tenT = decimal.Parse(Math.Pow(10, (double)FwdToAllinDps).ToString());
            // Last all-in = offset point / 10^FwdToAllinDps + client price priceControl4, e.g.
            // 13.88 / 10000 + 6.1309 = 6.132288.
            lbBidAllInLast.Text = ((decimal.Parse(obj) / tenT) + decimal.Parse(priceControl4.Price)).ToString();
            //all In 和point联动
            if (order.Side == (int)Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.SideFlag.Buy)
            {
                // Same buy linking as in pointControl5's handler, except that the point adjusted
                // is read from pointControl5 instead of the event argument.
                decimal spotDifference = lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal gg = 0M;
                if (spotDifference < 0)
                {
                    gg = decimal.Parse(lbAskAllIn.Text) - spotDifference;
                    RefreshPoint(pointControl17, ((decimal.Parse(pointControl5.Value)) - spotDifference * tenT).ToString());
                    labelControl5.Text = lbAskAllIn.Text;
                    order.NoSides[0].OffsetPoint = decimal.Round((decimal.Parse(pointControl5.Value)) - spotDifference * tenT, FwdPointDps, MidpointRounding.AwayFromZero);//对齐小数点
                    order.NoSides[0].AskAllIn = gg;
                    order.Price = gg.ToString();
                }
                else
                {
                    gg = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString());
                    labelControl5.Text = gg.ToString();
                    order.Price = gg.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
                setInputPL1();
            }
        }
        /// <summary>
        /// Offset point on the other column: derives pointControl12 unless 8 or 12 started the
        /// change, rebuilds the ask last all-in from priceControl3, then for a sell order runs sell
        /// linking with pointControl4's point.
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
            decimal tenT = decimal.Parse(Math.Pow(10, (double)FwdToAllinDps).ToString());
            lbAskAllInLast.Text = ((decimal.Parse(obj) / tenT) + decimal.Parse(priceControl3.Price)).ToString();
            //all In 和point联动
            if (order.Side == (int)Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.SideFlag.Sell)
            {
                // Sell linking as in pointControl4's handler, now against the ask last all-in just
                // rebuilt.
                decimal spotDifference = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal gg = 0M;
                if (spotDifference > 0)
                {
                    gg = decimal.Parse(lbBidAllIn.Text) - spotDifference;
                    RefreshPoint(pointControl16, ((decimal.Parse(pointControl4.Value)) - spotDifference * tenT).ToString());
                    labelControl4.Text = gg.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round((decimal.Parse(pointControl4.Value)) - spotDifference * tenT, FwdPointDps, MidpointRounding.AwayFromZero);//对齐小数点
                    order.NoSides[0].BidAllIn = gg;
                    order.Price = gg.ToString();
                }
                else
                {
                    gg = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString());
                    labelControl4.Text = gg.ToString();
                    order.Price = gg.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
                setInputPL1();
            }
        }
        /// <summary>
        /// Offset spread for this column: pointControl11 = spread + pointControl8, skipped while
        /// pointControl11's handler is writing this spread.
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

        #region 报价
        /// <summary>
        /// Market price changed: client price priceControl3 = market + margin / 10^PointToSpotDps,
        /// formatted to SpotDps places, e.g. 6.1288 + (-5 / 10000) = 6.1283.
        /// </summary>
        private void priceControl1_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice1Changed = true;
            decimal tenT = decimal.Parse(Math.Pow(10, (double)PointToSpotDps).ToString());
            RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(obj) + decimal.Parse(marginControl1.Value) / tenT), SpotDps);
            isPrice1Changed = false;
        }
        /// <summary>
        /// Other column: priceControl4 = priceControl2 + marginControl2 / 10^PointToSpotDps, e.g.
        /// 6.1299 + 5 / 10000 = 6.1304.
        /// </summary>
        private void priceControl2_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice2Changed = true;
            decimal tenT = decimal.Parse(Math.Pow(10, (double)PointToSpotDps).ToString());
            RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(obj) + decimal.Parse(marginControl2.Value) / tenT), SpotDps);
            isPrice2Changed = false;
        }
        /// <summary>
        /// Client price changed: unless a margin edit caused it, the margin is set back from the
        /// price difference and the bid all-in refreshed; the ask last all-in and sell linking then
        /// follow in every case.
        /// </summary>
        private void priceControl3_PriceChanged(string obj)
        {
            decimal tenT = decimal.Parse(Math.Pow(10, (double)FwdToAllinDps).ToString());
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                decimal tenT1 = decimal.Parse(Math.Pow(10, (double)PointToSpotDps).ToString());
                // Example: (6.1283 - 6.1288) × 10000 = -5; the N0 format below rounds away any
                // fraction of a unit.
                decimal margin = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * tenT1;
                marginControl1.Value = string.Format("{0:N0}", margin);
                RefreshAllin("Bid");
                isPrice3Changed = false;
            }
            // Rebuilt from pointControl11 and the new price so the linking below compares the
            // stored rate with the current client price.
            lbAskAllInLast.Text = ((decimal.Parse(pointControl11.Value) / tenT) + decimal.Parse(priceControl3.Price)).ToString();
            //all In 和point联动
            if (order.Side == (int)Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.SideFlag.Sell)
            {
                decimal spotDifference = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal gg = 0M;
                if (spotDifference > 0)
                {
                    gg = decimal.Parse(lbBidAllIn.Text) - spotDifference;
                    RefreshPoint(pointControl16, ((decimal.Parse(pointControl4.Value)) - spotDifference * tenT).ToString());
                    labelControl4.Text = gg.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round((decimal.Parse(pointControl4.Value)) - spotDifference * tenT, FwdPointDps, MidpointRounding.AwayFromZero);//对齐小数点
                    order.NoSides[0].BidAllIn = gg;
                    order.Price = gg.ToString();
                }
                else
                {
                    gg = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString());
                    labelControl4.Text = gg.ToString();
                    order.Price = gg.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
                setInputPL1();
            }
        }
        /// <summary>
        /// Other column: marginControl2 is derived from priceControl4 - priceControl2 unless a
        /// margin edit caused the change, the ask all-in is refreshed, then the bid last all-in and
        /// buy linking follow.
        /// </summary>
        private void priceControl4_PriceChanged(string obj)
        {
            decimal tenT = decimal.Parse(Math.Pow(10, (double)FwdToAllinDps).ToString());
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                decimal tenT1 = decimal.Parse(Math.Pow(10, (double)PointToSpotDps).ToString());
                decimal margin = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * tenT1;
                marginControl2.Value = string.Format("{0:N0}", margin);
                RefreshAllin("Ask");
                isPrice4Changed = false;
            }
            lbBidAllInLast.Text = ((decimal.Parse(pointControl10.Value) / tenT) + decimal.Parse(priceControl4.Price)).ToString();
            //all In 和point联动
            if (order.Side == (int)Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.SideFlag.Buy)
            {
                decimal spotDifference = lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal gg = 0M;
                if (spotDifference < 0)
                {
                    gg = decimal.Parse(lbAskAllIn.Text) - spotDifference;
                    RefreshPoint(pointControl17, ((decimal.Parse(pointControl5.Value)) - spotDifference * tenT).ToString());
                    labelControl5.Text = lbAskAllIn.Text;
                    order.NoSides[0].OffsetPoint = decimal.Round((decimal.Parse(pointControl5.Value)) - spotDifference * tenT, FwdPointDps, MidpointRounding.AwayFromZero);//对齐小数点
                    order.NoSides[0].AskAllIn = gg;
                    order.Price = gg.ToString();
                }
                else
                {
                    gg = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString());
                    labelControl5.Text = gg.ToString();
                    order.Price = gg.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
                setInputPL1();
            }
        }
        #endregion

        #region 保证金
        /// <summary>
        /// Margin changed: client price = market price + margin / 10^PointToSpotDps and the bid
        /// all-in is refreshed; skipped while priceControl3's handler is writing this margin, which
        /// breaks the price-margin loop.
        /// </summary>
        private void marginControl1_ValueChanged(string temp)
        {
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                decimal tenT = decimal.Parse(Math.Pow(10, (double)PointToSpotDps).ToString());
                RefreshPrice(priceControl3, string.Format(spotDps, decimal.Parse(priceControl1.Price) + decimal.Parse(temp) / tenT), SpotDps);
                RefreshAllin("Bid");
                isMargin1Changed = false;
            }
        }
        /// <summary>
        /// Same for the other column: priceControl4 from priceControl2 and this margin, then the
        /// ask all-in.
        /// </summary>
        private void marginControl2_ValueChanged(string temp)
        {
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                decimal tenT = decimal.Parse(Math.Pow(10, (double)PointToSpotDps).ToString());
                RefreshPrice(priceControl4, string.Format(spotDps, decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / tenT), SpotDps);
                RefreshAllin("Ask");
                isMargin2Changed = false;
            }
        }
        #endregion

        /// <summary>
        /// Each of these click handlers only calls Focus on its own label; none of them changes
        /// data.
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

        /// <summary>
        /// Ask all-in label changed, e.g. by RefreshAllin: for a buy order reruns buy linking so
        /// Price, OffsetPoint and the cost box follow the new all-in.
        /// </summary>
        private void lbAskAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == (int)Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.SideFlag.Buy)
            {
                decimal tenT = decimal.Parse(Math.Pow(10, (double)FwdToAllinDps).ToString());
                decimal spotDifference = lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal gg = 0M;
                if (spotDifference < 0)
                {
                    gg = decimal.Parse(lbAskAllIn.Text) - spotDifference;
                    RefreshPoint(pointControl17, ((decimal.Parse(pointControl5.Value)) - spotDifference * tenT).ToString());

                    labelControl5.Text = lbAskAllIn.Text;
                    order.NoSides[0].OffsetPoint = decimal.Round((decimal.Parse(pointControl5.Value)) - spotDifference * tenT, FwdPointDps, MidpointRounding.AwayFromZero);//对齐小数点
                    order.NoSides[0].AskAllIn = gg;
                    order.Price = gg.ToString();
                }
                else
                {
                    gg = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString());
                    labelControl5.Text = gg.ToString();
                    order.Price = gg.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
                setInputPL1();
            }
            // side 2 sends the all-in shown (setOrder): the final price shows it
            else labelControl5.Text = lbAskAllIn.Text;
        }

        /// <summary>
        /// Bid all-in label changed: for a sell order reruns sell linking against the ask last
        /// all-in; for other sides nothing happens here.
        /// </summary>
        private void lbBidAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == (int)Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.SideFlag.Sell)
            {
                decimal tenT = decimal.Parse(Math.Pow(10, (double)FwdToAllinDps).ToString());
                decimal spotDifference = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal gg = 0M;
                if (spotDifference > 0)
                {
                    gg = decimal.Parse(lbBidAllIn.Text) - spotDifference;
                    RefreshPoint(pointControl16, ((decimal.Parse(pointControl4.Value)) - spotDifference * tenT).ToString());
                    labelControl4.Text = gg.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round((decimal.Parse(pointControl4.Value)) - spotDifference * tenT, FwdPointDps, MidpointRounding.AwayFromZero);//对齐小数点
                    order.NoSides[0].BidAllIn = gg;
                    order.Price = gg.ToString();
                }
                else
                {
                    gg = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString());
                    labelControl4.Text = gg.ToString();
                    order.Price = gg.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
                setInputPL1();
            }
        }


        /// <summary>
        /// 设定界面详细报价信息
        /// </summary>
        void LoadData()
        {
            // Fills the summary control from the stored deal. The tframt values are its remaining
            // quantities and the dealedamt values its done quantities, both mapped to amount 1 or
            // 2 by the deal's currency; the tbfount values are the remainder after this order's
            // amount, converted at lastpx.
            decimal tframt2 = 0;
            decimal tbfount2 = 0;
            decimal tframt1 = 0;
            decimal tbfount1 = 0;
            decimal dealedamt1 = 0;
            decimal dealedamt2 = 0;
            decimal dealedrate = 0.0m;
            // Example: order USD/CNY with po.Currency "USD" puts Remaininglastqty into amount 1;
            // with "CNY" the two quantities swap places. Missing quantities count as 0.
            if (order.Symbol.Split('/')[0] == po.Currency)
            {
                tframt1 = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value : 0m;
                tframt2 = po.Remainingcallastqty.HasValue ? (po.Remainingcallastqty.Value) : 0m;
                dealedamt1 = po.Lastqty.HasValue ? po.Lastqty.Value : 0m;
                dealedamt2 = po.Calculatedccylastqty.HasValue ? po.Calculatedccylastqty.Value : 0m;
            }
            else
            {
                tframt2 = po.Remaininglastqty.HasValue ? (po.Remaininglastqty.Value) : 0m;
                tframt1 = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value : 0m;
                dealedamt1 = po.Calculatedccylastqty.HasValue ? po.Calculatedccylastqty.Value : 0m;
                dealedamt2 = po.Lastqty.HasValue ? po.Lastqty.Value : 0m;
            }
            // DealCCY "1" means the order's amount is in the first currency: remaining 1 = tframt1
            // - Amount1, then × lastpx, e.g. 3,000,000 - 1,000,000 = 2,000,000 and × 6.13 =
            // 12,260,000.
            if (order.NoSides[0].DealCCY == "1")
            {
                tbfount1 = tframt1 - (order.NoSides[0].Amount1);
                tbfount2 = tbfount1 * lastpx;
            }
            else
            {
                tbfount2 = tframt2 - (order.NoSides[0].Amount2);
                // A stored rate of 0 would make the division throw, so the converted amount is 0
                // instead.
                if (lastpx == 0)
                {
                    tbfount1 = 0;
                }
                else
                {
                    tbfount1 = tbfount2 / lastpx;
                }

            }
            // As in cal, a stored deal with no rate counts as 0.
            dealedrate = lastpx;
            // Kept for getOffsetPrice. Settldate must be yyyyMMdd, or the ParseExact calls below
            // throw FormatException.
            lastTradeDate = order.LastModifyDate;
            lastValueDate = po.Settldate;
            lastTenor = po.Maturitymonthyear;
            string lastVD = DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            lbValueDateLast.Text = lastVD;
            // Reverse lookup: finds which tenor's computed value date equals the stored settlement
            // date, and the loop keeps the last matching key if several tenors share that date. No
            // match labels the stored deal "Broken".
            if (ValueDateDic.ContainsValue(DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo)))
            {
                foreach (string key in ValueDateDic.Keys)
                {
                    if (ValueDateDic[key].Equals(lastVD))
                    {
                        lbSettlTypeLast.Text = key;
                    }
                }
            }
            else
            {
                lbSettlTypeLast.Text = "Broken";
            }
            // The dealt currency passed is the first part of the symbol for DealCCY "1" and the
            // second part otherwise.
            summaryUI.SetDeal1(order.FatherExecId,
                 lastTradeDate,
                 lastValueDate,
                 dealedamt1,
                 dealedamt2,
                 dealedrate
                 , order.Symbol, order.NoSides[0].Side.ToString(),
                  order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]);
            summaryUI.SetDeal(tframt1, tframt2);

        }

        /// <summary>
        /// Cost of the hedge: Pl = Amount1 × (last all-in - stored rate), using the bid last all-in
        /// when order.Side is 1 and the ask one otherwise.
        /// </summary>
        void setInputPL1()
        {
            // Handlers may run off the UI thread, so the call is re-posted through Invoke with a
            // parameterless delegate wrapping this method.
            if (InvokeRequired)
            {
                Ats.Foundation.Utils.Simple c = new Ats.Foundation.Utils.Simple(setInputPL1);
                this.Invoke(c);
            }
            else
            {
                if (order.Side == 1)
                    order.NoSides[0].Pl = (order.NoSides[0].Amount1) * (decimal.Parse(lbBidAllInLast.Text) - lastpx);
                else
                    order.NoSides[0].Pl = (order.NoSides[0].Amount1) * (decimal.Parse(lbAskAllInLast.Text) - lastpx);
                // Pl has just been assigned in both branches, so reading Value cannot meet a null
                // here.
                decimal pl = order.NoSides[0].Pl.Value;
                // Only losses are shown, as a positive N2 figure; gains show "0". Example:
                // 1,000,000 × (6.1250 - 6.1300) = -5,000 shows "5,000.00".
                inputBox1.EditValue = pl < 0 ? Math.Abs(pl).ToString("N2") : "0";
            }


        }
        /// <summary>
        /// Builds the label/value rows returned by DealSummary from the order as it arrives, before
        /// cal rewrites its dates; an empty pair separates the party rows from the deal rows.
        /// </summary>
        void initSummary()
        {
            string valueDate = order.NoSides[0].ValueDate;
            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", InquiryOrder.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", InquiryOrder.TakerGroup));
            // Client type text depends on IsYmClients for the order's TakerID.
            _dealSummary.Add(new SummaryRow("Client Type:", this.IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));
            _dealSummary.Add(new SummaryRow("Trader:", Brivalin.Common.LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", Brivalin.Common.LocalEnv.UserInfo.GroupName));
            _dealSummary.Add(new SummaryRow("Type:", "FWD"));
            _dealSummary.Add(new SummaryRow("TypeOfEvent:", "Hedge"));
            _dealSummary.Add(new SummaryRow("", ""));
            // Description reads like "I Buy USD 1,000,000.00" for side 2 and uses "Sell" for any
            // other side; currency and amount follow DealCCY as in the Dealt Ccy row.
            _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}", order.NoSides[0].Side == 2 ? "Buy" : "Sell", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1], string.Format("{0:N2}", (order.NoSides[0].DealCCY == "1" ? order.NoSides[0].Amount1 : order.NoSides[0].Amount2)))));
            _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
            _dealSummary.Add(new SummaryRow("Deal Amount:", string.Format("{0:N2}", (order.NoSides[0].DealCCY == "1" ? order.NoSides[0].Amount1 : order.NoSides[0].Amount2))));
            _dealSummary.Add(new SummaryRow("Instrument:", this.IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
            _dealSummary.Add(new SummaryRow("Spot:", order.NoSides[0].spotRate.ToString()));
            _dealSummary.Add(new SummaryRow("AllInRate:", order.Price));
            // The yyyyMMdd value date is cut into yyyy/MM/dd by position and followed by the tenor
            // in brackets; a value shorter than 8 characters makes Substring throw.
            _dealSummary.Add(new SummaryRow("Value Date:", valueDate.Substring(0, 4) + "/" + valueDate.Substring(4, 2) + "/" + valueDate.Substring(6, 2) + "(" + order.NoSides[0].ValueDateTenor + ")"));
        }
        public IList<SummaryRow> DealSummary { get { return _dealSummary; } }

        #region 操作界面
        /// <summary>
        /// Prepares everything that depends on the order: decimal settings and the value-date table
        /// first, then the stored deal and its rate, the title, the order's hedge fields, labels,
        /// prices and styling. getDps runs before the null check, so order must already be
        /// non-null.
        /// </summary>
        void cal()
        {
            getDps();
            setValueDateDic();
            if (order != null)
            {
                po = new YgDealFxfwd();
                // The new object is replaced by the service result; LoadData later dereferences
                // po, so this lookup must find the deal.
                po = iFXCDealBLLService.selectYgDealFxfwdByFatherID(order.FatherExecId);
                // A stored deal without a rate gives lastpx 0, which LoadData guards against
                // before dividing.
                lastpx = po.Lastpx.HasValue ? po.Lastpx.Value : 0M;
                NoSideNDF noSide = order.NoSides[0];
                string buyOrSell = string.Format("{0:N2}", noSide.Amount1);
                string p1 = order.Symbol.Split('/')[0]; string p2 = order.Symbol.Split('/')[1];
                p1 = buyOrSell + " " + p1;
                // Title example: side 1, Amount1 1,000,000 and USD/CNY give "Bank Sell
                // 1,000,000.00 USD vs CNY @yyyy/MM/dd(tenor) price", using the order's value date
                // before getDeal changes it.
                changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}", noSide.Side == 1 ? "Sell" : "Buy", p1, p2, DateTime.ParseExact(noSide.ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo) + "(" + noSide.ValueDateTenor + ")", order.Price));
                // getDeal must run before InitLable and InitPrice, because it sets SpotDate,
                // ValueDate and the offset point fields they read.
                getDeal();
                InitLable(order);
                InitPrice(order);
                InitControl(noSide.Side);
                // A bad SymbolID or failed cache lookup is only logged; symbolList then keeps its
                // earlier contents.
                try
                {
                    if (!string.IsNullOrEmpty(noSide.SymbolID))
                    {
                        getSymbolList(decimal.Parse(noSide.SymbolID));
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }
        }
        /// <summary>
        /// Looks up the symbol by id to learn its group, then caches every symbol of that group.
        /// </summary>
        void getSymbolList(decimal symbolId)
        {
            Ats.Model.YG.YgSymbolRt ys = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(ys.SymbolGroupId);
        }

        #region 业务处理
        /// <summary>
        /// Turns the incoming quote into the starting state of the hedge: the offset fields start
        /// from the opposite side's points and spreads, the market copies start equal to the client
        /// values, and the order is retagged for today with tenor TOD.
        /// </summary>
        void getDeal()
        {
            NoSideNDF noSide = order.NoSides[0];
            noSide.offsetMKAskFwdPoint = noSide.offsetAskFwdPoint = noSide.BidForwardPoint;
            noSide.offsetMKBidFwdPoint = noSide.offsetBidFwdPoint = noSide.AskForwardPoint;
            noSide.offsetMKAskFwdSpread = noSide.offsetAskFwdSpread = noSide.BidFwdSpread;
            noSide.offsetBidFwdSpread = noSide.offsetMKBidFwdSpread = noSide.AskFwdSpread;
            noSide.MKBidSpot = noSide.BidSpot;
            noSide.MKAskSpot = noSide.AskSpot;
            noSide.MKAskVolumeMargin = noSide.AskVolumeMargin;
            noSide.MKBidVolumeMargin = noSide.BidVolumeMargin;
            noSide.MKBidForwardPoint = noSide.BidForwardPoint;
            noSide.MKAskForwardPoint = noSide.AskForwardPoint;
            noSide.MKAskFwdSpread = noSide.AskFwdSpread;
            noSide.MKBidFwdSpread = noSide.BidFwdSpread;
            order.TypeOfEvent = "h";
            // SPOT is always present because setValueDateDic adds it when the terms lack it; the
            // slashes are stripped back to yyyyMMdd.
            noSide.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
            order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            noSide.ValueDateTenor = "TOD";
            // Without a TOD term ValueDate becomes null, and the ParseExact in InitLable then
            // throws.
            noSide.ValueDate = ValueDateDic.ContainsKey("TOD") ? ValueDateDic["TOD"].Replace("/", "") : null;
        }
        /// <summary>
        /// Writes pair headers and dates, re-invoking itself on the UI thread when needed; pair
        /// "USD/CNY" becomes "USD.CNY-Market".
        /// </summary>
        void InitLable(object obj)
        {
            if (InvokeRequired)
            {
                SimpleLable c = new SimpleLable(InitLable);
                this.Invoke(c, new object[] { obj });
            }
            else
            {
                NDFOrder order = obj as NDFOrder;
                NoSideNDF noSide = order.NoSides[0];
                lbPairM.Text = order.Symbol.Replace("/", ".") + "-Market";
                lbPairC.Text = order.Symbol.Replace("/", ".") + "-Client";
                lbPairA.Text = order.Symbol.Replace("/", ".") + "-All In";
                lbSettlType.Text = order.NoSides[0].ValueDateTenor;
                // SpotDate and ValueDate must be yyyyMMdd; getDeal has just produced them from
                // ValueDateDic.
                lbSpotDate.Text = DateTime.ParseExact(order.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                lbValueDate.Text = DateTime.ParseExact(order.NoSides[0].ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            }
        }
        /// <summary>
        /// Loads the order's quote into the columns, from the bid fields for side 2 and from the
        /// ask fields for any other side. Market spot, market point and offset point go in under
        /// initFlag so their handlers stay quiet; the client price is written before
        /// pointControl10, whose handler reads priceControl4.
        /// </summary>
        void InitPrice(object obj)
        {
            if (InvokeRequired)
            {
                SimplePrice c = new SimplePrice(InitPrice);
                this.Invoke(c, new object[] { obj });
            }
            else
            {
                // nb turns a margin in units into price: with PointToSpotDps 4, a margin of 5 adds
                // 0.0005.
                decimal nb = decimal.Parse(Math.Pow(10, (double)PointToSpotDps).ToString());
                NDFOrder order = obj as NDFOrder;
                NoSideNDF noSide = order.NoSides[0];
                if (noSide.Side == 2)
                {
                    initFlag = true;
                    RefreshPrice(priceControl2, noSide.BidSpot != null ? noSide.BidSpot.ToString() : "0", SpotDps);
                    RefreshPoint(pointControl2, noSide.BidForwardPoint != null ? noSide.BidForwardPoint.ToString() : "0");
                    RefreshPoint(pointControl7, noSide.offsetMKAskFwdPoint != null ? noSide.offsetAskFwdPoint.ToString() : "0");
                    initFlag = false;

                    // Client spot = bid spot + margin / nb, e.g. 6.1299 + 5 / 10000 = 6.1304; a
                    // missing spot shows 0.
                    RefreshPrice(priceControl4, noSide.BidSpot != null ? (noSide.BidSpot.Value + noSide.BidVolumeMargin / nb).ToString() : "0", SpotDps);
                    // The flag stops marginControl2's handler from recomputing priceControl4,
                    // which was just written directly.
                    isMargin2Changed = true;
                    marginControl2.Value = string.Format("{0:N0}", noSide.BidVolumeMargin);
                    isMargin2Changed = false;
                    // When this raises the spread handler, it fills pointControl5 = spread +
                    // market point and refreshes the ask all-in.
                    RefreshPoint(pointControl6, noSide.BidFwdSpread.ToString());
                    // Offset client point = offset point + offset spread; pointControl10's handler
                    // then derives pointControl9 and the bid last all-in.
                    RefreshPoint(pointControl10, noSide.offsetAskFwdPoint != null ? (noSide.offsetAskFwdPoint + noSide.offsetAskFwdSpread).ToString() : "0");
                }
                else
                {
                    // Ask-field version of the branch above, with the same write order and flags.
                    initFlag = true;
                    RefreshPrice(priceControl2, noSide.AskSpot != null ? noSide.AskSpot.ToString() : "0", SpotDps);
                    RefreshPoint(pointControl2, noSide.AskForwardPoint != null ? noSide.AskForwardPoint.ToString() : "0");
                    RefreshPoint(pointControl7, noSide.offsetMKBidFwdPoint != null ? noSide.offsetBidFwdPoint.ToString() : "0");
                    initFlag = false;

                    RefreshPrice(priceControl4, noSide.AskSpot != null ? (noSide.AskSpot.Value + noSide.AskVolumeMargin / nb).ToString() : "0", SpotDps);
                    isMargin2Changed = true;
                    marginControl2.Value = string.Format("{0:N0}", noSide.AskVolumeMargin);
                    isMargin2Changed = false;
                    RefreshPoint(pointControl6, noSide.AskFwdSpread.ToString());
                    RefreshPoint(pointControl10, noSide.offsetBidFwdPoint != null ? (noSide.offsetBidFwdPoint + noSide.offsetBidFwdSpread).ToString() : "0");
                }
            }
        }
        /// <summary>
        /// Normalises the number text and writes it to both PointValue and Value, since the
        /// handlers read PointValue first and fall back to Value.
        /// </summary>
        void RefreshPoint(PointControl pointControl, string str)
        {
            if (InvokeRequired)
            {
                PointDel c = new PointDel(RefreshPoint);
                this.Invoke(c, new object[] { pointControl, str });
            }
            else
            {
                // Text that decimal.Parse rejects throws FormatException here before either
                // property is touched.
                str = ForceNDFHedgeUI1.DecimalToString(str);
                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }
        ///   <summary> 
        ///   如果你不希望把1显示为1.0，而是显示为1，用本方法。 
        ///   注意：1.困扰你的问题：0.00显示为0   2.本方法会把12.300处理完12.3。 
        ///   </summary> 
        ///   <param name="d">源数</param> 
        ///   <returns>返回处理完毕后的字符串格式</returns> 
        public static string DecimalToString(string d)
        {
            // Parses in the current culture and formats with "#0.######": at least one integer
            // digit and at most six decimals, rounding beyond that, e.g. 1.23456789 gives
            // "1.234568".
            string dr;
            dr = decimal.Parse(d).ToString("#0.######");
            return dr;
        }
        /// <summary>
        /// Recomputes one all-in label: "Bid" = priceControl3 + pointControl4 / 10^FwdToAllinDps
        /// and "Ask" = priceControl4 + pointControl5 / 10^FwdToAllinDps; any other text does
        /// nothing. Example: 6.1309 + 13.88 / 10000 = 6.132288.
        /// </summary>
        void RefreshAllin(string str)
        {
            if (InvokeRequired)
            {
                AllInDel c = new AllInDel(RefreshAllin);
                this.Invoke(c, new object[] { str });
            }
            else
            {
                decimal nb = decimal.Parse(Math.Pow(10, (double)FwdToAllinDps).ToString());
                if (str == "Bid")
                {
                    // When the text changes, the label's TextChanged handler runs the side linking
                    // with the new value.
                    lbBidAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value) / nb).ToString();
                }
                else if (str == "Ask")
                {
                    lbAskAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value) / nb).ToString();
                }
            }
        }
        /// <summary>
        /// Formats the price to dps places, stores it in Price, and splits it for display into
        /// Value1 (integer part plus all but the last two decimals) and Value2 (the last two).
        /// Example: 6.1309 with dps 4 gives Value1 "6.13", Value2 "09" and mask "f2".
        /// </summary>
        void RefreshPrice(PriceControl1 priceControl, string price, int dps)
        {
            if (InvokeRequired)
            {
                SimpleDps c = new SimpleDps(RefreshPrice);
                this.Invoke(c, new object[] { priceControl, price, dps });
            }
            else
            {
                // The N format adds group separators of the current culture, and the split below
                // expects '.' as the decimal separator.
                price = string.Format("{0:N" + dps.ToString() + "}", decimal.Parse(price));
                priceControl.Price = price;
                // With fewer than two places nothing is held back: Value1 is the integer part and
                // Value2 any decimals.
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
                    priceControl.PriceMask = "f" + (dps - 2).ToString();
                    if (price.Contains("."))
                    {
                        // Substring(0, dps - 2) keeps all but the last two decimals; with dps 2,
                        // 6.13 gives Value1 "6." and Value2 "13".
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        // Value2 is whatever remains once Value1 is removed from the text; an
                        // empty remainder shows as "00".
                        string str = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(str))
                        {
                            priceControl.Value2 = str;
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
        /// Sets decimals on all four price controls and per-theme colours: theme "black" gets the
        /// dark set, "white" and any other name the light set. Both sets enable editing of the same
        /// controls and show pointControl17 and labelControl5, which InitializeComponent hides.
        /// </summary>
        void InitControl(int a)
        {
            if (InvokeRequired)
            {
                SimpleControl c = new SimpleControl(InitControl);
                this.Invoke(c, new object[] { a });
            }
            else
            {
                priceControl1.Dps = SpotDps;
                priceControl2.Dps = SpotDps;
                priceControl3.Dps = SpotDps;
                priceControl4.Dps = SpotDps;
                switch (Frame.Utils.ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        priceControl1.Color = "51";
                        priceControl2.Color = "L";
                        priceControl3.Color = "51";
                        priceControl4.Color = "L";
                        // EditEnable is set only on priceControl4, marginControl2 and
                        // pointControl5, 6, 7, 9 and 10; every other control keeps the
                        // non-editable state from InitializeComponent.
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
                        lbAskAllIn.Appearance.BackColor = System.Drawing.Color.Black;
                        pointControl7.Color = "L";
                        pointControl7.EditEnable = true;
                        pointControl8.Color = "51";
                        pointControl9.Color = "B";
                        pointControl9.EditEnable = true;
                        pointControl10.Color = "L";
                        pointControl10.EditEnable = true;
                        pointControl11.Color = "51";
                        pointControl12.Color = "B";
                        lbBidAllInLast.Appearance.BackColor = System.Drawing.Color.Black;
                        lbAskAllInLast.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                        pointControl17.Color = "51";
                        labelControl5.Appearance.BackColor = System.Drawing.Color.Black;
                        pointControl17.Visible = true;
                        labelControl5.Visible = true;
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
                        pointControl7.Color = "Y";
                        pointControl7.EditEnable = true;
                        pointControl8.Color = "G";
                        pointControl9.Color = "C";
                        pointControl9.EditEnable = true;
                        pointControl10.Color = "C";
                        pointControl10.EditEnable = true;
                        pointControl11.Color = "G";
                        pointControl12.Color = "G2";
                        lbBidAllInLast.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                        lbAskAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
                        pointControl17.Color = "G";
                        labelControl5.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                        pointControl17.Visible = true;
                        labelControl5.Visible = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Rebuilds ValueDateDic from IYGTerm: a SPOT date goes in first if no term has that
        /// shortname, then one date per term. A repeated shortname makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        void setValueDateDic()
        {
            ValueDateDic.Clear();
            yt = IYGTerm.GetTerms();
            // Checking the shortnames first keeps SPOT from being added twice, which would make
            // the loop's Add throw.
            if (!(yt.Select(po => po.Shortname).ToArray()).Contains("SPOT"))
            {
                string vdSp = ValueDate(order.Symbol, "SPOT");
                ValueDateDic.Add("SPOT", vdSp);
            }
            foreach (Ats.Model.YG.YgTerm ty in yt)
            {
                string vd = ValueDate(order.Symbol, ty.Shortname);
                ValueDateDic.Add(ty.Shortname, vd);
            }
        }
        /// <summary>
        /// Computes a value date by handing the pair, the environment's SystemDate and the tenor
        /// name to ICalender.AdvanceDateSimple. SystemDate is parsed as an int, so it must be
        /// digits only; the invariant culture keeps '/' as the separator under any local culture.
        /// </summary>
        string ValueDate(string pair, string period)
        {
            string vd = "";
            string systemDate = "";
            systemDate = Brivalin.Common.LocalEnv.SystemEnv.GetEnvironment("SystemDate");
            vd = ICalender.AdvanceDateSimple(pair, int.Parse(systemDate), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            return vd;
        }
        #endregion

        #region 询价单

        /// <summary>
        /// 得到新的Spot
        /// </summary>
        void getNewSpot()
        {
            // Fetches a fresh market spot for the SPOT date, bypassing the cache. A valid price
            // sets the market spots and derives client spots by adding each side's margin / nb; a
            // null or invalid result clears all four spots.
            NoSideNDF noSide = order.NoSides[0];
            decimal nb = decimal.Parse(Math.Pow(10, (double)PointToSpotDps).ToString());
            // Instrument is the OfrGrpgId of the order's symbol in symbolList; Single throws
            // unless exactly one entry matches.
            PriceParas pp = new PriceParas
            {
                Date = ValueDateDic["SPOT"].Replace("/", ""),
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache = false,
            };
            ExtOfrPrice price = IExtPrice.GetNewPrice(pp);
            if (price != null)
            {
                if (price.IsValid)
                {
                    noSide.MKBidSpot = price.Spot_Buy_Prc;
                    noSide.MKAskSpot = price.Spot_Sell_Prc;
                    // Example: market bid 6.1288 with margin -5 and nb 10000 gives client bid
                    // 6.1283; a missing market side nulls only that client side.
                    if (noSide.MKBidSpot != null)
                        noSide.BidSpot = noSide.MKBidSpot.Value + noSide.MKBidVolumeMargin / nb;
                    else
                        noSide.BidSpot = null;
                    if (noSide.MKAskSpot != null)
                        noSide.AskSpot = noSide.MKAskSpot.Value + noSide.MKAskVolumeMargin / nb;
                    else
                        noSide.AskSpot = null;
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
        /// <summary>
        /// 得到新的Point
        /// </summary>
        void getNewPoint()
        {
            // Fetches fresh forward points for the order's value date, bypassing the cache; a
            // Broken tenor sends no tenor code. Client points = market points + spreads, and
            // prices = spot + points / 10^FwdToAllinDps for both client and market.
            PriceParas pp = new PriceParas
            {
                Date = order.NoSides[0].ValueDate,
                Tenor = order.NoSides[0].ValueDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].ValueDateTenor.Equals(obj.Shortname)).TrmCd,
            };
            decimal te = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId;
            pp.Instrument = te.ToString();
            pp.Symbol = order.Symbol;
            pp.Type = "02";
            pp.IsCache = false;
            PriceParas priceParas = pp;
            ExtOfrPrice ExtOfrPrice = IExtPrice.GetNewPrice(priceParas);
            NoSideNDF noSide = order.NoSides[0];
            if (ExtOfrPrice != null)
            {
                if (ExtOfrPrice.IsValid)
                {
                    // Spot must already be loaded, e.g. by getNewSpot, since the prices below stay
                    // null while a spot is null.
                    noSide.MKBidForwardPoint = ExtOfrPrice.Buy_Swppt_Num;
                    noSide.MKAskForwardPoint = ExtOfrPrice.Sell_Swppt_Num;
                    if (noSide.MKBidForwardPoint != null)
                        noSide.BidForwardPoint = noSide.MKBidForwardPoint.Value + noSide.MKBidFwdSpread;
                    else
                        noSide.BidForwardPoint = null;
                    if (noSide.MKAskForwardPoint != null)
                        noSide.AskForwardPoint = noSide.MKAskForwardPoint.Value + noSide.MKAskFwdSpread;
                    else
                        noSide.AskForwardPoint = null;

                    decimal tenT = decimal.Parse(Math.Pow(10, (double)FwdToAllinDps).ToString());
                    if (noSide.BidSpot != null && noSide.BidForwardPoint != null)
                    {
                        // Example: bid spot 6.1283 and bid point 8.71 with FwdToAllinDps 4 give
                        // 6.1283 + 0.000871 = 6.129171.
                        noSide.BidPrice = noSide.BidSpot + ((noSide.BidForwardPoint) / tenT);
                        noSide.MKBidPrice = noSide.MKBidSpot + ((noSide.MKBidForwardPoint) / tenT);
                    }
                    else
                    {
                        noSide.BidPrice = null;
                        noSide.MKBidPrice = null;
                    }
                    if (noSide.AskSpot != null && noSide.AskForwardPoint != null)
                    {
                        noSide.AskPrice = noSide.AskSpot + ((noSide.AskForwardPoint) / tenT);
                        noSide.MKAskPrice = noSide.MKAskSpot + ((noSide.MKAskForwardPoint) / tenT);
                    }
                    else
                    {
                        noSide.AskPrice = null;
                        noSide.MKAskPrice = null;
                    }
                }
                else
                {
                    // A quote that is null or invalid clears points and prices on both sides, so
                    // later reads see null for every one of them.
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
        /// <summary>
        /// 得到偏移之后的offsetMKFwdPoint
        /// </summary>
        void getOffsetPrice()
        {

            // Fetches current forward points for the stored deal's maturity and stores them, plus
            // the offset spreads, in the offset fields. A named tenor takes its date from
            // ValueDateDic; for Broken the stored deal's day count from trade to value date is
            // added to today, e.g. 30 days gives today + 30.
            string valueDate = "";
            if (lastTenor != "Broken")
            {
                valueDate = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            {
                // Both stored dates must be yyyyMMdd; LoadData fills them, so it has to have run
                // first.
                int days = (DateTime.ParseExact(lastValueDate, "yyyyMMdd", null) - DateTime.ParseExact(lastTradeDate, "yyyyMMdd", null)).Days;
                DateTime dt = DateTime.Now;
                dt = dt.AddDays(days);
                valueDate = dt.ToString("yyyyMMdd");
            }
            PriceParas pp = new PriceParas
            {
                Date = valueDate,
                Tenor = lastTenor == "Broken" ? null : yt.Single(obj => lastTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = order.Symbol,
                Type = "02",
                IsCache = false,
            };
            ExtOfrPrice ExtOfrPrice = IExtPrice.GetNewPrice(pp);
            NoSideNDF noSide = order.NoSides[0];
            if (ExtOfrPrice != null)
            {
                if (ExtOfrPrice.IsValid)
                {
                    // Client offset points = market offset points + offset spreads; a missing
                    // market side nulls only that client side.
                    noSide.offsetMKBidFwdPoint = ExtOfrPrice.Buy_Swppt_Num;
                    noSide.offsetMKAskFwdPoint = ExtOfrPrice.Sell_Swppt_Num;
                    if (noSide.offsetMKBidFwdPoint != null)
                        noSide.offsetBidFwdPoint = noSide.offsetMKBidFwdPoint.Value + noSide.offsetMKBidFwdSpread;
                    else
                        noSide.offsetBidFwdPoint = null;
                    if (noSide.offsetMKAskFwdPoint != null)
                        noSide.offsetAskFwdPoint = noSide.offsetMKAskFwdPoint.Value + noSide.offsetMKAskFwdSpread;
                    else
                        noSide.offsetAskFwdPoint = null;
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
        /// <summary>
        /// Copies the editable controls back into the order: for side 1 into the ask and offset-bid
        /// fields, for any other side into the bid and offset-ask fields, and sets that side's
        /// price to client price + client point / 10^FwdToAllinDps.
        /// </summary>
        void setOrder()
        {
            NoSideNDF noSide = order.NoSides[0];
            decimal tenT = decimal.Parse(Math.Pow(10, (double)FwdToAllinDps).ToString());
            decimal nb = decimal.Parse(Math.Pow(10, (double)PointToSpotDps).ToString());
            if (noSide.Side == 1)
            {
                // Each parse throws if its control holds text decimal.Parse rejects, leaving the
                // order partly updated.
                noSide.AskSpot = decimal.Parse(priceControl2.Price);
                noSide.AskVolumeMargin = decimal.Parse(marginControl2.Value);
                noSide.AskForwardPoint = decimal.Parse(pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value);
                noSide.AskFwdSpread = decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value);
                noSide.offsetBidFwdPoint = decimal.Parse(pointControl7.PointValue != null ? pointControl7.PointValue : pointControl7.Value);
                noSide.offsetBidFwdSpread = decimal.Parse(pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value);
                noSide.AskPrice = decimal.Parse(priceControl4.Price) + (decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value) / tenT);
                // the side 1 handlers add the margin again (the earlier leg's all-in already holds it): the order takes the all-in shown
                order.Price = noSide.AskPrice.ToString();
            }
            else
            {
                noSide.BidSpot = decimal.Parse(priceControl2.Price);
                noSide.BidVolumeMargin = decimal.Parse(marginControl2.Value);
                noSide.BidForwardPoint = decimal.Parse(pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value);
                noSide.BidFwdSpread = decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value);
                noSide.offsetAskFwdPoint = decimal.Parse(pointControl7.PointValue != null ? pointControl7.PointValue : pointControl7.Value);
                noSide.offsetAskFwdSpread = decimal.Parse(pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value);
                noSide.BidPrice = decimal.Parse(priceControl4.Price) + (decimal.Parse(pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value) / tenT);
                // the side 2 handlers price on the bid row, which this panel doesn't fill: the order takes the all-in shown
                order.Price = noSide.BidPrice.ToString();
            }
            // spotRate adds the margin to the spot just read from priceControl2, e.g. 6.1299 + 5 /
            // 10000 = 6.1304.
            noSide.spotRate = noSide.Side == 1 ? noSide.AskSpot + (noSide.AskVolumeMargin / nb) : noSide.BidSpot + (noSide.BidVolumeMargin / nb);
            // fwdPoint = market point + spread, e.g. 13.88 + 5.00 = 18.88.
            noSide.fwdPoint = noSide.Side == 1 ? (noSide.AskForwardPoint + noSide.AskFwdSpread) : (noSide.BidForwardPoint + noSide.BidFwdSpread);
            // Single throws unless symbolList holds exactly one entry for the order's symbol.
            noSide.SymbolID = (symbolList.Single(obj => order.Symbol.Equals(obj.Symbol))).SymbolId.ToString();
            order.OrdType = "W";
            order.Action = InquiryOrderAction.SubmitInput;
        }
        /// <summary>
        /// Raised with the title built in cal; changeTitle stores it in currentTitle only when a
        /// handler is attached.
        /// </summary>
        public event ChangedStrDel ChangeTitle;
        string currentTitle;
        void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }

        /// <summary>
        /// 当询价单确认的时候， order 里面的的货币是根据 dealccy的方向转化好的 ，报价部分也需要转化。
        /// </summary>
        public void changeTitlePrice()
        {
            // setOrder runs first so order.Price holds the all-in shown before the amounts are
            // derived from it.
            setOrder();
            if (order != null)
            {
                NoSideNDF noSide = order.NoSides[0];
                string buyOrSell = "{0:N2}";
                if (noSide.DealCCY == "1")  // DealCCY为1 表示 金额1报价为主 
                {
                    // Amount2 = Amount1 × price, rounded to two places through N2 text, e.g.
                    // 1,000,000 × 6.132288 = 6,132,288.00.
                    noSide.Amount2 = decimal.Parse(string.Format(buyOrSell, noSide.Amount1 * decimal.Parse(order.Price)));
                }
                else
                {
                    // An empty or zero price returns early and leaves Amount1 as it was instead of
                    // dividing by zero.
                    if (string.IsNullOrEmpty(order.Price) || decimal.Parse(order.Price) == 0)
                    {
                        return;
                    }
                    else
                    {
                        // Example: 6,132,288 / 6.132288 = 1,000,000.00.
                        noSide.Amount1 = decimal.Parse(string.Format(buyOrSell, noSide.Amount2 / decimal.Parse(order.Price)));
                    }
                }
            }
        }

        /// <summary>
        /// 当价格需要重新询价更新的时候触发的函数。
        /// </summary>
        public void Lastest()
        {
            
        }
        #endregion
        public bool ValidateValues(bool flag)
        {
            return true;
        }
        #endregion
        /// <summary>
        /// 询价的时候点不允许输入
        /// </summary>
        /// <param name="flag"></param>
        public void SetEnable(bool flag)
        {
            // Enables or disables the whole panel, child controls included, re-invoking itself on
            // the UI thread when called from another thread.
            if (InvokeRequired)
            {
                SimpleBool c = new SimpleBool(SetEnable);
                this.Invoke(c, new object[] { flag });
            }
            else
            {
                this.Enabled = flag;
            }

        }
        #region 委托
        /// <summary>
        /// Delegate types used to re-invoke the methods above through Control.Invoke; each
        /// signature matches the method it wraps.
        /// </summary>
        delegate void PointDel(PointControl obj, string str);
        delegate void AllInDel(string str);
        delegate void SimpleDps(PriceControl1 obj, string str1, int a);
        delegate void SimpleControl(int a);
        delegate void SimpleBool(bool flag);
        delegate void SimpleLable(object obj);
        delegate void SimplePrice(object obj);
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the components container when disposing; the base class then disposes the child
        /// controls, including the summary added on Load.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a four-column table whose 90-pixel top row hosts the summary, whose
        /// second row holds the date column and the Market, Client and All In columns, and whose
        /// third row holds the cost box. Each price column has a header label over a four-row grid:
        /// price and margin, point and spread, offset point and spread, and a hidden fourth row.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblyMFwd = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lbAskAllIn = new DevExpress.XtraEditors.LabelControl();
            this.lbBidAllInLast = new DevExpress.XtraEditors.LabelControl();
            this.lbBidAllIn = new DevExpress.XtraEditors.LabelControl();
            this.lbAskAllInLast = new DevExpress.XtraEditors.LabelControl();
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
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lbValueDate = new DevExpress.XtraEditors.LabelControl();
            this.lbSettlType = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbSpotDate = new DevExpress.XtraEditors.LabelControl();
            this.lbSettlTypeLast = new DevExpress.XtraEditors.LabelControl();
            this.lbValueDateLast = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.inputBox1 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.pointControl16 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.marginControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.pointControl6 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.priceControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.pointControl5 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.priceControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.pointControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl17 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl18 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl10 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl11 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl12 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl15 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl14 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl13 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.marginControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
            this.priceControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.priceControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.pointControl7 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl8 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.pointControl9 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
            this.tblyMFwd.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputBox1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tblyMFwd
            // 
            this.tblyMFwd.ColumnCount = 4;
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33f));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20f));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30f));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67f));
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel4, 3, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel3, 2, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tblyMFwd.Controls.Add(this.tableLayoutPanel10, 0, 2);
            this.tblyMFwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyMFwd.Location = new System.Drawing.Point(0, 0);
            this.tblyMFwd.Margin = new System.Windows.Forms.Padding(0);
            this.tblyMFwd.Name = "tblyMFwd";
            this.tblyMFwd.RowCount = 5;
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90f));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150f));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0f));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tblyMFwd.Size = new System.Drawing.Size(580, 313);
            this.tblyMFwd.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbPairA, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(483, 90);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75f));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(97, 150);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0f));
            this.tableLayoutPanel8.Controls.Add(this.lbAskAllIn, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.labelControl4, 1, 3);
            this.tableLayoutPanel8.Controls.Add(this.lbBidAllInLast, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.lbAskAllInLast, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.labelControl5, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.lbBidAllIn, 1, 1);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 4;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33f));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33f));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33f));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.34f));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(97, 113);
            this.tableLayoutPanel8.TabIndex = 4;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Location = new System.Drawing.Point(0, 87);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(97, 26);
            this.labelControl5.TabIndex = 6;
            this.labelControl5.Text = "6.132288";
            this.labelControl5.Visible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Location = new System.Drawing.Point(97, 87);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(1, 26);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "6.131288";
            this.labelControl4.Visible = false;
            // 
            // lbAskAllIn
            // 
            this.lbAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.lbAskAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
            this.lbAskAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbAskAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbAskAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbAskAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbAskAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbAskAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAskAllIn.Location = new System.Drawing.Point(0, 37);
            this.lbAskAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbAskAllIn.Name = "lbAskAllIn";
            this.lbAskAllIn.Size = new System.Drawing.Size(97, 25);
            this.lbAskAllIn.TabIndex = 4;
            this.lbAskAllIn.Text = "6.132288";
            this.lbAskAllIn.TextChanged += new System.EventHandler(this.lbAskAllIn_TextChanged);
            this.lbAskAllIn.Click += new System.EventHandler(this.lbAskAllIn_Click);
            // 
            // lbBidAllInLast
            // 
            this.lbBidAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbBidAllInLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
            this.lbBidAllInLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbBidAllInLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbBidAllInLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbBidAllInLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbBidAllInLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbBidAllInLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBidAllInLast.Location = new System.Drawing.Point(0, 62);
            this.lbBidAllInLast.Margin = new System.Windows.Forms.Padding(0);
            this.lbBidAllInLast.Name = "lbBidAllInLast";
            this.lbBidAllInLast.Size = new System.Drawing.Size(97, 25);
            this.lbBidAllInLast.TabIndex = 5;
            this.lbBidAllInLast.Text = "0";
            // 
            // lbBidAllIn
            // 
            this.lbBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbBidAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
            this.lbBidAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbBidAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbBidAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbBidAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbBidAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbBidAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBidAllIn.Location = new System.Drawing.Point(97, 37);
            this.lbBidAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbBidAllIn.Name = "lbBidAllIn";
            this.lbBidAllIn.Size = new System.Drawing.Size(1, 25);
            this.lbBidAllIn.TabIndex = 3;
            this.lbBidAllIn.Text = "6.131288";
            this.lbBidAllIn.TextChanged += new System.EventHandler(this.lbBidAllIn_TextChanged);
            this.lbBidAllIn.Click += new System.EventHandler(this.lbBidAllIn_Click);
            // 
            // lbAskAllInLast
            // 
            this.lbAskAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbAskAllInLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
            this.lbAskAllInLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbAskAllInLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbAskAllInLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbAskAllInLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbAskAllInLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbAskAllInLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAskAllInLast.Location = new System.Drawing.Point(97, 62);
            this.lbAskAllInLast.Margin = new System.Windows.Forms.Padding(0);
            this.lbAskAllInLast.Name = "lbAskAllInLast";
            this.lbAskAllInLast.Size = new System.Drawing.Size(1, 25);
            this.lbAskAllInLast.TabIndex = 6;
            this.lbAskAllInLast.Text = "0";
            // 
            // lbPairA
            // 
            this.lbPairA.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbPairA.Appearance.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
            this.lbPairA.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPairA.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairA.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPairA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairA.Location = new System.Drawing.Point(0, 0);
            this.lbPairA.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairA.Name = "lbPairA";
            this.lbPairA.Size = new System.Drawing.Size(97, 37);
            this.lbPairA.TabIndex = 3;
            this.lbPairA.Text = "USD.CNY-All In";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbPairC, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(309, 90);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75f));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(174, 150);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0f));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666f));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
            this.tableLayoutPanel7.Controls.Add(this.pointControl16, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.marginControl2, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl6, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.priceControl3, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl5, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.priceControl4, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl11, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.pointControl9, 2, 2);
            this.tableLayoutPanel7.Controls.Add(this.pointControl4, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.pointControl17, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.pointControl18, 2, 3);
            this.tableLayoutPanel7.Controls.Add(this.pointControl10, 1, 2);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 4;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33f));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33f));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33f));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.34f));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(174, 113);
            this.tableLayoutPanel7.TabIndex = 4;
            // 
            // lbPairC
            // 
            this.lbPairC.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbPairC.Appearance.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
            this.lbPairC.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPairC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairC.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPairC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairC.Location = new System.Drawing.Point(0, 0);
            this.lbPairC.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairC.Name = "lbPairC";
            this.lbPairC.Size = new System.Drawing.Size(174, 37);
            this.lbPairC.TabIndex = 3;
            this.lbPairC.Text = "USD.CNY-Client";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbPairM, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(193, 90);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75f));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(116, 150);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0f));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0f));
            this.tableLayoutPanel6.Controls.Add(this.pointControl15, 2, 3);
            this.tableLayoutPanel6.Controls.Add(this.pointControl14, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.pointControl2, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl1, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl13, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.pointControl3, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl7, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.marginControl1, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl2, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.pointControl8, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.pointControl12, 2, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 4;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33f));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33f));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33f));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.34f));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(116, 113);
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // lbPairM
            // 
            this.lbPairM.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbPairM.Appearance.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
            this.lbPairM.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbPairM.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPairM.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbPairM.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbPairM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPairM.Location = new System.Drawing.Point(0, 0);
            this.lbPairM.Margin = new System.Windows.Forms.Padding(0);
            this.lbPairM.Name = "lbPairM";
            this.lbPairM.Size = new System.Drawing.Size(116, 37);
            this.lbPairM.TabIndex = 2;
            this.lbPairM.Text = "USD.CNY-Market";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 90);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(193, 150);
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
            this.labelControl1.Size = new System.Drawing.Size(193, 37);
            this.labelControl1.TabIndex = 1;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40f));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60f));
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
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33f));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33f));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33f));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.34f));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(193, 113);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl8.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl8.Location = new System.Drawing.Point(77, 87);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(116, 26);
            this.labelControl8.TabIndex = 8;
            this.labelControl8.Text = "2013/10/16";
            this.labelControl8.Visible = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl7.Location = new System.Drawing.Point(0, 87);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(77, 26);
            this.labelControl7.TabIndex = 7;
            this.labelControl7.Text = "Swap Pts";
            this.labelControl7.Visible = false;
            // 
            // lbValueDate
            // 
            this.lbValueDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbValueDate.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
            this.lbValueDate.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbValueDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbValueDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbValueDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbValueDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbValueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbValueDate.Location = new System.Drawing.Point(77, 37);
            this.lbValueDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbValueDate.Name = "lbValueDate";
            this.lbValueDate.Size = new System.Drawing.Size(116, 25);
            this.lbValueDate.TabIndex = 4;
            this.lbValueDate.Text = "2013/10/16";
            this.lbValueDate.Click += new System.EventHandler(this.lbValueDate_Click);
            // 
            // lbSettlType
            // 
            this.lbSettlType.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbSettlType.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
            this.lbSettlType.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSettlType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbSettlType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSettlType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSettlType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSettlType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSettlType.Location = new System.Drawing.Point(0, 37);
            this.lbSettlType.Margin = new System.Windows.Forms.Padding(0);
            this.lbSettlType.Name = "lbSettlType";
            this.lbSettlType.Size = new System.Drawing.Size(77, 25);
            this.lbSettlType.TabIndex = 2;
            this.lbSettlType.Text = "1M";
            this.lbSettlType.Click += new System.EventHandler(this.lbSettlType_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12f);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(77, 37);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "SPOT";
            this.labelControl2.Click += new System.EventHandler(this.labelControl2_Click);
            // 
            // lbSpotDate
            // 
            this.lbSpotDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbSpotDate.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
            this.lbSpotDate.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSpotDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbSpotDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSpotDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSpotDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSpotDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSpotDate.Location = new System.Drawing.Point(77, 0);
            this.lbSpotDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbSpotDate.Name = "lbSpotDate";
            this.lbSpotDate.Size = new System.Drawing.Size(116, 37);
            this.lbSpotDate.TabIndex = 3;
            this.lbSpotDate.Text = "2013/9/16";
            this.lbSpotDate.Click += new System.EventHandler(this.lbSpotDate_Click);
            // 
            // lbSettlTypeLast
            // 
            this.lbSettlTypeLast.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbSettlTypeLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
            this.lbSettlTypeLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSettlTypeLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbSettlTypeLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSettlTypeLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSettlTypeLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSettlTypeLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSettlTypeLast.Location = new System.Drawing.Point(0, 62);
            this.lbSettlTypeLast.Margin = new System.Windows.Forms.Padding(0);
            this.lbSettlTypeLast.Name = "lbSettlTypeLast";
            this.lbSettlTypeLast.Size = new System.Drawing.Size(77, 25);
            this.lbSettlTypeLast.TabIndex = 5;
            this.lbSettlTypeLast.Text = "1M";
            // 
            // lbValueDateLast
            // 
            this.lbValueDateLast.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.lbValueDateLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
            this.lbValueDateLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbValueDateLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbValueDateLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbValueDateLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbValueDateLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbValueDateLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbValueDateLast.Location = new System.Drawing.Point(77, 62);
            this.lbValueDateLast.Margin = new System.Windows.Forms.Padding(0);
            this.lbValueDateLast.Name = "lbValueDateLast";
            this.lbValueDateLast.Size = new System.Drawing.Size(116, 25);
            this.lbValueDateLast.TabIndex = 6;
            this.lbValueDateLast.Text = "2013/10/16";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tblyMFwd.SetColumnSpan(this.tableLayoutPanel9, 4);
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90f));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(580, 90);
            this.tableLayoutPanel9.TabIndex = 4;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tblyMFwd.SetColumnSpan(this.tableLayoutPanel10, 3);
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.01453f));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 61.98547f));
            this.tableLayoutPanel10.Controls.Add(this.inputBox1, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.labelControl32, 0, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(0, 240);
            this.tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(483, 30);
            this.tableLayoutPanel10.TabIndex = 5;
            // 
            // inputBox1
            // 
            this.inputBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputBox1.EditValue = "";
            this.inputBox1.Enabled = false;
            this.inputBox1.EnterMoveNextControl = true;
            this.inputBox1.Location = new System.Drawing.Point(184, 1);
            this.inputBox1.Margin = new System.Windows.Forms.Padding(1);
            this.inputBox1.Name = "inputBox1";
            this.inputBox1.Precision = 2u;
            this.inputBox1.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Bold);
            this.inputBox1.Properties.Appearance.Options.UseFont = true;
            this.inputBox1.Properties.Appearance.Options.UseTextOptions = true;
            this.inputBox1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputBox1.Properties.AppearanceFocused.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold);
            this.inputBox1.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputBox1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputBox1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputBox1.Properties.AutoHeight = false;
            this.inputBox1.Properties.Mask.EditMask = "(\\d){0,20}(\\.\\d{0,2}){0,1}";
            this.inputBox1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.inputBox1.Size = new System.Drawing.Size(298, 28);
            this.inputBox1.TabIndex = 12;
            this.inputBox1.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            // 
            // labelControl32
            // 
            this.labelControl32.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl32.Location = new System.Drawing.Point(128, 8);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(52, 14);
            this.labelControl32.TabIndex = 11;
            this.labelControl32.Text = "违约成本:";
            // 
            // pointControl16
            // 
            this.pointControl16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl16.Color = "G2";
            this.pointControl16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl16.EditEnable = false;
            this.pointControl16.Editing = false;
            this.pointControl16.IsNear = false;
            this.pointControl16.Location = new System.Drawing.Point(0, 87);
            this.pointControl16.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl16.Name = "pointControl16";
            this.pointControl16.PointValue = null;
            this.pointControl16.Size = new System.Drawing.Size(1, 26);
            this.pointControl16.TabIndex = 17;
            this.pointControl16.Value = "13.71";
            this.pointControl16.Visible = false;
            // 
            // marginControl2
            // 
            this.marginControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl2.Color = "C";
            this.marginControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl2.EditEnable = false;
            this.marginControl2.Editing = false;
            this.marginControl2.IsNear = true;
            this.marginControl2.Location = new System.Drawing.Point(115, 0);
            this.marginControl2.Margin = new System.Windows.Forms.Padding(0);
            this.marginControl2.MarginValue = null;
            this.marginControl2.Name = "marginControl2";
            this.marginControl2.Size = new System.Drawing.Size(59, 37);
            this.marginControl2.TabIndex = 10;
            this.marginControl2.Value = "5";
            // 
            // pointControl6
            // 
            this.pointControl6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl6.Color = "C";
            this.pointControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl6.EditEnable = false;
            this.pointControl6.Editing = false;
            this.pointControl6.IsNear = true;
            this.pointControl6.Location = new System.Drawing.Point(115, 37);
            this.pointControl6.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl6.Name = "pointControl6";
            this.pointControl6.PointValue = null;
            this.pointControl6.Size = new System.Drawing.Size(59, 25);
            this.pointControl6.TabIndex = 13;
            this.pointControl6.Value = "5.00";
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
            this.priceControl3.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl3.IsNear = false;
            this.priceControl3.Location = new System.Drawing.Point(0, 0);
            this.priceControl3.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl3.Name = "priceControl3";
            this.priceControl3.Price = null;
            this.priceControl3.PriceMask = null;
            this.priceControl3.Size = new System.Drawing.Size(1, 37);
            this.priceControl3.TabIndex = 2;
            this.priceControl3.Value1 = "6.12";
            this.priceControl3.Value2 = "88";
            // 
            // pointControl5
            // 
            this.pointControl5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl5.Color = "C";
            this.pointControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl5.EditEnable = false;
            this.pointControl5.Editing = false;
            this.pointControl5.IsNear = true;
            this.pointControl5.Location = new System.Drawing.Point(0, 37);
            this.pointControl5.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl5.Name = "pointControl5";
            this.pointControl5.PointValue = null;
            this.pointControl5.Size = new System.Drawing.Size(115, 25);
            this.pointControl5.TabIndex = 12;
            this.pointControl5.Value = "13.88";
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
            this.priceControl4.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl4.IsNear = true;
            this.priceControl4.Location = new System.Drawing.Point(0, 0);
            this.priceControl4.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl4.Name = "priceControl4";
            this.priceControl4.Price = null;
            this.priceControl4.PriceMask = null;
            this.priceControl4.Size = new System.Drawing.Size(115, 37);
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
            this.pointControl4.Size = new System.Drawing.Size(1, 25);
            this.pointControl4.TabIndex = 11;
            this.pointControl4.Value = "13.71";
            // 
            // pointControl17
            // 
            this.pointControl17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl17.Color = "G2";
            this.pointControl17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl17.EditEnable = false;
            this.pointControl17.Editing = false;
            this.pointControl17.IsNear = true;
            this.pointControl17.Location = new System.Drawing.Point(0, 87);
            this.pointControl17.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl17.Name = "pointControl17";
            this.pointControl17.PointValue = null;
            this.pointControl17.Size = new System.Drawing.Size(115, 26);
            this.pointControl17.TabIndex = 18;
            this.pointControl17.Value = "13.88";
            this.pointControl17.Visible = false;
            // 
            // pointControl18
            // 
            this.pointControl18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl18.Color = "G2";
            this.pointControl18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl18.EditEnable = false;
            this.pointControl18.Editing = false;
            this.pointControl18.IsNear = true;
            this.pointControl18.Location = new System.Drawing.Point(115, 87);
            this.pointControl18.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl18.Name = "pointControl18";
            this.pointControl18.PointValue = null;
            this.pointControl18.Size = new System.Drawing.Size(59, 26);
            this.pointControl18.TabIndex = 19;
            this.pointControl18.Value = "5.00";
            this.pointControl18.Visible = false;
            // 
            // pointControl10
            // 
            this.pointControl10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl10.Color = "G";
            this.pointControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl10.EditEnable = false;
            this.pointControl10.Editing = false;
            this.pointControl10.IsNear = false;
            this.pointControl10.Location = new System.Drawing.Point(0, 62);
            this.pointControl10.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl10.Name = "pointControl10";
            this.pointControl10.PointValue = null;
            this.pointControl10.Size = new System.Drawing.Size(115, 25);
            this.pointControl10.TabIndex = 14;
            this.pointControl10.Value = "0";
            // 
            // pointControl11
            // 
            this.pointControl11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl11.Color = "G";
            this.pointControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl11.EditEnable = false;
            this.pointControl11.Editing = false;
            this.pointControl11.IsNear = true;
            this.pointControl11.Location = new System.Drawing.Point(0, 62);
            this.pointControl11.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl11.Name = "pointControl11";
            this.pointControl11.PointValue = null;
            this.pointControl11.Size = new System.Drawing.Size(1, 25);
            this.pointControl11.TabIndex = 15;
            this.pointControl11.Value = "0";
            // 
            // pointControl12
            // 
            this.pointControl12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl12.Color = "G2";
            this.pointControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl12.EditEnable = false;
            this.pointControl12.Editing = false;
            this.pointControl12.IsNear = true;
            this.pointControl12.Location = new System.Drawing.Point(116, 62);
            this.pointControl12.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl12.Name = "pointControl12";
            this.pointControl12.PointValue = null;
            this.pointControl12.Size = new System.Drawing.Size(1, 25);
            this.pointControl12.TabIndex = 16;
            this.pointControl12.Value = "5.00";
            // 
            // pointControl15
            // 
            this.pointControl15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl15.Color = "G2";
            this.pointControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl15.EditEnable = false;
            this.pointControl15.Editing = false;
            this.pointControl15.IsNear = false;
            this.pointControl15.Location = new System.Drawing.Point(116, 87);
            this.pointControl15.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl15.Name = "pointControl15";
            this.pointControl15.PointValue = null;
            this.pointControl15.Size = new System.Drawing.Size(1, 26);
            this.pointControl15.TabIndex = 18;
            this.pointControl15.Value = "-5.00";
            this.pointControl15.Visible = false;
            // 
            // pointControl14
            // 
            this.pointControl14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl14.Color = "G";
            this.pointControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl14.EditEnable = false;
            this.pointControl14.Editing = false;
            this.pointControl14.IsNear = true;
            this.pointControl14.Location = new System.Drawing.Point(0, 87);
            this.pointControl14.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl14.Name = "pointControl14";
            this.pointControl14.PointValue = null;
            this.pointControl14.Size = new System.Drawing.Size(116, 26);
            this.pointControl14.TabIndex = 17;
            this.pointControl14.Value = "13.88";
            this.pointControl14.Visible = false;
            // 
            // pointControl2
            // 
            this.pointControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl2.Color = "Y";
            this.pointControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl2.EditEnable = false;
            this.pointControl2.Editing = false;
            this.pointControl2.IsNear = true;
            this.pointControl2.Location = new System.Drawing.Point(0, 37);
            this.pointControl2.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl2.Name = "pointControl2";
            this.pointControl2.PointValue = null;
            this.pointControl2.Size = new System.Drawing.Size(116, 25);
            this.pointControl2.TabIndex = 11;
            this.pointControl2.Value = "13.88";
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
            this.pointControl1.Size = new System.Drawing.Size(1, 25);
            this.pointControl1.TabIndex = 10;
            this.pointControl1.Value = "13.71";
            // 
            // pointControl13
            // 
            this.pointControl13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl13.Color = "G";
            this.pointControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl13.EditEnable = false;
            this.pointControl13.Editing = false;
            this.pointControl13.IsNear = false;
            this.pointControl13.Location = new System.Drawing.Point(0, 87);
            this.pointControl13.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl13.Name = "pointControl13";
            this.pointControl13.PointValue = null;
            this.pointControl13.Size = new System.Drawing.Size(1, 26);
            this.pointControl13.TabIndex = 16;
            this.pointControl13.Value = "13.71";
            this.pointControl13.Visible = false;
            // 
            // pointControl3
            // 
            this.pointControl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl3.Color = "G2";
            this.pointControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl3.EditEnable = false;
            this.pointControl3.Editing = false;
            this.pointControl3.IsNear = false;
            this.pointControl3.Location = new System.Drawing.Point(116, 37);
            this.pointControl3.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl3.Name = "pointControl3";
            this.pointControl3.PointValue = null;
            this.pointControl3.Size = new System.Drawing.Size(1, 25);
            this.pointControl3.TabIndex = 12;
            this.pointControl3.Value = "-5.00";
            // 
            // marginControl1
            // 
            this.marginControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.marginControl1.Color = "G";
            this.marginControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginControl1.EditEnable = false;
            this.marginControl1.Editing = false;
            this.marginControl1.IsNear = false;
            this.marginControl1.Location = new System.Drawing.Point(116, 0);
            this.marginControl1.Margin = new System.Windows.Forms.Padding(0);
            this.marginControl1.MarginValue = null;
            this.marginControl1.Name = "marginControl1";
            this.marginControl1.Size = new System.Drawing.Size(1, 37);
            this.marginControl1.TabIndex = 9;
            this.marginControl1.Value = "-5";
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
            this.priceControl1.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl1.IsNear = false;
            this.priceControl1.Location = new System.Drawing.Point(0, 0);
            this.priceControl1.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl1.Name = "priceControl1";
            this.priceControl1.Price = null;
            this.priceControl1.PriceMask = null;
            this.priceControl1.Size = new System.Drawing.Size(1, 37);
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
            this.priceControl2.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl2.IsNear = true;
            this.priceControl2.Location = new System.Drawing.Point(0, 0);
            this.priceControl2.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl2.Name = "priceControl2";
            this.priceControl2.Price = null;
            this.priceControl2.PriceMask = null;
            this.priceControl2.Size = new System.Drawing.Size(116, 37);
            this.priceControl2.TabIndex = 1;
            this.priceControl2.Value1 = "6.12";
            this.priceControl2.Value2 = "99";
            // 
            // pointControl7
            // 
            this.pointControl7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl7.Color = "G";
            this.pointControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl7.EditEnable = false;
            this.pointControl7.Editing = false;
            this.pointControl7.IsNear = false;
            this.pointControl7.Location = new System.Drawing.Point(0, 62);
            this.pointControl7.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl7.Name = "pointControl7";
            this.pointControl7.PointValue = null;
            this.pointControl7.Size = new System.Drawing.Size(116, 25);
            this.pointControl7.TabIndex = 13;
            this.pointControl7.Value = "0";
            // 
            // pointControl8
            // 
            this.pointControl8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl8.Color = "G";
            this.pointControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl8.EditEnable = false;
            this.pointControl8.Editing = false;
            this.pointControl8.IsNear = true;
            this.pointControl8.Location = new System.Drawing.Point(0, 62);
            this.pointControl8.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl8.Name = "pointControl8";
            this.pointControl8.PointValue = null;
            this.pointControl8.Size = new System.Drawing.Size(1, 25);
            this.pointControl8.TabIndex = 14;
            this.pointControl8.Value = "0";
            // 
            // pointControl9
            // 
            this.pointControl9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl9.Color = "G2";
            this.pointControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl9.EditEnable = false;
            this.pointControl9.Editing = false;
            this.pointControl9.IsNear = false;
            this.pointControl9.Location = new System.Drawing.Point(115, 62);
            this.pointControl9.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl9.Name = "pointControl9";
            this.pointControl9.PointValue = null;
            this.pointControl9.Size = new System.Drawing.Size(59, 25);
            this.pointControl9.TabIndex = 15;
            this.pointControl9.Value = "-5.00";
            // 
            // ForceNDFHedgeUI1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyMFwd);
            this.Name = "ForceNDFHedgeUI1";
            this.Size = new System.Drawing.Size(580, 313);
            this.tblyMFwd.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputBox1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// In the Market grid only the middle column (priceControl2, pointControl2, pointControl7)
        /// has width; priceControl1, marginControl1 and pointControl1, 3, 8 and 12 sit in 0%
        /// columns but still feed the handlers.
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
        /// In the Client grid the first column is 0% wide, so priceControl3, pointControl4 and
        /// pointControl11 hold values without being seen.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl3;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl4;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl1;
        /// <summary>
        /// In the All In grid the second column is 0% wide, so lbBidAllIn, lbAskAllInLast and
        /// labelControl4 are not seen, though their text still drives sell-side linking.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lbBidAllIn;
        private DevExpress.XtraEditors.LabelControl lbAskAllIn;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl3;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl4;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl7;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl8;
        private DevExpress.XtraEditors.LabelControl lbSettlTypeLast;
        private DevExpress.XtraEditors.LabelControl lbValueDateLast;
        private DevExpress.XtraEditors.LabelControl lbBidAllInLast;
        private DevExpress.XtraEditors.LabelControl lbAskAllInLast;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl10;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl11;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl12;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl9;
        /// <summary>
        /// pointControl16 and pointControl17 receive the linked offset point; InitControl makes
        /// only pointControl17 visible.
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
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        /// <summary>
        /// Disabled cost box written only by setInputPL1.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputBox1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;

        #endregion
    }
}
