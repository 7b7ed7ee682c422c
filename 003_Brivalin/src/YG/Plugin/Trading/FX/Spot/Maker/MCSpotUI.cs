/*
 * Runs a dealer's quote panel for one FX spot or forward inquiry, with market bid and ask prices,
 * client bid and ask prices and a margin for each side. Assigning InquiryOrder builds the deal
 * summary and then Cal, which loads precisions, sends the title, fills labels and prices and
 * colours the controls for the order's side. The change handlers keep each side's prices
 * consistent: client price = market price + margin / 10^PointToSpotDps, with guard flags stopping
 * the handlers from triggering each other. Lastest refreshes market prices from the price service,
 * and changeTitlePrice writes the edited values back into the order, computes the deal price and
 * amounts, and sends the new title.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Brivalin.Common.YG.BaseData;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.Utils;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.Common;
using Brivalin.Common.Price;
using Brivalin.Frame.Utils;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Ats.Model.Pricing;
using Ats.Model.YG;
using System.Globalization;


namespace Brivalin.YG.Plugin.Trading.FX.Spot.Maker
{
    public partial class MCSpotUI : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
        /// <summary>
        /// The control starts with no order; InquiryOrder must be set before Lastest or
        /// changeTitlePrice, since both dereference order.NoSides[0].
        /// </summary>
        public MCSpotUI()
        {
            InitializeComponent();
            Load += mcSpotUiLoad;

            // Theme events are subscribed here and removed on Disposed, so a disposed panel no
            // longer receives theme changes.
            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            ThemeAndMainColor.MainColorChanged += ThemeAndMainColor_MainColorChanged;
            Disposed += (s, e) =>
            {
                ThemeAndMainColor.ThemeChanged -= ThemeAndMainColor_ThemeChanged;
                ThemeAndMainColor.MainColorChanged -= ThemeAndMainColor_MainColorChanged;
            };
            // Applies the current theme at once; order is still null here, so the handler only
            // recolours the labels and skips InitControl.
            ThemeAndMainColor_ThemeChanged(null, null);
        }

        private void ThemeAndMainColor_MainColorChanged(object sender, StyleEventArgs e)
        {
        }

        //切换主题色
        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            // Only the "black" and "white" themes (case-insensitive) change colours; any other
            // theme leaves the label colours as they are.
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    labelControl1.BackColor = Color.FromArgb(107, 107, 107);
                    lbPairM.BackColor = Color.FromArgb(107, 107, 107);
                    lbPairC.BackColor = Color.FromArgb(107, 107, 107);
                    labelControl2.BackColor = Color.FromArgb(51, 51, 51);
                    lbValueDate.BackColor = Color.FromArgb(51, 51, 51);
                    break;
                case "white":
                    labelControl1.BackColor = Color.FromArgb(69, 189, 108);
                    lbPairM.BackColor = Color.FromArgb(69, 189, 108);
                    lbPairC.BackColor = Color.FromArgb(69, 189, 108);
                    labelControl2.BackColor = Color.FromArgb(69, 189, 108);
                    lbValueDate.BackColor = Color.FromArgb(69, 189, 108);
                    break;
            }
            // After an order is loaded, a theme change must also recolour the price and margin
            // controls, whose colour codes depend on both theme and side.
            if (order != null && order.NoSides[0] != null)
            {
                InitControl(order.NoSides[0].Side);
            }

        }

        /// <summary>
        /// Symbols of the same symbol group as the order, loaded by getSymbolList; getNewSpot picks
        /// the order's symbol from it to get the instrument id.
        /// </summary>
        private List<YgSymbolRt> symbolList = new List<YgSymbolRt>();
        /// <summary>
        /// Null until InquiryOrder is assigned; set to null if the assigned order is not an
        /// FXCSpotOrder.
        /// </summary>
        private FXCSpotOrder order = null;

        
        private void mcSpotUiLoad(object sender, EventArgs e)
        {

        }

        //获取精度
        private void getDps()
        {
            // All precisions come from IYGPair by the order's symbol, so IYGPair must be set
            // before InquiryOrder is assigned.
            SpotDps = IYGPair.GetDps(order.Symbol);
            FwdPointDps = IYGPair.GetFwdDps(order.Symbol);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(order.Symbol);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(order.Symbol);

            // Builds composite format strings from the precisions, e.g. SpotDps 4 gives "{0:N4}",
            // which formats 6.12 as "6.1200" (N also inserts group separators).
            spotDps = "{0:N" + SpotDps.ToString() + "}";
            fwdPointDps = "{0:N" + FwdPointDps.ToString() + "}";
            fwdToAllinDps = "{0:N" + FwdToAllinDps.ToString() + "}";
            pointToSpotDps = "{0:N" + PointToSpotDps.ToString() + "}";

            // Quotation is the divisor used when converting between Amount1 and Amount2 in
            // changeTitlePrice.
            Quotation = IYGPair.GetQuotation(order.Symbol);
        }
        
        /// <summary>
        /// SpotDps is the number of decimals shown for spot prices; PointToSpotDps scales margin
        /// points to price, e.g. 4 means a margin of 25 adds 0.0025.
        /// </summary>
        private int SpotDps = 0, FwdPointDps = 0, FwdToAllinDps = 0, PointToSpotDps = 0, Quotation = 0;

        /// <summary>
        /// Filled by getDps; spotDps formats client prices in the spread and margin handlers.
        /// </summary>
        private string spotDps, fwdPointDps, fwdToAllinDps, pointToSpotDps;

        /// <summary>
        /// The last title sent through changeTitle; changeTitlePrice replaces the text after its
        /// '@' with the new deal price.
        /// </summary>
        private string currentTitle;

        public string SecurityType
        {
            get { return "FXSPOT/FXFWD"; }
        }

        #region IMakerPanel 成员

        public IInquiryOrder InquiryOrder
        {
            get { return order; }
            set
            {
                // The order must be an FXCSpotOrder with at least one NoSides entry, and IYGPair,
                // IFXCDealBLLService and IYGSymbolRtCache must already be set.
                order = value as FXCSpotOrder;
                // The summary is built before Cal, so it shows the order's price and rates as they
                // arrived, not values edited on this panel.
                initSummary();
                Cal();
            }
        }
        public bool ValidateValues(bool flag)
        {
            return true;
        }
        public void SetEnable(bool flag)
        {
            // Calls from other threads are re-invoked on the UI thread through the matching
            // delegate; the same pattern is used by the Init and Refresh methods below.
            if (InvokeRequired)
            {
                SimpleBool del = SetEnable;
                Invoke(del, flag);
                return;
            }
            Enabled = flag;
        }

        public event ChangedStrDel ChangeTitle;

        public event ChangedStrDel ChangePrice;

        /// <summary>
        /// The title is stored only when ChangeTitle has a subscriber; without one, currentTitle
        /// keeps its previous value.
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
        /// Null until the first InquiryOrder assignment; rebuilt from scratch on each one.
        /// </summary>
        private IList<SummaryRow> _dealSummary = null;

        //设置orderpricing中数据
        public IList<SummaryRow> DealSummary
        {
            get { return _dealSummary; }
        }

        #endregion

        //最新
        public void Lastest()
        {
            // Only market and client prices are refreshed here; the title and order price change
            // only when changeTitlePrice runs.
            getNewSpot();
            InitPrice();
        }

        //调用接口获取最新价格
        private void getNewSpot()
        {
            // The spot fields are written in place on the order's first side, so later reads of
            // the order see the new market prices.
            NoSideSpot spot = order.NoSides[0];
            decimal hundredpoint = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());

            // Single throws unless exactly one entry in symbolList has the order's symbol, so this
            // needs the list loaded by Cal.
            var p = new PriceParas()
            {
                Date = order.NoSides[0].SpotDate,
                Instrument = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).OfrGrpgId.ToString(),
                Symbol = InquiryOrder.Symbol,
                Type = "01",
                IsCache=false
            };
            ExtOfrPrice price;
            price = IExtPrice.GetNewPrice(p);
            if (price != null)
            {
                // Client-side and market copies receive the same rounded value, e.g. a buy price
                // of 6.12345 with SpotDps 4 becomes 6.1235 on both.
                spot.BidSpot = spot.MKBidSpot = setDps(price.Spot_Buy_Prc, SpotDps);
                spot.AskSpot = spot.MKAskSpot = setDps(price.Spot_Sell_Prc, SpotDps);
            }
            else
            {
                // Without a price all four spot fields are cleared, and InitPrice then shows 0 in
                // every price control.
                spot.BidSpot = null;
                spot.AskSpot = null;
                spot.MKBidSpot = null;
                spot.MKAskSpot = null;
            }
        }

        /// <summary>
        /// Rounds half away from zero, e.g. 6.12345 at 4 decimals gives 6.1235 rather than 6.1234;
        /// null passes through as null.
        /// </summary>
        private decimal? setDps(decimal? value, int dps)
        {
            if (!value.HasValue)
                return null;
            return Decimal.Round(value.Value, dps, MidpointRounding.AwayFromZero);
        }


        /// <summary>
        /// Copies the edited side back into the order first, so the price below is built from what
        /// the dealer sees on screen.
        /// </summary>
        public void changeTitlePrice()
        {
            setOrder();
            decimal hundredpoint = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            NoSideSpot spot = order.NoSides[0];
            string DealAmountFormat = "{0:N2}";
            // Split('@')[1] is the text after the first '@'; an empty tail means no price has been
            // appended yet.
            if (currentTitle.Split('@')[1] == "")
            {
                // Side 1 deals on the ask: AskSpot + AskVolumeMargin / 10^PointToSpotDps, e.g.
                // 6.1200 + 25 / 10000 = 6.1225; any other side uses the bid fields.
                currentTitle = currentTitle + (spot.Side == 1 ? spot.AskSpot + spot.AskVolumeMargin / hundredpoint : spot.BidSpot + spot.BidVolumeMargin / hundredpoint);
                order.Price = (spot.Side == 1 ? spot.AskSpot + spot.AskVolumeMargin / hundredpoint : spot.BidSpot + spot.BidVolumeMargin / hundredpoint).ToString();
            }
            else
            {
                currentTitle = currentTitle.Split('@')[0] +
                    "@" +
                    (spot.Side == 1 ? spot.AskSpot + spot.AskVolumeMargin / hundredpoint : spot.BidSpot + spot.BidVolumeMargin / hundredpoint);
                order.Price = (spot.Side == 1 ? spot.AskSpot + spot.AskVolumeMargin / hundredpoint : spot.BidSpot + spot.BidVolumeMargin / hundredpoint).ToString();
            }
            // A forward tenor deals at the all-in: the client spot plus the client's forward points
            // (fwdPoint, scaled by 10^FwdToAllinDps), so the title and the amounts below use it.
            if (spot.ValueDateTenor != "SPOT")
            {
                // Example: with fwdPoint 120 and FwdToAllinDps 4, a client spot of 6.1225 becomes
                // an all-in of 6.1345.
                order.Price = (decimal.Parse(order.Price) + spot.fwdPoint / decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString())).ToString();
                currentTitle = currentTitle.Split('@')[0] + "@" + order.Price;
                // the ticket shows and deals its side's all-in: AskPrice for side 1, else BidPrice
                if (spot.Side == 1)
                    spot.AskPrice = decimal.Parse(order.Price);
                else
                    spot.BidPrice = decimal.Parse(order.Price);
            }

            // DealCCY "1" means Amount1 is fixed and Amount2 is derived, e.g. 1,000,000 × 6.1225 /
            // 1 = 6,122,500.00, rounded to 2 decimals by the N2 format and parsed back.
            if (spot.DealCCY == "1")
            {
                spot.Amount2 = decimal.Parse(string.Format(DealAmountFormat, spot.Amount1 * decimal.Parse(order.Price) / Quotation));
            }
            else
            {

                // With an empty or zero price Amount1 is left unchanged, which avoids dividing by
                // zero.
                if (string.IsNullOrEmpty(order.Price) || decimal.Parse(order.Price) == 0)
                {
                }
                else
                {
                    // Reverse conversion: Amount2 / price × Quotation, e.g. 6,122,500 / 6.1225 × 1
                    // = 1,000,000.00.
                    spot.Amount1 = decimal.Parse(string.Format(DealAmountFormat, spot.Amount2 / decimal.Parse(order.Price) * Quotation));
                }
            }

            // Sent after the amounts are updated, so listeners that read the order see the final
            // price and amounts.
            changeTitle(currentTitle);

        }

        #region 窗体属性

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

        #endregion

        //刷新Summary
        private void initSummary()
        {
            try
            {
                // Any failure while building the rows is logged in the catch below, and
                // DealSummary then holds only the rows added before the failure.
                string ValueDate = order.NoSides[0].ValueDate;
                _dealSummary = new List<SummaryRow>();
                _dealSummary.Add(new SummaryRow("Client:", InquiryOrder.TakerID));
                _dealSummary.Add(new SummaryRow("Client Group:", InquiryOrder.TakerGroup));
                _dealSummary.Add(new SummaryRow("Client Type:", IFXCDealBLLService.IsYmClients(order.TakerID) ? "个人客户" : "机构客户"));
                _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
                _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
                _dealSummary.Add(new SummaryRow("", ""));
                _dealSummary.Add(new SummaryRow("Type:", "FXSPOT"));
                _dealSummary.Add(new SummaryRow("Symbol:", order.Symbol));
                // Dates are stored as yyyyMMdd: "20131014" becomes "2013/1014" after Insert(4) and
                // "2013/10/14" after Insert(7).
                _dealSummary.Add(new SummaryRow("Description:",
                                    string.Format("I {0} {1} {2} VS {3} {4}({5}) @{6}",
                                    order.NoSides[0].Side == 2 ? "Buy" : "Sell", order.NoSides[0].Amount1.ToString("N2"),
                                    order.Symbol.Split('/')[0],
                                    order.Symbol.Split('/')[1],
                                    order.NoSides[0].ValueDate.Insert(4, "/").Insert(7, "/"),
                                    order.NoSides[0].ValueDateTenor,
                                    string.IsNullOrEmpty(order.Price) ? "NA" : order.Price)));
                _dealSummary.Add(new SummaryRow("Dealt Ccy:", order.NoSides[0].DealCCY == "1" ? order.Symbol.Split('/')[0] : order.Symbol.Split('/')[1]));
                // Amounts are signed by direction: for side 2, Amount1 is positive and Amount2
                // negative; for any other side the signs are reversed.
                _dealSummary.Add(new SummaryRow("Deal Amount:", order.Side == 2 ? order.NoSides[0].Amount1.ToString("N2") + "/" + ((-1) * order.NoSides[0].Amount2).ToString("N2") : ((-1) * order.NoSides[0].Amount1).ToString("N2") + "/" + order.NoSides[0].Amount2.ToString("N2")));
                _dealSummary.Add(new SummaryRow("Instrument:", IFXCDealBLLService.getSymbolGroupNameByid(order.MDGroup)));
                _dealSummary.Add(new SummaryRow("Spot Date:", order.NoSides[0].SpotDate.Insert(4, "/").Insert(7, "/")));
                // This row reads order.Side, while the Description row reads NoSides[0].Side; side
                // 2 shows the market bid, any other side the market ask.
                _dealSummary.Add(new SummaryRow("Spot Rate:", order.Side == 2 ? ConvertToString(order.NoSides[0].MKBidSpot) : ConvertToString(order.NoSides[0].MKAskSpot)));
                _dealSummary.Add(new SummaryRow("Spot Spread:", order.Side == 2 ? order.NoSides[0].MKBidVolumeMargin.ToString() : order.NoSides[0].MKAskVolumeMargin.ToString()));
                _dealSummary.Add(new SummaryRow("Client Spot Rate:", ConvertToString(order.NoSides[0].spotRate)));
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
        }

        /// <summary>
        /// Shows "NA" for a missing rate instead of an empty cell.
        /// </summary>
        private string ConvertToString(decimal? value)
        {
            if (value.HasValue)
                return value.Value.ToString();
            return "NA";
        }

        //初始化控件各种数值
        private void Cal()
        {
            // Precisions must load first, because InitPrice and InitControl format with SpotDps
            // and spotDps.
            getDps();
            NoSideSpot spot = order.NoSides[0];
            // The placeholders are not in argument order: {2} is the amount and {1} the base
            // currency, giving e.g. "Bank Sell 1000000 USD vs CNY 2013/10/14(SPOT) @6.1225".
            changeTitle(string.Format("Bank {0} {2} {1} vs {3} {4}({5}) @{6}",
                spot.Side == 1 ? "Sell" : "Buy", order.Symbol.Split('/')[0],
                spot.Amount1.ToString(), order.Symbol.Split('/')[1],
                DateTime.ParseExact(spot.ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo),
                spot.ValueDateTenor,
                decimal.Parse(order.Price).ToString("N4")
                ));
            // Labels, prices and colours are set in that order; InitControl also sets every price
            // control's Dps.
            InitLable();
            InitPrice();
            InitControl(spot.Side);

            // A missing or unparsable SymbolID, or a cache failure, only logs the error and leaves
            // symbolList as it was, which getNewSpot later needs.
            try
            {
                if (!string.IsNullOrEmpty(spot.SymbolID))
                {
                    getSymbolList(decimal.Parse(spot.SymbolID));
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }


        }

        //获取同种币对不同期限的symbol集合
        private void getSymbolList(decimal symbolId)
        {
            // Looks up the order's symbol by id, then loads every symbol sharing its
            // SymbolGroupId.
            YgSymbolRt symbol = IYGSymbolRtCache.selectBySymbolID(symbolId);
            symbolList = IYGSymbolRtCache.selectSymbolListBySymbolGroupId(symbol.SymbolGroupId);
        }

        //界面上方 白色字
        private void InitLable()
        {
            if (InvokeRequired)
            {
                Simple del = InitLable;
                Invoke(del);
                return;
            }
            // "USD/CNY" is shown as "USD.CNY-Market" and "USD.CNY-Client".
            lbPairM.Text = order.Symbol.Replace("/", ".") + "-Market";
            lbPairC.Text = order.Symbol.Replace("/", ".") + "-Client";
            // ValueDate must be exactly yyyyMMdd, or ParseExact throws; the invariant culture
            // keeps '/' as the output separator.
            lbValueDate.Text = DateTime.ParseExact(order.NoSides[0].ValueDate, "yyyyMMdd", null).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
        }

        //控件颜色
        private void InitControl(int a)
        {
            if (InvokeRequired)
            {
                SimpleControl del = InitControl;
                Invoke(del, a);
                return;
            }
            // SpotDps is applied to all four price controls before colouring, so a theme change
            // also reapplies the precision.
            priceControl1.Dps = SpotDps;
            priceControl2.Dps = SpotDps;
            priceControl3.Dps = SpotDps;
            priceControl4.Dps = SpotDps;

            // Side 1 makes the ask-side client price (priceControl4) and ask margin
            // (marginControl2) editable; any other side makes the bid-side ones editable. This
            // code only ever sets EditEnable to true.
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    if (a == 1)
                    {
                        //sell 51 L 51 L B B
                        priceControl1.Color = "51";
                        priceControl2.Color = "L";
                        priceControl3.Color = "51";
                        priceControl4.Color = "L";
                        priceControl4.EditEnable = true;
                        marginControl1.Color = "B";
                        marginControl2.Color = "B";
                        marginControl2.EditEnable = true;
                    }
                    else
                    {
                        //buy L 51 L 51 B B
                        priceControl1.Color = "L";
                        priceControl2.Color = "51";
                        priceControl3.Color = "L";
                        priceControl3.EditEnable = true;
                        priceControl4.Color = "51";
                        marginControl1.Color = "B";
                        marginControl1.EditEnable = true;
                        marginControl2.Color = "B";

                    }
                    break;
                case "white":
                    if (a == 1)
                    {
                        //sell G Y G C G C
                        priceControl1.Color = "G";
                        priceControl2.Color = "Y";
                        priceControl3.Color = "G";
                        priceControl4.Color = "C";
                        priceControl4.EditEnable = true;
                        marginControl1.Color = "G";
                        marginControl2.Color = "C";
                        marginControl2.EditEnable = true;
                    }
                    else
                    {
                        //buy Y G C G C G
                        priceControl1.Color = "Y";
                        priceControl2.Color = "G";
                        priceControl3.Color = "C";
                        priceControl3.EditEnable = true;
                        priceControl4.Color = "G";
                        marginControl1.Color = "C";
                        marginControl1.EditEnable = true;
                        marginControl2.Color = "G";
                    }
                    break;
            }


        }


        //设置价格
        private void InitPrice()
        {
            // Market prices go to controls 1 and 2, client prices (market + margin) to controls 3
            // and 4, then margins to the margin controls.
            if (InvokeRequired)
            {
                SimplePrice del = InitPrice;
                Invoke(del);
                return;
            }
            NoSideSpot spot = order.NoSides[0];
            // 10^PointToSpotDps as a decimal, e.g. 4 gives 10000; the same conversion appears in
            // each handler below.
            decimal hundredpoint = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            // While set, the market price handlers do not push values into the client controls,
            // since this method fills those directly.
            isPriceControl12 = true;
            if (spot.BidSpot != null)
                RefreshPrice(priceControl1, spot.BidSpot.ToString(), SpotDps);
            else
                RefreshPrice(priceControl1, "0", SpotDps);
            if (spot.AskSpot != null)
                RefreshPrice(priceControl2, spot.AskSpot.ToString(), SpotDps);
            else
                RefreshPrice(priceControl2, "0", SpotDps);
            // Client prices are market + margin / hundredpoint, e.g. 6.1200 + 25 / 10000 = 6.1225;
            // a missing market price shows 0.
            isPriceControl12 = false;
            if (spot.BidSpot != null)
                RefreshPrice(priceControl3, (spot.BidSpot + spot.BidVolumeMargin / hundredpoint).ToString(), SpotDps);
            else
                RefreshPrice(priceControl3, "0", SpotDps);
            if (spot.AskSpot != null)
                RefreshPrice(priceControl4, (spot.AskSpot + spot.AskVolumeMargin / hundredpoint).ToString(), SpotDps);
            else
                RefreshPrice(priceControl4, "0", SpotDps);

            // Both margin flags are raised while margins are written, so the margin handlers do
            // not recompute client prices in the meantime.
            isMargin1Changed = true;
            isMargin2Changed = true;
            marginControl1.Value = String.Format("{0:N0}", spot.BidVolumeMargin);
            marginControl2.Value = String.Format("{0:N0}", spot.AskVolumeMargin);
            isMargin1Changed = false;
            isMargin2Changed = false;
        }

        /// <summary>
        /// Formats the price to dps decimals and splits it into Value1 and Value2 for the control,
        /// e.g. "6.1234" with dps 4 gives Value1 "6.12" and Value2 "34".
        /// </summary>
        private void RefreshPrice(PriceControl1 priceControl, String price, int dps)
        {
            if (InvokeRequired)
            {
                SimpleDps del = RefreshPrice;
                Invoke(del, priceControl, price, dps);
                return;
            }
            price = String.Format("{0:N" + dps.ToString() + "}", decimal.Parse(price));
            priceControl.Price = price;
            // With fewer than 2 decimals, Value1 is the integer part and Value2 the fraction; with
            // dps 0 there is no '.', so Value2 keeps its previous value.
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
                // The mask keeps dps-2 decimals in Value1; with dps 2, "6.12" gives Value1 "6."
                // and Value2 "12".
                priceControl.PriceMask = "f" + (dps - 2).ToString();
                if (price.Contains("."))
                {
                    priceControl.Value1 = price.Split('.')[0] + "." + price.Split('.')[1].Substring(0, dps - 2);
                    // Value2 is whatever Replace leaves after removing Value1 from the text; if
                    // nothing is left it falls back to "00".
                    String temp = price.Replace(priceControl.Value1, "");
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

        #region price01&02事件

        //SPREAD 事件
        private bool isPriceControl12 = false;

        private void priceControl1_PriceChanged(string obj)
        {
            // Skipped while InitPrice fills the market controls.
            if (isPriceControl12)
                return;
            decimal hundredpoint = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            // A new market bid moves the client bid by the same amount, keeping the margin fixed:
            // 6.1210 + 25 / 10000 = 6.1235.
            RefreshPrice(priceControl3, String.Format(spotDps, decimal.Parse(obj) + decimal.Parse(marginControl1.Value) / hundredpoint), SpotDps);
        }

        private void priceControl2_PriceChanged(string obj)
        {
            if (isPriceControl12)
                return;
            decimal hundredpoint = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
            RefreshPrice(priceControl4, String.Format(spotDps, decimal.Parse(obj) + decimal.Parse(marginControl2.Value) / hundredpoint), SpotDps);
        }

        #endregion

        #region Price03&04&margin01&margin02事件

        //BID/offer 事件
        private bool isPrice3Changed = false;
        /// <summary>
        /// Each pair of flags stops a client price and its margin control from updating each other
        /// in a loop; a handler raises its own flag and the other one checks it.
        /// </summary>
        private bool isPrice4Changed = false;
        private bool isMargin1Changed = false;
        private bool isMargin2Changed = false;

        private void priceControl3_PriceChanged(string obj)
        {
            // Skipped while marginControl1_ValueChanged is writing priceControl3.
            if (!isMargin1Changed)
            {
                isPrice3Changed = true;
                decimal hundredpoint = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                // The margin is the client bid minus the market bid in points: (6.1230 − 6.1200) ×
                // 10000 = 30; N0 rounds to whole points, so 25.4 shows as "25".
                decimal temp = (decimal.Parse(obj) - decimal.Parse(priceControl1.Price)) * hundredpoint;

                marginControl1.Value = String.Format("{0:N0}", temp);
                isPrice3Changed = false;
            }
        }

        private void priceControl4_PriceChanged(string obj)
        {
            if (!isMargin2Changed)
            {
                isPrice4Changed = true;
                decimal hundredpoint = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                decimal temp = (decimal.Parse(obj) - decimal.Parse(priceControl2.Price)) * hundredpoint;
                marginControl2.Value = String.Format("{0:N0}", temp);
                isPrice4Changed = false;
            }
        }

        /// <summary>
        /// Skipped while priceControl3_PriceChanged is writing this margin.
        /// </summary>
        private void marginControl1_ValueChanged(string obj)
        {
            if (!isPrice3Changed)
            {
                isMargin1Changed = true;
                decimal hundredpoint = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                // Recomputes the client bid from the current market bid and the new margin, e.g.
                // 6.1200 + 30 / 10000 = 6.1230.
                RefreshPrice(priceControl3, String.Format(spotDps, decimal.Parse(priceControl1.Price) + decimal.Parse(obj) / hundredpoint), SpotDps);
                isMargin1Changed = false;
            }

        }

        private void marginControl2_ValueChanged(string temp)
        {
            if (!isPrice4Changed)
            {
                isMargin2Changed = true;
                decimal hundredpoint = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                RefreshPrice(priceControl4, String.Format(spotDps, decimal.Parse(priceControl2.Price) + decimal.Parse(temp) / hundredpoint), SpotDps);
                isMargin2Changed = false;
            }

        }

        #endregion

        //设置order
        private void setOrder()
        {
            // Reads back only the side being dealt: side 1 takes the ask-side controls, any other
            // side the bid-side ones; spotRate receives the client price.
            NoSideSpot spot = order.NoSides[0];
            if (spot.Side == 1)
            {
                spot.AskSpot = decimal.Parse(priceControl2.Price);
                spot.AskVolumeMargin = decimal.Parse(marginControl2.Value);
                spot.spotRate = decimal.Parse(priceControl4.Price);
            }
            else
            {
                spot.BidSpot = decimal.Parse(priceControl1.Price);
                spot.BidVolumeMargin = decimal.Parse(marginControl1.Value);
                spot.spotRate = decimal.Parse(priceControl3.Price);
            }
        }


        #region delegate
        /// <summary>
        /// These signatures match the methods re-invoked through Control.Invoke when called off the
        /// UI thread.
        /// </summary>
        private delegate void Simple();

        private delegate void SimpleBool(bool flag);

        private delegate void SimpleControl(int a);

        private delegate void SimpleDps(PriceControl1 obj, String str1, int a);

        private delegate void SimplePrice();

        #endregion


        #region Propertys

        /// <summary>
        /// IExtPrice
        /// </summary>
        public IExtPrice IExtPrice { get; set; }
        /// <summary>
        /// IYGSymbolRtCache
        /// </summary>
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        /// <summary>
        /// IYGPair
        /// </summary>
        public IYGPair IYGPair { get; set; }
        /// <summary>
        /// IFXCDealBLLService
        /// </summary>
        public IFXCDealBLLService IFXCDealBLLService { get; set; }

        #endregion
    }
}
