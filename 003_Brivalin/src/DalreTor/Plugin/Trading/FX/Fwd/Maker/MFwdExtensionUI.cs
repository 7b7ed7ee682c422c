/*
 * Shows an FX forward extension quote built from order.NoSides[0]: market and client spot, forward
 * points for the new date and for the prior deal's date, and the bid and ask all-in rates they
 * produce. Assigning InquiryOrder drives setup: it builds the summary rows, then cal loads the
 * prior deal through IFwdBLLService by FatherExecId, fills the labels and controls, and enables
 * the editors for the order's side; LoadData then works out the remaining amounts for summaryUI.
 * After that, each edit fires a handler that writes into the order and pushes a derived value into
 * a partner control, and paired ...Changed flags stop the values bouncing back. On the traded side
 * the all-in is compared with the prior deal's lastpx to set order.Price and OffsetPoint, and
 * Lastest refreshes market prices and points from the pricing handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model;
using Brivalin.Quariro.Utils.UI.UserControls;
using Brivalin.Common.Core;
using Brivalin.Common;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Ats.Model.Pricing;
using Brivalin.Common.Price;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Ats.Model.Blender;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel;
using Ats.Model.DataManager.StaticData;
using Brivalin.DalreTor.Plugin.Trading.Order;

namespace Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Maker
{
    public partial class MFwdExtensionUI : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
        /// <summary>
        /// IFwdBLLService
        /// </summary>
        private IFwdBLLService ifwdBLLService;
        /// <summary>
        /// Must be assigned before InquiryOrder, because cal calls it straight away to fetch the
        /// prior deal for the order's FatherExecId.
        /// </summary>
        public IFwdBLLService IFwdBLLService
        {
            set { ifwdBLLService = value; }
            get { return ifwdBLLService; }
        }
        int orderHeight;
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
        int orderWidth;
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
        #region Private Members

        /// <summary>
        /// Lastest uses this to get the market bid and ask forward points, first for the new value
        /// date and then for the prior deal's tenor and date, from the tenor tables below.
        /// </summary>
        SetFwdPointUtils spUtils = new SetFwdPointUtils();
        /// <summary>
        /// Maps tenor name to value date. setPeriodDel rebuilds it on each InitPeriod call, and it
        /// is passed with tenorUtil to both forward-point lookups in Lastest.
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();

        /// <summary>
        /// Kept in step with ValueDateDic: every tenor added to the dictionary is added here with
        /// the same date, and both are cleared together.
        /// </summary>
        TenorUtil tenorUtil = new TenorUtil();

        /// <summary>
        /// Resolved through SpringHelper on first use in cal, then reused for the dps lookups of
        /// later orders.
        /// </summary>
        private ISymbol ISymbol = null;
        //Dps
        private int fwdDps = 2;
        /// <summary>
        /// Replaced from ISymbol in cal, as is fwdDps above. fwdDps sets the decimal places of the
        /// points that InitPrice writes, while the spot and point arithmetic in the handlers scales
        /// by NoSides[0].Dps instead.
        /// </summary>
        private int spotDps = 4;

        /// <summary>
        /// The prior deal that this order extends, loaded in cal. Its Lastpx, tenor and settle date
        /// feed the adjusted all-in rule, LoadData and the original-date points in Lastest.
        /// </summary>
        private DalretorDealFxfwd po = null;

        /// <summary>
        /// Shows the prior deal and what is left of it after extension. LoadData fills it, and the
        /// Load handler places it in the top row of the layout.
        /// </summary>
        private DealSummaryUI summaryUI = new DealSummaryUI();

        #endregion

        /// <summary>
        /// The prior deal's rate, or 0 when it has none. It is compared with the original-date
        /// all-in to decide whether the traded side's price is adjusted, and LoadData uses it to
        /// convert the remaining amounts.
        /// </summary>
        decimal lastpx = 0;
        private IPrice IPrice = null;
        /// <summary>
        /// Re-entrancy guards for the two-way links between controls. The pairs the handlers
        /// actually test are point3/point4, point5/point6, point9/point10, point11/point12,
        /// price3/margin1 and price4/margin2. While one handler writes into its partner, the
        /// partner's handler sees the flag and does not write back, which would otherwise loop.
        /// </summary>
        bool ispoint1Changed = false;
        bool ispoint2Changed = false;
        bool ispoint3Changed = false;
        bool ispoint4Changed = false;
        bool ispoint7Changed = false;
        bool ispoint8Changed = false;
        bool ispoint9Changed = false;
        bool ispoint12Changed = false;
        bool ispoint5Changed = false;
        bool ispoint6Changed = false;
        bool isPrice1Changed = false;
        bool isPrice2Changed = false;
        bool isPrice3Changed = false;
        bool isPrice4Changed = false;
        bool isMargin1Changed = false;
        bool isMargin2Changed = false;
        bool ispoint10Changed = false;
        bool ispoint11Changed = false;
        /// <summary>
        /// The order being quoted, set through InquiryOrder. Every handler reads and writes
        /// NoSides[0], the only side this control touches, so all of them assume an order is
        /// present.
        /// </summary>
        FXFwdOrder order = null;
        /// <summary>
        /// Wires the value-changed events of the price, margin and point controls that feed the
        /// order. pointControl13 to pointControl18 are not wired. It then fetches the pricing
        /// handler and leaves the tenor setup to the Load event.
        /// </summary>
        public MFwdExtensionUI()
        {
            InitializeComponent();

            priceControl1.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl.PriceChangedDel(priceControl1_PriceChanged);
            priceControl2.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl.PriceChangedDel(priceControl2_PriceChanged);
            priceControl3.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl.PriceChangedDel(priceControl3_PriceChanged);
            priceControl4.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl.PriceChangedDel(priceControl4_PriceChanged);
            marginControl1.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl.ValueChangedDel(marginControl1_ValueChanged);
            marginControl2.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl.ValueChangedDel(marginControl2_ValueChanged);
            pointControl1.ValueChanged +=new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl1_ValueChanged);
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
            pointControl12.ValueChanged +=new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl12_ValueChanged);
            initIPrice();
            this.Load += new EventHandler(MFwdExtensionUI_Load);
        }
        /// <summary>
        /// Works out what is left of the prior deal after this extension and hands it to summaryUI,
        /// then shows the prior deal's tenor and settle date in the original-date row. It does
        /// nothing until both order and po are set, so it relies on cal having run first, which the
        /// InquiryOrder setter ensures.
        /// </summary>
        void LoadData()
        {
            if (order != null)
            {
                if (po != null)
                {
                    // The prior deal's side letter "A" maps to "2" and any other value to "1".
                    // These are the codes passed to summaryUI.SetDeal1.
                    string side=po.Side == "A" ? "2" : "1";
                    // remaininglastqty and quoteLastQty hold Lastqty and Calculatedccylastqty
                    // unchanged. quoteqty and qty start from Remaininglastqty and
                    // Remainingcallastqty and are reduced below. A missing value counts as 0.
                    decimal remaininglastqty = po.Lastqty.HasValue ? po.Lastqty.Value : 0;
                    decimal quoteLastQty = po.Calculatedccylastqty.HasValue ? po.Calculatedccylastqty.Value : 0;
                    decimal quoteqty = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value : 0;
                    decimal qty = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value : 0;
                    // Four branches, chosen by whether the order's dealt currency and the prior
                    // deal's currency equal the base currency (left of '/'). In each branch, if
                    // the order amount matches the remaining amount on either leg, the whole
                    // remainder is extended and both amounts become 0. Otherwise the order amount
                    // comes off one remaining amount, and the other leg is recomputed at lastpx,
                    // rounded to 2 places away from zero.
                    if (order.NoSides[0].Currency != order.Symbol.Split('/')[0]) //当前为币对符号左边
                    {
                        if (po.Currency == order.Symbol.Split('/')[0])//已成交为币对符号左边
                        {
                            if (order.NoSides[0].OrderQty == qty || order.NoSides[0].OrderQty2 == quoteqty)
                            {
                                quoteqty = 0;
                                qty = 0;
                            }
                            else
                            {
                                qty = qty - order.NoSides[0].OrderQty;
                                // Worked case: qty 6,160,000 less OrderQty 616,000 leaves
                                // 5,544,000. Divided by lastpx 6.16, that gives a quoteqty of
                                // 900,000.00.
                                quoteqty = Math.Round(qty / lastpx, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            if (order.NoSides[0].OrderQty == quoteqty || order.NoSides[0].OrderQty2 == qty)
                            {
                                quoteqty = 0;
                                qty = 0;
                            }
                            else
                            {
                                quoteqty = quoteqty - order.NoSides[0].OrderQty;
                                qty = Math.Round(quoteqty / lastpx, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                    }
                    else
                    {
                        if (po.Currency == order.Symbol.Split('/')[0])//已成交为币对符号左边
                        {
                            if (order.NoSides[0].OrderQty == quoteqty || order.NoSides[0].OrderQty2 == qty)
                            {
                                quoteqty = 0;
                                qty = 0;
                            }
                            else
                            {
                                quoteqty = quoteqty - order.NoSides[0].OrderQty;
                                // Worked case: quoteqty 1,000,000 less OrderQty 400,000 leaves
                                // 600,000. Multiplied by lastpx 6.16, the other leg becomes
                                // 3,696,000.00.
                                qty = Math.Round(quoteqty * lastpx, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            if (order.NoSides[0].OrderQty == qty || order.NoSides[0].OrderQty2 == quoteqty)
                            {
                                quoteqty = 0;
                                qty = 0;
                            }
                            else
                            {
                                qty = qty - order.NoSides[0].OrderQty;
                                quoteqty = Math.Round(qty * lastpx, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                    }
                    // The prior deal's own figures go in unchanged. Only SetDeal below receives
                    // the reduced remainders.
                    summaryUI.SetDeal1(po.Execid, order.LastModifyDate, po.Settldate, remaininglastqty, quoteLastQty, lastpx, order.Symbol, side, po.Currency);
                    // The two remainders are passed in swapped order, depending on whether the
                    // prior deal was dealt in the base currency.
                    if (po.Currency == order.Symbol.Split('/')[0])
                    {
                        summaryUI.SetDeal(quoteqty, qty);
                    }
                    else
                    {
                        summaryUI.SetDeal(qty, quoteqty);
                    }
                    lbSettlTypeLast.Text = po.Maturitymonthyear;
                    // Settldate must be an exact yyyyMMdd string, or ParseExact throws.
                    lbValueDateLast.Text = DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
                    // ma and date keep the prior deal's tenor and settle date for SetFwdPoints2 in
                    // Lastest. They stay null until LoadData has found a prior deal.
                    ma = po.Maturitymonthyear;
                    date = po.Settldate;
                }
            }
        }

        /// <summary>
        /// Runs InitPeriod again on Load and puts summaryUI into tableLayoutPanel9, the top row
        /// that spans all four columns.
        /// </summary>
        void MFwdExtensionUI_Load(object sender, EventArgs e)
        {
            InitPeriod();
            tableLayoutPanel9.Controls.Add(summaryUI);
        }

        private void initIPrice()
        {
            // Looks up the object registered as "PricingHandler". Lastest returns at once while
            // this is null.
            IPrice = SpringHelper.GetObject<IPrice>("PricingHandler");
        }

        /// <summary>
        /// Market bid points for the new date changed. It stores them and sets the client bid
        /// points to market plus the spread shown in pointControl3, for example 120 + (-5) = 115,
        /// written to pointControl4. It is skipped while InitPrice loads values.
        /// </summary>
        private void pointControl1_ValueChanged(string temp)
        {
            if (initFlag)
                return;
            ispoint1Changed = true;
            // The text must parse as a decimal, or decimal.Parse throws before the order is
            // touched.
            order.NoSides[0].BidForwardPoint = Decimal.Parse(temp);
            order.NoSides[0].BidForwardPointPx = order.NoSides[0].BidForwardPoint + Decimal.Parse(pointControl3.Value);
            RefreshPoint(pointControl4, order.NoSides[0].BidForwardPointPx.ToString());
            ispoint1Changed = false;
        
        }

        /// <summary>
        /// Ask-side mirror of the pointControl1 handler: the client ask points become market ask
        /// points plus the spread in pointControl6, written to pointControl5.
        /// </summary>
        private void pointControl2_ValueChanged(string temp)
        {
            if (initFlag)
                return;
            ispoint2Changed = true;
            order.NoSides[0].OfferForwardPoint = Decimal.Parse(temp);
            order.NoSides[0].OfferForwardPointPx = order.NoSides[0].OfferForwardPoint + Decimal.Parse(pointControl6.Value);
            RefreshPoint(pointControl5, order.NoSides[0].OfferForwardPointPx.ToString());
            ispoint2Changed = false;
        }

        /// <summary>
        /// Bid spread for the new date. It is always stored, but the client points and bid all-in
        /// are recomputed only when the change did not come from pointControl4, which has already
        /// set BidForwardPointPx. Unlike the market handlers, it does not check initFlag.
        /// </summary>
        private void pointControl3_ValueChanged(string temp)
        {
            order.NoSides[0].ClientBidFwd1Spread = decimal.Parse(temp);
            if (!ispoint4Changed)
            {
                ispoint3Changed = true;
                order.NoSides[0].BidForwardPointPx = order.NoSides[0].BidForwardPoint + decimal.Parse(temp);
                RefreshPoint(pointControl4, order.NoSides[0].BidForwardPointPx.ToString());
                RefreshAllin("Bid");
                ispoint3Changed = false;
            }        
        }

        /// <summary>
        /// Client bid points edited. Unless pointControl3 caused this, the spread is rederived as
        /// client minus market (115 - 120 = -5) and the bid all-in is refreshed. For side 2 the
        /// adjusted bid row is then recomputed.
        /// </summary>
        private void pointControl4_ValueChanged(string temp)
        {
            if (initFlag)
                return;
            if (!ispoint3Changed)
            {
                ispoint4Changed = true;
                order.NoSides[0].BidForwardPointPx = decimal.Parse(temp);
                RefreshPoint(pointControl3, (order.NoSides[0].BidForwardPointPx-order.NoSides[0].BidForwardPoint).ToString());
                RefreshAllin("Bid");
                ispoint4Changed = false;
            }
            // For side 2, tmpFWD is lastpx minus the original-date ask all-in. Example with Dps 4:
            // lastpx 6.1700 and ask all-in last 6.1650 give 0.0050, so a bid all-in of 6.1610
            // becomes 6.1560 and client points 115 become 115 - 50 = 65. When tmpFWD is 0 or
            // below, the unadjusted all-in and points are used.
            if (order.Side == 2)
            {
                // 10^Dps as a decimal, for example 10000 for Dps 4. It converts a rate gap into
                // points.
                decimal tmpD = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                // Gap between the original deal rate and the new ask all-in; when positive it is
                // moved into the bid price and the offset point for a side 2 order. The scale here
                // is taken from Dps.
                decimal tmpFWD = (lastpx - decimal.Parse(lbAskAllInLast.Text));
                decimal price;
                price = 0;
                if (tmpFWD > 0)
                {
                    price = decimal.Parse(lbBidAllIn.Text) - tmpFWD;
                    RefreshPoint(pointControl16, (decimal.Parse(temp) - tmpFWD * tmpD).ToString("N2"));
                    labelControl3.Text = price.ToString("N6");
                    // OffsetPoint is rounded to 2 places away from zero in this branch. The else
                    // branch stores the parsed points as they are.
                    order.NoSides[0].OffsetPoint = decimal.Round((decimal.Parse(temp) - tmpFWD * tmpD),2,MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = price;
                    // order.Price carries the adjusted rate as N6 text. changeTitlePrice reads it
                    // back and parses it.
                    order.Price = price.ToString("N6");
                }
                else
                {
                    price= decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(temp).ToString("N2"));
                    labelControl3.Text = price.ToString("N6");
                    order.Price=price.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
               
            }    
        }

        /// <summary>
        /// Market bid points for the prior deal's date. The client bid points in pointControl10
        /// become these points plus the spread in pointControl9.
        /// </summary>
        private void pointControl7_ValueChanged(string temp)
        {
            if (initFlag)
                return;
            ispoint7Changed = true;
            order.NoSides[0].offsetMarketBidFwdPoints2 = decimal.Parse(temp);
            order.NoSides[0].offsetClientBidFwdPoints2 = order.NoSides[0].offsetMarketBidFwdPoints2 + decimal.Parse(pointControl9.Value);
            RefreshPoint(pointControl10, order.NoSides[0].offsetClientBidFwdPoints2.ToString());
            ispoint7Changed = false;
        }

        /// <summary>
        /// Ask-side mirror for the prior deal's date: market ask points plus the spread in
        /// pointControl12 give the client ask points in pointControl11.
        /// </summary>
        private void pointControl8_ValueChanged(string temp)
        {
            if (initFlag)
                return;
            ispoint8Changed = true;
            order.NoSides[0].offsetMarketAskFwdPoints2 = decimal.Parse(temp);
            order.NoSides[0].offsetClientAskFwdPoints2 = order.NoSides[0].offsetMarketAskFwdPoints2 + decimal.Parse(pointControl12.Value);
            RefreshPoint(pointControl11, order.NoSides[0].offsetClientAskFwdPoints2.ToString());
            ispoint8Changed = false;
        }

        /// <summary>
        /// Original-date bid spread, stored in offsetMarketFwdSpread2. It is added to the market
        /// points to give pointControl10 unless pointControl10 triggered this change.
        /// </summary>
        private void pointControl9_ValueChanged(string temp)
        {
            order.NoSides[0].offsetMarketFwdSpread2 = decimal.Parse(temp);
            if (!ispoint10Changed)
            {
                ispoint9Changed = true;
                order.NoSides[0].offsetClientBidFwdPoints2 = order.NoSides[0].offsetMarketBidFwdPoints2 + decimal.Parse(temp);
                RefreshPoint(pointControl10, order.NoSides[0].offsetClientBidFwdPoints2.ToString());
                ispoint9Changed = false;
            }
        }

        /// <summary>
        /// Original-date ask spread, stored in offsetClientFwdSpread2. It is added to the market
        /// ask points to give pointControl11 unless pointControl11 triggered this change.
        /// </summary>
        private void pointControl12_ValueChanged(string temp)
        {
            order.NoSides[0].offsetClientFwdSpread2 = decimal.Parse(temp);
            if (!ispoint11Changed)
            {
                ispoint12Changed = true;
                order.NoSides[0].offsetClientAskFwdPoints2 = order.NoSides[0].offsetMarketAskFwdPoints2 + decimal.Parse(temp);
                RefreshPoint(pointControl11, order.NoSides[0].offsetClientAskFwdPoints2.ToString());
                ispoint12Changed = false;
            }
        }

        /// <summary>
        /// Client ask points for the new date. This mirrors pointControl4 on the ask side: it
        /// rederives the spread into pointControl6, refreshes the ask all-in and, for side 1
        /// orders, recomputes the adjusted ask row.
        /// </summary>
        private void pointControl5_ValueChanged(string temp)
        {
            if (initFlag)
                return;
            if (!ispoint6Changed)
            {
                ispoint5Changed = true;
                order.NoSides[0].OfferForwardPointPx = decimal.Parse(temp);
                RefreshPoint(pointControl6, (order.NoSides[0].OfferForwardPointPx - order.NoSides[0].OfferForwardPoint).ToString());
                RefreshAllin("Ask");
                ispoint5Changed = false;
            }
            // Side 1 adjusts only when lastpx is below the original-date bid all-in. With lastpx
            // 6.1600 and bid all-in last 6.1640, tmpFWD is -0.0040, so an ask all-in of 6.1700
            // rises to 6.1740 and client points 130 become 130 + 40 = 170.
            if (order.Side == 1)
            {
                decimal tmpD = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                decimal tmpFWD = (lastpx - decimal.Parse(lbBidAllInLast.Text));
                decimal price;
                price = 0;
                if (tmpFWD < 0)
                {
                    price = decimal.Parse(lbAskAllIn.Text) - tmpFWD;
                    RefreshPoint(pointControl17, (decimal.Parse(temp) - tmpFWD * tmpD).ToString("N2"));
                    labelControl4.Text = price.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Round((decimal.Parse(temp) - tmpFWD * tmpD),2,MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = price;
                    order.Price = price.ToString("N6");
                }
                else
                {
                    price= decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(temp).ToString("N2"));
                    labelControl4.Text = price.ToString("N6");
                    order.Price=price.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
               
            }
        }

        /// <summary>
        /// Ask spread for the new date, always stored in ClientAskFwd1Spread. Unless pointControl5
        /// caused this, the client ask points are rebuilt as market plus spread and the ask all-in
        /// is refreshed.
        /// </summary>
        private void pointControl6_ValueChanged(string temp)
        {
            order.NoSides[0].ClientAskFwd1Spread = decimal.Parse(temp);
            if (!ispoint5Changed)
            {
                ispoint6Changed = true;
                order.NoSides[0].OfferForwardPointPx = order.NoSides[0].OfferForwardPoint + decimal.Parse(temp);
                RefreshPoint(pointControl5, order.NoSides[0].OfferForwardPointPx.ToString());
                RefreshAllin("Ask");
                ispoint6Changed = false;
            }
        }

        /// <summary>
        /// Market bid spot changed. Client bid spot is market plus the bid margin, counted in units
        /// of 10^-Dps: 6.1500 + (-5)/10000 = 6.1495. The result is written to priceControl3
        /// formatted to Dps places. It is skipped during InitPrice.
        /// </summary>
        private void priceControl1_PriceChanged(string obj)
        {
            if (initFlag)
                return;
            isPrice1Changed = true;
            order.NoSides[0].MktBidPx = decimal.Parse(obj);
            int dps = order.NoSides[0].Dps;
            // With Dps 4 this builds "{0:N4}".
            string formatstrs = "{0:N" + dps.ToString() + "}";
            decimal div = decimal.Parse(Math.Pow(10, dps).ToString());
            order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + decimal.Parse(marginControl1.Value) / div;
            RefreshPrice(priceControl3, string.Format(formatstrs, (order.NoSides[0].BidSpotRate)), dps);
            isPrice1Changed = false;
        }

        /// <summary>
        /// Offer-side mirror: client offer spot is market offer plus the margin in marginControl2
        /// divided by 10^Dps, written to priceControl4.
        /// </summary>
        private void priceControl2_PriceChanged(string obj)
        {
            if (initFlag)
                return;
            isPrice2Changed = true;
            order.NoSides[0].MktOfferPx = decimal.Parse(obj);
            int dps = order.NoSides[0].Dps;
            string formatstrs = "{0:N" + dps.ToString() + "}";
            decimal div = decimal.Parse(Math.Pow(10, dps).ToString());
            order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + decimal.Parse(marginControl2.Value) / div;
            RefreshPrice(priceControl4, string.Format(formatstrs, (order.NoSides[0].OfferSpotRate)), dps);
            isPrice2Changed = false;
        }

        /// <summary>
        /// Client bid spot edited. The margin is rederived as (client - market) * 10^Dps and shown
        /// with N0, so 6.1495 against 6.1500 at Dps 4 gives -5, and any fractional result is
        /// rounded for display. It is skipped when the margin handler caused this change.
        /// </summary>
        private void priceControl3_PriceChanged(string obj)
        {
            
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                order.NoSides[0].BidSpotRate = decimal.Parse(obj);
                int dps = order.NoSides[0].Dps;
                decimal div = decimal.Parse(Math.Pow(10, dps).ToString());
                decimal margin = (order.NoSides[0].BidSpotRate - order.NoSides[0].MktBidPx) * div;
                // If this raises marginControl1's ValueChanged, that handler only stores
                // BidVolumeMargin, because isPrice3Changed is set.
                marginControl1.Value = string.Format("{0:N0}", margin);
                RefreshAllin("Bid");
                isPrice3Changed = false;
            }
     
        }

        /// <summary>
        /// Offer-side mirror of the priceControl3 handler, rederiving marginControl2 from client
        /// minus market offer spot.
        /// </summary>
        private void priceControl4_PriceChanged(string obj)
        {
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                order.NoSides[0].OfferSpotRate = decimal.Parse(obj);
                int dps = order.NoSides[0].Dps;
                decimal div = decimal.Parse(Math.Pow(10, dps).ToString());
                decimal margin = (order.NoSides[0].OfferSpotRate - order.NoSides[0].MktOfferPx) * div;
                marginControl2.Value = string.Format("{0:N0}", margin);
                RefreshAllin("Ask");
                isPrice4Changed = false;
            }
        }

        /// <summary>
        /// Bid margin, always stored in BidVolumeMargin. Unless priceControl3 set it, client bid
        /// spot is recomputed as market plus margin / 10^Dps, and the bid all-in is refreshed.
        /// </summary>
        private void marginControl1_ValueChanged(string temp)
        {
            order.NoSides[0].BidVolumeMargin = decimal.Parse(temp);
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                int dps = order.NoSides[0].Dps;
                string formatstrs = "{0:N" + dps.ToString() + "}";
                decimal div = decimal.Parse(Math.Pow(10, dps).ToString());
                order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + decimal.Parse(temp) / div;
                RefreshPrice(priceControl3, string.Format(formatstrs, (order.NoSides[0].BidSpotRate)), dps);
                RefreshAllin("Bid");
                isMargin1Changed = false;
            }
    
        }

        /// <summary>
        /// Offer margin, always stored in OfferVolumeMargin. Unless priceControl4 set it, client
        /// offer spot and the ask all-in are recomputed the same way.
        /// </summary>
        private void marginControl2_ValueChanged(string temp)
        {
            order.NoSides[0].OfferVolumeMargin = decimal.Parse(temp);
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                int dps = order.NoSides[0].Dps;
                string formatstrs = "{0:N" + dps.ToString() + "}";
                decimal div = decimal.Parse(Math.Pow(10, dps).ToString());
                order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + decimal.Parse(temp) / div;
                RefreshPrice(priceControl4, string.Format(formatstrs, (order.NoSides[0].OfferSpotRate)), dps);
                RefreshAllin("Ask");
                isMargin2Changed = false;
            }
        }

        /// <summary>
        /// Client bid points for the prior deal's date. It rederives the spread into pointControl9
        /// unless pointControl9 triggered this. It then sets the original-date bid all-in to points
        /// / 10^Dps plus the current BidSpotRate, for example 110 / 10000 + 6.1495 = 6.1605.
        /// </summary>
        private void pointControl10_ValueChanged(string obj)
        {
            if (initFlag)
                return;
            if (!ispoint9Changed)
            {
                ispoint10Changed = true;
                order.NoSides[0].offsetClientBidFwdPoints2 = decimal.Parse(obj);
                RefreshPoint(pointControl9, (order.NoSides[0].offsetClientBidFwdPoints2-order.NoSides[0].offsetMarketBidFwdPoints2).ToString());
                ispoint10Changed = false;
            }
            int dps = order.NoSides[0].Dps;
            decimal div = decimal.Parse(Math.Pow(10, dps).ToString());
            // The original-date all-in is built on the current client bid spot, not on a spot
            // taken from the prior deal.
            lbBidAllInLast.Text = (decimal.Parse(obj) / div + order.NoSides[0].BidSpotRate).ToString("N6");
            // For side 1 this repeats the adjusted-ask rule of pointControl5. It reads
            // pointControl5's shown points, because the value passed in belongs to pointControl10.
            if (order.Side == 1)
            {
                decimal tmpD = div;
                decimal tmpFWD = (lastpx - decimal.Parse(lbBidAllInLast.Text));
                decimal price;
                price = 0;
                if (tmpFWD < 0)
                {
                    price = decimal.Parse(lbAskAllIn.Text) - tmpFWD;
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - tmpFWD * tmpD).ToString("N2"));
                    labelControl4.Text = price.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Round((decimal.Parse(pointControl5.Value) - tmpFWD * tmpD),2,MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = price;
                    order.Price = price.ToString("N6");
                }
                else
                {
                    price = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString("N2"));
                    labelControl4.Text = price.ToString("N6");
                    order.Price = price.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }

            }   
        }

        /// <summary>
        /// Client ask points for the prior deal's date. Mirrors pointControl10: it rederives the
        /// spread into pointControl12 and sets the original-date ask all-in to points / 10^Dps plus
        /// OfferSpotRate.
        /// </summary>
        private void pointControl11_ValueChanged(string obj)
        {
            if (initFlag)
                return;
            if (!ispoint12Changed)
            {
                ispoint11Changed = true;
                order.NoSides[0].offsetClientAskFwdPoints2 = decimal.Parse(obj);
                RefreshPoint(pointControl12, (order.NoSides[0].offsetClientAskFwdPoints2 - order.NoSides[0].offsetMarketAskFwdPoints2).ToString());
                ispoint11Changed = false;
            }
            int dps = order.NoSides[0].Dps;
            decimal div = decimal.Parse(Math.Pow(10, dps).ToString());
            lbAskAllInLast.Text = (decimal.Parse(obj) / div + order.NoSides[0].OfferSpotRate).ToString("N6");
            if (order.Side == 2)
            {
                // Side 2 compares lastpx with this original-date ask all-in, so it is highlighted
                // here.
                lbAskAllInLast.Appearance.BackColor = Color.OrangeRed;
                decimal tmpD = div;
                decimal tmpFWD = (lastpx- decimal.Parse(lbAskAllInLast.Text));
                decimal price;
                price = 0;
                if (tmpFWD > 0)
                {
                    price = decimal.Parse(lbBidAllIn.Text) - tmpFWD;
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - tmpFWD * tmpD).ToString("N2"));
                    labelControl3.Text = price.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Round((decimal.Parse(pointControl4.Value) - tmpFWD * tmpD),2,MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = price;
                    order.Price = price.ToString("N6");
                }
                else
                {
                    price= decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString("N2"));
                    labelControl3.Text = price.ToString("N6");
                    order.Price=price.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
               
            }
        }

        #region 成员实现
        /// <summary>
        /// Fixed type key this panel reports through IMakerPanel.
        /// </summary>
        public string SecurityType
        {
            get { return "FXFWDExtension"; }
        }

        /// <summary>
        /// 报价对象
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            // Returns the stored order, which is null if the assigned value was not an FXFwdOrder.
            get
            {
                return order;
            }
            // The order of calls matters. initSummary reads the incoming values first. cal then
            // loads po and lastpx and fills the controls. LoadData needs the po and lastpx that
            // cal set. The as-cast leaves order null for any other IInquiryOrder type.
            set
            {
                order = value as FXFwdOrder;
                initSummary();
                cal();
                LoadData();
            }
        }

        //报价摘要
        private IList<SummaryRow> _dealSummary = null;
        /// <summary>
        /// Rebuilt on each InquiryOrder assignment. It is null before the first assignment.
        /// </summary>
        public IList<SummaryRow> DealSummary
        {
            get
            {
                return _dealSummary;
            }
        }

        /// <summary>
        /// Builds the label/value rows from the order as received, before cal or any edit. Spot
        /// shows the offer spot for side 1 and the bid spot otherwise, and the tenor row uses
        /// OffsetPoint as its value. Later edits to Price or OffsetPoint do not reach these rows
        /// until InquiryOrder is set again.
        /// </summary>
        void initSummary()
        {
            string valueDate = order.NoSides[0].SettlDate;
            //报价摘要 - Summary
            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", InquiryOrder.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", InquiryOrder.TakerGroup));
            //报价摘要 - Trader
            _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
            //报价摘要 - Deal
            _dealSummary.Add(new SummaryRow("Type:", "FWD"));
            _dealSummary.Add(new SummaryRow("TypeOfEvent:", "Extension"));
            _dealSummary.Add(new SummaryRow("", ""));
            // Reads "I Buy" for side 2 and "I Sell" otherwise, followed by the currency and
            // OrderQty to AmountDps places, for example "I Buy USD 1,000,000.00" with AmountDps 2.
            _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}", order.NoSides[0].Side == 2 ? "Buy" : "Sell", order.NoSides[0].Currency, string.Format("{0:N" + order.NoSides[0].AmountDps + "}", order.NoSides[0].OrderQty))));
            _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].Currency));
            _dealSummary.Add(new SummaryRow("Deal Amount:",string.Format("{0:N" + order.NoSides[0].AmountDps + "}", order.NoSides[0].OrderQty)));
            _dealSummary.Add(new SummaryRow("Instrument:", order.MDGroup));
            _dealSummary.Add(new SummaryRow("Spot:", order.NoSides[0].Side == 1 ? order.NoSides[0].OfferSpotRate.ToString() : order.NoSides[0].BidSpotRate.ToString()));
            _dealSummary.Add(new SummaryRow(order.NoSides[0].MaturityMonthYear+":", order.NoSides[0].OffsetPoint.ToString()));
            _dealSummary.Add(new SummaryRow("AllInRate:", order.Price));
            // SettlDate is cut as yyyyMMdd into yyyy/MM/dd, with the tenor appended in brackets.
            // It must be at least 8 characters long.
            _dealSummary.Add(new SummaryRow("Value Date:", valueDate.Substring(0, 4) + "/" + valueDate.Substring(4, 2) + "/" + valueDate.Substring(6, 2) + "(" + order.NoSides[0].MaturityMonthYear + ")"));
        }
        /// <summary>
        /// Loads what the panel needs for a new order, in this order: symbol dps, prior deal and
        /// lastpx, the title, then labels, prices, tenors and side-specific controls. InitControl
        /// runs last, so editors become editable only after InitPrice has filled them.
        /// </summary>
        private void cal()
        {
            if (order != null)
            {
                if (ISymbol == null)
                    ISymbol = SpringHelper.GetObject<ISymbol>("PairSymbol");
                fwdDps = ISymbol.GetFwdDps(order.Symbol);
                spotDps = ISymbol.GetDps(order.Symbol);
                // A prior deal must exist for this FatherExecId. lastpx falls back to 0 when the
                // deal has no Lastpx.
                po = ifwdBLLService.SelectDalretorDealFxfwdByFatherID(order.FatherExecId);
                lastpx = po.Lastpx.HasValue ? po.Lastpx.Value : 0;
                NoSideFwd noside = order.NoSides[0];
                string amt = string.Format("{0:N" + noside.AmountDps.ToString() + "}", noside.OrderQty);
                string dealtCcy = order.Symbol.Split('/')[0];
                string ctrCcy = order.Symbol.Split('/')[1];
                // The amount is attached to whichever currency of the pair the order is dealt in.
                // With Symbol USD/CNY, Currency USD, AmountDps 2 and OrderQty 1000000, a side 1
                // title starts "Bank Sells USD 1,000,000.00 vs CNY".
                if (noside.Currency.Equals(dealtCcy))
                {
                    dealtCcy = dealtCcy + " " + amt;
                }
                else
                {
                    ctrCcy = ctrCcy + " " + amt;
                }
                // The title ends with "@" and the order price, the part that changeTitlePrice
                // later replaces. noside.Side 1 reads as the bank selling, any other value as
                // buying.
                changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}", noside.Side == 1 ? "Sells" : "Buys", dealtCcy, ctrCcy, DateTime.ParseExact(noside.SettlDate, "yyyyMMdd", null).ToString("yyyy-MM-dd") + "(" + noside.MaturityMonthYear + ")", order.Price));
                InitLable(order);
                InitPrice(order);
                InitPeriod();
                InitControl(noside.Side);
            }          
        }
        /// <summary>
        /// Marshals to the UI thread through Invoke when needed. It then sets the three column
        /// headers from the symbol with '/' replaced by '.', plus the tenor, spot date and value
        /// date of the new leg. SpotDate and SettlDate must be yyyyMMdd.
        /// </summary>
        void InitLable(object obj)
        {
            if (this.InvokeRequired)
            {
                SimpleLable d = new SimpleLable(InitLable);
                this.Invoke(d, new object[] { obj });
            }
            else
            {
                FXFwdOrder order = obj as FXFwdOrder;
                NoSideFwd noside = order.NoSides[0];
                lbPairM.Text = order.Symbol.Replace("/", ".") + "-Market";
                lbPairC.Text = order.Symbol.Replace("/", ".") + "-Client";
                lbPairA.Text = order.Symbol.Replace("/", ".") + "-All In";
                lbSettlType.Text = order.NoSides[0].MaturityMonthYear;
                lbSpotDate.Text = DateTime.ParseExact(order.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
                lbValueDate.Text = DateTime.ParseExact(order.NoSides[0].SettlDate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
            }
        }
        /// <summary>
        /// True only while InitPrice writes the market values. Handlers that check it return at
        /// once.
        /// </summary>
        bool initFlag = false;
        /// <summary>
        /// Market prices and points are written with initFlag set, so their handlers do not
        /// recompute client values over the ones the order carries. The client-side values are
        /// written after initFlag is cleared, so any handlers they raise rederive margins, spreads
        /// and all-ins from the order's own figures.
        /// </summary>
        void InitPrice(object obj)
        {
            if (this.InvokeRequired)
            {
                SimplePrice d = new SimplePrice(InitPrice);
                this.Invoke(d, new object[] { obj });
            }
            else
            {
                FXFwdOrder order = obj as FXFwdOrder;
                NoSideFwd noside = order.NoSides[0];
                string formatstrf = "N" + fwdDps.ToString();
                initFlag = true;
                RefreshPrice(priceControl1, noside.MktBidPx.ToString(), noside.Dps);
                RefreshPrice(priceControl2, noside.MktOfferPx.ToString(), noside.Dps);
                RefreshPoint(pointControl1, noside.BidForwardPoint.ToString(formatstrf));
                RefreshPoint(pointControl2, noside.OfferForwardPoint.ToString(formatstrf));
                RefreshPoint(pointControl7, noside.offsetMarketBidFwdPoints2.ToString(formatstrf));
                RefreshPoint(pointControl8, noside.offsetMarketAskFwdPoints2.ToString(formatstrf));
                initFlag = false;
                RefreshPoint(pointControl4, order.NoSides[0].BidForwardPointPx.ToString(formatstrf));
                RefreshPoint(pointControl5, order.NoSides[0].OfferForwardPointPx.ToString(formatstrf));
                RefreshPrice(priceControl3, noside.BidSpotRate.ToString(), noside.Dps);
                RefreshPrice(priceControl4, noside.OfferSpotRate.ToString(), noside.Dps);
                RefreshPoint(pointControl10, noside.offsetClientBidFwdPoints2.ToString(formatstrf));
                RefreshPoint(pointControl11, noside.offsetClientAskFwdPoints2.ToString(formatstrf));
            }
        }
        /// <summary>
        /// Sets both PointValue and Value to the same string, first marshalling to the UI thread
        /// when called from another thread.
        /// </summary>
        void RefreshPoint(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl,string str)
        {
            if (this.InvokeRequired)
            {
                PointDel d = new PointDel(RefreshPoint);
                this.Invoke(d, new object[] { pointControl, str });
            }
            else
            {
                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }
        /// <summary>
        /// Recomputes one all-in as spot plus client points / 10^Dps and shows it with Dps + 2
        /// places: Dps 4, BidSpotRate 6.1495 and points 115 give 6.161000. Any str other than "Bid"
        /// or "Ask" does nothing. A changed label text runs that label's TextChanged handler, which
        /// redoes the adjusted price for the traded side.
        /// </summary>
        void RefreshAllin(string str)
        {
            if (this.InvokeRequired)
            {
                AllInDel d = new AllInDel(RefreshAllin);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                int dps = order.NoSides[0].Dps;
                string formatstrs = "{0:N" + (dps + 2).ToString() + "}";
                decimal div = decimal.Parse(Math.Pow(10, dps).ToString());
                if (str == "Bid")
                {
                    order.NoSides[0].BidAllIn = order.NoSides[0].BidSpotRate + order.NoSides[0].BidForwardPointPx / div;
                    lbBidAllIn.Text = string.Format(formatstrs, order.NoSides[0].BidAllIn);
                }
                else if (str == "Ask")
                {
                    order.NoSides[0].AskAllIn = order.NoSides[0].OfferSpotRate + order.NoSides[0].OfferForwardPointPx / div;
                    lbAskAllIn.Text = string.Format(formatstrs, order.NoSides[0].AskAllIn);
                }
            }
        }
        /// <summary>
        /// Splits a price into the two parts PriceControl shows. For Dps up to 2 the mask is N0 and
        /// the parts are the integer and fraction digits. Otherwise Value1 keeps the first Dps - 2
        /// decimals and Value2 the rest: with Dps 4, 6.1495 gives "6.14" and "95".
        /// </summary>
        void RefreshPrice(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl priceControl,string price,int dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDps d = new SimpleDps(RefreshPrice);
                this.Invoke(d, new object[] { priceControl, price, dps });
            }
            else
            {
                // N4 always leaves four decimals, so the Substring(0, dps - 2) below needs Dps of
                // 6 or less.
                price = string.Format("{0:N4}", decimal.Parse(price));
                priceControl.Price = price;
                if (dps <= 2)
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
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        // Value2 is whatever remains once Value1's text is removed. If nothing
                        // remains, it becomes "00".
                        string tmp = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(tmp))
                        {
                            priceControl.Value2 = tmp;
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
        /// Sets Dps on the four price controls, then switches on editing and sets colors for the
        /// order side. Side 1 opens the new-date ask controls (priceControl2/4, marginControl2,
        /// pointControl2/5/6) and the original-date bid controls (pointControl7/9/10), and shows
        /// the adjusted ask row. Any other side opens the mirror set and the adjusted bid row.
        /// </summary>
        void InitControl(int a)
        {
            if (this.InvokeRequired)
            {
                SimpleControl d = new SimpleControl(InitControl);
                this.Invoke(d, new object[] { a });
            }
            else
            {
                priceControl1.Dps = order.NoSides[0].Dps;
                priceControl2.Dps = order.NoSides[0].Dps;
                priceControl3.Dps = order.NoSides[0].Dps;
                priceControl4.Dps = order.NoSides[0].Dps;
                // Neither branch turns editing off or hides anything. Both rely on
                // InitializeComponent having started every editor disabled and both adjusted rows
                // hidden.
                if (a == 1)
                {
                    priceControl1.Color = "G";
                    priceControl2.Color = "Y";
                    priceControl2.EditEnable = true;
                    priceControl3.Color = "G";
                    priceControl4.Color = "C";
                    priceControl4.EditEnable = true;
                    marginControl1.Color = "G";
                    marginControl2.Color = "C";
                    marginControl2.EditEnable = true;
                    pointControl1.Color = "G";
                    pointControl2.Color = "Y";
                    pointControl2.EditEnable = true;
                    pointControl3.Color = "G2";
                    pointControl4.Color = "G";
                    pointControl5.Color = "C";
                    pointControl5.EditEnable = true;
                    pointControl6.Color = "C";
                    pointControl6.EditEnable = true;
                    lbBidAllIn.Appearance.BackColor = Color.LightGray;
                    lbAskAllIn.Appearance.BackColor = Color.OrangeRed;

                    pointControl7.Color = "Y";
                    pointControl7.EditEnable = true;
                    pointControl8.Color = "G";
                    pointControl9.Color = "Y";
                    pointControl9.EditEnable = true;
                    pointControl10.Color = "C";
                    pointControl10.EditEnable = true;
                    pointControl11.Color = "G";
                    pointControl12.Color = "G2";

                    // In both branches, the original-date all-in that the traded side compares
                    // with lastpx is the one colored OrangeRed.
                    lbBidAllInLast.Appearance.BackColor = Color.OrangeRed;
                    lbAskAllInLast.Appearance.BackColor = Color.LightGray;
                    pointControl17.Visible = true;
                    labelControl4.Visible = true;
                }
                else
                {
                    priceControl1.Color = "Y";
                    priceControl1.EditEnable = true;
                    priceControl2.Color = "G";
                    priceControl3.Color = "C";
                    priceControl3.EditEnable = true;
                    priceControl4.Color = "G";
                    marginControl1.Color = "Y";
                    marginControl1.EditEnable = true;
                    marginControl2.Color = "G";
                    pointControl1.Color = "Y";
                    pointControl1.EditEnable = true;
                    pointControl2.Color = "G";
                    pointControl3.Color = "Y";
                    pointControl3.EditEnable = true;
                    pointControl4.Color = "C";
                    pointControl4.EditEnable = true;
                    pointControl5.Color = "G";
                    pointControl6.Color = "G2";
                    lbBidAllIn.Appearance.BackColor = Color.OrangeRed;
                    lbAskAllIn.Appearance.BackColor = Color.LightGray;


                    pointControl7.Color = "G";
                    pointControl8.Color = "Y";
                    pointControl8.EditEnable = true;
                    pointControl9.Color = "G2";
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
        /// <summary>
        /// Signatures used to re-invoke each UI method on the control's own thread through Invoke.
        /// </summary>
        private delegate void SimpleLable(object obj);
        private delegate void SimplePrice(object obj);
        private delegate void SimpleDps(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl obj,string str,int a);
        private delegate void SimpleControl(int a);
        private delegate void PointDel(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl obj,string str);
        private delegate void AllInDel(string str);
        private delegate void SimpleBool(bool flag);
        /// <summary>
        /// 验证数据
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public bool ValidateValues(bool flag)
        {
            // Accepts the values for any flag.
            return true;
        }

        /// <summary>
        /// 设置客户端组件启用状态
        /// </summary>
        /// <param name="flag"></param>
        public void SetEnable(bool flag)
        {
            // Marshals to the UI thread when needed, then enables or disables the whole control
            // and its children at once.
            if (this.InvokeRequired)
            {
                SimpleBool b = new SimpleBool(SetEnable);
                this.Invoke(b, new object[] { flag });
            }
            else
            { 
                base.Enabled = flag;
            }
        }

        #endregion

        #region 事件行为

        /// <summary>
        /// Raised with the full title text whenever cal or changeTitlePrice builds one.
        /// </summary>
        public event ChangedStrDel ChangeTitle;
        string currentTitle;
        /// <summary>
        /// currentTitle is stored only when ChangeTitle has a subscriber, so changeTitlePrice
        /// depends on a handler being attached before cal runs.
        /// </summary>
        void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }
        /// <summary>
        /// 买卖
        /// </summary>
        public void changeTitlePrice()
        {
            // The Dps + 2 format matches the decimals of the all-in labels.
            string formatstrs = "{0:N" + (order.NoSides[0].Dps + 2).ToString() + "}";
            // Only the part of currentTitle after '@' is swapped for the new price text. The
            // order is used before its null check.
            currentTitle = currentTitle.Substring(0, currentTitle.IndexOf('@') + 1) + string.Format(formatstrs, order.Price);
            if (order != null)
            {
                NoSideFwd noside = order.NoSides[0];
                string amt = "{0:N" + noside.AmountDps.ToString() + "}";
                // OrderQty2 is the other leg at order.Price: multiplied when the order is dealt in
                // the base currency, divided otherwise, and 0 for a zero price. Formatting to
                // AmountDps and parsing back rounds it, so 1,000,000 at 6.156000 with AmountDps 2
                // gives 6,156,000.00.
                if (noside.Currency.Equals(order.Symbol.Split('/')[0]))
                    noside.OrderQty2 = decimal.Parse(string.Format(amt, noside.OrderQty * decimal.Parse(order.Price)));
                else
                    if (decimal.Parse(order.Price) != 0)
                        noside.OrderQty2 = decimal.Parse(string.Format(amt, noside.OrderQty / decimal.Parse(order.Price)));
                    else
                        noside.OrderQty2 = 0;
            }
            changeTitle(currentTitle);
        }
        #endregion

        # region 实时更新
        /// <summary>
        /// Pulls a fresh, uncached rate for the order's instrument group and recomputes market spot
        /// and forward points for both dates, keeping the spot margins and point spreads already
        /// entered. It needs IPrice, and the original-date lookup uses the tenor and date that
        /// LoadData stored.
        /// </summary>
        public void Lastest()
        {
            if (IPrice == null)
                return;
            int dps = order.NoSides[0].Dps;
            decimal div = decimal.Parse(Math.Pow(10, dps).ToString());
            FXFwdOrder tmpOrder = this.InquiryOrder as FXFwdOrder;
            // Exactly one rate panel group must have OfrGrpgNm equal to the order's MDGroup, or
            // Single throws.
            OfrGrpgTbl ratePanel = RatePanelStaticData.instrGrpIdDic.Values.Single(obj => InquiryOrder.MDGroup.Equals(obj.OfrGrpgNm));
            PriceParas paras = new PriceParas()
            {
                Instrument = ratePanel.OfrGrpgId,
                Symbol = order.Symbol,
                Type = "01",
                IsCache = false
            };
            OfrRate ofrRate = IPrice.GetNewPrice(paras);
            // Entries with BySlDrc_Cd "B" set the bid and "S" set the offer. Rates are rounded to
            // 4 places whatever the Dps, and client spot is rebuilt from the margin controls'
            // current text. If no entries come back, the stored market rates are shown again
            // unchanged.
            if (ofrRate != null && ofrRate.NOMDEntries != null && ofrRate.NOMDEntries.Count > 0)
            {
                foreach (var MDEntry in ofrRate.NOMDEntries)
                {
                    if ("B".Equals(MDEntry.BySlDrc_Cd))
                    {
                        if (MDEntry.Ofr_Prc.HasValue)
                        {
                            order.NoSides[0].MktBidPx = decimal.Round(MDEntry.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                            order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + decimal.Parse(marginControl1.Value) / div;
                        }
                    }
                    if ("S".Equals(MDEntry.BySlDrc_Cd))
                    {
                        if (MDEntry.Ofr_Prc.HasValue)
                        {
                            order.NoSides[0].MktOfferPx = decimal.Round(MDEntry.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                            order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + decimal.Parse(marginControl2.Value) / div;
                        }
                    }
                }
            }
            // If these raise PriceChanged, the priceControl1 and priceControl2 handlers rebuild
            // client spot in priceControl3 and priceControl4, since initFlag is clear here.
            RefreshPrice(priceControl1, order.NoSides[0].MktBidPx.ToString("N4"), dps);
            RefreshPrice(priceControl2, order.NoSides[0].MktOfferPx.ToString("N4"), dps);
            // The result holds bid points first and ask points second. The client points add the
            // spreads currently shown in pointControl3 and pointControl6.
            var point= spUtils.SetFwdPoints(tmpOrder, ratePanel, tenorUtil, ValueDateDic);
            order.NoSides[0].BidForwardPoint = point[0];
            order.NoSides[0].OfferForwardPoint = point[1];
            order.NoSides[0].BidForwardPointPx = order.NoSides[0].BidForwardPoint + decimal.Parse(pointControl3.Value);
            order.NoSides[0].OfferForwardPointPx = order.NoSides[0].OfferForwardPoint + decimal.Parse(pointControl6.Value);
            RefreshPoint(pointControl1,order.NoSides[0].BidForwardPoint.ToString());
            RefreshPoint(pointControl2, order.NoSides[0].OfferForwardPoint.ToString());

            // ma and date come from LoadData, so these points follow the prior deal's tenor and
            // settle date rather than the new leg's.
            var point2 = spUtils.SetFwdPoints2(tmpOrder, ratePanel, tenorUtil, ValueDateDic, ma, date);
            // The original-date market points are taken from point2, the original-date result.
            order.NoSides[0].offsetMarketBidFwdPoints2 = point2[0];
            order.NoSides[0].offsetMarketAskFwdPoints2 = point2[1];
            order.NoSides[0].offsetClientBidFwdPoints2 = order.NoSides[0].offsetMarketBidFwdPoints2 + decimal.Parse(pointControl9.Value);
            order.NoSides[0].offsetClientAskFwdPoints2 = order.NoSides[0].offsetMarketAskFwdPoints2 + decimal.Parse(pointControl12.Value);
            // Pushing the client points into pointControl10 and pointControl11 lets their handlers
            // refresh the original-date all-ins and, for the traded side, the adjusted price.
            RefreshPoint(pointControl10, order.NoSides[0].offsetClientBidFwdPoints2.ToString("N2"));
            RefreshPoint(pointControl11, order.NoSides[0].offsetClientAskFwdPoints2.ToString("N2"));
        }
        #endregion
        #region 期限
        public delegate void PeriodDel(string[] str);

        /// <summary>
        /// Builds the tenor list: every tenor whose StdDdlnInd is "1", except ON, TN, SN and SPOT,
        /// with TOD, TOM and 1D placed first. Union keeps first-seen order and already drops
        /// duplicates.
        /// </summary>
        void InitPeriod()
        {
            List<string> normalPeriod = RatePanelStaticData.trmNmDic.Where(entry => "1".Equals(entry.Value.StdDdlnInd)).Select(obj => obj.Key).ToList();
            List<string> specialPeriod = new List<string>() { "ON", "TN", "SN", "SPOT" };
            List<string> dailyPeriod = new List<string>() { "TOD", "TOM", "1D" };
            List<string> customperiod = normalPeriod.Where(key => specialPeriod.ToList().Contains(key) ? false: true).ToList();
            customperiod = dailyPeriod.Union(customperiod).Distinct().ToList();
            setPeriodDel(customperiod.ToArray());
        }
        /// <summary>
        /// 期限
        /// </summary>
        /// <param name="str"></param>
        private void setPeriodDel(string[] str)
        {
            // Marshals to the UI thread, then rebuilds ValueDateDic and tenorUtil together.
            // Repeated names and "Broken" are skipped, every other name gets its date from
            // ValueDate, and "Today" is added last with the current local date in yyyy/MM/dd
            // unless the list already contains it.
            if (this.InvokeRequired)
            {
                PeriodDel b = new PeriodDel(setPeriodDel);
                this.Invoke(b, new object[] { str});
            }
            else
            {
                ValueDateDic.Clear();
                tenorUtil.Clear();
                foreach (var item in str)
                {
                    if (!ValueDateDic.ContainsKey(item))
                    {
                        if (!item.Equals("Broken"))
                        {
                            string d = ValueDate(order.Symbol, item);
                            ValueDateDic.Add(item, d);
                            tenorUtil.AddDate(d, item);
                        }
                    }
                }
                if (!ValueDateDic.ContainsKey("Today"))
                {
                    string d = DateTime.Now.ToString("yyyy/MM/dd");
                    ValueDateDic.Add("Today", d);
                    tenorUtil.AddDate(d, "Today");
                }
            }
        }
        private string ValueDate(string pair, string period)
        {
            string str = "";
            return str;
        }
        #endregion

        #region lable click
        /// <summary>
        /// Clicking one of these labels moves keyboard focus to the label, away from whichever
        /// editor held it.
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
        /// The prior deal's tenor and yyyyMMdd settle date, set in LoadData and read by Lastest.
        /// </summary>
        string ma;
        string date;
        #endregion

        /// <summary>
        /// Raised whenever RefreshAllin("Bid") changes the bid all-in text. For side 2 this keeps
        /// the adjusted bid price, labelControl3 and OffsetPoint in step with every bid spot,
        /// margin or point change, using the same rule as the pointControl4 handler and
        /// pointControl4's shown points.
        /// </summary>
        private void lbBidAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == 2)
            {
                decimal tmpD = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                decimal tmpFWD = (lastpx - decimal.Parse(lbAskAllInLast.Text));
                decimal price;
                price = 0;
                if (tmpFWD > 0)
                {
                    price = decimal.Parse(lbBidAllIn.Text) - tmpFWD;
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - tmpFWD * tmpD).ToString("N2"));
                    labelControl3.Text = price.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Round((decimal.Parse(pointControl4.Value) - tmpFWD * tmpD), 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = price;
                    order.Price = price.ToString("N6");
                }
                else
                {
                    price = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString("N2"));
                    labelControl3.Text = price.ToString("N6");
                    order.Price = price.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }

            }    
        }

        /// <summary>
        /// Raised whenever RefreshAllin("Ask") changes the ask all-in text. For side 1 this keeps
        /// the adjusted ask price, labelControl4, AskAllIn and OffsetPoint in step with ask spot,
        /// margin and point edits.
        /// </summary>
        private void lbAskAllIn_TextChanged(object sender, EventArgs e)
        {

            if (order.Side == 1)
            {
                // The same rule as the pointControl5 handler, using a 10^Dps scale for the
                // gap.
                decimal tmpD = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                decimal tmpFWD = (lastpx - decimal.Parse(lbBidAllInLast.Text));
                decimal price;
                price = 0;
                if (tmpFWD < 0)
                {
                    price = decimal.Parse(lbAskAllIn.Text) - tmpFWD;
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - tmpFWD * tmpD).ToString("N2"));
                    labelControl4.Text = price.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Round((decimal.Parse(pointControl5.Value) - tmpFWD * tmpD), 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = price;
                    order.Price = price.ToString("N6");
                }
                else
                {
                    price = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString("N2"));
                    labelControl4.Text = price.ToString("N6");
                    order.Price = price.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }

            }
        }
    }
}
