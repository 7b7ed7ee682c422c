/*
 * Runs an FX forward maker panel: once an order is assigned through InquiryOrder, it fills the
 * labels, market and client prices and forward points, builds the deal summary and title, and
 * opens one side for editing. On each side, market spot plus margin/10^dps gives the client spot,
 * market forward points plus a spread give the client forward points, and client spot plus those
 * points/10^dps gives the all-in rate, which is written back into NoSides[0]. Paired handlers
 * update each other's controls and use bool flags so that a change coming from the partner is not
 * pushed back. Lastest and Lastest1 fetch fresh quotes from the IPrice resolved at Load, and fall
 * back to broken-date points built from the tenor value dates prepared by InitPeriod.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model;
using Brivalin.DalreTor.Plugin.Trading.Price;
using RatePanel = Brivalin.DalreTor.Plugin.Trading.Price.RatePanel;
using DevExpress.XtraEditors;
using Brivalin.Common.Core;
using Brivalin.Common.Price;
using Brivalin.Common.Utils;

namespace Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Maker
{
    public partial class MFwdUI : XtraUserControl, IMakerPanel
    {
        /// <summary>
        /// Service used by ValueDate to roll a pair's trade date forward by a tenor.
        /// </summary>
        IFwdBLLService ifwdBLLService;
        /// <summary>
        /// Must be assigned before InquiryOrder. Setting the order runs cal, then InitPeriod and
        /// ValueDate, and that path calls AdvanceDate on this service for every tenor.
        /// </summary>
        public IFwdBLLService IFwdBLLService
        {
            get { return ifwdBLLService; }
            set { ifwdBLLService = value; }
        }
        /// <summary>
        /// Stored for the host to read back; nothing in this class uses it for layout.
        /// </summary>
        private int orderHeight;
        public int OrderHeight
        {
            set { orderHeight = value; }
            get { return orderHeight; }
        }
        private int orderWidth;
        public int OrderWidth
        {
            set { orderWidth = value; }
            get { return orderWidth; }
        }

        /// <summary>
        /// Stays null until the Load event resolves it, so Lastest and Lastest1 return early if
        /// they are called before the control has loaded.
        /// </summary>
        Brivalin.Common.Price.IPrice IPrice = null;
        /// <summary>
        /// Computes broken-date and long-tenor forward points from the tenor value dates held in
        /// ValueDateDic and tenorUtil.
        /// </summary>
        Model.SetFwdPointUtils spUtils = new Model.SetFwdPointUtils();
        /// <summary>
        /// Maps each tenor name to its value date as yyyy/MM/dd. setPeriodDel rebuilds it, and
        /// SetFwdPoint and SetFwdPoint2 receive it as input.
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        Utils.TenorUtil tenorUtil = new Utils.TenorUtil();
        /// <summary>
        /// Handlers are attached after InitializeComponent, so the designer's sample values do not
        /// trigger them. The IPrice lookup is left until Load.
        /// </summary>
        public MFwdUI()
        {
            InitializeComponent();
            priceControl1.PriceChanged += priceControl1_PriceChanged;
            priceControl2.PriceChanged += priceControl2_PriceChanged;
            priceControl3.PriceChanged += priceControl3_PriceChanged;
            priceControl4.PriceChanged += priceControl4_PriceChanged;
            marginControl1.ValueChanged += marginControl1_ValueChanged;
            marginControl2.ValueChanged += marginControl2_ValueChanged;

            pointControl1.ValueChanged += pointControl1_ValueChanged;
            pointControl2.ValueChanged+=pointControl2_ValueChanged;
            pointControl3.ValueChanged+=pointControl3_ValueChanged;
            pointControl4.ValueChanged += pointControl4_ValueChanged;
            pointControl5.ValueChanged+=pointControl5_ValueChanged;
            pointControl6.ValueChanged+=pointControl6_ValueChanged;
            Load += MFwdUI_Load;
        }

        void MFwdUI_Load(object sender, EventArgs e)
        {
            initIPrice();
        }

        /// <summary>
        /// Resolves the pricing service by the object name "PricingHandler" through
        /// SpringHelper.GetObject.
        /// </summary>
        void initIPrice()
        {
            IPrice=Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.Common.Price.IPrice>("PricingHandler");
        }
        bool ispoint1Changed = false;
        /// <summary>
        /// Handles a new market bid forward point. The client bid point is this point plus the
        /// spread shown in pointControl3, for example 13.71 + 5.00 = 18.71, and the result is
        /// pushed into pointControl4. It returns at once while InitPrice is loading the initial
        /// values.
        /// </summary>
        void pointControl1_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint1Changed = true;

            // Decimal.Parse throws on text that is not a number, so the control's Value must hold
            // a parseable number.
            order.NoSides[0].BidForwardPoint = Decimal.Parse(temp);
            order.NoSides[0].BidForwardPointPx = order.NoSides[0].BidForwardPoint + Decimal.Parse(pointControl3.Value);
            RefreshPoint(pointControl4, order.NoSides[0].BidForwardPointPx.ToString());

            ispoint1Changed = false;
        }
        bool ispoint2Changed = false;
        /// <summary>
        /// Offer-side twin of pointControl1_ValueChanged. It adds the client spread from
        /// pointControl6 and refreshes pointControl5.
        /// </summary>
        void pointControl2_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint2Changed = true;

            order.NoSides[0].OfferForwardPoint = Decimal.Parse(temp);
            order.NoSides[0].OfferForwardPointPx = order.NoSides[0].OfferForwardPoint + Decimal.Parse(pointControl6.Value);
            RefreshPoint(pointControl5, order.NoSides[0].OfferForwardPointPx.ToString());

            ispoint2Changed = false;
        }
        
        bool ispoint3Changed = false;
        /// <summary>
        /// Handles a change to the bid-side spread. MarketFwdSpread is recorded on every call. The
        /// client bid point is recomputed only when the change did not come from
        /// pointControl4_ValueChanged, which sets ispoint4Changed while it writes the
        /// back-calculated spread into this control.
        /// </summary>
        void pointControl3_ValueChanged(string temp)
        {
            order.NoSides[0].MarketFwdSpread = Decimal.Parse(temp);

            if (!ispoint4Changed)
            {
                ispoint3Changed = true;

                // The single spread value is copied to both the market bid and the market ask
                // spread fields.
                order.NoSides[0].MktAskFwd1Spread = order.NoSides[0].MktBidFwd1Spread = Decimal.Parse(temp);
                order.NoSides[0].BidForwardPointPx = order.NoSides[0].BidForwardPoint + Decimal.Parse(temp);
                RefreshPoint(pointControl4, order.NoSides[0].BidForwardPointPx.ToString());
                RefreshAllin("Bid");

                ispoint3Changed = false;
            }
            
        }
        bool ispoint4Changed = false;
        /// <summary>
        /// Handles a direct edit of the client bid forward point. The spread is back-calculated as
        /// the client point minus the market point, for example 18.71 - 13.71 = 5.00, and written
        /// to pointControl3. The ispoint4Changed flag stops that write from recomputing the client
        /// point again.
        /// </summary>
        void pointControl4_ValueChanged(string temp)
        {
            if (!ispoint3Changed)
            {
                ispoint4Changed = true;

                // The flag is set before this assignment, so if refreshing pointControl3 re-enters
                // pointControl3_ValueChanged, that handler only records the spread.
                order.NoSides[0].BidForwardPointPx = Decimal.Parse(temp);
                RefreshPoint(pointControl3, (order.NoSides[0].BidForwardPointPx - order.NoSides[0].BidForwardPoint).ToString());
                RefreshAllin("Bid");

                ispoint4Changed = false;
            }
            
        }
        bool ispoint5Changed = false;
        /// <summary>
        /// Offer-side twin of pointControl4_ValueChanged. It back-calculates the client spread into
        /// pointControl6 and refreshes the ask all-in.
        /// </summary>
        void pointControl5_ValueChanged(string temp)
        {
            if (!ispoint6Changed)
            {
                ispoint5Changed = true;

                order.NoSides[0].OfferForwardPointPx = Decimal.Parse(temp);
                RefreshPoint(pointControl6, (order.NoSides[0].OfferForwardPointPx - order.NoSides[0].OfferForwardPoint).ToString());
                RefreshAllin("Ask");

                ispoint5Changed = false;
            }
            
        }
        bool ispoint6Changed = false;
        /// <summary>
        /// Offer-side twin of pointControl3_ValueChanged. ClientFwdSpread is recorded on every
        /// call, and the client offer point is recomputed unless pointControl5 caused the change.
        /// </summary>
        void pointControl6_ValueChanged(string temp)
        {
            order.NoSides[0].ClientFwdSpread = Decimal.Parse(temp);

            if (!ispoint5Changed)
            {
                ispoint6Changed = true;

                // The one spread value is copied to both the client bid and the client ask spread
                // fields.
                order.NoSides[0].ClientBidFwd1Spread = order.NoSides[0].ClientAskFwd1Spread = Decimal.Parse(temp);
                order.NoSides[0].OfferForwardPointPx = order.NoSides[0].OfferForwardPoint + Decimal.Parse(temp);
                RefreshPoint(pointControl5, order.NoSides[0].OfferForwardPointPx.ToString());
                RefreshAllin("Ask");

                ispoint6Changed = false;
            }
            
        }

        bool isPrice1Changed = false;
        /// <summary>
        /// Handles a new market bid spot. The client bid spot is the market price plus the margin
        /// in pips divided by 10^dps: with dps 4, 6.1288 + 5/10000 = 6.1293. The result is shown in
        /// priceControl3 with dps decimals. It is skipped while InitPrice is loading.
        /// </summary>
        void priceControl1_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice1Changed = true;

            order.NoSides[0].MktBidPx = Decimal.Parse(obj);

            int dps = order.NoSides[0].Dps;
            string dpsMaskStr = "{0:N" + dps.ToString() + "}";
            // Math.Pow returns a double, so it is parsed back into a decimal. For dps 4 this gives
            // exactly 10000.
            Decimal multiDps = Decimal.Parse(Math.Pow(10, dps).ToString());
            order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + (Decimal.Parse(marginControl1.Value) / multiDps);
            RefreshPrice(priceControl3, string.Format(dpsMaskStr, order.NoSides[0].BidSpotRate), dps);

            isPrice1Changed = false;
            
        }
        bool isPrice2Changed = false;
        /// <summary>
        /// Offer-side twin of priceControl1_PriceChanged. It uses marginControl2 and refreshes
        /// priceControl4.
        /// </summary>
        void priceControl2_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice2Changed = true;

            order.NoSides[0].MktOfferPx = Decimal.Parse(obj);
            int dps = order.NoSides[0].Dps;
            string dpsMaskStr = "{0:N" + dps.ToString() + "}";
            Decimal multiDps = Decimal.Parse(Math.Pow(10, dps).ToString());
            order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + (Decimal.Parse(marginControl2.Value) / multiDps);
            RefreshPrice(priceControl4, string.Format(dpsMaskStr, order.NoSides[0].OfferSpotRate), dps);

            isPrice2Changed = false;
        }
        bool isPrice3Changed = false;
        bool isMargin1Changed = false;
        /// <summary>
        /// Handles a direct edit of the client bid spot. The margin is back-calculated in pips as
        /// (client - market) * 10^dps, for example (6.1293 - 6.1288) * 10000 = 5. It is formatted
        /// with N0, so any fraction is rounded to a whole number. The step is skipped when
        /// marginControl1_ValueChanged is the source of the change.
        /// </summary>
        void priceControl3_PriceChanged(string obj)
        {
            if ( !isMargin1Changed)
            {
                isPrice3Changed = true;

                order.NoSides[0].BidSpotRate = Decimal.Parse(obj);

                int dps = order.NoSides[0].Dps;
                Decimal multiDps = Decimal.Parse(Math.Pow(10, dps).ToString());
                Decimal volumeMargin = (order.NoSides[0].BidSpotRate - order.NoSides[0].MktBidPx) * multiDps;
                // isPrice3Changed is already true here, so if marginControl1's ValueChanged fires,
                // that handler only records BidVolumeMargin and does not rewrite priceControl3.
                marginControl1.Value = string.Format("{0:N0}", volumeMargin);

                RefreshAllin("Bid");

                isPrice3Changed = false;
            }
        }
        bool isPrice4Changed = false;
        bool isMargin2Changed = false;
        /// <summary>
        /// Offer-side twin of priceControl3_PriceChanged. It back-calculates marginControl2 from
        /// OfferSpotRate and MktOfferPx.
        /// </summary>
        void priceControl4_PriceChanged(string obj)
        {
            if ( !isMargin2Changed)
            {
                isPrice4Changed = true;

                order.NoSides[0].OfferSpotRate = Decimal.Parse(obj);

                int dps = order.NoSides[0].Dps;
                Decimal multiDps = Decimal.Parse(Math.Pow(10, dps).ToString());
                Decimal volumeMargin = (order.NoSides[0].OfferSpotRate - order.NoSides[0].MktOfferPx) * multiDps;
                marginControl2.Value = string.Format("{0:N0}", volumeMargin);

                RefreshAllin("Ask");

                isPrice4Changed = false;
            }
        }
        /// <summary>
        /// Handles a change to the bid margin in pips. BidVolumeMargin is stored on every call.
        /// Unless priceControl3 caused the change, the margin is also stored as
        /// ClientBidSpotSpread, the client spot is rebuilt from the market bid, and the bid all-in
        /// is refreshed.
        /// </summary>
        void marginControl1_ValueChanged(string temp)
        {
            order.NoSides[0].BidVolumeMargin = Decimal.Parse(temp);

            if (!isPrice3Changed)
            {
                isMargin1Changed = true;

                int dps = order.NoSides[0].Dps;
                string dpsMaskStr = "{0:N" + dps.ToString() + "}";
                Decimal multiDps = Decimal.Parse(Math.Pow(10, dps).ToString());
                order.NoSides[0].ClientBidSpotSpread = Decimal.Parse(temp);
                order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + (Decimal.Parse(temp) / multiDps);

                RefreshPrice(priceControl3, string.Format(dpsMaskStr, order.NoSides[0].BidSpotRate), dps);
                RefreshAllin("Bid");

                isMargin1Changed = false;
            }
        }
        /// <summary>
        /// Offer-side twin of marginControl1_ValueChanged. It fills OfferVolumeMargin and
        /// ClientAskSpotSpread and refreshes priceControl4 and the ask all-in.
        /// </summary>
        void marginControl2_ValueChanged(string temp)
        {
            order.NoSides[0].OfferVolumeMargin = Decimal.Parse(temp);

            if (!isPrice4Changed)
            {
                isMargin2Changed = true;

                int dps = order.NoSides[0].Dps;
                string dpsMaskStr = "{0:N" + dps.ToString() + "}";
                order.NoSides[0].ClientAskSpotSpread = Decimal.Parse(temp);
                Decimal multiDps = Decimal.Parse(Math.Pow(10, dps).ToString());
                order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + (Decimal.Parse(temp) / multiDps);

                RefreshPrice(priceControl4, string.Format(dpsMaskStr, order.NoSides[0].OfferSpotRate), dps);
                RefreshAllin("Ask");

                isMargin2Changed = false;
            }
        }

        /// <summary>
        /// Null until InquiryOrder is assigned. Every handler and helper below reads NoSides[0], so
        /// each one needs an order with at least one side.
        /// </summary>
        Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.FXFwdOrder order = null;
        public string SecurityType
        {
            get { return "FXFWD"; }
        }

        /// <summary>
        /// The setter accepts only an FXFwdOrder. Any other value leaves order null, so no summary
        /// is built and cal does nothing. The getter returns the same field, which is why Lastest's
        /// local variable orders and order refer to the same object.
        /// </summary>
        public Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder InquiryOrder
        {
            set
            {
                order = value as Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.FXFwdOrder;
                // The summary is built before cal, so it reflects the prices the order arrived
                // with, not any later edits.
                if (order != null) initSummary();
                cal();
            }
            get
            {

                return order;
            }
        }

        IList<SummaryRow> _dealSummary = null;
        public IList<SummaryRow> DealSummary
        {
            get { return _dealSummary; }
        }

        /// <summary>
        /// Builds the rows shown in the deal summary. The description reads "Buy" when Side is 2
        /// and "Sell" otherwise. The spot and forward rows use the offer values when Side is 1 and
        /// the bid values otherwise.
        /// </summary>
        private void initSummary()
        {
            string settlDate = order.NoSides[0].SettlDate;
            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", this.InquiryOrder.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", this.InquiryOrder.TakerGroup));
            _dealSummary.Add(new SummaryRow("Trader:", Brivalin.Common.LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", Brivalin.Common.LocalEnv.UserInfo.GroupName));
            _dealSummary.Add(new SummaryRow("Type:", "FWD"));
            _dealSummary.Add(new SummaryRow("TypeOfEvent:", "FWD"));
            _dealSummary.Add(new SummaryRow("", ""));
            _dealSummary.Add(new SummaryRow("Description:",
                String.Format("I {0} {1} {2}", order.NoSides[0].Side == 2 ? "Buy" : "Sell", order.NoSides[0].Currency,
                String.Format("{0:N" + order.NoSides[0].AmountDps + "}", order.NoSides[0].OrderQty))));
            _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].Currency));
            _dealSummary.Add(new SummaryRow("Deal Amount:",
                String.Format("{0:N" + order.NoSides[0].AmountDps + "}", order.NoSides[0].OrderQty)));
            _dealSummary.Add(new SummaryRow("Instrument:", order.MDGroup));
            _dealSummary.Add(new SummaryRow("Spot:",
                order.NoSides[0].Side == 1 ? order.NoSides[0].OfferSpotRate.ToString() : order.NoSides[0].BidSpotRate.ToString()));
            _dealSummary.Add(new SummaryRow(order.NoSides[0].MaturityMonthYear + ":", 
                order.NoSides[0].Side == 1 ? order.NoSides[0].OfferForwardPointPx.ToString() : order.NoSides[0].BidForwardPointPx.ToString()));
            _dealSummary.Add(new SummaryRow("AllInRate:", order.Price));
            // SettlDate must be a yyyyMMdd string of at least eight characters. The substrings
            // turn it into yyyy/MM/dd followed by the tenor in parentheses.
            _dealSummary.Add(new SummaryRow("Value Date:", settlDate.Substring(0, 4) + "/" + settlDate.Substring(4, 2) + "/" + settlDate.Substring(6, 2) + "(" + order.NoSides[0].MaturityMonthYear + ")"));

        }

        /// <summary>
        /// While true, the market-side handlers for priceControl1/2 and pointControl1/2 return
        /// early, so loading the initial values does not overwrite the order's client figures.
        /// </summary>
        bool initFlag = false;
        /// <summary>
        /// Order is: title, labels, prices and points, tenor value dates, then editability. The
        /// title's amount is attached to whichever leg of the "BASE/COUNTER" symbol equals the
        /// dealt currency.
        /// </summary>
        private void cal()
        {
            if (order != null)
            {
                Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.NoSideFwd nosFwd = order.NoSides[0];
                string amountStr = string.Format("{0:N" + nosFwd.AmountDps + "}", nosFwd.OrderQty);

                // Symbol must contain a '/' or the index [1] throws. For "USD/CNY" with dealt
                // currency USD, quantity 1000000 and AmountDps 2, the base leg becomes "USD
                // 1,000,000.00".
                string baseStr = order.Symbol.Split('/')[0];
                string counterStr = order.Symbol.Split('/')[1];
                if (nosFwd.Currency.Equals(baseStr))
                {
                    baseStr = baseStr + " " + amountStr;
                }
                else
                {
                    counterStr = counterStr + " " + amountStr;
                }
                // Side 1 gives "Sells", any other value gives "Buys". The text after '@' is
                // order.Price, and changeTitlePrice later replaces that part.
                changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}", nosFwd.Side == 1 ? "Sells" : "Buys"
                    , baseStr
                    , counterStr
                    , DateTime.ParseExact(nosFwd.SettlDate, "yyyyMMdd", null).ToString("yyyy-MM-dd") + "(" + nosFwd.MaturityMonthYear + ")"
                    , order.Price
                    ));

                InitLable(order);
                InitPrice(order);
                InitPeriod();
                InitControl(nosFwd.Side);
            }
        }
        /// <summary>
        /// Sets the three pair headers by swapping '/' for '.' in the symbol, so "USD/CNY" becomes
        /// "USD.CNY-Market". It also shows the tenor and the spot and settlement dates, parsed from
        /// yyyyMMdd and shown as yyyy/MM/dd.
        /// </summary>
        private void InitLable(object obj)
        {
            // If called off the UI thread, it calls itself again on the control's thread through
            // Invoke and returns.
            if (InvokeRequired)
            {
                SimpleLable d = new SimpleLable(InitLable);
                Invoke(d, new object[] { obj });
            }
            else
            {
                Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.FXFwdOrder orders = obj as Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.FXFwdOrder;
                Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.NoSideFwd nosFwd = orders.NoSides[0];
                
                lbPairM.Text = orders.Symbol.Replace("/", ".") + "-Market";
                lbPairC.Text = orders.Symbol.Replace("/", ".") + "-Client";
                lbPairA.Text = orders.Symbol.Replace("/", ".") + "-All In";

                lbSettlType.Text = orders.NoSides[0].MaturityMonthYear;
                lbSpotDate.Text = DateTime.ParseExact(orders.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
                lbValueDate.Text = DateTime.ParseExact(orders.NoSides[0].SettlDate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
                
            }
        }
        /// <summary>
        /// Shows the order's market values first with initFlag raised, then its client values
        /// without the flag.
        /// </summary>
        private void InitPrice(object obj)
        {
            if (InvokeRequired)
            {
                SimplePrice d = new SimplePrice(InitPrice);
                Invoke(d, new object[] { obj });
            }
            else
            {
                Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.FXFwdOrder orders = obj as Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.FXFwdOrder;
                Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.NoSideFwd nosFwd = orders.NoSides[0];

                int dps = orders.NoSides[0].Dps;
                string dpsMaskStr = "{0:N" + dps.ToString() + "}";
                Decimal multiDps = Decimal.Parse(Math.Pow(10, dps).ToString());

                // The flag is set only around the market controls. Their handlers would otherwise
                // recompute BidSpotRate and the forward-point prices from whatever the margin and
                // spread controls show at that moment.
                initFlag = true;
                RefreshPrice(priceControl1, nosFwd.MktBidPx.ToString(), nosFwd.Dps);
                RefreshPrice(priceControl2, nosFwd.MktOfferPx.ToString(), nosFwd.Dps);
                RefreshPoint(pointControl1,nosFwd.BidForwardPoint.ToString("N2"));
                RefreshPoint(pointControl2,nosFwd.OfferForwardPoint.ToString("N2"));
                initFlag = false;

                // Client values are written without the flag, so the client-side handlers may run
                // and recompute the margins, spreads and all-in rates from the order's own
                // numbers.
                RefreshPrice(priceControl3, nosFwd.BidSpotRate.ToString(), nosFwd.Dps);
                RefreshPrice(priceControl4, nosFwd.OfferSpotRate.ToString(), nosFwd.Dps);
                RefreshPoint(pointControl4, nosFwd.BidForwardPointPx.ToString("N2"));
                RefreshPoint(pointControl5, nosFwd.OfferForwardPointPx.ToString("N2"));
            }
        }
        /// <summary>
        /// Writes the same text to both PointValue and Value of the point control, marshalling to
        /// the UI thread if needed.
        /// </summary>
        private void RefreshPoint(FX.ComControl.PointControl pointControl, string str)
        {
            if (InvokeRequired)
            {
                PointDel d = new PointDel(RefreshPoint);
                Invoke(d, new object[] { pointControl, str });
            }
            else
            {
                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }
        /// <summary>
        /// Recomputes one side's all-in rate as spot + forward-point price / 10^dps and stores it
        /// in both the price and all-in fields. Only "Bid" and "Ask" are acted on; any other string
        /// does nothing.
        /// </summary>
        private void RefreshAllin(string str)
        {
            if (InvokeRequired)
            {
                AllInDel d = new AllInDel(RefreshAllin);
                Invoke(d, new object[] { str });
            }
            else
            {
                int dps = order.NoSides[0].Dps;
                string dpsMaskStr = "{0:N" + dps.ToString() + "}";
                // The all-in label shows dps + 2 decimals. With dps 4, 6.1293 + 13.71/10000 =
                // 6.130671 is displayed as "6.130671".
                string bigerValueMaskStr = "{0:N" + (dps + 2).ToString() + "}";
                Decimal multiDps = Decimal.Parse(Math.Pow(10, dps).ToString());

                if (str == "Bid")
                {
                    order.NoSides[0].BidPx = order.NoSides[0].BidSpotRate + (order.NoSides[0].BidForwardPointPx / multiDps);
                    lbBidAllIn.Text = string.Format(bigerValueMaskStr, order.NoSides[0].BidPx);
                    order.NoSides[0].BidAllIn = order.NoSides[0].BidPx;

                }
                else if (str == "Ask")
                {
                    order.NoSides[0].OfferPx = order.NoSides[0].OfferSpotRate + (order.NoSides[0].OfferForwardPointPx / multiDps);
                    lbAskAllIn.Text = string.Format(bigerValueMaskStr, order.NoSides[0].OfferPx);
                    order.NoSides[0].AskAllIn = order.NoSides[0].OfferPx;
                }
            }
        }
        /// <summary>
        /// Splits a price for a PriceControl into a big figure (Value1) and a pip part (Value2).
        /// The price is first re-formatted with N4.
        /// </summary>
        private void RefreshPrice(FX.ComControl.PriceControl priceControl, string price, int dps)
        {
            if (InvokeRequired)
            {
                SimpleDps d = new SimpleDps(RefreshPrice);
                Invoke(d, new object[] { priceControl, price, dps });
            }
            else
            {
                // N4 uses the current culture, so values of 1000 or more gain group separators.
                // The '.' splitting below relies on '.' being the decimal separator.
                price = string.Format("{0:N4}", Decimal.Parse(price));
                priceControl.Price = price;

                // With 0 to 2 decimals, Value1 is the integer part and Value2 is all four
                // formatted decimals. For example, 105.5 becomes "105" and "5000".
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
                    // With more than 2 decimals, Value1 keeps the first dps-2 decimals and Value2
                    // takes the rest of the N4 text. With dps 4, "6.1288" becomes "6.12" and "88".
                    priceControl.PriceMask = "f" + (dps-2).ToString();
                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        // Value2 is whatever is left after removing the Value1 text. If nothing is
                        // left, it falls back to "00".
                        string tempStr = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(tempStr))
                        {
                            priceControl.Value2 = tempStr;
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
        /// Sets the decimals on all four price controls, then colours the controls and enables
        /// editing for one side. When a is 1, the ask-side controls (priceControl2/4,
        /// marginControl2, pointControl2/5/6) are enabled and the ask all-in is highlighted. Any
        /// other value enables the bid-side controls and highlights the bid all-in.
        /// </summary>
        private void InitControl(int a)
        {
            if (InvokeRequired)
            {
                SimpleControl d = new SimpleControl(InitControl);
                Invoke(d, new object[] { a });
            }
            else
            {
                priceControl1.Dps = order.NoSides[0].Dps;
                priceControl2.Dps = order.NoSides[0].Dps;
                priceControl3.Dps = order.NoSides[0].Dps;
                priceControl4.Dps = order.NoSides[0].Dps;

                // The designer creates every editor with EditEnable false. This method only ever
                // sets EditEnable to true.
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

                }
            }
        }

        /// <summary>
        /// Returns true for any flag.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }

        /// <summary>
        /// Enables or disables the whole panel, marshalling to the UI thread when needed.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleBool d = new SimpleBool(SetEnable);
                Invoke(d, new object[] { flag });
            }
            else
            {
                Enabled = flag;
            }
        }

        public event ChangedStrDel ChangeTitle;
        public event ChangedStrDel ChangePrice;
        string currentTitle;
        /// <summary>
        /// Stores the text as currentTitle, which changeTitlePrice later edits, and raises
        /// ChangeTitle. With no subscriber, neither happens.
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
        /// Rewrites the title's price part with the all-in rate of the order's side (ask for Side
        /// 1, bid otherwise) at dps + 2 decimals. It stores that rate in order.Price with N6 and
        /// recomputes the counter amount OrderQty2. The title must already contain '@', as cal
        /// builds it.
        /// </summary>
        public void changeTitlePrice()
        {
            string bigerValueMaskStr = "{0:N" + (order.NoSides[0].Dps + 2).ToString() + "}";

            if (order.NoSides[0].Side == 1)
            {
                // Only the part after '@' is swapped for the new price text.
                currentTitle = currentTitle.Substring(0, currentTitle.IndexOf('@') + 1) + string.Format(bigerValueMaskStr, order.NoSides[0].AskAllIn);

                if (order != null)
                {
                    order.Price = order.NoSides[0].AskAllIn.ToString("N6");
                }

            }
            else
            {
                currentTitle = currentTitle.Substring(0, currentTitle.IndexOf('@') + 1) + string.Format(bigerValueMaskStr, order.NoSides[0].BidAllIn);

                if (order != null)
                {
                    order.Price = order.NoSides[0].BidAllIn.ToString("N6");
                }
            }

            if (order != null)
            {
                Model.NoSideFwd nosFwd = order.NoSides[0];

                string dpsMaskStr = "{0:N" + nosFwd.AmountDps + "}";
                // When the dealt currency is the base, the counter amount is quantity times rate:
                // 1,000,000 USD at 6.130671 with AmountDps 2 gives 6,130,671.00. Otherwise it is
                // quantity divided by rate, and a zero rate gives 0 instead of dividing.
                if (nosFwd.Currency.Equals(order.Symbol.Split('/')[0]))//base
                {
                    // Formatting with N{AmountDps} and parsing it back rounds the result to the
                    // amount's decimals. Decimal.Parse accepts the group separators that N
                    // inserts.
                    nosFwd.OrderQty2 = Decimal.Parse(string.Format(dpsMaskStr, nosFwd.OrderQty * Decimal.Parse(order.Price)));
                }
                else
                {
                    if (Decimal.Parse(order.Price) != 0)
                    {
                        nosFwd.OrderQty2 = Decimal.Parse(string.Format(dpsMaskStr, nosFwd.OrderQty / Decimal.Parse(order.Price)));
                    }
                    else
                    {
                        nosFwd.OrderQty2 = Decimal.Zero;
                    }
                }
            }

            changeTitle(currentTitle);
        }

        /// <summary>
        /// Refreshes the market side from live quotes and keeps the current margins and spreads, so
        /// the client rates move with the market. It first gets spot (request Type "01"), then
        /// forward points for the tenor (Type "02"), and uses broken-date interpolation when the
        /// tenor is not a standard one or no point quote arrives.
        /// </summary>
        public void Lastest()
        {

            if (IPrice == null) return;
            int dps = order.NoSides[0].Dps;
            Decimal multiDps = Decimal.Parse(Math.Pow(10, dps).ToString());
            Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.FXFwdOrder orders = this.InquiryOrder as Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.FXFwdOrder;
            // Single throws unless exactly one instrument group has the order's MDGroup as its
            // name.
            Ats.Model.Blender.OfrGrpgTbl instrGrp = RatePanel.RatePanelStaticData.instrGrpIdDic.Values.Single(obj => InquiryOrder.MDGroup.Equals(obj.OfrGrpgNm));
            PriceParas priceParaForSpt = new PriceParas()
            {
                Instrument = instrGrp.OfrGrpgId,
                Symbol = order.Symbol,
                Type = "01",
                IsCache=false
            };
            Ats.Model.Pricing.OfrRate ofrRateForSpt = IPrice.GetNewPrice(priceParaForSpt);
            if (ofrRateForSpt != null && ofrRateForSpt.NOMDEntries != null && ofrRateForSpt.NOMDEntries.Count > 0)
            {
               // Entries marked "B" update the bid side and "S" the offer side, each rounded to 4
               // places away from zero. A missing price leaves that side unchanged.
               foreach(Ats.Model.Pricing.MDEntrie md  in  ofrRateForSpt.NOMDEntries)
               {
                    if ("B".Equals(md.BySlDrc_Cd))
                    {
                        if (md.Ofr_Prc != null)
                        {
                            order.NoSides[0].MktBidPx = Decimal.Round((Decimal)md.Ofr_Prc, 4, MidpointRounding.AwayFromZero);
                            order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + (Decimal.Parse(marginControl1.Value) / multiDps);
                        }
                    }
                    if ("S".Equals(md.BySlDrc_Cd))
                    {
                        if (md.Ofr_Prc != null)
                        {
                            order.NoSides[0].MktOfferPx = Decimal.Round((Decimal)md.Ofr_Prc, 4, MidpointRounding.AwayFromZero);
                            order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + (Decimal.Parse(marginControl2.Value) / multiDps);

                        }
                    }
               }
            }
            RefreshPrice(priceControl1, order.NoSides[0].MktBidPx.ToString("N4"),dps);
            RefreshPrice(priceControl2, order.NoSides[0].MktOfferPx.ToString("N4"),dps);

            string settTenor = orders.NoSides[0].MaturityMonthYear;
            // Tenors missing from trmNmDic are treated as broken dates. Both sides' points come
            // from SetBrokenFwdPoint, which reads the value dates prepared by InitPeriod.
            if (!RatePanel.RatePanelStaticData.trmNmDic.ContainsKey(settTenor))
            {
                string settlDate = orders.NoSides[0].SettlDate;
                SetBrokenFwdPoint(settlDate, orders,instrGrp,false);
                return;
            }

            // Year tenors above three, for example "5Y" read as 5, use SetFwdPoint2. Its list
            // holds the bid point at index 0 and the offer point at index 1.
            if (settTenor.Contains("Y") && Decimal.Parse(settTenor.Replace("Y", "")) > 3)
            {
                string settlDate = orders.NoSides[0].SettlDate;
                List<decimal> list = spUtils.SetFwdPoint2(settlDate, order.Symbol, instrGrp, tenorUtil, ValueDateDic);
                orders.NoSides[0].BidForwardPoint = list[0];
                order.NoSides[0].BidForwardPointPx = order.NoSides[0].BidForwardPoint + Decimal.Parse(pointControl3.Value);
                orders.NoSides[0].OfferForwardPoint = list[1];
                order.NoSides[0].OfferForwardPointPx = order.NoSides[0].OfferForwardPoint + Decimal.Parse(pointControl6.Value);

                // This path refreshes only the point controls. The all-in labels change only if
                // those controls' handlers run.
                RefreshPoint(pointControl1, order.NoSides[0].BidForwardPoint.ToString());
                RefreshPoint(pointControl2, order.NoSides[0].OfferForwardPoint.ToString());

                return;
            }
            PriceParas priceParVol = new PriceParas()
            {
                Instrument = instrGrp.OfrGrpgId,
                Symbol = order.Symbol,
                Type = "02",
                Tenor = RatePanel.RatePanelStaticData.trmNmDic[settTenor].TrmCd ,
                IsCache = false
            };

            // Forward points are rounded to 2 places. Each client point is the market point plus
            // the current spread in pointControl3 or pointControl6.
            Ats.Model.Pricing.OfrRate ofrRateForVol = IPrice.GetNewPrice(priceParVol);
            if (ofrRateForVol != null && ofrRateForVol.NOMDEntries != null && ofrRateForVol.NOMDEntries.Count > 0)
            {
                foreach (Ats.Model.Pricing.MDEntrie md in ofrRateForVol.NOMDEntries)
                {
                    if ("B".Equals(md.BySlDrc_Cd))
                    {
                        if (md.Ofr_Prc != null)
                        {
                            order.NoSides[0].BidForwardPoint =
                                Decimal.Round((Decimal)md.Ofr_Prc, 2, MidpointRounding.AwayFromZero);
                            order.NoSides[0].BidForwardPointPx = order.NoSides[0].BidForwardPoint + Decimal.Parse(pointControl3.Value);
                        } 
                    }
                    if ("S".Equals(md.BySlDrc_Cd))
                    {
                        if (md.Ofr_Prc != null)
                        {
                            order.NoSides[0].OfferForwardPoint =
                                Decimal.Round((Decimal)md.Ofr_Prc, 2, MidpointRounding.AwayFromZero);
                            order.NoSides[0].OfferForwardPointPx = order.NoSides[0].OfferForwardPoint + Decimal.Parse(pointControl6.Value);
                        }
                    }
                }
            }
            else
            {
                // An empty or missing point quote falls back to the same broken-date interpolation
                // used for non-standard tenors.
                string settlDate = orders.NoSides[0].SettlDate;
                SetBrokenFwdPoint(settlDate, orders,instrGrp,false);
                return;
            }
         

            RefreshPoint(pointControl1, order.NoSides[0].BidForwardPoint.ToString("N2"));
            RefreshPoint(pointControl2, order.NoSides[0].OfferForwardPoint.ToString("N2"));
           
        }

        /// <summary>
        /// Variant of Lastest that treats the fetched quote as the client rate for the order's own
        /// side and backs out the market value by subtracting the margin or spread. For example,
        /// with dps 4, a fetched bid of 6.1293 and margin 5 give MktBidPx = 6.1293 - 0.0005 =
        /// 6.1288. Side 1 updates the bid side, any other value the offer side.
        /// </summary>
        public void Lastest1()
        {
            if (IPrice == null) return;
            int dps = order.NoSides[0].Dps;
            Decimal multiDps = Decimal.Parse(Math.Pow(10, dps).ToString());
            Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.FXFwdOrder orders = this.InquiryOrder as Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.FXFwdOrder;
            Ats.Model.Blender.OfrGrpgTbl instrGrp = RatePanel.RatePanelStaticData.instrGrpIdDic.Values.Single(obj => InquiryOrder.MDGroup.Equals(obj.OfrGrpgNm));
            PriceParas priceParaForSpt = new PriceParas()
            {
                Instrument = instrGrp.OfrGrpgId,
                Symbol = order.Symbol,
                Type = "01",
                IsCache=false
            };
            Ats.Model.Pricing.OfrRate ofrRateForSpt = IPrice.GetNewPrice(priceParaForSpt);
            if (ofrRateForSpt != null && ofrRateForSpt.NOMDEntries != null && ofrRateForSpt.NOMDEntries.Count > 0)
            {
                foreach (Ats.Model.Pricing.MDEntrie md in ofrRateForSpt.NOMDEntries)
                {
                    if (order.Side == 1)
                    {
                        if ("B".Equals(md.BySlDrc_Cd))
                        {
                            if (md.Ofr_Prc != null)
                            {
                                order.NoSides[0].BidSpotRate = Decimal.Round((Decimal)md.Ofr_Prc, 4, MidpointRounding.AwayFromZero);
                                order.NoSides[0].MktBidPx = order.NoSides[0].BidSpotRate - (Decimal.Parse(marginControl1.Value) / multiDps);
                            }
                        }
                    }
                    else
                    {
                        if ("S".Equals(md.BySlDrc_Cd))
                        {
                            if (md.Ofr_Prc != null)
                            {
                                order.NoSides[0].OfferSpotRate = Decimal.Round((Decimal)md.Ofr_Prc, 4, MidpointRounding.AwayFromZero);
                                order.NoSides[0].MktOfferPx = order.NoSides[0].OfferSpotRate - (Decimal.Parse(marginControl2.Value) / multiDps);

                            }
                        }
                    }
                }
            }

            // Only the market price control of the side updated above is refreshed.
            if (order.Side == 2)
            {
                RefreshPrice(priceControl2, order.NoSides[0].MktOfferPx.ToString(), dps);
            }
            else
            {
                RefreshPrice(priceControl1, order.NoSides[0].MktBidPx.ToString(), dps);
            }

            string settTenor = orders.NoSides[0].MaturityMonthYear;
            // Here the long-tenor check runs before the trmNmDic check, so a year tenor above
            // three uses SetFwdPoint2 even if the dictionary does not list it.
            if (settTenor.Contains("Y") && Decimal.Parse(settTenor.Replace("Y", "")) > 3)
            {
                string settlDate = orders.NoSides[0].SettlDate;
                List<decimal> list = spUtils.SetFwdPoint2(settlDate, order.Symbol, instrGrp, tenorUtil, ValueDateDic);
                if (order.Side == 2)
                {
                    // The interpolated value is taken as the client forward point, and the market
                    // point is that value minus the spread shown in pointControl6.
                    orders.NoSides[0].OfferForwardPointPx = list[1];
                    order.NoSides[0].OfferForwardPoint = order.NoSides[0].OfferForwardPointPx - Decimal.Parse(pointControl6.Value);
                    RefreshPoint(pointControl2, order.NoSides[0].OfferForwardPoint.ToString());
                }
                else
                {
                    orders.NoSides[0].BidForwardPointPx = list[0];
                    order.NoSides[0].BidForwardPoint = order.NoSides[0].BidForwardPointPx - Decimal.Parse(pointControl3.Value);
                    RefreshPoint(pointControl1, order.NoSides[0].BidForwardPoint.ToString());
                }

                return;
            }
            if (!RatePanel.RatePanelStaticData.trmNmDic.ContainsKey(settTenor))
            {
                string settlDate = orders.NoSides[0].SettlDate;
                // Passing true makes SetBrokenFwdPoint update only the order's side.
                SetBrokenFwdPoint(settlDate, orders,instrGrp,true);
                return;
            }
            

            PriceParas priceParVol = new PriceParas()
            {
                Instrument = instrGrp.OfrGrpgId,
                Symbol = order.Symbol,
                Type = "02",
                Tenor = RatePanel.RatePanelStaticData.trmNmDic[settTenor].TrmCd,
                IsCache=false
            };

            Ats.Model.Pricing.OfrRate ofrRateForVol = IPrice.GetNewPrice(priceParVol);
            if (ofrRateForVol != null && ofrRateForVol.NOMDEntries != null && ofrRateForVol.NOMDEntries.Count > 0)
            {
                foreach (Ats.Model.Pricing.MDEntrie md in ofrRateForVol.NOMDEntries)
                {
                    if (order.Side == 1)
                    {
                        if ("B".Equals(md.BySlDrc_Cd))
                        {
                            if (md.Ofr_Prc != null)
                            {
                                // Rounded to 2 places. It becomes the client point, and the market
                                // point is derived by subtracting the spread in pointControl3.
                                order.NoSides[0].BidForwardPointPx =
                                    Decimal.Round((Decimal)md.Ofr_Prc, 2, MidpointRounding.AwayFromZero);
                                order.NoSides[0].BidForwardPoint = order.NoSides[0].BidForwardPointPx - Decimal.Parse(pointControl3.Value);
                            }
                        }
                    }
                    else
                    {
                        if ("S".Equals(md.BySlDrc_Cd))
                        {
                            if (md.Ofr_Prc != null)
                            {
                                order.NoSides[0].OfferForwardPointPx =
                                    Decimal.Round((Decimal)md.Ofr_Prc, 2, MidpointRounding.AwayFromZero);
                                order.NoSides[0].OfferForwardPoint = order.NoSides[0].OfferForwardPointPx - Decimal.Parse(pointControl6.Value);
                            }
                        }
                    }
                }
            }
            else
            {
                string settlDate = orders.NoSides[0].SettlDate;
                SetBrokenFwdPoint(settlDate, orders, instrGrp, true);
                return;
            }

            if (order.Side == 2) 
                RefreshPoint(pointControl2, order.NoSides[0].OfferForwardPoint.ToString()); 
            else
                RefreshPoint(pointControl1, order.NoSides[0].BidForwardPoint.ToString());
        }

        /// <summary>
        /// Collects the standard tenors whose StdDdlnInd is "1" and drops ON, TN, SN and SPOT. It
        /// puts TOD, TOM and 1D first, since Union keeps the first list's order and removes
        /// duplicates, then builds their value dates.
        /// </summary>
        private void InitPeriod()
        {
            List<string> keys = RatePanel.RatePanelStaticData.trmNmDic.Where(entry => "1".Equals(entry.Value.StdDdlnInd)).Select(obj => obj.Key).ToList();
            List<string> unSettD = new List<string>() { "TOD", "TOM", "1D" };
            keys = keys.Where(key => !new List<string>() { "ON", "TN", "SN", "SPOT" }.Contains(key)).ToList<string>();
            keys = unSettD.Union(keys).Distinct().ToList<string>();
            setPeriodDel(keys.ToArray());
        }

        /// <summary>
        /// Interpolates forward points for a non-standard date. The returned list holds the bid
        /// point at index 0 and the offer point at index 1, and each is rounded to 2 places away
        /// from zero. With flag true, only the order's side is updated (bid for Side 1); with flag
        /// false, both are. Each client point is the market point plus the spread from
        /// pointControl3 or pointControl6.
        /// </summary>
        private void SetBrokenFwdPoint(string brokenDate, FXFwdOrder orders, Ats.Model.Blender.OfrGrpgTbl tbl,bool flag)
        {
            Decimal bidPoint;
            Decimal offerPoint;

            List<Decimal> list = spUtils.SetFwdPoint(brokenDate, order.Symbol, tbl, tenorUtil, ValueDateDic);
            bidPoint = list[0] ;
            offerPoint = list[1];
            if (flag)
            {
                if (order.Side == 1)
                {
                    orders.NoSides[0].BidForwardPoint = Decimal.Round(bidPoint, 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidForwardPointPx = order.NoSides[0].BidForwardPoint + Decimal.Parse(pointControl3.Value);
                    RefreshPoint(pointControl1, order.NoSides[0].BidForwardPoint.ToString());
                }
                else
                {
                    orders.NoSides[0].OfferForwardPoint = Decimal.Round(offerPoint, 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].OfferForwardPointPx = order.NoSides[0].OfferForwardPoint + Decimal.Parse(pointControl6.Value);
                    RefreshPoint(pointControl2, order.NoSides[0].OfferForwardPoint.ToString());
                }
            }
            else
            {
                orders.NoSides[0].BidForwardPoint = Decimal.Round(bidPoint, 2, MidpointRounding.AwayFromZero);
                orders.NoSides[0].OfferForwardPoint = Decimal.Round(offerPoint, 2, MidpointRounding.AwayFromZero);
                order.NoSides[0].BidForwardPointPx = order.NoSides[0].BidForwardPoint + Decimal.Parse(pointControl3.Value);
                order.NoSides[0].OfferForwardPointPx = order.NoSides[0].OfferForwardPoint + Decimal.Parse(pointControl6.Value);
                RefreshPoint(pointControl1, order.NoSides[0].BidForwardPoint.ToString());
                RefreshPoint(pointControl2, order.NoSides[0].OfferForwardPoint.ToString());
            }
        }

        public delegate void PeriodDel(string[] str);
        /// <summary>
        /// Rebuilds the tenor-to-value-date map and tenorUtil from scratch on the UI thread.
        /// Duplicate names and "Broken" are skipped, and "Today" is added at the end if absent.
        /// </summary>
        void setPeriodDel(string[] str)
        {
            if (InvokeRequired)
            {
                PeriodDel d = new PeriodDel(setPeriodDel);
                Invoke(d, new object[] { str });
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
                            // Each value date needs a call to the forward service, so
                            // IFwdBLLService must be set by the time an order is assigned.
                            string vd = ValueDate(order.Symbol, s);
                            ValueDateDic.Add(s, vd);
                            tenorUtil.AddDate(vd, s);
                        }
                    }
                }

                if (!ValueDateDic.ContainsKey("Today"))
                {
                    string today = DateTime.Now.ToString("yyyy/MM/dd");
                    ValueDateDic.Add("Today", today);
                    tenorUtil.AddDate(today, "Today");
                }
            }
        }

        /// <summary>
        /// Returns the value date (yyyy/MM/dd) of a tenor of the pair; Broken and Today give today.
        /// </summary>
        string ValueDate(string pair, string period)
        {
            string str = "";
            if ("Broken".Equals(period) || "Today".Equals(period))
            {
                str = DateTime.Now.ToString("yyyy/MM/dd");
            }
            else
            {
                // Today's date is passed as an integer in yyyyMMdd form. The result is formatted
                // with the invariant culture, so '/' stays literal.
                str = ifwdBLLService.AdvanceDate(pair, int.Parse(DateTime.Now.ToString("yyyyMMdd")), period).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
            return str;
        }

        /// <summary>
        /// Each delegate matches the signature of the method that re-invokes itself through Invoke
        /// when called off the UI thread.
        /// </summary>
        private delegate void SimpleLable(object obj);
        private delegate void SimplePrice(object obj);
        private delegate void PointDel(FX.ComControl.PointControl obj, string str);
        private delegate void SimpleControl(int a);
        private delegate void AllInDel(string str);
        private delegate void SimpleDps(FX.ComControl.PriceControl obj, string str1, int a);
        private delegate void SimpleBool(bool flag);

        /// <summary>
        /// Each label click handler moves focus onto the clicked label.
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
    }
}
