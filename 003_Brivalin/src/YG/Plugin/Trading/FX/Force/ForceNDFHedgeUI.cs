/*
 * Runs the panel for a forced hedge of an NDF deal. When an inquiry order is assigned, the panel
 * loads the earlier deal record for that order and rewrites the order as a TOD hedge whose offset
 * forward points come from the opposite side. It then fills three grids: market, client and
 * all-in. ValueChanged handlers tie each price, margin and point control to its partners: client
 * spot = market spot + margin, client points = market points + spread, and all-in = spot + points
 * scaled by a decimal-place factor. Paired bool flags stop two linked handlers from writing back
 * into each other. On the offset side, the handlers compare lastpx with the opposite all-in, shift
 * the all-in and points when the gap is positive for a bid or negative for an offer, write the
 * result into the order and recompute the loss shown in inputBox1. Control updates are marshalled
 * to the UI thread through Invoke, and setOrder plus changeTitlePrice copy the edited values back
 * into the order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using System.Collections;

using Brivalin.Frame.Utils;
using Brivalin.Common;
using static Brivalin.Common.LocalEnv;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.YG.BaseData;

using Ats.Model.Pricing;
using Brivalin.Common.YG;

using System.Globalization;
using Brivalin.YG.Plugin.Trading.FX.NDF.Model;
using Brivalin.Common.Calender;
using Brivalin.YG.Plugin.Trading.FX.NDF;
using Brivalin.Quariro.Utils.UI.UserControls;
using Ats.Model.YG;
using Ats.Foundation.Utils;


namespace Brivalin.YG.Plugin.Trading.FX.Force
{
    /// <summary>
    /// 强制远期
    /// </summary>
    public partial class ForceNDFHedgeUI : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
        #region 注入
        /// <summary>
        /// 注入-行情汇率接口
        /// </summary>
        public IExtPrice IExtPrice { get; set; }

        /// <summary>
        /// 注入-日历接口
        /// </summary>
        public ICalender ICalender { get; set; }

        /// <summary>
        /// 注入-天期接口
        /// </summary>
        public IYGTerm IYGTerm { get; set; }
        /// <summary>
        /// 注入-货币对接口
        /// </summary>
        public IYGPair IYGPair { get; set; }

        /// <summary>
        /// getSymbolList uses this cache to turn the order's symbol id into its symbol group, and
        /// then to load every symbol of that group into symbolList.
        /// </summary>
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        /// <summary>
        /// Backing field that cal reads directly to fetch the earlier deal. initSummary goes
        /// through the property instead. Both refer to the same object, so it must be injected
        /// before InquiryOrder is set.
        /// </summary>
        private IFXCDealBLLService iFXCDealBLLService;
        public IFXCDealBLLService IFXCDealBLLService
        {
            get { return iFXCDealBLLService; }
            set { iFXCDealBLLService = value; }
        }
        /// <summary>
        /// Stays empty until getSymbolList runs. setOrder, getNewSpot, getNewPoint and
        /// getOffsetPrice each pick the entry whose Symbol equals order.Symbol with Single, which
        /// throws when the list has no such entry or more than one.
        /// </summary>
        List<YgSymbolRt> symbolList = new List<YgSymbolRt>();
        #endregion

        #region 变量
        /// <summary>
        /// 变量-天期集合
        /// </summary>
        /// <summary>
        /// 把数据库的数据复制过来
        /// </summary>
        List<YgTerm> yt = new List<YgTerm>();


        /// <summary>
        /// 变量-交易日集合
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();


        /// <summary>
        /// Created together with the control. LoadData pushes the deal figures into it, and the
        /// Load handler places it in the top row of the layout. LoadData can therefore fill it
        /// before it is shown.
        /// </summary>
        DealSummaryUI summaryUI = new DealSummaryUI();
        /// <summary>
        /// The deal record fetched in cal by the order's FatherExecId. LoadData reads its
        /// quantities, settlement date and tenor from it, so cal must run before LoadData, which is
        /// the sequence the InquiryOrder setter uses.
        /// </summary>
        YgDealFxfwd po = null;
        /// <summary>
        /// Set in LoadData from order.LastModifyDate. getOffsetPrice parses it as yyyyMMdd to
        /// measure the span of a Broken tenor.
        /// </summary>
        private string lastTradeDate = "";
        /// <summary>
        /// Set in LoadData from po.Settldate (yyyyMMdd). It is the end of the span that
        /// getOffsetPrice measures from lastTradeDate.
        /// </summary>
        private string lastValueDate = "";
        /// <summary>
        /// Price of the earlier deal, taken from po.Lastpx in cal and left at 0 when that is null.
        /// It is the reference in every offset adjustment and in the loss computed by setInputPL1.
        /// </summary>
        private decimal lastpx = 0;
        /// <summary>
        /// 变量-小数位数
        /// </summary>
        int SpotDps;
        /// <summary>
        /// FwdPointDps sets the rounding of OffsetPoint. 10 to the power FwdToAllinDps turns points
        /// into a rate: with 4, 13.71 points add 0.001371. 10 to the power PointToSpotDps turns a
        /// margin into a spot amount: with 4, a margin of 5 adds 0.0005.
        /// </summary>
        int FwdPointDps;
        int FwdToAllinDps;
        int PointToSpotDps;
        int Quotation;
        /// <summary>
        /// Composite format strings built by getDps from the decimal counts. For example, a SpotDps
        /// of 4 gives "{0:N4}", which turns 6.12884 into "6.1288".
        /// </summary>
        string spotDps;
        string fwdPointDps;
        string fwdToAllinDps;
        string pointToSpotDps;


        /// <summary>
        /// 变量-成交
        /// </summary>
        string lastTenor;
        /// <summary>
        /// 上次的 订单尺寸
        /// </summary>
        private int orderHeight;
        /// <summary>
        /// Together with orderHeight, this value is only stored and returned by the OrderHeight and
        /// OrderWidth properties.
        /// </summary>
        private int orderWidth;

        bool first = true;
        /// <summary>
        /// 每次初始订单都会调用多次
        /// </summary>
        bool initFlag = false;

        /// <summary>
        /// Each flag is true only while its handler writes into a linked control. The partner
        /// handler checks it and skips writing back. Without the flags, pairs such as pointControl3
        /// and pointControl4 could keep recomputing each other.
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
        /// isPrice3Changed and isPrice4Changed are raised while a client spot handler writes the
        /// margin. The margin handlers then leave the client spot alone.
        /// </summary>
        bool isPrice1Changed = false;
        bool isPrice2Changed = false;
        bool isPrice3Changed = false;
        bool isPrice4Changed = false;

        /// <summary>
        /// These are raised while a margin handler rewrites the client spot. The client spot
        /// handlers then skip recomputing the margin from that spot.
        /// </summary>
        bool isMargin1Changed = false;
        bool isMargin2Changed = false;


        /// <summary>
        /// Set only through the InquiryOrder setter. Any order that is not an NDFOrder is stored as
        /// null.
        /// </summary>
        NDFOrder order = null;
        #endregion

        #region 二级参数
        /// <summary>
        /// 二级参数-标题
        /// </summary>
        string currentTitle;
        #endregion

        #region IMakerPanel成员
        /// <summary>
        /// 获取或设置订单记录高度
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

        /// <summary>
        /// 获取或设置订单记录宽度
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
        /// 支持的交易品种
        /// </summary>
       public string SecurityType
        {
            get { return "NDFHedge"; }
        }

        /// <summary>
        /// 获取或设置询价单
        /// </summary>
        public Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder InquiryOrder
        {
            // Returns the stored NDFOrder as IInquiryOrder; this is null before any order is
            // assigned.
            get
            {

                return order as IInquiryOrder;
            }
            // The three calls must run in this sequence, and each assignment of an order rebuilds
            // the whole panel.
            set
            {
                // The order stored here is the object that setOrder, changeTitlePrice and the
                // offset handlers later modify in place.
                order = value as NDFOrder;

                // Runs first so the summary shows the incoming ValueDate, tenor, spotRate and
                // Price, before cal's getDeal replaces the value date and tenor with TOD.
                initSummary();

                // Loads decimal counts, value dates and the earlier deal, converts the order into
                // a hedge and fills every control.
                cal();

                // Depends on po and ValueDateDic, which cal has just filled.
                LoadData();
            }
        }

        /// <summary>
        /// 摘要面板显示的行数据集
        /// </summary>
        IList<SummaryRow> _dealSummary = null;
        /// <summary>
        /// Rebuilt by initSummary each time an order is assigned; null before the first one.
        /// </summary>
        public IList<SummaryRow> DealSummary
        {
            get
            {
                return _dealSummary;
            }
        }

        #endregion

        #region 构造
        public ForceNDFHedgeUI()
        {
            // The designer assigns initial Value texts here. Because the handlers below are
            // subscribed afterwards, none of them runs for those defaults.
            InitializeComponent();

            

            // Spot changes on the market row flow to the client row through these handlers.
            this.priceControl1.PriceChanged += new PriceControl1.PriceChangedDel(priceControl1_PriceChanged);
            this.priceControl2.PriceChanged += new PriceControl1.PriceChangedDel(priceControl2_PriceChanged);
            this.priceControl3.PriceChanged += new PriceControl1.PriceChangedDel(priceControl3_PriceChanged);
            this.priceControl4.PriceChanged += new PriceControl1.PriceChangedDel(priceControl4_PriceChanged);

            // Margin edits are linked back to the client spot row.
            this.marginControl1.ValueChanged += new MarginControl.ValueChangedDel(marginControl1_ValueChanged);
            this.marginControl2.ValueChanged += new MarginControl.ValueChangedDel(marginControl2_ValueChanged);


            // Twelve point controls, wired in three-control groups: market points, spread and
            // client points, for each side of both point rows.
            this.pointControl1.ValueChanged += new PointControl.ValueChangedDel(pointControl1_ValueChanged);
            this.pointControl2.ValueChanged += new PointControl.ValueChangedDel(pointControl2_ValueChanged);
            this.pointControl3.ValueChanged += new PointControl.ValueChangedDel(pointControl3_ValueChanged);
            this.pointControl4.ValueChanged += new PointControl.ValueChangedDel(pointControl4_ValueChanged);
            this.pointControl5.ValueChanged += new PointControl.ValueChangedDel(pointControl5_ValueChanged);
            this.pointControl6.ValueChanged += new PointControl.ValueChangedDel(pointControl6_ValueChanged);
            this.pointControl7.ValueChanged += new PointControl.ValueChangedDel(pointControl7_ValueChanged);
            this.pointControl8.ValueChanged += new PointControl.ValueChangedDel(pointControl8_ValueChanged);
            this.pointControl9.ValueChanged += new PointControl.ValueChangedDel(pointControl9_ValueChanged);
            this.pointControl10.ValueChanged += new PointControl.ValueChangedDel(pointControl10_ValueChanged);
            this.pointControl11.ValueChanged += new PointControl.ValueChangedDel(pointControl11_ValueChanged);
            this.pointControl12.ValueChanged += new PointControl.ValueChangedDel(pointControl12_ValueChanged);

            // The summary panel is inserted only when the control loads.
            this.Load += new EventHandler(ForceNDFHedgeUI_Load);

            //主题皮肤更换时
            LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);

            // Applies the skin colours once. order is still null here, so the InitControl step
            // inside is skipped.
            LookAndFeel_StyleChanged(null, null);
        }

        /// <summary>
        /// Skin names ending in "Dark" get grey label backgrounds, and every other skin gets green.
        /// The side-specific colours are then reapplied through InitControl, which chooses them
        /// from ThemeAndMainColor.Theme rather than from the skin name.
        /// </summary>
        void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                this.labelControl1.BackColor = Color.FromArgb(107, 107, 107);
                this.lbPairM.BackColor = Color.FromArgb(107, 107, 107);
                this.lbPairC.BackColor = Color.FromArgb(107, 107, 107);

                this.labelControl2.BackColor = Color.FromArgb(51, 51, 51);
                this.lbSpotDate.BackColor = Color.FromArgb(51, 51, 51);
                this.lbSettlType.BackColor = Color.FromArgb(51, 51, 51);
                this.lbValueDate.BackColor = Color.FromArgb(51, 51, 51);
                this.lbPairA.BackColor = Color.FromArgb(107, 107, 107);
                this.lbSettlTypeLast.BackColor = Color.FromArgb(51, 51, 51);
                this.lbValueDateLast.BackColor = Color.FromArgb(51, 51, 51);
            }
            else
            {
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
            }

            // Runs only after an order is loaded, so the side colours and editable cells follow a
            // skin change.
            if (order != null && order.NoSides[0] != null)
            {
                this.InitControl(order.NoSides[0].Side);
            }

        }
        #endregion

        #region 事件

        /// <summary>
        /// Needs order and IYGPair to be set. It fills the four decimal counts and their format
        /// strings, which every scaling factor and price format below depends on. It also reads the
        /// quotation for the symbol.
        /// </summary>
        private void getDps()
        {
            this.SpotDps = IYGPair.GetDps(order.Symbol);
            this.FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            this.FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            this.PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);
            spotDps = "{0:N" + this.SpotDps.ToString() + "}";
            fwdPointDps = "{0:N" + this.FwdPointDps.ToString() + "}";
            fwdToAllinDps = "{0:N" + this.FwdToAllinDps.ToString() + "}";
            pointToSpotDps = "{0:N" + this.PointToSpotDps.ToString() + "}";
            this.Quotation = IYGPair.GetQuotation(order.Symbol);
        }
       
        /// <summary>
        /// 界面加载时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ForceNDFHedgeUI_Load(object sender, EventArgs e)
        {
            // tableLayoutPanel9 spans the 90-pixel top row of the outer grid.
            this.tableLayoutPanel9.Controls.Add(summaryUI);
        }

        /// <summary>
        /// [Left Panel]价格和空头
        /// </summary>
        /// <param name="temp"></param>
        void pointControl1_ValueChanged(string temp)
        {

            // InitPrice raises initFlag while it loads the market row. This handler then returns,
            // and InitPrice sets the client controls itself afterwards.
            if (initFlag) return;

            // The flag tells pointControl4_ValueChanged not to back-solve pointControl3 from the
            // value written here.
            ispoint1Changed = true;
            // Client points = market points + spread, reading the spread's PointValue when set and
            // its Value otherwise. For example, 13.71 + (-5.00) = 8.71.
            RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(((this.pointControl3.PointValue != null) ? pointControl3.PointValue : pointControl3.Value) )).ToString());
            ispoint1Changed = false;
            
        }

        /// <summary>
        /// [Right Panel]价格和空头
        /// </summary>
        /// <param name="temp"></param>
        void pointControl2_ValueChanged(string temp)
        {

            if (initFlag) return;

            ispoint2Changed = true;
            RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(((this.pointControl6.PointValue != null) ? pointControl6.PointValue : pointControl6.Value) )).ToString());
            ispoint2Changed = false; 
            
        }

        /// <summary>
        /// [Left Panel]价差和空头
        /// </summary>
        /// <param name="temp"></param>
        void pointControl3_ValueChanged(string temp)
        {
           

            // Has no initFlag check. It is skipped only while pointControl4's handler is writing
            // the spread.
            if (ispoint4Changed == false)
            {
                ispoint3Changed = true;
                // Rebuilds the client bid points from the new spread, then refreshes lbBidAllIn,
                // whose text change can trigger the bid offset adjustment.
                RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");
                ispoint3Changed = false;
            }

        }

        /// <summary>
        /// [Left Panel]货币和空头
        /// </summary>
        /// <param name="temp"></param>
        void pointControl4_ValueChanged(string temp)
        {
            if (initFlag) return;
            // Runs only for a direct change of pointControl4. The spread is back-solved: client
            // points 8.71 with market points 13.71 give a spread of -5.
            if (ispoint3Changed == false && ispoint1Changed == false)
            {
                ispoint4Changed = true;
                RefreshPoint(pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");
                ispoint4Changed = false;
            }

            // Bid offset adjustment. It compares lastpx with the offset all-in in lbAskAllInLast
            // and puts the result in pointControl16 and labelControl4. Handlers for
            // pointControl11, priceControl3 and lbBidAllIn repeat the same block.
            if (order.Side == (int)SideType.MarketBid)
            {
                // Scaling factor for points. With FwdToAllinDps 4 it is 10000.
                decimal xiangJiaShu = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // Worked case: lastpx 6.1400 and lbAskAllInLast 6.1380 give 0.0020.
                decimal celicha = lastpx - decimal.Parse(lbAskAllInLast.Text);
              decimal bidAllin = 0;
              // Positive gap: the all-in drops by the gap and the points drop by gap times factor.
              // With lbBidAllIn 6.1288 and points 13.71, the results are 6.1268 and 13.71 - 20 =
              // -6.29.
              if (celicha > 0)
              {
                   bidAllin = decimal.Parse(lbBidAllIn.Text) - celicha;

                      RefreshPoint(pointControl16, (decimal.Parse(temp) - celicha * xiangJiaShu ).ToString());
                      labelControl4.Text =bidAllin.ToString();
                    
                      // Only this branch rounds OffsetPoint, to FwdPointDps places with halves
                      // going away from zero. It also writes BidAllIn.
                      order.NoSides[0].OffsetPoint =decimal.Round(decimal.Parse(temp) - celicha * xiangJiaShu, FwdPointDps, MidpointRounding.AwayFromZero);
                      order.NoSides[0].BidAllIn = bidAllin;
                      order.Price = bidAllin.ToString();
              }
              else
              {
                  // Zero or negative gap: the current all-in and points are used unchanged, and
                  // BidAllIn is not written in this branch.
                  bidAllin = decimal.Parse(lbBidAllIn.Text);

                  RefreshPoint(pointControl16, decimal.Parse(temp).ToString());
                  labelControl4.Text = bidAllin.ToString();
                  order.Price = bidAllin.ToString();
                  order.NoSides[0].OffsetPoint = decimal.Parse(temp);
              }
              // Recomputes the loss shown in inputBox1 from the updated labels.
              setInputPL1();

            }
        }

        /// <summary>
        /// [Right Panel]价差和空头
        /// </summary>
        /// <param name="temp"></param>
        void pointControl5_ValueChanged(string temp)
        {
            if (initFlag) return;
            // Mirror of pointControl4 for the ask side: the spread in pointControl6 = client ask
            // points − market ask points.
            if (ispoint6Changed == false && ispoint2Changed == false)
            {
                ispoint5Changed = true;
                RefreshPoint(pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                ispoint5Changed = false;
            }

            // Ask offset adjustment. The gap is lastpx minus lbBidAllInLast and only a negative
            // gap shifts anything. Worked case: lastpx 6.1300, lbBidAllInLast 6.1320, gap -0.0020;
            // lbAskAllIn 6.1309 becomes 6.1329 and points 13.88 become 33.88.
            if (order.Side == (int)SideType.MarketOffer)
            {
                decimal xiangJiaShu = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal celicha = lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal allin = 0;
                if (celicha < 0)
                {
                    allin = decimal.Parse(lbAskAllIn.Text) - celicha;
                   
                        RefreshPoint(pointControl17, (decimal.Parse(temp) - celicha * xiangJiaShu).ToString());
                        labelControl5.Text = allin.ToString();
                     
                        order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - celicha * xiangJiaShu,FwdPointDps,MidpointRounding.AwayFromZero);
                        order.NoSides[0].AskAllIn = allin;
                        order.Price = allin.ToString();
                }
                else
                {
                    allin = decimal.Parse(lbAskAllIn.Text);

                    RefreshPoint(pointControl17, decimal.Parse(temp).ToString());
                    labelControl5.Text = allin.ToString();
                    order.Price = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
                 setInputPL1();
            }
        }

        /// <summary>
        /// [Right Panel]货币和空头
        /// </summary>
        /// <param name="temp"></param>
        void pointControl6_ValueChanged(string temp)
        {
            // Client ask points = spread + market ask points, then the ask all-in is refreshed. It
            // is skipped while pointControl5's handler writes the spread.
            if (ispoint5Changed == false)
            {
                ispoint6Changed = true;
                RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                ispoint6Changed = false;
            }
        }




        /// <summary>
        /// [Left Panel-2]空头和TOD/TOM
        /// </summary>
        /// <param name="temp"></param>
        void pointControl7_ValueChanged(string temp)
        {

            // Offset row: pointControl10 = pointControl7 + pointControl9, following the pattern of
            // pointControl1.
            if (initFlag) return;
            ispoint7Changed = true;
            RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(((this.pointControl9.PointValue != null) ? pointControl9.PointValue : pointControl9.Value) )).ToString());
            ispoint7Changed = false;
        }

        /// <summary>
        /// [Right Panel-2]空头和TOD/TOM
        /// </summary>
        /// <param name="temp"></param>
        void pointControl8_ValueChanged(string temp)
        {

            // Offset row on the other side: pointControl11 = pointControl8 + pointControl12.
            if (initFlag) return;
            ispoint8Changed = true;
            RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(((this.pointControl12.PointValue != null) ? pointControl12.PointValue : pointControl12.Value) )).ToString());
            ispoint8Changed = false;
        }

        /// <summary>
        /// [Left Panel-2]点差和TOD/TOM
        /// </summary>
        /// <param name="temp"></param>
        void pointControl9_ValueChanged(string temp)
        {
            // Rebuilds pointControl10 from the new spread unless pointControl10's own handler is
            // writing it.
            if (ispoint10Changed == false)
            {
                ispoint9Changed = true;
                RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl7.Value)).ToString());
                ispoint9Changed = false;
            }
        }

        /// <summary>
        /// [Left Panel-2]空头和TOD/TOM
        /// </summary>
        /// <param name="temp"></param>
        void pointControl10_ValueChanged(string obj)
        {
            if (initFlag) return;

            // For a direct edit, back-solves the offset spread in pointControl9 as pointControl10
            // − pointControl7.
            if (ispoint9Changed == false && ispoint7Changed == false)
            {
                ispoint10Changed = true;
                RefreshPoint(pointControl9, (decimal.Parse(obj) - decimal.Parse(pointControl7.Value)).ToString());
               
                ispoint10Changed = false;
            }
            

           int dps = order.NoSides[0].Dps;
           decimal xiangJiaShu = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
           // Offset all-in pairs these points with the ask client spot. For example, 13.88 / 10000
           // + 6.1309 = 6.132288.
           lbBidAllInLast.Text = (decimal.Parse(obj)/ xiangJiaShu + decimal.Parse(priceControl4.Price)).ToString();
           
           // Same ask adjustment as pointControl5's handler, but it reads the client ask points
           // from pointControl5.Value, because the argument here holds offset points.
           if (order.Side == (int)SideType.MarketOffer)
           {
               decimal celicha = lastpx - decimal.Parse(lbBidAllInLast.Text);
               decimal allin = 0;
               if (celicha < 0)
               {
                   allin = decimal.Parse(lbAskAllIn.Text) - celicha;
                  
                           RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - celicha * xiangJiaShu).ToString());
                           labelControl5.Text = allin.ToString();
                          
                           order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - celicha * xiangJiaShu, FwdPointDps, MidpointRounding.AwayFromZero);
                           order.NoSides[0].AskAllIn = allin;
                           order.Price = allin.ToString();
                       
               }
               else
               {
                   allin = decimal.Parse(lbAskAllIn.Text);

                   RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString());
                   labelControl5.Text = allin.ToString();
                   order.Price = allin.ToString();
                   order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
               }

              
               
               setInputPL1();

           }
        }

        /// <summary>
        /// [Right Panel-2]点差和TOD/TOM
        /// </summary>
        /// <param name="temp"></param>
        void pointControl11_ValueChanged(string obj)
        {
            if (initFlag) return;

            // For a direct edit, back-solves pointControl12 as pointControl11 − pointControl8.
            if (ispoint12Changed == false && ispoint8Changed == false)
            {
                ispoint11Changed = true;
                RefreshPoint(pointControl12, (decimal.Parse(obj) - decimal.Parse(pointControl8.Value)).ToString());
                ispoint11Changed = false;
            }
            decimal xiangJiaShu = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            // Offset all-in pairs these points with the bid client spot. For example, 13.71 /
            // 10000 + 6.1288 = 6.130171.
            lbAskAllInLast.Text = (decimal.Parse(obj) / xiangJiaShu + decimal.Parse(priceControl3.Price)).ToString();

            // Re-runs the bid adjustment because lbAskAllInLast, the right-hand side of the gap,
            // has just changed.
            if (order.Side == (int)SideType.MarketBid)
            {
                decimal celicha = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal bidAllin = 0;
                if (celicha > 0)
                {
                    bidAllin = decimal.Parse(lbBidAllIn.Text) - celicha;
                   
                        RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - celicha * xiangJiaShu).ToString());
                        labelControl4.Text = bidAllin.ToString();
                     
                        order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - celicha * xiangJiaShu, FwdPointDps, MidpointRounding.AwayFromZero);
                        order.NoSides[0].BidAllIn = bidAllin;
                        order.Price = bidAllin.ToString();
                    
                }
                else
                {
                    bidAllin = decimal.Parse(lbBidAllIn.Text);

                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString());
                    labelControl4.Text = bidAllin.ToString();
                    order.Price = bidAllin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);

                }

                setInputPL1();
            }
        }

        /// <summary>
        /// [Right Panel-2]空头和TOD/TOM
        /// </summary>
        /// <param name="temp"></param>
        void pointControl12_ValueChanged(string temp)
        {
            // Rebuilds pointControl11 from the spread unless pointControl11's handler is the
            // writer.
            if (ispoint11Changed == false)
            {
                ispoint12Changed = true;
                RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl8.Value)).ToString());
                ispoint12Changed = false;
            }
        }

        /// <summary>
        /// [Left Panel]即期汇率值改变
        /// </summary>
        /// <param name="temp"></param>
        void priceControl1_PriceChanged(string temp)
        {

            // Returns while InitPrice loads the market spot; otherwise the bid client spot is
            // rebuilt from it.
            if (initFlag) return;

            isPrice1Changed = true;
            decimal xiangJiaShu = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            // Client spot = market spot + margin / 10^PointToSpotDps, formatted with spotDps. For
            // example, 6.1288 + (-5) / 10000 = 6.1283.
            RefreshPrice(priceControl3, string.Format(spotDps, (decimal.Parse(temp) + decimal.Parse(marginControl1.Value) / xiangJiaShu)), this.SpotDps);

            isPrice1Changed = false;
        }
        /// <summary>
        /// [Right Panel]即期汇率值改变
        /// </summary>
        /// <param name="temp"></param>
        void priceControl2_PriceChanged(string temp)
        {

            if (initFlag) return;

            isPrice2Changed = true;
            decimal xiangJiaShu = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            // Same derivation for the ask side, using marginControl2.
            RefreshPrice(priceControl4, string.Format(spotDps, (decimal.Parse(temp) + decimal.Parse(marginControl2.Value) / xiangJiaShu)), this.SpotDps);

            isPrice2Changed = false;
        }

        /// <summary>
        /// [Left Panel]客户买入均价值改变
        /// </summary>
        /// <param name="obj"></param>
        void priceControl3_PriceChanged(string obj)
        {
            // A client bid spot change back-solves the margin, unless marginControl1's handler
            // caused it.
            decimal xiangJiaShu = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (isMargin1Changed == false)
            {
                isPrice3Changed = true;

                decimal xiangJiaShu1 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());


                    // Margin is the spot difference in spot points. For example, (6.12932 -
                    // 6.1288) × 10000 = 5.2, which the N0 format below shows as "5".
                    decimal margin = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * xiangJiaShu1;

                    marginControl1.Value = string.Format("{0:N0}", margin);
                    RefreshAllin("Bid");

                    isPrice3Changed = false;
            
            }

            // Runs even when the margin guard skips its block, so the offset ask all-in always
            // follows the new client bid spot.
            lbAskAllInLast.Text = (decimal.Parse(pointControl11.Value) / xiangJiaShu + decimal.Parse(priceControl3.Price)).ToString();

            // The spot change moves lbAskAllInLast, so the bid adjustment is re-run with
            // pointControl4's points.
            if (order.Side == (int)SideType.MarketBid)
            {
                decimal celicha = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal bidAllin = 0;
                if (celicha > 0)
                {
                    bidAllin = decimal.Parse(lbBidAllIn.Text) - celicha;
                    
                        RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - celicha * xiangJiaShu).ToString());
                        labelControl4.Text = bidAllin.ToString();
                        
                        order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - celicha * xiangJiaShu,FwdPointDps,MidpointRounding.AwayFromZero);
                        order.NoSides[0].BidAllIn = bidAllin;
                        order.Price = bidAllin.ToString();
                    
                }
                else
                {
                    bidAllin = decimal.Parse(lbBidAllIn.Text);

                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString());
                    labelControl4.Text = bidAllin.ToString();
                    order.Price = bidAllin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
                setInputPL1();
            }
        }

        /// <summary>
        /// [Right Panel]客户卖出均价值改变
        /// </summary>
        /// <param name="obj"></param>
        void priceControl4_PriceChanged(string obj)
        {

            // Mirror of priceControl3's handler for the ask side: back-solves marginControl2, then
            // refreshes lbBidAllInLast from pointControl10 and this spot.
            decimal xiangJiaShu = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (isMargin2Changed == false)
            {
                isPrice4Changed = true;
                decimal xiangJiaShu1 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal margin = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * xiangJiaShu1;

                marginControl2.Value = string.Format("{0:N0}", margin);
                RefreshAllin("Ask");

                isPrice4Changed = false;
            }

            lbBidAllInLast.Text = (decimal.Parse(pointControl10.Value) / xiangJiaShu + decimal.Parse(priceControl4.Price)).ToString();

            // The ask adjustment is re-run because lbBidAllInLast has just changed.
            if (order.Side == (int)SideType.MarketOffer)
            {
                decimal celicha = lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal allin = 0;
                if (celicha < 0)
                {
                    allin = decimal.Parse(lbAskAllIn.Text) - celicha;
                   
                        RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - celicha * xiangJiaShu).ToString());
                        labelControl5.Text = allin.ToString();
                       
                        order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - celicha * xiangJiaShu, FwdPointDps, MidpointRounding.AwayFromZero);

                        order.NoSides[0].AskAllIn = allin;
                        order.Price = allin.ToString();
                   
                }
                else

                {
                    allin = decimal.Parse(lbAskAllIn.Text);

                    RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString());
                    labelControl5.Text = allin.ToString();
                    order.Price = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }

               

                setInputPL1();
            }
        }

        /// <summary>
        /// [Left Panel]客户买入margin值改变
        /// </summary>
        /// <param name="temp"></param>
        void marginControl1_ValueChanged(string temp)
        {

            // Skipped while priceControl3's handler writes this margin. Otherwise the client bid
            // spot is rebuilt as market spot + margin / 10^PointToSpotDps, and the bid all-in
            // follows.
            if (isPrice3Changed == false)
            {
                isMargin1Changed = true;

                decimal xiangJiaShu = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl3, string.Format(spotDps, (decimal.Parse(priceControl1.Price) + decimal.Parse(temp) / xiangJiaShu)), this.SpotDps);
                RefreshAllin("Bid");
                isMargin1Changed = false;
            }
        }

        /// <summary>
        /// [Right Panel]客户买入margin值改变
        /// </summary>
        /// <param name="temp"></param>
        void marginControl2_ValueChanged(string temp)
        {
            // Ask-side counterpart: rebuilds priceControl4 from priceControl2 and the new margin,
            // then the ask all-in.
            if (isPrice4Changed == false)
            {
                isMargin2Changed = true;
                decimal xiangJiaShu = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl4, string.Format(spotDps, (decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / xiangJiaShu)), this.SpotDps);
                RefreshAllin("Ask");
                isMargin2Changed = false;
            }
        }




        /// <summary>
        /// 点击 label控件 使其获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelControl2_Click(object sender, EventArgs e)
        {
            // All six click handlers wired in InitializeComponent only move focus onto the clicked
            // label.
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
        /// Fires on every text change of lbAskAllIn, including those made by RefreshAllin("Ask"),
        /// so the ask adjustment is reapplied whenever the ask all-in moves. It reads order.Side,
        /// so an order must already be set.
        /// </summary>
        private void lbAskAllIn_TextChanged(object sender, EventArgs e)
        {

            if (order.Side == (int)SideType.MarketOffer)
            {
                decimal xiangJiaShu = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal celicha = lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal allin = 0;
                if (celicha < 0)
                {
                    allin = decimal.Parse(lbAskAllIn.Text) - celicha;
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - celicha * xiangJiaShu).ToString());
                    labelControl5.Text = allin.ToString();

                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - celicha * xiangJiaShu,FwdPointDps,MidpointRounding.AwayFromZero);

                    order.NoSides[0].AskAllIn = allin;
                    order.Price = allin.ToString();
                }
                else
                {
                    allin = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString());
                    labelControl5.Text = allin.ToString();
                    order.Price = allin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
                setInputPL1();
            }
        }

        /// <summary>
        /// Bid counterpart: any change of lbBidAllIn re-runs the bid adjustment using
        /// pointControl4's points.
        /// </summary>
        private void lbBidAllIn_TextChanged(object sender, EventArgs e)
        {

            if (order.Side == (int)SideType.MarketBid)
            {
                decimal xiangJiaShu = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal celicha = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal bidAllin = 0;
                if (celicha > 0)
                {
                    bidAllin = decimal.Parse(lbBidAllIn.Text) - celicha;
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - celicha * xiangJiaShu).ToString());
                    labelControl4.Text = bidAllin.ToString();

                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - celicha * xiangJiaShu,FwdPointDps,MidpointRounding.AwayFromZero);

                    order.NoSides[0].BidAllIn = bidAllin;
                    order.Price = bidAllin.ToString();
                }
                else
                {

                    bidAllin = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString());
                    labelControl4.Text = bidAllin.ToString();
                    order.Price = bidAllin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }

                setInputPL1();
            }

        }

        #endregion

        #region 功能函数

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            //Swap  
            decimal tob = 0;
            //TOM
            decimal tom = 0;
            //Spot
            decimal spot = 0;
            //Broken
            decimal broken = 0;

            //获取成交信息
          
            if (order.Symbol.Split('/')[0] == po.Currency)
            {
                // When the order's base currency matches po.Currency, the four deal quantities are
                // taken in this arrangement.
                tob = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value : 0;
                tom = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value : 0;
                spot = po.Lastqty.HasValue ? po.Lastqty.Value : 0;
                broken = po.Calculatedccylastqty.HasValue ? po.Calculatedccylastqty.Value : 0;
            }
            else
            {
                // Otherwise the same four quantities are assigned with each pair swapped.
                tom = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value : 0;
                tob = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value : 0;
                broken = po.Lastqty.HasValue ? po.Lastqty.Value : 0;
                spot = po.Calculatedccylastqty.HasValue ? po.Calculatedccylastqty.Value : 0;
            };

            //获取总成交金额信息
            decimal dealQty = 0;
            decimal dealResQty = 0;
            // For DealCCY "1", dealQty = tob − Amount1 and dealResQty = dealQty × lastpx.
            // Otherwise dealResQty = tom − Amount2 and is divided back by lastpx, and dealQty
            // stays 0 when lastpx is 0 to avoid dividing by zero.
            if (order.NoSides[0].DealCCY == "1")
            {
                dealQty = tob - order.NoSides[0].Amount1;
                dealResQty = dealQty * lastpx;
            } 
            else
            {
                dealResQty = tom - order.NoSides[0].Amount2;
                if (lastpx!=0)
                {
                    dealQty = dealResQty / lastpx;
                }
               
            }
            
            //获取二级面板参数成交信息
            decimal spot2 = lastpx;
            // getOffsetPrice later parses this as yyyyMMdd.
            lastTradeDate = order.LastModifyDate;
            lastValueDate = po.Settldate;
            // getOffsetPrice looks this tenor up in ValueDateDic unless it is "Broken".
            lastTenor = po.Maturitymonthyear;
            // Settldate must be in yyyyMMdd form, or ParseExact throws. The label shows it as
            // yyyy/MM/dd.
            string valuedate = DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            lbValueDateLast.Text = valuedate;
            // Reverse lookup of the tenor whose computed value date equals the deal's settlement
            // date. If several tenors share that date, the last key enumerated wins. With no match
            // the label reads "Broken".
            if (ValueDateDic.ContainsValue(DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo)))
            {
                foreach (string temp in ValueDateDic.Keys)
                {
                    if (ValueDateDic[temp].Equals(valuedate))
                    {
                        this.lbSettlTypeLast.Text = temp;
                    }
                }
            }
            else
            {
                this.lbSettlTypeLast.Text = ("Broken");
            }

            //summary成交信息，




            summaryUI.SetDeal1(order.FatherExecId, lastTradeDate,lastValueDate, spot, broken, spot2, order.Symbol, order.NoSides[0].Side.ToString(), order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]);
                // The dealt-currency argument above is the base currency for DealCCY "1" and the
                // quote currency otherwise.
                summaryUI.SetDeal(tob, tom);

        }

        /// <summary>
        /// 计算浮动盈亏2
        /// </summary>
        private void setInputPL1()
        {
            // May be reached from any handler, so it marshals itself to the UI thread.
            if (this.InvokeRequired)
            {
                var my = new Simple(setInputPL1);
                this.Invoke(my);
            }
            else
            {
                // Side 1 measures the offset bid all-in against lastpx, and any other side
                // measures the offset ask all-in. For example, Amount1 1,000,000 × (6.1300 -
                // 6.1350) gives a Pl of -5,000.
                if (order.Side == 1)

                    order.NoSides[0].Pl = (decimal)(order.NoSides[0].Amount1 * (decimal.Parse(lbBidAllInLast.Text) - lastpx));
                else

                    order.NoSides[0].Pl = (decimal)(order.NoSides[0].Amount1 * (decimal.Parse(lbAskAllInLast.Text) - lastpx));

                //入帐要以正数显示,借差分
                decimal pl = (decimal)order.NoSides[0].Pl;
                // Only a negative Pl shows, as an absolute value: -5,000 becomes "5,000.00". A
                // zero or positive Pl shows "0".
                this.inputBox1.EditValue = pl < 0 ? Math.Abs(pl).ToString("N2") : "0";
            }

        }

        /// <summary>
        /// 初始摘要
        /// </summary>
        private void initSummary()
        {
            // Read here because getDeal later replaces ValueDate with the TOD date.
            string valueDate = order.NoSides[0].ValueDate;
            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", InquiryOrder.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", InquiryOrder.TakerGroup));
            // Client type comes from the deal service's check on the taker id.
            _dealSummary.Add(new SummaryRow("Client Type:", this.IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));
            _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
            _dealSummary.Add(new SummaryRow("Type:", "FWD"));
            _dealSummary.Add(new SummaryRow("TypeOfEvent:", "Hedge"));
            _dealSummary.Add(new SummaryRow("", ""));
            // Side 2 reads as "Buy" and anything else as "Sell". For example, "I Buy USD
            // 1,000,000.00" for DealCCY "1" on USD/CNY.
            _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}", order.NoSides[0].Side == 2 ? "Buy" : "Sell", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1], string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].Amount1 : order.NoSides[0].Amount2))));
            _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
            _dealSummary.Add(new SummaryRow("Deal Amount:", string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].Amount1 : order.NoSides[0].Amount2)));
            _dealSummary.Add(new SummaryRow("Instrument:", this.IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
            _dealSummary.Add(new SummaryRow("Spot:", order.NoSides[0].spotRate.ToString()));
            _dealSummary.Add(new SummaryRow("AllInRate:", order.Price));
            // Expects an eight-character yyyyMMdd date. For example, "20131016" with tenor 1M
            // shows "2013/10/16(1M)".
            _dealSummary.Add(new SummaryRow("Value Date:", valueDate.Substring(0, 4) + "/" + valueDate.Substring(4, 2) + "/" + valueDate.Substring(6, 2) + "(" + order.NoSides[0].ValueDateTenor + ")"));

        }

        //计算

        private void cal()
        {
            // Decimal counts and value dates are needed by every step below, so they are loaded
            // first.
            getDps();
            setValueDateDic();
            if (this.order != null)
            {
                po = new YgDealFxfwd();
                // Replaces the empty record created just above with the deal found by
                // FatherExecId.
                po = iFXCDealBLLService.selectYgDealFxfwdByFatherID(order.FatherExecId);
                lastpx = po.Lastpx != null ? (decimal)po.Lastpx : 0;
                NoSideNDF noSides = order.NoSides[0];
                string s1 = string.Format("{0:N2}", noSides.Amount1);
                string symbol = order.Symbol.Split('/')[0];
                string c1 = order.Symbol.Split('/')[1];
                symbol = s1 + " " + symbol;
                // Built from the incoming side and value date before getDeal rewrites them. For
                // example, "Bank Sell 1,000,000.00 USD vs CNY @2013/10/16(1M) 6.1288". Side 1
                // reads as Sell.
                changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}", noSides.Side == 1 ? "Sell" : "Buy", symbol, c1, DateTime.ParseExact(noSides.ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo) + "(" + noSides.ValueDateTenor + ")", order.Price));
                // Must precede InitLable and InitPrice, which display the rewritten TOD dates and
                // the copied MK and offset fields.
                getDeal();
                InitLable(order);
                InitPrice(order);
                InitControl(noSides.Side);

                try
                {
                    // Failures in the symbol lookup are only logged. symbolList then keeps
                    // whatever it held before.
                    if (!string.IsNullOrEmpty(noSides.SymbolID))
                    {
                        getSymbolList(decimal.Parse(noSides.SymbolID));
                    }
                }
                catch (Exception e)
                {
                    LogHelper.Error(e);
                }



            }

        }

        private void getSymbolList(decimal symbolId)
        {
          // The group id of the order's own symbol selects the list of symbols sharing that group.
          YgSymbolRt symbol=  IYGSymbolRtCache.selectBySymbolID(symbolId);

          symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(symbol.SymbolGroupId);
        }

        /// <summary>
        /// 修改成交的开平和渲染标记
        /// 
        /// </summary>
        private void getDeal()
        {
            // Turns the order into a hedge: the offset fields take the opposite side's points and
            // spreads, and every MK field starts equal to its client counterpart.
            NoSideNDF noSides = order.NoSides[0];
            // Offset ask points come from the bid forward points, and offset bid points from the
            // ask forward points.
            noSides.offsetAskFwdPoint = noSides.offsetMKAskFwdPoint = noSides.BidForwardPoint;
            noSides.offsetBidFwdPoint = noSides.offsetMKBidFwdPoint = noSides.AskForwardPoint;
            noSides.offsetAskFwdSpread = noSides.offsetMKAskFwdSpread = noSides.BidFwdSpread;
            noSides.offsetMKBidFwdSpread = noSides.offsetBidFwdSpread = noSides.AskFwdSpread;
            noSides.MKBidSpot = noSides.BidSpot;
            noSides.MKAskSpot = noSides.AskSpot;
            noSides.MKAskVolumeMargin = noSides.AskVolumeMargin;
            noSides.MKBidVolumeMargin = noSides.BidVolumeMargin;
            noSides.MKBidForwardPoint = noSides.BidForwardPoint;
            noSides.MKAskForwardPoint = noSides.AskForwardPoint;
            noSides.MKAskFwdSpread = noSides.AskFwdSpread;
            noSides.MKBidFwdSpread = noSides.BidFwdSpread;
            // Marks the order as a hedge event ("h") and stamps today's date as the trade date.
            order.TypeOfEvent = "h";
            // setValueDateDic always adds a SPOT entry, so this lookup has a key to find. Slashes
            // are stripped to give yyyyMMdd.
            noSides.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
            order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            noSides.ValueDateTenor = "TOD";
            // The hedge settles TOD. ValueDate becomes null when the term list has no TOD entry.
            noSides.ValueDate = ValueDateDic.ContainsKey("TOD") ? ValueDateDic["TOD"].Replace("/", "") : null;


        }

        private void InitLable(object obj)
        {
            if (this.InvokeRequired)
            {
                // Re-invokes itself on the UI thread with the same order object.
                SimpleLable my = new SimpleLable(InitLable);
                this.Invoke(my, new object[] { obj });
            }
            else
            {
                var o = obj as NDFOrder;
                NoSideNDF noSides = o.NoSides[0];
                // The pair's slash becomes a dot in the headers. For example, USD/CNY shows
                // "USD.CNY-Market".
                lbPairM.Text = o.Symbol.Replace("/", ".") + "-Market";
                lbPairC.Text = o.Symbol.Replace("/", ".") + "-Client";
                lbPairA.Text = o.Symbol.Replace("/", ".") + "-All In";
                lbSettlType.Text = o.NoSides[0].ValueDateTenor;
                // SpotDate and ValueDate must both be in yyyyMMdd form here.
                lbSpotDate.Text = DateTime.ParseExact(o.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                lbValueDate.Text = DateTime.ParseExact(o.NoSides[0].ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            }
        }

        /// <summary>
        /// 清空所有pricecontrol,pointcontrol
        /// </summary>
        /// <param name="obj"></param>
        private void InitPrice(object obj)
        {
            if (this.InvokeRequired)
            {
                SimplePrice my = new SimplePrice(InitPrice);
                this.Invoke(my, new object[] { obj });
            }
            else
            {
                var o = obj as NDFOrder;
                NoSideNDF noSides = o.NoSides[0];
                // Scaling factor for margins, e.g. 10000 when PointToSpotDps is 4.
                decimal xiangJiaShu = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                // Market values are loaded with initFlag raised, so their handlers do not
                // overwrite the client row from half-loaded inputs.
                initFlag = true;
                // The null test is on the MK field while the value shown comes from the client
                // field. getDeal has just copied one into the other, so both agree. A null shows
                // "0".
                this.RefreshPrice(priceControl1, noSides.MKBidSpot != null ? noSides.BidSpot.ToString() : "0", SpotDps);
                this.RefreshPrice(priceControl2, noSides.MKAskSpot != null ? noSides.AskSpot.ToString() : "0", SpotDps);
                this.RefreshPoint(pointControl7, noSides.offsetMKBidFwdPoint != null ? noSides.offsetBidFwdPoint.ToString() : "0");
                this.RefreshPoint(pointControl8, noSides.offsetMKAskFwdPoint != null ? noSides.offsetAskFwdPoint.ToString() : "0");
                this.RefreshPoint(pointControl1, noSides.MKBidForwardPoint != null ? noSides.BidForwardPoint.ToString() : "0");
                this.RefreshPoint(pointControl2, noSides.MKAskForwardPoint != null ? noSides.AskForwardPoint.ToString() : "0");
                // Lowered before the client row is set, so those handlers derive margins, spreads
                // and all-in labels from the market values just loaded.
                initFlag = false;


                // Client bid spot = bid spot + margin / factor. For example, 6.1288 + 5 / 10000 =
                // 6.1293.
                this.RefreshPrice(priceControl3, noSides.BidSpot != null ? (noSides.BidSpot + noSides.BidVolumeMargin / xiangJiaShu).ToString() : "0", SpotDps);

                this.RefreshPrice(priceControl4, noSides.AskSpot != null ? (noSides.AskSpot + noSides.AskVolumeMargin / xiangJiaShu).ToString() : "0", SpotDps);
                // Offset client points = offset points + offset spread. pointControl10 and
                // pointControl11 are set here and then refresh the offset all-in labels.
                this.RefreshPoint(pointControl10, noSides.offsetBidFwdPoint != null ? (noSides.offsetBidFwdPoint + noSides.offsetBidFwdSpread).ToString() : "0");
                this.RefreshPoint(pointControl11, noSides.offsetAskFwdPoint != null ? (noSides.offsetAskFwdPoint + noSides.offsetAskFwdSpread).ToString() : "0");
                // Client forward points set last, so their handlers see the final spot and offset
                // labels.
                this.RefreshPoint(pointControl4, noSides.BidForwardPoint != null ? (noSides.BidForwardPoint + noSides.BidFwdSpread).ToString() : "0");
                this.RefreshPoint(pointControl5, noSides.AskForwardPoint != null ? (noSides.AskForwardPoint + noSides.AskFwdSpread).ToString() : "0");


            }
        }

        /// <summary>
        /// 设置pointcontrol的value
        /// </summary>
        /// <param name="pointControl"></param>
        /// <param name="price"></param>
        private void RefreshPoint(PointControl pointControl, string price)
        {
            // Re-invokes itself on the UI thread with the same control and text.
            if (this.InvokeRequired)
            {
                PointDel my = new PointDel(RefreshPoint);
                this.Invoke(my, new object[] { pointControl, price });
            }
            else
            {
                // Normalises the text, e.g. "13.7100" becomes "13.71".
                price = DecimalToString(price);
                // PointValue is set before Value. Handlers that prefer PointValue therefore read
                // the new number even when Value triggers them.
                pointControl.PointValue = price;
                pointControl.Value = price;

            }
        }
        public static string DecimalToString(string d)
        {
            // Keeps at most six decimals and drops trailing zeros. For example, "5.000" becomes
            // "5", and 0.0000001 becomes "0". The input must parse as a decimal.
            return decimal.Parse(d).ToString("#0.######");
        }

        /// <summary>
        /// 设置AllIn
        /// </summary>
        /// <param name="str"></param>
        private void RefreshAllin(string str)
        {
            // Only "Bid" and "Ask" change anything; any other string is ignored.
            if (this.InvokeRequired)
            {
                AllInDel my = new AllInDel(RefreshAllin);
                this.Invoke(my, new object[] { str });
 
            }
            else
            {
                decimal xiangJiaShu = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                if (str == "Bid")
                {
                    // Bid all-in = client bid spot + client bid points / 10^FwdToAllinDps. For
                    // example, 6.1288 + 8.71 / 10000 = 6.129671.
                    lbBidAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse((this.pointControl4.PointValue != null) ? pointControl4.PointValue : pointControl4.Value) / xiangJiaShu).ToString();

                }
                else if (str == "Ask")
                {
                    // Ask all-in is the same sum for the ask side. For example, 6.1309 + 13.88 /
                    // 10000 = 6.132288.
                    lbAskAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse((this.pointControl5.PointValue != null) ? pointControl5.PointValue : pointControl5.Value) / xiangJiaShu).ToString();

                }
            }
        }


        /// <summary>
        /// 设置priceControl的value
        /// </summary>
        /// <param name="priceControl"></param>
        /// <param name="price"></param>
        /// <param name="dps"></param>
        private void RefreshPrice(PriceControl1 priceControl, string price, int dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDps my = new SimpleDps(RefreshPrice);
                this.Invoke(my, new object[] { priceControl, price, dps });
            }
            else
            {
                // Rounds to dps decimals in N format, which can add group separators.
                price = string.Format("{0:N" + dps.ToString() + "}", decimal.Parse(price));
                priceControl.Price = price;
                // With fewer than two decimals, the text splits at the dot into whole and fraction
                // parts. With no dot, Value2 keeps its previous text.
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
                    // Value1 keeps all but the last two decimals and Value2 gets those two. For
                    // example, dps 4 and 6.1288 give Value1 "6.12", Value2 "88", and mask "f2".
                    priceControl.PriceMask = "f" + (dps - 2).ToString();
                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        // Value2 is whatever text remains after removing Value1; "00" is used when
                        // nothing remains.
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
        /// 初始化所有控件
        /// </summary>
        private void InitControl(int a)
        {
            // Takes the side as an int and re-invokes itself on the UI thread when needed.
            if (this.InvokeRequired)
            {
                SimpleControl my = new SimpleControl(InitControl);
                this.Invoke(my, new object[] { a });
            }
            else
            {
                this.priceControl1.Dps = SpotDps;
                this.priceControl2.Dps = SpotDps;
                this.priceControl3.Dps = SpotDps;
                this.priceControl4.Dps = SpotDps;
                // Theme "black" has its own colour codes; "white" and every other theme share the
                // default case.
                switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        // Side 1 makes the client ask cells, marginControl2, pointControl7,
                        // pointControl9 and pointControl10 editable, and shows the ask offset
                        // result pair. EditEnable is only ever set to true here, never cleared.
                        if (a == 1)
                        {
                            this.priceControl1.Color = "51";
                            this.priceControl2.Color = "L";

                            this.priceControl3.Color = "51";
                            this.priceControl4.Color = "L";
                            this.priceControl4.EditEnable = true;

                            this.marginControl1.Color = "B";
                            this.marginControl2.Color = "B";
                            this.marginControl2.EditEnable = true;

                            this.pointControl1.Color = "51";
                            this.pointControl2.Color = "L";

                            this.pointControl3.Color = "B";
                            this.pointControl4.Color = "51";
                            this.pointControl5.Color = "L";
                            this.pointControl5.EditEnable = true;
                            this.pointControl6.Color = "B";
                            this.pointControl6.EditEnable = true;

                            this.lbBidAllIn.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                            this.lbAskAllIn.Appearance.BackColor = Color.Black;

                            this.pointControl7.Color = "L";
                            this.pointControl7.EditEnable = true;
                            this.pointControl8.Color = "51";

                            this.pointControl9.Color = "B";
                            this.pointControl9.EditEnable = true;
                            this.pointControl10.Color = "L";
                            this.pointControl10.EditEnable = true;
                            this.pointControl11.Color = "51";
                            this.pointControl12.Color = "B";


                            this.lbBidAllInLast.Appearance.BackColor = Color.Black;
                            this.lbAskAllInLast.Appearance.BackColor = Color.FromArgb(51, 51, 51);

                            this.pointControl17.Color = "51";
                            this.labelControl5.Appearance.BackColor = Color.Black;
                            this.pointControl17.Visible = true;
                            this.labelControl5.Visible = true;

                        }
                        else//卖出
                        {
                            // Any other side makes the client bid cells, marginControl1,
                            // pointControl8, pointControl11 and pointControl12 editable, and shows
                            // pointControl16 with labelControl4.
                            this.priceControl1.Color = "L";
                            this.priceControl2.Color = "51";

                            this.priceControl3.Color = "L";
                            this.priceControl3.EditEnable = true;
                            this.priceControl4.Color = "51";

                            this.marginControl1.Color = "B";
                            this.marginControl1.EditEnable = true;
                            this.marginControl2.Color = "B";

                            this.pointControl1.Color = "L";
                            this.pointControl2.Color = "51";

                            this.pointControl3.Color = "B";
                            this.pointControl3.EditEnable = true;
                            this.pointControl4.Color = "L";
                            this.pointControl4.EditEnable = true;
                            this.pointControl5.Color = "51";
                            this.pointControl6.Color = "B";

                            this.lbBidAllIn.Appearance.BackColor = Color.Black;
                            this.lbAskAllIn.Appearance.BackColor = Color.FromArgb(51, 51, 51);


                            this.pointControl7.Color = "51";
                            this.pointControl8.Color = "L";
                            this.pointControl8.EditEnable = true;

                            this.pointControl9.Color = "B";
                            this.pointControl10.Color = "51";
                            this.pointControl11.Color = "L";
                            this.pointControl11.EditEnable = true;
                            this.pointControl12.Color = "B";
                            this.pointControl12.EditEnable = true;

                            this.lbBidAllInLast.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                            this.lbAskAllInLast.Appearance.BackColor = Color.Black;



                            this.pointControl16.Color = "51";
                            this.labelControl4.Appearance.BackColor = Color.Black;
                            this.pointControl16.Visible = true;
                            this.labelControl4.Visible = true;


                        }
                        break;
                    case "white":
                    default:

                        // Same split of editable cells as the black case, with the default colour
                        // codes.
                        if (a == 1)
                        {
                            this.priceControl1.Color = "G";
                            this.priceControl2.Color = "Y";

                            this.priceControl3.Color = "G";
                            this.priceControl4.Color = "C";
                            this.priceControl4.EditEnable = true;


                            this.marginControl1.Color = "G";
                            this.marginControl2.Color = "C";
                            this.marginControl2.EditEnable = true;


                            this.pointControl1.Color = "G";
                            this.pointControl2.Color = "Y";


                            this.pointControl3.Color = "G2";
                            this.pointControl4.Color = "G";
                            this.pointControl5.Color = "C";
                            this.pointControl5.EditEnable = true;
                            this.pointControl6.Color = "C";
                            this.pointControl6.EditEnable = true;

                            this.lbBidAllIn.Appearance.BackColor = Color.LightGray;
                            this.lbAskAllIn.Appearance.BackColor = Color.OrangeRed;

                            this.pointControl7.Color = "Y";
                            this.pointControl7.EditEnable = true;
                            this.pointControl8.Color = "G";

                            this.pointControl9.Color = "C";
                            this.pointControl9.EditEnable = true;
                            this.pointControl10.Color = "C";
                            this.pointControl10.EditEnable = true;
                            this.pointControl11.Color = "G";
                            this.pointControl12.Color = "G2";


                            this.lbBidAllInLast.Appearance.BackColor = Color.OrangeRed;
                            this.lbAskAllInLast.Appearance.BackColor = Color.LightGray;


                            this.pointControl17.Color = "G";
                            this.labelControl5.Appearance.BackColor = Color.OrangeRed;

                            this.pointControl17.Visible = true;
                            this.labelControl5.Visible = true;
                        }
                        else//卖出
                        {
                            this.priceControl1.Color = "Y";
                            this.priceControl2.Color = "G";

                            this.priceControl3.Color = "C";
                            this.priceControl3.EditEnable = true;
                            this.priceControl4.Color = "G";

                            this.marginControl1.Color = "C";
                            this.marginControl1.EditEnable = true;
                            this.marginControl2.Color = "G";

                            this.pointControl1.Color = "Y";
                            this.pointControl2.Color = "G";

                            this.pointControl3.Color = "C";
                            this.pointControl3.EditEnable = true;
                            this.pointControl4.Color = "C";
                            this.pointControl4.EditEnable = true;
                            this.pointControl5.Color = "G";
                            this.pointControl6.Color = "G2";

                            this.lbBidAllIn.Appearance.BackColor = Color.OrangeRed;
                            this.lbAskAllIn.Appearance.BackColor = Color.LightGray;

                            this.pointControl7.Color = "G";
                            this.pointControl8.Color = "Y";
                            this.pointControl8.EditEnable = true;
                            this.pointControl9.Color = "G2";

                            this.pointControl10.Color = "G";

                            this.pointControl11.Color = "C";
                            this.pointControl11.EditEnable = true;
                            this.pointControl12.Color = "C";
                            this.pointControl12.EditEnable = true;

                            this.lbBidAllInLast.Appearance.BackColor = Color.LightGray;
                            this.lbAskAllInLast.Appearance.BackColor = Color.OrangeRed;

                            this.pointControl16.Color = "G";
                            this.labelControl4.Appearance.BackColor = Color.OrangeRed;
                            this.pointControl16.Visible = true;
                            this.labelControl4.Visible = true;

                        }
                        break;
                }


            }
        }

        #endregion

        #region IMakerPanel成员
        /// <summary>
        /// 验证保证金
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public bool ValidateValues(bool flag)
        {
            // Always returns true, whatever the flag.
            return true;
        }

        /// <summary>
        /// 设置是否可用
        /// </summary>
        /// <param name="flag"></param>
        public void SetEnable(bool flag)
        {
            // Re-invokes itself on the UI thread, then enables or disables the whole panel.
            if (this.InvokeRequired)
            {
                SimpleBool my = new SimpleBool(SetEnable);
                this.Invoke(my, new object[] { flag });
            }
            else
            {
                this.Enabled = flag;

            }
        }
        #endregion

        #region 通知事件

        /// <summary>
        /// 改变标题
        /// </summary>
        public event ChangedStrDel ChangeTitle;
        /// <summary>
        /// 改变标题
        /// </summary>
        /// <param name="str"></param>
        private void changeTitle(string str)
        {
            // The title is stored in currentTitle only when a handler is attached.
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }
        #endregion

        /// <summary>
        /// 改变标题价格
        /// </summary>
        public void changeTitlePrice()
        {

            // Copies the edited controls into the order before the amounts are recomputed from
            // order.Price.
            setOrder();

            if (this.order != null)
            {

                NoSideNDF noSides = order.NoSides[0];
                string fm = "{0:N2}";

                //计算买入第二数量

                if (noSides.DealCCY == "1")
                {

                  // Amount2 = Amount1 × price, rounded to two places through N2 formatting. For
                  // example, 1,000,000 × 6.1293 = 6,129,300.00.
                  noSides.Amount2 = decimal.Parse(string.Format(fm, noSides.Amount1 * decimal.Parse(order.Price))); ;

                } //计算买入第一数量,四舍五入
                else
                {
                    // An empty or zero price leaves Amount1 unchanged. Otherwise Amount1 = Amount2
                    // / price, rounded to two places.
                    if (string.IsNullOrEmpty(order.Price) || decimal.Parse(order.Price) == 0)
                    {
                    }
                    else
                        noSides.Amount1 = decimal.Parse(string.Format(fm, noSides.Amount2 / decimal.Parse(order.Price)));
                }
            }
        }

        /// <summary>
        /// 获得最新的即期始远期挂牌
        /// </summary>
        public void Lastest()
        {
        }

        #region
        /// <summary>
        /// Fetches a fresh spot quote (type "01") for the SPOT date, bypassing the cache. Client
        /// spots are rebuilt as market spot + margin / 10^PointToSpotDps.
        /// </summary>
        private void getNewSpot()
        {
            NoSideNDF noSides = order.NoSides[0];
            decimal xiangJiaShu = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            

            PriceParas para;
            ExtOfrPrice price;
           
            // The Instrument comes from the single symbolList entry for the order's symbol.
            para = new PriceParas
            {
                Date = ValueDateDic["SPOT"].Replace("/", ""),
                Instrument = symbolList.Single(obj =>order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),                                
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache = false
            };
            price = IExtPrice.GetNewPrice(para);

            // A missing or invalid quote clears all four spot fields to null.
            if (price != null)
            {
                if (price.IsValid)
                {
                    noSides.MKBidSpot = price.Spot_Buy_Prc;
                    noSides.MKAskSpot = price.Spot_Sell_Prc;
                    if (noSides.MKBidSpot!=null)
                    {
                        // Nullable arithmetic: a null margin also yields a null BidSpot.
                        noSides.BidSpot = noSides.MKBidSpot+noSides.MKBidVolumeMargin/xiangJiaShu;
                    }
                    else
                    {
                        noSides.BidSpot = null;
                    }
                     if (noSides.MKAskSpot != null)
                    {
                        noSides.AskSpot = noSides.MKAskSpot+noSides.MKAskVolumeMargin/xiangJiaShu;
                    }
                     else
                     {
                         noSides.AskSpot = null;

                     }
                    
                }
                else
                {

                    noSides.BidSpot = null;
                    noSides.AskSpot = null;
                    noSides.MKBidSpot=  null;
                    noSides.MKAskSpot = null;

                }

            }
            else
            {
                noSides.BidSpot = null;
                noSides.AskSpot = null;
                noSides.MKBidSpot = null;
                noSides.MKAskSpot = null;

            }
        }
        /// <summary>
        /// Fetches fresh forward points (type "02") for the order's value date and tenor. It then
        /// rebuilds client points and both market and client forward prices.
        /// </summary>
        private void getNewPoint()
        {
            PriceParas para;
            ExtOfrPrice price;
            // A "Broken" tenor sends no tenor code. Any other tenor must match exactly one term
            // Shortname, or Single throws.
            para = new PriceParas
            {
                Date = order.NoSides[0].ValueDate,
                Tenor = order.NoSides[0].ValueDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].ValueDateTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),     
                Symbol = order.Symbol,
                Type = "02",
                IsCache = false
            };
            price = IExtPrice.GetNewPrice(para);
            NoSideNDF noSides = order.NoSides[0];
            if (price != null)
            {
                if (price.IsValid)
                {
                    noSides.MKBidForwardPoint = price.Buy_Swppt_Num;
                    noSides.MKAskForwardPoint = price.Sell_Swppt_Num;
                    if (noSides.MKBidForwardPoint != null)
                    {
                        noSides.BidForwardPoint = noSides.MKBidForwardPoint+noSides.MKBidFwdSpread;
                    }
                    else
                    {
                        noSides.BidForwardPoint = null;
                    }
                    if (noSides.MKAskForwardPoint != null)
                    {
                        noSides.AskForwardPoint = noSides.MKAskForwardPoint+noSides.MKAskFwdSpread;
                    }
                    else
                    {
                        noSides.AskForwardPoint = null;
                    }
                    // Forward price = spot + points / 10^FwdToAllinDps. For example, 6.1288 +
                    // 13.71 / 10000 = 6.130171.
                    decimal xiangJiaShu = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString()); 
                    if (noSides.BidSpot != null && noSides.BidForwardPoint != null)
                    {
                        noSides.BidPrice = noSides.BidSpot + (noSides.BidForwardPoint/xiangJiaShu);

                        noSides.MKBidPrice = noSides.MKBidSpot + (noSides.MKBidForwardPoint/xiangJiaShu);
                    }
                    else
                    {
                        noSides.BidPrice = null;
                        noSides.MKBidPrice = null;
                    }
                    // A price is set only when both its spot and its points are present; otherwise
                    // both the client and MK prices become null.
                    if (noSides.AskSpot != null && noSides.AskForwardPoint != null)
                    {
                        noSides.AskPrice = noSides.AskSpot + (noSides.AskForwardPoint/xiangJiaShu);
                        noSides.MKAskPrice = noSides.MKAskSpot + (noSides.MKAskForwardPoint/xiangJiaShu);
                    }
                    else
                    {
                        noSides.AskPrice = null;
                        noSides.MKAskPrice = null;
                    }

                }
                else
                {
                    noSides.BidForwardPoint = null;
                    noSides.AskForwardPoint = null;
                    noSides.MKBidForwardPoint = null;
                    noSides.MKAskForwardPoint = null;
                    noSides.BidPrice = null;
                    noSides.AskPrice = null;
                    noSides.MKBidPrice = null;
                    noSides.MKAskPrice = null;
                }
            }
            else
            {
                noSides.BidForwardPoint = null;
                noSides.AskForwardPoint = null;
                noSides.MKBidForwardPoint = null;
                noSides.MKAskForwardPoint = null;
                noSides.BidPrice = null;
                noSides.AskPrice = null;
                noSides.MKBidPrice = null;
                noSides.MKAskPrice = null;
            }
        }

        /// <summary>
        /// Fetches forward points for the tenor of the earlier deal. It needs lastTenor,
        /// lastTradeDate and lastValueDate, which LoadData sets.
        /// </summary>
        private void getOffsetPrice()
        {
            string valueDate;

            if(this.lastTenor!="Broken")
            {

                // The tenor must be a key of ValueDateDic, or the indexer throws.
                valueDate = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            {
                // A Broken deal keeps its original length counted from today. For example, trade
                // 20130916 and value 20131016 give 30 days, so the date is today + 30.
                int days =(Int32)( DateTime.ParseExact(lastValueDate,"yyyyMMdd",null)-DateTime.ParseExact(lastTradeDate,"yyyyMMdd",null)).Days;
                DateTime date2 = DateTime.Now;
                date2=date2.AddDays(days);
                valueDate =date2.ToString("yyyyMMdd");
            }
            PriceParas para;
            ExtOfrPrice price;
            // Type "02" with no tenor code for Broken, and the same instrument lookup as the other
            // fetchers.
            para = new PriceParas
            {
                Date=valueDate,
                Tenor = lastTenor == "Broken" ? null : yt.Single(obj => lastTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),         
                Symbol = order.Symbol,
                Type = "02",
                IsCache = false
            };


            price = IExtPrice.GetNewPrice(para);
            NoSideNDF noSides = order.NoSides[0];
            if (price != null)
            {
                if (price.IsValid)
                {
                    // Offset client points = quoted offset points + offset spread. A null quote
                    // side nulls its result.
                    noSides.offsetMKBidFwdPoint = price.Buy_Swppt_Num;
                    noSides.offsetMKAskFwdPoint = price.Sell_Swppt_Num;
                    if (noSides.offsetMKBidFwdPoint != null)
                    {
                        noSides.offsetBidFwdPoint = noSides.offsetMKBidFwdPoint + noSides.offsetMKBidFwdSpread;
                    }
                    else
                    {
                        noSides.offsetBidFwdPoint = null;
                    }
                    if (noSides.offsetMKAskFwdPoint != null)
                    {
                        noSides.offsetAskFwdPoint = noSides.offsetMKAskFwdPoint + noSides.offsetMKAskFwdSpread;
                    }
                    else
                    {
                        noSides.offsetAskFwdPoint = null;
                    }


                }
                else
                {
                    noSides.offsetBidFwdPoint = null;
                    noSides.offsetAskFwdPoint = null;
                    noSides.offsetMKBidFwdPoint = null;
                    noSides.offsetMKAskFwdPoint = null;
                }
            }
            else
            {

                noSides.offsetBidFwdPoint = null;
                noSides.offsetAskFwdPoint = null;
                noSides.offsetMKBidFwdPoint = null;
                noSides.offsetMKAskFwdPoint = null;
            }
        }
        #endregion

        /// <summary>
        /// 初始化ValueDateDic
        /// </summary>
        private void setValueDateDic()
        {
            // Rebuilt from the term source each call, mapping each term short name to a yyyy/MM/dd
            // date.
            ValueDateDic.Clear();

            yt = IYGTerm.GetTerms();
          string[] temp = yt.Select(po => po.Shortname).ToArray();
          // SPOT is added even when the term list lacks it, because getDeal and getNewSpot read
          // that key.
          if (!temp.Contains("SPOT"))
          {
              string date = ValueDate(order.Symbol, "SPOT");
              ValueDateDic.Add("SPOT", date);
          }
          foreach (YgTerm t in yt)
          {
              string date = ValueDate(order.Symbol, t.Shortname);
              // A repeated short name in the term list makes Add throw.
              ValueDateDic.Add(t.Shortname, date);

          }
        }

      /// <summary>
      /// Advances the system date by the period for the pair through the calendar service and
      /// formats the result as yyyy/MM/dd.
      /// </summary>
      private string ValueDate(string pair, string period)
      {
          string date = "";

          string value = "";
          // The "SystemDate" environment value must parse as an integer.
          value = LocalEnv.SystemEnv.GetEnvironment("SystemDate");
          date =ICalender.AdvanceDateSimple(pair, int.Parse( value), period,2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
          
          return date;
      }




        /// <summary>
        /// 设置订单属性
        /// </summary>
        private void setOrder()
        {
            // The side field on NoSides[0] decides which set of controls is copied into the order.
            NoSideNDF noSides = order.NoSides[0];
            decimal xiangJiaShu = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            decimal xiangJiaShu1 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            // Offer side: takes the market ask spot, margin, points and spread, plus the offset
            // bid points and spread from pointControl7 and pointControl9.
            if (noSides.Side == (int)SideType.MarketOffer)
            {
                noSides.AskSpot = decimal.Parse(priceControl2.Price);
                noSides.AskVolumeMargin = decimal.Parse(marginControl2.Value);
                noSides.AskForwardPoint = decimal.Parse((this.pointControl2.PointValue != null) ? pointControl2.PointValue : pointControl2.Value);
                noSides.AskFwdSpread = decimal.Parse((this.pointControl6.PointValue != null) ? pointControl6.PointValue : pointControl6.Value);
                noSides.offsetBidFwdPoint = decimal.Parse((this.pointControl7.PointValue != null) ? pointControl7.PointValue : pointControl7.Value);
                noSides.offsetBidFwdSpread = decimal.Parse((this.pointControl9.PointValue != null) ? pointControl9.PointValue : pointControl9.Value);
                // AskPrice = client ask spot + client ask points / 10^FwdToAllinDps, e.g. 6.1309 +
                // 13.88 / 10000 = 6.132288.
                noSides.AskPrice = decimal.Parse(priceControl4.Price) + decimal.Parse((this.pointControl5.PointValue != null) ? pointControl5.PointValue : pointControl5.Value) / xiangJiaShu;


            }
            else//Broker-bid
            {
                // Bid side: takes the market bid values and the offset ask points and spread from
                // pointControl8 and pointControl12.
                noSides.BidSpot = decimal.Parse(priceControl1.Price);
                noSides.BidVolumeMargin = decimal.Parse(marginControl1.Value);
                noSides.BidForwardPoint = decimal.Parse((this.pointControl1.PointValue != null) ? pointControl1.PointValue : pointControl1.Value);
                noSides.BidFwdSpread = decimal.Parse((this.pointControl3.PointValue != null) ? pointControl3.PointValue : pointControl3.Value);
                noSides.offsetAskFwdPoint = decimal.Parse((this.pointControl8.PointValue != null) ? pointControl8.PointValue : pointControl8.Value);
                noSides.offsetAskFwdSpread = decimal.Parse((this.pointControl12.PointValue != null) ? pointControl12.PointValue : pointControl12.Value);
                noSides.BidPrice = decimal.Parse(priceControl3.Price) + decimal.Parse((this.pointControl4.PointValue != null) ? pointControl4.PointValue : pointControl4.Value) / xiangJiaShu;

            }

            // spotRate = market spot + margin / 10^PointToSpotDps for the chosen side, e.g. 6.1288
            // + 5 / 10000 = 6.1293. fwdPoint is points + spread.
            noSides.spotRate = noSides.Side == (int)SideType.MarketOffer ? noSides.AskSpot + noSides.AskVolumeMargin / xiangJiaShu1 : noSides.BidSpot + noSides.BidVolumeMargin / xiangJiaShu1;
            noSides.fwdPoint = noSides.Side == (int)SideType.MarketOffer ? noSides.AskForwardPoint + noSides.AskFwdSpread : noSides.BidForwardPoint + noSides.BidFwdSpread;
            // Needs the single symbolList entry for the order's symbol.
            noSides.SymbolID =symbolList.Single(obj=>order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            // Marks the order type as "W" and the action as SubmitInput before the caller sends
            // it.
            order.OrdType = "W";
            order.Action=InquiryOrderAction.SubmitInput;

        }

        #region 委托
        /// <summary>
        /// Delegate shapes used by the Invoke calls that move each update onto the UI thread.
        /// </summary>
        delegate void AllInDel(string str);
        delegate void SimpleDps(PriceControl1 obj, string str1, int a);
        delegate void PointDel(PointControl obj, string str);
        delegate void SimpleLable(object obj);
        delegate void SimplePrice(object obj);
        delegate void SimpleControl(int a);

        delegate void SimpleBool(bool flag);
        #endregion

    }
}
