/*
 * Keeps the panel's market, client and all-in cells consistent with each other and writes the
 * resulting hedge price into the current order. Each editable cell has a handler that recomputes
 * its partner. A client point is a market point plus spread, and a client spot is a market spot
 * plus margin / 10^PointToSpotDps. Paired bool flags stop the partner's handler from writing back,
 * and initFlag mutes the market-cell handlers while InitPrice loads values. Changes that reach a
 * client spot or point rewrite the all-in labels, whose TextChanged handlers, like the offset-row
 * handlers, compare against the earlier deal's price lastpx and set OffsetPoint, the all-in and
 * order.Price, then call setInputPL1. Side 1 works on the ask column and side 2 on the bid column,
 * so the order and the decimal places from getDps must be in place before any handler fires.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.Common;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.Calender;
using Brivalin.Common.YG.BaseData;
using Ats.Model.YG;
		
namespace Brivalin.YG.Plugin.Trading.FX.Force
{
    public partial class ForceSpotHedgeUI : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
		/// <summary>
		/// Price feed used by Lastest's three requests (spot, leg points, offset points), each sent
		/// through GetNewPrice with IsCache set.
		/// </summary>
		public IExtPrice IExtPrice { get; set; }

        /// <summary>
        /// Calendar that ValueDate uses to roll the server date forward to each tenor's value date.
        /// </summary>
        public ICalender ICalender { get; set; }

        /// <summary>
        /// Supplies the term list that setValueDateDic turns into ValueDateDic and that getNewPoint
        /// and getOffsetPrice search for a term code.
        /// </summary>
        public IYGTerm IYGTerm { get; set; }

        /// <summary>
        /// Source of the pair's decimal places and quotation unit, read once per order by getDps.
        /// </summary>
        public IYGPair IYGPair { get; set; }

        /// <summary>
        /// Symbol cache that getSymbolList uses to find the order's symbol, then every symbol of
        /// its group.
        /// </summary>
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        /// <summary>
        /// Deal service. initSummary uses it for the client type and instrument name, and cal uses
        /// it for the earlier position; cal reads this backing field directly rather than the
        /// property.
        /// </summary>
        private IFXCDealBLLService iFXCDealBLLService;
        public IFXCDealBLLService IFXCDealBLLService 
        {
            get { return iFXCDealBLLService; }
            set { iFXCDealBLLService = value; }
        }

        /// <summary>
        /// Symbols of the order's group, filled at the end of cal. getNewSpot, getNewPoint,
        /// getOffsetPrice and setOrder pick the order's symbol here with Single, which throws
        /// unless exactly one entry matches.
        /// </summary>
        List<YgSymbolRt> symbolList = new List<YgSymbolRt>();
        /// <summary>
        /// Terms reloaded by setValueDateDic. getNewPoint and getOffsetPrice find a tenor's TrmCd
        /// here with Single, so each short name must occur exactly once.
        /// </summary>
        List<YgTerm> yt = new List<YgTerm>();
        //获取valuedate
        private Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();

        /// <summary>
        /// Deal summary control. ForceSpotUI_Load puts it in the top grid row, and LoadData fills
        /// it with the earlier deal and the remaining amounts.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.UserControls.DealSummaryUI summaryUI = new Brivalin.Quariro.Utils.UI.UserControls.DealSummaryUI();
        /// <summary>
        /// Position detail of the earlier deal, loaded by cal from order.FatherExecId. LoadData
        /// reads its quantities, dates and tenor, so cal must run before LoadData.
        /// </summary>
        private YgPositiondetailView po = null;
        //上次成交的日期
        private string lastTradeDate = "";
        /// <summary>
        /// Earlier deal's settlement date in the position's yyyyMMdd form. For a Broken tenor,
        /// getOffsetPrice subtracts lastTradeDate from it to count days.
        /// </summary>
        private string lastValueDate = "";
        /// <summary>
        /// Earlier deal price, 0 when the position has none. Each extrinsic cost is lastpx minus an
        /// all-in label, and setInputPL1's P/L is a label minus lastpx.
        /// </summary>
        private decimal lastpx = 0;
        private bool first = true;
        /// <summary>
        /// Decimal places for spot prices. InitControl sets it as Dps on the four price controls,
        /// and RefreshPrice and the margin handlers format with it.
        /// </summary>
        private int SpotDps;
        /// <summary>
        /// Places to which the adjusted OffsetPoint is rounded.
        /// </summary>
        private int FwdPointDps;
        /// <summary>
        /// Exponent that converts forward points to price. With 4, a point of 13.88 adds 13.88 /
        /// 10000 = 0.001388 to a spot in every all-in rate.
        /// </summary>
        private int FwdToAllinDps;
        /// <summary>
        /// Exponent that converts margins to price. With 4, a margin of 5 adds 0.0005 to the market
        /// spot, and a price gap of 0.0005 becomes a margin of 5.
        /// </summary>
        private int PointToSpotDps;
        /// <summary>
        /// Quotation unit from IYGPair. changeTitlePrice divides or multiplies by it when it
        /// derives one amount from the other.
        /// </summary>
        private int Quotation;
        /// <summary>
        /// Composite format built from SpotDps, e.g. "{0:N4}" when SpotDps is 4. The next three
        /// strings are built the same way from their counts.
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;
        /// <summary>
        /// Tenor short name of the earlier deal, or "Broken". getOffsetPrice looks its value date
        /// up in ValueDateDic.
        /// </summary>
        private string lastTenor;
        //是否初始化
        private bool initFlag = false;
        /// <summary>
        /// Each ispointNChanged, isPriceNChanged and isMarginNChanged flag is true only while its
        /// handler updates the paired control. The paired handler sees the flag and skips
        /// recomputing the first control, so the two handlers do not keep rewriting each other.
        /// </summary>
        private bool ispoint1Changed = false;
        private bool ispoint2Changed = false;
        private bool ispoint3Changed = false;
        private bool ispoint4Changed = false;
        private bool ispoint5Changed = false;
        private bool ispoint6Changed = false;
        private bool ispoint7Changed = false;
        private bool ispoint8Changed = false;
        private bool ispoint9Changed = false;
        private bool ispoint10Changed = false;
        private bool ispoint11Changed = false;
        private bool ispoint12Changed = false;
        private bool isPrice1Changed = false;
        private bool isPrice2Changed = false;
        private bool isPrice3Changed = false;
        private bool isPrice4Changed = false;
        private bool isMargin1Changed = false;
        private bool isMargin2Changed = false;
        /// <summary>
        /// Order being edited, set through InquiryOrder. It is null when the value given there is
        /// not an FXCSpotOrder. All handlers work on its first leg, NoSides[0].
        /// </summary>
        private FXCSpotOrder order = null;
        private int orderHeight;
        private int orderWidth;
        /// <summary>
        /// Last title raised through ChangeTitle. changeTitle stores it only when a handler is
        /// attached.
        /// </summary>
        private string currentTitle;


        public ForceSpotHedgeUI()
        {
            // The designer controls must exist before the handlers below can be attached to them.
            InitializeComponent();
            this.priceControl1.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl1_PriceChanged);
            this.priceControl2.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl2_PriceChanged);
            this.priceControl3.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl3_PriceChanged);
            this.priceControl4.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl4_PriceChanged);
            this.marginControl1.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl.ValueChangedDel(marginControl1_ValueChanged);
            this.marginControl2.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl.ValueChangedDel(marginControl2_ValueChanged);
            this.pointControl1.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl1_ValueChanged);
            this.pointControl2.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl2_ValueChanged);
            this.pointControl3.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl3_ValueChanged);
            this.pointControl4.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl4_ValueChanged);
            this.pointControl5.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl5_ValueChanged);
            this.pointControl6.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl6_ValueChanged);
            this.pointControl7.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl7_ValueChanged);
            this.pointControl8.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl8_ValueChanged);
            this.pointControl9.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl9_ValueChanged);
            this.pointControl10.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl10_ValueChanged);
            this.pointControl11.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl11_ValueChanged);
            this.pointControl12.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl12_ValueChanged);
            this.Load += new System.EventHandler(ForceSpotUI_Load);


            // Later skin changes recolour the labels while the panel is open.
            this.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;

            // Applies the current skin's colours once at construction. order is still null here,
            // so InitControl is skipped.
            LookAndFeel_StyleChanged(null, null);
            
        }

        /// <summary>
        /// Recolours the header and date labels for the active skin. Skin names ending in "Dark"
        /// get two greys, and all others get one green. Once an order is loaded, it then reruns
        /// InitControl for the first leg's side so the price cells are restyled too.
        /// </summary>
        void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (this.LookAndFeel.ActiveSkinName.EndsWith("Dark"))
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
            if (order != null && order.NoSides[0] != null)
            {
                InitControl(order.NoSides[0].Side);
            }


        }

        /// <summary>
        /// Reads the pair's decimal places and quotation unit for order.Symbol and builds the
        /// matching "{0:Nn}" format strings. It needs order set, and cal calls it before anything
        /// that formats or scales a price.
        /// </summary>
        private void getDps()
        {
            SpotDps = IYGPair.GetDps(order.Symbol);
            FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);
            spotDps ="{0:N"+SpotDps+"}";
            fwdPointDps = "{0:N"+FwdPointDps+"}";
            fwdToAllinDps = "{0:N"+FwdToAllinDps+"}";
            pointToSpotDps ="{0:N"+PointToSpotDps+"}";
            Quotation = IYGPair.GetQuotation(order.Symbol);
        }

        /// <summary>
        /// Runs on Load and places summaryUI in the top row of the grid, which the designer leaves
        /// empty.
        /// </summary>
        private void ForceSpotUI_Load(object sender, EventArgs e)
        {
            this.tableLayoutPanel9.Controls.Add(summaryUI);
        }
        
        //Bid Point改变时，ask point也改变
        void pointControl1_ValueChanged(string temp)
        {
            // Skipped while InitPrice loads values. Otherwise pointControl4 = pointControl1 +
            // pointControl3, e.g. 13.71 + (-5) = 8.71. The flag makes pointControl4_ValueChanged
            // skip deriving pointControl3 back from this change.
            if (initFlag) return;
            this.ispoint1Changed = true;
            RefreshPoint(this.pointControl4, (decimal.Parse(temp) + decimal.Parse(this.pointControl3.PointValue??pointControl3.Value)).ToString());
            this.ispoint1Changed = false;
        }
        //Ask Point改变时，Bid Point也改变
        void pointControl2_ValueChanged(string temp)
        {
            // Same for the other column: pointControl5 = pointControl2 + pointControl6, the spread
            // that setOrder stores as FwdSpread. The flag stops pointControl5_ValueChanged from
            // recomputing pointControl6.
            if (initFlag) return;
            this.ispoint2Changed = true;
            RefreshPoint(this.pointControl5, (decimal.Parse(temp) + decimal.Parse(this.pointControl6.PointValue??pointControl6.Value)).ToString());
            this.ispoint2Changed = false;
        }
        //bidAllin跟着变化
        void pointControl3_ValueChanged(string temp)
        {
            // Keeps pointControl4 = pointControl3 + pointControl1 and refreshes the bid all-in. It
            // does nothing when pointControl4_ValueChanged started the change, because that
            // handler has already set both values.
            if (!ispoint4Changed)
            {
                this.ispoint3Changed = true;
                RefreshPoint(this.pointControl4, (decimal.Parse(temp) + decimal.Parse(this.pointControl1.Value)).ToString());
                RefreshAllin("Bid");
                this.ispoint3Changed = false;
            }
        }
        //AskAllin跟着变化
        void pointControl4_ValueChanged(string temp)
        {
            // Client bid point edited. Unless pointControl1 or pointControl3 started the change,
            // it derives pointControl3 = pointControl4 - pointControl1, e.g. 8.71 - 13.71 = -5,
            // and refreshes the bid all-in.
            if (initFlag) return;
            if (!ispoint3Changed && !ispoint1Changed)
            {
                this.ispoint4Changed = true;
                RefreshPoint(this.pointControl3, (decimal.Parse(temp) - decimal.Parse(this.pointControl1.Value)).ToString());
                RefreshAllin("Bid");
                this.ispoint4Changed = false;
            }
            // Side 2 only: extrinsic cost = lastpx - lbAskAllInLast. A positive cost comes off the
            // bid all-in, and scaled by 10^FwdToAllinDps off the point. E.g. lastpx 6.1400 and
            // lbAskAllInLast 6.1300 give a cost of 0.0100; with exponent 4, point 13.71 becomes
            // 13.71 - 100 = -86.29 and all-in 6.1300 becomes 6.1200. A zero or negative cost
            // leaves both as they are. The result goes to pointControl16, labelControl4,
            // OffsetPoint and order.Price.
            if (order.Side == 2)
            {
                // Parsing Math.Pow's double text gives the power of ten as a decimal, e.g.
                // exponent 4 → 10000, so the rest of the arithmetic stays in decimal.
                decimal b = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal extrisicCost = lastpx - decimal.Parse(this.lbAskAllInLast.Text);
                decimal AskAllin = 0;
                if (extrisicCost > 0)
                {
                    AskAllin = decimal.Parse(this.lbBidAllIn.Text) - extrisicCost;
                    RefreshPoint(this.pointControl16, ((decimal.Parse(temp) - extrisicCost * b)).ToString());
                    this.labelControl4.Text = AskAllin.ToString();
                    // Only the adjusted branch rounds OffsetPoint, to FwdPointDps places with
                    // halves away from zero, e.g. -86.285 → -86.29 at 2 places. The local AskAllin
                    // holds a bid all-in here and goes to BidAllIn.
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - extrisicCost * b, this.FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = AskAllin;
                    order.Price = AskAllin.ToString();
                }
                else
                {
                    AskAllin = decimal.Parse(this.lbBidAllIn.Text);
                    RefreshPoint(this.pointControl16, (decimal.Parse(temp)).ToString());
                    this.labelControl4.Text = AskAllin.ToString();
                    order.Price = AskAllin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
                // The P/L and its displayed loss follow every repricing.
                setInputPL1();
            }

        }

        //AskAllin跟着变化
        void pointControl5_ValueChanged(string temp)
        {
            // Client ask point edited. Unless pointControl2 or pointControl6 started the change,
            // it derives pointControl6 = pointControl5 - pointControl2 and refreshes the ask
            // all-in.
            if (initFlag) return;
            if (!ispoint6Changed && !ispoint2Changed)
            {
                this.ispoint5Changed = true;
                RefreshPoint(this.pointControl6, (decimal.Parse(temp) - decimal.Parse(this.pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                this.ispoint5Changed = false;
            }
            // Side 1 mirror: extrinsic cost = lastpx - lbBidAllInLast, and only a negative cost
            // adjusts. E.g. lastpx 6.1200 and lbBidAllInLast 6.1300 give -0.0100; with exponent 4,
            // ask all-in 6.1400 becomes 6.1500 and point 13.88 becomes 113.88. labelControl5 keeps
            // the unadjusted lbAskAllIn text, while AskAllIn and order.Price get the adjusted
            // value.
            if (order.Side == 1)
            {
                decimal b = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal extrisicCost = lastpx - decimal.Parse(this.lbBidAllInLast.Text);
                decimal AskAllin = 0;
                if (extrisicCost < 0)
                {
                    AskAllin = decimal.Parse(this.lbAskAllIn.Text) - extrisicCost;
                    RefreshPoint(this.pointControl17, ((decimal.Parse(temp) - extrisicCost * b)).ToString());
                    this.labelControl5.Text = this.lbAskAllIn.Text;
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - extrisicCost * b, this.FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = AskAllin;
                    order.Price = AskAllin.ToString();
                }
                else 
                {
                    AskAllin = decimal.Parse(this.lbAskAllIn.Text);
                    RefreshPoint(this.pointControl17, decimal.Parse(temp).ToString());
                    this.labelControl5.Text = AskAllin.ToString();
                    order.Price = AskAllin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
                setInputPL1();
            }
        }
        //BidAllin跟着变化
        void pointControl6_ValueChanged(string temp)
        {
            // Keeps pointControl5 = pointControl6 + pointControl2 and refreshes the ask all-in,
            // unless pointControl5_ValueChanged started the change.
            if (!ispoint5Changed)
            {
                this.ispoint6Changed = true;
                RefreshPoint(this.pointControl5, (decimal.Parse(temp) + decimal.Parse(this.pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                this.ispoint6Changed = false;
            }
        }



        /// <summary>
        /// Second market row, skipped during InitPrice: pointControl10 = pointControl7 +
        /// pointControl9. The flag stops pointControl10_ValueChanged from recomputing
        /// pointControl9.
        /// </summary>
        private void pointControl7_ValueChanged(string temp)
        {
            if (initFlag) return;
            this.ispoint7Changed = true;
            RefreshPoint(this.pointControl10, (decimal.Parse(temp) + decimal.Parse(this.pointControl9.PointValue??pointControl9.Value)).ToString());
            this.ispoint7Changed = false;
        }

        /// <summary>
        /// pointControl11 = pointControl8 + pointControl12. The flag stops
        /// pointControl11_ValueChanged from recomputing pointControl12.
        /// </summary>
        private void pointControl8_ValueChanged(string temp)
        {
            if (initFlag) return;
            this.ispoint8Changed = true;
            RefreshPoint(this.pointControl11, (decimal.Parse(temp) + decimal.Parse(this.pointControl12.PointValue??pointControl12.Value)).ToString());
            this.ispoint8Changed = false;
        }

        /// <summary>
        /// pointControl10 = pointControl9 + pointControl7, unless pointControl10's own handler
        /// started the change.
        /// </summary>
        private void pointControl9_ValueChanged(string temp)
        {
            if (!ispoint10Changed)
            {
                this.ispoint9Changed = true;
                RefreshPoint(this.pointControl10, (decimal.Parse(temp) + decimal.Parse(this.pointControl7.Value)).ToString());
                this.ispoint9Changed = false;
            }

        }

        /// <summary>
        /// Second client row, first cell edited. Unless pointControl9 or pointControl7 started the
        /// change, it derives pointControl9 = pointControl10 - pointControl7.
        /// </summary>
        private void pointControl10_ValueChanged(string obj)
        {
            if (initFlag) return;
            if (!ispoint9Changed && !ispoint7Changed)
            {
                this.ispoint10Changed = true;
                RefreshPoint(this.pointControl9, (decimal.Parse(obj) - decimal.Parse(this.pointControl7.Value)).ToString());
                this.ispoint10Changed = false;
            }

            int dps = order.NoSides[0].Dps;
            decimal b = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            // lbBidAllInLast = pointControl10 / 10^FwdToAllinDps + priceControl4's price, e.g.
            // 13.88 / 10000 + 6.1293 = 6.130688. It is recomputed on every change, even one from
            // the paired handlers.
            this.lbBidAllInLast.Text = ((decimal.Parse(obj) / b) + decimal.Parse(this.priceControl4.Price)).ToString();
            
            // Then the side 1 extrinsic-cost rule of pointControl5_ValueChanged runs, reading the
            // point from pointControl5.
            if (order.Side == 1)
            {
                decimal extrisicCost = lastpx - decimal.Parse(this.lbBidAllInLast.Text);
                decimal AskAllin = 0;
                if (extrisicCost < 0)
                {
                    AskAllin = decimal.Parse(this.lbAskAllIn.Text) - extrisicCost;
                    RefreshPoint(this.pointControl17, ((decimal.Parse(this.pointControl5.Value) - extrisicCost * b)).ToString());
                    this.labelControl5.Text = this.lbAskAllIn.Text;
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(this.pointControl5.Value) - extrisicCost * b, this.FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = AskAllin;
                    order.Price = AskAllin.ToString();
                }
                else 
                {
                    AskAllin = decimal.Parse(this.lbAskAllIn.Text);
                    RefreshPoint(this.pointControl17,decimal.Parse( this.pointControl5.Value).ToString());
                    this.labelControl5.Text = AskAllin.ToString();
                    order.Price = AskAllin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(this.pointControl5.Value);
                }
                setInputPL1();
            }
           

        }

        /// <summary>
        /// Unless pointControl12 or pointControl8 started the change, it derives pointControl12 =
        /// pointControl11 - pointControl8.
        /// </summary>
        private void pointControl11_ValueChanged(string obj)
        {
            if (initFlag) return;
            if (!ispoint12Changed && !ispoint8Changed)
            {
                this.ispoint11Changed = true;
                RefreshPoint(this.pointControl12, (decimal.Parse(obj) - decimal.Parse(this.pointControl8.Value)).ToString());
                this.ispoint11Changed = false;
            }

            decimal b = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            // lbAskAllInLast = pointControl11 / 10^FwdToAllinDps + priceControl3's price.
            this.lbAskAllInLast.Text = ((decimal.Parse(obj) / b) + decimal.Parse(this.priceControl3.Price)).ToString();
            // Then the side 2 rule of pointControl4_ValueChanged runs, reading the point from
            // pointControl4.
            if (order.Side == 2)
            {
                decimal extrisicCost = lastpx - decimal.Parse(this.lbAskAllInLast.Text);
                decimal AskAllin = 0;
                if (extrisicCost > 0)
                {
                    AskAllin = decimal.Parse(this.lbBidAllIn.Text) - extrisicCost;
                    RefreshPoint(this.pointControl16, ((decimal.Parse(this.pointControl4.Value) - extrisicCost * b)).ToString());
                    this.labelControl4.Text = AskAllin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(this.pointControl4.Value) - extrisicCost * b, this.FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = AskAllin;
                    order.Price = AskAllin.ToString();
                }
                else 
                {
                    AskAllin = decimal.Parse(this.lbBidAllIn.Text);
                    RefreshPoint(this.pointControl16, ( decimal.Parse(this.pointControl4.Value)).ToString());
                    this.labelControl4.Text = AskAllin.ToString();
                    order.Price = AskAllin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(this.pointControl4.Value);
                }
                setInputPL1();
            }
          

        }

        /// <summary>
        /// pointControl11 = pointControl12 + pointControl8, unless pointControl11's handler started
        /// the change.
        /// </summary>
        private void pointControl12_ValueChanged(string temp)
        {
            if (!ispoint11Changed)
            {
                this.ispoint12Changed = true;
                RefreshPoint(this.pointControl11, (decimal.Parse(temp) + decimal.Parse(this.pointControl8.Value)).ToString());
                this.ispoint12Changed = false;
            }
           
        }

        /// <summary>
        /// Market spot priceControl1 edited, skipped during InitPrice: priceControl3 = price +
        /// marginControl1 / 10^PointToSpotDps, formatted to SpotDps, e.g. 6.1288 + (-5) / 10000 =
        /// 6.1283.
        /// </summary>
        private void priceControl1_PriceChanged(string obj)
        {
            if (initFlag) return;
            this.isPrice1Changed = true;
            decimal dicimal = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
              
            RefreshPrice(this.priceControl3, string.Format(spotDps, (decimal.Parse(obj) + decimal.Parse(this.marginControl1.Value) / dicimal)), SpotDps);
            this.isPrice1Changed = false;
        }

        /// <summary>
        /// Skipped during InitPrice: priceControl4 = priceControl2 + marginControl2 /
        /// 10^PointToSpotDps, e.g. 6.1288 + 5 / 10000 = 6.1293.
        /// </summary>
        private void priceControl2_PriceChanged(string obj)
        {
            if (initFlag) return;
            this.isPrice2Changed = true;
            decimal b = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(this.priceControl4, string.Format(spotDps, (decimal.Parse(obj) + decimal.Parse(this.marginControl2.Value) / b)), SpotDps);
            this.isPrice2Changed = false;

        }

        /// <summary>
        /// Unless marginControl1_ValueChanged set this price, it backs out the margin as
        /// (priceControl3 - priceControl1) × 10^PointToSpotDps, written as a whole number, e.g.
        /// (6.1283 - 6.1288) × 10000 = -5. It then refreshes the bid all-in.
        /// </summary>
        private void priceControl3_PriceChanged(string obj)
        {
            decimal c = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (!isMargin1Changed)
            {
                this.isPrice3Changed = true;
                decimal b = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal margin = (decimal.Parse(obj) - decimal.Parse(this.priceControl1.Price)) * b;
                this.marginControl1.Value = string.Format("{0:N0}", margin);
                RefreshAllin("Bid");
                this.isPrice3Changed = false;

            }
            //AskAllin *all in rule
            this.lbAskAllInLast.Text = ((decimal.Parse(this.pointControl11.Value) / c) + decimal.Parse(this.priceControl3.Price)).ToString();
            // Then the side 2 rule runs on the lbAskAllInLast just recomputed, reading the point
            // from pointControl4.
            if (order.Side == 2)
            {
                decimal extrisicCost = lastpx - decimal.Parse(this.lbAskAllInLast.Text);
                decimal AskAllin = 0;
                if (extrisicCost > 0)
                {
                    AskAllin = decimal.Parse(this.lbBidAllIn.Text) - extrisicCost;
                    RefreshPoint(this.pointControl16, ((decimal.Parse(this.pointControl4.Value) - extrisicCost * c)).ToString());
                    this.labelControl4.Text = AskAllin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(this.pointControl4.Value) - extrisicCost * c, this.FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = AskAllin;
                    order.Price = AskAllin.ToString();
                }
                else 
                {
                    AskAllin = decimal.Parse(this.lbBidAllIn.Text);
                    RefreshPoint(this.pointControl16, decimal.Parse(this.pointControl4.Value).ToString());
                    this.labelControl4.Text = AskAllin.ToString();
                    order.Price = AskAllin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(this.pointControl4.Value);
                }
                setInputPL1();
            }
        }

        /// <summary>
        /// Unless marginControl2_ValueChanged or InitPrice set isMargin2Changed, it derives
        /// marginControl2 = (priceControl4 - priceControl2) × 10^PointToSpotDps, e.g. (6.1293 -
        /// 6.1288) × 10000 = 5, and refreshes the ask all-in.
        /// </summary>
        private void priceControl4_PriceChanged(string obj)
        {
            decimal c = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            if (!isMargin2Changed)
            {
                this.isPrice4Changed = true;
                decimal b = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal margin = (decimal.Parse(obj) - decimal.Parse(this.priceControl2.Price)) * b;
                this.marginControl2.Value = string.Format("{0:N0}", margin);
                RefreshAllin("Ask");
                this.isPrice4Changed = false;
            }

            //BidAllin *all in rule
            this.lbBidAllInLast.Text = ((decimal.Parse(this.pointControl10.Value) / c) + decimal.Parse(this.priceControl4.Price)).ToString();
            // Then lbBidAllInLast is rebuilt from pointControl10, and the side 1 rule runs,
            // reading the point from pointControl5.
            if (order.Side == 1)
            {
                decimal extrisicCost = lastpx - decimal.Parse(this.lbBidAllInLast.Text);
                decimal AskAllin = 0;
                if (extrisicCost < 0)
                {
                    AskAllin = decimal.Parse(this.lbAskAllIn.Text) - extrisicCost;
                    RefreshPoint(this.pointControl17, ((decimal.Parse(this.pointControl5.Value) - extrisicCost * c)).ToString());
                    this.labelControl5.Text = this.lbAskAllIn.Text;
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(this.pointControl5.Value) - extrisicCost * c, this.FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = AskAllin;
                    order.Price = AskAllin.ToString();
                }
                else 
                {
                    AskAllin = decimal.Parse(this.lbAskAllIn.Text);
                    RefreshPoint(this.pointControl17, decimal.Parse(this.pointControl5.Value).ToString());
                    this.labelControl5.Text = AskAllin.ToString();
                    order.Price = AskAllin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(this.pointControl5.Value);
                }
                setInputPL1();
            }
           
        }

        /// <summary>
        /// Margin edited: priceControl3 = priceControl1 + margin / 10^PointToSpotDps, then the bid
        /// all-in is refreshed. It is skipped when priceControl3_PriceChanged wrote this margin.
        /// </summary>
        private void marginControl1_ValueChanged(string temp)
        {

            if (!isPrice3Changed)
            {
                this.isMargin1Changed = true;
                decimal b = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(this.priceControl3, string.Format(spotDps, (decimal.Parse(this.priceControl1.Price) + decimal.Parse(temp) / b)), SpotDps);
                RefreshAllin("Bid");
                this.isMargin1Changed = false;
            }
        }

        /// <summary>
        /// Same for marginControl2 and priceControl4; the ask all-in is refreshed.
        /// </summary>
        private void marginControl2_ValueChanged(string temp)
        {
            if (!isPrice4Changed)
            {
                this.isMargin2Changed = true;
                decimal b =decimal.Parse(Math.Pow(10,  PointToSpotDps).ToString());
                RefreshPrice(this.priceControl4, string.Format(spotDps, (decimal.Parse(this.priceControl2.Price) + decimal.Parse(temp) / b)), SpotDps);
                RefreshAllin("Ask");
                this.isMargin2Changed = false;
            }
        }

        /// <summary>
        /// These click handlers only move keyboard focus to the clicked label.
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
        /// Raised each time RefreshAllin("Ask") writes the label, so every change that feeds the
        /// ask all-in ends here. It reads order, so the label must only change after InquiryOrder
        /// is set. For side 1 it applies the side 1 extrinsic-cost rule, reading the point from
        /// pointControl5.
        /// </summary>
        private void lbAskAllIn_TextChanged(object sender, EventArgs e)
        {

            //AskAllin *all in rule
            if (order.Side == 1)
            {
                decimal b = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal extrisicCost = lastpx - decimal.Parse(this.lbBidAllInLast.Text);
                decimal AskAllin = 0;
                if (extrisicCost < 0)
                {
                    AskAllin = decimal.Parse(this.lbAskAllIn.Text) - extrisicCost;
                    RefreshPoint(this.pointControl17, ((decimal.Parse(this.pointControl5.Value) - extrisicCost * b)).ToString());
                    this.labelControl5.Text = this.lbAskAllIn.Text;
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(this.pointControl5.Value) - extrisicCost * b, this.FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = AskAllin;
                    order.Price = AskAllin.ToString();
                }
                else 
                {
                    AskAllin = decimal.Parse(this.lbAskAllIn.Text);
                    RefreshPoint(this.pointControl17, decimal.Parse(this.pointControl5.Value).ToString());
                    this.labelControl5.Text = AskAllin.ToString();
                    order.Price = AskAllin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(this.pointControl5.Value);
                }
                setInputPL1();
            }
            // side 2 sends the all-in shown (setOrder): the final price shows it
            else this.labelControl5.Text = this.lbAskAllIn.Text;
        }

        /// <summary>
        /// Bid counterpart, raised by RefreshAllin("Bid"). For side 2 it applies the side 2 rule,
        /// reading the point from pointControl4; for any other side it does nothing.
        /// </summary>
        private void lbBidAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == 2)
            {
                decimal b = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                decimal extrisicCost = lastpx - decimal.Parse(this.lbAskAllInLast.Text);
                decimal AskAllin = 0;
                if (extrisicCost > 0)
                {
                    AskAllin = decimal.Parse(this.lbBidAllIn.Text) - extrisicCost;
                    RefreshPoint(this.pointControl16, ((decimal.Parse(this.pointControl4.Value) - extrisicCost * b)).ToString());
                    this.labelControl4.Text = AskAllin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(this.pointControl4.Value) - extrisicCost * b, this.FwdPointDps, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = AskAllin;
                    order.Price = AskAllin.ToString();
                }
                else 
                {
                    AskAllin = decimal.Parse(this.lbBidAllIn.Text);
                    RefreshPoint(this.pointControl16, decimal.Parse(this.pointControl4.Value).ToString());
                    this.labelControl4.Text = AskAllin.ToString();
                    order.Price = AskAllin.ToString();
                    order.NoSides[0].OffsetPoint = decimal.Parse(this.pointControl4.Value);
                }
                setInputPL1();
            }
        }

    }


}
