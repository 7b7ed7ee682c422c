/*
 * Runs a maker panel for taking up an FX forward order. It shows market and client spot rates,
 * forward points for the current leg and a second leg, and the all-in rates derived from them.
 * Setting InquiryOrder builds the summary rows, loads the earlier deal and its last price, fills
 * the controls and computes the remaining amounts for the summary control. Edits go through
 * handlers that write into order.NoSides[0], refresh the partner control and recompute all-in
 * rates, with per-handler flags and initFlag guarding against re-entry. Lastest reloads live
 * prices and points, and changeTitlePrice rewrites the title and quote amount from order.Price.
 */
using Ats.Model.Blender;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model;
using Brivalin.UI;
using Brivalin.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Pricing;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model;
using Ats.Model.Blender;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Ats.Model.DataManager.StaticData;
using Brivalin.Quariro.Utils.UI.UserControls;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Brivalin.Common.Core;
using Brivalin.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Brivalin.UI;
using Brivalin.DX.Common;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Maker
{
    public partial class MFwdTakeUpUI : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
        /// <summary>
        /// Backing field for the service that cal uses to fetch the earlier deal. It must be
        /// assigned before InquiryOrder is set, because the setter calls cal, which uses it without
        /// a null check.
        /// </summary>
        private IFwdBLLService ifwdBLLService;

        public IFwdBLLService IFwdBLLService
        {
            get { return ifwdBLLService; }
            set { ifwdBLLService = value; }
        }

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

        /// <summary>
        /// Pricing service looked up by initIPrice from the constructor. Lastest returns without
        /// doing anything while it is null.
        /// </summary>
        Brivalin.Common.Price.IPrice IPrice = null;

        /// <summary>
        /// Symbol service, fetched the first time cal runs and then reused to read the decimal
        /// places for the order's pair.
        /// </summary>
        Brivalin.Common.Price.ISymbol ISymbol = null;

        //小数位数
        int fwdDps = 2;
        /// <summary>
        /// Defaults for decimal places; cal overwrites both from the symbol service. fwdDps sets
        /// the format of the forward points that InitPrice shows, and of the spread that
        /// pointControl4_ValueChanged writes back.
        /// </summary>
        int spotDps = 4;

        /// <summary>
        /// Computes forward points for Lastest from the order, its instrument group, tenorUtil and
        /// ValueDateDic.
        /// </summary>
        SetFwdPointUtils spUtils = new SetFwdPointUtils();

        /// <summary>
        /// Map from tenor to value date, rebuilt by setPeriodDel and passed with tenorUtil into
        /// both forward-point lookups in Lastest.
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();

        TenorUtil tenorUtil = new TenorUtil();

        /// <summary>
        /// Earlier deal, loaded by cal through the order's FatherExecId. LoadData reads it, and it
        /// supplies the second-leg tenor and date that Lastest uses.
        /// </summary>
        DalretorDealFxfwd po = null;

        /// <summary>
        /// Summary control that goes into the top row (tableLayoutPanel9) on Load. LoadData fills
        /// it with the earlier deal and the remaining amounts.
        /// </summary>
        DealSummaryUI summaryUI = new DealSummaryUI();

        /// <summary>
        /// Last price of the earlier deal, or 0 when po.Lastpx is null. The offset logic compares
        /// it with the "last" all-in labels, and LoadData uses it to convert one remaining amount
        /// into the other.
        /// </summary>
        decimal lastpx = 0;

        /// <summary>
        /// True only inside InitPrice while market values are pushed into the controls. Handlers
        /// that check it return at once, so those writes do not overwrite the client values loaded
        /// from the order.
        /// </summary>
        private bool initFlag = false;

        /// <summary>
        /// Attaches code handlers for the price, margin and point controls in the first three grid
        /// rows; the designer wires the label Click and TextChanged handlers. The pricing service
        /// is looked up here, while period setup and the summary control wait for Load.
        /// </summary>
        public MFwdTakeUpUI()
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
            this.Load += MFwdTakeUpUI_Load;
        }

        /// <summary>
        /// Fills the summary control and the "last" tenor and value-date labels from the earlier
        /// deal. It runs last in the InquiryOrder setter because it needs po and lastpx from cal.
        /// It does nothing when order or po is null.
        /// </summary>
        private void LoadData()
        {
            if (order != null)
            {
                if (po != null)
                {
                    //初始化合同摘要
                    string oppositeSide = (po.Side == "A" ? "2" : "1");//对手方方向 跟原始的询价方向相反
                    // Null amounts on the earlier deal are read as 0 before the branches below
                    // subtract the order quantity from them.
                    decimal brokenAmount = po.Lastqty == null ? 0 : (decimal)po.Lastqty;
                    decimal lastamount = po.Calculatedccylastqty == null ? 0 : (decimal)po.Calculatedccylastqty;//已trade金额
                    decimal remainderAmount = po.Remaininglastqty == null ? 0 : (decimal)po.Remaininglastqty;
                    decimal callremainderAmount = po.Remainingcallastqty == null ? 0 : (decimal)po.Remainingcallastqty;//已trade金额
                    // Four cases, chosen by whether the order's dealt currency and the earlier
                    // deal's currency equal the base currency (the part of Symbol before '/'). In
                    // each case, both remainders become 0 when OrderQty equals the remainder that
                    // branch subtracts from, or when OrderQty2 equals the other remainder.
                    // Otherwise OrderQty is subtracted and the other remainder is recomputed with
                    // lastpx, rounded to 2 places with midpoints away from zero.
                    if (order.NoSides[0].Currency != order.Symbol.Split('/')[0])
                    {
                        if (po.Currency == order.Symbol.Split('/')[0])//初始询价为轧差 剩余金额为call (询价-trade-已trade金额)/买价
                        {
                            if (order.NoSides[0].OrderQty == callremainderAmount
                                || order.NoSides[0].OrderQty2 == remainderAmount)
                            {
                                remainderAmount = 0;
                                callremainderAmount = 0;
                            }
                            else
                            {
                                // Example: callremainderAmount 1,000,000, OrderQty 400,000 and
                                // lastpx 6.5 leave 600,000 here, and 600,000 / 6.5 = 92,307.6923…
                                // rounds to 92,307.69 as remainderAmount. lastpx must be nonzero
                                // in both division branches, since decimal division by zero
                                // throws.
                                callremainderAmount -= order.NoSides[0].OrderQty;
                                remainderAmount = Math.Round((callremainderAmount / lastpx), 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        else//初始询价为轧平 交易金额为call (询价-trade-已trade金额)*买价
                        {
                            if (order.NoSides[0].OrderQty == remainderAmount
                                || order.NoSides[0].OrderQty2 == callremainderAmount)
                            {
                                remainderAmount = 0;
                                callremainderAmount = 0;
                            }
                            else
                            {
                                remainderAmount -= order.NoSides[0].OrderQty;
                                callremainderAmount = Math.Round(remainderAmount / lastpx, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                    }
                    else
                    {
                        if (po.Currency == order.Symbol.Split('/')[0])//初始为轧差 交易金额为call (询价-trade-已trade金额)*买价
                        {
                            if (order.NoSides[0].OrderQty == remainderAmount
                                || order.NoSides[0].OrderQty2 == callremainderAmount)
                            {
                                remainderAmount = 0;
                                callremainderAmount = 0;
                            }
                            else
                            {
                                remainderAmount -= order.NoSides[0].OrderQty;
                                // Example: remainderAmount 500,000 after the subtraction and
                                // lastpx 6.13 give callremainderAmount 3,065,000.00.
                                callremainderAmount = Math.Round(remainderAmount * lastpx, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        else//初始轧平 剩余金额为call (询价-trade-已trade金额)/买价
                        {
                            if (order.NoSides[0].OrderQty == callremainderAmount
                                || order.NoSides[0].OrderQty2 == remainderAmount)
                            {
                                remainderAmount = 0;
                                callremainderAmount = 0;
                            }
                            else
                            {
                                callremainderAmount -= order.NoSides[0].OrderQty;
                                remainderAmount = Math.Round(callremainderAmount * lastpx, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                    }



                    //1、dts编号
                    //2、创建日期
                    //3、合同日期
                    //4、汇率
                    //5、主体币种
                    //6、对象币种
                    //7、对手方方向
                    summaryUI.SetDeal1(po.Execid, order.LastModifyDate, po.Settldate, brokenAmount, lastamount, lastpx, order.Symbol, oppositeSide, po.Currency);

                    if (po.Currency == order.Symbol.Split('/')[0])
                    {
                        // remainderAmount goes first when the earlier deal's currency is the base
                        // currency; otherwise the two amounts are passed the other way round.
                        summaryUI.SetDeal(remainderAmount, callremainderAmount);
                    }
                    else
                    {
                        summaryUI.SetDeal(callremainderAmount, remainderAmount);
                    }

                    lbSettlTypeLast.Text = po.Maturitymonthyear;
                    // po.Settldate must be exactly in yyyyMMdd form or ParseExact throws
                    // FormatException; "20131016" is shown as "2013/10/16".
                    lbValueDateLast.Text = DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
                    // Kept for Lastest, which passes the earlier deal's tenor and settlement date
                    // to SetFwdPoints2 to get the second-leg points.
                    ma = po.Maturitymonthyear;
                    date = po.Settldate;
                }
            }
        }

        /// <summary>
        /// Runs InitPeriod again, after the setter's cal may already have run it. It then docks the
        /// summary control into the top row, which spans all four columns at 90 pixels high.
        /// </summary>
        private void MFwdTakeUpUI_Load(object sender, EventArgs e)
        {
            InitPeriod();
            //添加交易摘要
            tableLayoutPanel9.Controls.Add(summaryUI);
        }

        private void initIPrice()
        {
            // Gets the object registered as "PricingHandler" through SpringHelper.
            IPrice = SpringHelper.GetObject<Brivalin.Common.Price.IPrice>("PricingHandler");
        }

        private bool ispoint1Changed = false;
        /// <summary>
        /// Handles the market bid forward points typed by the user. It stores them, adds the bid
        /// spread shown in pointControl3 to get the client bid points, and pushes the result into
        /// pointControl4. Example: 13.71 with a spread of -5.00 gives 8.71. It is skipped during
        /// InitPrice, so the client value loaded from the order is not replaced.
        /// </summary>
        private void pointControl1_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint1Changed = true;
            order.NoSides[0].BidForwardPoint = decimal.Parse(temp);
            order.NoSides[0].BidForwardPointPx = order.NoSides[0].BidForwardPoint + decimal.Parse(pointControl3.Value);
            RefreshPoint(pointControl4, order.NoSides[0].BidForwardPointPx.ToString());
            ispoint1Changed = false;
        }

        private bool ispoint2Changed = false;
        /// <summary>
        /// Offer counterpart of the bid handler: OfferForwardPointPx = typed points + the spread in
        /// pointControl6, shown in pointControl5.
        /// </summary>
        private void pointControl2_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint2Changed = true;
            order.NoSides[0].OfferForwardPoint = decimal.Parse(temp);
            order.NoSides[0].OfferForwardPointPx = order.NoSides[0].OfferForwardPoint + decimal.Parse(pointControl6.Value);
            RefreshPoint(pointControl5, order.NoSides[0].OfferForwardPointPx.ToString());
            ispoint2Changed = false;
        }

        private bool ispoint3Changed = false;
        /// <summary>
        /// Handles an edit of the bid spread. The spread is always stored, but client points and
        /// the bid all-in are recomputed only when the change did not come from pointControl4's own
        /// refresh (ispoint4Changed); this stops the two handlers from feeding each other. It does
        /// not check initFlag.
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

        private bool ispoint7Changed = false;

        /// <summary>
        /// Handles the second-leg market bid points. Client bid points 2 = typed value + the
        /// pointControl9 spread, pushed into pointControl10; that control's handler then updates
        /// the "last" bid all-in if the refresh raises ValueChanged.
        /// </summary>
        private void pointControl7_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint7Changed = true;
            order.NoSides[0].offsetMarketBidFwdPoints2 = decimal.Parse(temp);
            order.NoSides[0].offsetClientBidFwdPoints2 = order.NoSides[0].offsetMarketBidFwdPoints2 + decimal.Parse(pointControl9.Value);
            RefreshPoint(pointControl10, order.NoSides[0].offsetClientBidFwdPoints2.ToString());
            ispoint7Changed = false;
        }

        private bool ispoint8Changed = false;
        /// <summary>
        /// Offer counterpart: client ask points 2 = typed value + the pointControl12 spread, shown
        /// in pointControl11.
        /// </summary>
        private void pointControl8_ValueChanged(string temp)
        {
            if (initFlag) return;
            ispoint8Changed = true;
            order.NoSides[0].offsetMarketAskFwdPoints2 = decimal.Parse(temp);
            order.NoSides[0].offsetClientAskFwdPoints2 = order.NoSides[0].offsetMarketAskFwdPoints2 + decimal.Parse(pointControl12.Value);
            RefreshPoint(pointControl11, order.NoSides[0].offsetClientAskFwdPoints2.ToString());
            ispoint8Changed = false;
        }

        private bool ispoint9Changed = false;
        /// <summary>
        /// Handles the second-leg bid spread, stored as offsetMarketFwdSpread2. Unless the change
        /// came from pointControl10's refresh, it is added to the market bid points 2 and
        /// pointControl10 is refreshed.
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

        private bool ispoint12Changed = false;
        /// <summary>
        /// Handles the second-leg ask spread, stored as offsetClientFwdSpread2. Unless the change
        /// came from pointControl11's refresh, client ask points 2 = market ask points 2 + this
        /// value.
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

        private bool ispoint4Changed = false;
        /// <summary>
        /// Handles the client bid points. When typed (not from pointControl3's refresh), it sets
        /// BidForwardPointPx, writes the spread back as client minus market points with fwdDps
        /// decimals, and refreshes the bid all-in. For a Buy order it then computes the offset
        /// against the earlier deal.
        /// </summary>
        private void pointControl4_ValueChanged(string temp)
        {
            if (initFlag) return;

            if (!ispoint3Changed)
            {
                ispoint4Changed = true;
                order.NoSides[0].BidForwardPointPx = decimal.Parse(temp);
                RefreshPoint(pointControl3, (order.NoSides[0].BidForwardPointPx - order.NoSides[0].BidForwardPoint).ToString("N" + fwdDps.ToString()));
                RefreshAllin("Bid");
                ispoint4Changed = false;
            }

            // bonePoint is lastpx minus the "last" ask all-in. If positive, it is taken off the
            // bid all-in and, scaled to points, off the typed points; otherwise both pass through
            // unchanged. Example with Dps 4: lastpx 6.1500, last ask 6.1450, bid all-in 6.131288
            // and typed 8.71 give bonePoint 0.0050, all-in 6.126288 and offset 8.71 − 50 = −41.29.
            // The results go to pointControl16, labelControl3, OffsetPoint and order.Price.
            if (order.Side == (int)FXSide.Buy)
            {
                // 10^Dps scale that converts a rate difference into points.
                decimal rtpxmul = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                decimal bonePoint = this.lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal allin = 0;
                if (bonePoint > 0)//用户汇价的卖价高于上期@current价
                {
                    allin = decimal.Parse(lbBidAllIn.Text) - bonePoint;
                    RefreshPoint(pointControl16, (decimal.Parse(temp) - bonePoint * rtpxmul).ToString("N2"));
                    labelControl3.Text= allin.ToString("N6");
                    order.NoSides[0].OffsetPoint = Math.Round(decimal.Parse(temp) - bonePoint * rtpxmul, 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
                else
                {
                    allin = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(temp).ToString("N2"));
                    labelControl3.Text = allin.ToString("N6");
                    order.Price = allin.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
            }
        }


        private bool ispoint5Changed = false;
        /// <summary>
        /// Offer-side mirror of pointControl4_ValueChanged. It sets OfferForwardPointPx, writes the
        /// ask spread back into pointControl6 (without fwdDps formatting) and refreshes the ask
        /// all-in, then applies the offset for a Sell order.
        /// </summary>
        private void pointControl5_ValueChanged(string temp)
        {
            if (initFlag) return;

            if (!ispoint6Changed)
            {
                ispoint5Changed = true;
                order.NoSides[0].OfferForwardPointPx = decimal.Parse(temp);
                RefreshPoint(pointControl6, (order.NoSides[0].OfferForwardPointPx - order.NoSides[0].OfferForwardPoint).ToString());
                RefreshAllin("Ask");
                ispoint5Changed = false;
            }

            // Here bonePoint is lastpx minus the "last" bid all-in, and only a negative value
            // changes the rate; subtracting it raises both the ask all-in and the points. Example
            // with Dps 4: lastpx 6.1400, last bid 6.1450, ask all-in 6.132288 and typed 13.88 give
            // bonePoint −0.0050, all-in 6.137288 and offset 13.88 + 50 = 63.88. These are shown in
            // pointControl17 and labelControl4.
            if (order.Side == (int)FXSide.Sell)
            {
                decimal rtpxmul = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                decimal bonePoint = this.lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal allin = 0;
                if (bonePoint < 0)//用户汇价的卖价低于上期@current价
                {
                    allin = decimal.Parse(lbAskAllIn.Text) - bonePoint;
                    RefreshPoint(pointControl17, (decimal.Parse(temp) - bonePoint * rtpxmul).ToString("N2"));
                    labelControl4.Text = allin.ToString("N6");
                    order.NoSides[0].OffsetPoint = Math.Round(decimal.Parse(temp) - bonePoint * rtpxmul, 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
                else
                {
                    allin = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(temp).ToString("N2"));
                    labelControl4.Text = allin.ToString("N6");
                    order.Price = allin.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(temp);
                }
            }
        }


        private bool ispoint6Changed = false;
        /// <summary>
        /// Handles an edit of the ask spread, stored as ClientAskFwd1Spread. Unless the change came
        /// from pointControl5's refresh, client ask points = market offer points + spread, and the
        /// ask all-in is refreshed.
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

        private bool isPrice1Changed = false;
        /// <summary>
        /// Handles an edit of the market bid spot. Client bid spot = market bid + margin / 10^Dps,
        /// shown in priceControl3 with Dps decimals. Example with Dps 4: 6.1288 and a margin of −5
        /// give 6.1283. The all-in is not recomputed directly here; that happens only if the
        /// refresh raises priceControl3's PriceChanged.
        /// </summary>
        private void priceControl1_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice1Changed = true;
            order.NoSides[0].MktBidPx = decimal.Parse(obj);
            int xsws = order.NoSides[0].Dps;
            string xswstr = "{0:N" + xsws.ToString() + "}";
            // 10^Dps is built through double and string; Dps 4 gives "10000" and so exactly
            // 10000m.
            decimal mul = decimal.Parse(Math.Pow(10, xsws).ToString());
            order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + decimal.Parse(marginControl1.Value) / mul;
            RefreshPrice(priceControl3, string.Format(xswstr, order.NoSides[0].BidSpotRate), xsws);
            isPrice1Changed = false;
        }

        private bool isPrice2Changed = false;
        /// <summary>
        /// Offer counterpart: uses marginControl2 and shows the result in priceControl4.
        /// </summary>
        private void priceControl2_PriceChanged(string obj)
        {
            if (initFlag) return;
            isPrice2Changed = true;
            order.NoSides[0].MktOfferPx = decimal.Parse(obj);
            int xsws = order.NoSides[0].Dps;
            string xswstr = "{0:N" + xsws.ToString() + "}";
            decimal mul = decimal.Parse(Math.Pow(10, xsws).ToString());
            order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + decimal.Parse(marginControl2.Value) / mul;
            RefreshPrice(priceControl4, string.Format(xswstr, order.NoSides[0].OfferSpotRate), xsws);
            isPrice2Changed = false;
        }

        private bool isPrice3Changed = false;
        /// <summary>
        /// Handles an edit of the client bid spot. Unless the change came from marginControl1's
        /// refresh, it stores the rate and writes the margin back in points, rounded to a whole
        /// number by N0. Example with Dps 4: 6.1283 against a market 6.1288 gives −5. Setting
        /// marginControl1.Value may re-enter marginControl1_ValueChanged, which isPrice3Changed
        /// then blocks.
        /// </summary>
        private void priceControl3_PriceChanged(string obj)
        {
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                order.NoSides[0].BidSpotRate = decimal.Parse(obj);
                int xsws = order.NoSides[0].Dps;
                decimal mul = decimal.Parse(Math.Pow(10, xsws).ToString());
                decimal margin = (order.NoSides[0].BidSpotRate - order.NoSides[0].MktBidPx) * mul;
                marginControl1.Value = string.Format("{0:N0}", margin);
                RefreshAllin("Bid");
                isPrice3Changed = false;
            }

        }

        private bool isPrice4Changed = false;
        /// <summary>
        /// Offer counterpart: writes the margin into marginControl2 and refreshes the ask all-in.
        /// </summary>
        private void priceControl4_PriceChanged(string obj)
        {
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                order.NoSides[0].OfferSpotRate = decimal.Parse(obj);
                int xsws = order.NoSides[0].Dps;
                decimal mul = decimal.Parse(Math.Pow(10, xsws).ToString());
                decimal margin = (order.NoSides[0].OfferSpotRate - order.NoSides[0].MktOfferPx) * mul;
                marginControl2.Value = string.Format("{0:N0}", margin);
                RefreshAllin("Ask");
                isPrice4Changed = false;
            }

        }

        private bool isMargin1Changed = false;
        /// <summary>
        /// Handles an edit of the bid margin. Unless triggered by priceControl3's handler, client
        /// bid spot = market bid + margin / 10^Dps; it is shown in priceControl3 and the bid all-in
        /// is refreshed.
        /// </summary>
        private void marginControl1_ValueChanged(string temp)
        {
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                int xsws = order.NoSides[0].Dps;
                string xswstr = "{0:N" + xsws.ToString() + "}";
                decimal mul = decimal.Parse(Math.Pow(10, xsws).ToString());
                order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + decimal.Parse(temp) / mul;
                RefreshPrice(priceControl3, string.Format(xswstr, order.NoSides[0].BidSpotRate), xsws);
                RefreshAllin("Bid");
                isMargin1Changed = false;
            }

        }

        private bool isMargin2Changed = false;
        /// <summary>
        /// Ask-margin counterpart for priceControl4 and the ask all-in.
        /// </summary>
        private void marginControl2_ValueChanged(string temp)
        {
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                int xsws = order.NoSides[0].Dps;
                string xswstr = "{0:N" + xsws.ToString() + "}";
                decimal mul = decimal.Parse(Math.Pow(10, xsws).ToString());
                order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + decimal.Parse(temp) / mul;
                RefreshPrice(priceControl4, string.Format(xswstr, order.NoSides[0].OfferSpotRate), xsws);
                RefreshAllin("Ask");
                isMargin2Changed = false;
            }

        }

        private bool ispoint10Changed = false;
        /// <summary>
        /// Handles the second-leg client bid points. When typed, it stores them and writes the
        /// spread back into pointControl9. On every call outside init, it sets the "last" bid
        /// all-in to points / 10^Dps + client bid spot; 0 points on 6.1283 give "6.128300". For a
        /// Sell order it then redoes the pointControl5 offset with the current pointControl5 value,
        /// since the rate it compares against has changed.
        /// </summary>
        private void pointControl10_ValueChanged(string obj)
        {
            if (initFlag) return;
            if (!ispoint9Changed)
            {

                ispoint10Changed = true;
                order.NoSides[0].offsetClientBidFwdPoints2 = decimal.Parse(obj);
                RefreshPoint(pointControl9, (order.NoSides[0].offsetClientBidFwdPoints2 -
                    order.NoSides[0].offsetMarketBidFwdPoints2).ToString());
                ispoint10Changed = false;
            }
            int dps = order.NoSides[0].Dps;
            decimal mul = decimal.Parse(Math.Pow(10, dps).ToString());
            lbBidAllInLast.Text = (decimal.Parse(obj) / mul + order.NoSides[0].BidSpotRate).ToString("N6");
            if (order.Side == (int)FXSide.Sell)
            {
                decimal bonePoint = this.lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal allin = 0;
                if (bonePoint < 0)
                {
                    allin = decimal.Parse(lbAskAllIn.Text) - bonePoint;
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - bonePoint * mul).ToString("N2"));
                    labelControl4.Text = allin.ToString("N6");
                    order.NoSides[0].OffsetPoint = Math.Round(decimal.Parse(pointControl5.Value) - bonePoint * mul, 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
                else
                {
                    allin = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString("N2"));
                    labelControl4.Text = allin.ToString("N6");
                    order.Price = allin.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
            }
        }

        private bool ispoint11Changed = false;
        /// <summary>
        /// Ask counterpart: updates the "last" ask all-in from the offer spot and, for a Buy order,
        /// redoes the bid-side offset with pointControl4's value.
        /// </summary>
        private void pointControl11_ValueChanged(string obj)
        {
            if (initFlag) return;
            if (!ispoint12Changed)
            {

                ispoint11Changed = true;
                order.NoSides[0].offsetClientAskFwdPoints2 = decimal.Parse(obj);
                RefreshPoint(pointControl12, (order.NoSides[0].offsetClientAskFwdPoints2 -
                    order.NoSides[0].offsetMarketAskFwdPoints2).ToString());
                ispoint11Changed = false;
            }
            int dps = order.NoSides[0].Dps;
            decimal mul = decimal.Parse(Math.Pow(10, dps).ToString());
            lbAskAllInLast.Text = (decimal.Parse(obj) / mul + order.NoSides[0].OfferSpotRate).ToString("N6");
            if (order.Side == (int)FXSide.Buy)
            {
                decimal bonePoint = this.lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal allin = 0;
                if (bonePoint > 0)//用户汇价的卖价高于上期@current价
                {
                    allin = decimal.Parse(lbBidAllIn.Text) - bonePoint;
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - bonePoint * mul).ToString("N2"));
                    labelControl3.Text= allin.ToString("N6");
                    order.NoSides[0].OffsetPoint = Math.Round(decimal.Parse(pointControl4.Value) - bonePoint * mul, 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
                else
                {
                    allin = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString("N2"));
                    labelControl3.Text = allin.ToString("N6");
                    order.Price = allin.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
            }
        }

        #region IMakerPanel 成员

        /// <summary>
        /// Security type this panel reports to callers through IMakerPanel.
        /// </summary>
        public string SecurityType
        {
            get { return "FXFWDTakeUp"; }
        }

        #endregion

        #region ISecuPanel Members

        /// <summary>
        /// Setting the order runs initSummary, cal and LoadData in that order. The summary reads
        /// only the incoming order, cal loads po and lastpx and fills the controls, and LoadData
        /// needs both. initSummary dereferences order, so the value must be an FXFwdOrder.
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            get { return order; }
            set
            {
                order = value as FXFwdOrder;
                initSummary();
                cal();
                LoadData();
            }
        }

        #endregion

        private FXFwdOrder order = null;
        IList<SummaryRow> _dealSummary = null;
        /// <summary>
        /// Rows built by initSummary; null until an order has been set.
        /// </summary>
        public IList<SummaryRow> DealSummary
        {
            get
            {
                return _dealSummary;
            }
        }

        /// <summary>
        /// Builds label/value rows from the incoming order before cal runs, so Spot, the tenor's
        /// offset points and AllInRate show the values the order arrived with. Spot uses the offer
        /// rate for a Sell side and the bid rate for any other side.
        /// </summary>
        private void initSummary()
        {
            string settldate = order.NoSides[0].SettlDate;
            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", InquiryOrder.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", InquiryOrder.TakerGroup));
            _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
            _dealSummary.Add(new SummaryRow("Type:", "FWD"));
            _dealSummary.Add(new SummaryRow("TypeOfEvent:", "TakeUp"));
            _dealSummary.Add(new SummaryRow("", ""));
            _dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}",
                order.NoSides[0].Side == (int)FXSide.Buy ? "Buy" : "Sell",
                order.NoSides[0].Currency,
                string.Format("{0:N" + order.NoSides[0].AmountDps + "}", order.NoSides[0].OrderQty)
                )));
            _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].Currency));
            _dealSummary.Add(new SummaryRow("Deal Amount:", string.Format("{0:N" + order.NoSides[0].AmountDps + "}", order.NoSides[0].OrderQty)));

            _dealSummary.Add(new SummaryRow("Instrument:", order.MDGroup));
            _dealSummary.Add(new SummaryRow("Spot:", (order.NoSides[0].Side == (int)FXSide.Sell) ? order.NoSides[0].OfferSpotRate.ToString() : order.NoSides[0].BidSpotRate.ToString()));
            _dealSummary.Add(new SummaryRow(order.NoSides[0].MaturityMonthYear + ":", order.NoSides[0].OffsetPoint.ToString()));
            _dealSummary.Add(new SummaryRow("AllInRate:", order.Price));

            // SettlDate must have at least 8 characters in yyyyMMdd form; "20131016" with tenor
            // "1M" gives "2013/10/16(1M)".
            _dealSummary.Add(new SummaryRow("Value Date:", settldate.Substring(0, 4) + "/" + settldate.Substring(4, 2) + "/" + settldate.Substring(6, 2) + "(" + order.NoSides[0].MaturityMonthYear + ")"));
        }

        /// <summary>
        /// 计算点差及汇价
        /// </summary>
        private void cal()
        {
            // Does nothing without an order. Otherwise it loads decimal places, the earlier deal
            // and its last price, builds the title, then fills labels, prices, periods and
            // side-specific editing, in that order.
            if (order != null)
            {
                if (ISymbol == null) ISymbol = SpringHelper.GetObject<Brivalin.Common.Price.ISymbol>("PairSymbol");
                fwdDps = ISymbol.GetFwdDps(order.Symbol);
                spotDps = ISymbol.GetDps(order.Symbol);

                // The deal must be found: lastpx is read from po without a null check.
                po = ifwdBLLService.SelectDalretorDealFxfwdByFatherID(order.FatherExecId);
                lastpx = po.Lastpx == null ? 0 : (decimal)po.Lastpx;
                NoSideFwd noside = order.NoSides[0];
                string ordQty = string.Format("{0:N" + noside.AmountDps + "}", noside.OrderQty);
                string pair1 = order.Symbol.Split('/')[0];
                string pair2 = order.Symbol.Split('/')[1];
                // The formatted order quantity is attached to whichever currency of the pair was
                // dealt. For USD/CNY dealt in USD, 1,000,000 with AmountDps 2, a Sell side and
                // price 6.131288, the title reads "Bank Sells USD 1,000,000.00 vs CNY
                // 2013-10-16(1M) @6.131288". changeTitlePrice later replaces the text after '@'.
                if (noside.Currency.Equals(order.Symbol.Split('/')[0]))
                {
                    pair1 = pair1 + " " + ordQty;
                }
                else
                {
                    pair2 = pair2 + " " + ordQty;
                }
                //Bank Sells EUR 100,000,000.00 vs USD 102,414,000.00
                changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}",
                    noside.Side == (int)FXSide.Sell ? "Sells" : "Buys",
                    pair1, pair2, DateTime.ParseExact(noside.SettlDate, "yyyyMMdd", null).ToString("yyyy-MM-dd") + "(" + noside.MaturityMonthYear + ")", order.Price));
                InitLable(order);
                InitPrice(order);
                InitPeriod();
                InitControl(noside.Side);
            }
        }

        #region 界面控件默认值---放control

        private void InitLable(object obj)
        {
            // Marshals to the UI thread with Invoke when called from another thread, like the
            // other Init, Refresh and Set helpers here. Symbol "USD/CNY" becomes "USD.CNY-Market",
            // "-Client" and "-All In"; spot and value dates must be in yyyyMMdd form.
            if (this.InvokeRequired)
            {
                SimpleLable d = new SimpleLable(InitLable);
                this.Invoke(d, new object[] { obj });
            }
            else
            {
                FXFwdOrder o = obj as FXFwdOrder;
                NoSideFwd noside = o.NoSides[0];
                lbPairM.Text = o.Symbol.Replace("/", ".") + "-Market";
                lbPairC.Text = o.Symbol.Replace("/", ".") + "-Client";
                lbPairA.Text = o.Symbol.Replace("/", ".") + "-All In";

                lbSettlType.Text = o.NoSides[0].MaturityMonthYear;
                lbSpotDate.Text = DateTime.ParseExact(o.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
                lbValueDate.Text = DateTime.ParseExact(o.NoSides[0].SettlDate, "yyyyMMdd", null).ToString("yyyy/MM/dd");
            }
        }


        //初始化Maker界面
        private void InitPrice(object obj)
        {
            // initFlag brackets the market-side writes so their handlers return. Once it is
            // cleared, writing the client points, spot rates and second-leg points runs their
            // handlers, which recompute spreads, margins and the all-in labels from values already
            // in the order.
            if (this.InvokeRequired)
            {
                SimplePrice d = new SimplePrice(InitPrice);
                this.Invoke(d, new object[] { obj });
            }
            else
            {
                FXFwdOrder o = obj as FXFwdOrder;
                NoSideFwd noside = o.NoSides[0];
                string fwdPointFormat = "N" + fwdDps;
                initFlag = true;
                RefreshPrice(priceControl1, noside.MktBidPx.ToString(), noside.Dps);
                RefreshPrice(priceControl2, noside.MktOfferPx.ToString(), noside.Dps);
                RefreshPoint(pointControl1, noside.BidForwardPoint.ToString(fwdPointFormat));
                RefreshPoint(pointControl2, noside.OfferForwardPoint.ToString(fwdPointFormat));
                RefreshPoint(pointControl7, noside.offsetMarketBidFwdPoints2.ToString(fwdPointFormat));
                RefreshPoint(pointControl8, noside.offsetMarketAskFwdPoints2.ToString(fwdPointFormat));
                initFlag = false;
                RefreshPoint(pointControl4, o.NoSides[0].BidForwardPointPx.ToString(fwdPointFormat));
                RefreshPoint(pointControl5, o.NoSides[0].OfferForwardPointPx.ToString(fwdPointFormat));
                RefreshPrice(priceControl3, noside.BidSpotRate.ToString(), noside.Dps);
                RefreshPrice(priceControl4, noside.OfferSpotRate.ToString(), noside.Dps);
                RefreshPoint(pointControl10, noside.offsetClientBidFwdPoints2.ToString(fwdPointFormat));
                RefreshPoint(pointControl11, noside.offsetClientAskFwdPoints2.ToString(fwdPointFormat));
            }
        }

        private delegate void PointDel(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl obj, string str);

        /// <summary>
        /// Writes the same text into both PointValue and Value of a point control, on the UI
        /// thread.
        /// </summary>
        private void RefreshPoint(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl, string str)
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

        private delegate void AllInDel(string str);

        /// <summary>
        /// Recomputes one side's all-in as spot + client forward points / 10^Dps, shown with Dps +
        /// 2 decimals. Example with Dps 4: 6.1283 + 8.71 / 10000 = 6.129171. Any string other than
        /// "Bid" or "Ask" does nothing. The new label text reaches the TextChanged handlers wired
        /// in the designer.
        /// </summary>
        private void RefreshAllin(string str)
        {
            if (this.InvokeRequired)
            {
                AllInDel d = new AllInDel(RefreshAllin);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                int xsws = order.NoSides[0].Dps;
                string xswstr = "{0:N" + (xsws + 2).ToString() + "}";
                decimal mul = decimal.Parse(Math.Pow(10, xsws).ToString());
                if (str == "Bid")
                {
                    order.NoSides[0].BidAllIn = order.NoSides[0].BidSpotRate + order.NoSides[0].BidForwardPointPx / mul;
                    lbBidAllIn.Text = string.Format(xswstr, order.NoSides[0].BidAllIn);
                }
                else if (str == "Ask")
                {
                    order.NoSides[0].AskAllIn = order.NoSides[0].OfferSpotRate + order.NoSides[0].OfferForwardPointPx / mul;
                    lbAskAllIn.Text = string.Format(xswstr, order.NoSides[0].AskAllIn);
                }
            }
        }

        private delegate void SimpleDps(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl obj, string str1, int a);

        /// <summary>
        /// Splits a rate into the two parts a price control shows. The price is first forced to 4
        /// decimals. With dps above 2, the first part keeps dps − 2 fraction digits and the second
        /// is the rest: dps 4 and 6.1283 give "6.12" and "83" with mask "f2". With dps 2 or less,
        /// the parts are the integer and the fraction, "6" and "1283", with mask "N0".
        /// </summary>
        private void RefreshPrice(Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl priceControl, string price, int dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDps d = new SimpleDps(RefreshPrice);
                this.Invoke(d, new object[] { priceControl, price, dps });
            }
            else
            {
                price = string.Format("{0:N4}", decimal.Parse(price));//强制显示4位
                priceControl.Price = price;
                if (dps > 2)
                {
                    priceControl.PriceMask = "f" + (dps - 2).ToString();

                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        // Value2 is what remains after removing Value1 from the text, or "00" when
                        // nothing is left. Example with dps 5: "6.1283" gives Value1 "6.128" and
                        // Value2 "3".
                        string span = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(span))
                        {
                            priceControl.Value2 = span;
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
                else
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

            }
        }

        private delegate void SimpleControl(int a);

        /// <summary>
        /// Sets Dps on the four price controls, then colours and editing by side. For Sell, the
        /// offer-side spot, margin and points become editable, along with the second-leg bid
        /// controls, and pointControl17 and labelControl4 are shown. For any other side, the
        /// bid-side controls and the second-leg ask controls become editable, and pointControl16
        /// and labelControl3 are shown. It only ever turns EditEnable and Visible on; the designer
        /// starts them off.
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
                priceControl1.Dps = order.NoSides[0].Dps;
                priceControl2.Dps = order.NoSides[0].Dps;
                priceControl3.Dps = order.NoSides[0].Dps;
                priceControl4.Dps = order.NoSides[0].Dps;
                if (a == (int)FXSide.Sell)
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

                    // For Sell, the current ask all-in and the "last" bid all-in are highlighted:
                    // the same two rates the Sell offset compares.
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
                    lbAskAllInLast.Appearance.BackColor = Color.OrangeRed;
                    lbBidAllInLast.Appearance.BackColor = Color.LightGray;

                    pointControl16.Visible = true;
                    labelControl3.Visible = true;
                }
            }
        }

        #endregion


        /// <summary>
        /// Accepts every value, whatever the flag.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }


        private delegate void SimpleBool(bool flag);
        private delegate void SimpleLable(object obj);
        private delegate void SimplePrice(object obj);

        /// <summary>
        /// Enables or disables the whole panel on the UI thread.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool d = new SimpleBool(SetEnable);
                this.Invoke(d, new object[] { flag });
            }
            else
            {
                this.Enabled = flag;
            }
        }


        #region IMakerPanel 成员

        /// <summary>
        /// Raised with the panel title. changeTitle stores the title in currentTitle only when
        /// there is a subscriber.
        /// </summary>
        public event ChangedStrDel ChangeTitle;
        private string currentTitle = null;
        void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                currentTitle = str;
                ChangeTitle(str);
            }
        }

        /// <summary>
        /// Replaces the text after '@' in the current title with order.Price and recomputes the
        /// quote amount OrderQty2 from it. order.Price is a string, so the numeric format in xswstr
        /// leaves its text unchanged.
        /// </summary>
        public void changeTitlePrice()
        {
            string xswstr = "{0:N" + (order.NoSides[0].Dps + 2).ToString() + "}"; //加2位显示
            currentTitle = currentTitle.Substring(0, currentTitle.IndexOf('@') + 1) + string.Format(xswstr, order.Price);
            if (order != null)
            {
                //根据价格算 Quto Amount
                NoSideFwd noside = order.NoSides[0];
                string ordQty = "{0:N" + noside.AmountDps + "}";
                // Dealt in the base currency: OrderQty × price, e.g. 1,000,000 × 6.126288 =
                // 6,126,288.00. Otherwise OrderQty ÷ price, or 0 when the price is 0. Formatting
                // with AmountDps and parsing back rounds to that many decimals.
                if (noside.Currency.Equals(order.Symbol.Split('/')[0]))
                {
                    noside.OrderQty2 = decimal.Parse(string.Format(ordQty, noside.OrderQty * decimal.Parse(order.Price)));
                }
                else
                {
                    if (decimal.Parse(order.Price) != 0)
                    {
                        noside.OrderQty2 = decimal.Parse(string.Format(ordQty, (noside.OrderQty / decimal.Parse(order.Price))));
                    }
                    else
                    {
                        noside.OrderQty2 = 0;
                    }
                }
            }
            changeTitle(currentTitle);
        }

        #endregion

        /// <summary>
        /// Reloads live market data: spot from the pricing service, then first- and second-leg
        /// forward points from spUtils, recomputing client values with the spreads and margins
        /// currently shown. The instrument group named by MDGroup must appear exactly once, since
        /// Single throws otherwise.
        /// </summary>
        public void Lastest()
        {
            //强制刷新当前界面的内容
            if (IPrice == null) return;
            int xsws = order.NoSides[0].Dps;
            decimal mul = decimal.Parse(Math.Pow(10, xsws).ToString());

            FXFwdOrder temp = InquiryOrder as FXFwdOrder;

            OfrGrpgTbl instrGrp = RatePanelStaticData.instrGrpIdDic.Values.Single(obj => InquiryOrder.MDGroup.Equals(obj.OfrGrpgNm));
            Brivalin.Common.Price.PriceParas para = new Brivalin.Common.Price.PriceParas()
            {
                Instrument = instrGrp.OfrGrpgId,
                Symbol = order.Symbol,
                Type = "01",
                IsCache = false
            };
            //获取基础行情
            OfrRate ofrRate = IPrice.GetNewPrice(para);

            // Entries coded "B" set the market bid and "S" the market offer, each rounded to 4
            // decimals away from zero and turned into a client spot with the current margin. A
            // later entry with the same code overrides an earlier one, and missing data leaves the
            // old values.
            if (ofrRate != null && ofrRate.NOMDEntries != null && ofrRate.NOMDEntries.Count > 0)
            {
                foreach (MDEntrie entry in ofrRate.NOMDEntries)
                {
                    if ("B".Equals(entry.BySlDrc_Cd))
                    {
                        if (entry.Ofr_Prc != null)
                        {
                            order.NoSides[0].MktBidPx = decimal.Round((decimal)entry.Ofr_Prc, 4, MidpointRounding.AwayFromZero);
                            order.NoSides[0].BidSpotRate = order.NoSides[0].MktBidPx + decimal.Parse(marginControl1.Value) / mul;
                        }
                    }

                    if ("S".Equals(entry.BySlDrc_Cd))
                    {
                        if (entry.Ofr_Prc != null)
                        {
                            order.NoSides[0].MktOfferPx = decimal.Round((decimal)entry.Ofr_Prc, 4, MidpointRounding.AwayFromZero);
                            order.NoSides[0].OfferSpotRate = order.NoSides[0].MktOfferPx + decimal.Parse(marginControl2.Value) / mul;
                        }
                    }
                }
            }

            // The market spot controls are refreshed outside initFlag, so their handlers also
            // recompute the client spot.
            RefreshPrice(priceControl1, order.NoSides[0].MktBidPx.ToString("N" + 4), xsws);
            RefreshPrice(priceControl2, order.NoSides[0].MktOfferPx.ToString("N" + 4), xsws);

            // SetFwdPoints returns bid points first and offer points second; the client points add
            // the spreads shown in pointControl3 and pointControl6.
            List<decimal> fwdpoint = spUtils.SetFwdPoints(temp, instrGrp, tenorUtil, ValueDateDic);
            order.NoSides[0].BidForwardPoint = fwdpoint[0];
            order.NoSides[0].OfferForwardPoint = fwdpoint[1];
            order.NoSides[0].BidForwardPointPx = order.NoSides[0].BidForwardPoint + decimal.Parse(pointControl3.Value);
            order.NoSides[0].OfferForwardPointPx = order.NoSides[0].OfferForwardPoint + decimal.Parse(pointControl6.Value);

            RefreshPoint(pointControl1, order.NoSides[0].BidForwardPoint.ToString());
            RefreshPoint(pointControl2, order.NoSides[0].OfferForwardPoint.ToString());

            // Second-leg points use the earlier deal's tenor and settlement date saved by
            // LoadData. Only the order fields and the client controls pointControl10 and
            // pointControl11 are refreshed here, with 2 decimals.
            List<decimal> fwdpoint2 = spUtils.SetFwdPoints2(temp, instrGrp, tenorUtil, ValueDateDic, ma, date);

            order.NoSides[0].offsetMarketBidFwdPoints2 = fwdpoint2[0];
            order.NoSides[0].offsetMarketAskFwdPoints2 = fwdpoint2[1];
            order.NoSides[0].offsetClientBidFwdPoints2 = order.NoSides[0].offsetMarketBidFwdPoints2 + decimal.Parse(pointControl9.Value);
            order.NoSides[0].offsetClientAskFwdPoints2 = order.NoSides[0].offsetMarketAskFwdPoints2 + decimal.Parse(pointControl12.Value);
            RefreshPoint(pointControl10, order.NoSides[0].offsetClientBidFwdPoints2.ToString("N" + 2));
            RefreshPoint(pointControl11, order.NoSides[0].offsetClientAskFwdPoints2.ToString("N" + 2));
        }

        public delegate void PeriodDel(string[] str);
        //初始化期间参数
        private void InitPeriod()
        {
            // Takes tenors whose StdDdlnInd is "1", drops ON, TN, SN and SPOT, and puts TOD, TOM
            // and 1D first; {ON, 1W, 1M} becomes {TOD, TOM, 1D, 1W, 1M}. Union already drops
            // duplicates.
            List<string> listPeriod = RatePanelStaticData.trmNmDic
                .Where(entry => "1".Equals(entry.Value.StdDdlnInd))
                .Select(obj => obj.Key).ToList();
            List<string> temp = new List<string>() { "TOD", "TOM", "1D" };
            List<string> listTemp = listPeriod.Where(key => !new List<string>() { "ON", "TN", "SN", "SPOT" }.Contains(key)).ToList();

            listTemp = temp.Union(listTemp).Distinct().ToList();
            setPeriodDel(listTemp.ToArray());
        }

        /// <summary>
        /// Rebuilds ValueDateDic and tenorUtil from scratch on the UI thread. Each tenor except
        /// "Broken" gets one entry and repeats are skipped. A "Today" entry with the current local
        /// date as yyyy/MM/dd is then added, unless a tenor already had that name.
        /// </summary>
        private void setPeriodDel(string[] str)
        {
            if (this.InvokeRequired)
            {
                PeriodDel d = new PeriodDel(setPeriodDel);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                //初始化交易日
                ValueDateDic.Clear();
                tenorUtil.Clear();
                foreach (string key in str)
                {
                    if (!ValueDateDic.ContainsKey(key))
                    {
                        if (!key.Equals("Broken"))
                        {
                            string value = ValueDate(order.Symbol, key);
                            ValueDateDic.Add(key, value);
                            tenorUtil.AddDate(value, key);
                        }
                    }
                }

                if (!ValueDateDic.ContainsKey("Today"))
                {
                    string value = DateTime.Now.ToString("yyyy/MM/dd");
                    ValueDateDic.Add("Today", value);
                    tenorUtil.AddDate(value, "Today");
                }
            }
        }

        private string ValueDate(string pair, string period)
        {
            string resValue = "";
            return resValue;
        }

        /// <summary>
        /// Tenor and settlement date of the earlier deal, set by LoadData; null until a deal is
        /// loaded.
        /// </summary>
        private string ma = null;
        string date = null;



        /// <summary>
        /// This and the following Click handlers only move focus to the clicked label.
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

        private bool first1 = true;

        /// <summary>
        /// Whenever the bid all-in text changes, e.g. after RefreshAllin("Bid"), this redoes the
        /// Buy-side offset with pointControl4's current value. The designer sets the initial text
        /// before attaching this handler, so it does not run during InitializeComponent while order
        /// is still null.
        /// </summary>
        private void lbBidAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == (int)FXSide.Buy)
            {
                decimal rtpxmul = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                decimal bonePoint = this.lastpx - decimal.Parse(lbAskAllInLast.Text);
                decimal allin = 0;
                if (bonePoint > 0)//用户汇价的卖价高于上期@current价
                {
                    allin = decimal.Parse(lbBidAllIn.Text) - bonePoint;
                    RefreshPoint(pointControl16, (decimal.Parse(pointControl4.Value) - bonePoint * rtpxmul).ToString("N2"));

                    labelControl3.Text = allin.ToString("N6");
                    order.NoSides[0].OffsetPoint = Math.Round(decimal.Parse(pointControl4.Value) - bonePoint * rtpxmul, 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].BidAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
                else
                {
                    allin = decimal.Parse(lbBidAllIn.Text);
                    RefreshPoint(pointControl16, decimal.Parse(pointControl4.Value).ToString("N2"));
                    labelControl3.Text = allin.ToString("N6");
                    order.Price = allin.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl4.Value);
                }
            }
        }

        /// <summary>
        /// Sell-side counterpart for the ask all-in, using pointControl5's value and the "last" bid
        /// all-in.
        /// </summary>
        private void lbAskAllIn_TextChanged(object sender, EventArgs e)
        {
            if (order.Side == (int)FXSide.Sell)
            {
                decimal rtpxmul = decimal.Parse(Math.Pow(10, order.NoSides[0].Dps).ToString());
                decimal bonePoint = this.lastpx - decimal.Parse(lbBidAllInLast.Text);
                decimal allin = 0;
                if (bonePoint < 0)
                {
                    allin = decimal.Parse(lbAskAllIn.Text) - bonePoint;
                    RefreshPoint(pointControl17, (decimal.Parse(pointControl5.Value) - bonePoint * rtpxmul).ToString("N2"));
                    labelControl4.Text = allin.ToString("N6");
                    order.NoSides[0].OffsetPoint = Math.Round(decimal.Parse(pointControl5.Value) - bonePoint * rtpxmul, 2, MidpointRounding.AwayFromZero);
                    order.NoSides[0].AskAllIn = allin;
                    order.Price = allin.ToString("N6");
                }
                else
                {
                    allin = decimal.Parse(lbAskAllIn.Text);
                    RefreshPoint(pointControl17, decimal.Parse(pointControl5.Value).ToString("N2"));
                    labelControl4.Text = allin.ToString("N6");
                    order.Price = allin.ToString("N6");
                    order.NoSides[0].OffsetPoint = decimal.Parse(pointControl5.Value);
                }
            }
        }
    }
}
