/*
 * Implements the maker-panel contract for a hedge order tied to an earlier deal,
 * order.FatherExecId. Setting InquiryOrder first builds summary rows from the incoming order. cal
 * then loads decimal places, the tenor-to-date map and the earlier position, rewrites the leg as a
 * TOD deal and fills the labels and price controls. Last, LoadData fills the deal summary. Lastest
 * refetches spot, leg points and offset points through IExtPrice and pushes them in with
 * InitPrice. changeTitlePrice copies the controls back into the order through setOrder. The
 * Refresh*, Init* and setInputPL1 helpers re-invoke themselves on the UI thread when
 * InvokeRequired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;
using System.Collections;

using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.UserControls;
using Brivalin.Common.Price.ExtPrice;
using Ats.Model.YG;
using Brivalin.Common.YG.BaseData;
using Brivalin.Common.Price;

namespace Brivalin.YG.Plugin.Trading.FX.Force
{
    public partial class ForceSpotHedgeUI
    {
        public int OrderHeight
        {
            get
            {
                return this.orderHeight;
            }
            set
            {
                this.orderHeight = value;
            }
        }

        public int OrderWidth
        {
            get
            {
                return this.orderWidth;
            }
            set
            {
                this.orderWidth = value;
            }
        }

        /// <summary>
        /// Fixed security-type string reported by this panel.
        /// </summary>
        public string SecurityType
        {
            get 
            {
                return "FXSPOT/FXFWD";
            }
        }

        public IInquiryOrder InquiryOrder
        {
            get
            {
                return order;
            }
            // Runs initSummary, cal and LoadData in that order. initSummary must read the incoming
            // ValueDate, tenor and Price before cal's getDeal rewrites the leg, and LoadData needs
            // the position, lastpx and ValueDateDic that cal loads. A value that is not an
            // FXCSpotOrder leaves order null.
            set
            {
                order = value as FXCSpotOrder;
                initSummary();
                cal();
                LoadData();
                
            }
        }

        private IList<SummaryRow> _dealSummary = null;
        /// <summary>
        /// Rows built by initSummary; null until an order is set.
        /// </summary>
        public IList<SummaryRow> DealSummary
        {
            get { return _dealSummary; }
        }

        /// <summary>
        /// Fills the summary with the earlier deal and what remains of it. Position quantities are
        /// kept in po.Currency. When that is the order's first currency they map straight onto
        /// first and second amounts; otherwise each pair is swapped. A null quantity counts as 0.
        /// </summary>
        private  void LoadData()
        {
            decimal remaininfccyamt = 0;
            decimal remainingsecondccyamt = 0;
            decimal del2ccyamt = 0;
            decimal del2secccyamt = 0;
            if (order.Symbol.Split('/')[0] == po.Currency)
            {
                remaininfccyamt = po.Remaininglastqty == null ? 0 : (decimal)po.Remaininglastqty;
                remainingsecondccyamt = po.Remainingcallastqty == null ? 0 : (decimal)po.Remainingcallastqty;
                del2ccyamt = po.Lastqty == null ? 0 : (decimal)po.Lastqty;
                del2secccyamt = po.Calculatedccylastqty == null ? 0 : (decimal)po.Calculatedccylastqty;

            }
            else
            {
                remainingsecondccyamt = po.Remaininglastqty == null ? 0 : (decimal)po.Remaininglastqty;
                remaininfccyamt = po.Remainingcallastqty == null ? 0 : (decimal)po.Remainingcallastqty;
                del2secccyamt = po.Lastqty == null ? 0 : (decimal)po.Lastqty;
                del2ccyamt = po.Calculatedccylastqty == null ? 0 : (decimal)po.Calculatedccylastqty;
            }

            // Remaining amounts net of this order. With DealCCY "1", a remaining 1,000,000 less
            // Amount1 400,000 gives 600,000, and times lastpx 6.12 gives 3,672,000. Otherwise the
            // second-currency figure is netted and divided back by lastpx, and the result stays 0
            // when lastpx is 0.
            decimal lastpdamt = 0;
            decimal lastpdseccyamt = 0;

            if (order.NoSides[0].DealCCY == "1")
            {
                lastpdamt = remaininfccyamt - order.NoSides[0].Amount1;
                lastpdseccyamt = lastpdamt * lastpx;
            }
            else
            {
                lastpdseccyamt = remainingsecondccyamt - order.NoSides[0].Amount2;
                //此处需特殊考虑货币之间的精度
                if (lastpx != 0)
                {

                    lastpdamt = lastpdseccyamt / lastpx;
                }
            }
            //算出上次交易所有价格

            decimal lastprice = lastpx;
            // These values are kept for getOffsetPrice, which rebuilds the earlier deal's value
            // date.
            lastTradeDate = po.Tradedate;
            lastValueDate = po.Settldate;
            lastTenor = po.Maturitymonthyear;
            // Converts the yyyyMMdd settlement date to ValueDateDic's yyyy/MM/dd form, e.g.
            // 20131016 → 2013/10/16, then finds the tenor with that date. If several keys share
            // the date, the last one the loop visits wins; with none, the tenor shows as "Broken".
            string tempValueDate = System.DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            this.lbValueDateLast.Text = tempValueDate;
            if (ValueDateDic.ContainsValue(System.DateTime.ParseExact(po.Settldate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo)))
            {
                foreach (string key in ValueDateDic.Keys)
                {
                    if (ValueDateDic[key].Equals(tempValueDate))
                    {
                        this.lbSettlTypeLast.Text = key;
                    }
                }
            }
            else
            {
                this.lbSettlTypeLast.Text = "Broken";
            }



            // The first call passes the earlier deal: execution id, dates, delivered amounts,
            // lastpx, symbol, side and dealt currency. The dealt currency is the symbol's first
            // part when DealCCY is "1", else its second part.
            summaryUI.SetDeal1(order.FatherExecId, lastTradeDate, lastValueDate, del2ccyamt, del2secccyamt, lastprice, order.Symbol,
                    order.NoSides[0].Side.ToString(), order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]);


            // The second call passes the remaining amounts in both currencies.
            summaryUI.SetDeal(remaininfccyamt, remainingsecondccyamt);

        }

        /// <summary>
        /// Recomputes the leg's P/L against the earlier deal and shows any loss. Pl = Amount1 ×
        /// (rate - lastpx), where the rate is lbBidAllInLast for side 1 and lbAskAllInLast
        /// otherwise. E.g. 1,000,000 × (6.1300 - 6.1400) = -10,000 is shown as 10,000.00, and a
        /// zero or positive P/L shows "0". It runs on the UI thread because it reads labels and
        /// writes inputBox1.
        /// </summary>
        private void setInputPL1()
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple del = new Ats.Foundation.Utils.Simple(setInputPL1);
                this.Invoke(del);
            }
            else
            {
                if (order.Side == 1)
                    order.NoSides[0].Pl = order.NoSides[0].Amount1 * (decimal.Parse(this.lbBidAllInLast.Text.ToString()) - lastpx);
                else
                    order.NoSides[0].Pl = order.NoSides[0].Amount1 * (decimal.Parse(this.lbAskAllInLast.Text.ToString()) - lastpx);
                decimal pl = order.NoSides[0].Pl == null ? 0 : (decimal)order.NoSides[0].Pl;
                inputBox1.EditValue = pl < 0 ? Math.Abs(pl).ToString("N2") : "0";
            }
        }

        /// <summary>
        /// 初始化成交栏的信息
        /// </summary>
        private void initSummary()
        {

            // Reads the incoming leg, so it must run before cal overwrites ValueDate and
            // ValueDateTenor. ValueDate must be an eight-character yyyyMMdd string for the
            // Substring calls below.
            string valuedate = order.NoSides[0].ValueDate;
            //Init info
            this._dealSummary = new List<SummaryRow>();
            this._dealSummary.Add(new SummaryRow("Client:", this.InquiryOrder.TakerID));
            this._dealSummary.Add(new SummaryRow("Client Group:", this.InquiryOrder.TakerGroup));
            // The client type comes from IsYmClients on the deal service and picks one of two
            // fixed display strings.
            this._dealSummary.Add(new SummaryRow("Client Type:", this.IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));
            this._dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
            this._dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
            this._dealSummary.Add(new SummaryRow("Type:", "FWD"));//暂时固定
            this._dealSummary.Add(new SummaryRow("TypeOfEvent:", "Hedge"));
            this._dealSummary.Add(new SummaryRow("", ""));
            // Side 2 reads "Buy" and any other side "Sell"; the currency and amount follow
            // DealCCY. E.g. side 2, DealCCY "1", USD/CNY, 1000000 → "I Buy USD 1,000,000.00".
            this._dealSummary.Add(new SummaryRow("Description:", string.Format("I {0} {1} {2}"
                                                                    , order.NoSides[0].Side == 2 ? "Buy" : "Sell"
                                                                    , order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]
                                                                    , string.Format("{0:N2}", (order.NoSides[0].DealCCY == "1" ? order.NoSides[0].Amount1 : order.NoSides[0].Amount2)))));
            this._dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
            this._dealSummary.Add(new SummaryRow("Deal Amount:", string.Format("{0:N2}", (order.NoSides[0].DealCCY == "1" ? order.NoSides[0].Amount1 : order.NoSides[0].Amount2))));
            this._dealSummary.Add(new SummaryRow("Instrument:", this.IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
            // Spot and all-in are taken from the order as it arrived, before any edit in this
            // panel.
            this._dealSummary.Add(new SummaryRow("Spot:", order.NoSides[0].spotRate.ToString()));
            this._dealSummary.Add(new SummaryRow("AllInRate:", order.Price));
            // E.g. ValueDate 20131016 with tenor 1M becomes "2013/10/16(1M)".
            this._dealSummary.Add(new SummaryRow("Value Date:", valuedate.Substring(0, 4) + "/" + valuedate.Substring(4, 2) + "/" + valuedate.Substring(6, 2) + "(" + order.NoSides[0].ValueDateTenor + ")"));
        }


        /// <summary>
        /// Loads what the panel needs for the current order, in dependency order. Decimal places
        /// and the tenor-to-date map come first, then the earlier position and lastpx, the title,
        /// the TOD rewrite of the leg, the labels, prices and control styling, and finally the
        /// symbol list. getDps reads order, so the order must already be set.
        /// </summary>
        private void cal()
        {

            getDps();

            this.setValueDateDic();

            if (order != null)
            {
                po = new YgPositiondetailView();
                po = iFXCDealBLLService.SelectYgPositiondetailViewByFatherID(order.FatherExecId);
                // A missing earlier price becomes 0, and every extrinsic-cost and P/L calculation
                // then uses 0.
                lastpx = po.Lastpx == null ? 0 : (decimal)po.Lastpx;


                NoSideSpot noside = order.NoSides[0];
                string tempCCY1Amt = string.Format("{0:N2}", noside.Amount1);
                string ccy1 = order.Symbol.Split('/')[0];
                string ccy2 = order.Symbol.Split('/')[1];
                ccy1 = ccy1 + " " + tempCCY1Amt;

                // The title uses the incoming value date and tenor because getDeal has not run
                // yet. E.g. side 1, USD/CNY, 1000000, 20131016 (1M), price 6.1309 → "Bank Sell USD
                // 1,000,000.00 vs CNY 2013/10/16(1M) @6.1309". Any side other than 1 reads "Buy".
                this.changeTitle(string.Format("Bank {0} {1} vs {2} {3} @{4}", noside.Side == 1 ? "Sell" : "Buy"
                                            , ccy1
                                            , ccy2, DateTime.ParseExact(noside.ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo) + "(" + noside.ValueDateTenor + ")"
                                            , order.Price));

                // getDeal must come before InitLable and InitPrice, because they read the
                // SpotDate, ValueDate and offset points it sets.
                this.getDeal();
				
                this.InitLable(order);
                this.InitPrice(order);
                this.InitControl(noside.Side);
                // An empty SymbolID skips the lookup, and a failed lookup is only logged. In both
                // cases symbolList keeps what it held, and later Single calls over it in Lastest
                // or setOrder need the symbol there exactly once.
                try
                {
                    if(!string.IsNullOrEmpty(noside.SymbolID))
                     {
                        this.getSymbolList(decimal.Parse(noside.SymbolID));
                     }
                }
                catch (Exception e)
                {
                    Brivalin.Common.LogHelper.Error(e);
                }

            }



        }

        /// <summary>
        /// Finds the order's symbol by id, then stores every symbol of the same group in
        /// symbolList.
        /// </summary>
        private void getSymbolList(decimal symbolId)
        {
            YgSymbolRt symbolRt = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(symbolRt.SymbolGroupId);
        }

        /// <summary>
        /// Turns the incoming leg into today's hedge. The offset fields take the opposite side's
        /// points and spreads (offset ask ← bid, offset bid ← ask). The MK fields copy the current
        /// spot, margin, point and spread, and the leg is re-dated to TOD.
        /// </summary>
        private void getDeal()
        {

            NoSideSpot noside = order.NoSides[0];

            noside.offsetMKAskFwdPoint = noside.offsetAskFwdPoint = noside.BidForwardPoint;
            noside.offsetMKBidFwdPoint = noside.offsetBidFwdPoint = noside.AskForwardPoint;
            noside.offsetMKAskFwdSpread = noside.offsetAskFwdSpread = noside.BidFwdSpread;
            noside.offsetBidFwdSpread = noside.offsetMKBidFwdSpread = noside.AskFwdSpread;
            noside.MKBidSpot = noside.BidSpot;
            noside.MKAskSpot = noside.AskSpot;
            noside.MKAskVolumeMargin = noside.AskVolumeMargin;
            noside.MKBidVolumeMargin = noside.BidVolumeMargin;
            noside.MKBidForwardPoint = noside.BidForwardPoint;
            noside.MKAskForwardPoint = noside.AskForwardPoint;
            noside.MKAskFwdSpread = noside.AskFwdSpread;
            noside.MKBidFwdSpread = noside.BidFwdSpread;
            // Marks the order's event type as hedge with the code "h".
            order.TypeOfEvent = "h";

            // ValueDateDic dates are yyyy/MM/dd, so removing the slashes gives yyyyMMdd, e.g.
            // 2013/09/16 → 20130916. SPOT is always present after setValueDateDic, but TOD is only
            // present if the term list has it. InitLable parses ValueDate, so the term list needs
            // a TOD entry.
            noside.SpotDate = ValueDateDic["SPOT"].Replace("/", "");
            // The trade date comes from the local clock, while ValueDate derives value dates from
            // server time.
            order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            noside.ValueDateTenor = "TOD";
            noside.ValueDate = ValueDateDic.ContainsKey("TOD") ? ValueDateDic["TOD"].Replace("/", "") : null;

        }

        /// <summary>
        /// Writes the pair headers and the leg's tenor, spot date and value date; both dates must
        /// be yyyyMMdd. E.g. USD/CNY becomes "USD.CNY-Market", and SpotDate 20130916 becomes
        /// 2013/09/16.
        /// </summary>
        private void InitLable(object obj)
        {
            if (InvokeRequired)
            {
                SimpleLable del = new SimpleLable(InitLable);
                Invoke(del, new object[] { obj });
            }
            else
            {
                FXCSpotOrder order = obj as FXCSpotOrder;
                NoSideSpot noside = order.NoSides[0];
                this.lbPairM.Text = order.Symbol.Replace("/", ".") + "-Market";
                this.lbPairC.Text = order.Symbol.Replace("/", ".") + "-Client";
                this.lbPairA.Text = order.Symbol.Replace("/", ".") + "-All In";
                this.lbSettlType.Text = order.NoSides[0].ValueDateTenor;
                this.lbSpotDate.Text = DateTime.ParseExact(order.NoSides[0].SpotDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                this.lbValueDate.Text = DateTime.ParseExact(order.NoSides[0].ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            }

        }

        /// <summary>
        /// Pushes the leg's prices into the controls. Side 2 takes the bid fields and any other
        /// side the ask fields. Null spots and points are written as 0.
        /// </summary>
        private void InitPrice(object obj)
        {
            if (InvokeRequired)
            {
                SimplePrice del = new SimplePrice(InitPrice);
                Invoke(del, new object[] { obj });
            }
            else
            {
                decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

                FXCSpotOrder order = obj as FXCSpotOrder;
                NoSideSpot noside = order.NoSides[0];
                //判断买卖方用的价格
                if (noside.Side == 2)
                {
                    // initFlag mutes the handlers of priceControl2, pointControl2 and
                    // pointControl7 while the market values load, so those handlers do not
                    // overwrite the client cells, which are set directly just after the flag
                    // clears.
                    this.initFlag = true;
                    if (noside.BidSpot != null)
                        RefreshPrice(this.priceControl2, noside.BidSpot.ToString(), SpotDps);
                    else
                        RefreshPrice(this.priceControl2, "0", SpotDps);
                    if (noside.BidForwardPoint != null)
                        RefreshPoint(this.pointControl2, noside.BidForwardPoint.ToString());
                    else
                        RefreshPoint(this.pointControl2, "0");
                    if (noside.offsetMKAskFwdPoint != null)
                        RefreshPoint(this.pointControl7, noside.offsetAskFwdPoint.ToString());
                    else
                        RefreshPoint(this.pointControl7, "0");
                    this.initFlag = false;

                    // Client spot = market spot + margin / 10^PointToSpotDps, e.g. 6.1288 + 5 /
                    // 10000 = 6.1293, formatted with spotDps.
                    if (noside.BidSpot != null)
                        RefreshPrice(this.priceControl4, string.Format(spotDps, (decimal)noside.BidSpot + noside.BidVolumeMargin / pow), SpotDps);
                    else
                        RefreshPrice(this.priceControl4, "0", SpotDps);
                    // While this flag is set, priceControl4_PriceChanged does not write a margin
                    // back into marginControl2.
                    isMargin2Changed = true;
                    this.marginControl2.Value = string.Format("{0:N0}", noside.BidVolumeMargin);
                    isMargin2Changed = false;
                    RefreshPoint(this.pointControl6, noside.BidFwdSpread.ToString());
                    // The offset client point is the offset point plus its spread, e.g. 13.88 +
                    // (-5) = 8.88.
                    if (noside.offsetAskFwdPoint != null)
                        RefreshPoint(this.pointControl10, (noside.offsetAskFwdPoint + noside.offsetAskFwdSpread).ToString());
                    else
                        RefreshPoint(this.pointControl10, "0");
                }
                else
                {
                    // The same steps for the ask side.
                    this.initFlag = true;
                    if (noside.AskSpot != null)
                        RefreshPrice(this.priceControl2, noside.AskSpot.ToString(), SpotDps);
                    else
                        RefreshPrice(this.priceControl2, "0", SpotDps);
                    if (noside.AskForwardPoint != null)
                        RefreshPoint(this.pointControl2, noside.AskForwardPoint.ToString());
                    else
                        RefreshPoint(this.pointControl2, "0");
                    if (noside.offsetMKBidFwdPoint != null)
                        RefreshPoint(this.pointControl7, noside.offsetBidFwdPoint.ToString());
                    else
                        RefreshPoint(this.pointControl7, "0");
                    this.initFlag = false;
                    if (noside.AskSpot != null)
                        RefreshPrice(this.priceControl4, string.Format(spotDps, (decimal)noside.AskSpot + noside.AskVolumeMargin / pow), SpotDps);
                    else
                        RefreshPrice(this.priceControl4, "0", SpotDps);
                    isMargin2Changed = true;
                    this.marginControl2.Value = string.Format("{0:N0}", noside.AskVolumeMargin);
                    isMargin2Changed = false;
                    RefreshPoint(this.pointControl6, noside.AskFwdSpread.ToString());
                    if (noside.offsetBidFwdPoint != null)
                        RefreshPoint(this.pointControl10, (noside.offsetBidFwdPoint + noside.offsetBidFwdSpread).ToString());
                    else
                        RefreshPoint(this.pointControl10, "0");
                }
            }
        }

        /// <summary>
        /// Normalises the text and writes it to both Value and PointValue, so the handlers'
        /// PointValue ?? Value reads agree.
        /// </summary>
        private void RefreshPoint(PointControl pointControl, string str)
        {
            if (this.InvokeRequired)
            {
                PointDel del = new PointDel(RefreshPoint);
                this.Invoke(del, new object[] { pointControl, str });
            }
            else
            {
                str = DecimalToString(str);
                pointControl.Value = str;
                pointControl.PointValue = str;

            }
        }

        /// <summary>
        /// Rounds to at most six decimals and drops trailing zeros, e.g. "13.7100" → "13.71",
        /// "-5.00" → "-5", "0.1234567" → "0.123457". Text that is not a number throws
        /// FormatException.
        /// </summary>
        public static string DecimalToString(string d)
        {
            return decimal.Parse(d).ToString("#0.######");
        }

        /// <summary>
        /// All-in = client spot + client point / 10^FwdToAllinDps. "Bid" uses priceControl3 and
        /// pointControl4, "Ask" uses priceControl4 and pointControl5, and any other string does
        /// nothing. E.g. 6.1293 + 13.88 / 10000 = 6.130688. Writing the label raises its
        /// TextChanged handler, which may reprice the order.
        /// </summary>
        private void RefreshAllin(string str)
        {
            if (this.InvokeRequired)
            {
                AllInDel del = new AllInDel(RefreshAllin);
                this.Invoke(del, new object[] { str });
            }
            else
            {


                decimal b = decimal.Parse(Math.Pow(10, this.FwdToAllinDps).ToString());
                if (str == "Bid")
                {
                    this.lbBidAllIn.Text = (decimal.Parse(this.priceControl3.Price) + decimal.Parse(this.pointControl4.PointValue??this.pointControl4.Value) / b).ToString();
                }
                else if (str == "Ask")
                {
                    this.lbAskAllIn.Text = (decimal.Parse(this.priceControl4.Price) + decimal.Parse(this.pointControl5.PointValue??this.pointControl5.Value) / b).ToString();
                }
            }
        }

        /// <summary>
        /// Formats the price to dps places and splits it for display. Below 2 places, Value1 gets
        /// the whole part and Value2 the fraction; Value2 is left unchanged when there is no
        /// fraction. From 2 places up, Value1 keeps dps - 2 decimals and Value2 the rest, or "00"
        /// if nothing is left. E.g. dps 4, 6.1288 → "6.12" and "88"; dps 2, 6.13 → "6." and "13".
        /// </summary>
        private void RefreshPrice(PriceControl1 priceControl, string price, int dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDps del = new SimpleDps(RefreshPrice);
                this.Invoke(del, new object[] { priceControl, price, dps });
            }
            else
            {
                price = string.Format("{0:N" + dps + "}", decimal.Parse(price));
                priceControl.Price = price;
                if (dps < 2)
                {
                    priceControl.PriceMask = "N0";
                    //此处控制精度显示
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
                    //此处控制精度显示
                    if (price.Contains("."))
                    {
                        priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                        string v2 = price.Replace(priceControl.Value1, "");
                        if (!string.IsNullOrEmpty(v2))
                        {
                            priceControl.Value2 = v2;
                        }
                        else {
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
        /// Sets SpotDps on the price controls and picks colour codes by the frame theme: "black" in
        /// any letter case gets one set, and every other theme gets the default set. Both branches
        /// enable editing on priceControl4, marginControl2 and pointControl5, 6, 7, 9 and 10, and
        /// both show pointControl17 and labelControl5.
        /// </summary>
        private void InitControl(int a)
        {
            if (this.InvokeRequired)
            {
                SimpleControl del = new SimpleControl(InitControl);
                this.Invoke(del, new object[] { a });
            }
            else
            {
                this.priceControl1.Dps = SpotDps;
                this.priceControl2.Dps = SpotDps;
                this.priceControl3.Dps = SpotDps;
                this.priceControl4.Dps = SpotDps;
                switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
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

                        break;
                    default:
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

                        this.pointControl17.Color =  "G";
                        this.labelControl5.Appearance.BackColor = Color.OrangeRed;

                        this.pointControl17.Visible = true;
                        this.labelControl5.Visible = true;

                        break;
                }

            }
        }

        /// <summary>
        /// Returns true whatever flag is passed.
        /// </summary>
        public bool ValidateValues(bool flag)
        {
            return true;
        }

        /// <summary>
        /// Enables or disables the whole panel, on the UI thread.
        /// </summary>
        public void SetEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool del = new SimpleBool(SetEnable);
                this.Invoke(del, new object[] { flag });
            }
            else
            {
                this.Enabled = flag;
            }
        }
        public event Brivalin.DalreTor.Plugin.Trading.Order.ChangedStrDel ChangeTitle;

        /// <summary>
        /// Raises ChangeTitle only when a handler is attached, and stores currentTitle only in that
        /// case.
        /// </summary>
        private void changeTitle(string str)
        {
            if (ChangeTitle != null)
            {
                this.currentTitle = str;
                ChangeTitle(str);
            }
        }

        /// <summary>
        /// 实时改变成交 栏的价格
        /// </summary>
        public void changeTitlePrice()
        {
            // setOrder runs first, so order.Price holds the all-in from the controls. The counter
            // amount is then derived from it and rounded to 2 places by formatting with N2 and
            // parsing back. With DealCCY "1", Amount2 = Amount1 × Price / Quotation, e.g.
            // 1,000,000 × 6.130688 / 1 = 6,130,688.00. Otherwise Amount1 = Amount2 / Price ×
            // Quotation.
            setOrder();
            if (order != null)
            {
                NoSideSpot noside = order.NoSides[0];
                string temp = "{0:N2}";
                //此处精度用原始货币
                if (noside.DealCCY == "1")
                {
                    noside.Amount2 = decimal.Parse(string.Format(temp, (noside.Amount1 * decimal.Parse(order.Price) / Quotation)));
                }
                else
                {
                    noside.Amount1 = decimal.Parse(string.Format(temp, (noside.Amount2 / decimal.Parse(order.Price) * Quotation)));
                }
            }
        }
        /// <summary>
        /// 刷新价格
        /// </summary>
        public void Lastest()
        {
            // The order of calls matters. getNewPoint builds all-in prices from the spots that
            // getNewSpot stores, and InitPrice then reads those together with the offset points
            // from getOffsetPrice.
            this.getNewSpot();
            this.getNewPoint();
            this.getOffsetPrice();

            this.InitPrice(order);
        }

        /// <summary>
        /// Requests the spot for the SPOT date. On a valid answer it stores the market spot and
        /// margin, and the spot = market spot + margin / 10^PointToSpotDps, e.g. 6.1288 + 5 / 10000
        /// = 6.1293. A null or invalid answer sets the spots to null and the margins to 0.
        /// </summary>
        private void getNewSpot()
        {

            NoSideSpot noside = order.NoSides[0];

            decimal pow = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            PriceParas para4spot = new PriceParas
            {
                
                Date = ValueDateDic["SPOT"].Replace("/", ""),
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol =this.InquiryOrder.Symbol,
                Type = "01", IsCache = true
               
            };
            Ats.Model.Pricing.ExtOfrPrice spotRateresponse = IExtPrice.GetNewPrice(para4spot);
            if (spotRateresponse != null)
            {
                if (spotRateresponse.IsValid)
                {
                    noside.MKBidSpot = spotRateresponse.Spot_Buy_Prc;
                    noside.MKAskSpot = spotRateresponse.Spot_Sell_Prc;
                    noside.MKBidVolumeMargin = noside.BidVolumeMargin = spotRateresponse.Buy_Spreed == null ? 0 : (decimal)spotRateresponse.Buy_Spreed;
                    noside.MKAskVolumeMargin = noside.AskVolumeMargin = spotRateresponse.Sell_Spreed == null ? 0 : (decimal)spotRateresponse.Sell_Spreed;

                    if (noside.MKBidSpot != null)
                        noside.BidSpot = (decimal)noside.MKBidSpot + noside.MKBidVolumeMargin / pow;
                    else
                        noside.BidSpot = null;
                    if (noside.MKAskSpot != null)
                        noside.AskSpot = (decimal)noside.MKAskSpot + noside.MKAskVolumeMargin / pow;
                    else
                        noside.AskSpot = null;
                }
                else
                {
                    noside.BidSpot = null;
                    noside.AskSpot = null;
                    noside.MKBidVolumeMargin = noside.BidVolumeMargin = 0;
                    noside.MKAskVolumeMargin = noside.AskVolumeMargin = 0;
                    noside.MKBidSpot = null;
                    noside.MKAskSpot = null;
                }
            }
            else
            {
                noside.BidSpot = null;
                noside.AskSpot = null;
                noside.MKBidVolumeMargin = noside.BidVolumeMargin = 0;
                noside.MKAskVolumeMargin = noside.AskVolumeMargin = 0;
                noside.MKBidSpot = null;
                noside.MKAskSpot = null;
            }

        }

        /// <summary>
        /// Requests forward points for the leg's value date and tenor. "Broken" sends no tenor; any
        /// other tenor must match exactly one term. Each point adds its spread unscaled, since both
        /// are in points. The all-in price then adds point / 10^FwdToAllinDps to the spot, e.g.
        /// 6.1293 + 18.88 / 10000 = 6.131188, and stays null when either part is null. A null or
        /// invalid answer nulls the points and prices and zeroes the spreads.
        /// </summary>
        private void getNewPoint()
        {
            PriceParas para4point = new PriceParas
            {                
                Date = order.NoSides[0].ValueDate,
                Tenor = ((order.NoSides[0].ValueDateTenor) == "Broken") ? null : yt.Single(obj => order.NoSides[0].ValueDateTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = order.Symbol,
                Type = "02", IsCache = true
            };
            //取点数
            Ats.Model.Pricing.ExtOfrPrice pointresponse = IExtPrice.GetNewPrice(para4point);
            //市场点
            NoSideSpot noside = order.NoSides[0];
            if (pointresponse != null)
            {
                if (pointresponse.IsValid)
                {
                    noside.MKBidForwardPoint = pointresponse.Buy_Swppt_Num;
                    noside.MKAskForwardPoint = pointresponse.Sell_Swppt_Num;

                    noside.MKBidFwdSpread = noside.BidFwdSpread = pointresponse.Buy_Spreed == null ? 0 : (decimal)pointresponse.Buy_Spreed;
                    noside.MKAskFwdSpread = noside.AskFwdSpread = pointresponse.Sell_Spreed == null ? 0 : (decimal)pointresponse.Sell_Spreed;

                    if (noside.MKBidForwardPoint != null)
                        noside.BidForwardPoint = (decimal)noside.MKBidForwardPoint + noside.MKBidFwdSpread;
                    else
                        noside.BidForwardPoint = null;
                    if (noside.MKAskForwardPoint != null)
                        noside.AskForwardPoint = (decimal)noside.MKAskForwardPoint + noside.MKAskFwdSpread;
                    else
                        noside.AskForwardPoint = null;

                    decimal pp = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                    if (noside.BidSpot != null && noside.BidForwardPoint != null)
                    {


                        noside.BidPrice = noside.BidSpot + noside.BidForwardPoint / pp;
                        noside.MKBidPrice = noside.MKBidSpot + noside.MKBidForwardPoint / pp;

                    }
                    else
                    {
                        noside.BidPrice = null;
                        noside.MKBidPrice = null;
                    }
                    if (noside.AskSpot != null && noside.AskForwardPoint != null)
                    {
                        noside.AskPrice = noside.AskSpot + noside.AskForwardPoint / pp;
                        noside.MKAskPrice = noside.MKAskSpot + noside.MKAskForwardPoint / pp;
                    }
                    else
                    {
                        noside.AskPrice = null;
                        noside.MKAskPrice = null;
                    }
                }
                else
                {
                    noside.BidForwardPoint = null;
                    noside.AskForwardPoint = null;
                    noside.BidFwdSpread = noside.MKBidFwdSpread = 0;
                    noside.AskFwdSpread = noside.MKAskFwdSpread = 0;
                    noside.MKBidForwardPoint = null;
                    noside.MKAskForwardPoint = null;
                    noside.BidPrice = null;
                    noside.AskPrice = null;
                    noside.MKBidPrice = null;
                    noside.MKAskPrice = null;
                }
            }
            else
            {
                noside.BidForwardPoint = null;
                noside.AskForwardPoint = null;
                noside.BidFwdSpread = noside.MKBidFwdSpread = 0;
                noside.AskFwdSpread = noside.MKAskFwdSpread = 0;
                noside.MKBidForwardPoint = null;
                noside.MKAskForwardPoint = null;
                noside.BidPrice = null;
                noside.AskPrice = null;
                noside.MKBidPrice = null;
                noside.MKAskPrice = null;
            }
        }

        /// <summary>
        /// Requests points for the earlier deal's tenor. For "Broken" it keeps the earlier deal's
        /// length in days and counts it from now: trade 20130916 and value 20131016 give 30 days,
        /// so the date is today + 30. Other tenors take their date from ValueDateDic, which must
        /// hold that tenor. The answer fills the offset fields the same way getNewPoint fills the
        /// leg's.
        /// </summary>
        private void getOffsetPrice()
        {

            string valueDate;
            //判断是否是broken
            if (lastTenor != "Broken")
            {
                valueDate = ValueDateDic[lastTenor].Replace("/", "");
            }
            else
            {
                int days = DateTime.ParseExact(lastValueDate, "yyyyMMdd", CultureInfo.CurrentCulture).Subtract(DateTime.ParseExact(lastTradeDate, "yyyyMMdd", CultureInfo.CurrentCulture)).Days;
                DateTime lastdate = DateTime.Now.AddDays(days);
                valueDate = lastdate.ToString("yyyyMMdd");
            }
            PriceParas para4offsetpoint = new PriceParas
            {               
                Date = valueDate,          
                Tenor = (lastTenor == "Broken") ? null : yt.Single(obj => lastTenor.Equals(obj.Shortname)).TrmCd,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = order.Symbol,
                Type = "02", IsCache = true
            };


            Ats.Model.Pricing.ExtOfrPrice offsetPointResponse = IExtPrice.GetNewPrice(para4offsetpoint);
            NoSideSpot noside = order.NoSides[0];
            if (offsetPointResponse != null)
            {
                if (offsetPointResponse.IsValid)
                {
                    noside.offsetMKBidFwdPoint = offsetPointResponse.Buy_Swppt_Num;
                    noside.offsetMKAskFwdPoint = offsetPointResponse.Sell_Swppt_Num;

                    noside.offsetMKBidFwdSpread = noside.offsetBidFwdSpread = offsetPointResponse.Buy_Spreed == null ? 0 : (decimal)offsetPointResponse.Buy_Spreed;
                    noside.offsetMKAskFwdSpread = noside.offsetAskFwdSpread = offsetPointResponse.Sell_Spreed == null ? 0 : (decimal)offsetPointResponse.Sell_Spreed;

                    if (noside.offsetMKBidFwdPoint != null)
                        noside.offsetBidFwdPoint = (decimal)noside.offsetMKBidFwdPoint + noside.offsetMKBidFwdSpread;
                    else
                        noside.offsetBidFwdPoint = null;
                    if (noside.offsetMKAskFwdPoint != null)
                        noside.offsetAskFwdPoint = (decimal)noside.offsetMKAskFwdPoint + noside.offsetMKAskFwdSpread;
                    else
                        noside.offsetAskFwdPoint = null;

                }
                else
                {
                    noside.offsetBidFwdPoint = null;
                    noside.offsetAskFwdPoint = null;
                    noside.offsetMKBidFwdSpread = noside.offsetBidFwdSpread = 0;
                    noside.offsetMKAskFwdSpread = noside.offsetAskFwdSpread = 0;
                    noside.offsetMKBidFwdPoint = null;
                    noside.offsetMKAskFwdPoint = null;
                }
            }
            else
            {

                noside.offsetBidFwdPoint = null;
                noside.offsetAskFwdPoint = null;
                noside.offsetMKBidFwdSpread = noside.offsetBidFwdSpread = 0;
                noside.offsetMKAskFwdSpread = noside.offsetAskFwdSpread = 0;
                noside.offsetMKBidFwdPoint = null;
                noside.offsetMKAskFwdPoint = null;
            }
        }

        /// <summary>
        /// Rebuilds the tenor → yyyy/MM/dd map from the term list. When no term is named SPOT, it
        /// first adds a computed SPOT entry. Dictionary.Add throws on a repeated short name, so
        /// term names must be unique.
        /// </summary>
        private void setValueDateDic()
        {
            //获取期限
            ValueDateDic.Clear();
            yt = this.IYGTerm.GetTerms();
            if (!yt.Select(po => po.Shortname).ToArray().Contains("SPOT"))
            {
                string valueDate = ValueDate(order.Symbol, "SPOT");
                ValueDateDic.Add("SPOT", valueDate);
            }
            foreach (YgTerm term in yt)
            {
                string valueDate = ValueDate(order.Symbol, term.Shortname);
                ValueDateDic.Add(term.Shortname, valueDate);
            }
        }

        /// <summary>
        /// Rolls the server date, as a yyyyMMdd integer such as 20130916, forward through the
        /// calendar for the pair and period, and returns the result as yyyy/MM/dd with invariant
        /// formatting.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string valueDate = "";
            string todayFormat = "";
            //此处使用的是查询当前交易币对min(settl_date)查询的交易日
            todayFormat = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");
            valueDate = ICalender.AdvanceDateSimple(pair, int.Parse(todayFormat), period, 2).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            return valueDate;
        }

        /// <summary>
        /// 获取各个价格，点数，期限，allin
        /// </summary>
        private void setOrder()
        {

            // Copies the edited controls back into the leg. Side 1 fills the Ask fields and the
            // offset bid point; any other side fills the Bid fields and the offset ask point,
            // reading the same controls. Both set the leg's all-in as priceControl4 +
            // pointControl5 / 10^FwdToAllinDps.
            NoSideSpot noside = order.NoSides[0];
            decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
            decimal pow1 = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            //价格
            if (noside.Side == 1)
            {
                noside.AskSpot = decimal.Parse(this.priceControl2.Price);
                noside.AskVolumeMargin = decimal.Parse(this.marginControl2.Value);
                noside.AskForwardPoint = decimal.Parse(this.pointControl2.PointValue??this.pointControl2.Value);
                noside.AskFwdSpread = decimal.Parse(this.pointControl6.PointValue??this.pointControl6.Value);
                noside.offsetBidFwdPoint = decimal.Parse(this.pointControl7.PointValue??this.pointControl7.Value);
                noside.offsetBidFwdSpread = decimal.Parse(this.pointControl9.PointValue??this.pointControl9.Value);
                noside.AskPrice = decimal.Parse(this.priceControl4.Price) + decimal.Parse(this.pointControl5.PointValue??this.pointControl5.Value) / pow;
                // the side 1 handlers add the margin again (the earlier leg's all-in already holds it): the order takes the all-in shown
                order.Price = noside.AskPrice.ToString();
            }
            else
            {
                noside.BidSpot = decimal.Parse(this.priceControl2.Price);
                noside.BidVolumeMargin = decimal.Parse(this.marginControl2.Value);
                noside.BidForwardPoint = decimal.Parse(this.pointControl2.PointValue??this.pointControl2.Value);
                noside.BidFwdSpread = decimal.Parse(this.pointControl6.PointValue??this.pointControl6.Value);
                noside.offsetAskFwdPoint = decimal.Parse(this.pointControl7.PointValue??this.pointControl7.Value);
                noside.offsetAskFwdSpread =decimal.Parse(this.pointControl9.PointValue??this.pointControl9.Value);
                noside.BidPrice = decimal.Parse(this.priceControl4.Price) +decimal.Parse(this.pointControl5.PointValue??this.pointControl5.Value)/pow;
                // the side 2 handlers price on the bid row, which this panel doesn't fill: the order takes the all-in shown
                order.Price = noside.BidPrice.ToString();
                            
                           
            }

            // spotRate = spot + margin / 10^PointToSpotDps, e.g. 6.1288 + 5 / 10000 = 6.1293.
            // fwdPoint = point + spread, e.g. 13.88 + 5 = 18.88.
            noside.spotRate = noside.Side == 1 ? noside.AskSpot + noside.AskVolumeMargin / pow1 : noside.BidSpot + noside.BidVolumeMargin / pow1;
            noside.fwdPoint = noside.Side == 1 ? noside.AskForwardPoint + (noside.AskFwdSpread) : noside.BidForwardPoint + (noside.BidFwdSpread);

            // SymbolID comes from symbolList, which must hold the symbol exactly once. The order
            // is then marked for submission with OrdType "W".
            noside.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
            order.OrdType = "W";
            order.Action = InquiryOrderAction.SubmitInput;

        }
    }
}
