/*
 * Runs an FX swap hedge maker panel. The InquiryOrder setter calls getDps, initSummary, cal and
 * LoadData in that order. Together they read the pair's decimal places, build summary rows, load
 * the position detail and tenor dates, turn NoSides[0] into a TOD leg and seed the controls.
 * Handlers keep the controls as sums (market spot plus margin gives client spot, points plus
 * spread gives client points, spot plus points gives all-in), and paired flags stop derived writes
 * from flowing back. The gap between lastpx and the earlier leg's all-in sets OffsetPoint and the
 * cost in inputBox1, and setOrder copies the controls back into the order.
 */
using System.Collections.Generic;
using Brivalin.Common.YG.BaseData;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using DevExpress.XtraEditors;
using Brivalin.YG.Plugin.Trading.FX.Swap;
using Brivalin.Common.Calender;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common;
using Brivalin.Common.Price;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using System.Linq;
using System;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using System.Collections.Generic;
using Brivalin.Quariro.Utils.UI.UserControls;
using Brivalin.Frame.Utils;
using System.Drawing;
using System.Globalization;
using Ats.Foundation.Utils;

namespace Brivalin.YG.Plugin.Trading.FX.Force
{
    /// <summary>
    /// The order-driven methods read order.NoSides[0] directly, so the order needs at least one
    /// side. The injected services must be set before InquiryOrder is assigned, because its setter
    /// already uses IYGPair, IYGTerm, ICalender, IFXCDealBLLService and IYGSymbolRtCache.
    /// </summary>
    public class ForceSwapHedgeUI1 : DevExpress.XtraEditors.XtraUserControl, Brivalin.DalreTor.Plugin.Trading.Order.Maker.IMakerPanel
    {
        #region data
       
       
        /// <summary>
        /// Backing field for IFXCDealBLLService. initSummary and cal call through it to classify
        /// the client, name the instrument and fetch the position detail.
        /// </summary>
        private IFXCDealBLLService iFXCDealBLLService;
        /// <summary>
        /// Within this class, IExtPrice is used only by getNewSpot, getNewPoint and getOffsetPrice,
        /// not by the InquiryOrder setter's path.
        /// </summary>
        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }
        public Brivalin.Common.Calender.ICalender ICalender { get; set; }
        public Brivalin.Common.YG.BaseData.IYGTerm IYGTerm { get; set; }
        public Brivalin.Common.YG.BaseData.IYGPair IYGPair { get; set; }
        public Brivalin.Common.YG.BaseData.IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        public IFXCDealBLLService IFXCDealBLLService
        {
            get
            {
                return iFXCDealBLLService;
            }
            set
            {
                iFXCDealBLLService = value;
            }
        }
        /// <summary>
        /// Decimal places read from IYGPair by getDps. SpotDps sets price display and FwdPointDps
        /// rounds OffsetPoint. The other two are used as powers of ten: with FwdToAllinDps 4, 13.71
        /// points add 0.001371 to a spot, and with PointToSpotDps 4, a margin of 5 adds 0.0005.
        /// </summary>
        private int SpotDps;
        private int FwdPointDps;
        private int FwdToAllinDps;
        private int PointToSpotDps;
        private int Quotation;
        /// <summary>
        /// Composite format strings built from the counts above. SpotDps 4 gives "{0:N4}", so
        /// 6.12885 prints as 6.1289, with the culture's group separators on large values.
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;
        /// <summary>
        /// Symbols of the order's symbol group, loaded by getSymbolList. Each Single lookup on this
        /// list throws unless exactly one entry has order.Symbol.
        /// </summary>
        List<Ats.Model.YG.YgSymbolRt> symbolList = new List<Ats.Model.YG.YgSymbolRt>();
        /// <summary>
        /// Terms from IYGTerm, refreshed by setValueDateDic. Tenor lookups turn a Shortname into
        /// its TrmCd with Single, so shortnames must be unique.
        /// </summary>
        private List<Ats.Model.YG.YgTerm> yt = new List<Ats.Model.YG.YgTerm>();
        /// <summary>
        /// Maps each tenor shortname, plus SPOT, to its value date as yyyy/MM/dd text. Callers
        /// strip the slashes when they need yyyyMMdd.
        /// </summary>
        private Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        /// <summary>
        /// Deal summary grid, placed into tableLayoutPanel9 on Load and filled by LoadData.
        /// </summary>
        Brivalin.Quariro.Utils.UI.UserControls.DealSummaryUI summaryUI = new DealSummaryUI();
        /// <summary>
        /// Position detail fetched in cal by FatherExecId. LoadData reads its quantities and
        /// far-leg fields, so cal must run first.
        /// </summary>
        Ats.Model.YG.YgPositiondetailView po=null;
        /// <summary>
        /// Far tenor, trade date and far settle date of the position, copied in LoadData.
        /// getOffsetPrice uses them to pick the offset date.
        /// </summary>
        string lastTenor;
        string lastTradeDate = "";
        string lastValueDate = "";
        /// <summary>
        /// The position's far price (Farlastpx, or 0 when null). The offset handlers compare it
        /// with the earlier leg's all-in rate, and setInputPL1 measures PL against it.
        /// </summary>
        decimal lastpx = 0;
        private bool first = true;
        /// <summary>
        /// While true, the handlers of priceControl1/2 and pointControl1/2/4/5/7/8/10/11 return at
        /// once. InitPrice sets it around its base values.
        /// </summary>
        private bool initFlag = false;
        /// <summary>
        /// Re-entry flags, one per point control. Each is true only while its handler writes a
        /// partner control, and the partner's handler then skips writing back. For example,
        /// pointControl1 sets ispoint1Changed while refreshing pointControl4, so pointControl4's
        /// handler does not recompute pointControl3.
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
        /// <summary>
        /// Same guard for the price controls: isPrice3Changed and isPrice4Changed stop the margin
        /// handlers from rewriting priceControl3/4 while those prices are setting the margin.
        /// </summary>
        private bool isPrice1Changed = false;
        private bool isPrice2Changed = false;
        private bool isPrice3Changed = false;
        private bool isPrice4Changed = false;
        /// <summary>
        /// Set while a margin handler, or InitPrice, writes a margin or client price, so the
        /// matching price handler leaves the margin as it is.
        /// </summary>
        private bool isMargin1Changed = false;
        private bool isMargin2Changed = false;
        private Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder order = null;
        /// <summary>
        /// Rows built by initSummary and exposed through DealSummary.
        /// </summary>
        private IList<SummaryRow> _dealSummary = null;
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
        /// Constant key for this panel; it does not depend on the order.
        /// </summary>
        public string SecurityType
        {
            get { return "FXSWAPHedge"; }
        }
        private int orderHeight;
        private int orderWidth;
        private string currentTitle;
        public IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }
            set
            {
                // The value must be an FXCSwapOrder. The as-cast gives null for anything else, and
                // the calls below dereference order straight away.
                order = value as Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder;
                // getDps comes first because initSummary, InitPrice and InitControl use the
                // decimal places. initSummary runs before cal, so its Spot, AllInRate and Value
                // Date rows use the order's incoming fields, before getDeal rewrites the dates to
                // TOD. LoadData needs po, lastpx and ValueDateDic, which are all set in cal.
                getDps();
                initSummary();
                cal();
                LoadData();
            }
        }
        public IList<SummaryRow> DealSummary
        {
            get
            {
                // Null until the first order is set. If initSummary throws partway, this holds
                // only the rows added before the error.
                return _dealSummary;
            }
        }

        #endregion


        #region init
        /// <summary>
        /// init
        /// </summary>
        public ForceSwapHedgeUI1()
        {
            InitializeComponent();
            // Subscribing after InitializeComponent means the designer's starting values reach
            // none of these handlers.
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
            this.Load += new System.EventHandler(this.ForceSwapHedgeUI1_Load);
            LookAndFeel.StyleChanged += new System.EventHandler(LookAndFeel_StyleChanged);
            // Applies the current skin once. order is still null here, so InitControl is not
            // called yet.
            LookAndFeel_StyleChanged(null, null);
            

        }
        void LookAndFeel_StyleChanged(object sender, System.EventArgs e)
        {
            // Skins whose names end in Dark get grey header labels, and every other skin gets
            // green. With an order loaded, InitControl then reapplies the theme colours of the
            // value controls.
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
            if (order != null && order.NoSides[0] != null)
            {
                InitControl(order.NoSides[0].Side);
            }
        }

        private void getDps()
        {
            // Reads the four decimal-place counts and the quotation for order.Symbol and builds
            // N-format strings from them; GetDps returning 4 makes spotDps "{0:N4}".
            // changeTitlePrice divides and multiplies by Quotation.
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

        private void ForceSwapHedgeUI1_Load(object sender, EventArgs e)
        {
            tableLayoutPanel9.Controls.Add(summaryUI);
        }

        #endregion

        #region event
        private void pointControl1_ValueChanged(string temp)
        {
            // Market points changed: client points (pointControl4) become these points plus the
            // spread in pointControl3, so 13.71 + -5 gives 8.71. The flag keeps pointControl4's
            // handler from deriving the spread back.
            if (initFlag) return;
            ispoint1Changed = true;
            RefreshPoint( pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl3.PointValue ?? pointControl3.Value)).ToString());
            ispoint1Changed = false;
        }

        private void pointControl2_ValueChanged(string temp)
        {
            // Mirror of pointControl1 for the other side: pointControl5 becomes these points plus
            // the spread in pointControl6.
            if (initFlag) return;
            ispoint2Changed = true;
            RefreshPoint( pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl6.PointValue ?? pointControl6.Value)).ToString());
            ispoint2Changed = false;
        }

        private void pointControl3_ValueChanged(string temp)
        {
            // Spread changed: unless pointControl4's handler caused the change, this recomputes
            // client points as spread plus pointControl1.Value and refreshes the bid all-in. It
            // does not check initFlag, so InitPrice's spread refresh is what brings pointControl4
            // and lbBidAllIn up to date.
            if (ispoint4Changed)
            {

            }
            else
            {
                ispoint3Changed = true;
                RefreshPoint( pointControl4, (decimal.Parse(temp) + decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");
                ispoint3Changed = false;
            }
        }

        private void pointControl4_ValueChanged(string temp)
        {
            if (initFlag) return;
            // Unless pointControl1 or pointControl3 started the change, the spread is derived back
            // as client points minus pointControl1.Value and the bid all-in is refreshed. The side
            // 1 offset below runs in every case, derived changes included.
            if (ispoint3Changed || ispoint1Changed)
            {

            }
            else
            {
                ispoint4Changed = true;
                RefreshPoint( pointControl3, (decimal.Parse(temp) - decimal.Parse(pointControl1.Value)).ToString());
                RefreshAllin("Bid");
                ispoint4Changed = false;
            }
            if (order.Side == 1)
            {
                // Builds 10^FwdToAllinDps as a decimal by printing a double power and parsing it:
                // 4 gives "10000", then 10000m.
                decimal temp2 = decimal.Parse(Math.Pow(10, (FwdToAllinDps)).ToString());

                // Gap between lastpx and the earlier leg's ask all-in. For example, lastpx 6.1300
                // and ask all-in last 6.1250 give 0.0050. With 10000 above and client points
                // 13.71, pointControl16 shows 13.71 - 50 = -36.29, and labelControl4 shows the bid
                // all-in less 0.0050.
                decimal temp3 = lastpx - decimal.Parse(this.lbAskAllInLast.Text);
                decimal price;
                // Side 1 folds only a positive gap into the points. A zero or negative gap leaves
                // the points and the bid all-in as they are.
                if (temp3 > 0)
                {
                    price = decimal.Parse(this.lbBidAllIn.Text) - temp3;
                    RefreshPoint( pointControl16, decimal.Parse(temp) - (temp3) * temp2 + "");
                    this.labelControl4.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - (temp3) * temp2, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    price = decimal.Parse(this.lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(temp) + "");
                    this.labelControl4.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
                // The cost is recomputed after every offset change, so inputBox1 follows it.
                setInputPL1();
            }
        }

        private void pointControl5_ValueChanged(string temp)
        {
            if (initFlag) return;
            // Ask-side twin of pointControl4: unless pointControl2 or pointControl6 started the
            // change, it derives pointControl6 back as these points minus pointControl2.Value,
            // then refreshes the ask all-in.
            if (ispoint6Changed || ispoint2Changed)
            {

            }
            else
            {
                ispoint5Changed = true;
                RefreshPoint( pointControl6, (decimal.Parse(temp) - decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                ispoint5Changed = false;
            }

            // Side 2 mirrors side 1, using the bid all-in last and folding in only a negative gap.
            // lastpx 6.1300 against 6.1350 gives -0.0050, so pointControl17 shows the points plus
            // 50 (at 10000) and labelControl5 shows the ask all-in plus 0.0050.
            if (order.Side == 2)
            {
                decimal temp2 = decimal.Parse(Math.Pow(10, (FwdToAllinDps)).ToString());




                decimal temp3 = lastpx - decimal.Parse(this.lbBidAllInLast.Text);
                decimal price;
                if (temp3 < 0)
                {
                    price = decimal.Parse(this.lbAskAllIn.Text) - temp3;
                    RefreshPoint( pointControl17, decimal.Parse(temp) - (temp3) * temp2 + "");
                    this.labelControl5.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(temp) - (temp3) * temp2, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    price = decimal.Parse(this.lbAskAllIn.Text);
                    RefreshPoint(pointControl17,decimal.Parse(temp) + "");
                    this.labelControl5.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
                setInputPL1();
            }

        }

        private void pointControl6_ValueChanged(string temp)
        {
            // Unless pointControl5's handler caused this change, pointControl5 becomes the spread
            // plus pointControl2.Value and the ask all-in is refreshed. There is no initFlag check
            // here.
            if (ispoint5Changed)
            {

            }
            else
            {
                ispoint6Changed = true;
                RefreshPoint( pointControl5, (decimal.Parse(temp) + decimal.Parse(pointControl2.Value)).ToString());
                RefreshAllin("Ask");
                ispoint6Changed = false;
            }
        }

        private void pointControl7_ValueChanged(string temp)
        {
            // Earlier-leg row: pointControl10 becomes these points plus the spread in
            // pointControl9.
            if (initFlag) return;
            ispoint7Changed = true;
            RefreshPoint( pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl9.PointValue ?? pointControl9.Value)).ToString());
            ispoint7Changed = false;
        }

        private void pointControl8_ValueChanged(string temp)
        {
            // pointControl11 becomes these points plus the spread in pointControl12. During
            // InitPrice the initFlag return leaves pointControl11 to be set directly.
            if (initFlag) return;
            ispoint8Changed = true;
            RefreshPoint(pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl12.PointValue ?? pointControl12.Value)).ToString());
            ispoint8Changed = false;
        }

        private void pointControl9_ValueChanged(string temp)
        {
            // Earlier-leg spread changed: unless pointControl10's handler caused it,
            // pointControl10 becomes the spread plus pointControl7.Value.
            if (ispoint10Changed)
            {

            }
            else
            {
                ispoint9Changed = true;
                RefreshPoint( pointControl10, (decimal.Parse(temp) + decimal.Parse(pointControl7.Value)).ToString());
                ispoint9Changed = false;
            }
        }

        private void pointControl10_ValueChanged(string obj)
        {
            if (initFlag) return;
            // Unless pointControl7 or pointControl9 caused the change, the spread is derived back
            // as these points minus pointControl7.Value. The bid all-in last is then rebuilt and
            // the side 2 offset is reckoned from pointControl5.
            if (ispoint9Changed || ispoint7Changed)
            {
            }
            else
            {
                ispoint10Changed = true;
                RefreshPoint( pointControl9, (decimal.Parse(obj) - decimal.Parse(pointControl7.Value)).ToString());
                ispoint10Changed = false;
            }

            int dps = (order.NoSides[0].Dps);
            decimal cc = decimal.Parse(Math.Pow(10, (FwdToAllinDps)).ToString());






            // Bid all-in last is the earlier-leg points over 10^FwdToAllinDps plus priceControl3's
            // spot: 20 points at 10000 on 6.1288 give 6.1308.
            this.lbBidAllInLast.Text = decimal.Parse(obj) / cc + decimal.Parse(priceControl3.Price) + "";

            if (order.Side == 2)
            {
                decimal temp3 = lastpx - decimal.Parse(this.lbBidAllInLast.Text);
                decimal price;
                if (temp3 < 0)
                {
                    price = decimal.Parse(this.lbAskAllIn.Text) - temp3;
                    RefreshPoint( pointControl17, decimal.Parse(pointControl5.Value) - (temp3) * cc + "");
                    this.labelControl5.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - (temp3) * cc, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    price = decimal.Parse(this.lbAskAllIn.Text);
                    RefreshPoint( pointControl17,decimal.Parse(pointControl5.Value) + "");
                    this.labelControl5.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
                setInputPL1();
            }
        }

        private void pointControl11_ValueChanged(string obj)
        {
            if (initFlag) return;
            // Unless pointControl8 or pointControl12 caused the change, the spread is derived back
            // as these points minus pointControl8.Value. The ask all-in last is then rebuilt on
            // priceControl4's spot, and the side 1 offset is reckoned from pointControl4.
            if (ispoint12Changed || ispoint8Changed)
            {

            }
            else
            {
                ispoint11Changed = true;
                RefreshPoint(pointControl12, (decimal.Parse(obj) - decimal.Parse(pointControl8.Value)).ToString());
                ispoint11Changed = false;
            }
            decimal cc = decimal.Parse(Math.Pow(10, (FwdToAllinDps)).ToString());

            // priceControl4_PriceChanged rebuilds this label by the same formula whenever the
            // client spot moves.
            this.lbAskAllInLast.Text = decimal.Parse(obj) / cc + decimal.Parse(priceControl4.Price) + "";
            if (order.Side == 1)
            {
                decimal temp3 = lastpx - decimal.Parse(this.lbAskAllInLast.Text);
                decimal price;
                if (temp3 > 0)
                {
                    price = decimal.Parse(this.lbBidAllIn.Text) - temp3;
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value) - (temp3) * cc + "");
                    this.labelControl4.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - (temp3) * cc, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    price = decimal.Parse(this.lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value) + "");
                    this.labelControl4.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
                setInputPL1();
            }
        }

        private void pointControl12_ValueChanged(string temp)
        {
            // Spread changed: unless pointControl11's handler caused it, pointControl11 becomes
            // the spread plus pointControl8.Value.
            if (ispoint11Changed)
            {

            }
            else
            {
                ispoint12Changed = true;
                RefreshPoint( pointControl11, (decimal.Parse(temp) + decimal.Parse(pointControl8.Value)).ToString());
                ispoint12Changed = false;
            }
        }

        private void priceControl1_PriceChanged(string obj)
        {
            // Market spot changed: priceControl3 becomes this spot plus marginControl1 over
            // 10^PointToSpotDps, formatted to SpotDps. 6.1288 with margin 5 at 10000 gives 6.1293.
            if (initFlag) return;
            isPrice1Changed = true;
            decimal temp = decimal.Parse(Math.Pow(10, (PointToSpotDps)).ToString());
            RefreshPrice(priceControl3,string.Format(spotDps,(decimal.Parse(obj) + decimal.Parse(marginControl1.Value) / temp)),SpotDps);
            isPrice1Changed = false;
        }

        private void priceControl2_PriceChanged(string obj)
        {
            // Same for the other side: priceControl4 becomes this spot plus marginControl2 over
            // 10^PointToSpotDps.
            if (initFlag) return;
            isPrice2Changed = true;
            decimal temp = decimal.Parse(Math.Pow(10, (PointToSpotDps)).ToString());
            RefreshPrice(priceControl4,string.Format(spotDps,(decimal.Parse(obj) + decimal.Parse(marginControl2.Value) / temp)),SpotDps);
            isPrice2Changed = false;
        }

        private void priceControl3_PriceChanged(string obj)
        {
            decimal cc = decimal.Parse(Math.Pow(10, (FwdToAllinDps)).ToString());

            // Unless marginControl1's handler caused the change, the margin is derived as (client
            // - market) times 10^PointToSpotDps and shown with no decimals; (6.1293 - 6.1288) *
            // 10000 gives 5. The ask all-in is then refreshed. In every case, the bid all-in last
            // is rebuilt and the side 2 offset is reckoned.
            if (isMargin1Changed)
            {

            }
            else
            {
                isPrice3Changed = true;
                decimal temp = decimal.Parse(Math.Pow(10, (PointToSpotDps)).ToString());
                decimal volumeMargin = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * temp;



                // isPrice3Changed is still set here, so marginControl1's handler does not write
                // priceControl3 back.
                marginControl1.Value = string.Format("{0:N0}", volumeMargin);
                RefreshAllin("Ask");

                isPrice3Changed = false;
            }




            this.lbBidAllInLast.Text = decimal.Parse(pointControl10.Value) / cc + decimal.Parse(priceControl3.Price) + "";

            if (order.Side == 2)
            {

                decimal temp3 = lastpx - decimal.Parse(this.lbBidAllInLast.Text);
                decimal price;
                // Here the offset and the control value are both rounded to FwdPointDps. The point
                // handlers show the unrounded value in the control. As in the side-2 handlers for
                // pointControl5 and pointControl10, only a negative gap is folded in.
                if (temp3 < 0)
                {
                    price = decimal.Parse(this.lbAskAllIn.Text) - temp3;
                    RefreshPoint( pointControl17, decimal.Round(decimal.Parse(pointControl5.Value) - (temp3) * cc, FwdPointDps, MidpointRounding.AwayFromZero) + "");
                    this.labelControl5.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - (temp3) * cc, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    price = decimal.Parse(this.lbAskAllIn.Text);

                    RefreshPoint( pointControl17, decimal.Round(decimal.Parse(pointControl5.Value), FwdPointDps, MidpointRounding.AwayFromZero) + "");
                    this.labelControl5.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
                setInputPL1();
            }
        }

        private void priceControl4_PriceChanged(string obj)
        {
            decimal cc = decimal.Parse(Math.Pow(10, (FwdToAllinDps)).ToString());

            // Mirror of priceControl3 for the client spot beside marginControl2. Its margin is
            // derived while isPrice4Changed is set, so marginControl2's handler stays out.
            if (isMargin2Changed)
            {

            }
            else
            {
                isPrice4Changed = true;
                decimal temp = decimal.Parse(Math.Pow(10, (PointToSpotDps)).ToString());
                decimal volumeMargin = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * temp;


                marginControl2.Value = string.Format("{0:N0}", volumeMargin);
                isPrice4Changed = false;
            }





            this.lbAskAllInLast.Text = decimal.Parse(pointControl11.Value) / cc + decimal.Parse(priceControl4.Price) + "";
            // The bid all-in is refreshed after the ask all-in last, so that the side 1 offset below
            // and the side 2 one (lbBidAllIn_TextChanged) read both at the new price; the margin's
            // handler refreshes it only after this one.
            RefreshAllin("Bid");
            if (order.Side == 1)
            {

                // Side 1 reckons against the ask all-in last that was just rebuilt. Only a
                // positive gap lowers the points.
                decimal temp3 = lastpx - decimal.Parse(this.lbAskAllInLast.Text);
                decimal price;
                if (temp3 > 0)
                {
                    price = decimal.Parse(this.lbBidAllIn.Text) - temp3;
                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value) - (temp3) * cc, FwdPointDps, MidpointRounding.AwayFromZero) + "");
                    this.labelControl4.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - (temp3) * cc, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    price = decimal.Parse(this.lbBidAllIn.Text);

                    RefreshPoint(pointControl16, decimal.Round(decimal.Parse(pointControl4.Value), FwdPointDps, MidpointRounding.AwayFromZero) + "");
                    this.labelControl4.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
                setInputPL1();
            }
        }



        private void marginControl1_ValueChanged(string temp)
        {
            // Margin edited: the client spot priceControl3 becomes the market spot plus the margin
            // over 10^PointToSpotDps, then the ask all-in is refreshed. If that price refresh
            // raises priceControl3's event, isMargin1Changed stops it recomputing the margin,
            // while its all-in-last and offset steps still run.
            if (isPrice3Changed)
            {

            }
            else
            {
                isMargin1Changed = true;
                decimal tickValue = decimal.Parse(Math.Pow(10, (PointToSpotDps)).ToString());
                RefreshPrice(priceControl3, string.Format(spotDps,(decimal.Parse(priceControl1.Price) + decimal.Parse(temp) / tickValue)),SpotDps);
                RefreshAllin("Ask");
                isMargin1Changed = false;
            }
        }

        private void marginControl2_ValueChanged(string temp)
        {
            // Margin edited for the other side: priceControl4 becomes priceControl2 plus the
            // margin over 10^PointToSpotDps, so 6.1299 with margin 10 at 10000 gives 6.1309.
            if (isPrice4Changed)
            {
            }
            else
            {
                isMargin2Changed = true;
                decimal tickValue = decimal.Parse(Math.Pow(10, (PointToSpotDps)).ToString());
                RefreshPrice(priceControl4, string.Format(spotDps,(decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / tickValue)),SpotDps);
                RefreshAllin("Bid");
                isMargin2Changed = false;
            }

        }

        /// <summary>
        /// These click handlers only give the clicked label focus, taking it from whichever control
        /// held it.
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

        private void lbAskAllIn_TextChanged(object sender, EventArgs e)
        {
            // Raised whenever RefreshAllin("Ask") rewrites the label. For side 2 it reckons the
            // offset from pointControl5 against the bid all-in last, as pointControl5's handler
            // does.
            if (order.Side == 2)
            {
                decimal temp2 = decimal.Parse(Math.Pow(10, (FwdToAllinDps)).ToString());
                decimal temp3 = lastpx - decimal.Parse(this.lbBidAllInLast.Text);
                decimal price;
                if (temp3 < 0)
                {
                    price = decimal.Parse(this.lbAskAllIn.Text) - temp3;
                    RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value) - (temp3) * temp2 + "");
                    this.labelControl5.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl5.Value) - (temp3) * temp2, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    price = decimal.Parse(this.lbAskAllIn.Text);
                    RefreshPoint( pointControl17,decimal.Parse(pointControl5.Value) + "");
                    this.labelControl5.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
                setInputPL1();
            }
        }

        private void lbBidAllIn_TextChanged(object sender, EventArgs e)
        {
            // Raised whenever RefreshAllin("Bid") rewrites the label. For side 2 orders it reckons
            // OffsetPoint from pointControl4 against the ask all-in last and writes pointControl16
            // and labelControl4.
            if (order.Side == 2)
            {
                decimal temp2 = decimal.Parse(Math.Pow(10, (FwdToAllinDps)).ToString());
                decimal temp3 = lastpx - decimal.Parse(this.lbAskAllInLast.Text);
                decimal price;
                if (temp3 > 0)
                {
                    price = decimal.Parse(this.lbBidAllIn.Text) - temp3;
                    RefreshPoint( pointControl16, decimal.Parse(pointControl4.Value) - (temp3) * temp2 + "");
                    this.labelControl4.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Round(decimal.Parse(pointControl4.Value) - (temp3) * temp2, FwdPointDps, MidpointRounding.AwayFromZero);
                }
                else
                {
                    price = decimal.Parse(this.lbBidAllIn.Text);
                    RefreshPoint( pointControl16, decimal.Parse(pointControl4.Value) + "");
                    this.labelControl4.Text = price + "";
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
                setInputPL1();
            }
        }
        #endregion

        #region 处理数据
        private void LoadData()
        {
            // Fills the summary grid and the earlier-leg date labels from po. It needs po, lastpx
            // and ValueDateDic from cal.
            decimal nearQty = 0;
            decimal nearCallQty = 0;
            decimal farBuyQty = 0;
            decimal farSellQty = 0;
            decimal farTotalQty = 0;
            decimal remainQty = 0;
            // When the base currency (the text before '/') matches the position's currency, the
            // remaining and far quantities map straight across. Otherwise each pair of fields is
            // swapped.
            if (order.Symbol.Split('/')[0] == po.Currency)
            {
                nearQty = (po.Remaininglastqty ?? 0);
                nearCallQty = (po.Remainingcallastqty ?? 0);
                farBuyQty = (po.Farlastqty ?? 0);
                farSellQty = (po.Farcalculatedccylastqty ?? 0);
            }
            else
            {
                nearCallQty = (po.Remaininglastqty ?? 0);
                nearQty = (po.Remainingcallastqty ?? 0);
                farSellQty = (po.Farlastqty ?? 0);
                farBuyQty = (po.Farcalculatedccylastqty ?? 0);
            }
            // DealCCY "1" takes the base currency, as initSummary's Dealt Ccy row shows.
            // farTotalQty = nearQty - NearAmount1, and remainQty is that times lastpx: 3,000,000 -
            // 1,000,000 = 2,000,000, times 6.13 = 12,260,000. Otherwise remainQty comes from the
            // counter amount and is divided by lastpx; the division is skipped at 0 to avoid a
            // DivideByZeroException.
            if (order.NoSides[0].DealCCY == "1")
            {
                farTotalQty = (nearQty- order.NoSides[0].NearAmount1);
                remainQty = farTotalQty * lastpx;
            }
            else
            {
                remainQty = (nearCallQty - order.NoSides[0].NearAmount2);
                if (lastpx != 0)
                {
                    farTotalQty = remainQty / lastpx;
                }
                else
                {
                }
            }

            decimal lastBidF = po.Farlastpx ?? 0;
            lastTradeDate = po.Tradedate;
            lastValueDate = po.Farsettldate;
            lastTenor = po.Farmaturitymonthyear;
            // Farsettldate must be yyyyMMdd text. ParseExact throws on anything else, and on null.
            string lastValueDateOther = DateTime.ParseExact(po.Farsettldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            this.lbValueDateLast.Text = lastValueDateOther;
            // Reverse lookup of the tenor whose value date equals the far settle date. If several
            // tenors share that date, the last one enumerated wins; no match shows Broken.
            if (ValueDateDic.ContainsValue(DateTime.ParseExact(po.Farsettldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo)))
            {
                foreach (string key in ValueDateDic.Keys)
                {
                    if (ValueDateDic[key].Equals(lastValueDateOther))
                    {
                        this.lbSettlTypeLast.Text = key;
                    }
                }
            }
            else
            {
                this.lbSettlTypeLast.Text = "Broken";
            }
            // The earlier deal is passed with the opposite side: order side 1 passes "2", and any
            // other side passes "1". The currency follows DealCCY.
            summaryUI.SetDeal1(order.FatherExecId, lastTradeDate, lastValueDate, farSellQty, farBuyQty, lastBidF, order.Symbol,
                order.NoSides[0].Side == 1 ? "2" : "1", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]);
            summaryUI.SetDeal(nearQty, nearCallQty);
        }

        private void setInputPL1()
        {
            // Marshals to the UI thread, then sets Pl to NearAmount1 times (earlier-leg all-in
            // minus lastpx), using the bid all-in last for side 1 and the ask all-in last
            // otherwise. NearAmount1 is used whatever DealCCY is.
            if (InvokeRequired)
            {
                Simple d = new Simple(setInputPL1);
                Invoke(d);
            }
            else
            {
                if (order.Side == 1)
                    order.NoSides[0].Pl = (order.NoSides[0].NearAmount1 * (decimal.Parse(this.lbBidAllInLast.Text) - lastpx));
                else
                    order.NoSides[0].Pl = (order.NoSides[0].NearAmount1 * (decimal.Parse(this.lbAskAllInLast.Text) - lastpx));
                decimal costPL = (decimal)order.NoSides[0].Pl;
                // Only a loss is shown, as a positive two-decimal amount. 1,000,000 * (6.1250 -
                // 6.1300) = -5,000 shows 5,000.00 in an en-US culture; zero or a gain shows 0.
                if (costPL < 0)
                {
                    inputBox1.EditValue = Math.Abs(costPL).ToString("N2");
                }
                else
                {
                    inputBox1.EditValue = "0";
                }
            }
        }

        private void initSummary()
        {
            // Any exception is logged, and the rows already added stay in the list. AllInRate is
            // spotRate plus fwdPoint2 over 10^FwdToAllinDps, so 6.1293 + 13.71/10000 gives
            // 6.130671.
            try
            {
                decimal tickValue = decimal.Parse(Math.Pow(10, (FwdToAllinDps)).ToString());

                string valuedate = order.NoSides[0].FarDate;
                _dealSummary = new List<SummaryRow>();
                _dealSummary.Add(new SummaryRow("Client:", InquiryOrder.TakerID));
                _dealSummary.Add(new SummaryRow("Client Group:", InquiryOrder.TakerGroup));
                // Client type comes from IsYmClients on the taker ID and is labelled as an
                // individual or institutional client.
                _dealSummary.Add(new SummaryRow("Client Type:", iFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));

                _dealSummary.Add(new SummaryRow("Trader:", Brivalin.Common.LocalEnv.UserInfo.UserName));
                _dealSummary.Add(new SummaryRow("Trader Group:", Brivalin.Common.LocalEnv.UserInfo.GroupName));
                
                _dealSummary.Add(new SummaryRow("Type:", "SWAP"));
                _dealSummary.Add(new SummaryRow("TypeOfEvent:", "Hedge"));
                _dealSummary.Add(new SummaryRow("", ""));
                // Side 2 reads as Buy and any other side as Sell. Currency and amount follow
                // DealCCY: base currency and NearAmount1 for "1", counter currency and NearAmount2
                // otherwise.
                _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}",
                    order.NoSides[0].Side == 2 ? "Buy" : "Sell",
                    order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1],
                    string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].NearAmount1 : order.NoSides[0].NearAmount2))));
                _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
                _dealSummary.Add(new SummaryRow("Deal Amount:", string.Format("{0:N2}", order.NoSides[0].DealCCY == "1" ? order.NoSides[0].NearAmount1 : order.NoSides[0].NearAmount2)));
                _dealSummary.Add(new SummaryRow("Instrument:", iFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
                _dealSummary.Add(new SummaryRow("Spot:", order.NoSides[0].spotRate.ToString()));
                _dealSummary.Add(new SummaryRow("AllInRate:", (order.NoSides[0].spotRate + (order.NoSides[0].fwdPoint2 / tickValue)).ToString()));
                // FarDate must hold at least eight yyyyMMdd characters; it is sliced into
                // yyyy/MM/dd with the tenor appended.
                _dealSummary.Add(new SummaryRow("Value Date:", valuedate.Substring(0, 4) + "/" + valuedate.Substring(4, 2) + "/" + valuedate.Substring(6, 2) + "(" + order.NoSides[0].FarDateTenor + ")"));
            }
            catch (Exception e)
            {
                Brivalin.Common.LogHelper.Error(e);
            }
        }
        #endregion

        #region 计算
        //计算
        private void cal()
        {
            // Builds ValueDateDic first, because getDeal reads SPOT and TOD from it and LoadData
            // later reads the position's tenor date.
            setValueDateDic();
            
            if (order != null)
            {
                po = new Ats.Model.YG.YgPositiondetailView();
                // Position detail for the order's FatherExecId. Its far price becomes lastpx, or 0
                // when null.
                po = iFXCDealBLLService.SelectYgPositiondetailViewByFatherID(order.FatherExecId);
                lastpx = po.Farlastpx??0;
                Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap ns = order.NoSides[0];
                string SAmt1 = string.Format("{0:N2}", ns.NearAmount1);
                string Ccy1 = order.Symbol.Split('/')[0];
                string Ccy2 = order.Symbol.Split('/')[1];
                Ccy1 = SAmt1 + " " + Ccy1;
                // The title uses the order's incoming NearDate and tenor, read before getDeal
                // rewrites them to TOD. Side 1 reads as Bank Sell.
                changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}", ns.Side == 1 ? "Sell" : "Buy", Ccy1, Ccy2,
                    DateTime.ParseExact(ns.NearDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo) + "(" + ns.NearDateTenor + ")",order.Price ));
                // getDeal must come before InitLable and InitPrice, which read the SpotDate,
                // FarDate and offset fields it sets.
                getDeal();
                InitLable(order);
                InitPrice(order);

                InitControl(ns.Side);
                try
                {
                    // The symbol group is loaded last and its errors are only logged. SymbolID
                    // must parse as a decimal.
                    if (!String.IsNullOrEmpty(ns.SymbolID))
                    {
                        getSymbolList(decimal.Parse(ns.SymbolID));
                    }
                }
                catch (Exception e)
                {
                    Brivalin.Common.LogHelper.Error(e);
                }
            }
        }

        private void getSymbolList(decimal symbolId)
        {
            // Loads the group of the order's symbol. These entries feed the Single lookups in
            // setOrder and the price fetchers.
            Ats.Model.YG.YgSymbolRt symbol = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(symbol.SymbolGroupId);
        }


        private void getDeal()//only slip the defender price into marketMaker price
        {
            // Copies the order's quotes into the fields the panel starts from. Each MK-prefixed
            // field takes its unprefixed twin, and the offset fields take the opposite side's
            // leg-2 values, so offsetAskFwdPoint gets BidForwardPoint2. It then marks the event
            // "h", stamps today as the trade date and makes both legs TOD.
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap ns = order.NoSides[0];
            ns.offsetAskFwdPoint = ns.offsetMKAskFwdPoint = ns.BidForwardPoint2;
            ns.offsetBidFwdPoint = ns.offsetMKBidFwdPoint = ns.AskForwardPoint2;
            ns.offsetAskFwdSpread = ns.offsetMKAskFwdSpread = ns.BidFwdSpread2;
            ns.offsetMKBidFwdSpread = ns.offsetBidFwdSpread = ns.AskFwdSpread2;
            ns.MKBidSpot = ns.BidSpot;
            ns.MKAskSpot = ns.AskSpot;
            ns.MKAskVolumeMargin = ns.AskVolumeMargin;
            ns.MKBidVolumeMargin = ns.BidVolumeMargin;
            ns.MKBidForwardPoint2 = ns.BidForwardPoint2;
            ns.MKAskForwardPoint2 = ns.AskForwardPoint2;
            ns.MKAskFwdSpread2 = ns.AskFwdSpread2;
            ns.MKBidFwdSpread2 = ns.BidFwdSpread2;
            order.TypeOfEvent = "h";
            // SPOT is always in ValueDateDic, because setValueDateDic adds it when the terms lack
            // it.
            ns.SpotDate = ValueDateDic["SPOT"].Replace("/","");
            order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            ns.NearDateTenor = "TOD";
            // Null when no TOD term exists. InitLable then parses FarDate, so a TOD term is
            // required.
            ns.NearDate = 
                    ValueDateDic.ContainsKey("TOD")
                    ? ValueDateDic["TOD"].Replace("/", "") : null;
            ns.FarDateTenor = ns.NearDateTenor;
            ns.FarDate = ns.NearDate;
        }
        #endregion

        #region 初始化
        private void InitLable(object obj)
        {
            // Marshals to the UI thread, and the argument must be an FXCSwapOrder. Pair labels
            // turn "USD/CNY" into "USD.CNY-Market", -Client and -All In. After getDeal, the tenor
            // and value date shown are the TOD ones.
            if (InvokeRequired)
            {
                SimpleLable d = new SimpleLable(InitLable);
                Invoke(d, obj);
            }
            else
            {
                Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder fOrder = obj as Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder;


                Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap ns = fOrder.NoSides[0];
                this.lbPairM.Text = fOrder.Symbol.Replace("/", ".") + "-Market";
                this.lbPairC.Text = fOrder.Symbol.Replace("/", ".") + "-Client";
                this.lbPairA.Text = fOrder.Symbol.Replace("/", ".") + "-All In";
                this.lbSettlType.Text = fOrder.NoSides[0].FarDateTenor;
                this.lbSpotDate.Text = DateTime.ParseExact(fOrder.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                this.lbValueDate.Text = DateTime.ParseExact(fOrder.NoSides[0].FarDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            }
        }

        //向输入控件中添加价格
        private void InitPrice(object obj)
        {
            // Marshals to the UI thread and seeds the controls from the order: side 2 from its bid
            // fields, any other side from its ask fields.
            if (InvokeRequired)
            {
                SimplePrice d = new SimplePrice(InitPrice);
                Invoke(d, obj);
            }
            else
            {

                // 10^PointToSpotDps, which divides a margin into a spot amount.
                decimal temp = decimal.Parse(Math.Pow(10, (PointToSpotDps)).ToString());


                Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder fOrder = obj as Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder;


                Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap ns = fOrder.NoSides[0];
                if (ns.Side == 2)
                {
                    // While initFlag is set, the handlers of priceControl2, pointControl1 and
                    // pointControl8 return at once, so these base values land without partners
                    // being derived from stale neighbours.
                    initFlag = true;
                    if (ns.BidSpot != null)
                        RefreshPrice(priceControl2, (ns.BidSpot).ToString(), SpotDps);
                    else RefreshPrice(priceControl2, "0", SpotDps);
                    if(ns.AskForwardPoint2!=null)
                        RefreshPoint(pointControl1, (ns.AskForwardPoint2).ToString());
                    else RefreshPoint(pointControl1, "0");
                    if (ns.offsetBidFwdPoint != null)
                        RefreshPoint(pointControl8, (ns.offsetBidFwdPoint).ToString());
                    else RefreshPoint(pointControl8, "0");
                    // initFlag is cleared before the client spot is set, so priceControl4's
                    // handler derives marginControl2 and rebuilds the ask all-in last.
                    initFlag = false;
                    if (ns.BidSpot != null)
                        RefreshPrice(priceControl4, (ns.BidSpot.Value + ns.BidVolumeMargin / temp).ToString(),SpotDps);
                    else RefreshPrice(priceControl4, "0", SpotDps);
                    // The margin is then written from the order itself while isMargin2Changed is
                    // set, so marginControl2's handler does not rewrite the client spot.
                    isMargin2Changed = true;
                    marginControl2.Value = string.Format("{0:N0}", ns.BidVolumeMargin);
                    isMargin2Changed = false;
                    // The earlier leg's points come before the new leg's spread: its bid all-in
                    // refresh reckons the side 2 offset (lbBidAllIn_TextChanged) against the ask
                    // all-in last, and pointControl11's handler reckons it again only for side 1.
                    if (ns.offsetBidFwdPoint != null)
                        RefreshPoint(pointControl11, (ns.offsetBidFwdPoint + ns.offsetBidFwdSpread).ToString());
                    else RefreshPoint(pointControl11, "0");
                    // The spread goes last because pointControl3's handler ignores initFlag: it
                    // sets pointControl4 to the spread plus pointControl1 and refreshes the bid
                    // all-in.
                    RefreshPoint(pointControl3, (ns.AskFwdSpread2).ToString());
                }
                else
                {
                    initFlag = true;
                    if (ns.AskSpot != null)
                        RefreshPrice(priceControl2, (ns.AskSpot).ToString(), SpotDps);
                    else RefreshPrice(priceControl2, "0", SpotDps);
                    
                    if(ns.BidForwardPoint2!=null)
                        RefreshPoint(pointControl1, (ns.BidForwardPoint2).ToString());
                    else RefreshPoint(pointControl1, "0");
                    
                    // getDeal gave offsetMKAskFwdPoint and offsetAskFwdPoint the same value, so
                    // this test matches the value written.
                    if(ns.offsetMKAskFwdPoint!=null)
                        RefreshPoint(pointControl8, (ns.offsetAskFwdPoint).ToString());
                    else RefreshPoint(pointControl8, "0");
                    initFlag = false;
                    if (ns.AskSpot != null)
                        RefreshPrice(priceControl4, (ns.AskSpot.Value + ns.AskVolumeMargin / temp).ToString(),SpotDps);
                    else RefreshPrice(priceControl4, "0", SpotDps);
                    isMargin2Changed = true;
                    marginControl2.Value = string.Format("{0:N0}", ns.AskVolumeMargin);
                    isMargin2Changed = false;
                    // Unlike side 2, the spread is set before pointControl11. Its handler's side 1
                    // offset then reads a pointControl4 and bid all-in that are already rebuilt.
                    RefreshPoint(pointControl3, (ns.BidFwdSpread2).ToString());
                    if (ns.offsetAskFwdPoint != null)
                        RefreshPoint(pointControl11, (ns.offsetAskFwdPoint + ns.offsetAskFwdSpread).ToString());
                    else RefreshPoint(pointControl11, "0");
                }


            }
        }
        #endregion

        #region 刷新数据
        private void RefreshPoint(PointControl pointControl, string str)
        {
            // Marshals to the UI thread, normalises the text with DecimalToString and writes it to
            // both PointValue and Value, so later "PointValue ?? Value" reads get this text.
            if (InvokeRequired)
            {
                PointDel d = new PointDel(RefreshPoint);
                Invoke(d, pointControl, str);
            }
            else
            {
                str = DecimalToString(str);
                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }
        public static string DecimalToString(string d)
        {
            // Parses the text and prints up to six decimals with trailing zeros dropped: "13.7100"
            // gives "13.71" and "-5.00" gives "-5". Parsing uses the current culture and throws on
            // null or non-numeric text.
            string result = decimal.Parse(d).ToString("#0.######");
            return result;
        }
        private void RefreshAllin(string str)
        {
            // Marshals to the UI thread. "Bid" sets lbBidAllIn to priceControl4 plus pointControl4
            // over 10^FwdToAllinDps, "Ask" sets lbAskAllIn from priceControl3 and pointControl5,
            // and any other string does nothing. For example, 6.1309 + 13.71/10000 gives 6.132271.
            // Each write raises the label's TextChanged handler.
            if (InvokeRequired)
            {
                AllInDel d = new AllInDel(RefreshAllin);
                Invoke(d, str);
            }
            else
            {
                decimal temp = decimal.Parse(Math.Pow(10, (FwdToAllinDps)).ToString());
                if (str == "Bid")
                {
                    lbBidAllIn.Text = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl4.PointValue ?? pointControl4.Value) / temp + "";
                }
                else if (str == "Ask")
                {
                    lbAskAllIn.Text = decimal.Parse(priceControl3.Price) + decimal.Parse(pointControl5.PointValue ?? pointControl5.Value) / temp + "";
                }
            }
        }
        private void RefreshPrice(PriceControl1 priceControl, string price, int dps)
        {
            // Marshals to the UI thread, then splits the formatted price between Value1 and
            // Value2. For dps 4, "6.1288" gives Value1 "6.12" (the integer part plus dps - 2
            // digits) and Value2 "88", the text left once Value1 is removed. Below 2 places the
            // split is at the decimal point. A price with no point gets Value2 "00" only when dps
            // is at least 2.
            if (InvokeRequired)
            {
                SimpleDps d = new SimpleDps(RefreshPrice);
                Invoke(d, priceControl, price, dps);
            }
            else
            {
                
                    // N formatting rounds to dps places and adds the culture's group separators,
                    // which stay in Value1.
                    price = string.Format("{0:N" + dps.ToString() + "}", decimal.Parse(price));
                
                priceControl.Price = price;
                if (dps < 2)
                {
                    priceControl.PriceMask = "N" + 0;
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
        private void InitControl(int a)
        {
            // Marshals to the UI thread, gives all four price controls the spot decimal places,
            // then sets colours by theme. Both theme branches enable editing on the same seven
            // controls: priceControl4, marginControl2 and pointControl5, 6, 7, 9 and 10.
            if (InvokeRequired)
            {
                SimpleControl d = new SimpleControl(InitControl);
                Invoke(d, a);
            }
            else
            {
                priceControl1.Dps = SpotDps;
                priceControl2.Dps = SpotDps;
                priceControl3.Dps = SpotDps;
                priceControl4.Dps = SpotDps;
                // Theme names are compared in lower case, and "white" shares the default branch
                // with any unknown theme.
                switch (ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        priceControl1.Color = "51";
                        priceControl2.Color = "L";
                        priceControl3.Color = "51";
                        priceControl4.Color = "L";
                        priceControl4.EditEnable = true;


                        marginControl1.Color = "B";
                        marginControl2.Color = "B";
                        marginControl2.EditEnable = true;


                        pointControl1.Color = "L";
                        pointControl2.Color = "51";
                        pointControl3.Color = "B";
                        pointControl4.Color = "L";
                        pointControl5.Color = "51";
                        pointControl5.EditEnable = true;
                        pointControl6.Color = "B";
                        pointControl6.EditEnable = true;
                        lbBidAllIn.Appearance.BackColor = Color.Black;
                        lbAskAllIn.Appearance.BackColor = Color.FromArgb(51, 51, 51);


                        pointControl7.Color = "51";
                        pointControl7.EditEnable = true;
                        pointControl8.Color = "L";
                        pointControl9.Color = "B";
                        pointControl9.EditEnable = true;

                        pointControl10.Color = "51";
                        pointControl10.EditEnable = true;
                        pointControl11.Color = "L";
                        pointControl12.Color = "B";
                        lbBidAllInLast.Appearance.BackColor = Color.FromArgb(51, 51, 51);
                        lbAskAllInLast.Appearance.BackColor = Color.Black;

                        pointControl16.Color = "51";
                        labelControl4.Appearance.BackColor = Color.Black;
                        // pointControl16 and labelControl4 are shown in both themes.
                        // pointControl17 and labelControl5 keep the hidden state set in
                        // InitializeComponent.
                        pointControl16.Visible = true;
                        labelControl4.Visible = true;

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

                        pointControl1.Color = "Y";
                        pointControl2.Color = "G";
                        pointControl3.Color = "C";
                        pointControl4.Color = "C";
                        pointControl5.Color = "G";
                        pointControl5.EditEnable = true;
                        pointControl6.Color = "G2";
                        pointControl6.EditEnable = true;
                        lbBidAllIn.Appearance.BackColor = Color.OrangeRed;
                        lbAskAllIn.Appearance.BackColor = Color.LightGray;

                        pointControl7.Color = "G";
                        pointControl7.EditEnable = true;
                        pointControl8.Color = "Y";
                        pointControl9.Color = "G2";
                        pointControl9.EditEnable = true;

                        pointControl10.Color = "G";
                        pointControl10.EditEnable = true;
                        pointControl11.Color = "C";
                        pointControl12.Color = "C";
                        lbBidAllInLast.Appearance.BackColor = Color.LightGray;
                        lbAskAllInLast.Appearance.BackColor = Color.OrangeRed;

                        pointControl16.Color = "G";
                        labelControl4.Appearance.BackColor = Color.OrangeRed;
                        pointControl16.Visible = true;
                        labelControl4.Visible = true;

                        break;

                }
            }
        }

        public bool ValidateValues(bool flag)
        {
            // Accepts the values without checking them and returns true whatever the flag.
            return true;
        }

        //prohibit change
        public void SetEnable(bool flag)
        {
            // Marshals to the UI thread, then enables or disables the whole panel, and its child
            // controls with it.
            if (InvokeRequired)
            {
                SimpleBool d = new SimpleBool(SetEnable);
                Invoke(d, flag);
            }
            else
            {
                base.Enabled = flag;

            }
        }
        public event ChangedStrDel ChangeTitle;
        private void changeTitle(string str)
        {
            // Stores the title and raises ChangeTitle only when a handler is attached. With no
            // handler attached, currentTitle keeps its old value.
            if (ChangeTitle != null)
            {
            currentTitle = str;      
            ChangeTitle(str);
            }
        }

        public void changeTitlePrice()
        {
            // setOrder first copies the controls into the order, then the far amount of the other
            // currency is derived. For DealCCY "1", FarAmount2 = FarAmount1 times the leg-2 price
            // (bid for side 1, ask otherwise) over Quotation, rounded to two decimals through N2;
            // 1,000,000 * 6.1313 / 1 gives 6,131,300.00.
            setOrder();
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap ns = order.NoSides[0];
            if (order != null)
            {
                
                string formart = "{0:N2}";
                if (ns.DealCCY == "1")
                {
                    ns.FarAmount2 = decimal.Parse(string.Format(formart, ns.FarAmount1 * decimal.Parse((ns.Side == 1) ? ns.BidPrice2 + "" : ns.AskPrice2 + "") / Quotation));
                }
                else
                {
                    // Otherwise FarAmount1 = NearAmount2 over the price, times Quotation. A price
                    // that parses as zero leaves both amounts unchanged.
                    string price2 = (ns.Side == 1) ? ns.BidPrice2 + "" : ns.AskPrice2 + "";
                    if (price2 == null || decimal.Parse(price2) == 0)
                    {
                    }
                    else
                    {
                     
                        ns.FarAmount1 = decimal.Parse(string.Format(formart, ns.NearAmount2 / decimal.Parse(price2) * Quotation));
                    }
                }


            }
        }

        /// <summary>
        /// Empty body; calling it has no effect.
        /// </summary>
        public void Lastest()
        {

        }
        #endregion

        #region  任务
        private void getNewSpot()
        {
            // Fetches a fresh spot for the SPOT date and rebuilds each client spot as the market
            // spot plus margin over 10^PointToSpotDps; 6.1288 with margin 5 at 10000 gives 6.1293.
            // A null or invalid reply clears all four spot fields.
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap ns = order.NoSides[0];
            decimal tickValue = decimal.Parse(Math.Pow(10, (PointToSpotDps)).ToString());

            PriceParas pp = new PriceParas()
            {
                Date = ValueDateDic["SPOT"].Replace("/", ""),
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache = false
            };

            Ats.Model.Pricing.ExtOfrPrice eOfr = IExtPrice.GetNewPrice(pp);
            if (eOfr != null)
            {
                if (eOfr.IsValid)
                {
                    ns.MKBidSpot = eOfr.Spot_Buy_Prc;
                    ns.MKAskSpot = eOfr.Spot_Sell_Prc;
                    if (ns.MKBidSpot != null)
                        ns.BidSpot = ns.MKBidSpot.Value + ns.MKBidVolumeMargin / tickValue;
                    else ns.BidSpot = null;
                    if (ns.MKAskSpot != null)
                        ns.AskSpot = ns.MKAskSpot.Value + ns.MKAskVolumeMargin / tickValue;
                    else ns.AskSpot = null;
                }
                else
                {
                    ns.BidSpot = null;
                    ns.AskSpot = null;
                    ns.MKBidSpot = null;
                    ns.MKAskSpot = null;
                }
            }
            else
            {
                ns.BidSpot = null;
                ns.AskSpot = null;
                ns.MKBidSpot = null;
                ns.MKAskSpot = null;
            }


        }

      
        private void getNewPoint()
        {
            // Fetches forward points for the near date. Client points are market points plus
            // spread, and prices are spot plus points over 10^FwdToAllinDps, set only when spot
            // and points both exist.
            PriceParas pp = new PriceParas() { Date = order.NoSides[0].NearDate };
            // Broken sends no tenor. Any other tenor must match exactly one term shortname, or
            // Single throws.
            pp.Tenor = order.NoSides[0].NearDateTenor == "Broken" ? null : yt.Single(obj => order.NoSides[0].NearDateTenor.Equals(obj.Shortname)).TrmCd;
           
            
            pp.Instrument =  symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString();
            pp.Symbol = order.Symbol;
            pp.Type = "02";
            pp.IsCache = false;

            Ats.Model.Pricing.ExtOfrPrice eOfr = IExtPrice.GetNewPrice(pp);
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap ns = order.NoSides[0];
            if (eOfr != null)
            {
                if (eOfr.IsValid)
                {
                    ns.MKBidForwardPoint = eOfr.Buy_Swppt_Num;
                    ns.MKAskForwardPoint = eOfr.Sell_Swppt_Num;
                    if (ns.MKBidForwardPoint != null)
                        ns.BidForwardPoint = ns.MKBidForwardPoint.Value + ns.MKBidFwdSpread;
                    else ns.BidForwardPoint = null;
                    if (ns.MKAskForwardPoint != null)
                        ns.AskForwardPoint = ns.MKAskForwardPoint.Value + ns.MKAskFwdSpread;
                    else ns.AskForwardPoint = null;
                    decimal cc = decimal.Parse(Math.Pow(10, (FwdToAllinDps)).ToString());
                    if (ns.BidSpot != null && ns.BidForwardPoint != null)
                    {
                        // A bid spot of 6.1293 with 13.71 points at 10000 gives 6.130671.
                        ns.BidPrice = ns.BidSpot + ns.BidForwardPoint / cc ;
                        ns.MKBidPrice = ns.MKBidSpot + ns.MKBidForwardPoint / cc ;
                    }
                    else
                    {
                        ns.BidPrice = null;
                        ns.MKBidPrice = null;
                    }
                    if (ns.AskSpot != null && ns.AskForwardPoint != null)
                    {
                        ns.AskPrice = ns.AskSpot + ns.AskForwardPoint / cc ;
                        ns.MKAskPrice = ns.MKAskSpot + ns.MKAskForwardPoint / cc ;
                    }
                    else
                    {
                        ns.AskPrice = null;
                        ns.MKAskPrice = null;
                    }
                }
                else
                {
                    ns.BidForwardPoint = null;
                    ns.AskForwardPoint = null;
                    ns.MKBidForwardPoint = null;
                    ns.MKAskForwardPoint = null;
                    ns.BidPrice = null;
                    ns.AskPrice = null;
                    ns.MKBidPrice = null;
                    ns.MKAskPrice = null;
                }
            }
            else
            {
                ns.BidForwardPoint = null;
                ns.AskForwardPoint = null;
                ns.MKBidForwardPoint = null;
                ns.MKAskForwardPoint = null;
                ns.BidPrice = null;
                ns.AskPrice = null;
                ns.MKBidPrice = null;
                ns.MKAskPrice = null;
            }
        }
        private void getOffsetPrice()
        {
            // Fetches points for the earlier leg's tenor date and stores them in the offset
            // fields, adding the offset spreads to the market points. A null or invalid reply
            // clears them.
            string dealDate;
            // A named tenor takes its date from ValueDateDic, so it must be a key there. Broken
            // instead keeps the earlier leg's length: value date minus trade date in days, added
            // to today, so a 30-day gap gives today plus 30 days.
            if (lastTenor != "Broken")
            {
                dealDate = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            { 
            
                int calday=(DateTime.ParseExact(lastValueDate, "yyyyMMdd", null)-DateTime.ParseExact(lastTradeDate, "yyyyMMdd", null)).Days;
               DateTime tempDate=DateTime.Now;
                tempDate=tempDate.AddDays(calday);
                dealDate =tempDate.ToString("yyyyMMdd");
            }
            PriceParas pp = new PriceParas() { Date = dealDate };
            pp.Tenor = lastTenor == "Broken" ? null : yt.Single(obj => lastTenor.Equals(obj.Shortname)).TrmCd;
            
            pp.Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(); 
            pp.Symbol = order.Symbol;
            pp.Type = "02";
            pp.IsCache = false;

            Ats.Model.Pricing.ExtOfrPrice eOfr = IExtPrice.GetNewPrice(pp);
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap ns = order.NoSides[0];
            if (eOfr != null)
            {
                if (eOfr.IsValid)
                {
                    ns.offsetMKBidFwdPoint = eOfr.Buy_Swppt_Num;
                    ns.offsetMKAskFwdPoint = eOfr.Sell_Swppt_Num;
                    if (ns.offsetMKBidFwdPoint != null)
                        ns.offsetBidFwdPoint = ns.offsetMKBidFwdPoint.Value + ns.offsetMKBidFwdSpread;
                    else ns.offsetBidFwdPoint = null;
                    if (ns.offsetMKAskFwdPoint != null)
                        ns.offsetAskFwdPoint = ns.offsetMKAskFwdPoint.Value + ns.offsetMKAskFwdSpread;
                    else ns.offsetAskFwdPoint = null;
                }
                else
                {
                    ns.offsetBidFwdPoint = null;
                    ns.offsetAskFwdPoint = null;
                    ns.offsetMKBidFwdPoint = null;
                    ns.offsetMKAskFwdPoint = null;
                }
            }
            else
            {
                ns.offsetBidFwdPoint = null;
                ns.offsetAskFwdPoint = null;
                ns.offsetMKBidFwdPoint = null;
                ns.offsetMKAskFwdPoint = null;
            }
        }
        private void setValueDateDic()
        {
            // Rebuilds ValueDateDic from the current terms. SPOT is added first when no term has
            // that shortname, and Dictionary.Add throws on a duplicate shortname.
            ValueDateDic.Clear();
            yt = IYGTerm.GetTerms();

            if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
            {
                string spotDate = ValueDate(order.Symbol, "SPOT");
                ValueDateDic.Add("SPOT", spotDate);
            }
            foreach (Ats.Model.YG.YgTerm ygt in yt)
            {
                string valueDate = ValueDate(order.Symbol, ygt.Shortname);
                ValueDateDic.Add(ygt.Shortname, valueDate);
            }
        }


        private string ValueDate(string pair, string period)
        {
            // Advances the SystemDate environment value, parsed as an int, by the period through
            // ICalender, and returns the date as invariant yyyy/MM/dd text.
            string valueDate = "";
            string busiDate = "";
            busiDate = Brivalin.Common.LocalEnv.SystemEnv.GetEnvironment("SystemDate");
            valueDate = ICalender.AdvanceDateSimple(pair, int.Parse(busiDate), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            return valueDate;
        }

        /// <summary>
        /// save data
        /// </summary>
        private void setOrder()
        {
            // Copies the controls into NoSides[0]. Side 1 fills the ask spot and margin with the
            // bid points, spreads and prices, and other sides fill the mirror fields. Each price
            // is the client spot plus points over 10^FwdToAllinDps: pointControl11 gives the
            // offset-row price and pointControl4 the leg-2 price.
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap ns = order.NoSides[0];
            decimal tickValue = decimal.Parse(Math.Pow(10, (FwdToAllinDps)).ToString());

            decimal temp = decimal.Parse(Math.Pow(10, (PointToSpotDps)).ToString());

            if (ns.Side == 1)
            {
                ns.AskSpot = decimal.Parse(priceControl2.Price);
                ns.AskVolumeMargin = decimal.Parse(marginControl2.Value);
                ns.BidForwardPoint2 = decimal.Parse(pointControl1.PointValue ?? pointControl1.Value);

                ns.BidFwdSpread2 = decimal.Parse(pointControl3.PointValue ?? pointControl3.Value);
                // The chained assignments give the offset field and the plain bid field the same
                // parsed value.
                ns.offsetAskFwdPoint=ns.BidForwardPoint = decimal.Parse(pointControl8.PointValue ?? pointControl8.Value);
                ns.offsetAskFwdSpread=ns.BidFwdSpread = decimal.Parse(pointControl12.PointValue ?? pointControl12.Value);
                ns.BidPrice = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl11.PointValue ?? pointControl11.Value) / tickValue;


                ns.BidPrice2 = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl4.PointValue ?? pointControl4.Value) / tickValue;
                // order.Price carries the offset-row price built from pointControl11, not the
                // leg-2 price.
                order.Price = ns.BidPrice + "";
            }
            else
            {
                ns.BidSpot = decimal.Parse(priceControl2.Price);
                ns.BidVolumeMargin = decimal.Parse(marginControl2.Value);
                ns.AskForwardPoint2 = decimal.Parse(pointControl1.PointValue ?? pointControl1.Value);

                ns.AskFwdSpread2 = decimal.Parse(pointControl3.PointValue ?? pointControl3.Value);
                ns.offsetBidFwdPoint=ns.AskForwardPoint = decimal.Parse(pointControl8.PointValue ?? pointControl8.Value);
                ns.offsetBidFwdSpread=ns.AskFwdSpread = decimal.Parse(pointControl12.PointValue ?? pointControl12.Value);

                ns.AskPrice = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl11.PointValue ?? pointControl11.Value) / tickValue;

                ns.AskPrice2 = decimal.Parse(priceControl4.Price) + decimal.Parse(pointControl4.PointValue ?? pointControl4.Value) / tickValue;
                order.Price = ns.AskPrice + "";
            }
            // spotRate takes the bid spot plus margin unless the side is 1, and fwdPoint and
            // fwdPoint2 take the bid points plus spread unless the side is 2. For side 1 or 2,
            // both therefore come from the fields filled above.
            ns.spotRate = (ns.Side != 1) ? (ns.BidSpot + ns.BidVolumeMargin / temp) : (ns.AskSpot + ns.AskVolumeMargin / temp);
            ns.fwdPoint = (ns.Side != 2) ? (ns.BidForwardPoint + ns.BidFwdSpread) : (ns.AskForwardPoint + ns.AskFwdSpread);
            ns.fwdPoint2 = (ns.Side != 2) ? (ns.BidForwardPoint2 + ns.BidFwdSpread2) : (ns.AskForwardPoint2 + ns.AskFwdSpread2);
            // SymbolID comes from the single symbolList entry for order.Symbol, then OrdType and
            // Action are stamped.
            ns.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            order.OrdType = "W";
            order.Action = InquiryOrderAction.SubmitInput;
        }
        #endregion

        #region 委托处理
        // 委托处理
        private delegate void SimpleDps(PriceControl1 obj, string str1,int a);

        /// <summary>
        /// These delegate types let the Invoke calls re-enter their method on the UI thread with
        /// the same arguments.
        /// </summary>
        private delegate void SimpleLable(object obj);
        private delegate void SimplePrice(object obj);
        private delegate void AllInDel(string str);
        private delegate void PointDel( PointControl obj,string str);
        private delegate void SimpleControl(int a);
        private delegate void SimpleBool(bool flag);
   
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl3;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl4;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl1;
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
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputBox1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;

        /// <summary>
        /// Frees the designer components when disposing, then disposes the base control.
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
        /// Lays out the panel. Zero-percent columns give priceControl1, priceControl3,
        /// marginControl1, pointControl2, 5, 6, 7, 9, 10, 13, 15, lbAskAllIn, lbBidAllInLast and
        /// labelControl5 next to no width, yet the handlers still use them in their sums. The
        /// visible cells are built on priceControl2, priceControl4, marginControl2, pointControl1,
        /// 3, 4, 8, 11, 12, lbBidAllIn and lbAskAllInLast.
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
            this.priceControl1 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
            this.priceControl2 = new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1();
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
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.inputBox1 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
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
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblyMFwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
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
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblyMFwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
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
            this.tableLayoutPanel4.Location = new System.Drawing.Point(453, 90);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(93, 150);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel8.Controls.Add(this.labelControl5, 1, 3);
            this.tableLayoutPanel8.Controls.Add(this.labelControl4, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.lbAskAllIn, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.lbBidAllIn, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.lbBidAllInLast, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.lbAskAllInLast, 0, 2);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 4;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.34F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(93, 113);
            this.tableLayoutPanel8.TabIndex = 4;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Location = new System.Drawing.Point(93, 87);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(1, 26);
            this.labelControl5.TabIndex = 6;
            this.labelControl5.Text = "6.132288";
            this.labelControl5.Visible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Location = new System.Drawing.Point(0, 87);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(93, 26);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "6.131288";
            this.labelControl4.Visible = false;
            // 
            // lbAskAllIn
            // 
            this.lbAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            this.lbAskAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbAskAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbAskAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbAskAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbAskAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbAskAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbAskAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAskAllIn.Location = new System.Drawing.Point(93, 37);
            this.lbAskAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbAskAllIn.Name = "lbAskAllIn";
            this.lbAskAllIn.Size = new System.Drawing.Size(1, 25);
            this.lbAskAllIn.TabIndex = 4;
            this.lbAskAllIn.Text = "6.132288";
            this.lbAskAllIn.TextChanged += new System.EventHandler(this.lbAskAllIn_TextChanged);
            this.lbAskAllIn.Click += new System.EventHandler(this.lbAskAllIn_Click);
            // 
            // lbBidAllInLast
            // 
            this.lbBidAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbBidAllInLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbBidAllInLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbBidAllInLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbBidAllInLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbBidAllInLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbBidAllInLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbBidAllInLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBidAllInLast.Location = new System.Drawing.Point(93, 62);
            this.lbBidAllInLast.Margin = new System.Windows.Forms.Padding(0);
            this.lbBidAllInLast.Name = "lbBidAllInLast";
            this.lbBidAllInLast.Size = new System.Drawing.Size(1, 25);
            this.lbBidAllInLast.TabIndex = 5;
            this.lbBidAllInLast.Text = "0";
            // 
            // lbBidAllIn
            // 
            this.lbBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbBidAllIn.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbBidAllIn.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbBidAllIn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbBidAllIn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbBidAllIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbBidAllIn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbBidAllIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBidAllIn.Location = new System.Drawing.Point(0, 37);
            this.lbBidAllIn.Margin = new System.Windows.Forms.Padding(0);
            this.lbBidAllIn.Name = "lbBidAllIn";
            this.lbBidAllIn.Size = new System.Drawing.Size(93, 25);
            this.lbBidAllIn.TabIndex = 3;
            this.lbBidAllIn.Text = "6.131288";
            this.lbBidAllIn.TextChanged += new System.EventHandler(this.lbBidAllIn_TextChanged);
            this.lbBidAllIn.Click += new System.EventHandler(this.lbBidAllIn_Click);
            // 
            // lbAskAllInLast
            // 
            this.lbAskAllInLast.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.lbAskAllInLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbAskAllInLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbAskAllInLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbAskAllInLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbAskAllInLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbAskAllInLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbAskAllInLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAskAllInLast.Location = new System.Drawing.Point(0, 62);
            this.lbAskAllInLast.Margin = new System.Windows.Forms.Padding(0);
            this.lbAskAllInLast.Name = "lbAskAllInLast";
            this.lbAskAllInLast.Size = new System.Drawing.Size(93, 25);
            this.lbAskAllInLast.TabIndex = 6;
            this.lbAskAllInLast.Text = "0";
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
            this.lbPairA.Size = new System.Drawing.Size(93, 37);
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
            this.tableLayoutPanel3.Location = new System.Drawing.Point(290, 90);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(163, 150);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel7.Controls.Add(this.marginControl2, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.priceControl3, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl5, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.pointControl3, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.priceControl4, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.pointControl18, 2, 3);
            this.tableLayoutPanel7.Controls.Add(this.pointControl17, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.pointControl10, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.pointControl11, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.pointControl12, 2, 2);
            this.tableLayoutPanel7.Controls.Add(this.pointControl4, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.pointControl16, 1, 3);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 4;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.34F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(163, 113);
            this.tableLayoutPanel7.TabIndex = 4;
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
            this.pointControl16.Size = new System.Drawing.Size(108, 26);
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
            this.marginControl2.Location = new System.Drawing.Point(108, 0);
            this.marginControl2.Margin = new System.Windows.Forms.Padding(0);
            this.marginControl2.MarginValue = null;
            this.marginControl2.Name = "marginControl2";
            this.marginControl2.Size = new System.Drawing.Size(55, 37);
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
            this.pointControl6.Location = new System.Drawing.Point(109, 37);
            this.pointControl6.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl6.Name = "pointControl6";
            this.pointControl6.PointValue = null;
            this.pointControl6.Size = new System.Drawing.Size(1, 25);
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
            this.priceControl3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.pointControl5.Size = new System.Drawing.Size(1, 25);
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
            this.priceControl4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl4.IsNear = true;
            this.priceControl4.Location = new System.Drawing.Point(0, 0);
            this.priceControl4.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl4.Name = "priceControl4";
            this.priceControl4.Price = null;
            this.priceControl4.PriceMask = null;
            this.priceControl4.Size = new System.Drawing.Size(108, 37);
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
            this.pointControl4.Size = new System.Drawing.Size(108, 25);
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
            this.pointControl17.Size = new System.Drawing.Size(1, 26);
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
            this.pointControl18.Location = new System.Drawing.Point(108, 87);
            this.pointControl18.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl18.Name = "pointControl18";
            this.pointControl18.PointValue = null;
            this.pointControl18.Size = new System.Drawing.Size(55, 26);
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
            this.pointControl10.Size = new System.Drawing.Size(1, 25);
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
            this.pointControl11.Size = new System.Drawing.Size(108, 25);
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
            this.pointControl12.Location = new System.Drawing.Point(108, 62);
            this.pointControl12.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl12.Name = "pointControl12";
            this.pointControl12.PointValue = null;
            this.pointControl12.Size = new System.Drawing.Size(55, 25);
            this.pointControl12.TabIndex = 16;
            this.pointControl12.Value = "5.00";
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
            this.lbPairC.Size = new System.Drawing.Size(163, 37);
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
            this.tableLayoutPanel2.Location = new System.Drawing.Point(181, 90);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(109, 150);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel6.Controls.Add(this.pointControl15, 2, 3);
            this.tableLayoutPanel6.Controls.Add(this.pointControl14, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.pointControl6, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl2, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.pointControl13, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.marginControl1, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.priceControl2, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.pointControl7, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.pointControl8, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.pointControl9, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.pointControl1, 1, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 4;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.34F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(109, 113);
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // pointControl15
            // 
            this.pointControl15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pointControl15.Color = "G2";
            this.pointControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointControl15.EditEnable = false;
            this.pointControl15.Editing = false;
            this.pointControl15.IsNear = false;
            this.pointControl15.Location = new System.Drawing.Point(109, 87);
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
            this.pointControl14.Size = new System.Drawing.Size(109, 26);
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
            this.pointControl2.Size = new System.Drawing.Size(1, 25);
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
            this.pointControl1.Size = new System.Drawing.Size(109, 25);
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
            this.pointControl3.Location = new System.Drawing.Point(108, 37);
            this.pointControl3.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl3.Name = "pointControl3";
            this.pointControl3.PointValue = null;
            this.pointControl3.Size = new System.Drawing.Size(55, 25);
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
            this.marginControl1.Location = new System.Drawing.Point(109, 0);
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
            this.priceControl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.priceControl2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.priceControl2.IsNear = true;
            this.priceControl2.Location = new System.Drawing.Point(0, 0);
            this.priceControl2.Margin = new System.Windows.Forms.Padding(0);
            this.priceControl2.Name = "priceControl2";
            this.priceControl2.Price = null;
            this.priceControl2.PriceMask = null;
            this.priceControl2.Size = new System.Drawing.Size(109, 37);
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
            this.pointControl7.Size = new System.Drawing.Size(1, 25);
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
            this.pointControl8.Size = new System.Drawing.Size(109, 25);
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
            this.pointControl9.Location = new System.Drawing.Point(109, 62);
            this.pointControl9.Margin = new System.Windows.Forms.Padding(0);
            this.pointControl9.Name = "pointControl9";
            this.pointControl9.PointValue = null;
            this.pointControl9.Size = new System.Drawing.Size(1, 25);
            this.pointControl9.TabIndex = 15;
            this.pointControl9.Value = "-5.00";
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
            this.lbPairM.Size = new System.Drawing.Size(109, 37);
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(181, 150);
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
            this.labelControl1.Size = new System.Drawing.Size(181, 37);
            this.labelControl1.TabIndex = 1;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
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
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.33F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.34F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(181, 113);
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
            this.labelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl8.Location = new System.Drawing.Point(72, 87);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(109, 26);
            this.labelControl8.TabIndex = 8;
            this.labelControl8.Text = "2013/10/16";
            this.labelControl8.Visible = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl7.Location = new System.Drawing.Point(0, 87);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(72, 26);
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
            this.lbValueDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbValueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbValueDate.Location = new System.Drawing.Point(72, 37);
            this.lbValueDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbValueDate.Name = "lbValueDate";
            this.lbValueDate.Size = new System.Drawing.Size(109, 25);
            this.lbValueDate.TabIndex = 4;
            this.lbValueDate.Text = "2013/10/16";
            this.lbValueDate.Click += new System.EventHandler(this.lbValueDate_Click);
            // 
            // lbSettlType
            // 
            this.lbSettlType.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbSettlType.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbSettlType.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSettlType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbSettlType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSettlType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSettlType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSettlType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSettlType.Location = new System.Drawing.Point(0, 37);
            this.lbSettlType.Margin = new System.Windows.Forms.Padding(0);
            this.lbSettlType.Name = "lbSettlType";
            this.lbSettlType.Size = new System.Drawing.Size(72, 25);
            this.lbSettlType.TabIndex = 2;
            this.lbSettlType.Text = "1M";
            this.lbSettlType.Click += new System.EventHandler(this.lbSettlType_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 37);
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
            this.lbSpotDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSpotDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSpotDate.Location = new System.Drawing.Point(72, 0);
            this.lbSpotDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbSpotDate.Name = "lbSpotDate";
            this.lbSpotDate.Size = new System.Drawing.Size(109, 37);
            this.lbSpotDate.TabIndex = 3;
            this.lbSpotDate.Text = "2013/9/16";
            this.lbSpotDate.Click += new System.EventHandler(this.lbSpotDate_Click);
            // 
            // lbSettlTypeLast
            // 
            this.lbSettlTypeLast.Appearance.BackColor = System.Drawing.Color.FromArgb(46, 210, 51);
            this.lbSettlTypeLast.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbSettlTypeLast.Appearance.ForeColor = System.Drawing.Color.White;
            this.lbSettlTypeLast.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbSettlTypeLast.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lbSettlTypeLast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbSettlTypeLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbSettlTypeLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSettlTypeLast.Location = new System.Drawing.Point(0, 62);
            this.lbSettlTypeLast.Margin = new System.Windows.Forms.Padding(0);
            this.lbSettlTypeLast.Name = "lbSettlTypeLast";
            this.lbSettlTypeLast.Size = new System.Drawing.Size(72, 25);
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
            this.lbValueDateLast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbValueDateLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbValueDateLast.Location = new System.Drawing.Point(72, 62);
            this.lbValueDateLast.Margin = new System.Windows.Forms.Padding(0);
            this.lbValueDateLast.Name = "lbValueDateLast";
            this.lbValueDateLast.Size = new System.Drawing.Size(109, 25);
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
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tblyMFwd.SetColumnSpan(this.tableLayoutPanel10, 3);
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.01453F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 61.98547F));
            this.tableLayoutPanel10.Controls.Add(this.inputBox1, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.labelControl32, 0, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(0, 240);
            this.tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(453, 30);
            this.tableLayoutPanel10.TabIndex = 5;
            // 
            // inputBox1
            // 
            this.inputBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputBox1.EditValue = "";
            this.inputBox1.Enabled = false;
            this.inputBox1.EnterMoveNextControl = true;
            this.inputBox1.Location = new System.Drawing.Point(173, 1);
            this.inputBox1.Margin = new System.Windows.Forms.Padding(1);
            this.inputBox1.Name = "inputBox1";
            this.inputBox1.Precision = ((uint)(2u));
            this.inputBox1.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.inputBox1.Properties.Appearance.Options.UseFont = true;
            this.inputBox1.Properties.Appearance.Options.UseTextOptions = true;
            this.inputBox1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputBox1.Properties.AppearanceFocused.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.inputBox1.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputBox1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputBox1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputBox1.Properties.AutoHeight = false;
            this.inputBox1.Properties.Mask.EditMask = "(\\d){0,20}(\\.\\d{0,2}){0,1}";
            this.inputBox1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.inputBox1.Size = new System.Drawing.Size(279, 28);
            this.inputBox1.TabIndex = 12;
            this.inputBox1.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            // 
            // labelControl32
            // 
            this.labelControl32.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl32.Location = new System.Drawing.Point(117, 8);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(52, 14);
            this.labelControl32.TabIndex = 11;
            this.labelControl32.Text = "取消成本:";
            // 
            // ForceSwapHedgeUI1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyMFwd);
            this.Name = "ForceSwapHedgeUI1";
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
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputBox1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
