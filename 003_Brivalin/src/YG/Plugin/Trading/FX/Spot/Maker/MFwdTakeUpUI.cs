/*
 * Builds a maker panel for taking up part of an earlier forward deal. It shows market, client and
 * all-in columns side by side and writes the trader's edits back into the inquiry order. Setting
 * InquiryOrder drives everything: it builds the deal summary, then cal reads the decimal settings,
 * the tenor dates and the earlier position (whose Lastpx becomes lastpx), fills and styles the
 * controls, and LoadData shows the earlier deal and what remains of it. After that, change
 * handlers on the price, margin and point controls keep each pair in step (client equals market
 * plus spread), refresh the all-in labels and, for the order's side, write an offset point and
 * price into the order. The isXxxChanged flags stop one handler's write from bouncing back through
 * its partner, and initFlag silences the market-side handlers while InitPrice loads values. The
 * host must assign the service and cache properties before InquiryOrder, because its setter calls
 * them at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using DevExpress.Utils;
using Brivalin.Quariro.Utils.UI.UserControls;
using Ats.Model.Pricing;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Ats.Model.YG;
using Brivalin.Common;

namespace Brivalin.YG.Plugin.Trading.FX.Spot.Maker
{
    using ComControl = Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
    public partial class MFwdTakeUpUI : XtraUserControl, IMakerPanel
    {
        /// <summary>
        /// Each delegate matches one of the UI-updating methods below, so that method can re-invoke
        /// itself through Invoke on the control's thread when it is called from another thread.
        /// </summary>
        private delegate void SimpleLable(object obj);//给lable赋值
        private delegate void AllInDel(string str);//刷新AllIner
        private delegate void SimplePrice(object obj);//给priceControl赋值
        private delegate void SimpleDps(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl obj, string str1, int a);//刷新priceControl
        private delegate void PointDel(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl obj, string str);//刷新pointControl
        private delegate void SimpleBool(bool flag);//禁用或启用panel
        private delegate void SimpleControl(int a);//初始化控件状态
        /// <summary>
        /// Host-supplied lookups: IYGPair is read in getDps, IYGTerm and ICalender in
        /// setValueDateDic, IYGSymbolRtCache in getSymbolList, and IExtPrice in getNewSpot,
        /// getNewPoint and getOffsetPrice, so each must be set before those run.
        /// </summary>
        public  Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }
        public Brivalin.Common.Calender.ICalender ICalender { get; set; }
        public Brivalin.Common.YG.BaseData.IYGTerm IYGTerm { get; set; }
        public Brivalin.Common.YG.BaseData.IYGPair IYGPair { get; set; }
        public Brivalin.Common.YG.BaseData.IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        /// <summary>
        /// Deal service used for the client-type check, the instrument group name and the lookup of
        /// the earlier position; it must be set before InquiryOrder.
        /// </summary>
        private IFXCDealBLLService iFXCDealBLLService;

        public IFXCDealBLLService IFXCDealBLLService
        {
            get { return iFXCDealBLLService; }
            set { iFXCDealBLLService = value; }
        }
        /// <summary>
        /// getDps fills these from IYGPair for the order's symbol. SpotDps is the number of spot
        /// decimals and FwdPointDps the rounding of offset points. FwdToAllinDps and PointToSpotDps
        /// are powers of ten: a forward point is divided by 10^FwdToAllinDps before it is added to
        /// a spot, and a margin is divided by 10^PointToSpotDps.
        /// </summary>
        private int SpotDps;
        private int FwdPointDps;
        private int FwdToAllinDps;
        private int PointToSpotDps;
        /// <summary>
        /// Divisor and multiplier used when changeTitlePrice converts between the two deal amounts.
        /// </summary>
        private int Quotation;
        /// <summary>
        /// Composite format strings built from the decimal counts; for example, a SpotDps of 4
        /// gives "{0:N4}", which renders 6.12834 as "6.1283".
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;
        /// <summary>
        /// Filled by getSymbolList with every symbol in the order symbol's group; the Single
        /// lookups in the getNew methods need exactly one entry matching order.Symbol, or they
        /// throw.
        /// </summary>
        private List<YgSymbolRt> symbolList = new List<YgSymbolRt>();//加载所有品种
        /// <summary>
        /// Term table from IYGTerm; tenor short names are matched against Shortname to get the
        /// TrmCd sent with price requests.
        /// </summary>
        private List<YgTerm> yt = new List<YgTerm>();
        /// <summary>
        /// Maps a tenor short name to its value date as "yyyy/MM/dd", counted from the system date;
        /// after setValueDateDic it always holds a "SPOT" key.
        /// </summary>
        private Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        /// <summary>
        /// Panel that shows the earlier deal and the remaining amounts; it exists from construction
        /// so LoadData can fill it, and it is placed into tableLayoutPanel9 on Load.
        /// </summary>
        private DealSummaryUI summaryUI = new DealSummaryUI();
        /// <summary>
        /// Position detail of the earlier deal, fetched in cal by the order's FatherExecId;
        /// LoadData reads it, so cal must run first.
        /// </summary>
        YgPositiondetailView po = null;
        /// <summary>
        /// The earlier deal's trade date, value date (both yyyyMMdd) and tenor, taken from po in
        /// LoadData; getOffsetPrice uses them to date the offset request.
        /// </summary>
        private string lastTradeDate = "";
        private string lastValueDate = "";
        private string lastTenor;//上次tenor
        /// <summary>
        /// The earlier deal's price, or 0 when the position has none; the side handlers subtract an
        /// "AllInLast" label from it to get the adjustment av.
        /// </summary>
        private decimal lastpx = 0;
        /// <summary>
        /// True only inside InitPrice while market values are loaded, so the market-side handlers
        /// return early and do not push values into the client controls.
        /// </summary>
        bool initFlag = false;
        /// <summary>
        /// Each flag is true only while its own handler writes into its partner control. The
        /// partner's handler checks the flag and does not compute back. For example, pointControl4
        /// sets ispoint4Changed before writing pointControl3, so pointControl3's handler leaves
        /// pointControl4 alone.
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
        /// <summary>
        /// The order being priced; null until InquiryOrder is set with an FXCSpotOrder. All values
        /// live in NoSides[0], and the handlers write OffsetPoint, BidAllIn or AskAllIn, and Price
        /// into it, which every handler that reads order.Side requires.
        /// </summary>
        FXCSpotOrder order = null;
        /// <summary>
        /// Summary rows rebuilt by initSummary each time InquiryOrder is set; null before that.
        /// </summary>
        IList<SummaryRow> _dealSummary = null;
        private int orderHeight = 0;
        private int orderWidth = 0;
        private string currentTitle;//当前显示的标题

        /// <summary>
        /// Wires the custom change events in code after InitializeComponent, because the controls
        /// only exist once it has run. The header and date labels then get a background colour that
        /// replaces the designer's.
        /// </summary>
        public MFwdTakeUpUI()
        {
            InitializeComponent();
            priceControl1.PriceChanged += new ComControl.PriceControl.PriceChangedDel(priceControl1_PriceChanged);
            priceControl2.PriceChanged += new ComControl.PriceControl.PriceChangedDel(priceControl2_PriceChanged);
            priceControl3.PriceChanged += new ComControl.PriceControl.PriceChangedDel(priceControl3_PriceChanged);
            priceControl4.PriceChanged += new ComControl.PriceControl.PriceChangedDel(priceControl4_PriceChanged);
            marginControl1.ValueChanged += new ComControl.MarginControl.ValueChangedDel(marginControl1_ValueChanged);
            marginControl2.ValueChanged += new ComControl.MarginControl.ValueChangedDel(marginControl2_ValueChanged);
            pointControl1.ValueChanged += new ComControl.PointControl.ValueChangedDel(pointControl1_ValueChanged);
            pointControl2.ValueChanged += new ComControl.PointControl.ValueChangedDel(pointControl2_ValueChanged);
            pointControl3.ValueChanged += new ComControl.PointControl.ValueChangedDel(pointControl3_ValueChanged);
            pointControl4.ValueChanged += new ComControl.PointControl.ValueChangedDel(pointControl4_ValueChanged);
            pointControl5.ValueChanged += new ComControl.PointControl.ValueChangedDel(pointControl5_ValueChanged);
            pointControl6.ValueChanged += new ComControl.PointControl.ValueChangedDel(pointControl6_ValueChanged);
            pointControl7.ValueChanged += new ComControl.PointControl.ValueChangedDel(pointControl7_ValueChanged);
            pointControl8.ValueChanged += new ComControl.PointControl.ValueChangedDel(pointControl8_ValueChanged);
            pointControl9.ValueChanged += new ComControl.PointControl.ValueChangedDel(pointControl9_ValueChanged);
            pointControl10.ValueChanged += new ComControl.PointControl.ValueChangedDel(pointControl10_ValueChanged);
            pointControl11.ValueChanged += new ComControl.PointControl.ValueChangedDel(pointControl11_ValueChanged);
            pointControl12.ValueChanged += new ComControl.PointControl.ValueChangedDel(pointControl12_ValueChanged);
            // The summary panel is placed into the layout only at Load, not here.
            this.Load += MFwdTakeUpUI_Load;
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
        /// Reads the pair's decimal settings for order.Symbol, so the order must already be
        /// assigned. It also turns each count into a format string.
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

        /// <summary>
        /// Adds the summary panel into the top row, which spans all four columns of the main
        /// layout.
        /// </summary>
        void MFwdTakeUpUI_Load(object sender, EventArgs e)
        {
            tableLayoutPanel9.Controls.Add(summaryUI);
        }
        #region pc变化事件

        /// <summary>
        /// Market bid forward point changed. The client bid point pointControl4 becomes this value
        /// plus the bid spread pointControl3, reading PointValue and falling back to Value when it
        /// is null; for example, 13.71 + (-5) gives 8.71. While ispoint1Changed is set,
        /// pointControl4's handler skips recomputing the spread, but its side-2 part still runs.
        /// </summary>
        private void pointControl1_ValueChanged(string temp)
        {
            if (initFlag)//如果是由于初始化触发，不应该执行后续动作
                return;
            ispoint1Changed = true;
            RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl3.PointValue == null ? pointControl3.Value : pointControl3.PointValue)).ToString());
            ispoint1Changed = false;
        }

        /// <summary>
        /// Ask mirror of the handler above: the client ask point pointControl5 becomes the market
        /// ask point plus the ask spread pointControl6.
        /// </summary>
        private void pointControl2_ValueChanged(string temp)
        {
            if (initFlag)//如果是由于初始化触发，不应该执行后续动作
                return;
            ispoint2Changed = true;
            RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl6.PointValue == null ? pointControl6.Value : pointControl6.PointValue)).ToString());
            ispoint2Changed = false;
        }

        /// <summary>
        /// Bid spread changed. The client bid point becomes spread plus market bid point, and the
        /// bid all-in label is refreshed. This is skipped when pointControl4 caused the change.
        /// There is no initFlag check, so this also reacts while InitPrice runs.
        /// </summary>
        private void pointControl3_ValueChanged(string temp)
        {
            if (!ispoint4Changed)
            {
                ispoint3Changed = true;
                RefreshPoint(pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");//没有变比中点价时，刷新AllIner
                ispoint3Changed = false;
            }
        }

        /// <summary>
        /// Client bid forward point changed. Unless the market point or the spread caused it, the
        /// spread is derived back as client minus market; for example, 8.71 - 13.71 gives -5. The
        /// bid all-in label is then refreshed.
        /// </summary>
        private void pointControl4_ValueChanged(string temp)
        {
            if (initFlag)//如果是由于初始化触发，不应该执行后续动作
                return;
            if (!ispoint3Changed && !ispoint1Changed)
            {
                ispoint4Changed = true;
                RefreshPoint(pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");//没有变比中点价时，刷新AllIner
                ispoint4Changed = false;
            }
            // Only when the order's side is 2 does the bid side get the take-up adjustment against
            // the earlier deal's price.
            if (order.Side == 2)
            {
                // 10 to the power FwdToAllinDps, converted through a string into a decimal; for
                // example, FwdToAllinDps 4 gives 10000.
                decimal jzs = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // av is how far the earlier price lies above the current offset ask all-in; for
                // example, lastpx 6.15 less lbAskAllInLast 6.14 gives 0.01.
                decimal av = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal temp1 = 0;
                // With a positive gap, the bid all-in is lowered by av and the point by av*jzs.
                // For example, a bid all-in of 6.1302 becomes 6.1202, and a point of 8.71 becomes
                // 8.71 - 100 = -91.29, rounded to FwdPointDps away from zero.
                if (av > 0)
                {
                    temp1 = decimal.Parse(lbBidAllIn.Text) - av;
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(temp) - av * jzs, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl3.Text = temp1.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - av * jzs, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = temp1;//广播中间价AllIn,与界面相同
                    order.Price = temp1.ToString() ?? "";
                }
                else
                {
                    // With no positive gap, the bid all-in stands as shown and the raw point is
                    // stored unrounded; BidAllIn on the side is not written in this branch.
                    temp1 = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(temp), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl3.Text = temp1.ToString() ?? "";
                    order.Price = temp1.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
            }
        }

        /// <summary>
        /// Client ask forward point changed. Unless the market point or the spread caused it, the
        /// ask spread is derived back and the ask all-in refreshed. Side 1 then gets the adjustment
        /// below.
        /// </summary>
        private void pointControl5_ValueChanged(string temp)
        {
            if (initFlag)//如果是由于初始化触发，不应该执行后续动作
                return;
            if (!ispoint6Changed && !ispoint2Changed)
            {
                ispoint5Changed = true;
                RefreshPoint(pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");//没有变比中点价时，刷新AllInerh
                ispoint5Changed = false;
            }
            if (order.Side == 1)
            {
                decimal jzs = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                // Here av compares the earlier price with the offset bid all-in; a negative av
                // means the earlier price lies below it.
                decimal av = lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal temp1=0;
                // For example, lastpx 6.12 against lbBidAllInLast 6.13 gives av -0.01. Ask all-in
                // 6.1355 then becomes 6.1455, and point 13.88 becomes 13.88 + 100 = 113.88 with
                // jzs 10000.
                if (av < 0)
                {
                    temp1 = decimal.Parse(lbAskAllIn.Text) - av;
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(temp) - av * jzs, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = temp1.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - av * jzs, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = temp1;//广播中间价AllIn,与界面相同
                    order.Price = temp1.ToString() ?? "";
                }
                else
                {
                    temp1 = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(temp), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = temp1.ToString() ?? "";
                    order.Price = temp1.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
            }
        }

        /// <summary>
        /// Ask spread changed: the client ask point becomes spread plus market ask point, and the
        /// ask all-in is refreshed, unless pointControl5 caused the change.
        /// </summary>
        private void pointControl6_ValueChanged(string temp)
        {

            if (!ispoint5Changed)
            {
                ispoint6Changed = true;
                RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");//没有变比中点价时，刷新AllInerh
                ispoint6Changed = false;
            }
        }

        /// <summary>
        /// The offset client bid point pointControl10 becomes this market offset bid point plus the
        /// offset bid spread pointControl9; it is silent while initFlag is set.
        /// </summary>
        private void pointControl7_ValueChanged(string temp)//mkbidforwardpointchanged
        {
            if (initFlag)//如果是由于初始化触发，不应该执行后续动作
                return;
            ispoint7Changed = true;
            RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl9.PointValue == null ? pointControl9.Value : pointControl9.PointValue)).ToString());
            ispoint7Changed = false;
        }

        /// <summary>
        /// The offset client ask point pointControl11 becomes this market offset ask point plus the
        /// offset ask spread pointControl12.
        /// </summary>
        private void pointControl8_ValueChanged(string temp)//mkaskforwardpointchanged
        {
            if (initFlag)//如果是由于初始化触发，不应该执行后续动作
                return;
            ispoint8Changed = true;
            RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl12.PointValue == null ? pointControl12.Value : pointControl12.PointValue)).ToString());
            ispoint8Changed = false;
        }

        /// <summary>
        /// Offset bid spread changed: pointControl10 is rebuilt as spread plus market offset bid
        /// point, unless pointControl10 caused the change.
        /// </summary>
        private void pointControl9_ValueChanged(string temp)//bidfwdspreadvaluechanged
        {
            if (!ispoint10Changed)
            {
                ispoint9Changed = true;
                RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl7.Value)).ToString());
                ispoint9Changed = false;
            }
        }

        /// <summary>
        /// Offset client bid point changed. Unless a market point or spread caused it, the offset
        /// spread is derived back. The offset bid all-in label is always recomputed, and for side 1
        /// the ask-side adjustment is redone because av depends on that label.
        /// </summary>
        private void pointControl10_ValueChanged(string obj)//bidffwdpointchanged
        {
            if (initFlag)//如果是由于初始化触发，不应该执行后续动作
                return;
            if (!ispoint9Changed && !ispoint7Changed)
            {
                ispoint10Changed = true;
                RefreshPoint(pointControl9, (decimal.Parse(obj) - decimal.Parse(pointControl7.Value)).ToString());
                ispoint10Changed = false;
            }
            decimal jzs = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            // The point is scaled by jzs and added to the client ask spot priceControl4; for
            // example, 8.71 / 10000 + 6.1304 gives 6.131271.
            lbBidAllInLast.Text = (decimal.Parse(obj) / jzs + decimal.Parse(priceControl4.Price)).ToString() ??"";
            if (order.Side == 1)
            {
                decimal av = lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal temp = 0;
                if (av < 0)
                {
                    temp = decimal.Parse(lbAskAllIn.Text) - av;
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value) - av * jzs, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = temp.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - av * jzs, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = temp;//广播中间价AllIn,与界面相同
                    order.Price = temp.ToString() ?? "";
                }
                else
                {
                    temp = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = temp.ToString() ?? "";
                    order.Price = temp.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
            }
        }

        /// <summary>
        /// Offset client ask point changed. It derives the offset ask spread unless a partner
        /// caused the change, and recomputes lbAskAllInLast from this point and the client bid spot
        /// priceControl3. For side 2 it then redoes the bid-side adjustment.
        /// </summary>
        private void pointControl11_ValueChanged(string obj)//askffwdpointchanged
        {
            if (initFlag)//如果是由于初始化触发，不应该执行后续动作
                return;
            if (!ispoint12Changed && !ispoint8Changed)
            {
                ispoint11Changed = true;
                RefreshPoint(pointControl12, (decimal.Parse(obj) - decimal.Parse(pointControl8.Value)).ToString());
                ispoint11Changed = false;
            }
            decimal jzs = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            lbAskAllInLast.Text = (decimal.Parse(obj) / jzs + decimal.Parse(priceControl3.Price)).ToString() ?? "";
            if (order.Side == 2)
            {
                decimal av = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal temp = 0;
                if (av > 0)
                {
                    temp = decimal.Parse(lbBidAllIn.Text) - av;
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value) - av * jzs, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl3.Text = temp.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - av * jzs, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = temp;//广播中间价AllIn,与界面相同
                    order.Price = temp.ToString() ?? "";
                }
                else
                {
                    temp = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl3.Text = temp.ToString() ?? "";
                    order.Price = temp.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
            }
        }

        /// <summary>
        /// Offset ask spread changed: pointControl11 is rebuilt as spread plus market offset ask
        /// point, unless pointControl11 caused the change.
        /// </summary>
        private void pointControl12_ValueChanged(string temp)//askfwdspreadvaluechanged
        {
            if (!ispoint11Changed)
            {
                ispoint12Changed = true;
                RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl8.Value)).ToString());
                ispoint12Changed = false;
            }
        }



        /// <summary>
        /// Market bid spot changed. The client bid spot becomes market plus margin /
        /// 10^PointToSpotDps, formatted to SpotDps; for example, 6.1288 + (-5)/10000 gives 6.1283.
        /// </summary>
        private void priceControl1_PriceChanged(string obj)//mkbidspotpricechanged
        {
            if (initFlag)//如果是由于初始化触发，不应该执行后续动作
                return;
            isPrice1Changed = true;
            decimal jzs = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl3, string.Format(this.spotDps, decimal.Parse(obj) + decimal.Parse ( marginControl1.Value ) / jzs), SpotDps);
            isPrice1Changed = false;
        }

        /// <summary>
        /// Ask mirror: the client ask spot becomes market ask plus marginControl2 scaled by
        /// 10^PointToSpotDps.
        /// </summary>
        private void priceControl2_PriceChanged(string obj)//mkaskspotpricechanged
        {
            if (initFlag)//如果是由于初始化触发，不应该执行后续动作
                return;
            isPrice2Changed = true;
            decimal jzs = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl4, string.Format(this.spotDps, decimal.Parse(obj) + decimal.Parse(marginControl2.Value) / jzs), SpotDps);
            isPrice2Changed = false;
        }

        /// <summary>
        /// Client bid spot changed. Unless the margin caused it, the margin is derived and the bid
        /// all-in refreshed. The offset ask all-in is always recomputed because it is built on this
        /// spot, and for side 2 the bid-side adjustment follows.
        /// </summary>
        private void priceControl3_PriceChanged(string obj)//bidfwdspreadpricechanged，无论改变的是中间价，还是左右差，都刷新AllInerh
        {
            decimal jzs = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                decimal jzsPoint = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                // For example, (6.1283 - 6.1288) * 10000 gives -5, which is written as "-5"
                // through the N0 format.
                decimal temp = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * jzsPoint;//左点差＝左边WCAG－右边WCAG
                marginControl1.Value = string.Format("{0:N0}", temp);//////左点差
               RefreshAllin("Bid");
               isPrice3Changed = false;
            }
            // Whichever way the spot changed, the offset ask all-in label is rebuilt from
            // pointControl11 and this spot.
            lbAskAllInLast.Text = (decimal.Parse(pointControl11.Value) / jzs + decimal.Parse(priceControl3.Price)).ToString() ?? "";
            if (order.Side == 2)
            {
                decimal av = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal temp = 0;
                // Same av > 0 test as the point and bid-label handlers for the side 2 case.
                if (av > 0)
                {
                    temp = decimal.Parse(lbBidAllIn.Text) - av;
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value) - av * jzs, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl3.Text = temp.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - av * jzs, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = temp;//广播中间价AllIn,与界面相同
                    order.Price = temp.ToString() ?? "";
                }
                else
                {
                    temp = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl3.Text = temp.ToString() ?? "";
                    order.Price = temp.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
            }

        }

        /// <summary>
        /// Client ask spot changed. Unless the margin caused it, marginControl2 is derived and the
        /// ask all-in refreshed. The offset bid all-in is rebuilt on this spot, and for side 1 the
        /// ask-side adjustment follows.
        /// </summary>
        private void priceControl4_PriceChanged(string obj)//askfwdspreadpricechanged，无论改变的是中间价，还是左右差，都刷新AllInerh
        {
            decimal jzs = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                decimal jzsPoint = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal temp = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * jzsPoint;//左点差＝左边WCAG－右边WCAG
                marginControl2.Value = string.Format("{0:N0}", temp);//////左点差
                RefreshAllin("Ask");
                isPrice4Changed = false;
            }
            // The offset bid all-in uses the client ask spot, matching what pointControl10's
            // handler computes.
            lbBidAllInLast.Text = (decimal.Parse(pointControl10.Value) / jzs + decimal.Parse(priceControl4.Price)).ToString() ?? "";
            if (order.Side == 1)
            {
                decimal av = lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal temp = 0;
                // Same av < 0 test as the other side 1 handlers.
                if (av < 0)
                {
                    temp = decimal.Parse(lbAskAllIn.Text) - av;
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value) - av * jzs, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = temp.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - av * jzs, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = temp;//广播中间价AllIn,与界面相同
                    order.Price = temp.ToString() ?? "";
                }
                else
                {
                    temp = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = temp.ToString() ?? "";
                    order.Price = temp.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
            }
        }

        /// <summary>
        /// Bid margin changed: the client bid spot is rebuilt from the market bid spot plus margin
        /// / 10^PointToSpotDps and the bid all-in is refreshed, unless priceControl3 caused the
        /// change.
        /// </summary>
        private void marginControl1_ValueChanged(string temp)//bidspotspreadchanged，改变了买入/卖出的点差
        {
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                decimal jzsPoint = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl3, string.Format(this.spotDps, (decimal.Parse(priceControl1.Price) + decimal.Parse(temp) / jzsPoint)), SpotDps);
                RefreshAllin("Bid");
                isMargin1Changed = false;
            }
        }

        /// <summary>
        /// Ask margin changed: the client ask spot is rebuilt from the market ask spot plus this
        /// margin, and the ask all-in is refreshed, unless priceControl4 caused the change.
        /// </summary>
        private void marginControl2_ValueChanged(string temp)//askspotspreadchanged
        {
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                decimal jzsPoint = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl4, string.Format(this.spotDps, (decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / jzsPoint)), SpotDps);
                RefreshAllin("Ask");
                isMargin2Changed = false;
            }
        }

        #endregion

        /// <summary>
        /// These click handlers only ask the clicked label for focus; no values or order fields
        /// change.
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

        private void lbBidAllIn_Click(object sender, EventArgs e)
        {
            this.lbBidAllIn.Focus();
        }

        private void lbAskAllIn_Click(object sender, EventArgs e)
        {
            this.lbAskAllIn.Focus();
        }

        /// <summary>
        /// Runs whenever the bid all-in text changes, mostly through RefreshAllin("Bid"). For side
        /// 2 it repeats the av adjustment against lbAskAllInLast and writes labelControl3,
        /// pointControl16 and the order's price.
        /// </summary>
        private void lbBidAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == 2)
            {
                decimal jzs = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal av = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal temp = 0;
                if (av > 0)
                {
                    temp = decimal.Parse(lbBidAllIn.Text) - av;
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - av * jzs).ToString() ?? "");
                    labelControl3.Text = temp.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - av * jzs, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = temp;//广播中间价AllIn,与界面相同
                    order.Price = temp.ToString() ?? "";
                }
                else
                {
                    temp = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString() ?? "");
                    labelControl3.Text = temp.ToString() ?? "";
                    order.Price = temp.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
            }
        }

        /// <summary>
        /// Runs whenever the ask all-in text changes. For side 1 it repeats the av adjustment
        /// against lbBidAllInLast and writes labelControl4, pointControl17 and the order's price.
        /// </summary>
        private void lbAskAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == 1)
            {
                decimal jzs = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal av = lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal temp = 0;
                if (av < 0)
                {
                    temp = decimal.Parse(lbAskAllIn.Text) - av;
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value) - av * jzs, FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = temp.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - av * jzs, FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = temp;//广播中间价AllIn,与界面相同
                    order.Price = temp.ToString() ?? "";
                }
                else
                {
                    temp = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Round(decimal.Parse(pointControl5.Value), FwdPointDps, MidpointRounding.AwayFromZero).ToString());
                    labelControl4.Text = temp.ToString() ?? "";
                    order.Price = temp.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
            }
        }

        #region interface

        /// <summary>
        /// Plain size values kept for the host; nothing in this control reads them.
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

        /// <summary>
        /// Fixed type code reported to the host for this panel.
        /// </summary>
        public string SecurityType
        {
            get { return "FXFWDTakeUp"; }
        }

        /// <summary>
        /// Returns the cast order, which is null if the value set was not an FXCSpotOrder.
        /// </summary>
        public Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }
            set
            {
                // The setter runs a fixed sequence: the summary is built from the order as
                // received, then cal loads settings, position and controls, then LoadData uses the
                // position that cal fetched.
                order = value as FXCSpotOrder;

                initSummary();
                cal();
                LoadData();
            }
        }

        /// <summary>
        /// Rows built by initSummary for the host's summary display.
        /// </summary>
        public IList<SummaryRow> DealSummary
        {
            get { return _dealSummary; }
        }

        #endregion
        /// <summary>
        /// Builds the label/value rows from the incoming order before any control edits. The Spot
        /// row shows AskSpot for side 1 and BidSpot otherwise, and the value date must be a
        /// yyyyMMdd string of at least 8 characters.
        /// </summary>
        void initSummary()//初始化右边交易摘要
        {
            string ValueDate = order.NoSides[0].ValueDate;

            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", this.InquiryOrder.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", this.InquiryOrder.TakerGroup));
            // Asks the deal service whether the taker is a personal client, and picks one of the
            // two labels.
            _dealSummary.Add(new SummaryRow("Client Type:", this.IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));
            _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
            _dealSummary.Add(new SummaryRow("Type:", "FWD"));
            _dealSummary.Add(new SummaryRow("TypeOfEvent:", "TakeUp"));
            _dealSummary.Add(new SummaryRow("", ""));
            // The deal currency is the pair's first currency when DealCCY is "1" and the second
            // otherwise; for example, "USD/CNY", side 2, DealCCY "1" and Amount1 1000000 gives "I
            // Buy USD 1,000,000.00".
            _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}", order.NoSides[0].Side == 2 ? "Buy" : "Sell", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1], string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].Amount1 : order.NoSides[0].Amount2))));
            _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
            _dealSummary.Add(new SummaryRow("Deal Amount:", string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].Amount1 : order.NoSides[0].Amount2)));
            _dealSummary.Add(new SummaryRow("Instrument:", iFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
            _dealSummary.Add(new SummaryRow("Spot:", order.NoSides[0].Side == 1 ? order.NoSides[0].AskSpot.ToString() : order.NoSides[0].BidSpot.ToString()));
            _dealSummary.Add(new SummaryRow(order.NoSides[0].ValueDateTenor + ":", order.NoSides[0].OffsetPoint.ToString()));
            _dealSummary.Add(new SummaryRow("AllInRate:", order.Price));
            // The yyyyMMdd value date is cut into "yyyy/MM/dd" and followed by the tenor in
            // brackets, such as "(1M)".
            _dealSummary.Add(new SummaryRow("Value Date:", ValueDate.Substring(0, 4) + "/" + ValueDate.Substring(4, 2) + "/" + ValueDate.Substring(6, 2) + "(" + order.NoSides[0].ValueDateTenor + ")"));
        }

        /// <summary>
        /// Loads the base data and fills the controls. getDps and setValueDateDic run before the
        /// null check and dereference order themselves.
        /// </summary>
        private void cal()//取基础数据以及询价数据
        {
            getDps();
            setValueDateDic();
            if (this.order != null)
            {
                po = new YgPositiondetailView();
                po = iFXCDealBLLService.SelectYgPositiondetailViewByFatherID(order.FatherExecId);
                // A missing Lastpx becomes 0, so every av later equals minus the matching
                // "AllInLast" label.
                lastpx = po.Lastpx == null ? 0 : Convert.ToDecimal(po.Lastpx);
                NoSideSpot side1 = order.NoSides[0];
                string allIn = string.Format("{0:N2}", side1.Amount1);
                string ccy1 = order.Symbol.Split('/')[0];
                string ccy2 = order.Symbol.Split('/')[1];
                ccy1 = allIn + " " + ccy1;
                // Produces a title such as "Bank Sell 1,000,000.00 USD vs CNY yyyy/MM/dd(1M)
                // @6.1300": side 1 reads "Sell", other sides "Buy", and the price is shown with
                // four decimals. changeTitlePrice later relies on the "@".
                changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}", side1.Side == 1 ? "Sell" : "Buy"
                    , ccy1, ccy2, DateTime.ParseExact(side1.ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "(" + side1.ValueDateTenor + ")"
                    , decimal.Parse(order.Price).ToString("N4")));

                // Labels first, then prices, then side styling. InitControl sets the price Dps and
                // makes the side's client controls editable after the values are in place.
                InitLable(order);
                InitPrice(order);
                InitControl(side1.Side);

                // A failure here is logged and not rethrown, and symbolList keeps whatever it held
                // before.
                try
                {
                    if (!string.IsNullOrEmpty(side1.SymbolID))
                    {
                        getSymbolList(decimal.Parse(side1.SymbolID));
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }
        }

        /// <summary>
        /// Finds the order symbol's group and loads every symbol in that group.
        /// </summary>
        void getSymbolList(decimal symbolId)
        {
            var ss = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(ss.SymbolGroupId);
        }

        /// <summary>
        /// Shows the earlier deal and what would remain after this take-up. It needs po and
        /// ValueDateDic from cal.
        /// </summary>
        private void LoadData()
        {
            decimal remaininglastqty = 0;//吃单ccy剩余交易量
            decimal remainingcallastqty = 0;//吃单call剩余交易量
            decimal lastqty = 0;//吃单ccy交易量
            decimal calculatedccylastqty = 0;//吃单call交易量
            decimal amount1 = 0;
            decimal amount2 = 0;
            // The position's quantities are stored in its own currency. When the pair's first
            // currency differs, the deal-currency and counter-currency figures are swapped so
            // remaininglastqty always refers to the first currency.
            if (order.Symbol.Split('/')[0] == po.Currency)
            {
                remaininglastqty = po.Remaininglastqty == null ? 0 : Convert.ToDecimal(po.Remaininglastqty);
                remainingcallastqty = po.Remainingcallastqty == null ? 0 : Convert.ToDecimal(po.Remainingcallastqty);
                lastqty = po.Lastqty == null ? 0 : Convert.ToDecimal(po.Lastqty);
                calculatedccylastqty = po.Calculatedccylastqty == null ? 0 : Convert.ToDecimal(po.Calculatedccylastqty);
            }                        
            else
            {
                remainingcallastqty = po.Remaininglastqty == null ? 0 : Convert.ToDecimal(po.Remaininglastqty);
                remaininglastqty = po.Remainingcallastqty == null ? 0 : Convert.ToDecimal(po.Remainingcallastqty);
                calculatedccylastqty = po.Lastqty == null ? 0 : Convert.ToDecimal(po.Lastqty);
                lastqty = po.Calculatedccylastqty == null ? 0 : Convert.ToDecimal(po.Calculatedccylastqty);
            }
            // For example, with DealCCY "1", remaining 1,000,000 and this take-up 400,000, the
            // remainder is 600,000; at lastpx 6.15 its counter amount is 3,690,000.
            if (order.NoSides[0].DealCCY == "1")
            {
                amount1 = remaininglastqty - order.NoSides[0].Amount1;
                amount2 = amount1 * lastpx;
            }
            else
            {
                amount2 = remainingcallastqty - order.NoSides[0].Amount2;
                // With no earlier price, the first-currency remainder stays 0 rather than dividing
                // by zero.
                if (lastpx != 0)
                {
                    amount1 = amount2 / lastpx;
                }
            }
            // Like the lines above, a missing original price counts as 0.
            decimal price1 = lastpx;//成交价格
            lastTradeDate = po.Tradedate;//交易日期
            lastValueDate = po.Settldate;//交割日期
            lastTenor = po.Maturitymonthyear;//交割tenor
            // The earlier settle date is shown as "yyyy/MM/dd" to match the format of ValueDateDic
            // values.
            string Lvd = DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            lbValueDateLast.Text = Lvd;

            // The tenor label is found by reverse lookup of the formatted date. If several tenors
            // share it, the last key enumerated wins; a date matching no tenor shows "Broken".
            bool flag = ValueDateDic.ContainsValue(DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo));
            if (flag)
            {
                foreach (string str in ValueDateDic.Keys)
                {
                    if (ValueDateDic[str].Equals(Lvd))
                    {
                        lbSettlTypeLast.Text = str;
                    }
                }
            }
            else
            {
                lbSettlTypeLast.Text = "Broken";
            }
            // The summary gets the earlier deal's quantities and price and the take-up's side and
            // deal currency, then the remaining amounts.
            summaryUI.SetDeal1(order.FatherExecId, lastTradeDate, lastValueDate, lastqty, calculatedccylastqty, price1, order.Symbol, order.NoSides[0].Side.ToString(), order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]);
            summaryUI.SetDeal(amount1, amount2);
        }

        /// <summary>
        /// Writes the pair headings and date labels; "USD/CNY" becomes "USD.CNY-Market",
        /// "USD.CNY-Client" and "USD.CNY-All In".
        /// </summary>
        private void InitLable(object obj)//给标签赋值
        {
            if (this.InvokeRequired)
            {
                SimpleLable d = new SimpleLable(InitLable);
                this.Invoke(d, obj);
            }
            else
            {
                FXCSpotOrder o = obj as FXCSpotOrder;
                NoSideSpot side1 = o.NoSides[0];
                lbPairM.Text = o.Symbol.Replace("/", ".") + "-Market";
                lbPairC.Text = o.Symbol.Replace("/", ".") + "-Client";
                lbPairA.Text = o.Symbol.Replace("/", ".") + "-All In";
                lbSettlType.Text = o.NoSides[0].ValueDateTenor;
                // The spot and value dates must be exact yyyyMMdd strings, or ParseExact throws.
                lbSpotDate.Text = DateTime.ParseExact(o.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                lbValueDate.Text = DateTime.ParseExact(o.NoSides[0].ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);

            }
        }

        /// <summary>
        /// Loads the controls from the order. A null value is shown as 0.
        /// </summary>
        private void InitPrice(object obj)//给询价控件赋值
        {
            if (this.InvokeRequired)
            {
                SimplePrice d = new SimplePrice(InitPrice);
                this.Invoke(d, obj);
            }
            else
            {
                decimal jzsPoint = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                FXCSpotOrder o = obj as FXCSpotOrder;
                NoSideSpot side1 = o.NoSides[0];
                // Market columns are loaded with initFlag set, so their handlers do not overwrite
                // the client columns with market-plus-spread figures.
                this.initFlag = true;

                if (side1.MKBidSpot != null)//MKBidSpot
                    RefreshPrice(priceControl1, side1.MKBidSpot.ToString(), SpotDps);
                else RefreshPrice(priceControl1, "0", SpotDps);
                if (side1.MKAskSpot != null)//MKAskSpot
                    RefreshPrice(priceControl2, side1.MKAskSpot.ToString(), SpotDps);
                else RefreshPrice(priceControl2, "0", SpotDps);

                if (side1.offsetMKBidFwdPoint != null)//offsetMKBidFwdPoint
                    RefreshPoint(pointControl7, side1.offsetMKBidFwdPoint.ToString());
                else RefreshPoint(pointControl7, "0");
                if (side1.offsetMKAskFwdPoint != null)//offsetMKAskFwdPoint
                    RefreshPoint(pointControl8, side1.offsetMKAskFwdPoint.ToString());
                else RefreshPoint(pointControl8, "0");

                if (side1.MKBidForwardPoint != null)//MKBidFwdPoint
                    RefreshPoint(pointControl1, side1.MKBidForwardPoint.ToString());
                else RefreshPoint(pointControl1, "0");
                if (side1.MKAskForwardPoint != null)//MKAskFwdPoint
                    RefreshPoint(pointControl2, side1.MKAskForwardPoint.ToString());
                else RefreshPoint(pointControl2, "0");

                // Client values are set after the market ones with the handlers live, so spreads
                // and margins are derived against the new market values and the all-in labels
                // refresh.
                this.initFlag = false;

                // The client spot includes the volume margin; for example, BidSpot 6.1288 with
                // BidVolumeMargin -5 and jzsPoint 10000 gives 6.1283.
                if (side1.BidSpot != null)//BidSpot
                    RefreshPrice(priceControl3, (side1.BidSpot.Value + side1.BidVolumeMargin / jzsPoint).ToString(), SpotDps);
                else RefreshPrice(priceControl3, "0", SpotDps);
                if (side1.AskSpot != null)//AskSpot
                    RefreshPrice(priceControl4, (side1.AskSpot + side1.AskVolumeMargin / jzsPoint).ToString(), SpotDps);
                else RefreshPrice(priceControl4, "0", SpotDps);

                // Client points are shown with their spreads added; pointControl10 and
                // pointControl11 are the offset values, and pointControl4 and pointControl5 the
                // forward values.
                if (side1.offsetBidFwdPoint != null)//offsetBidFwdPoint
                    RefreshPoint(pointControl10, (side1.offsetBidFwdPoint + side1.offsetBidFwdSpread).ToString());
                else RefreshPoint(pointControl10, "0");
                if (side1.offsetAskFwdPoint != null)//offsetAskFwdPoint
                    RefreshPoint(pointControl11, (side1.offsetAskFwdPoint + side1.offsetAskFwdSpread).ToString());
                else RefreshPoint(pointControl11, "0");

                if (side1.BidForwardPoint != null)//BidForwardPoint
                    RefreshPoint(pointControl4, (side1.BidForwardPoint + side1.BidFwdSpread).ToString());
                else RefreshPoint(pointControl4, "0");
                if (side1.AskForwardPoint != null)//AskForwardPoint
                    RefreshPoint(pointControl5, (side1.AskForwardPoint + side1.AskFwdSpread).ToString());
                else RefreshPoint(pointControl5, "0");
            }


        }

        /// <summary>
        /// Marshals to the UI thread, then normalises the number. Setting PointValue before Value
        /// means any handler reading PointValue sees the new figure.
        /// </summary>
        private void RefreshPoint(ComControl.PointControl pointControl, string str)
        {
            if (this.InvokeRequired)
            {
                PointDel d = new PointDel(RefreshPoint);
                this.Invoke(d, new object[] { pointControl, str });
            }
            else
            {
                str = DecimalToString(str);
                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }
        /// <summary>
        /// Keeps up to six decimals and drops trailing zeros; for example, "5.00" becomes "5",
        /// "-91.290" becomes "-91.29", and "1.23456789" becomes "1.234568". Throws on text that is
        /// not a decimal.
        /// </summary>
        public static string DecimalToString(string d)
        {
            string str = decimal.Parse(d).ToString("#0.######");
            return str;
        }
        /// <summary>
        /// The all-in is client spot plus client point / 10^FwdToAllinDps; for example, 6.1283 +
        /// 8.71/10000 gives 6.129171. Writing the label raises its TextChanged handler.
        /// </summary>
        private void RefreshAllin(string str)//刷新AllIn的显示值
        {
            if (this.InvokeRequired)
            {
                AllInDel d = new AllInDel(RefreshAllin);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                decimal jzs = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                if (str == "Bid")
                {
                    lbBidAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl4.PointValue == null ? pointControl4.Value : pointControl4.PointValue) / jzs).ToString() ?? "";
                }
                else if (str == "Ask")
                {
                    lbAskAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl5.PointValue == null ? pointControl5.Value : pointControl5.PointValue) / jzs).ToString() ?? "";
                }
            }
        }
        /// <summary>
        /// Formats the price to dps decimals, stores it in Price, and splits it for the control's
        /// big-figure and pip display.
        /// </summary>
        private void RefreshPrice(ComControl.PriceControl priceControl, string price, int dps)//给价格控件赋值
        {
            if (this.InvokeRequired)
            {
                SimpleDps d = new SimpleDps(RefreshPrice);
                this.Invoke(d, new object[] { priceControl, price, dps });
            }
            else
            {
                // The N format adds group separators, so large prices carry commas in Price and
                // Value1.
                price = string.Format("{0:N" + dps.ToString() + "}", decimal.Parse(price));
                priceControl.Price = price;
                // With fewer than two decimals, the split is simply at the point; with no point,
                // Value2 keeps its previous text.
                if (dps < 2)
                {
                    priceControl.PriceMask = "N0";
                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0];//固定部分
                        priceControl.Value2 = price.Split('.')[1];
                    }
                    else
                    {
                        priceControl.Value1 = price;
                    }
                }
                else
                {
                    // For example, dps 4 turns "6.1283" into Value1 "6.12" and Value2 "83", with
                    // mask "f2"; a price with no point gets Value2 "00".
                    priceControl.PriceMask = "f" + (dps - 2).ToString();
                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0] + "." + (price.Split('.')[1]).Substring(0, dps - 2);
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
        /// Applies the spot decimals to all four price controls and styles the controls by side.
        /// Side 1 opens the ask-side client controls and the offset bid controls for editing and
        /// shows pointControl17 and labelControl4. Any other side opens the bid-side client
        /// controls and the offset ask controls and shows pointControl16 and labelControl3.
        /// </summary>
        private void InitControl(int a)
        {
            if (this.InvokeRequired)
            {
                SimpleControl d = new SimpleControl(InitControl);
                this.Invoke(d, new object[] { a });
            }
            else
            {
                //初始化点差/保证金小数位
                priceControl1.Dps = SpotDps;
                priceControl2.Dps = SpotDps;
                priceControl3.Dps = SpotDps;
                priceControl4.Dps = SpotDps;
                if (a == 1)//初始化控件样式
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
                else//初始化控件样式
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
                    pointControl6.Color = "G";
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
            }
        }

        #region IMakerPanel 成员

        public bool ValidateValues(bool flag)
        {
            return true;
        }

        /// <summary>
        /// Marshals to the UI thread before enabling or disabling the whole panel.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(SetEnable);
                this.Invoke(d, flag);
            }
            else
            {
                this.Enabled = flag;
            }
        }
        public event Brivalin.DalreTor.Plugin.Trading.Order.ChangedStrDel ChangeTitle;

        /// <summary>
        /// The title is stored in currentTitle only when ChangeTitle has a subscriber, and is then
        /// raised to it.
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
        /// 重新计算报价和交易摘要
        /// </summary>
        public void changeTitlePrice()
        {
            // setOrder runs first so the order holds the control values. The title's text after
            // "@" is then replaced by order.Price, or the price is appended when nothing follows
            // the "@".
            setOrder();
            if (currentTitle.Split('@')[1] == "")
            {
                currentTitle += order.Price;
            }
            else
            {
                currentTitle = currentTitle.Split('@')[0] + "@" + order.Price;
            }
            // Recomputes the non-dealt amount from the new price, rounded to two decimals. For
            // example, with DealCCY "1", Amount1 1,000,000, price 6.13 and Quotation 1, Amount2
            // becomes 6,130,000.00. The other direction is skipped when the price is empty or 0.
            if (order != null)
            {
                NoSideSpot cochlea = order.NoSides[0];
                string format = "{0:N2}";
                if (cochlea.DealCCY == "1")
                {
                    cochlea.Amount2 = decimal.Parse(string.Format(format, cochlea.Amount1 * decimal.Parse(order.Price) / this.Quotation));
                }
                else if (!string.IsNullOrEmpty(order.Price) && decimal.Parse(order.Price) != 0)
                {
                    cochlea.Amount1 = decimal.Parse(string.Format(format, (cochlea.Amount2 / decimal.Parse(order.Price)) * this.Quotation));
                }
            }
            this.changeTitle(currentTitle);
        }
        /// <summary>
        /// 获取最新行情
        /// </summary>
        public void Lastest()
        {
        }

        /// <summary>
        /// 获取最新即期价
        /// </summary>
        private void getNewSpot()
        {
            // Requests a fresh spot (type "01") for the SPOT value date. Market spots are taken as
            // given, and the client spots add the market volume margins scaled by
            // 10^PointToSpotDps. An absent or invalid price clears all four spot fields.
            NoSideSpot side = order.NoSides[0];
            decimal jzs = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
            Brivalin.Common.Price.PriceParas paras = new Brivalin.Common.Price.PriceParas();
            // setValueDateDic always adds a SPOT entry, so this key is present once cal has run.
            paras.Date = this.ValueDateDic["SPOT"].Replace("/", "");
            paras.Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString();
            paras.Symbol = InquiryOrder.Symbol;
            paras.Type = "01";
            paras.IsCache = false;
            ExtOfrPrice newPrice = IExtPrice.GetNewPrice(paras);
            if (newPrice != null)
            {
                if (newPrice.IsValid)
                {
                    side.MKBidSpot = newPrice.Spot_Buy_Prc;
                    side.MKAskSpot = newPrice.Spot_Sell_Prc;
                    if (side.MKBidSpot != null)
                        side.BidSpot = side.MKBidSpot + side.MKBidVolumeMargin / jzs;
                    else
                        side.BidSpot = null;
                    if (side.MKAskSpot != null)
                        side.AskSpot = side.MKAskSpot + side.MKAskVolumeMargin / jzs;
                    else
                        side.AskSpot = null;
                }
                else
                {
                    side.BidSpot = null;
                    side.AskSpot = null;
                    side.MKBidSpot = null;
                    side.MKAskSpot = null;
                }
            }
            else
            {
                side.BidSpot = null;
                side.AskSpot = null;
                side.MKBidSpot = null;
                side.MKAskSpot = null;
            }
        }

        /// <summary>
        /// 获取最新远期点
        /// </summary>
        private void getNewPoint()
        {
            // Requests fresh forward points (type "02") for the order's value date. Client points
            // are market points plus their spreads, and bid and ask prices are rebuilt when both
            // spot and point exist.
            Brivalin.Common.Price.PriceParas paras = new Brivalin.Common.Price.PriceParas();
            paras.Date = order.NoSides[0].ValueDate;
            // A "Broken" tenor sends no tenor code; any other tenor must match exactly one term
            // Shortname, or Single throws.
            paras.Tenor = order.NoSides[0].ValueDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].ValueDateTenor.Equals(obj.Shortname)).TrmCd;
            paras.Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString();
            paras.Symbol = order.Symbol;
            paras.Type = "02";
            paras.IsCache = false;
            ExtOfrPrice newPrice = IExtPrice.GetNewPrice(paras);
            NoSideSpot side = order.NoSides[0];
            if (newPrice != null)
            {
                if (newPrice.IsValid)
                {
                    side.MKBidForwardPoint = newPrice.Buy_Swppt_Num;
                    side.MKAskForwardPoint = newPrice.Sell_Swppt_Num;
                    if (side.MKBidForwardPoint != null)
                    {
                        side.BidForwardPoint = side.MKBidForwardPoint + side.MKBidFwdSpread;
                    }
                    else
                    {
                        side.BidForwardPoint = null;
                    }
                    if (side.MKAskForwardPoint != null)
                    {
                        side.AskForwardPoint = side.MKAskForwardPoint + side.MKAskFwdSpread;
                    }
                    else
                    {
                        side.AskForwardPoint = null;
                    }

                    decimal jzs = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    if (side.BidSpot != null && side.BidForwardPoint != null)
                    {
                        // For example, BidSpot 6.1283 plus BidForwardPoint 8.71 / 10000 gives a
                        // BidPrice of 6.129171.
                        side.BidPrice = side.BidSpot + side.BidForwardPoint / jzs;//计算逻辑，原S/N价加买入远期点
                        side.MKBidPrice = side.MKBidSpot + side.MKBidForwardPoint / jzs;//计算逻辑，原S/N中间价加买入远期点
                    }
                    else
                    {
                        side.BidPrice = null;
                        side.MKBidPrice = null;
                    }
                    if (side.AskSpot != null && side.AskForwardPoint != null)
                    {
                        side.AskPrice = side.AskSpot + side.AskForwardPoint / jzs;//计算逻辑，原S/N价加卖出远期点
                        side.MKAskPrice = side.MKAskSpot + side.MKAskForwardPoint / jzs;//计算逻辑，原S/N中间价加卖出远期点
                    }
                    else
                    {
                        side.AskPrice = null;
                        side.MKAskPrice = null;
                    }
                }
                else
                {
                    side.BidForwardPoint = null;
                    side.AskForwardPoint = null;
                    side.MKBidForwardPoint = null;
                    side.MKAskForwardPoint = null;
                    side.BidPrice = null;
                    side.AskPrice = null;
                    side.MKBidPrice = null;
                    side.MKAskPrice = null;
                }
            }
            else
            {
                side.BidForwardPoint = null;
                side.AskForwardPoint = null;
                side.MKBidForwardPoint = null;
                side.MKAskForwardPoint = null;
                side.BidPrice = null;
                side.AskPrice = null;
                side.MKBidPrice = null;
                side.MKAskPrice = null;
            }
        }

        void getOffsetPrice()
        {
            // Fetches forward points for the earlier deal's tenor and stores them as the offset
            // fields. A named tenor uses its date from ValueDateDic. A broken date keeps the
            // earlier deal's length: a trade and value date 30 days apart gives today plus 30
            // days.
            string sd;
            if (this.lastTenor != "Broken")
            {
                sd = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            {
                int m = (DateTime.ParseExact(lastValueDate, "yyyyMMdd", null) - DateTime.ParseExact(lastTradeDate, "yyyyMMdd", null)).Days;
                DateTime d = DateTime.Now;
                d = d.AddDays(m);
                sd = d.ToString("yyyyMMdd");
            }
            Brivalin.Common.Price.PriceParas paras = new Brivalin.Common.Price.PriceParas();
            paras.Date = sd;
            paras.Tenor = lastTenor == "Broken" ? null : yt.Single(obj => lastTenor.Equals(obj.Shortname)).TrmCd;
            paras.Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString();
            paras.Symbol = order.Symbol;
            paras.Type = "02";
            paras.IsCache = false;
            ExtOfrPrice newPrice = IExtPrice.GetNewPrice(paras);
            NoSideSpot side = order.NoSides[0];
            if (newPrice != null)
            {
                if (newPrice.IsValid)
                {
                    side.offsetMKBidFwdPoint = newPrice.Buy_Swppt_Num;
                    side.offsetMKAskFwdPoint = newPrice.Sell_Swppt_Num;
                    if (side.offsetMKBidFwdPoint != null)
                    {
                        side.offsetBidFwdPoint = side.offsetMKBidFwdPoint + side.offsetMKBidFwdSpread;
                    }
                    else
                    {
                        side.offsetBidFwdPoint = null;
                    }
                    if (side.offsetMKAskFwdPoint != null)
                    {
                        side.offsetAskFwdPoint = side.offsetMKAskFwdPoint + side.offsetMKAskFwdSpread;
                    }
                    else
                    {
                        side.offsetAskFwdPoint = null;
                    }
                }
                else
                {
                    side.offsetBidFwdPoint = null;
                    side.offsetAskFwdPoint = null;
                    side.offsetMKBidFwdPoint = null;
                    side.offsetMKAskFwdPoint = null;
                }
            }
            else
            {
                side.offsetBidFwdPoint = null;
                side.offsetAskFwdPoint = null;
                side.offsetMKBidFwdPoint = null;
                side.offsetMKAskFwdPoint = null;
            }
        }

        /// <summary>
        /// 取一下日date
        /// </summary>
        void setValueDateDic()
        {
            // Rebuilds the tenor-to-date map from the term table. SPOT is added first if no term
            // uses that name, then each term is added under its Shortname; a repeated Shortname
            // makes Dictionary.Add throw.
            ValueDateDic.Clear();
            yt = IYGTerm.GetTerms();//取Term表
            bool flag = yt.Select(po => po.Shortname).ToArray().Contains("SPOT");
            if (!flag)
            {
                string vdt = ValueDate(order.Symbol, "SPOT");
                ValueDateDic.Add("SPOT", vdt);
            }
            foreach (YgTerm yb in yt)
            {
                string vdt = ValueDate(order.Symbol, yb.Shortname);
                ValueDateDic.Add(yb.Shortname, vdt);
            }
        }

        /// <summary>
        /// 按系统日期推算交割日
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            // Reads the system date setting as an integer and asks the calendar to advance it by
            // the period for the pair. The result is formatted as "yyyy/MM/dd" with invariant
            // culture so lookups compare it with other formatted dates.
            string vdt = "";
            string systemDate = "";
            systemDate = LocalEnv.SystemEnv.GetEnvironment("SystemDate");
            vdt = ICalender.AdvanceDateSimple(pair, int.Parse(systemDate), period, 2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            return vdt;
        }

        /// <summary>
        /// 重新赋值
        /// </summary>
        private void setOrder()
        {
            // Copies the traded side's control values into the order. Side 1 fills the ask spot,
            // margin, point and spread, the offset bid point and spread, and AskPrice (client ask
            // spot plus client ask point / 10^FwdToAllinDps). Any other side fills the bid mirror
            // and BidPrice. Points prefer PointValue and fall back to Value.
            NoSideSpot cochlea = order.NoSides[0];
            decimal jzs = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (cochlea.Side == 1)//卖
            {
                cochlea.AskSpot = decimal.Parse(priceControl2.Price);
                cochlea.AskVolumeMargin = decimal.Parse(marginControl2.Value);
                cochlea.AskForwardPoint = decimal.Parse(pointControl2.PointValue == null ? pointControl2.Value : pointControl2.PointValue);
                cochlea.AskFwdSpread = decimal.Parse(pointControl6.PointValue == null ? pointControl6.Value : pointControl6.PointValue);
                cochlea.offsetBidFwdPoint = decimal.Parse(pointControl7.PointValue == null ? pointControl7.Value : pointControl7.PointValue);
                cochlea.offsetBidFwdSpread = decimal.Parse(pointControl9.PointValue == null ? pointControl9.Value : pointControl9.PointValue);
                cochlea.AskPrice = decimal.Parse(priceControl4.Price) + (decimal.Parse(pointControl5.PointValue == null ? pointControl5.Value : pointControl5.PointValue) / jzs);
            }
            else
            {
                cochlea.BidSpot = decimal.Parse(priceControl1.Price);
                cochlea.BidVolumeMargin = decimal.Parse(marginControl1.Value);
                cochlea.BidForwardPoint = decimal.Parse(pointControl1.PointValue == null ? pointControl1.Value : pointControl1.PointValue);
                cochlea.BidFwdSpread = decimal.Parse(pointControl3.PointValue == null ? pointControl3.Value : pointControl3.PointValue);
                cochlea.offsetAskFwdPoint = decimal.Parse(pointControl8.PointValue == null ? pointControl8.Value : pointControl8.PointValue);
                cochlea.offsetAskFwdSpread = decimal.Parse(pointControl12.PointValue == null ? pointControl12.Value : pointControl12.PointValue);
                cochlea.BidPrice = decimal.Parse(priceControl3.Price) + (decimal.Parse(pointControl4.PointValue == null ? pointControl4.Value : pointControl4.PointValue) / jzs);
            }
        }

        #endregion
    }
}
