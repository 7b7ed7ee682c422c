/*
 * Maker-side panel for extending an FX forward deal. It shows market, client and all-in rates for
 * the new deal beside those of the earlier position, and writes the quoted price back into the
 * order. Setting InquiryOrder drives the setup: initSummary builds the summary rows, cal loads
 * decimal settings, tenor dates and the earlier position and then fills labels, prices and
 * editable controls, and LoadData fills the previous-deal labels and the summary panel. After
 * that, each edit ripples through paired handlers that keep client = market + margin or spread,
 * and all-in = spot + points / 10^FwdToAllinDps. Guard flags stop a handler from recomputing the
 * value that just drove it, and initFlag mutes handlers while market values load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common.Calender;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Quariro.Utils.UI.UserControls;
using Brivalin.Common.YG.BaseData;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Ats.Model.YG;
using Brivalin.Common;
using Ats.DAL.Interface;
using DevExpress.XtraEditors;

namespace Brivalin.YG.Plugin.Trading.FX.Spot.Maker
{
    /// <summary>
    /// The grid has four columns: tenor and date labels, market rates (priceControl1/2,
    /// marginControl1, pointControl7-9 and 1-3), client rates (priceControl3/4, marginControl2,
    /// pointControl10-12 and 4-6) and all-in labels. In the last three columns, the row under the
    /// prices holds the earlier deal's values and the row below holds the new deal's values.
    /// </summary>
    public class MFwdExtensionUI : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
        private IFXCDealBLLService iFXCDealBLLService;
        /// <summary>
        /// Decimal counts for the pair, filled by getDps. SpotDps sets how spot prices are
        /// formatted and FwdPointDps sets how adjusted points are rounded. FwdToAllinDps and
        /// PointToSpotDps serve as powers of ten that scale points into price units.
        /// </summary>
        int SpotDps = 0;
        int FwdPointDps = 0;
        int FwdToAllinDps = 0;
        int PointToSpotDps = 0;
        /// <summary>
        /// Divisor or multiplier that changeTitlePrice uses when converting between Amount1 and
        /// Amount2.
        /// </summary>
        int Quotation = 0;
        /// <summary>
        /// Composite format strings of the form {0:Nn}, built by getDps from the counts above; for
        /// example, SpotDps 4 gives "{0:N4}".
        /// </summary>
        string spotDps;
        string fwdPointDps;
        string fwdToAllinDps;
        string pointToSpotDps;
        /// <summary>
        /// Tenor short name of the earlier position, taken from po.Maturitymonthyear in LoadData.
        /// The value "Broken" makes getOffsetPrice derive the date from a day count instead of
        /// looking up the tenor.
        /// </summary>
        private string lastTenor;
        /// <summary>
        /// Symbols in the same group as the order's symbol, filled by getSymbolList. The price
        /// queries pick the single entry whose Symbol equals order.Symbol.
        /// </summary>
        List<YgSymbolRt> symbolList = new List<YgSymbolRt>();
        /// <summary>
        /// Terms returned by IYGTerm, reloaded on each setValueDateDic call. getNewPoint and
        /// getOffsetPrice look up TrmCd here by Shortname.
        /// </summary>
        List<YgTerm> yt = new List<YgTerm>();
        /// <summary>
        /// Maps a tenor short name to its value date as yyyy/MM/dd. The entries are rebuilt by
        /// setValueDateDic for the current order symbol.
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        /// <summary>
        /// Deal summary control. It goes into the top row on Load and is fed by LoadData with the
        /// earlier deal and the remaining amounts.
        /// </summary>
        DealSummaryUI summaryUI = new DealSummaryUI();
        /// <summary>
        /// Earlier position, looked up by the order's FatherExecId in cal. LoadData reads
        /// quantities, currency and dates from it, so cal must run first.
        /// </summary>
        Ats.Model.YG.YgPositiondetailView po = null;
        /// <summary>
        /// Trade and value dates of the earlier position as yyyyMMdd strings, set in LoadData.
        /// getOffsetPrice uses their difference in days for broken tenors.
        /// </summary>
        string lastTradeDate = "";
        string lastValueDate = "";
        /// <summary>
        /// Last price of the earlier position. Each side adjustment compares it with the previous
        /// all-in label to get spotOffset.
        /// </summary>
        decimal lastpx = 0;
        /// <summary>
        /// Set by InitPrice while market values load. Handlers that test it return at once, so
        /// loading market values does not rewrite client values or spreads.
        /// </summary>
        bool initFlag = false;
        /// <summary>
        /// Current order, set through InquiryOrder. Most members read order.NoSides[0] without a
        /// null check, so they need an order to be assigned.
        /// </summary>
        FXCSpotOrder order = null;

        private int orderHeight;
        private int orderWidth;
        /// <summary>
        /// Order 窗口的高度
        /// </summary>
        public int OrderHeight
        {
            get { return orderHeight; }
            set { orderHeight = value; }
        }
        /// <summary>
        /// Order 窗口的宽度
        /// </summary>
        public int OrderWidth
        {
            get { return orderWidth; }
            set { orderWidth = value; }
        }
        /// <summary>
        /// 验证各个控件上的值
        /// </summary>
        public bool ValidateValues(bool flag)
        {

            // The flag is ignored and the method accepts every input, so no field is checked
            // before the order is used.
            return true;
        }

        /// <summary>
        /// 根据交易品种获取相应的Order对象
        /// </summary>
        public string SecurityType
        {
            get
            {
                // Constant identifier that this panel reports for its security type.
                return "FXFWDExtension";
            }
        }

        /// <summary>
        /// 报价单
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }

            set
            {
                // The "as" cast yields null when the order is not an FXCSpotOrder.
                order = value as FXCSpotOrder;
                // Order matters: initSummary only reads the order, cal loads decimal places, dates
                // and po, and LoadData reads po, so it must come after cal.
                initSummary();
                cal();
                LoadData();
            }
        }

        /// <summary>
        /// Stays null until InquiryOrder is set; initSummary then replaces it with a new list.
        /// </summary>
        IList<SummaryRow> _dealSummary = null;
        /// <summary>
        /// 交易信息的摘要
        /// </summary>
        public IList<SummaryRow> DealSummary
        {
            get
            {
                return _dealSummary;
            }
        }

        /// <summary>
        /// Injected services. cal, getDps, setValueDateDic, ValueDate and the price queries call
        /// them, so they must be set before InquiryOrder is assigned.
        /// </summary>
        public IExtPrice IExtPrice { get; set; }
        public ICalender ICalender { get; set; }
        public IYGTerm IYGTerm { get; set; }
        public IYGPair IYGPair { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        /// <summary>
        /// The property and the private field are the same reference; initSummary and cal use both.
        /// </summary>
        public IFXCDealBLLService IFXCDealBLLService
        {
            get => iFXCDealBLLService;
            set => iFXCDealBLLService = value;
        }

        private void initSummary()
        {
            // The value date is expected as yyyyMMdd. The Value Date row below slices it at
            // positions 0, 4 and 6, so a shorter string throws.
            string ValueDate = order.NoSides[0].ValueDate;

            _dealSummary = new List<SummaryRow>();

            _dealSummary.Add(new SummaryRow("Client:", this.InquiryOrder.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", this.InquiryOrder.TakerGroup));
            // IsYmClients chooses between the individual-client label and the institutional-client
            // label.
            _dealSummary.Add(new SummaryRow("Client Type:", this.IFXCDealBLLService.IsYmClients(this.order.TakerID) ? "个人客户" :"机构客户"));
            _dealSummary.Add(new SummaryRow("Trader:", Brivalin.Common.LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", Brivalin.Common.LocalEnv.UserInfo.GroupName));
            _dealSummary.Add(new SummaryRow("Type:", "FWD"));
            _dealSummary.Add(new SummaryRow("TypeOfEvent:", "Extension"));
            _dealSummary.Add(new SummaryRow("", ""));
            // Side 2 reads "Buy" and any other side reads "Sell". DealCCY "1" picks the base
            // currency and Amount1, and anything else picks the quote currency and Amount2. For
            // example, Side 2, DealCCY "1", USD/CNY and Amount1 1000000 give "I Buy USD
            // 1,000,000.00".
            _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}", order.NoSides[0].Side == 2 ? "Buy" : "Sell", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1], string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].Amount1 : order.NoSides[0].Amount2))));
            _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
            _dealSummary.Add(new SummaryRow("Deal Amount:", string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].Amount1 : order.NoSides[0].Amount2)));
            _dealSummary.Add(new SummaryRow("Instrument:", this.iFXCDealBLLService.getSymbolGroupNameByid(this.order.MDGroup)));
            // Side 1 shows the client ask spot; every other side shows the client bid spot.
            _dealSummary.Add(new SummaryRow("Spot:", order.NoSides[0].Side == 1 ? order.NoSides[0].AskSpot.ToString() : order.NoSides[0].BidSpot.ToString()));
            // The row label is the tenor name followed by a colon, and the value is the stored
            // OffsetPoint.
            _dealSummary.Add(new SummaryRow(order.NoSides[0].ValueDateTenor + ":", order.NoSides[0].OffsetPoint.ToString()));
            _dealSummary.Add(new SummaryRow("AllInRate:", this.order.Price));
            // Rewrites yyyyMMdd as yyyy/MM/dd and appends the tenor in parentheses.
            _dealSummary.Add(new SummaryRow("Value Date:", ValueDate.Substring(0, 4) + "/" + ValueDate.Substring(4, 2) + "/" + ValueDate.Substring(6, 2) + "(" + order.NoSides[0].ValueDateTenor + ")"));

        }

        /// <summary>
        /// Wires every price, margin and point handler after InitializeComponent, so later
        /// programmatic sets from RefreshPrice or RefreshPoint can reach them if the controls raise
        /// their events.
        /// </summary>
        public MFwdExtensionUI()
        {
            InitializeComponent();

            //贴上行情源
            this.priceControl1.PriceChanged += new PriceControl.PriceChangedDel(priceControl1_PriceChanged);
            this.priceControl2.PriceChanged += new PriceControl.PriceChangedDel(priceControl2_PriceChanged);
            this.priceControl3.PriceChanged += new PriceControl.PriceChangedDel(priceControl3_PriceChanged);
            this.priceControl4.PriceChanged += new PriceControl.PriceChangedDel(priceControl4_PriceChanged);

            this.marginControl1.ValueChanged += new MarginControl.ValueChangedDel(marginControl1_ValueChanged);
            this.marginControl2.ValueChanged += new MarginControl.ValueChangedDel(marginControl2_ValueChanged);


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



            // The summary control is placed into the layout only when this control loads, not in
            // the constructor.
            this.Load += new EventHandler(MFwdExtensionUI_Load);
             
            // The header, tenor and date labels all get the same background colour at runtime, on
            // top of the designer appearance settings.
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
        /// Reads the four decimal counts and the quotation for order.Symbol and builds the matching
        /// format strings. cal calls it first, because every later pow and format depends on these
        /// values.
        /// </summary>
        void getDps()
        {
            SpotDps = this.IYGPair.GetDps(order.Symbol);
            FwdPointDps = this.IYGPair.GetFwdDps(order.Symbol);
            // These two counts are used only as exponents: pow = 10^FwdToAllinDps turns forward
            // points into price units, and 10^PointToSpotDps turns margins into spot units.
            FwdToAllinDps = this.IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            PointToSpotDps = this.IYGPair.GetpointTospotadjPctg(order.Symbol);

            spotDps = "{0:N" + this.SpotDps.ToString() + "}";
            fwdPointDps = "{0:N" + this.FwdPointDps.ToString() + "}";
            fwdToAllinDps = "{0:N" + this.FwdToAllinDps.ToString() + "}";
            pointToSpotDps = "{0:N" + this.PointToSpotDps.ToString() + "}";
            Quotation = this.IYGPair.GetQuotation(order.Symbol);

        }

        void  MFwdExtensionUI_Load(object sender, EventArgs e)
    {
              // tableLayoutPanel9 is the 90-pixel top row that spans all four columns of tblyMFwd.
              this.tableLayoutPanel9.Controls.Add(this.summaryUI);
        }

        #region "confirm point Change"
        /// <summary>
        /// Read by pointControl4_ValueChanged, which skips its spread back-calculation while this
        /// flag is set.
        /// </summary>
        bool ispoint1Changed = false;
        /// <summary>
        /// Market bid forward point. The client bid point is set to this value plus the bid spread,
        /// using pointControl3's PointValue when present. For example, 200 + (-5) gives 195 in
        /// pointControl4.
        /// </summary>
        void pointControl1_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint1Changed = true;
            // Because the flag is set, pointControl4's handler neither rewrites the spread nor
            // refreshes the bid all-in; only its Side 2 block runs.
            RefreshPoint(pointControl4,  (decimal.Parse(temp) + decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value)).ToString());
            ispoint1Changed = false;
        }
        bool ispoint2Changed = false;
        /// <summary>
        /// Ask counterpart of pointControl1: pointControl5 becomes the market ask point plus the
        /// ask spread in pointControl6.
        /// </summary>
        void pointControl2_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint2Changed = true;
            RefreshPoint(pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value)).ToString());
            ispoint2Changed = false;
        }
        bool ispoint3Changed = false;
        bool ispoint4Changed = false;
        /// <summary>
        /// Bid spread. This handler has no initFlag test. Unless pointControl4 drove the change, it
        /// sets the client bid point to spread + pointControl1.Value and refreshes the bid all-in.
        /// </summary>
        void pointControl3_ValueChanged(string temp)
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
        /// Client bid forward point. It keeps the spread in step and, for Side 2, adjusts the point
        /// and all-in for the earlier deal.
        /// </summary>
        void pointControl4_ValueChanged(string temp)
        {
            if (initFlag) return;

            // Runs only when neither the spread nor the market point caused this change. It
            // derives spread = client − market; for example, 195 − 200 gives −5 in pointControl3.
            if (!ispoint3Changed && !ispoint1Changed)
            {
                ispoint4Changed = true;
                RefreshPoint(pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");
                ispoint4Changed = false;
                
            }
            // For Side 2 the bid is adjusted by spotOffset = lastpx − previous ask all-in. With
            // pow 10000, lastpx 7.1500 and lbAskAllInLast 7.1400, spotOffset is 0.0100. A bid
            // all-in of 7.1600 then becomes 7.1500, and the point 250 becomes 250 − 100 = 150.
            if(order.Side==2)
            {
                // Goes through Math.Pow and a string parse, so for example FwdToAllinDps 4 gives
                // the decimal 10000.
                decimal pow = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
                decimal spotOffset = this.lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal Bidallin = 0;
                // The adjustment applies only when the offset is positive. Otherwise
                // pointControl16 and labelControl3 show the plain point and bid all-in.
                if (spotOffset > 0)
                {                    
                    Bidallin = decimal.Parse(lbBidAllIn.Text) - spotOffset;
                    RefreshPoint(this.pointControl16, decimal.Round(decimal.Parse(temp) - spotOffset * pow, this.FwdPointDps,
                    MidpointRounding.AwayFromZero).ToString());
                    this.labelControl3.Text = Bidallin.ToString() ?? "";
                    // OffsetPoint stores the adjusted point, rounded away from zero to FwdPointDps
                    // places, which is the same figure shown in pointControl16.
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - spotOffset * pow, this.FwdPointDps,
                        MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = Bidallin;
                    order.Price = Bidallin.ToString() ?? "";
                }
                else
                {
                    Bidallin = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(this.pointControl16, decimal.Round(decimal.Parse(temp), this.FwdPointDps,
                     MidpointRounding.AwayFromZero).ToString());
                    this.labelControl3.Text = Bidallin.ToString() ?? "";
                    order.Price = Bidallin.ToString() ?? "";
                    // In this branch OffsetPoint takes the typed value as parsed, while
                    // pointControl16 shows it rounded to FwdPointDps.
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
            }
                
        }

        bool ispoint5Changed = false;
        bool ispoint6Changed = false;
        /// <summary>
        /// Client ask forward point, the mirror of pointControl4. It keeps the ask spread in step
        /// and, for Side 1, adjusts by the previous bid all-in.
        /// </summary>
        void pointControl5_ValueChanged(string temp)
        {
            if (initFlag) return;
            if (!ispoint6Changed && !ispoint2Changed)
            {
                ispoint5Changed = true;
                RefreshPoint(pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");

                ispoint5Changed = false;
            }
            // Side 1 uses spotOffset = lastpx − lbBidAllInLast and adjusts only when it is
            // negative. With lastpx 7.1300 and 7.1400 the offset is −0.0100, so an ask all-in of
            // 7.1500 becomes 7.1600 and the point 250 becomes 350.
            if (order.Side == 1)
            {
                decimal pow = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
                decimal spotOffset = this.lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal AskAllIn = 0;
                if (spotOffset < 0)
                {
                    
                    AskAllIn = decimal.Parse(lbAskAllIn.Text) - spotOffset;
                    RefreshPoint(this.pointControl17, decimal.Round(decimal.Parse(temp) - spotOffset * pow, this.FwdPointDps,
                    MidpointRounding.AwayFromZero).ToString());
                    this.labelControl4.Text = AskAllIn.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - spotOffset * pow, this.FwdPointDps,
                        MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = AskAllIn;
                    order.Price = AskAllIn.ToString() ?? "";
                }
                else
                {
                    AskAllIn = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(this.pointControl17, decimal.Round(decimal.Parse(temp), this.FwdPointDps,
                     MidpointRounding.AwayFromZero).ToString());
                    this.labelControl4.Text = AskAllIn.ToString() ?? "";
                    order.Price = AskAllIn.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
            }
        }

        /// <summary>
        /// Ask spread. Unless pointControl5 drove it, the client ask point becomes spread +
        /// pointControl2.Value and the ask all-in is refreshed.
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

        bool ispoint7Changed = false;
        /// <summary>
        /// Market bid point of the earlier deal. The client counterpart pointControl10 becomes this
        /// value plus the spread in pointControl9.
        /// </summary>
        void pointControl7_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint7Changed = true;
            RefreshPoint(pointControl10,  (decimal.Parse(temp) + decimal.Parse(pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value)).ToString());
            ispoint7Changed = false;
        }
        bool ispoint8Changed = false;
        /// <summary>
        /// Market ask point of the earlier deal. pointControl11 becomes this value plus the spread
        /// in pointControl12.
        /// </summary>
        void pointControl8_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint8Changed = true;
            RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl12.PointValue != null ? pointControl12.PointValue : pointControl12.Value)).ToString());
            ispoint8Changed = false;
        }

        bool ispoint9Changed = false;
        bool ispoint10Changed = false;
        /// <summary>
        /// Spread on the earlier deal's bid points. It updates pointControl10 only;
        /// pointControl10's handler still rewrites lbBidAllInLast, because that step sits outside
        /// its guard.
        /// </summary>
        void pointControl9_ValueChanged(string temp)
        {
            if (!ispoint10Changed)
            {
                ispoint9Changed = true;
                RefreshPoint(pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl7.Value)).ToString());                              
                ispoint9Changed = false;
            }
        }
        /// <summary>
        /// Client bid point of the earlier deal. Unless it came from pointControl7 or
        /// pointControl9, it back-derives the spread. It always recomputes lbBidAllInLast and
        /// reruns the Side 1 ask adjustment against it.
        /// </summary>
        void pointControl10_ValueChanged(string obj)
        {
            if (initFlag) return;
            if (!ispoint9Changed && !ispoint7Changed)
            {
                ispoint10Changed = true;
                RefreshPoint(pointControl9, (decimal.Parse(obj) - decimal.Parse(pointControl7.Value)).ToString());
                ispoint10Changed = false;
            }
            decimal pow = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());

            // The previous bid all-in combines this point with the client ask spot in
            // priceControl4. For example, 150 / 10000 + 7.1300 gives 7.1450.
            lbBidAllInLast.Text = (decimal.Parse(obj) / pow + decimal.Parse(priceControl4.Price)).ToString() ?? "";
            // The Side 1 adjustment here uses pointControl5.Value as the current ask point,
            // because the argument is the earlier deal's point.
            if (order.Side == 1)
            {
                decimal spotOffset = this.lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal AskAllIn = 0;
                if (spotOffset < 0)
                {
                    
                    AskAllIn = decimal.Parse(lbAskAllIn.Text) - spotOffset;
                    RefreshPoint(this.pointControl17, decimal.Round(decimal.Parse(pointControl5.Value) - spotOffset * pow, this.FwdPointDps,
                    MidpointRounding.AwayFromZero).ToString());
                    this.labelControl4.Text = AskAllIn.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - spotOffset * pow, this.FwdPointDps,
                        MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = AskAllIn;
                    order.Price = AskAllIn.ToString() ?? "";
                }
                else
                {
                    AskAllIn = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(this.pointControl17, decimal.Round(decimal.Parse(pointControl5.Value), this.FwdPointDps,
                     MidpointRounding.AwayFromZero).ToString());
                    this.labelControl4.Text = AskAllIn.ToString() ?? "";
                    order.Price = AskAllIn.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
            }
        }

        bool ispoint11Changed = false;
        bool ispoint12Changed = false;
        /// <summary>
        /// Client ask point of the earlier deal. It back-derives the spread unless guarded,
        /// rebuilds lbAskAllInLast from this point and the client bid spot in priceControl3, and
        /// reruns the Side 2 bid adjustment.
        /// </summary>
        void pointControl11_ValueChanged(string obj)
        {
            if (initFlag) return;
            if (!ispoint12Changed && !ispoint8Changed)
            {
                ispoint11Changed = true;
                RefreshPoint(pointControl12, (decimal.Parse(obj) - decimal.Parse(pointControl8.Value)).ToString());               
                ispoint11Changed = false;
            }
            decimal pow = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
            
            lbAskAllInLast.Text = (decimal.Parse(obj) / pow + decimal.Parse(priceControl3.Price)).ToString() ?? "";
            if (order.Side == 2)
            {
                decimal spotOffset = this.lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal Bidallin = 0;
                if (spotOffset > 0)
                {
                    
                    Bidallin = decimal.Parse(lbBidAllIn.Text) - spotOffset;
                    RefreshPoint(this.pointControl16, decimal.Round(decimal.Parse(pointControl4.Value) - spotOffset * pow, this.FwdPointDps,
                    MidpointRounding.AwayFromZero).ToString());
                    this.labelControl3.Text = Bidallin.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - spotOffset * pow, this.FwdPointDps,
                        MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = Bidallin;
                    order.Price = Bidallin.ToString() ?? "";
                }
                else
                {
                    Bidallin = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(this.pointControl16, decimal.Round(decimal.Parse(pointControl4.Value), this.FwdPointDps,
                     MidpointRounding.AwayFromZero).ToString());
                    this.labelControl3.Text = Bidallin.ToString() ?? "";
                    order.Price = Bidallin.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
            }

        }

        /// <summary>
        /// Spread on the earlier deal's ask points; it sets pointControl11 = spread +
        /// pointControl8.Value.
        /// </summary>
        void pointControl12_ValueChanged(string temp)
        {
            if (!ispoint11Changed)
            {
                ispoint12Changed = true;
                RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl8.Value)).ToString());
                ispoint12Changed = false;
            }
        }
        #endregion

        #region "price Change"
        bool isPrice1Changed = false;
        /// <summary>
        /// Market bid spot. The client bid spot becomes market + margin / 10^PointToSpotDps,
        /// formatted to SpotDps. For example, 7.1200 + (−5 / 10000) gives 7.1195.
        /// </summary>
        void priceControl1_PriceChanged(string obj)
        {
            if (initFlag) return;

            isPrice1Changed = true;
            decimal pow = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
            RefreshPrice(priceControl3, string.Format(this.spotDps, decimal.Parse(obj) + decimal.Parse(this.marginControl1.Value) / pow), this.SpotDps);
            
            isPrice1Changed = false;
        }
        bool isPrice2Changed = false;
        /// <summary>
        /// Market ask spot. priceControl4 becomes the market ask + marginControl2 /
        /// 10^PointToSpotDps.
        /// </summary>
        void priceControl2_PriceChanged(string obj)
        {
            if (initFlag) return;

            isPrice2Changed = true;
            decimal pow = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
            RefreshPrice(priceControl4, string.Format(this.spotDps, decimal.Parse(obj) + decimal.Parse(this.marginControl2.Value) / pow), this.SpotDps);
            
            isPrice2Changed = false;
        }

        bool isPrice3Changed = false;
        bool isMargin1Changed = false;
        /// <summary>
        /// Client bid spot. It has no initFlag test, so it also runs while InitPrice loads client
        /// prices. It keeps the margin in step, refreshes the bid all-in, and rebuilds the previous
        /// ask all-in before the Side 2 adjustment.
        /// </summary>
        void priceControl3_PriceChanged(string obj)
        {
            decimal pow = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;

                decimal pow2 = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                // Converts the spot difference back to margin units and formats it with no
                // decimals. For example, (7.1195 − 7.1200) × 10000 gives −5.
                decimal temp = (decimal.Parse(obj) - decimal.Parse(this.priceControl1.Price)) * pow2;
                this.marginControl1.Value = string.Format("{0:N0}", temp);
                this.RefreshAllin("Bid");
                isPrice3Changed = false;
            }            
            // The new spot changes lbAskAllInLast, so this must run before the Side 2 block reads
            // that label for spotOffset.
            lbAskAllInLast.Text = (decimal.Parse(pointControl11.Value) / pow + decimal.Parse(priceControl3.Price)).ToString() ?? "";
            if (order.Side == 2)
            {
                decimal spotOffset = this.lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal Bidallin = 0;
                if (spotOffset > 0)
                {
                    Bidallin = decimal.Parse(lbBidAllIn.Text) - spotOffset;
                    RefreshPoint(this.pointControl16, decimal.Round(decimal.Parse(pointControl4.Value) - spotOffset * pow, this.FwdPointDps,
                    MidpointRounding.AwayFromZero).ToString());
                    this.labelControl3.Text = Bidallin.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - spotOffset * pow, this.FwdPointDps,
                        MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = Bidallin;
                    order.Price = Bidallin.ToString() ;
                }
                else
                {
                    Bidallin = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(this.pointControl16, decimal.Round(decimal.Parse(pointControl4.Value), this.FwdPointDps,
                     MidpointRounding.AwayFromZero).ToString());
                    this.labelControl3.Text = Bidallin.ToString() ;
                    order.Price = Bidallin.ToString() ;
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
            }
        }

        bool isPrice4Changed = false;
        bool isMargin2Changed = false;
        /// <summary>
        /// Client ask spot, the mirror of priceControl3. It keeps marginControl2 in step and
        /// rebuilds lbBidAllInLast before the Side 1 adjustment.
        /// </summary>
        void priceControl4_PriceChanged(string obj)
        {
            decimal pow = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;

                decimal pow2 = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                decimal temp = (decimal.Parse(obj) - decimal.Parse(this.priceControl2.Price)) * pow2;
                this.marginControl2.Value = string.Format("{0:N0}", temp);
                this.RefreshAllin("Ask");
                isPrice4Changed = false;
            }
            lbBidAllInLast.Text = (decimal.Parse(pointControl10.Value) / pow + decimal.Parse(priceControl4.Price)).ToString() ?? "";
            if (order.Side == 1)
            {

                decimal spotOffset = this.lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal AskAllIn = 0;
                if (spotOffset < 0)
                {
                    AskAllIn = decimal.Parse(lbAskAllIn.Text) - spotOffset;
                    RefreshPoint(this.pointControl17, decimal.Round(decimal.Parse(pointControl5.Value) - spotOffset * pow, this.FwdPointDps,
                    MidpointRounding.AwayFromZero).ToString());
                    this.labelControl4.Text = AskAllIn.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - spotOffset * pow, this.FwdPointDps,
                        MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = AskAllIn;
                    order.Price = AskAllIn.ToString();
                }
                else
                {
                    AskAllIn = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(this.pointControl17, decimal.Round(decimal.Parse(pointControl5.Value), this.FwdPointDps,
                     MidpointRounding.AwayFromZero).ToString());
                    this.labelControl4.Text = AskAllIn.ToString() ?? "";
                    order.Price = AskAllIn.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
            }
        }
        #endregion

        #region "Margin Change"
        /// <summary>
        /// Bid margin in points. Unless priceControl3 drove it, it rebuilds the client bid spot
        /// from the market bid and refreshes the bid all-in; isMargin1Changed stops priceControl3
        /// from recomputing the margin.
        /// </summary>
        void marginControl1_ValueChanged(string temp)
        {
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                decimal pow = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                /*  减的前等于加的位数，如2位为0.01，输入以点为单位,所以要除以0.01，等于+00
                 *  减的后等于加的相反位数，如0.01除以0.01等于一等于1+00除以0.01，所以要乘以0.01, 等于+00
                    简便达到：加上这个位数的 放大 减去这个位数 放大 */
                RefreshPrice(priceControl3, string.Format(this.spotDps, decimal.Parse(priceControl1.Price) + decimal.Parse(temp) / pow), this.SpotDps);
                RefreshAllin("Bid");
                isMargin1Changed = false;
            }           
        }
        /// <summary>
        /// Ask margin, the mirror of marginControl1, driving priceControl4 and the ask all-in.
        /// </summary>
        void marginControl2_ValueChanged(string temp)
        {
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                decimal pow = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                RefreshPrice(priceControl4, string.Format(this.spotDps, decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / pow),SpotDps);
                RefreshAllin("Ask");
                isMargin2Changed = false;
            }
        }
        #endregion

    

        #region "Lable Block"
        /// <summary>
        /// The label click handlers only move focus to the clicked label.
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
        #endregion

        //bid allin改变，输出报价信息
        private void lbBidAllIn_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change of lbBidAllIn, including those from RefreshAllin. For Side
            // 2 it repeats the bid adjustment so pointControl16, labelControl3 and the order price
            // follow the new all-in.
            if (order.Side == 2)
            {
                decimal pow = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
                decimal spotOffset = this.lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal Bidallin = 0;
                if (spotOffset > 0)
                {

                    Bidallin = decimal.Parse(lbBidAllIn.Text) - spotOffset;
                    RefreshPoint(this.pointControl16, decimal.Round(decimal.Parse(pointControl4.Value) - spotOffset * pow, this.FwdPointDps,
                    MidpointRounding.AwayFromZero).ToString());
                    this.labelControl3.Text = Bidallin.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - spotOffset * pow, this.FwdPointDps,
                        MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = Bidallin;
                    order.Price = Bidallin.ToString() ?? "";
                }
                else
                {
                    Bidallin = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(this.pointControl16, decimal.Round(decimal.Parse(pointControl4.Value), this.FwdPointDps,
                     MidpointRounding.AwayFromZero).ToString());
                    this.labelControl3.Text = Bidallin.ToString() ?? "";
                    order.Price = Bidallin.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
            }
        }
        
        //ask allin改变，输出报价信息
        private void lbAskAllIn_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change of lbAskAllIn. For Side 1 it repeats the ask adjustment
            // against lbBidAllInLast, updating pointControl17, labelControl4 and the order price.
            if (order.Side == 1)
            {
                decimal pow = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
                decimal spotOffset = this.lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal AskAllIn = 0;
                if (spotOffset < 0)
                {

                    AskAllIn = decimal.Parse(lbAskAllIn.Text) - spotOffset;
                    RefreshPoint(this.pointControl17, decimal.Round(decimal.Parse(pointControl5.Value) - spotOffset * pow, this.FwdPointDps,
                    MidpointRounding.AwayFromZero).ToString());
                    this.labelControl4.Text = AskAllIn.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - spotOffset * pow, this.FwdPointDps,
                        MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = AskAllIn;
                    order.Price = AskAllIn.ToString() ?? "";
                }
                else
                {
                    AskAllIn = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(this.pointControl17, decimal.Round(decimal.Parse(pointControl5.Value), this.FwdPointDps,
                     MidpointRounding.AwayFromZero).ToString());
                    this.labelControl4.Text = AskAllIn.ToString() ?? "";
                    order.Price = AskAllIn.ToString() ?? "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);

                }
            }

        }

        /// <summary>
        /// Loads the data the panel needs and fills its controls. InquiryOrder's setter calls it
        /// between initSummary and LoadData.
        /// </summary>
        void cal()
        {
            // Both calls read order.Symbol before the null check below.
            this.getDps();
            this.setValueDateDic();
            if (order != null)
            {
                po = new YgPositiondetailView();
                // Looks up the earlier position by the order's parent execution id; the result
                // replaces the instance created on the line above.
                po = this.iFXCDealBLLService.SelectYgPositiondetailViewByFatherID(order.FatherExecId);
                // A missing last price becomes zero, which later also turns off the division in
                // LoadData.
                this.lastpx = po.Lastpx!=null? po.Lastpx.Value: decimal.Zero;
                NoSideSpot no = order.NoSides[0];
                string amount = string.Format("{0:N2}", no.Amount1);
                string ccy1 = order.Symbol.Split('/')[0];
                string ccy2 = order.Symbol.Split('/')[1];
                ccy1 = amount + " " + ccy1;
                // Side 1 reads "Bank Sell" and other sides "Bank Buy". The amount is always
                // Amount1 in the base currency, and the price is shown with four decimals, e.g.
                // "Bank Sell 1,000,000.00 USD vs CNY <value date>(1M) @7.1234".
                this.changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}", no.Side == 1 ? "Sell" : "Buy", ccy1,
                               ccy2, System.DateTime.ParseExact(no.ValueDate, "yyyyMMdd", null)
                                        .ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "(" + no.ValueDateTenor + ")", decimal.Parse(this.order.Price).ToString("N4")));

                // Labels and prices come first, using the decimal counts loaded above. InitControl
                // then sets the price controls' Dps and decides which side is editable.
                this.InitLable(order);
                this.InitPrice(order);

                this.InitControl(no.Side);

                // Errors while loading the symbol group are logged and swallowed, so symbolList
                // keeps its previous contents.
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
        }

        /// <summary>
        /// Finds the order's symbol by id and loads every symbol in its group into symbolList.
        /// </summary>
        void getSymbolList(decimal symbolId)
        {
            YgSymbolRt ygSymbolRt = this.IYGSymbolRtCache.selectBySymbolID(symbolId);
            this.symbolList = this.IYGSymbolRtCache.selectSymbolListBySymbolGroupId(ygSymbolRt.SymbolGroupId);
        }
        /// <summary>
        /// Fills the earlier deal's labels and the summary panel from po and the order. It must run
        /// after cal, which sets po and lastpx.
        /// </summary>
        void LoadData()
        {
            decimal hisyzcntsymA = 0;
            decimal hisyzcntsymB = 0;
            decimal cntsymA = 0;
            decimal cntsymB = 0;
            decimal oldamountA = 0;
            decimal oldamountB = 0;
            // When the pair's base currency equals the position currency, the A amounts are the
            // base-currency quantities; otherwise the two sets swap.
            if (order.Symbol.Split('/')[0] == this.po.Currency)
            {
                hisyzcntsymA = this.po.Remaininglastqty != null ? this.po.Remaininglastqty.Value : decimal.Zero;
                hisyzcntsymB = this.po.Remainingcallastqty != null ? this.po.Remainingcallastqty.Value : decimal.Zero;
                cntsymA = this.po.Lastqty != null ? this.po.Lastqty.Value : decimal.Zero;
                cntsymB = this.po.Calculatedccylastqty != null ? this.po.Calculatedccylastqty.Value : decimal.Zero;
            }
            else
            {
                hisyzcntsymB = this.po.Remaininglastqty != null ? this.po.Remaininglastqty.Value : decimal.Zero;
                hisyzcntsymA = this.po.Remainingcallastqty != null ? this.po.Remainingcallastqty.Value : decimal.Zero; 
                cntsymB = this.po.Lastqty != null ? this.po.Lastqty.Value : decimal.Zero;
                cntsymA = this.po.Calculatedccylastqty != null ? this.po.Calculatedccylastqty.Value : decimal.Zero;
            }
            // The remaining old amount is the remaining quantity minus what this extension takes.
            // For example, 1,000,000 remaining, Amount1 400,000 and lastpx 7 give oldamountA
            // 600,000 and oldamountB 4,200,000.
            if (order.NoSides[0].DealCCY == "1")
            {
                //Amount1
                oldamountA = hisyzcntsymA - order.NoSides[0].Amount1;
                oldamountB = oldamountA* this.lastpx;
            }
            else
            {
                //Amount2
                oldamountB = hisyzcntsymB - order.NoSides[0].Amount2;
                // With a zero last price, oldamountA stays zero instead of dividing by zero.
                if (lastpx != 0)
                {
                    oldamountA = oldamountB / this.lastpx;
                }
            }
            // lastpx as cal() read it: a position with no last price gives zero.
            decimal option_strikeprice = this.lastpx;
          
            lastTradeDate = po.Tradedate;
            lastValueDate = po.Settldate;
            lastTenor = po.Maturitymonthyear;
            string Settldate = System.DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            this.lbValueDateLast.Text = Settldate;
            
            // Looks for a tenor whose value date equals the earlier settlement date. If several
            // tenors match, the last one enumerated wins; if none matches, the label reads
            // "Broken".
            if (ValueDateDic.ContainsValue(System.DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo)))
            {
                foreach (string key in ValueDateDic.Keys)
                {
                    if (ValueDateDic[key].Equals(Settldate))
                    {
                        this.lbSettlTypeLast.Text = key;
                    }
                }
            }
            else
            {
                this.lbSettlTypeLast.Text = "Broken";
            }
            // SetDeal1 gets the earlier deal's id, dates, full quantities, last price, symbol,
            // side and dealt currency; SetDeal gets the remaining amounts computed above.
            summaryUI.SetDeal1(order.FatherExecId, lastTradeDate, lastValueDate, cntsymA, cntsymB, option_strikeprice, order.Symbol, order.NoSides[0].Side.ToString(), order.NoSides[0].DealCCY == "1" ?
                order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]);
            summaryUI.SetDeal(oldamountA, oldamountB);
        }

        /// <summary>
        /// Delegates used to re-invoke the init methods on the UI thread when they are called from
        /// another thread.
        /// </summary>
        private delegate void SimpleLable(object obj);
        private delegate void SimplePrice(object obj);
        /// <summary>
        /// Sets the pair headers and the spot, tenor and value-date labels. It marshals to the UI
        /// thread first when needed.
        /// </summary>
        private void InitLable(object obj)
        {
            if (this.InvokeRequired)
            {
                SimpleLable d = new SimpleLable(InitLable);
                this.Invoke(d, obj);
            }
            else
            {
                FXCSpotOrder fxcspot = obj as FXCSpotOrder;
                NoSideSpot no = fxcspot.NoSides[0];

                // The pair "USD/CNY" becomes "USD.CNY-Market", and similarly for the client and
                // all-in headers.
                this.lbPairM.Text = fxcspot.Symbol.Replace("/", ".") + "-Market";
                this.lbPairC.Text = fxcspot.Symbol.Replace("/", ".") + "-Client";
                this.lbPairA.Text = fxcspot.Symbol.Replace("/", ".") + "-All In";

                this.lbSettlType.Text = fxcspot.NoSides[0].ValueDateTenor;
                // SpotDate and ValueDate must be exact yyyyMMdd strings, or ParseExact throws a
                // FormatException.
                this.lbSpotDate.Text = System.DateTime.ParseExact(fxcspot.NoSides[0].SpotDate, "yyyyMMdd", null)
                                        .ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                this.lbValueDate.Text = System.DateTime.ParseExact(fxcspot.NoSides[0].ValueDate, "yyyyMMdd", null)
                                        .ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
        }
        /// <summary>
        /// Loads market and client values into the controls; a missing value shows as "0". It
        /// marshals to the UI thread first when needed.
        /// </summary>
        private void InitPrice(object obj)
        {
            if (this.InvokeRequired)
            {
                SimplePrice d = new SimplePrice(InitPrice);
                this.Invoke(d, obj);
            }
            else
            {
                decimal pow = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
                FXCSpotOrder fxcspot = obj as FXCSpotOrder;
                NoSideSpot no = fxcspot.NoSides[0];
                // Market values load with initFlag set, so handlers that test it do not recompute
                // client values or spreads from them.
                initFlag = true;
                //市场价
                if (no.MKBidSpot != null)
                {
                    RefreshPrice(this.priceControl1, no.MKBidSpot.ToString(), this.SpotDps);
                }
                else { RefreshPrice(this.priceControl1, "0", this.SpotDps); }
                if (no.MKAskSpot != null)
                {
                    RefreshPrice(this.priceControl2, no.MKAskSpot.ToString(), this.SpotDps);
                }
                else { RefreshPrice(this.priceControl2, "0", this.SpotDps); }
                //市场点
                if (no.offsetMKBidFwdPoint != null)
                {
                    RefreshPoint(this.pointControl7, no.offsetMKBidFwdPoint.ToString());
                }
                else { RefreshPoint(this.pointControl7, "0"); }
                if (no.offsetMKAskFwdPoint != null)
                {
                    RefreshPoint(this.pointControl8, no.offsetMKAskFwdPoint.ToString());
                }
                else { RefreshPoint(this.pointControl8, "0"); }

                if (no.MKBidForwardPoint != null)
                {
                    RefreshPoint(this.pointControl1, no.MKBidForwardPoint.ToString());
                }
                else { RefreshPoint(this.pointControl1, "0"); }
                if (no.MKAskForwardPoint != null)
                {
                    RefreshPoint(this.pointControl2, no.MKAskForwardPoint.ToString());
                }
                else { RefreshPoint(this.pointControl2, "0"); }

                // Cleared before the client column, so client-side updates run their handlers and
                // rebuild margins, spreads and all-in labels.
                initFlag = false;
                //客户价
                if (no.BidSpot != null)
                {
                   // The client spot is the stored spot plus its margin scaled by
                   // 10^PointToSpotDps.
                   RefreshPrice(this.priceControl3, (no.BidSpot.Value + no.BidVolumeMargin / pow).ToString(), this.SpotDps);
                }
                else { RefreshPrice(this.priceControl3, "0", this.SpotDps); }

                if (no.AskSpot != null)
                {
                    RefreshPrice(this.priceControl4, (no.AskSpot + no.AskVolumeMargin / pow).ToString(), this.SpotDps);
                }
                else { RefreshPrice(this.priceControl4, "0", this.SpotDps); }
                //市场点+点差
                if (no.offsetBidFwdPoint != null)
                {
                    // The earlier deal's points are set before the current points. Their handlers
                    // fill lbBidAllInLast and lbAskAllInLast, which the current-point handlers
                    // read for spotOffset.
                    RefreshPoint(this.pointControl10, (no.offsetBidFwdPoint + no.offsetBidFwdSpread).ToString());
                }
                else { RefreshPoint(this.pointControl10, "0"); }
                if (no.offsetAskFwdPoint != null)
                {
                    RefreshPoint(this.pointControl11, (no.offsetAskFwdPoint + no.offsetAskFwdSpread).ToString());
                }
                else { RefreshPoint(this.pointControl11, "0"); }

                if (no.BidForwardPoint != null)
                {
                    // Current client points are the forward point plus its spread; for example,
                    // 200 + (−5) gives 195.
                    RefreshPoint(this.pointControl4, (no.BidForwardPoint + no.BidFwdSpread).ToString());
                }
                else { RefreshPoint(this.pointControl4, "0"); }
                if (no.AskForwardPoint != null)
                {
                    RefreshPoint(this.pointControl5, (no.AskForwardPoint + no.AskFwdSpread).ToString());
                }
                else { RefreshPoint(this.pointControl5, "0"); }
                
            }
        }

        /// <summary>
        /// Normalises the number and writes it to both PointValue and Value, so readers that prefer
        /// PointValue and those that read Value see the same figure. It marshals to the UI thread
        /// first when needed.
        /// </summary>
        void RefreshPoint(PointControl pointControl, string str)
        {
            if (this.InvokeRequired)
            {
                PointDel d = new PointDel(RefreshPoint);
                this.Invoke(d, pointControl, str);
            }
            else
            {
                str = DecimalToString(str);
                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }

        /// <summary>
        /// Drops trailing zeros and keeps at most six decimals. For example, "5.00" gives "5" and
        /// "-12.3400" gives "-12.34"; non-numeric input throws.
        /// </summary>
        public static string DecimalToString(string d)
        {
            return decimal.Parse(d).ToString("#0.######");
        }
        private delegate void AllInDel(string str);
        /// <summary>
        /// "Bid" rebuilds lbBidAllIn from priceControl3 and pointControl4, "Ask" rebuilds
        /// lbAskAllIn from priceControl4 and pointControl5, and any other string does nothing. For
        /// example, 7.1195 + 195 / 10000 gives 7.13900.
        /// </summary>
        void RefreshAllin(string str)
        {
            if (this.InvokeRequired)
            {
                AllInDel d = new AllInDel(RefreshAllin);
                this.Invoke(d, str);
            }
            else
            {
                decimal pow = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());

                if (str == "Bid")
                {
                    lbBidAllIn.Text = (decimal.Parse(priceControl3.Price) + decimal.Parse(this.pointControl4.PointValue != null ? this.pointControl4.PointValue : this.pointControl4.Value) / pow).ToString() ?? "";
                }
                else if (str == "Ask")
                {
                    lbAskAllIn.Text = (decimal.Parse(priceControl4.Price) + decimal.Parse(this.pointControl5.PointValue != null ? this.pointControl5.PointValue : this.pointControl5.Value) / pow).ToString() ?? "";
                }
            }
        }
        private delegate void SimpleDps(PriceControl obj, string str1, int a);
        /// <summary>
        /// Formats the price to dps places, stores it, and splits it into Value1 and Value2. For
        /// example, dps 4 and "7.1195" give mask "f2", Value1 "7.11" and Value2 "95". With dps 1,
        /// "7.1" gives Value1 "7" and Value2 "1".
        /// </summary>
        private void RefreshPrice(PriceControl priceControl, string price, int dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDps d = new SimpleDps(RefreshPrice);
                this.Invoke(d, priceControl, price, dps);
            }
            else
            {
                price = string.Format("{0:N" + dps.ToString() + "}", decimal.Parse(price));
                priceControl.Price = price;
                // Below two decimals the whole integer part goes to Value1 and any fraction to
                // Value2. With dps 0 the formatted string has no point, so Value2 is left as it
                // was.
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
                        // N{dps} always gives at least dps − 2 fractional digits, so the Substring
                        // length fits.
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        // Value2 is whatever remains after removing Value1, with "00" when nothing
                        // remains.
                        string val2 = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(val2))
                        {
                            priceControl.Value2 = val2;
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
        private delegate void SimpleControl(int a);
        /// <summary>
        /// Sets the price controls' Dps, then makes one side editable. Side 1 opens the ask fields
        /// (priceControl4, marginControl2, pointControl5 and 6) and the earlier bid points
        /// (pointControl9 and 10); any other side opens the matching bid-side fields. The colour
        /// codes are passed to the controls as given.
        /// </summary>
        private void InitControl(int a)
        {
            if (this.InvokeRequired)
            {
                SimpleControl d = new SimpleControl(InitControl);
                this.Invoke(d, a);
            }
            else
            {
                priceControl1.Dps = SpotDps;
                priceControl2.Dps = SpotDps;
                priceControl3.Dps = SpotDps;
                priceControl4.Dps = SpotDps;
                if (a == 1)
                {
                    this.priceControl1.Color = "G";//颜色
                    this.priceControl2.Color = "Y";//颜色
                    this.priceControl3.Color = "G";//颜色
                    this.priceControl4.Color = "C";//颜色
                    this.priceControl4.EditEnable = true;//是否可用

                    this.marginControl1.Color = "G";
                    this.marginControl2.Color = "C";
                    this.marginControl2.EditEnable = true;

                    this.pointControl1.Color = "G";//颜色
                    this.pointControl2.Color = "Y";//颜色
                    this.pointControl3.Color = "G";//颜色
                    this.pointControl4.Color = "G";//颜色
                    this.pointControl5.Color = "C";//颜色
                    this.pointControl5.EditEnable = true;//是否可用
                    this.pointControl6.Color = "C";//颜色          
                    this.pointControl6.EditEnable = true;//是否可用
                    

                    lbBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
                    lbAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;

                    this.pointControl7.Color = "Y";//颜色
                    this.pointControl8.Color = "G";//颜色
                    this.pointControl9.Color = "C";//颜色
                    this.pointControl9.EditEnable = true;//是否可用
                    this.pointControl10.Color = "C";//颜色
                    this.pointControl10.EditEnable = true;//是否可用
                    this.pointControl11.Color = "G";//颜色
                    this.pointControl12.Color = "G";//颜色
                    

                    lbBidAllInLast.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                    this.lbAskAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;

                    // Only Side 1 shows the adjusted ask point and ask all-in that the Side 1
                    // blocks write.
                    this.pointControl17.Visible = true;
                    this.labelControl4.Visible = true;
                }
                else
                {
                    this.priceControl1.Color = "Y";//颜色
                    this.priceControl2.Color = "G";//颜色
                    this.priceControl3.Color = "C";//颜色
                    this.priceControl3.EditEnable = true;//是否可用
                    this.priceControl4.Color = "G";//颜色

                    this.marginControl1.Color = "C";
                    this.marginControl1.EditEnable = true;
                    this.marginControl2.Color = "G";

                    this.pointControl1.Color = "Y";//颜色
                    this.pointControl2.Color = "G";//颜色
                    this.pointControl3.Color = "C";//颜色
                    this.pointControl3.EditEnable = true;//是否可用
                    this.pointControl4.Color = "C";//颜色
                    this.pointControl4.EditEnable = true;//是否可用
                    this.pointControl5.Color = "G";//颜色
                    this.pointControl6.Color = "G";//颜色
                    

                    lbBidAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                    lbAskAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;

                    this.pointControl7.Color = "G";//颜色
                    this.pointControl8.Color = "Y";//颜色
                    this.pointControl9.Color = "G";//颜色
                    this.pointControl10.Color = "G";//颜色
                    this.pointControl11.Color = "C";//颜色
                    this.pointControl11.EditEnable = true;//是否可用
                    this.pointControl12.Color = "C";//颜色
                    this.pointControl12.EditEnable = true;//是否可用

                    lbBidAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
                    lbAskAllInLast.Appearance.BackColor = System.Drawing.Color.OrangeRed;

                    // Sides other than 1 show the adjusted bid point and bid all-in that the Side
                    // 2 blocks write.
                    this.pointControl16.Visible = true;
                    this.labelControl3.Visible = true;
                }
            }
        }

        private delegate void SimpleBool(bool flag);
        /// <summary>
        /// Enables or disables the whole panel, marshalling to the UI thread when needed.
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

        // 改变窗格的标题
        public event ChangedStrDel ChangeTitle;

        /// <summary>
        /// Last title sent to ChangeTitle. It is stored only when the event has a subscriber, and
        /// changeTitlePrice splits it on '@'.
        /// </summary>
        string currentTitle;

        /// <summary>
        /// Raises ChangeTitle only when someone listens; otherwise the title is neither stored nor
        /// sent.
        /// </summary>
        private void changeTitle(string str)
        {
            if (this.ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }

        /// <summary>
        /// Copies the controls into the order, puts the order price after the '@' in the title, and
        /// recomputes the non-dealt amount. It relies on cal having stored a title that contains
        /// '@'.
        /// </summary>
        public void changeTitlePrice()
        {
            this.setOrder();
            if (currentTitle.Split('@')[1] == "")
            {
                
                currentTitle += order.Price;
            }
            else {
                currentTitle = currentTitle.Split('@')[0]+"@" + order.Price; }

            if (order != null)
            {
                NoSideSpot no = order.NoSides[0];
                string AmountStr = "{0:N2}";
                if (no.DealCCY == "1")
                {
                    // The amount is rounded by formatting with N2 and parsing it back. For
                    // example, 1,000,000 × 7.1500 / 1 gives 7,150,000.00.
                    no.Amount2 = decimal.Parse(string.Format(AmountStr, no.Amount1 * decimal.Parse(order.Price) / this.Quotation));
                }
                else
                {
                    // With an empty or zero price Amount1 is left unchanged, which avoids dividing
                    // by zero.
                    if (string.IsNullOrEmpty(order.Price) || decimal.Parse(order.Price) == 0) { }
                    else { no.Amount1 = decimal.Parse(string.Format(AmountStr, no.Amount2 / decimal.Parse(order.Price) * this.Quotation)); }
                }
            }

            changeTitle(currentTitle);
        }

        /// <summary>
        /// Empty body; calling it has no effect.
        /// </summary>
        public void Lastest()
        {

        }

        /// <summary>
        /// Requests a fresh spot quote for the spot date and stores market and client spots in the
        /// order. A null or invalid quote clears all four spot fields.
        /// </summary>
        void getNewSpot() {
            NoSideSpot n = order.NoSides[0];
            decimal pow = decimal.Parse(Math.Pow(10, this.PointToSpotDps).ToString());
            // Single throws unless exactly one symbol in symbolList matches order.Symbol. The spot
            // date loses its slashes to become yyyyMMdd, and type "01" with IsCache false is used
            // for this request.
            PriceParas para = new PriceParas() { Date = ValueDateDic["SPOT"].Replace("/", ""), Instrument = symbolList.Single((obj) => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(), Symbol = this.InquiryOrder.Symbol, Type = "01", IsCache = false };
            Ats.Model.Pricing.ExtOfrPrice pb = IExtPrice.GetNewPrice(para);
            if (pb != null)
            {
                if (pb.IsValid)
                {
                    n.MKBidSpot = pb.Spot_Buy_Prc;
                    n.MKAskSpot = pb.Spot_Sell_Prc;
                    if (n.MKBidSpot != null) {
                        // The client spot is the market spot plus the market volume margin scaled
                        // by 10^PointToSpotDps.
                        n.BidSpot = n.MKBidSpot.Value + n.MKBidVolumeMargin / pow;
                    } else {
                        n.BidSpot =null;
                    }
                    if (n.MKAskSpot != null)
                    {
                        n.AskSpot = n.MKAskSpot.Value + n.MKAskVolumeMargin / pow;
                    }
                    else
                    {
                        n.AskSpot = null;
                    }
                }
                else
                {
                    n.BidSpot = null;
                    n.AskSpot = null;
                    n.MKBidSpot =null;
                  n.MKAskSpot =null;

                }
            }
            else
            {
                n.BidSpot = null;
                n.AskSpot = null;
                n.MKBidSpot = null;
                n.MKAskSpot = null;

            }
        }

        /// <summary>
        /// Requests fresh forward points for the order's value date and stores market and client
        /// points and all-in prices. A null or invalid quote clears every point and price field it
        /// sets.
        /// </summary>
        void getNewPoint() {
            PriceParas para = new PriceParas() { Date = order.NoSides[0].ValueDate};
            // A "Broken" tenor is sent without a term code; otherwise the term code comes from the
            // single yt entry whose Shortname matches, and Single throws if there is none.
            para.Tenor = order.NoSides[0].ValueDateTenor=="Broken" ? null : yt.Single((obj) => order.NoSides[0].ValueDateTenor.Equals(obj.Shortname)).TrmCd;
            para.Instrument =  (symbolList.Single((obj) => order.Symbol.Equals(obj.Symbol))).OfrGrpgId.ToString();
            para.Symbol = order.Symbol;
            para.Type = "02";
            para.IsCache = false;
            PriceParas para1 = para;
            Ats.Model.Pricing.ExtOfrPrice pb = IExtPrice.GetNewPrice(para1);
            NoSideSpot n = order.NoSides[0];
            
            
            if (pb != null)
            {
                if (pb.IsValid)
                {
                    n.MKBidForwardPoint = pb.Buy_Swppt_Num;
                    n.MKAskForwardPoint = pb.Sell_Swppt_Num;
                    if (n.MKBidForwardPoint != null) {
                        n.BidForwardPoint = n.MKBidForwardPoint + n.MKBidFwdSpread;
                    } else {
                        n.BidForwardPoint = null;
                    }
                    if (n.MKAskForwardPoint != null)
                    {
                        n.AskForwardPoint = n.MKAskForwardPoint + n.MKAskFwdSpread;
                    }
                    else
                    {
                        n.AskForwardPoint = null;
                    }

                    // All-in = spot + points / 10^FwdToAllinDps, computed only when both the spot
                    // and the point are present; for example, 7.1200 + 200 / 10000 gives 7.1400.
                    decimal pow = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
                    if (n.BidSpot != null && n.BidForwardPoint != null)
                    {
                        n.BidPrice = n.BidSpot + n.BidForwardPoint / pow;
                        n.MKBidPrice = n.MKBidSpot + n.MKBidForwardPoint / pow;
                    }
                    else
                    {
                        n.BidPrice = null; n.MKBidPrice = null;
                    }
                    if (n.AskSpot != null && n.AskForwardPoint != null)
                    {
                        n.AskPrice = n.AskSpot + n.AskForwardPoint / pow;
                        n.MKAskPrice = n.MKAskSpot + n.MKAskForwardPoint / pow;
                    }
                    else
                    {
                        n.AskPrice = null; n.MKAskPrice = null;
                    }

                }
                else
                {
                    n.BidForwardPoint = null;
                    n.AskForwardPoint = null;
                    n.MKBidForwardPoint = null;
                    n.MKAskForwardPoint = null;
                    n.BidPrice = null; n.AskPrice = null; n.MKBidPrice = null; n.MKAskPrice = null;
                }
            }
            else
            {
                n.BidForwardPoint = null;
                n.AskForwardPoint = null;
                n.MKBidForwardPoint = null;
                n.MKAskForwardPoint = null;
                n.BidPrice = null; n.AskPrice = null; n.MKBidPrice = null; n.MKAskPrice = null;
            }
        }

        //获取现在的远掉市场点
        void getOffsetPrice()
        {
            // Requests current forward points for the earlier deal's tenor and stores them as the
            // offset points. A null or invalid quote clears all four offset fields.
            string offsetDate;
            if (lastTenor != "Broken")
            {
                // lastTenor must be a key in ValueDateDic, or this index throws. The dictionary
                // dates use yyyy/MM/dd, so the slashes are dropped to send yyyyMMdd.
                offsetDate = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            {
                // A broken tenor keeps the earlier deal's length. If its value date was 33 days
                // after its trade date, the request uses today plus 33 days, as yyyyMMdd.
                int AddDay = (DateTime.ParseExact(lastValueDate, "yyyyMMdd", null) - DateTime.ParseExact(lastTradeDate, "yyyyMMdd", null)).Days;
                offsetDate = DateTime.Now.AddDays(AddDay).ToString("yyyyMMdd");

            }
            // Like getNewPoint, Single throws when the tenor or the symbol has no unique match.
            PriceParas para = new PriceParas() { Date = offsetDate, Tenor = lastTenor == "Broken" ? null : yt.Single((obj) => lastTenor.Equals(obj.Shortname)).TrmCd, 
                Instrument = (symbolList.Single((obj) => order.Symbol.Equals(obj.Symbol))).OfrGrpgId.ToString(), Symbol = order.Symbol, Type = "02", IsCache = false };
            Ats.Model.Pricing.ExtOfrPrice pb = IExtPrice.GetNewPrice(para);
            NoSideSpot n = order.NoSides[0];
            

            if (pb != null)
            {
                if (pb.IsValid)
                {
                    n.offsetMKBidFwdPoint = pb.Buy_Swppt_Num;
                    n.offsetMKAskFwdPoint = pb.Sell_Swppt_Num;
                    if (n.offsetMKBidFwdPoint != null)
                    {
                        // The client offset point is the market point plus the stored offset
                        // spread.
                        n.offsetBidFwdPoint = n.offsetMKBidFwdPoint + n.offsetMKBidFwdSpread;
                    }
                    else
                    {
                        n.offsetBidFwdPoint = null;
                    }
                    if (n.offsetMKAskFwdPoint != null)
                    {
                        n.offsetAskFwdPoint = n.offsetMKAskFwdPoint + n.offsetMKAskFwdSpread;
                    }
                    else
                    {
                        n.offsetAskFwdPoint = null;
                    }
                }
                else
                {
                    n.offsetBidFwdPoint = null;
                    n.offsetAskFwdPoint = null;
                    n.offsetMKBidFwdPoint = null;
                    n.offsetMKAskFwdPoint = null;
                }
            }
            else
            {
                n.offsetBidFwdPoint = null;
                n.offsetAskFwdPoint = null;
                n.offsetMKBidFwdPoint = null;
                n.offsetMKAskFwdPoint = null;
            }
        }

        /// <summary>
        /// Rebuilds ValueDateDic for the order symbol. A SPOT entry is added first when the term
        /// list has none, so getNewSpot can always look up "SPOT".
        /// </summary>
        void setValueDateDic()
        {
            ValueDateDic.Clear();
            yt = this.IYGTerm.GetTerms();
            if (!yt.Select((po) => po.Shortname).ToArray().Contains("SPOT"))
            {
                string spotDate = ValueDate(order.Symbol, "SPOT");
                ValueDateDic.Add("SPOT", spotDate);
            }
            foreach (var ter in yt)
            {
                string valueDate = ValueDate(order.Symbol, ter.Shortname);
                // Dictionary.Add throws if two terms share a Shortname, or if a term is named SPOT
                // after SPOT was already added.
                ValueDateDic.Add(ter.Shortname, valueDate);
            }
        }

        string ValueDate(string pair, string period)
        {
            string valueDate = "";
            // Reads the system date from the environment as an integer; a non-numeric value throws
            // here.
            int cuData = (int.Parse(Brivalin.Common.LocalEnv.SystemEnv.GetEnvironment("SystemDate")));
            // The result is formatted as yyyy/MM/dd with the invariant culture, the same form
            // LoadData builds before comparing dates.
            valueDate = this.ICalender.AdvanceDateSimple(pair, cuData, period, 2).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);

            return valueDate;
        }

        /// <summary>
        /// Writes the control values back into NoSides[0] for the order's side only;
        /// changeTitlePrice calls it first. PointValue is preferred over Value whenever it is set.
        /// </summary>
        void setOrder()
        {
            NoSideSpot no = order.NoSides[0];
            decimal pow = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
            if (no.Side == 1)
            {
                // For Side 1 the stored ask spot is the market ask in priceControl2, while
                // AskPrice is the client ask spot plus the client ask point scaled by
                // FwdToAllinDps.
                no.AskSpot = decimal.Parse(this.priceControl2.Price);
                no.AskVolumeMargin = decimal.Parse(this.marginControl2.Value);
                no.AskForwardPoint = decimal.Parse(this.pointControl2.PointValue != null ? this.pointControl2.PointValue : this.pointControl2.Value);
                no.AskFwdSpread = decimal.Parse(this.pointControl6.PointValue != null ? this.pointControl6.PointValue : this.pointControl6.Value);
                no.offsetBidFwdPoint =decimal.Parse(this.pointControl7.PointValue != null ? this.pointControl7.PointValue : this.pointControl7.Value);
                no.offsetBidFwdSpread = decimal.Parse(this.pointControl9.PointValue != null ? this.pointControl9.PointValue : this.pointControl9.Value);
                no.AskPrice = decimal.Parse(this.priceControl4.Price) + decimal.Parse(this.pointControl5.PointValue != null ? this.pointControl5.PointValue : this.pointControl5.Value) / pow;
            }
            else
            {
                // For other sides the bid fields are stored the same way: market bid spot, bid
                // margin, market point and spread, earlier deal's ask points, and BidPrice from
                // priceControl3 and pointControl4.
                no.BidSpot = decimal.Parse(this.priceControl1.Price);
                no.BidVolumeMargin = decimal.Parse(this.marginControl1.Value);
                no.BidForwardPoint = decimal.Parse(this.pointControl1.PointValue != null ? this.pointControl1.PointValue : this.pointControl1.Value);
                no.BidFwdSpread = decimal.Parse(this.pointControl3.PointValue != null ? this.pointControl3.PointValue : this.pointControl3.Value);
                no.offsetAskFwdPoint = decimal.Parse(this.pointControl8.PointValue != null ? this.pointControl8.PointValue : this.pointControl8.Value);
                no.offsetAskFwdSpread = decimal.Parse(this.pointControl12.PointValue != null ? this.pointControl12.PointValue : this.pointControl12.Value);
                no.BidPrice = decimal.Parse(this.priceControl3.Price) + decimal.Parse(this.pointControl4.PointValue != null ? this.pointControl4.PointValue : this.pointControl4.Value) / pow;
            }
        }

        /// <summary>
        /// Disposes the designer components container before the base class releases the control.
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
        /// Builds the layout: the root grid has a 90-pixel summary row spanning all columns, then a
        /// 150-pixel row with the label, market, client and all-in panels at 24/26/26/24 percent
        /// widths. Each panel has a header row over four rows of values.
        /// </summary>
        private void InitializeComponent() {
      tblyMFwd = new System.Windows.Forms.TableLayoutPanel();
      tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
      tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
      labelControl4 = new DevExpress.XtraEditors.LabelControl();
      labelControl3 = new DevExpress.XtraEditors.LabelControl();
      lbBidAllIn = new DevExpress.XtraEditors.LabelControl();
      lbAskAllIn = new DevExpress.XtraEditors.LabelControl();
      lbBidAllInLast = new DevExpress.XtraEditors.LabelControl();
      lbAskAllInLast = new DevExpress.XtraEditors.LabelControl();
      lbPairA = new DevExpress.XtraEditors.LabelControl();
      tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
      pointControl16 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      marginControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
      priceControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl();
      priceControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl();
      pointControl4 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      pointControl5 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      pointControl6 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      pointControl10 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      pointControl11 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      pointControl12 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      pointControl17 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      pointControl18 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      lbPairC = new DevExpress.XtraEditors.LabelControl();
      tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
      pointControl15 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      pointControl14 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      pointControl13 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      marginControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl();
      priceControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl();
      priceControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl();
      pointControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      pointControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      pointControl3 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      pointControl7 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      pointControl8 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      pointControl9 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl();
      lbPairM = new DevExpress.XtraEditors.LabelControl();
      tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      labelControl1 = new DevExpress.XtraEditors.LabelControl();
      tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
      labelControl8 = new DevExpress.XtraEditors.LabelControl();
      labelControl7 = new DevExpress.XtraEditors.LabelControl();
      labelControl2 = new DevExpress.XtraEditors.LabelControl();
      lbSpotDate = new DevExpress.XtraEditors.LabelControl();
      lbSettlType = new DevExpress.XtraEditors.LabelControl();
      lbValueDate = new DevExpress.XtraEditors.LabelControl();
      lbSettlTypeLast = new DevExpress.XtraEditors.LabelControl();
      lbValueDateLast = new DevExpress.XtraEditors.LabelControl();
      tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
      this.tblyMFwd.SuspendLayout();
      tableLayoutPanel4.SuspendLayout();
      tableLayoutPanel8.SuspendLayout();
      tableLayoutPanel3.SuspendLayout();
      tableLayoutPanel7.SuspendLayout();
      tableLayoutPanel2.SuspendLayout();
      tableLayoutPanel6.SuspendLayout();
      tableLayoutPanel1.SuspendLayout();
      tableLayoutPanel5.SuspendLayout();
      base.SuspendLayout();
            // 
            // tblyMFwd
            // 
            this.tblyMFwd.ColumnCount = 4;
      this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24f));
      this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26f));
      this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26f));
      this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24f));
      this.tblyMFwd.Controls.Add(tableLayoutPanel4, 3, 1);
      this.tblyMFwd.Controls.Add(tableLayoutPanel3, 2, 1);
      this.tblyMFwd.Controls.Add(tableLayoutPanel2, 1, 1);
      this.tblyMFwd.Controls.Add(tableLayoutPanel1, 0, 1);
      this.tblyMFwd.Controls.Add(tableLayoutPanel9, 0, 0);
      this.tblyMFwd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyMFwd.Location = new System.Drawing.Point(0, 0);
            this.tblyMFwd.Margin = new System.Windows.Forms.Padding(0);
            this.tblyMFwd.Name = "tblyMFwd";
            this.tblyMFwd.RowCount = 4;
      this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90f));
      this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150f));
      this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0f));
      this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tblyMFwd.Size = new System.Drawing.Size(546, 313);
            this.tblyMFwd.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 1;
      tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
      tableLayoutPanel4.Controls.Add(tableLayoutPanel8, 0, 1);
      tableLayoutPanel4.Controls.Add(lbPairA, 0, 0);
      tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(413, 90);
            tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
      tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
      tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75f));
            tableLayoutPanel4.Size = new System.Drawing.Size(133, 150);
            tableLayoutPanel4.TabIndex = 3;
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.ColumnCount = 2;
      tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      tableLayoutPanel8.Controls.Add(labelControl4, 1, 3);
      tableLayoutPanel8.Controls.Add(labelControl3, 0, 3);
      tableLayoutPanel8.Controls.Add(lbBidAllIn, 0, 2);
      tableLayoutPanel8.Controls.Add(lbAskAllIn, 1, 2);
      tableLayoutPanel8.Controls.Add(lbBidAllInLast, 0, 1);
      tableLayoutPanel8.Controls.Add(lbAskAllInLast, 1, 1);
      tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel8.Location = new System.Drawing.Point(0, 37);
            tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 4;
      tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40f));
      tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20f));
      tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20f));
      tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20f));
            tableLayoutPanel8.Size = new System.Drawing.Size(133, 113);
            tableLayoutPanel8.TabIndex = 4;
            // 
            // labelControl4
            // 
            labelControl4.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControl4.Appearance.ForeColor = System.Drawing.Color.Black;
            labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            labelControl4.Location = new System.Drawing.Point(66, 90);
            labelControl4.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(66, 23);
            labelControl4.TabIndex = 5;
            labelControl4.Text = "0";
            labelControl4.Visible = false;
            // 
            // labelControl3
            // 
            labelControl3.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
            labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            labelControl3.Location = new System.Drawing.Point(0, 90);
            labelControl3.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(65, 23);
            labelControl3.TabIndex = 7;
            labelControl3.Text = "0";
            labelControl3.Visible = false;
            // 
            // lbBidAllIn
            // 
            lbBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
            lbBidAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            lbBidAllIn.Appearance.ForeColor = System.Drawing.Color.Black;
            lbBidAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lbBidAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            lbBidAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lbBidAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            lbBidAllIn.Location = new System.Drawing.Point(0, 68);
            lbBidAllIn.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            lbBidAllIn.Name = "lbBidAllIn";
            lbBidAllIn.Size = new System.Drawing.Size(65, 21);
            lbBidAllIn.TabIndex = 3;
            lbBidAllIn.Text = "0";
            lbBidAllIn.TextChanged += new System.EventHandler(lbBidAllIn_TextChanged);
            lbBidAllIn.Click += new System.EventHandler(lbBidAllIn_Click);
            // 
            // lbAskAllIn
            // 
            lbAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            lbAskAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            lbAskAllIn.Appearance.ForeColor = System.Drawing.Color.Black;
            lbAskAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lbAskAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            lbAskAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lbAskAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            lbAskAllIn.Location = new System.Drawing.Point(66, 68);
            lbAskAllIn.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            lbAskAllIn.Name = "lbAskAllIn";
            lbAskAllIn.Size = new System.Drawing.Size(66, 21);
            lbAskAllIn.TabIndex = 4;
            lbAskAllIn.Text = "0";
            lbAskAllIn.TextChanged += new System.EventHandler(lbAskAllIn_TextChanged);
            lbAskAllIn.Click += new System.EventHandler(lbAskAllIn_Click);
            // 
            // lbBidAllInLast
            // 
            lbBidAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
            lbBidAllInLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            lbBidAllInLast.Appearance.ForeColor = System.Drawing.Color.Black;
            lbBidAllInLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lbBidAllInLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            lbBidAllInLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lbBidAllInLast.Dock = System.Windows.Forms.DockStyle.Fill;
            lbBidAllInLast.Location = new System.Drawing.Point(0, 46);
            lbBidAllInLast.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            lbBidAllInLast.Name = "lbBidAllInLast";
            lbBidAllInLast.Size = new System.Drawing.Size(65, 21);
            lbBidAllInLast.TabIndex = 5;
            lbBidAllInLast.Text = "0";
            // 
            // lbAskAllInLast
            // 
            lbAskAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
            lbAskAllInLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            lbAskAllInLast.Appearance.ForeColor = System.Drawing.Color.Black;
            lbAskAllInLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lbAskAllInLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            lbAskAllInLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lbAskAllInLast.Dock = System.Windows.Forms.DockStyle.Fill;
            lbAskAllInLast.Location = new System.Drawing.Point(66, 46);
            lbAskAllInLast.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            lbAskAllInLast.Name = "lbAskAllInLast";
            lbAskAllInLast.Size = new System.Drawing.Size(66, 21);
            lbAskAllInLast.TabIndex = 6;
            lbAskAllInLast.Text = "0";
            // 
            // lbPairA
            // 
            lbPairA.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            lbPairA.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            lbPairA.Appearance.ForeColor = System.Drawing.Color.White;
            lbPairA.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lbPairA.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lbPairA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lbPairA.Dock = System.Windows.Forms.DockStyle.Fill;
            lbPairA.Location = new System.Drawing.Point(0, 0);
            lbPairA.Margin = new System.Windows.Forms.Padding(0);
            lbPairA.Name = "lbPairA";
            lbPairA.Size = new System.Drawing.Size(133, 37);
            lbPairA.TabIndex = 3;
            lbPairA.Text = "USD.CNY-All In";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
      tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
      tableLayoutPanel3.Controls.Add(tableLayoutPanel7, 0, 1);
      tableLayoutPanel3.Controls.Add(lbPairC, 0, 0);
      tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(272, 90);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
      tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
      tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75f));
            tableLayoutPanel3.Size = new System.Drawing.Size(141, 150);
            tableLayoutPanel3.TabIndex = 2;
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.ColumnCount = 3;
      tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35f));
      tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35f));
      tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30f));
      tableLayoutPanel7.Controls.Add(pointControl16, 0, 3);
      tableLayoutPanel7.Controls.Add(marginControl2, 2, 0);
      tableLayoutPanel7.Controls.Add(priceControl3, 0, 0);
      tableLayoutPanel7.Controls.Add(priceControl4, 1, 0);
      tableLayoutPanel7.Controls.Add(pointControl4, 0, 2);
      tableLayoutPanel7.Controls.Add(pointControl5, 1, 2);
      tableLayoutPanel7.Controls.Add(pointControl6, 2, 2);
      tableLayoutPanel7.Controls.Add(pointControl10, 0, 1);
      tableLayoutPanel7.Controls.Add(pointControl11, 1, 1);
      tableLayoutPanel7.Controls.Add(pointControl12, 2, 1);
      tableLayoutPanel7.Controls.Add(pointControl17, 1, 3);
      tableLayoutPanel7.Controls.Add(pointControl18, 2, 3);
      tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel7.Location = new System.Drawing.Point(0, 37);
            tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 4;
      tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40f));
      tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20f));
      tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20f));
      tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20f));
            tableLayoutPanel7.Size = new System.Drawing.Size(141, 113);
            tableLayoutPanel7.TabIndex = 4;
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
            this.pointControl16.Value = "0";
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
            this.priceControl3.Value1 = "0";
            this.priceControl3.Value2 = "0";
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
            this.priceControl4.Value1 = "0";
            this.priceControl4.Value2 = "0";
            // 
            // pointControl4
            // 
            this.pointControl4.Color = "G";
            this.pointControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl4.EditEnable = false;
            this.pointControl4.Editing = false;
            this.pointControl4.IsNear = false;
            this.pointControl4.Location = new System.Drawing.Point(0, 68);
            this.pointControl4.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl4.Name = "pointControl4";
            this.pointControl4.PointValue = null;
            this.pointControl4.Size = new System.Drawing.Size(48, 21);
            this.pointControl4.TabIndex = 11;
            this.pointControl4.Value = "0";
            // 
            // pointControl5
            // 
            this.pointControl5.Color = "C";
            this.pointControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl5.EditEnable = false;
            this.pointControl5.Editing = false;
            this.pointControl5.IsNear = true;
            this.pointControl5.Location = new System.Drawing.Point(49, 68);
            this.pointControl5.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl5.Name = "pointControl5";
            this.pointControl5.PointValue = null;
            this.pointControl5.Size = new System.Drawing.Size(48, 21);
            this.pointControl5.TabIndex = 12;
            this.pointControl5.Value = "0";
            // 
            // pointControl6
            // 
            this.pointControl6.Color = "C";
            this.pointControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl6.EditEnable = false;
            this.pointControl6.Editing = false;
            this.pointControl6.IsNear = true;
            this.pointControl6.Location = new System.Drawing.Point(98, 68);
            this.pointControl6.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl6.Name = "pointControl6";
            this.pointControl6.PointValue = null;
            this.pointControl6.Size = new System.Drawing.Size(42, 21);
            this.pointControl6.TabIndex = 13;
            this.pointControl6.Value = "5.00";
            // 
            // pointControl10
            // 
            this.pointControl10.Color = "G";
            this.pointControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl10.EditEnable = false;
            this.pointControl10.Editing = false;
            this.pointControl10.IsNear = false;
            this.pointControl10.Location = new System.Drawing.Point(0, 46);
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
            this.pointControl11.Location = new System.Drawing.Point(49, 46);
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
            this.pointControl12.Location = new System.Drawing.Point(98, 46);
            this.pointControl12.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl12.Name = "pointControl12";
            this.pointControl12.PointValue = null;
            this.pointControl12.Size = new System.Drawing.Size(42, 21);
            this.pointControl12.TabIndex = 16;
            this.pointControl12.Value = "5.00";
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
            this.pointControl17.Value = "0";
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
            this.pointControl18.Value = "0.00";
            this.pointControl18.Visible = false;
            // 
            // lbPairC
            // 
            lbPairC.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            lbPairC.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            lbPairC.Appearance.ForeColor = System.Drawing.Color.White;
            lbPairC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lbPairC.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lbPairC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lbPairC.Dock = System.Windows.Forms.DockStyle.Fill;
            lbPairC.Location = new System.Drawing.Point(0, 0);
            lbPairC.Margin = new System.Windows.Forms.Padding(0);
            lbPairC.Name = "lbPairC";
            lbPairC.Size = new System.Drawing.Size(141, 37);
            lbPairC.TabIndex = 3;
            lbPairC.Text = "USD.CNY-Client";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
      tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
      tableLayoutPanel2.Controls.Add(tableLayoutPanel6, 0, 1);
      tableLayoutPanel2.Controls.Add(lbPairM, 0, 0);
      tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(131, 90);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
      tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
      tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75f));
            tableLayoutPanel2.Size = new System.Drawing.Size(141, 150);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 3;
      tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35f));
      tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35f));
      tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30f));
      tableLayoutPanel6.Controls.Add(pointControl15, 2, 3);
      tableLayoutPanel6.Controls.Add(pointControl14, 1, 3);
      tableLayoutPanel6.Controls.Add(pointControl13, 0, 3);
      tableLayoutPanel6.Controls.Add(marginControl1, 2, 0);
      tableLayoutPanel6.Controls.Add(priceControl1, 0, 0);
      tableLayoutPanel6.Controls.Add(priceControl2, 1, 0);
      tableLayoutPanel6.Controls.Add(pointControl1, 0, 2);
      tableLayoutPanel6.Controls.Add(pointControl2, 1, 2);
      tableLayoutPanel6.Controls.Add(pointControl3, 2, 2);
      tableLayoutPanel6.Controls.Add(pointControl7, 0, 1);
      tableLayoutPanel6.Controls.Add(pointControl8, 1, 1);
      tableLayoutPanel6.Controls.Add(pointControl9, 2, 1);
      tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel6.Location = new System.Drawing.Point(0, 37);
            tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 4;
      tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40f));
      tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20f));
      tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20f));
      tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20f));
            tableLayoutPanel6.Size = new System.Drawing.Size(141, 113);
            tableLayoutPanel6.TabIndex = 3;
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
            this.pointControl15.Value = "5.00";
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
            this.pointControl14.Value = "0";
            this.pointControl14.Visible = false;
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
            this.pointControl13.Value = "0";
            this.pointControl13.Visible = false;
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
            this.priceControl1.Value1 = "0";
            this.priceControl1.Value2 = "0";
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
            this.priceControl2.Value1 = "0";
            this.priceControl2.Value2 = "0";
            // 
            // pointControl1
            // 
            this.pointControl1.Color = "G";
            this.pointControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl1.EditEnable = false;
            this.pointControl1.Editing = false;
            this.pointControl1.IsNear = false;
            this.pointControl1.Location = new System.Drawing.Point(0, 68);
            this.pointControl1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl1.Name = "pointControl1";
            this.pointControl1.PointValue = null;
            this.pointControl1.Size = new System.Drawing.Size(48, 21);
            this.pointControl1.TabIndex = 10;
            this.pointControl1.Value = "0";
            // 
            // pointControl2
            // 
            this.pointControl2.Color = "Y";
            this.pointControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl2.EditEnable = false;
            this.pointControl2.Editing = false;
            this.pointControl2.IsNear = true;
            this.pointControl2.Location = new System.Drawing.Point(49, 68);
            this.pointControl2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl2.Name = "pointControl2";
            this.pointControl2.PointValue = null;
            this.pointControl2.Size = new System.Drawing.Size(48, 21);
            this.pointControl2.TabIndex = 11;
            this.pointControl2.Value = "0";
            // 
            // pointControl3
            // 
            this.pointControl3.Color = "G2";
            this.pointControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl3.EditEnable = false;
            this.pointControl3.Editing = false;
            this.pointControl3.IsNear = false;
            this.pointControl3.Location = new System.Drawing.Point(98, 68);
            this.pointControl3.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl3.Name = "pointControl3";
            this.pointControl3.PointValue = null;
            this.pointControl3.Size = new System.Drawing.Size(42, 21);
            this.pointControl3.TabIndex = 12;
            this.pointControl3.Value = "-5.00";
            // 
            // pointControl7
            // 
            this.pointControl7.Color = "G";
            this.pointControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl7.EditEnable = false;
            this.pointControl7.Editing = false;
            this.pointControl7.IsNear = false;
            this.pointControl7.Location = new System.Drawing.Point(0, 46);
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
            this.pointControl8.Location = new System.Drawing.Point(49, 46);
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
            this.pointControl9.Location = new System.Drawing.Point(98, 46);
            this.pointControl9.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.pointControl9.Name = "pointControl9";
            this.pointControl9.PointValue = null;
            this.pointControl9.Size = new System.Drawing.Size(42, 21);
            this.pointControl9.TabIndex = 15;
            this.pointControl9.Value = "-5.00";
            // 
            // lbPairM
            // 
            lbPairM.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            lbPairM.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            lbPairM.Appearance.ForeColor = System.Drawing.Color.White;
            lbPairM.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lbPairM.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lbPairM.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lbPairM.Dock = System.Windows.Forms.DockStyle.Fill;
            lbPairM.Location = new System.Drawing.Point(0, 0);
            lbPairM.Margin = new System.Windows.Forms.Padding(0);
            lbPairM.Name = "lbPairM";
            lbPairM.Size = new System.Drawing.Size(141, 37);
            lbPairM.TabIndex = 2;
            lbPairM.Text = "USD.CNY-Market";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
      tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
      tableLayoutPanel1.Controls.Add(labelControl1, 0, 0);
      tableLayoutPanel1.Controls.Add(tableLayoutPanel5, 0, 1);
      tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 90);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
      tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
      tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75f));
            tableLayoutPanel1.Size = new System.Drawing.Size(131, 150);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            labelControl1.Location = new System.Drawing.Point(0, 0);
            labelControl1.Margin = new System.Windows.Forms.Padding(0);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(131, 37);
            labelControl1.TabIndex = 1;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 2;
      tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45f));
      tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55f));
      tableLayoutPanel5.Controls.Add(labelControl8, 1, 3);
      tableLayoutPanel5.Controls.Add(labelControl7, 0, 3);
      tableLayoutPanel5.Controls.Add(labelControl2, 0, 0);
      tableLayoutPanel5.Controls.Add(lbSpotDate, 1, 0);
      tableLayoutPanel5.Controls.Add(lbSettlType, 0, 2);
      tableLayoutPanel5.Controls.Add(lbValueDate, 1, 2);
      tableLayoutPanel5.Controls.Add(lbSettlTypeLast, 0, 1);
      tableLayoutPanel5.Controls.Add(lbValueDateLast, 1, 1);
      tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel5.Location = new System.Drawing.Point(0, 37);
            tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 4;
      tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40f));
      tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20f));
      tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20f));
      tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20f));
            tableLayoutPanel5.Size = new System.Drawing.Size(131, 113);
            tableLayoutPanel5.TabIndex = 2;
            // 
            // labelControl8
            // 
            labelControl8.Appearance.BackColor = System.Drawing.Color.LightGreen;
            labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControl8.Appearance.ForeColor = System.Drawing.Color.White;
            labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl8.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            labelControl8.Location = new System.Drawing.Point(58, 90);
            labelControl8.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(72, 23);
            labelControl8.TabIndex = 8;
            labelControl8.Text = "2013/10/16";
            labelControl8.Visible = false;
            // 
            // labelControl7
            // 
            labelControl7.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControl7.Appearance.ForeColor = System.Drawing.Color.White;
            labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            labelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            labelControl7.Location = new System.Drawing.Point(0, 90);
            labelControl7.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(57, 23);
            labelControl7.TabIndex = 7;
            labelControl7.Text = "Swap Pts";
            labelControl7.Visible = false;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            labelControl2.Location = new System.Drawing.Point(0, 1);
            labelControl2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(57, 44);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "SPOT";
            labelControl2.Click += new System.EventHandler(labelControl2_Click);
            // 
            // lbSpotDate
            // 
            lbSpotDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            lbSpotDate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            lbSpotDate.Appearance.ForeColor = System.Drawing.Color.White;
            lbSpotDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lbSpotDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            lbSpotDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lbSpotDate.Dock = System.Windows.Forms.DockStyle.Fill;
            lbSpotDate.Location = new System.Drawing.Point(58, 1);
            lbSpotDate.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            lbSpotDate.Name = "lbSpotDate";
            lbSpotDate.Size = new System.Drawing.Size(72, 44);
            lbSpotDate.TabIndex = 3;
            lbSpotDate.Text = "2013/9/16";
            lbSpotDate.Click += new System.EventHandler(lbSpotDate_Click);
            // 
            // lbSettlType
            // 
            lbSettlType.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            lbSettlType.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            lbSettlType.Appearance.ForeColor = System.Drawing.Color.White;
            lbSettlType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lbSettlType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            lbSettlType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lbSettlType.Dock = System.Windows.Forms.DockStyle.Fill;
            lbSettlType.Location = new System.Drawing.Point(0, 68);
            lbSettlType.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            lbSettlType.Name = "lbSettlType";
            lbSettlType.Size = new System.Drawing.Size(57, 21);
            lbSettlType.TabIndex = 2;
            lbSettlType.Text = "1M";
            lbSettlType.Click += new System.EventHandler(lbSettlType_Click);
            // 
            // lbValueDate
            // 
            lbValueDate.Appearance.BackColor = System.Drawing.Color.LightGreen;
            lbValueDate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            lbValueDate.Appearance.ForeColor = System.Drawing.Color.White;
            lbValueDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lbValueDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            lbValueDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lbValueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            lbValueDate.Location = new System.Drawing.Point(58, 68);
            lbValueDate.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            lbValueDate.Name = "lbValueDate";
            lbValueDate.Size = new System.Drawing.Size(72, 21);
            lbValueDate.TabIndex = 4;
            lbValueDate.Text = "2013/10/16";
            lbValueDate.Click += new System.EventHandler(lbValueDate_Click);
            // 
            // lbSettlTypeLast
            // 
            lbSettlTypeLast.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            lbSettlTypeLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            lbSettlTypeLast.Appearance.ForeColor = System.Drawing.Color.White;
            lbSettlTypeLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lbSettlTypeLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            lbSettlTypeLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lbSettlTypeLast.Dock = System.Windows.Forms.DockStyle.Fill;
            lbSettlTypeLast.Location = new System.Drawing.Point(0, 46);
            lbSettlTypeLast.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            lbSettlTypeLast.Name = "lbSettlTypeLast";
            lbSettlTypeLast.Size = new System.Drawing.Size(57, 21);
            lbSettlTypeLast.TabIndex = 5;
            lbSettlTypeLast.Text = "1M";
            // 
            // lbValueDateLast
            // 
            lbValueDateLast.Appearance.BackColor = System.Drawing.Color.LightGreen;
            lbValueDateLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            lbValueDateLast.Appearance.ForeColor = System.Drawing.Color.White;
            lbValueDateLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lbValueDateLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            lbValueDateLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lbValueDateLast.Dock = System.Windows.Forms.DockStyle.Fill;
            lbValueDateLast.Location = new System.Drawing.Point(58, 46);
            lbValueDateLast.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            lbValueDateLast.Name = "lbValueDateLast";
            lbValueDateLast.Size = new System.Drawing.Size(72, 21);
            lbValueDateLast.TabIndex = 6;
            lbValueDateLast.Text = "2013/10/16";
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.ColumnCount = 1;
            this.tblyMFwd.SetColumnSpan(tableLayoutPanel9, 4);
      tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
      tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
      tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 1;
      tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
      tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90f));
            tableLayoutPanel9.Size = new System.Drawing.Size(546, 90);
            tableLayoutPanel9.TabIndex = 4;
            // 
            // MFwdExtensionUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyMFwd);
            this.Name = "MFwdExtensionUI";
            this.Size = new System.Drawing.Size(546, 313);
      this.tblyMFwd.ResumeLayout(false);
      tableLayoutPanel4.ResumeLayout(false);
      tableLayoutPanel8.ResumeLayout(false);
      tableLayoutPanel3.ResumeLayout(false);
      tableLayoutPanel7.ResumeLayout(false);
      tableLayoutPanel2.ResumeLayout(false);
      tableLayoutPanel6.ResumeLayout(false);
      tableLayoutPanel1.ResumeLayout(false);
      tableLayoutPanel5.ResumeLayout(false);
      base.ResumeLayout(false);
    }

        #region Designer
        /// <summary>
        /// Root layout grid that fills the control.
        /// </summary>
        private TableLayoutPanel tblyMFwd;
        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl labelControl1;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel2;
        
        private LabelControl lbPairM;
        private LabelControl lbPairA;
        private LabelControl lbPairC;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel6;
        private LabelControl labelControl2;
        private LabelControl lbSettlType;
        private LabelControl lbSpotDate;
        private LabelControl lbValueDate;
        private PriceControl priceControl3;
        private PriceControl priceControl4;
        private PriceControl priceControl1;
        private PriceControl priceControl2;
        private MarginControl marginControl2;
        private MarginControl marginControl1;
        private LabelControl lbBidAllIn;
        private LabelControl lbAskAllIn;
        private PointControl pointControl1;
        private PointControl pointControl2;
        private PointControl pointControl3;
        private PointControl pointControl4;
        private PointControl pointControl5;
        /// <summary>
        /// Top row that hosts summaryUI after Load.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel9;
        private PointControl pointControl7;
        private PointControl pointControl8;
        private LabelControl lbSettlTypeLast;
        private LabelControl lbValueDateLast;
        private LabelControl lbBidAllInLast;
        private LabelControl lbAskAllInLast;
        private PointControl pointControl10;
        private PointControl pointControl11;
        private PointControl pointControl12;
        private PointControl pointControl9;
        /// <summary>
        /// Shows the adjusted bid point for sides other than 1.
        /// </summary>
        private PointControl pointControl16;
        private PointControl pointControl6;
        /// <summary>
        /// Shows the adjusted ask point for Side 1.
        /// </summary>
        private PointControl pointControl17;
        /// <summary>
        /// Stays hidden in the client column's fourth row.
        /// </summary>
        private PointControl pointControl18;
        /// <summary>
        /// These three sit hidden in the market column's fourth row.
        /// </summary>
        private PointControl pointControl15;
        private PointControl pointControl14;
        private PointControl pointControl13;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        /// <summary>
        /// Adjusted ask all-in, visible only for Side 1.
        /// </summary>
        private LabelControl labelControl4;
        /// <summary>
        /// Adjusted bid all-in, visible for sides other than 1.
        /// </summary>
        private LabelControl labelControl3;
        #endregion

        /// <summary>
        /// Container released in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Signature used by RefreshPoint to re-invoke itself on the UI thread.
        /// </summary>
        private delegate void PointDel(PointControl obj, string str);
    }
}
