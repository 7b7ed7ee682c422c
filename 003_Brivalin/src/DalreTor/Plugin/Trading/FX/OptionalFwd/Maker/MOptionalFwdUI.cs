/*
 * Runs a maker panel for an optional FX forward quote. It takes an FXOptionalFwdOrder and shows
 * its market and client spot rates, margins, forward points and all-in rates, keeping them in step
 * as the dealer edits. Setting InquiryOrder builds the deal summary and runs cal, which sets the
 * title, labels, prices, the tenor-to-date table and which side can be edited. Lastest later pulls
 * a fresh market quote through IPrice, which is resolved on Load. The rates are related by three
 * rules: client spot is market plus margin over 10^Dps, client points are market points plus a
 * spread, and all-in is client spot plus client points over 10^Dps. The Init and Refresh helpers
 * move onto the UI thread with Invoke when called from another thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.Price;
using Brivalin.DalreTor.Plugin.Trading;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd;
using Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd.Maker
{
    public partial class MOptionalFwdUI : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
        /// <summary>
        /// Used by ValueDate to roll the start date forward by a tenor. It must be set before
        /// InquiryOrder is assigned, because cal reaches ValueDate through InitPeriod for every
        /// tenor except Broken and Today.
        /// </summary>
        private IFwdBLLService ifwdBLLService;
        private int orderHeight;
        private int orderWidth;
        /// <summary>
        /// The last title raised through ChangeTitle; changeTitlePrice keeps its text up to the '@'
        /// and replaces what follows with the chosen all-in rate.
        /// </summary>
        private String currentTitle;

        public IFwdBLLService IFwdBLLService
        {
            get { return ifwdBLLService; }
            set { ifwdBLLService = value; }
        }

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
        /// Every price, margin and point editor is wired here, so editing any of them writes into
        /// order.NoSides[0] and refreshes its paired control. IPrice is resolved only on Load, so
        /// Lastest does nothing before the control is loaded.
        /// </summary>
        public MOptionalFwdUI()
        {
            InitializeComponent();
            priceControl1.PriceChanged += new PriceControl.PriceChangedDel(priceControl1_PriceChanged);
            priceControl2.PriceChanged += new PriceControl.PriceChangedDel(priceControl2_PriceChanged);
            priceControl3.PriceChanged += new PriceControl.PriceChangedDel(priceControl3_PriceChanged);
            priceControl4.PriceChanged += new PriceControl.PriceChangedDel(priceControl4_PriceChanged);
            marginControl1.ValueChanged += new MarginControl.ValueChangedDel(marginControl1_ValueChanged);
            marginControl2.ValueChanged += new MarginControl.ValueChangedDel(marginControl2_ValueChanged);
            pointControl1.ValueChanged += new PointControl.ValueChangedDel(pointControl1_ValueChanged);
            pointControl2.ValueChanged += new PointControl.ValueChangedDel(pointControl2_ValueChanged);
            pointControl3.ValueChanged += new PointControl.ValueChangedDel(pointControl3_ValueChanged);
            pointControl4.ValueChanged += new PointControl.ValueChangedDel(pointControl4_ValueChanged);
            pointControl5.ValueChanged += new PointControl.ValueChangedDel(pointControl5_ValueChanged);
            pointControl6.ValueChanged += new PointControl.ValueChangedDel(pointControl6_ValueChanged);
            this.Load += new EventHandler(MFwdUI_Load);
        }

        private void MFwdUI_Load(object sender, EventArgs e)
        {
            initIPrice();
        }

        /// <summary>
        /// The pricing service is looked up by the name "PricingHandler"; while it is still null,
        /// Lastest returns at once.
        /// </summary>
        private void initIPrice()
        {
            IPrice = SpringHelper.GetObject<IPrice>("PricingHandler");
        }

        public bool ValidateValues(bool flag)
        {
            return true;
        }

        /// <summary>
        /// Can be called from any thread: off the UI thread it calls itself again through Invoke,
        /// which blocks until the UI thread has applied the flag.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleBool del = new SimpleBool(SetEnable);
                this.Invoke(del, new object[] { flag });
            }
            else
            {
                this.Enabled = flag;
            }
        }

        #region ChangedTitle
        public event ChangedStrDel ChangeTitle;

        public event ChangedStrDel ChangePrice;

        /// <summary>
        /// currentTitle is stored only when ChangeTitle has a subscriber, so without one the title
        /// is neither raised nor remembered for changeTitlePrice.
        /// </summary>
        private void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle.Invoke(str);
            }
        }

        /// <summary>
        /// This puts the all-in rate of the side the client deals on into the title after the '@'.
        /// Side 1 uses the ask all-in, and every other side uses the bid. The title must already
        /// contain '@' from cal, or only the price is kept. The title part is formatted with dps + 2
        /// decimals, while order.Price always uses six.
        /// </summary>
        public void changeTitlePrice()
        {
            String format = "{0:N" + (order.NoSides[0].Dps + 2).ToString() + "}";
            if (order.NoSides[0].Side == 1)
            {
                
                currentTitle = currentTitle.Substring(0, currentTitle.IndexOf('@') + 1) + string.Format(format, order.NoSides[0].AskAllIn);
                if (order != null)
                {
                    // order.Price holds the all-in rate as a six-decimal string; OrderQty2 below
                    // parses it back, so this precision decides the counter amount.
                    order.Price = order.NoSides[0].AskAllIn.ToString("N6");
                }
            }
            else
            {
                currentTitle = currentTitle.Substring(0, currentTitle.IndexOf('@') + 1) + string.Format(format, order.NoSides[0].BidAllIn);
                if (order != null)
                {
                    order.Price = order.NoSides[0].BidAllIn.ToString("N6");
                }
            }

            if (order != null)
            {
                NoSideOptionalFwd no = order.NoSides[0];
                string temp = "{0:N" + no.AmountDps.ToString() + "}";
                // The counter amount follows the dealt currency. If Currency is the first currency
                // of Symbol, OrderQty2 = OrderQty × price; otherwise OrderQty2 = OrderQty / price.
                // For example, 1,000,000 USD on USD/CNY at 6.130688 with AmountDps 2 gives
                // 6,130,688.00. Formatting to AmountDps decimals and parsing back rounds the
                // result.
                if (no.Currency.Equals(order.Symbol.Split('/')[0]))
                {
                    no.OrderQty2 = decimal.Parse(string.Format(temp, no.OrderQty * decimal.Parse(order.Price)));
                }
                else
                {
                    // A zero price gives a zero counter amount instead of a division by zero.
                    if (decimal.Parse(order.Price) != decimal.Zero)
                    {
                        no.OrderQty2 = decimal.Parse(string.Format(temp, no.OrderQty / decimal.Parse(order.Price)));
                    }
                    else
                    {
                        no.OrderQty2 = decimal.Zero;
                    }
                }
            }

            // Raises the rebuilt title to subscribers, which also stores it again as currentTitle.
            changeTitle(currentTitle);
        }

        #endregion
        /// <summary>
        /// Resolved in the Load handler; Lastest checks it before asking for a new quote.
        /// </summary>
        private IPrice IPrice = null;
        /// <summary>
        /// Resolved lazily on the first cal and then reused for every later order.
        /// </summary>
        private ISymbol ISymbol = null;

        

        /// <summary>
        /// These defaults hold until cal reads them from ISymbol for the order's Symbol. fwdDps
        /// sets the decimals InitPrice uses for the forward point controls.
        /// </summary>
        int fwdDps = 2;
        int spotDps = 4;
        /// <summary>
        /// Maps each tenor name to its value date. setPeriodDel clears and refills it on every cal,
        /// and Lastest passes it to SetFwdPoints to place the order's settlement among the tenors.
        /// </summary>
        private Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();
        /// <summary>
        /// Holds the same tenor and date pairs as ValueDateDic and is cleared and refilled with it.
        /// </summary>
        TenorUtil tenorUtil = new TenorUtil();
        /// <summary>
        /// UI 更新price保存方法
        /// </summary>
        public void Lastest()
        {
            // Without the pricing service, nothing is fetched and no control is redrawn.
            if (IPrice == null) return;
            
            int dps = order.NoSides[0].Dps;
            // dmm is 10^Dps as a decimal, the size of one pip. With Dps 4 it is 10000, so a margin
            // of 5 adds 0.0005 to the spot rate.
            decimal dmm = decimal.Parse(Math.Pow(10, dps).ToString());
            // This is the same object as order, reached through the InquiryOrder property.
            FXOptionalFwdOrder alast = InquiryOrder as FXOptionalFwdOrder;
            // Exactly one instrument group must have OfrGrpgNm equal to the order's MDGroup;
            // Single throws if none or several match.
            var instrument = RatePanelStaticData.instrGrpIdDic.Values.Single(obj => InquiryOrder.MDGroup.Equals(obj.OfrGrpgNm));
            var p = new PriceParas()
            {
                Instrument = instrument.OfrGrpgId,
                Symbol = order.Symbol,
                Type = "01",
                IsCache = false
            };
            var priceResponse = IPrice.GetNewPrice(p);
            // A null or empty response leaves the previous market rates on the order, and the
            // controls below are still redrawn from them.
            if (priceResponse != null && priceResponse.NOMDEntries != null && priceResponse.NOMDEntries.Count > 0)
            {
                foreach (var md in priceResponse.NOMDEntries)
                {
                    // Entries marked "B" update the market bid and entries marked "S" update the
                    // market offer. Each is rounded to four decimals away from zero, and that
                    // side's client spot is rebuilt from the new market rate plus the margin now
                    // in its margin control. Entries without Ofr_Prc are skipped.
                    if ("B".Equals(md.BySlDrc_Cd))
                    {
                        if (md.Ofr_Prc.HasValue)
                        {
                            order.NoSides[0].MktBidPx = decimal.Round(md.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);//Set Bid
                            order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + decimal.Parse(marginControl1.Value) / dmm;
                        }
                    }

                    if ("S".Equals(md.BySlDrc_Cd))
                    {
                        if (md.Ofr_Prc.HasValue)
                        {
                            order.NoSides[0].MktOfferPx = decimal.Round(md.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);//Set Ask
                            order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + decimal.Parse(marginControl2.Value) / dmm;
                        }
                    }
                }
            }

            // Only the two market price controls are redrawn. The rate is written with four
            // decimals, while the split into big figure and pips follows Dps.
            RefreshPrice(priceControl1, order.NoSides[0].MktBidPx.ToString("N4"), dps);
            RefreshPrice(priceControl2, order.NoSides[0].MktOfferPx.ToString("N4"), dps);

            #region Point
            // This builds a temporary plain forward order carrying the symbol, tenor and settlement
            // date, so the shared forward-point lookup can be reused for this optional forward.
            // fwdPoints[0] is the bid and fwdPoints[1] is the offer.
            FXFwdOrder fxfwd = new FXFwdOrder();
            fxfwd.Symbol = alast.Symbol;
            fxfwd.NoSides = new List<NoSideFwd>();
            NoSideFwd fnos = new NoSideFwd();
            fxfwd.NoSides.Add(fnos);
            fnos.SettlDate = alast.NoSides[0].SettlDate;
            fnos.MaturityMonthYear = alast.NoSides[0].MaturityMonthYear;
            // SetFwdPoints relies on ValueDateDic and tenorUtil, which InitPeriod fills during
            // cal, so an order must have been assigned first.
            var fwdPoints = spUtils.SetFwdPoints(fxfwd, instrument, tenorUtil, ValueDateDic);
            // Both points are rounded to two decimals away from zero; for example, 13.715 becomes
            // 13.72.
            alast.NoSides[0].BidForwardPoint = decimal.Round(fwdPoints[0], 2, MidpointRounding.AwayFromZero);//Set Bid
            alast.NoSides[0].OfferForwardPoint = decimal.Round(fwdPoints[1], 2, MidpointRounding.AwayFromZero);//Set Ask
            
            #endregion
            // Client points are rebuilt from the fresh market points plus the spreads held in
            // pointControl3 (bid) and pointControl6 (offer); for example, 13.71 + 0.17 gives
            // 13.88.
            order.NoSides[0].BidForwardPoint2 = order.NoSides[0].BidForwardPoint + decimal.Parse(pointControl3.Value);
            order.NoSides[0].OfferForwardPoint2 = order.NoSides[0].OfferForwardPoint + decimal.Parse(pointControl6.Value);

            // Only the two market point controls are redrawn here. The client point controls and
            // the all-in labels are not refreshed by this method.
            RefreshPoint(pointControl1, order.NoSides[0].BidForwardPoint.ToString());

            RefreshPoint(pointControl2, order.NoSides[0].OfferForwardPoint.ToString());
        }


        private void InitPeriod()
        {
            // The tenor list starts with TOD, TOM and 1D, followed by every standard tenor
            // (StdDdlnInd "1") except ON, TN, SN and SPOT. Union already drops duplicates, so a
            // standard TOD, TOM or 1D keeps its place at the front.
            var stdDdlns = RatePanelStaticData.trmNmDic.Where(entry => "1".Equals(entry.Value.StdDdlnInd)).Select(obj => obj.Key).ToList();
            var ddlns = new List<String>() { "TOD", "TOM", "1D" };
            var ddlns_ = stdDdlns.Where(key => !(new List<String>() { "ON", "TN", "SN", "SPOT" }.Contains(key))).ToList();
            ddlns_ = ddlns.Union(ddlns_).Distinct().ToList();
            setPeriodDel(ddlns_.ToArray());
        }
        /// <summary>
        /// Rebuilds ValueDateDic and tenorUtil from scratch on the UI thread. Repeated names and
        /// Broken are skipped. A Today entry dated from the local clock is added unless the list
        /// already produced one.
        /// </summary>
        private void setPeriodDel(String[] str)
        {
            if (InvokeRequired)
            {
                PeriodDel del = new PeriodDel(setPeriodDel);
                this.Invoke(del, new object[] { str });
            }
            else
            {
                ValueDateDic.Clear();
                tenorUtil.Clear();
                foreach (var period in str)
                {
                    if (!ValueDateDic.ContainsKey(period))
                    {
                        if (!period.Equals("Broken"))
                        {
                            // Each date comes from ValueDate, so order must be set and
                            // IFwdBLLService assigned before this runs.
                            String date = ValueDate(order.Symbol, period);
                            ValueDateDic.Add(period, date);
                            tenorUtil.AddDate(date, period);
                        }
                    }

                }
                if (!ValueDateDic.ContainsKey("Today"))
                {
                    String today = DateTime.Now.ToString("yyyy/MM/dd");
                    ValueDateDic.Add("Today", today);
                    tenorUtil.AddDate(today, "Today");
                }
            }
        }
        public delegate void PeriodDel(String[] str);
        #region ValueDate
        /// <summary>
        /// Returns a tenor's value date, starting from order.TradeDate or, when that is null,
        /// today's date, both as yyyyMMdd. Broken and Today return that start date unchanged, still
        /// as yyyyMMdd. Every other tenor is rolled forward by IFwdBLLService and written as
        /// yyyy/MM/dd with invariant formatting. int.Parse requires the start date to be all
        /// digits.
        /// </summary>
        private string ValueDate(String pair, String period)
        {
            String ret = "";

            String ondate;
            if (order.TradeDate != null)
            {
                ondate = order.TradeDate;
            }
            else
            {
                ondate = DateTime.Now.ToString("yyyyMMdd");
            }
            if ("Broken".Equals(period) || "Today".Equals(period))
            {
                ret = ondate;
            }
            else
            {
                ret = ifwdBLLService.AdvanceDate(pair, int.Parse(ondate), period).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            }

            return ret;
        }
        #endregion
        #region Order

        /// <summary>
        /// The order being quoted. Everything in this panel reads and writes NoSides[0] only.
        /// </summary>
        private FXOptionalFwdOrder order = null;
        public string SecurityType
        {
            get { return "FXOPTFWD"; }
        }
        /// <summary>
        /// The assigned value must be an FXOptionalFwdOrder with at least one NoSides entry,
        /// because initSummary and cal both read NoSides[0]. initSummary runs first, so the summary
        /// holds the order's values as they stood on arrival.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get { return order; }
            set
            {
                order = value as FXOptionalFwdOrder;
                initSummary();
                cal();
            }
        }
        // DealSummary取deal时计算的值
        private IList<SummaryRow> _dealSummary = null;
        public IList<SummaryRow> DealSummary { get { return _dealSummary; } }
        /// <summary>
        /// Builds the summary rows once, when an order is assigned. Each row holds strings
        /// formatted at that moment, so later edits in the panel do not change rows already built.
        /// </summary>
        private void initSummary()
        {
            string settlType = order.NoSides[0].SettlDate;
            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", this.InquiryOrder.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", "Client"));
            _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", "Trader"));
            _dealSummary.Add(new SummaryRow("Type:", "FXOPTFWD"));
            _dealSummary.Add(new SummaryRow("TypeOfEvent:", "FXOPTFWD"));
            _dealSummary.Add(new SummaryRow("", ""));
            // Side 1 is described as "I Buy". On that same side the title reads "Bank Sells", and
            // the summary shows the offer spot and offer points.
            _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}", order.NoSides[0].Side == 1 ? "Buy" : "Sell", order.NoSides[0].Currency, string.Format("{0:N" + order.NoSides[0].AmountDps.ToString() + "}", order.NoSides[0].OrderQty))));
            _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].Currency));
            _dealSummary.Add(new SummaryRow("Deal Amount:", string.Format("{0:N" + order.NoSides[0].AmountDps.ToString() + "}", order.NoSides[0].OrderQty)));
            _dealSummary.Add(new SummaryRow("Instrument:", order.MDGroup));
            _dealSummary.Add(new SummaryRow("Spot:", order.NoSides[0].Side == 1 ? order.NoSides[0].OfferSpotRate.ToString() : order.NoSides[0].BidSpotRate.ToString()));
            _dealSummary.Add(new SummaryRow(order.NoSides[0].MaturityMonthYear + ":", (order.NoSides[0].Side == 1 ? order.NoSides[0].OfferForwardPoint2 : order.NoSides[0].BidForwardPoint2).ToString()));
            // AllInRate is order.Price as it stood when the order was assigned, before
            // changeTitlePrice rewrites it.
            _dealSummary.Add(new SummaryRow("AllInRate:", order.Price));
            // SettlDate must have at least eight characters of yyyyMMdd. It is cut into yyyy/MM/dd
            // and followed by the tenor in brackets.
            _dealSummary.Add(new SummaryRow("Value Date:", String.Format("{0}/{1}/{2}({3})", settlType.Substring(0, 4), settlType.Substring(4, 2), settlType.Substring(6, 2), this.order.NoSides[0].MaturityMonthYear)));
        }
        /// <summary>
        /// True only while InitPrice fills the market controls. The market price and point handlers
        /// return at once while it is set, so filling those controls cannot write back into the
        /// order.
        /// </summary>
        private bool initFlag = false;
        /// <summary>
        /// The forward point lookup that Lastest uses with ValueDateDic and tenorUtil.
        /// </summary>
        private SetFwdPointUtils spUtils = new SetFwdPointUtils();

        private void cal()
        {
            if (order != null)
            {
                NoSideOptionalFwd alast = order.NoSides[0];
                if (ISymbol == null) ISymbol = SpringHelper.GetObject<ISymbol>("PairSymbol");

                fwdDps = ISymbol.GetFwdDps(order.Symbol);
                spotDps = ISymbol.GetDps(order.Symbol);

                // The dealt amount is formatted with AmountDps decimals and group separators; for
                // example, 1000000 with AmountDps 2 becomes "1,000,000.00".
                string temp = string.Format("{0:N" + alast.AmountDps.ToString() + "}", alast.OrderQty);
                string pair0 = order.Symbol.Split('/')[0];
                string pair1 = order.Symbol.Split('/')[1];
                // The amount is attached to whichever currency of the pair the client deals in;
                // the other currency appears without an amount.
                if (alast.Currency.Equals(pair0))
                {
                    pair0 = pair0 + " " + temp;
                }
                else
                {
                    pair1 = pair1 + " " + temp;
                }

                // For side 1 with USD dealt, the title reads "Bank Sells USD 1,000,000.00 vs CNY"
                // followed by the settlement date, the tenor in brackets and "@" with the price.
                // SettlDate must parse as yyyyMMdd. The '@' must stay directly before the price,
                // because changeTitlePrice keeps the text up to it.
                changeTitle(String.Format("Bank {0} {1} vs {2} {3} @{4}", alast.Side == 1 ? "Sells" : "Buys", pair0, pair1, DateTime.ParseExact(alast.SettlDate, "yyyyMMdd", null).ToString("yyyy-MM-dd") + "(" + alast.MaturityMonthYear + ")", order.Price));

                // The order of steps matters. Labels and prices come straight from the order,
                // InitPeriod then needs order.Symbol to build value dates, and InitControl last
                // sets Dps and the editable side.
                InitLable(order);
                InitPrice(order);
                InitPeriod();
                InitControl(((FXOptionalFwdOrder)order).NoSides[0].Side);
            }
        }
        #endregion
        #region Label
        /// <summary>
        /// Shows the pair with '/' replaced by '.', so USD/CNY becomes "USD.CNY-Market". SpotDate
        /// and SettlDate must parse as yyyyMMdd and are shown as yyyy/MM/dd.
        /// </summary>
        private void InitLable(object obj)
        {
            if (InvokeRequired)
            {
                SimpleLable del = new SimpleLable(InitLable);
                this.Invoke(del, new object[] { obj });
            }
            else
            {
                FXOptionalFwdOrder order = obj as FXOptionalFwdOrder;
                NoSideOptionalFwd alast = order.NoSides[0];
                lbPairM.Text = order.Symbol.Replace("/", ".") + "-Market";
                lbPairC.Text = order.Symbol.Replace("/", ".") + "-Client";
                lbPairA.Text = order.Symbol.Replace("/", ".") + "-All In";
                lbSettlType.Text = order.NoSides[0].MaturityMonthYear;
                lbSpotDate.Text = DateTime.ParseExact(order.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
                lbValueDate.Text = DateTime.ParseExact(order.NoSides[0].SettlDate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
            }
        }
        #endregion
        #region Price
        private void InitPrice(object obj)
        {
            if (InvokeRequired)
            {
                SimplePrice del = new SimplePrice(InitPrice);
                this.Invoke(del, new object[] { obj });
            }
            else
            {
                FXOptionalFwdOrder order = obj as FXOptionalFwdOrder;
                NoSideOptionalFwd alast = order.NoSides[0];
                // Forward points are shown with fwdDps decimals, which cal has just read from
                // ISymbol.
                string temp = "N" + fwdDps.ToString();
                // initFlag guards only the four market controls filled next. It is cleared before
                // the client controls are filled, and their handlers do not check it anyway.
                initFlag = true;
                RefreshPrice(priceControl1, alast.MktBidPx.ToString(), alast.Dps);
                RefreshPrice(priceControl2, alast.MktOfferPx.ToString(), alast.Dps);
                RefreshPoint(pointControl1, alast.BidForwardPoint.ToString(temp));
                RefreshPoint(pointControl2, alast.OfferForwardPoint.ToString(temp));
                initFlag = false;
                RefreshPrice(priceControl3, alast.BidSpotRate.ToString(), alast.Dps);
                RefreshPrice(priceControl4, alast.OfferSpotRate.ToString(), alast.Dps);
                RefreshPoint(pointControl4, alast.BidForwardPoint2.ToString(temp));
                RefreshPoint(pointControl5, alast.OfferForwardPoint2.ToString(temp));
            }
        }
        /// <summary>
        /// Writes the same text to both PointValue and Value, on the UI thread.
        /// </summary>
        private void RefreshPoint(PointControl pointControl, String str)
        {
            if (InvokeRequired)
            {
                PointDel del = new PointDel(RefreshPoint);
                this.Invoke(del, new object[] { pointControl, str });
            }
            else
            {
                pointControl.PointValue = str;
                pointControl.Value = str;
            }
        }
        /// <summary>
        /// Recomputes and shows one side's all-in rate as client spot plus client points over
        /// 10^Dps. With Dps 4, BidSpotRate 6.1293 and BidForwardPoint2 13.88, BidAllIn = 6.1293 +
        /// 0.001388 = 6.130688, shown with Dps + 2 = 6 decimals. Any argument other than "Bid" or
        /// "Ask" changes nothing.
        /// </summary>
        private void RefreshAllin(String str)
        {
            if (InvokeRequired)
            {
                AllInDel del = new AllInDel(RefreshAllin);
                this.Invoke(del, new object[] { str });
            }
            else
            {
                int dps = order.NoSides[0].Dps;
                string temp = "{0:N" + dps.ToString() + "}";
                string temp2 = "{0:N" + (dps + 2).ToString() + "}";
                decimal dmm = decimal.Parse(Math.Pow(10, dps).ToString());

                if (str == "Bid")
                {
                    order.NoSides[0].BidAllIn = order.NoSides[0].BidSpotRate + order.NoSides[0].BidForwardPoint2 / dmm;
                    lbBidAllIn.Text = String.Format(temp2, order.NoSides[0].BidAllIn);
                }
                else if (str == "Ask")
                {
                    order.NoSides[0].AskAllIn = order.NoSides[0].OfferSpotRate + order.NoSides[0].OfferForwardPoint2 / dmm;
                    lbAskAllIn.Text = String.Format(temp2, order.NoSides[0].AskAllIn);
                    
                }

            }
        }
        /// <summary>
        /// Splits a price string into the two parts a PriceControl shows and sets its mask from
        /// dps. Price keeps the full string.
        /// </summary>
        private void RefreshPrice(PriceControl priceControl, String price, int dps)
        {
            if (InvokeRequired)
            {
                SimpleDps del = new SimpleDps(RefreshPrice);
                this.Invoke(del, new object[] { priceControl, price, dps });
            }
            else
            {
                priceControl.Price = price;
                // With dps of 2 or less, the price is split at the decimal point: Value1 gets the
                // whole part and Value2 the decimals. Value2 is left as it was when there is no
                // point.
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
                    // Otherwise Value1 keeps the first dps-2 decimals and Value2 the rest; for
                    // example, "6.1288" with dps 4 gives "6.12" and "88". The price must carry at
                    // least dps-2 decimals, or Substring throws.
                    priceControl.PriceMask = "f" + (dps - 2).ToString();
                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        // The remainder is found by deleting Value1 from the price. When nothing
                        // is left, as with "6.12" at dps 4, Value2 becomes "00".
                        string part2 = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(part2))
                        {
                            priceControl.Value2 = part2;
                        }
                        else
                        {
                            priceControl.Value2 = "00";
                        }
                    }
                    else { priceControl.Value1 = price; priceControl.Value2 = "00"; }
                }
            }
        }
        #endregion
        #region Control
        /// <summary>
        /// a is the client's side. Side 1 makes the offer-side client editors editable
        /// (priceControl2, priceControl4, marginControl2, pointControl2, pointControl5,
        /// pointControl6) and highlights the ask all-in label. Any other side makes the matching
        /// bid-side editors editable and highlights the bid all-in label.
        /// </summary>
        private void InitControl(int a)
        {
            if (InvokeRequired)
            {
                SimpleControl del = new SimpleControl(InitControl);
                this.Invoke(del, new object[] { a });
            }
            else
            {
                // All four price controls take the order's Dps, so they split and mask prices the
                // same way RefreshPrice does.
                priceControl1.Dps =
                priceControl2.Dps =
                priceControl3.Dps =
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



                    lbBidAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
                    lbAskAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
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


                    lbBidAllIn.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                    lbAskAllIn.Appearance.BackColor = System.Drawing.Color.LightGray;
                }
            }
        }
        #endregion

        #region change
        /// <summary>
        /// Re-entry flags for the paired point controls. While one handler of a pair (3 and 4, 5
        /// and 6) writes to its partner, the partner's handler skips its recalculation, in case
        /// that write raises its change event.
        /// </summary>
        private bool ispoint1Changed = false;
        private bool ispoint2Changed = false;
        private bool ispoint3Changed = false;
        private bool ispoint4Changed = false;
        private bool ispoint5Changed = false;
        private bool ispoint6Changed = false;
        /// <summary>
        /// A typed market bid point replaces BidForwardPoint, and the client bid point is rebuilt
        /// by adding the spread in pointControl3. The bid all-in is not recomputed here directly;
        /// it follows only if writing pointControl4 raises that control's handler.
        /// </summary>
        private void pointControl1_ValueChanged(String temp)
        {
            if (initFlag) return;
            ispoint1Changed = true;
            order.NoSides[0].BidForwardPoint = Decimal.Parse(temp);
            order.NoSides[0].BidForwardPoint2 = order.NoSides[0].BidForwardPoint + decimal.Parse(pointControl3.Value);
            // N2 fixes two decimals here, while the other point refreshes use the decimal's own
            // text.
            RefreshPoint(pointControl4, order.NoSides[0].BidForwardPoint2.ToString("N2"));
            ispoint1Changed = false;
        }
        /// <summary>
        /// Mirrors pointControl1_ValueChanged for the offer: the new market offer point plus the
        /// spread in pointControl6 becomes the client offer point shown in pointControl5.
        /// </summary>
        private void pointControl2_ValueChanged(String temp)
        {
            if (initFlag) return;
            ispoint2Changed = true;
            order.NoSides[0].OfferForwardPoint = Decimal.Parse(temp);
            order.NoSides[0].OfferForwardPoint2 = order.NoSides[0].OfferForwardPoint + decimal.Parse(pointControl6.Value);
            RefreshPoint(pointControl5, order.NoSides[0].OfferForwardPoint2.ToString());
            ispoint2Changed = false;
        }
        /// <summary>
        /// A typed bid spread rebuilds the client bid point and the bid all-in. For example, market
        /// 13.71 with spread 0.17 gives 13.88.
        /// </summary>
        private void pointControl3_ValueChanged(String temp)
        {
            // MarketFwdSpread is stored before the guard, so a spread back-solved by
            // pointControl4_ValueChanged is still recorded.
            order.NoSides[0].MarketFwdSpread = decimal.Parse(temp);
            if (!ispoint4Changed)
            {
                ispoint3Changed = true;
                order.NoSides[0].MarketFwdSpread = decimal.Parse(temp);
                order.NoSides[0].BidForwardPoint2 = order.NoSides[0].BidForwardPoint + decimal.Parse(temp);
                RefreshPoint(pointControl4, order.NoSides[0].BidForwardPoint2.ToString());
                RefreshAllin("Bid");

                ispoint3Changed = false;
            }
        }
        /// <summary>
        /// A typed client bid point is kept as is, and the spread is back-solved into
        /// pointControl3; for example, 13.88 − 13.71 = 0.17. The bid all-in then follows.
        /// </summary>
        private void pointControl4_ValueChanged(String temp)
        {
            if (!ispoint3Changed)
            {
                ispoint4Changed = true;
                order.NoSides[0].BidForwardPoint2 = decimal.Parse(temp);
                RefreshPoint(pointControl3, (order.NoSides[0].BidForwardPoint2 - order.NoSides[0].BidForwardPoint).ToString());
                RefreshAllin("Bid");
                ispoint4Changed = false;
            }
        }

        /// <summary>
        /// A typed client offer point is kept, and its spread over the market offer point is
        /// back-solved into pointControl6 before the ask all-in is redone.
        /// </summary>
        private void pointControl5_ValueChanged(String temp)
        {
            if (!ispoint6Changed)
            {
                ispoint5Changed = true;
                order.NoSides[0].OfferForwardPoint2 = decimal.Parse(temp);
                RefreshPoint(pointControl6, (order.NoSides[0].OfferForwardPoint2 - order.NoSides[0].OfferForwardPoint).ToString());
                RefreshAllin("Ask");
                ispoint5Changed = false;
            }
        }
        /// <summary>
        /// ClientFwdSpread is stored before the guard for the same reason as MarketFwdSpread.
        /// Outside a pointControl5 edit, the spread rebuilds the client offer point and the ask
        /// all-in.
        /// </summary>
        private void pointControl6_ValueChanged(String temp)
        {
            order.NoSides[0].ClientFwdSpread = decimal.Parse(temp);
            if (!ispoint5Changed)
            {
                ispoint6Changed = true;
                order.NoSides[0].ClientFwdSpread = decimal.Parse(temp);
                order.NoSides[0].OfferForwardPoint2 = order.NoSides[0].OfferForwardPoint + decimal.Parse(temp);
                RefreshPoint(pointControl5, order.NoSides[0].OfferForwardPoint2.ToString());
                RefreshAllin("Ask");
                ispoint6Changed = false;
            }
        }


        /// <summary>
        /// Re-entry flags for the pairs of client spot control and margin control, working like the
        /// point flags: priceControl3 with marginControl1, and priceControl4 with marginControl2.
        /// </summary>
        private bool isPrice3Changed = false;
        private bool isPrice4Changed = false;




        private bool isMargin1Changed = false;
        private bool isMargin2Changed = false;
        /// <summary>
        /// A typed market bid rebuilds the client bid spot from the current margin, e.g. 6.1288 + 5
        /// / 10000 = 6.1293, and writes it into priceControl3 with Dps decimals.
        /// </summary>
        private void priceControl1_PriceChanged(String obj)
        {
            if (initFlag) return;
            order.NoSides[0].MktBidPx = decimal.Parse(obj);//Set Bid
            int dps = order.NoSides[0].Dps;
            string temp = "{0:N" + dps.ToString() + "}";
            decimal dmm = decimal.Parse(Math.Pow(10, dps).ToString());
            order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + decimal.Parse(marginControl1.Value) / dmm;

            RefreshPrice(priceControl3, String.Format(temp, order.NoSides[0].BidSpotRate), dps);
        }
        /// <summary>
        /// Mirrors priceControl1_PriceChanged for the offer: the market offer plus the margin in
        /// marginControl2 becomes the client offer spot in priceControl4.
        /// </summary>
        private void priceControl2_PriceChanged(String obj)
        {
            if (initFlag) return;
            order.NoSides[0].MktOfferPx = decimal.Parse(obj);//Set Ask
            int dps = order.NoSides[0].Dps;
            string temp = "{0:N" + dps.ToString() + "}";
            decimal dmm = decimal.Parse(Math.Pow(10, dps).ToString());
            order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + decimal.Parse(marginControl2.Value) / dmm;

            RefreshPrice(priceControl4, String.Format(temp, order.NoSides[0].OfferSpotRate), dps);
        }
        /// <summary>
        /// A typed client bid spot is kept, and the margin in pips is back-solved into
        /// marginControl1. For example, (6.1293 − 6.1288) × 10000 = 5. The bid all-in is then
        /// redone.
        /// </summary>
        private void priceControl3_PriceChanged(String obj)
        {
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                order.NoSides[0].BidSpotRate = decimal.Parse(obj);
                int dps = order.NoSides[0].Dps;
                decimal dmm = decimal.Parse(Math.Pow(10, dps).ToString());
                decimal marketSpread = (order.NoSides[0].BidSpotRate - order.NoSides[0].MktBidPx) * dmm;
                // N0 rounds the margin to whole pips before it reaches marginControl1.
                marginControl1.Value = String.Format("{0:N0}", marketSpread);
                RefreshAllin("Bid");
                isPrice3Changed = false;
            }
        }
        /// <summary>
        /// Mirrors priceControl3_PriceChanged for the offer, back-solving marginControl2 from the
        /// client and market offer rates and then redoing the ask all-in.
        /// </summary>
        private void priceControl4_PriceChanged(String obj)
        {
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                order.NoSides[0].OfferSpotRate = decimal.Parse(obj);
                int dps = order.NoSides[0].Dps;
                decimal dmm = decimal.Parse(Math.Pow(10, dps).ToString());
                decimal marketSpread = (order.NoSides[0].OfferSpotRate - order.NoSides[0].MktOfferPx) * dmm;
                marginControl2.Value = String.Format("{0:N0}", marketSpread);
                RefreshAllin("Ask");
                isPrice4Changed = false;
            }
        }

        private void marginControl1_ValueChanged(String temp)
        {
            // BidVolumeMargin is stored before the guard, so a margin back-solved from
            // priceControl3 is still recorded.
            order.NoSides[0].BidVolumeMargin = decimal.Parse(temp);
            if (!isPrice3Changed)
            {
                // Outside a priceControl3 edit, the margin in pips is turned back into a rate: the
                // market bid plus margin over 10^Dps becomes the client bid spot, followed by the
                // bid all-in.
                isMargin1Changed = true;
                int dps = order.NoSides[0].Dps;
                string temp2 = "{0:N" + dps.ToString() + "}";
                order.NoSides[0].BidVolumeMargin = decimal.Parse(temp);
                decimal dmm = decimal.Parse(Math.Pow(10, dps).ToString());
                order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + decimal.Parse(temp) / dmm;
                RefreshPrice(priceControl3, String.Format(temp2, order.NoSides[0].BidSpotRate), dps);
                RefreshAllin("Bid");
                isMargin1Changed = false;
            }
        }

        private void marginControl2_ValueChanged(String temp)
        {
            // OfferVolumeMargin is stored before the guard; outside a priceControl4 edit, the
            // offer spot and ask all-in are rebuilt the same way as on the bid side.
            order.NoSides[0].OfferVolumeMargin = decimal.Parse(temp);
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                order.NoSides[0].OfferVolumeMargin = decimal.Parse(temp);
                int dps = order.NoSides[0].Dps;
                string temp2 = "{0:N" + dps.ToString() + "}";
                decimal dmm = decimal.Parse(Math.Pow(10, dps).ToString());
                order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + decimal.Parse(temp) / dmm;
                RefreshPrice(priceControl4, String.Format(temp2, order.NoSides[0].OfferSpotRate), dps);
                RefreshAllin("Ask");
                isMargin2Changed = false;
            }
        }

        #endregion

        /// <summary>
        /// Delegate signatures let each helper call itself again through Invoke when it is reached
        /// from a non-UI thread.
        /// </summary>
        private delegate void PointDel(PointControl obj, String str);
        private delegate void AllInDel(String str);
        private delegate void SimpleLable(object obj);
        private delegate void SimplePrice(object obj);
        private delegate void SimpleDps(PriceControl obj, String str1, int a);
        private delegate void SimpleControl(int a);
        private delegate void SimpleBool(bool flag);




        #region empty Click
        /// <summary>
        /// Each click handler below only calls Focus on the label that was clicked; none of them
        /// reads or changes order data.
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

    }
}
