/*
 * Drives a maker panel for an optional forward order at a point in time: it shows market and
 * client spot rates, forward points and all-in rates next to the figures of an earlier fill, and
 * works out the rate to quote. Assigning InquiryOrder runs the whole load: initSummary builds the
 * summary rows, cal fetches the earlier fill through IFwdBLLService and fills the controls,
 * InitPeriod builds the tenor-to-value-date table, and LoadData shows the fill and what remains of
 * it. After that, each edit to a price, margin or point control recomputes its partner control and
 * the fields of order.NoSides[0]. The all-in labels then feed a side-specific rule that sets
 * order.Price and offsetpoint. Lastest pulls fresh spot and forward quotes through IPrice and
 * SetFwdPointUtils and pushes them into the same controls, while pairs of bool flags and initFlag
 * keep linked handlers from writing back into each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.Quariro.Utils.UI.UserControls;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd.Model;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Brivalin.Common;
using Easychart.Finance;
using Easychart.Finance.DataProvider;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.Common.Core;
using Ats.Model.DataManager.StaticData;

namespace Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd.Maker
{
    public partial class MOptionalFwdTimeUI : XtraUserControl, IMakerPanel
    {
        /// <summary>
        /// Service used for the fill lookup in cal and the date roll in ValueDate; it has to be set
        /// before InquiryOrder is assigned, because the setter calls cal straight away.
        /// </summary>
        private IFwdBLLService ifwdBLLService = null;
        private int orderHeight;
        private int orderWidth;
        /// <summary>
        /// Pricing source resolved in the constructor; Lastest returns without doing anything while
        /// it is null.
        /// </summary>
        private Brivalin.Common.Price.IPrice IPrice = null;
        /// <summary>
        /// Summary panel for the earlier fill; the constructor places it in tableLayoutPanel9,
        /// which spans the top row, and LoadData fills it.
        /// </summary>
        private DealSummaryUI summaryUI = new DealSummaryUI();
        /// <summary>
        /// Rate of the earlier fill, set by cal from po.Lastpx (0 when absent) and rounded to 6
        /// places in LoadData. It converts remaining amounts in LoadData and is the reference that
        /// the side rules compare with the last all-in rates.
        /// </summary>
        decimal lastpx = 0;
        /// <summary>
        /// While true, the handlers of the market price and point controls return at once, so
        /// InitPrice can load stored values without each load recomputing linked controls and the
        /// order.
        /// </summary>
        private bool initFlag = false;
        private decimal BidForwardPoint2 = 0;
        private decimal OfferForwardPoint2 = 0;
        /// <summary>
        /// Tenor and settle date of the earlier fill, kept by LoadData and passed to SetFwdPoints2
        /// in Lastest.
        /// </summary>
        string ma = null;
        string date = null;
        /// <summary>
        /// Last title raised through ChangeTitle; changeTitlePrice rewrites the part after '@', so
        /// it needs changeTitle to have stored a title first, which happens only when ChangeTitle
        /// has a subscriber.
        /// </summary>
        string currentTitle=null;


        #region private data

        /// <summary>
        /// Re-entry guards for pairs of linked point controls: 3 with 4, 5 with 6, 9 with 10, 11
        /// with 12. Each handler sets its flag while it refreshes its partner, and the partner's
        /// handler skips its write-back while that flag is set, so a refresh that raises the
        /// partner's event cannot bounce back.
        /// </summary>
        private bool ispoint3Changed = false;
        private bool ispoint7Changed = false;
        private bool ispoint8Changed = false;
        private bool ispoint9Changed = false;
        private bool ispoint12Changed = false;
        private bool ispoint4Changed = false;
        private bool ispoint5Changed = false;
        private bool ispoint6Changed = false;
        private bool ispoint10Changed = false;
        private bool ispoint11Changed = false;

        /// <summary>
        /// The order being quoted; every handler reads and writes its first side, NoSides[0], so it
        /// must be set, with at least one side, before any control event fires.
        /// </summary>
        private FXOptionalFwdOrder order = null;
        private IList<SummaryRow> _dealSummary = null;

        /// <summary>
        /// po is the earlier fill linked to the order by FatherExecId, loaded in cal. The price and
        /// margin guards pair up as isPrice3Changed with isMargin1Changed and isPrice4Changed with
        /// isMargin2Changed, and work the same way as the point flags.
        /// </summary>
        private DalretorDealFxfwd po = null; private bool isPrice1Changed = false;
        private bool isPrice2Changed = false;
        private bool isPrice3Changed = false;
        private bool isPrice4Changed = false;
        private bool isMargin1Changed = false;
        private bool isMargin2Changed = false;
        /// <summary>
        /// Computes forward points for Lastest from the tenor table that setPeriodDel builds in
        /// ValueDateDic and tenorUtil.
        /// </summary>
        SetFwdPointUtils spUtils = new SetFwdPointUtils();
        #endregion


        

        #region public data
        /// <summary>
        /// DalretorServer端fwdService 入口
        /// </summary>
        public IFwdBLLService IFwdBLLService { get { return ifwdBLLService; } set { ifwdBLLService = value; } }
        public int OrderHeight { get { return orderHeight; } set { orderHeight = value; } }


        public int OrderWidth { get { return orderWidth; } set { orderWidth = value; } }




        #endregion


        /// <summary>
        /// Maps each tenor name to its value date text; cleared and rebuilt each time InitPeriod
        /// runs, and passed to SetFwdPoints and SetFwdPoints2 together with tenorUtil.
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        Brivalin.DalreTor.Plugin.Trading.Utils.TenorUtil tenorUtil=new TenorUtil();
        /// <summary>
        /// InitializeComponent must run first so the controls exist before their events are hooked.
        /// Only pointControl1 to 12 get handlers here; pointControl13 to 18 are only written to by
        /// code.
        /// </summary>
        public MOptionalFwdTimeUI()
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
            initIPrice();
            // The summary panel goes into the top-row table after the designer layout is built.
            tableLayoutPanel9.Controls.Add(summaryUI);

        }



        /// <summary>
        /// Shows the earlier fill and what is left of it after this order; nothing happens unless
        /// both order and po are set. side turns po.Side "A" into "2" and any other value into "1".
        /// In each of the four branches below, an order amount equal to the remaining amount on the
        /// matching leg, or OrderQty2 equal to the other leg, clears both legs to zero; otherwise
        /// the order amount is taken off one leg and the other is recomputed from lastpx.
        /// </summary>
        private void LoadData()
        {
            if (order != null)
            {
                if (po != null)
                {
                    string side = "1";
                    if (po.Side == "A")
                        side = "2";
                    decimal paidQty = 0;
                    decimal paidQty2 = 0;
                   
                    paidQty = po.Lastqty.HasValue ? po.Lastqty.Value : 0;
                    paidQty2 = po.Calculatedccylastqty.HasValue ? po.Calculatedccylastqty.Value : 0;
                    decimal Remaininglastqty = po.Remaininglastqty.HasValue ? po.Remaininglastqty.Value : 0;
                    decimal Remainingcallastqty = po.Remainingcallastqty.HasValue ? po.Remainingcallastqty.Value : 0;
                    // Rounds half away from zero to 6 places, so 6.1234565 becomes 6.123457; the
                    // converted legs below use this rounded rate.
                    lastpx = Math.Round(lastpx, 6, MidpointRounding.AwayFromZero);
                    // Order dealt in the quote currency (the part of Symbol after '/'): the
                    // remaining legs below are converted by dividing by lastpx, giving 0 when
                    // lastpx is 0.
                    if (order.NoSides[0].Currency != order.Symbol.Split('/')[0])
                    {
                        if (po.Currency == order.Symbol.Split('/')[0])
                        {
                            if (order.NoSides[0].OrderQty == Remainingcallastqty || order.NoSides[0].OrderQty2 == Remaininglastqty)
                            {
                                Remaininglastqty = 0;
                                Remainingcallastqty = 0;
                            }
                            else
                            {
                                // In this branch the order's quantity is taken off the
                                // Remainingcallastqty leg, and the other leg is that amount
                                // divided by lastpx, rounded to 2 places. For example, 1,000,000
                                // left minus 400,000 gives 600,000; at 6.1200 that is 98,039.22.
                                // If lastpx is 0, which is what cal() sets when the fill has no
                                // Lastpx, the other leg is 0.
                                Remainingcallastqty = Remainingcallastqty - order.NoSides[0].OrderQty;
                                Remaininglastqty = lastpx != 0 ? Math.Round(Remainingcallastqty / lastpx, 2, MidpointRounding.AwayFromZero) : 0;
                            }
                        }
                        else
                        {
                            // Here po is not in the base currency, so the order amount comes off
                            // Remaininglastqty and Remainingcallastqty becomes that amount divided
                            // by lastpx.
                            if (order.NoSides[0].OrderQty == Remaininglastqty || order.NoSides[0].OrderQty2 == Remainingcallastqty)
                            {
                                Remaininglastqty = 0;
                                Remainingcallastqty = 0;
                            }
                            else
                            {
                                Remaininglastqty = Remaininglastqty - order.NoSides[0].OrderQty;
                                Remainingcallastqty = lastpx != 0 ? Math.Round(Remaininglastqty / lastpx, 2, MidpointRounding.AwayFromZero) : 0;
                            }
                        }
                    }
                    else
                    {
                        // Order dealt in the base currency: the other leg is found by multiplying
                        // by lastpx, so a zero lastpx gives a zero leg. For example 500,000 left
                        // minus 200,000 is 300,000, and at 6.1200 the other leg is 1,836,000.00.
                        if (po.Currency == order.Symbol.Split('/')[0])
                        {
                            if (order.NoSides[0].OrderQty == Remaininglastqty || order.NoSides[0].OrderQty2 == Remainingcallastqty)
                            {
                                Remaininglastqty = 0;
                                Remainingcallastqty = 0;
                            }
                            else
                            {
                                Remaininglastqty = Remaininglastqty - order.NoSides[0].OrderQty;
                                Remainingcallastqty = Math.Round(Remaininglastqty * lastpx, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // po not in the base currency: the order amount comes off
                            // Remainingcallastqty and Remaininglastqty becomes that amount times
                            // lastpx.
                            if (order.NoSides[0].OrderQty == Remainingcallastqty || order.NoSides[0].OrderQty2 == Remaininglastqty)
                            {
                                Remaininglastqty = 0;
                                Remainingcallastqty = 0;
                            }
                            else
                            {
                                Remainingcallastqty = Remainingcallastqty - order.NoSides[0].OrderQty;
                                Remaininglastqty = Math.Round(Remainingcallastqty * lastpx, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                    }

                    // paidQty and paidQty2 are the filled amounts of po, 0 when absent; they are
                    // passed unchanged and are not reduced by this order.
                    summaryUI.SetDeal1(po.Execid, order.LastModifyDate, po.Settldate, paidQty, paidQty2, lastpx, order.Symbol, side, po.Currency);

                    // The two remaining amounts are passed in reverse order when po's currency is
                    // not the base currency of the pair.
                    if (po.Currency == order.Symbol.Split('/')[0])
                    {
                        summaryUI.SetDeal(Remaininglastqty, Remainingcallastqty);
                    }
                    else
                    {
                        summaryUI.SetDeal(Remainingcallastqty, Remaininglastqty);
                    }
                   

                 
                    summaryUI.Dock = DockStyle.Fill;
                    lbSettlTypeLast.Text = po.Maturitymonthyear;
                    // Kept for Lastest, which passes the fill's tenor and settle date to
                    // SetFwdPoints2.
                    ma = po.Maturitymonthyear;
                    date=po.Settldate;
                    // Settldate must be an eight-digit yyyyMMdd string or ParseExact throws;
                    // 20131016 is shown as 2013/10/16.
                    lbValueDateLast.Text = DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
                }
            }
        }


        private void MOptionalFwdTimeUI_Load(object sender, EventArgs e)
        {

        }




 

        /// <summary>
        /// Looks up the pricer registered as "PricingHandler" through SpringHelper; if this yields
        /// null, Lastest does nothing.
        /// </summary>
        private void initIPrice()
        {
            IPrice = SpringHelper.GetObject<Brivalin.Common.Price.IPrice>("PricingHandler");
        }



        /// <summary>
        /// Market bid points edited: the client bid points are the market points plus the spread
        /// shown in pointControl3, for example 13.71 + -5.00 = 8.71, shown with two decimals in
        /// pointControl4.
        /// </summary>
        private void pointControl1_ValueChanged(string temp)
        {
            if (initFlag)
                return;
            order.NoSides[0].BidForwardPoint = decimal.Parse(temp);
            order.NoSides[0].BidForwardPoint2 = order.NoSides[0].BidForwardPoint + decimal.Parse(pointControl3.Value);
            RefreshPoint(pointControl4, order.NoSides[0].BidForwardPoint2.ToString("N2"));
        }

        /// <summary>
        /// Offer counterpart, adding the spread in pointControl6 and writing pointControl5; the sum
        /// is passed without N2 formatting, so it keeps the scale that decimal addition gives.
        /// </summary>
        private void pointControl2_ValueChanged(string temp)
        {
            if (initFlag)
                return;
            order.NoSides[0].OfferForwardPoint = decimal.Parse(temp);
            order.NoSides[0].OfferForwardPoint2 = order.NoSides[0].OfferForwardPoint + decimal.Parse(pointControl6.Value);
            RefreshPoint(pointControl5, order.NoSides[0].OfferForwardPoint2.ToString());
        }

        /// <summary>
        /// Bid spread edited. The spread is stored even while loading, since this handler does not
        /// check initFlag. Unless pointControl4's handler caused this call, the client bid points
        /// are rebuilt as market plus spread and the all-in bid is refreshed.
        /// </summary>
        private void pointControl3_ValueChanged(string temp)
        {

            order.NoSides[0].MarketFwdSpread = decimal.Parse(temp);
            if (!ispoint4Changed)
            {
                ispoint3Changed = true;
                order.NoSides[0].BidForwardPoint2 = order.NoSides[0].BidForwardPoint + decimal.Parse(temp);
                RefreshPoint(pointControl4, order.NoSides[0].BidForwardPoint2.ToString());
                RefreshAllin("Bid");
                ispoint3Changed = false;
            }

        }

        /// <summary>
        /// Offset row, bid side: the market offset points plus the spread in pointControl9 give the
        /// client offset points in pointControl10, whose handler recomputes the last all-in bid.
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
        /// Ask-side counterpart: adds pointControl12's spread and writes pointControl11.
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
        /// Bid offset spread edited; unless pointControl10's handler started this change, the
        /// client offset points are rebuilt as market offset points plus this spread.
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
        /// Ask offset spread, kept in offsetClientFwdSpread2; unless pointControl11's handler
        /// started this, the client ask offset points are rebuilt from the market ask offset
        /// points.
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
        /// Client bid points edited. Unless the spread handler started this, they are stored and
        /// the spread is backed out as client minus market, for example 8.71 - 13.71 = -5.00, and
        /// the all-in bid is refreshed. The side 2 block below runs on every call made outside
        /// loading, even when the guard skipped the first part.
        /// </summary>
        private void pointControl4_ValueChanged(string temp)
        {
            if (initFlag)
                return;
            if (!ispoint3Changed)
            {
                ispoint4Changed = true;
                order.NoSides[0].BidForwardPoint2 = decimal.Parse(temp);
                RefreshPoint(pointControl3, (order.NoSides[0].BidForwardPoint2 - order.NoSides[0].BidForwardPoint).ToString());
                RefreshAllin("Bid");
                ispoint4Changed = false;

            }
            // On side 2, pointdif is the fill rate (lastpx) minus the fill's all-in ask. When it
            // is positive, that difference is taken off the all-in bid and turned into points at a
            // 10^Dps. For example, with Dps 4, lastpx 6.1300, last ask 6.1290, pointdif 0.0010:
            // 10 points come off, and the all-in falls by 0.0010. Otherwise order.Price and
            // BidAllIn take the all-in bid as it is.
            if (order.Side == 2)
            {
                decimal pow = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                decimal pointdif = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal allin = 0;
                if (pointdif > 0)
                {
                    allin = decimal.Parse(lbBidAllIn.Text) -  pointdif;
                    RefreshPoint(pointControl16, (decimal.Parse(temp) - pointdif * pow).ToString("N2"));
                    labelControl3.Text = allin.ToString("N6");
                    // offsetpoint holds the adjusted points rounded half away from zero to 2
                    // places, the same number shown in pointControl16.
                    order.NoSides[0].offsetpoint = Math.Round((decimal.Parse(temp) - pointdif * pow), 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
                else
                {
                    allin = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(temp).ToString("N2"));
                    labelControl3.Text = allin.ToString("N6");
                    // In this branch offsetpoint is read back from pointControl16's Value, so it
                    // holds the value that control keeps after the refresh.
                    order.NoSides[0].offsetpoint = decimal.Parse(pointControl16.Value);
                    order.NoSides[0].BidAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
            }
        }
        /// <summary>
        /// Client offer points edited. This mirrors the bid handler: it backs out the offer spread
        /// into pointControl6 and refreshes the all-in ask, then on side 1 sets the quoted ask.
        /// </summary>
        private void pointControl5_ValueChanged(string temp)
        {
            if (initFlag)
                return;
            if (!ispoint6Changed)
            {
                ispoint5Changed = true;
                order.NoSides[0].OfferForwardPoint2 = decimal.Parse(temp);
                RefreshPoint(pointControl6, (order.NoSides[0].OfferForwardPoint2 - order.NoSides[0].OfferForwardPoint).ToString());
                RefreshAllin("Ask");
                ispoint5Changed = false;
            }

            // Side 1 quotes the ask; the last fill's bid all-in is highlighted, and pointControl17
            // and labelControl4 show the result.
            if (order.Side == 1)
            {

                lbBidAllInLast.Appearance.BackColor = Color.OrangeRed;
                decimal pow = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                decimal pointdif = lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal allin = 0;
                // On side 1, pointdif = lastpx minus the fill's all-in bid. When it is negative,
                // subtracting it raises the all-in ask. For example, lastpx 6.1200 and last bid
                // 6.1215 give -0.0015, so 15 points and 0.0015 are added. A gap of zero or more
                // quotes the all-in ask as it is.
                if (pointdif < 0)
                {
                    allin = decimal.Parse(lbAskAllIn.Text) - pointdif;
                    //如果差价小于0所以用+
                    pointControl17.Visible = true;
                    RefreshPoint(pointControl17, (decimal.Parse(temp) - pointdif * pow).ToString("N2"));
                    labelControl4.Visible = true;
                    labelControl4.Text = allin.ToString("N6");
                    // For the -0.0015 case at Dps 4 with 13.88 points, 13.88 - (-0.0015 × 10000)
                    // gives 28.88, which is stored rounded to 2 places and matches pointControl17.
                    order.NoSides[0].offsetpoint = Math.Round((decimal.Parse(temp) - pointdif * pow), 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
                else
                {
                    allin = decimal.Parse(lbAskAllIn.Text);
                    pointControl17.Visible = true;
                    RefreshPoint(pointControl17, decimal.Parse(temp).ToString("N2"));
                    labelControl4.Visible = true;
                    labelControl4.Text = allin.ToString("N6");
                    order.NoSides[0].offsetpoint = decimal.Parse(pointControl17.Value);
                    order.NoSides[0].AskAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
            }

        }

        /// <summary>
        /// Offer spread edited and kept in ClientFwdSpread. Unless pointControl5's handler caused
        /// this, the client offer points become the market offer points plus the spread and the
        /// all-in ask is refreshed.
        /// </summary>
        private void pointControl6_ValueChanged(string temp)
        {



            order.NoSides[0].ClientFwdSpread = decimal.Parse(temp);
            if (!ispoint5Changed)
            {
                ispoint6Changed = true;
                order.NoSides[0].OfferForwardPoint2 = order.NoSides[0].OfferForwardPoint + decimal.Parse(temp);
                RefreshPoint(pointControl5, order.NoSides[0].OfferForwardPoint2.ToString());
                RefreshAllin("Ask");
                ispoint6Changed = false;
            }
        }
        /// <summary>
        /// Market bid rate edited: the client bid rate is the market rate plus the margin, given in
        /// points, divided by 10^Dps. For example, 6.1288 with margin -5 at Dps 4 gives 6.1283,
        /// formatted with Dps decimals and pushed to priceControl3.
        /// </summary>
        private void priceControl1_PriceChanged(string obj)
        {
            if (initFlag)
                return;
            isPrice1Changed = true;
            order.NoSides[0].MktBidPx = decimal.Parse(obj);
            //刷新控件小数位数
            int dps = order.NoSides[0].Dps;
            string s = "{0:N" + dps.ToString() + "}";

            //pow 用于保证乘10的次幂时 数据的尾位不会发生丢失
            decimal pow = decimal.Parse(Math.Pow(10, dps).ToString());
            order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + (decimal.Parse(marginControl1.Value) / pow);
            RefreshPrice(priceControl3, string.Format(s, order.NoSides[0].BidSpotRate), dps);
            isPrice1Changed = false;
        }

        /// <summary>
        /// Offer counterpart, using marginControl2 and writing priceControl4.
        /// </summary>
        private void priceControl2_PriceChanged(string obj)
        {
            if (initFlag)
                return;
            isPrice2Changed = true;
            order.NoSides[0].MktOfferPx = decimal.Parse(obj);
            //刷新控件小数位数
            int dps = order.NoSides[0].Dps;
            string s = "{0:N" + dps.ToString() + "}";

            //pow 用于保证乘10的次幂时 数据的尾位不会发生丢失
            decimal pow = decimal.Parse(Math.Pow(10, dps).ToString());
            order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + (decimal.Parse(marginControl2.Value) / pow);
            RefreshPrice(priceControl4, string.Format(s, order.NoSides[0].OfferSpotRate), dps);
            isPrice2Changed = false;
        }

        /// <summary>
        /// Client bid rate edited. Unless the margin handler caused this, the margin is recomputed
        /// in points as (client - market) × 10^Dps, for example (6.1283 - 6.1288) × 10000 = -5,
        /// shown with no decimals, and the all-in bid is refreshed. This handler does not check
        /// initFlag.
        /// </summary>
        private void priceControl3_PriceChanged(string obj)
        {
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                order.NoSides[0].BidSpotRate = decimal.Parse(obj);
                int dps = order.NoSides[0].Dps;
                decimal pow = decimal.Parse(Math.Pow(10, dps).ToString());
                decimal margin = (order.NoSides[0].BidSpotRate - order.NoSides[0].MktBidPx) * pow;
                marginControl1.Value = string.Format("{0:N0}", margin);
                RefreshAllin("Bid");
                isPrice3Changed = false;
            }
        }

        /// <summary>
        /// Offer counterpart, writing marginControl2 and refreshing the all-in ask.
        /// </summary>
        private void priceControl4_PriceChanged(string obj)
        {
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                order.NoSides[0].OfferSpotRate = decimal.Parse(obj);
                int dps = order.NoSides[0].Dps;
                decimal pow = decimal.Parse(Math.Pow(10, dps).ToString());
                decimal margin = (order.NoSides[0].OfferSpotRate - order.NoSides[0].MktOfferPx) * pow;
                marginControl2.Value = string.Format("{0:N0}", margin);
                RefreshAllin("Ask");
                isPrice4Changed = false;
            }
        }

        /// <summary>
        /// Bid margin edited and kept as BidVolumeMargin. Unless priceControl3's handler caused
        /// this, the client bid rate is rebuilt as the market rate plus margin / 10^Dps and the
        /// all-in bid is refreshed.
        /// </summary>
        private void marginControl1_ValueChanged(string temp)
        {
            order.NoSides[0].BidVolumeMargin = decimal.Parse(temp);
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                int dps = order.NoSides[0].Dps;
                string s = "{0:N" + dps.ToString() + "}";
                decimal pow = decimal.Parse(Math.Pow(10, dps).ToString());
                order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + (decimal.Parse(temp) / pow);
                RefreshPrice(priceControl3, string.Format(s, order.NoSides[0].BidSpotRate), dps);
                RefreshAllin("Bid");
                isMargin1Changed = false;
            }
        }

        /// <summary>
        /// Offer counterpart, kept as OfferVolumeMargin and feeding priceControl4 and the all-in
        /// ask.
        /// </summary>
        private void marginControl2_ValueChanged(string temp)
        {
            order.NoSides[0].OfferVolumeMargin = decimal.Parse(temp);
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                int dps = order.NoSides[0].Dps;
                string s = "{0:N" + dps.ToString() + "}";
                decimal pow = decimal.Parse(Math.Pow(10, dps).ToString());
                order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + (decimal.Parse(temp) / pow);
                RefreshPrice(priceControl4, string.Format(s, order.NoSides[0].OfferSpotRate), dps);
                RefreshAllin("Ask");
                isMargin2Changed = false;
            }
        }

        /// <summary>
        /// Fixed key naming the order type of this panel.
        /// </summary>
        public string SecurityType
        {
            get { return "FXOPTFWDTime"; }
        }

        public IInquiryOrder InquiryOrder
        {
            get { return order; }
            // Setting the order runs the whole load in sequence. LoadData needs po and lastpx from
            // cal, so cal must come first. initSummary reads order.NoSides at once, so the value
            // must be a FXOptionalFwdOrder.
            set
            {
                order = value as FXOptionalFwdOrder;
               
                initSummary();
                cal();
                InitPeriod();
                LoadData();
            }
        }

        /// <summary>
        /// Null until InquiryOrder has been set once; each set replaces the list.
        /// </summary>
        public IList<SummaryRow> DealSummary
        {
            get { return _dealSummary; }
        }

        /// <summary>
        /// Builds label and value rows from the order as it stands when assigned, before cal and
        /// the price controls have recomputed anything. Amounts use AmountDps decimals, so 1000000
        /// with AmountDps 2 reads "1,000,000.00", and side 1 reads "Buy" and shows the offer spot
        /// while other sides show the bid spot.
        /// </summary>
        private void initSummary()
        {
            string settlDate = order.NoSides[0].SettlDate;
            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", InquiryOrder.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", "Client"));
            _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", "Trader"));
            _dealSummary.Add(new SummaryRow("Type:", "FXOPTFWD"));
            _dealSummary.Add(new SummaryRow("TypeOfEvent:", "FXOPTFWDTime"));
            _dealSummary.Add(new SummaryRow("", ""));
            _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}", order.NoSides[0].Side == 1 ? "Buy" : "Sell", order.NoSides[0].Currency, string.Format("{0:N" + order.NoSides[0].AmountDps + "}", order.NoSides[0].OrderQty))));
            _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].Currency));
            _dealSummary.Add(new SummaryRow("Deal Amount:", string.Format("{0:N" + order.NoSides[0].AmountDps + "}", order.NoSides[0].OrderQty)));
            _dealSummary.Add(new SummaryRow("Instrument:", order.MDGroup));
            _dealSummary.Add(new SummaryRow("Spot:", order.NoSides[0].Side == 1 ? order.NoSides[0].OfferSpotRate.ToString() : order.NoSides[0].BidSpotRate.ToString()));
            _dealSummary.Add(new SummaryRow(order.NoSides[0].MaturityMonthYear + ":", order.NoSides[0].offsetpoint.ToString()));
            _dealSummary.Add(new SummaryRow("AllInRate:", order.Price));
            // SettlDate needs at least 8 characters; 20131016 with tenor 1M becomes
            // "2013/10/16(1M)".
            _dealSummary.Add(new SummaryRow("Value Date:", settlDate.Substring(0, 4) + "/" + settlDate.Substring(4, 2) + "/" + settlDate.Substring(6, 2) + "(" + order.NoSides[0].MaturityMonthYear + ")"));
        }

        private void cal()
        {
            if (order != null)
            {
                po = ifwdBLLService.SelectDalretorDealFxfwdByFatherID(order.FatherExecId);
                lastpx = po.Lastpx.HasValue ? po.Lastpx.Value : 0;
                NoSideOptionalFwd noSideFxfwd = order.NoSides[0];
                string amount = string.Format("{0:N" + noSideFxfwd.AmountDps + "}", noSideFxfwd.OrderQty);
                string ccy1 = order.Symbol.Split('/')[0];
                string ccy2 = order.Symbol.Split('/')[1];
                if (noSideFxfwd.Currency.Equals(ccy1))
                {
                    ccy1 = ccy1 + " " + amount;
                }
                else
                {
                    ccy2 = ccy2 + " " + amount;
                }
                //刷新标题
                changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}", noSideFxfwd.Side == 1 ? "Sells" : "Buys", ccy1, ccy2, DateTime.ParseExact(noSideFxfwd.SettlDate, "yyyyMMdd", null).ToString("yyyy-MM-dd") + "(" + noSideFxfwd.MaturityMonthYear + ")", order.Price));
                
                InitLable(order);
                InitPrice(order);
                InitPeriod();
                InitControl(noSideFxfwd.Side);
            }
        }

        /// <summary>
        /// Each UI helper below follows one pattern: called off the UI thread, it re-invokes itself
        /// through Control.Invoke, which blocks until the UI thread has run it; otherwise it does
        /// the work directly.
        /// </summary>
        private delegate void SimpleLable(Object obj);

        /// <summary>
        /// Sets the three pair headers, turning "USD/CNY" into "USD.CNY-Market" and so on, plus the
        /// tenor, spot date and value date; both dates must be yyyyMMdd.
        /// </summary>
        private void InitLable(Object obj)
        {
            if (this.InvokeRequired)
            {
                SimpleLable simple = new SimpleLable(InitLable);
                this.Invoke(simple, new Object[] { obj });
            }
            else
            {
                FXOptionalFwdOrder order = obj as FXOptionalFwdOrder;
                var nosideFxfwd = order.NoSides[0];
                lbPairM.Text = order.Symbol.Replace("/", ".") + "-Market";
                lbPairC.Text = order.Symbol.Replace("/", ".") + "-Client";
                lbPairA.Text = order.Symbol.Replace("/", ".") + "-All In";
                lbSettlType.Text = order.NoSides[0].MaturityMonthYear;
                lbSpotDate.Text = DateTime.ParseExact(order.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
                lbValueDate.Text = DateTime.ParseExact(order.NoSides[0].SettlDate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
            }
        }

        private delegate void SimplePrice(Object obj);

        /// <summary>
        /// Loads the stored market rates and points with initFlag set, so their handlers do
        /// nothing. initFlag is cleared before the client offset points and client rates are
        /// loaded, so the handlers of pointControl10 and 11 and of priceControl3 and 4 are not
        /// blocked and can recompute the last all-in rates, margins and order.Price.
        /// </summary>
        private void InitPrice(Object obj)
        {
            if (this.InvokeRequired)
            {
                SimplePrice simple = new SimplePrice(InitPrice);
                this.Invoke(simple, new Object[] { obj });
            }
            else
            {
                FXOptionalFwdOrder order = obj as FXOptionalFwdOrder;
                var nosideFxfwd = order.NoSides[0];
                initFlag = true;
                RefreshPrice(priceControl1, nosideFxfwd.MktBidPx.ToString(), nosideFxfwd.Dps);
                RefreshPrice(priceControl2, nosideFxfwd.MktOfferPx.ToString(), nosideFxfwd.Dps);
                RefreshPoint(pointControl1, nosideFxfwd.BidForwardPoint.ToString());
                RefreshPoint(pointControl2, nosideFxfwd.OfferForwardPoint.ToString());
                RefreshPoint(pointControl4, nosideFxfwd.BidForwardPoint2.ToString());
                RefreshPoint(pointControl5, nosideFxfwd.OfferForwardPoint2.ToString());
                RefreshPoint(pointControl7, nosideFxfwd.offsetMarketBidFwdPoints2.ToString());
                RefreshPoint(pointControl8, nosideFxfwd.offsetMarketAskFwdPoints2.ToString());
                initFlag = false;
                RefreshPoint(pointControl10, nosideFxfwd.offsetClientBidFwdPoints2.ToString());
                RefreshPoint(pointControl11, nosideFxfwd.offsetClientAskFwdPoints2.ToString());

                RefreshPrice(priceControl3, nosideFxfwd.BidSpotRate.ToString(), nosideFxfwd.Dps);
                RefreshPrice(priceControl4, nosideFxfwd.OfferSpotRate.ToString(), nosideFxfwd.Dps);
            }
        }

        private delegate void PointDel(PointControl obj, string str);

        /// <summary>
        /// Writes the same text to both PointValue and Value.
        /// </summary>
        private void RefreshPoint(PointControl pointControl, string str)
        {
            if (this.InvokeRequired)
            {
                PointDel simple = new PointDel(RefreshPoint);
                this.Invoke(simple, new Object[] { pointControl, str });
            }
            else
            {
                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }

        private delegate void AllInDel(string str);

        /// <summary>
        /// Rebuilds one all-in rate as the spot rate plus client forward points / 10^Dps, shown
        /// with Dps + 2 decimals. At Dps 4, 6.1283 + 8.71 / 10000 = 6.129171. Text other than "Bid"
        /// or "Ask" changes nothing. A changed label text raises TextChanged, whose handler applies
        /// the side rule to order.Price.
        /// </summary>
        private void RefreshAllin(string str)
        {
            if (this.InvokeRequired)
            {
                AllInDel simple = new AllInDel(RefreshAllin);
                this.Invoke(simple, new Object[] { str });
            }
            else
            {
                int dps = order.NoSides[0].Dps;
                string s = "{0:N" + (dps + 2).ToString() + "}";
                decimal pow = decimal.Parse(Math.Pow(10, dps).ToString());
                if (str == "Bid")
                {
                    order.NoSides[0].BidAllIn = order.NoSides[0].BidSpotRate + order.NoSides[0].BidForwardPoint2 / pow;
                    lbBidAllIn.Text = string.Format(s, order.NoSides[0].BidAllIn);
                }
                else if (str == "Ask")
                {
                    order.NoSides[0].AskAllIn = order.NoSides[0].OfferSpotRate + order.NoSides[0].OfferForwardPoint2 / pow;
                    lbAskAllIn.Text = string.Format(s, order.NoSides[0].AskAllIn);
                }
            }


        }

        private delegate void SimpleDps(PriceControl obj, string str1, int a);

        /// <summary>
        /// Splits a rate into a large and a small part for the price control, after first fixing it
        /// at 4 decimals. With Dps 2 or less the split is at the decimal point. Otherwise Value1
        /// keeps Dps - 2 of the four decimals and Value2 takes what remains, so 6.1288 at Dps 4
        /// gives "6.12" and "88"; Value2 falls back to "00" when nothing is left.
        /// </summary>
        private void RefreshPrice(PriceControl priceControl, string price, int dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDps simple = new SimpleDps(RefreshPrice);
                this.Invoke(simple, new Object[] { priceControl, price, dps });
            }
            else
            {
                price = string.Format("{0:N4}", decimal.Parse(price));
                priceControl.Price = price;
                if (dps <= 2)
                {
                    priceControl.PriceMask = "N0";
                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split(new char[] { '.' })[0];
                        priceControl.Value2 = price.Split(new char[] { '.' })[1];
                    }
                    else
                        priceControl.Value1 = price;
                }
                else
                {
                    priceControl.PriceMask = "f" + (dps - 2);

                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split(new char[] { '.' })[0] + "." + price.Split(new char[] { '.' })[1].Substring(0, dps - 2);
                        // t1 is the text left after removing Value1 from the formatted rate.
                        string t1 = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(t1))
                        {
                            priceControl.Value2 = t1;
                        }
                        else
                            priceControl.Value2 = "00";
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
        /// Applies Dps to the four price controls, then sets colours and editable flags by side.
        /// Side 1 opens the offer-side controls plus the bid offset row (pointControl7, 9 and 10)
        /// and shows pointControl17 and labelControl4. Any other side opens the bid-side controls
        /// plus the ask offset row (pointControl8, 11 and 12) and shows pointControl16 and
        /// labelControl3.
        /// </summary>
        private void InitControl(int a)
        {
            if (this.InvokeRequired)
            {
                SimpleControl simple = new SimpleControl(InitControl);
                this.Invoke(simple, new Object[] { a });
            }
            else
            {
                priceControl1.Dps = order.NoSides[0].Dps;
                priceControl2.Dps = order.NoSides[0].Dps;
                priceControl3.Dps = order.NoSides[0].Dps;
                priceControl4.Dps = order.NoSides[0].Dps;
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

                    //远期客户远期报价
                    pointControl7.Color = "Y";
                    pointControl7.EditEnable = true;
                    pointControl8.Color = "G";

                    pointControl9.Color = "Y";
                    pointControl9.EditEnable = true;
                    pointControl10.Color = "C";
                    pointControl10.EditEnable = true;

                    pointControl11.Color = "G";
                    pointControl12.Color = "G2";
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

                    //远期客户远期报价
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
        /// Accepts every call without checking anything.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }

        private delegate void SimpleBool(bool flag);

        /// <summary>
        /// Enables or disables the whole panel on the UI thread.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool simple = new SimpleBool(SetEnable);
                this.Invoke(simple, new Object[] { flag });
            }
            else
                this.Enabled = flag;
        }

        public event ChangedStrDel ChangeTitle;
        /// <summary>
        /// Raises ChangeTitle only when something is subscribed, and only then remembers the text
        /// in currentTitle.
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
        /// Replaces everything after '@' in the current title with order.Price and recomputes the
        /// counter amount OrderQty2 from it, rounded to AmountDps by formatting and parsing back.
        /// Dealt in the base currency, 1,000,000 × 6.129171 gives 6,129,171.00. Otherwise OrderQty
        /// is divided by the price, and a zero price gives 0. order.Price must parse as a decimal.
        /// </summary>
        public void changeTitlePrice()
        {
            string s = "{0:N" + (order.NoSides[0].Dps + 2).ToString() + "}";
            currentTitle = currentTitle.Substring(0, currentTitle.IndexOf('@') + 1) + string.Format(s, order.Price);
            if (order != null)
            {
                NoSideOptionalFwd noSideFxfwd = order.NoSides[0];
                string amount = "{0:N" + noSideFxfwd.AmountDps + "}";
                if (noSideFxfwd.Currency.Equals(order.Symbol.Split('/')[0]))
                {
                    noSideFxfwd.OrderQty2 = decimal.Parse(string.Format(amount, noSideFxfwd.OrderQty * decimal.Parse(order.Price)));
                }
                else
                {
                    if (decimal.Parse(order.Price) != 0)
                    {
                        noSideFxfwd.OrderQty2 = decimal.Parse(string.Format(amount, noSideFxfwd.OrderQty / decimal.Parse(order.Price)));
                    }
                    else
                    {
                        noSideFxfwd.OrderQty2 = 0;
                    }
                }
            }
            changeTitle(currentTitle);
        }

        #region Lastest

        /// <summary>
        /// Refreshes the panel from live prices. Live spot entries are taken as client rates
        /// rounded to 4 places, and the market rates come from taking the margin off: live 6.12834
        /// with margin -5 at Dps 4 gives client 6.1283 and market 6.1288. Entries other than "B"
        /// and "S" are ignored.
        /// </summary>
        public void Lastest()
        {
            if (IPrice == null)
                return;
            int dps = order.NoSides[0].Dps;
            #region  Quote

            //pow 用于保证乘10的次幂时 数据的尾位不会发生丢失
            decimal pow = decimal.Parse(Math.Pow(10, dps).ToString());
            // quote_spot

            FXOptionalFwdOrder inquiryOrder = InquiryOrder as FXOptionalFwdOrder;
            // Single needs exactly one instrument group whose name equals MDGroup and throws when
            // there are none or several.
            Ats.Model.Blender.OfrGrpgTbl instrGrp = Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.RatePanelStaticData.instrGrpIdDic.Values.Single(obj => InquiryOrder.MDGroup.Equals(obj.OfrGrpgNm));
            string Instrument = instrGrp.OfrGrpgId;
            Brivalin.Common.Price.PriceParas para = new Brivalin.Common.Price.PriceParas() { Instrument = Instrument, Symbol = order.Symbol, Type = "01", IsCache = false };
            Ats.Model.Pricing.OfrRate quote_spot = IPrice.GetNewPrice(para);
            if (quote_spot != null && quote_spot.NOMDEntries != null && quote_spot.NOMDEntries.Count > 0)
            {
                foreach (Ats.Model.Pricing.MDEntrie md in quote_spot.NOMDEntries)
                {
                    if ("B".Equals(md.BySlDrc_Cd))
                    {
                        if (md.Ofr_Prc.HasValue)
                        {
                            order.NoSides[0].BidSpotRate = Math.Round(md.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                            order.NoSides[0].MktBidPx = order.NoSides[0].BidSpotRate - (decimal.Parse(marginControl1.Value) / pow);
                        }
                    }
                    if ("S".Equals(md.BySlDrc_Cd))
                    {
                        if (md.Ofr_Prc.HasValue)
                        {
                            order.NoSides[0].OfferSpotRate = Math.Round(md.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                            order.NoSides[0].MktOfferPx = order.NoSides[0].OfferSpotRate - (decimal.Parse(marginControl2.Value) / pow);
                        }
                    }
                }
            }
            RefreshPrice(priceControl1, order.NoSides[0].MktBidPx.ToString("N4"), dps);
            RefreshPrice(priceControl2, order.NoSides[0].MktOfferPx.ToString("N4"), dps);
            #endregion


            #region 市场远期报价

            // Forward points come from a temporary FXFwdOrder that carries only the symbol, settle
            // date and tenor. The two returned points are taken as client bid and offer, and the
            // market points come from taking off the spreads in pointControl3 and pointControl6.
            FXFwdOrder fxfwdOrder = new FXFwdOrder();
            fxfwdOrder.Symbol = inquiryOrder.Symbol;
            fxfwdOrder.NoSides = new List<NoSideFwd>();
            NoSideFwd nosideFxfwd = new NoSideFwd();
            fxfwdOrder.NoSides.Add(nosideFxfwd);
            nosideFxfwd.SettlDate = inquiryOrder.NoSides[0].SettlDate;
            nosideFxfwd.MaturityMonthYear = inquiryOrder.NoSides[0].MaturityMonthYear;
            List<decimal> pointList = spUtils.SetFwdPoints(fxfwdOrder, instrGrp, tenorUtil, ValueDateDic);
            order.NoSides[0].BidForwardPoint2 = pointList[0];
            order.NoSides[0].OfferForwardPoint2 = pointList[1];
            order.NoSides[0].BidForwardPoint = order.NoSides[0].BidForwardPoint2 - decimal.Parse(pointControl3.Value);
            order.NoSides[0].OfferForwardPoint = order.NoSides[0].OfferForwardPoint2 - decimal.Parse(pointControl6.Value);
            RefreshPoint(pointControl1, order.NoSides[0].BidForwardPoint.ToString());
            RefreshPoint(pointControl2, order.NoSides[0].OfferForwardPoint.ToString());

            #endregion

            // The offset row uses the fill's tenor and date kept by LoadData; the results go to
            // pointControl10 and 11, whose handlers rebuild the last all-in rates.
            List<decimal> point2 = spUtils.SetFwdPoints2(fxfwdOrder, instrGrp, tenorUtil, ValueDateDic,ma,date);
            RefreshPoint(pointControl10, point2[0].ToString("N2"));
            RefreshPoint(pointControl11, point2[1].ToString("N2"));
        }
        #endregion


        #region 期限
        /// <summary>
        /// Builds the tenor list from the keys of trmNmDic marked "1", leaving out ON, TN, SN and
        /// SPOT and placing TOD, TOM and 1D first. Union keeps the first list's order and drops
        /// repeats, so {ON, TOM, 1W, 1M} becomes {TOD, TOM, 1D, 1W, 1M}.
        /// </summary>
        private void InitPeriod()
        {
            List<string> list = Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.RatePanelStaticData.trmNmDic.Where(entry => "1".Equals(entry.Value.StdDdlnInd)).Select(obj => obj.Key).ToList();
            List<string> defaultList = new string[] { "TOD", "TOM", "1D" }.ToList();
            List<string> customList = list.Where(key => !(new string[] { "ON", "TN", "SN", "SPOT" }.ToList().Contains(key))).ToList();
            customList = defaultList.Union(customList).Distinct().ToList();
            setPeriodDel(customList.ToArray());
        }

        public delegate void PeriodDel(String[] str);

        /// <summary>
        /// Rebuilds ValueDateDic and tenorUtil together so that both hold the same tenors. Repeated
        /// names and "Broken" are skipped, and "Today" is added with the current date when absent.
        /// The local date hides the field of the same name, so the field keeps the fill's date.
        /// </summary>
        private void setPeriodDel(String[] str)
        {

            if (this.InvokeRequired)
            {
                PeriodDel simple = new PeriodDel(setPeriodDel);
                this.Invoke(simple, new Object[] { str });
            }
            else
            {
                ValueDateDic.Clear();
                tenorUtil.Clear();
                foreach (string s in str)
                {
                    if (!ValueDateDic.ContainsKey(s))
                    {
                        if (!s.Equals("Broken"))
                        {
                            string date = ValueDate(order.Symbol, s);
                            ValueDateDic.Add(s, date);
                            tenorUtil.AddDate(date, s);
                        }
                    }
                }
                if (!ValueDateDic.ContainsKey("Today"))
                {
                    string date = DateTime.Now.ToString("yyyy/MM/dd");
                    ValueDateDic.Add("Today", date);
                    tenorUtil.AddDate(date, "Today");
                }
            }
        }

        /// <summary>
        /// Uses the order's trade date, or today's date as yyyyMMdd. "Broken" and "Today" return
        /// that text unchanged; other tenors go through AdvanceDate and come back as yyyy/MM/dd in
        /// invariant format. tradate must parse as an int.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string valueDate = "";
            string tradate = "";
            if (order.TradeDate != null)
            {
                tradate = order.TradeDate;
            }
            else
            {
                tradate = DateTime.Now.ToString("yyyyMMdd");
            }
            if ("Broken".Equals(period) || "Today".Equals(period))
            {
                valueDate = tradate;
            }
            else
            {
                valueDate = ifwdBLLService.AdvanceDate(pair, int.Parse(tradate), period).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
            return valueDate;
        }

        #endregion

        /// <summary>
        /// Clicking a label gives it focus; the click handlers that follow do the same for their
        /// own labels.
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
        /// Client bid offset points edited. Unless the spread handler started this, the spread in
        /// pointControl9 is recomputed as client minus market. The last bid all-in is then the
        /// points / 10^Dps plus the client bid spot, for example 8.71 / 10000 + 6.1283 = 6.129171.
        /// On side 1 this figure feeds the same ask rule as pointControl5_ValueChanged, using the
        /// points in pointControl5.
        /// </summary>
        void pointControl10_ValueChanged(string obj)
        {
            if (initFlag)
                return;
            if (!ispoint9Changed)
            {
                ispoint10Changed = true;
                order.NoSides[0].offsetClientBidFwdPoints2 = decimal.Parse(obj);
                RefreshPoint(pointControl9, (order.NoSides[0].offsetClientBidFwdPoints2 - order.NoSides[0].offsetMarketBidFwdPoints2).ToString());
                ispoint10Changed = false;
            }

            int dps = order.NoSides[0].Dps;
            decimal pow = decimal.Parse(Math.Pow(10, dps).ToString());
            decimal allin = decimal.Parse(obj) / pow + order.NoSides[0].BidSpotRate;
            lbBidAllInLast.Text = allin.ToString("N6");
            if (order.Side == 1)
            {
                decimal pointdif = lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal allin1 = 0;
                if (pointdif < 0)
                {
                    allin1 = decimal.Parse(lbAskAllIn.Text) - pointdif;
                    //如果差价小于0所以用+
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - pointdif * pow).ToString("N2"));
                    order.NoSides[0].offsetpoint = Math.Round((decimal.Parse(pointControl5.Value) - pointdif * pow), 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = allin1;
                    order.Price = allin1.ToString("N6");
                }
                else
                {
                    allin1 = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString("N2"));
                    order.NoSides[0].offsetpoint = decimal.Parse(pointControl17.Value);
                    order.NoSides[0].AskAllIn = allin1;
                    order.Price = allin1.ToString("N6");
                }
                labelControl4.Text = allin1.ToString("N6");

            }
        }
        /// <summary>
        /// Ask counterpart: rebuilds the spread in pointControl12 and the last ask all-in from the
        /// client offer spot, then on side 2 applies the bid rule with the points in pointControl4.
        /// </summary>
        void pointControl11_ValueChanged(string obj)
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
            decimal pow = decimal.Parse(Math.Pow(10, dps).ToString());
            lbAskAllInLast.Text = (decimal.Parse(obj) / pow + order.NoSides[0].OfferSpotRate).ToString("N6");
            if (order.Side == 2)
            {
                decimal pointdif = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal allin = 0;
                if (pointdif > 0)
                {
                    allin = decimal.Parse(lbBidAllIn.Text) - pointdif;
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - pointdif * pow).ToString("N2"));
                    order.NoSides[0].offsetpoint = Math.Round((decimal.Parse(pointControl4.Value) - pointdif * pow), 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
                else
                {
                    allin = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString("N2"));
                    order.NoSides[0].offsetpoint = decimal.Parse(pointControl16.Value);
                    order.NoSides[0].BidAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
                labelControl3.Text = allin.ToString("N6");
            }
        }

        /// <summary>
        /// Runs whenever the all-in bid text changes. On side 2 it reapplies the bid rule with the
        /// points in pointControl4 and shows pointControl16 and labelControl3. It reads order.Side
        /// directly, so it relies on an order being set before the text changes.
        /// </summary>
        private void lbBidAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == 2)
            {
                decimal pow = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                lbAskAllInLast.Appearance.BackColor = Color.OrangeRed;
                decimal pointdif = lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal allin = 0;
                if (pointdif > 0)
                {
                    allin = decimal.Parse(lbBidAllIn.Text) - pointdif;
                    pointControl16.Visible = true;
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - pointdif * pow).ToString("N2"));
                    labelControl3.Visible = true;
                    labelControl3.Text = allin.ToString("N6");
                    order.NoSides[0].offsetpoint = Math.Round((decimal.Parse(pointControl4.Value) - pointdif * pow), 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
                else
                {
                    allin = decimal.Parse(lbBidAllIn.Text);
                    pointControl16.Visible = true;
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString("N2"));
                    labelControl3.Visible = true;
                    labelControl3.Text = allin.ToString("N6");
                    order.NoSides[0].offsetpoint = decimal.Parse(pointControl16.Value);
                    order.NoSides[0].BidAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
            }
        }

        /// <summary>
        /// Side 1 counterpart for the all-in ask: compares lastpx with the last bid all-in and sets
        /// the quoted ask, offsetpoint and order.Price, using the points in pointControl5.
        /// </summary>
        private void lbAskAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == 1)
            {

                lbBidAllInLast.Appearance.BackColor = Color.OrangeRed;
                decimal pow = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                decimal pointdif = lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal allin = 0;
                if (pointdif < 0)
                {
                    allin = decimal.Parse(lbAskAllIn.Text) - pointdif;
                    //如果差价小于0所以用+
                    pointControl17.Visible = true;
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - pointdif * pow).ToString("N2"));
                    labelControl4.Visible = true;
                    labelControl4.Text = allin.ToString("N6");
                    order.NoSides[0].offsetpoint = Math.Round((decimal.Parse(pointControl5.Value) - pointdif * pow), 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
                else
                {
                    allin = decimal.Parse(lbAskAllIn.Text);
                    pointControl17.Visible = true;
                    RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString("N2"));
                    labelControl4.Visible = true;
                    labelControl4.Text = allin.ToString("N6");
                    order.NoSides[0].offsetpoint = decimal.Parse(pointControl17.Value);
                    order.NoSides[0].AskAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
            }
        }
    }
}
