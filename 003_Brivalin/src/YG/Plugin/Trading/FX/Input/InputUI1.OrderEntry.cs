/*
 * Turns the manual trade-entry form's confirm click into a spot/forward, NDF or swap order and
 * submits it through sendDeal. The handler runs checkOrder, checkSign (with a yes/no override) and
 * checkValueDate in that order, then branches on the product chosen in comboBoxType. Each branch
 * fills one order with one NoSide leg from form fields (pair, dates, tenors, amounts, account) and
 * from the price, margin and point controls, whose ask or bid roles swap with the buy/sell radio.
 * The chosen spot rate and forward points are also written back to the form fields spotrate,
 * fwdpoint and fwdpoint2, and after a send the summary and data source are refreshed. Any
 * exception along the way ends in one generic error box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.XtraCharts;
using Brivalin.YG.Plugin.Trading.FX.NDF.Model;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using System.Globalization;
using Ats.Pingo.Common;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using Ats.DAL.Interface;
using Ats.Model;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class InputUI1 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Acts only when the button shows the confirm caption. Every validation failure returns
        /// before an order is built, while parse errors, a missing or repeated symbol in
        /// symbolList, or an exception from sendDeal fall into the catch below.
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            // Any exception lands in the catch: a FormatException from decimal.Parse on an empty
            // or non-numeric control, or an InvalidOperationException from Single. It shows one
            // generic message instead of leaving the event handler, and initSummary1 and
            // refreshDataSource are skipped.
            try
            {
                // The caption is compared with the localized text for Confirm, so with any other
                // caption the click does nothing.
                if (btn2.Text == getCN_Description("Confirm"))
                {
                    // checkOrder runs first, and a false result aborts with nothing sent.
                    if (!checkOrder())
                        return;

                    // A failed checkSign is not fatal: the user is asked whether to enter the
                    // trade anyway, and only an affirmative answer continues.
                    if (!checkSign())
                    {
                        // The prompt text depends on both the sell radio and isSwapFar. Selling
                        // names the bid side being above zero, buying names the ask side being
                        // below zero, and isSwapFar swaps the two messages.
                        DialogResult dialogResult = MsgBox.InfoMsgBox("", new string[] { "", radioSell.Checked ? isSwapFar ? "ask端点差小于零，是否录入交易" : "bid端点差大于零，是否录入交易" : isSwapFar ? "bid端点差大于零，是否录入交易" : "ask端点差小于零，是否录入交易" }, MessageBoxButtons.YesNo);
                        // The double negative reduces to this: continue only if the result is none
                        // of None, No or Cancel. Closing the box or answering No returns without
                        // sending.
                        if ((dialogResult != System.Windows.Forms.DialogResult.None && dialogResult != System.Windows.Forms.DialogResult.No && dialogResult != System.Windows.Forms.DialogResult.Cancel) == false)
                            return;
                    }

                    // The value-date check comes after the sign prompt, so a user who accepts the
                    // prompt can still be stopped here.
                    if (!checkValueDate())
                        return;
                    // An empty symbolList only shows a reload hint and does not return. The Single
                    // lookups further down then throw, and the catch shows the generic error.
                    if (symbolList.Count <= 0)
                        MsgBox.InfoMsgBox(this, "未加载到symbol数据，请重新加载手工录入界面");

                    // The product is chosen by the combo text. The FXSPOT/FXFWD and NDF labels get
                    // their own branches, and every other value is treated as a swap.
                    if (comboBoxType.Text == "FXSPOT/FXFWD")
                    {
                        // A spot/forward order carries exactly one NoSideSpot leg. The leg is
                        // filled after it is added to the list, which works because the list holds
                        // a reference to the same object.
                        FXCSpotOrder order = new FXCSpotOrder();
                        var noSideSpot = new NoSideSpot();

                        List<NoSideSpot> noSides = new List<NoSideSpot>();
                        noSides.Add(noSideSpot);
                        order.NoSides = noSides;

                        // Every branch marks its order with the SubmitInput action before sending.
                        order.Action = DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.SubmitInput;
                        // Dates are kept on the form as yyyy/MM/dd text and sent with the slashes
                        // removed, as an eight-digit yyyyMMdd string.
                        noSideSpot.SpotDate = spotDate.Replace("/", "");
                        noSideSpot.ValueDate = date.Replace("/", "");
                        noSideSpot.ValueDateTenor = tenor;
                        order.Symbol = pair;
                        order.SecurityType = comboBoxType.Text;
                        // Side code 1 means buy and 2 means sell, and every later ask/bid choice
                        // in this branch keys off this value.
                        noSideSpot.Side = radioBuy.Checked == true ? 1 : 2;

                        // Single requires exactly one symbol entry whose Symbol equals the pair;
                        // zero or several matches throw. The list is searched twice, once for the
                        // id and once for the group.
                        noSideSpot.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
                        order.MDGroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();
                        noSideSpot.Amount1 = amount1;
                        noSideSpot.Amount2 = amount2;
                        noSideSpot.DealCCY = DealCCY;
                        // The taker is the account selected in accountUI, while the maker group,
                        // maker id and location come from the logged-in user and the local
                        // environment.
                        order.TakerID = accountUI.AccountNo;
                        order.TakerGroup = accountUI.ParentCode;
                        order.MakerGroup = LocalEnv.UserInfo.GroupName;
                        order.MakerID = LocalEnv.UserInfo.UserName;
                        order.Location = LocalEnv.SystemEnv.GetEnvironment("Location");
                        // pow scales forward points into all-in price units: with FwdToAllinDps of
                        // 4 it is 10000, so 25 points add 0.0025. The power of ten is computed as
                        // a double and parsed back from its text into a decimal.
                        decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                        // point does the same for spot margins: with PointToSpotDps of 4, a margin
                        // of 5 adds 0.0005 to the spot.
                        decimal point = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                        // For a buy, the second control set (priceControl2, marginControl2,
                        // pointControl2, pointControl6, and priceControl4 with pointControl5)
                        // feeds the ask and the first set feeds the bid. For a sell the sets trade
                        // places, so the traded side always comes from the second set.
                        if (noSideSpot.Side == 1)
                        {
                            // Each customer-side value is also copied into its MK counterpart, so
                            // both start out equal.
                            noSideSpot.AskSpot = noSideSpot.MKAskSpot = decimal.Parse(priceControl2.Price);
                            noSideSpot.AskVolumeMargin = noSideSpot.MKAskVolumeMargin = decimal.Parse(marginControl2.Value);
                            // A point control's PointValue is used when it is not null, and its
                            // Value text is the fallback.
                            noSideSpot.AskForwardPoint = noSideSpot.MKAskForwardPoint = decimal.Parse(pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value);
                            noSideSpot.AskFwdSpread = noSideSpot.MKAskFwdSpread = decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value);
                            // The all-in ask is an outright price control plus its forward points
                            // divided by pow, for example 7.1000 + 25 / 10000 = 7.1025. It uses
                            // priceControl4, not the spot control priceControl2.
                            noSideSpot.AskPrice = decimal.Parse(priceControl4.Price) + decimal.Parse((pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value)) / pow;
                            noSideSpot.BidSpot = noSideSpot.MKBidSpot = decimal.Parse(priceControl1.Price);
                            noSideSpot.BidVolumeMargin = noSideSpot.MKBidVolumeMargin = decimal.Parse(marginControl1.Value);
                            noSideSpot.BidForwardPoint = noSideSpot.MKBidForwardPoint = decimal.Parse(pointControl1.PointValue != null ? pointControl1.PointValue : pointControl1.Value);
                            noSideSpot.BidFwdSpread = noSideSpot.MKBidFwdSpread = decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value);
                            noSideSpot.BidPrice = decimal.Parse(priceControl3.Price) + decimal.Parse((pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value)) / pow;

                        }
                        else
                        {
                            // Sell case: the first control set becomes the ask and the second set
                            // becomes the bid, mirroring the buy case line for line.
                            noSideSpot.AskSpot = noSideSpot.MKAskSpot = decimal.Parse(priceControl1.Price);
                            noSideSpot.AskVolumeMargin = noSideSpot.MKAskVolumeMargin = decimal.Parse(marginControl1.Value);
                            noSideSpot.AskForwardPoint = noSideSpot.MKAskForwardPoint = decimal.Parse(pointControl1.PointValue != null ? pointControl1.PointValue : pointControl1.Value);
                            noSideSpot.AskFwdSpread = noSideSpot.MKAskFwdSpread = decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value);
                            noSideSpot.AskPrice = decimal.Parse(priceControl3.Price) + decimal.Parse((pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value)) / pow;
                            noSideSpot.BidSpot = noSideSpot.MKBidSpot = decimal.Parse(priceControl2.Price);
                            noSideSpot.BidVolumeMargin = noSideSpot.MKBidVolumeMargin = decimal.Parse(marginControl2.Value);
                            noSideSpot.BidForwardPoint = noSideSpot.MKBidForwardPoint = decimal.Parse(pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value);
                            noSideSpot.BidFwdSpread = noSideSpot.MKBidFwdSpread = decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value);
                            noSideSpot.BidPrice = decimal.Parse(priceControl4.Price) + decimal.Parse((pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value)) / pow;
                        }

                        // The order price is the traded side's rate: the ask when buying, the bid
                        // when selling.
                        if (noSideSpot.Side == 1)
                        {
                            // For a SPOT tenor the price is spot plus margin scaled by point
                            // (7.1000 + 5 / 10000 = 7.1005); any other tenor uses the all-in price
                            // built above. A null result is sent as an empty string.
                            if (tenor == "SPOT")
                                order.Price = (noSideSpot.AskSpot + noSideSpot.AskVolumeMargin / point)?.ToString() ?? "";
                            else
                                order.Price = noSideSpot.AskPrice?.ToString() ?? "";
                        }
                        else
                        {
                            if (tenor == "SPOT")
                                order.Price = (noSideSpot.BidSpot + noSideSpot.BidVolumeMargin / point)?.ToString() ?? "";
                            else
                                order.Price = noSideSpot.BidPrice?.ToString() ?? "";
                        }
                        // The traded side's margined spot, and its forward points plus spread, are
                        // stored both on the leg and in the form's spotrate and fwdpoint fields.
                        spotrate = noSideSpot.spotRate = noSideSpot.Side != 1 ? noSideSpot.BidSpot + noSideSpot.BidVolumeMargin / point : noSideSpot.AskSpot + noSideSpot.AskVolumeMargin / point;
                        fwdpoint = noSideSpot.fwdPoint = noSideSpot.Side != 1 ? noSideSpot.BidForwardPoint + noSideSpot.BidFwdSpread : noSideSpot.AskForwardPoint + noSideSpot.AskFwdSpread;
                        // The remaining quantities start as the full entered amounts.
                        noSideSpot.RemainLastQty = noSideSpot.Amount1;
                        noSideSpot.RemainCalLastQty = noSideSpot.Amount2;
                        // sendDeal receives the finished order, and the spot/forward branch ends
                        // here.
                        sendDeal(order);
                    }
                    else if (comboBoxType.Text == "NDF")
                    {
                        // The NDF branch first rejects a fixing date that is a holiday for the
                        // pair. The date text, without slashes, is parsed as a yyyyMMdd integer,
                        // and a non-numeric date throws into the catch.
                        if (Ats.Pingo.Common.CommonServer.IsHoliday(pair, int.Parse(fixDate.Replace("/", ""))))
                        {
                            MsgBox.InfoMsgBox(this, "定价日不能是节假日，请重新选择");
                            return;
                        }

                        // An NDF order also carries a single leg, and it adds a fixed order type N
                        // and event type F.
                        NDFOrder order = new NDFOrder();
                        var noSideNDF = new NoSideNDF();
                        List<NoSideNDF> noSideNDFs = new List<NoSideNDF>();
                        noSideNDFs.Add(noSideNDF);
                        order.NoSides = noSideNDFs;
                        order.OrdType = "N";
                        order.TypeOfEvent = "F";
                        order.Action = DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.SubmitInput;
                        noSideNDF.SpotDate = spotDate.Replace("/", "");
                        noSideNDF.ValueDate = date.Replace("/", "");
                        noSideNDF.ValueDateTenor = tenor;
                        order.Symbol = pair;
                        order.SecurityType = comboBoxType.Text;
                        noSideNDF.Side = radioBuy.Checked == true ? 1 : 2;
                        noSideNDF.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
                        order.MDGroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();
                        noSideNDF.Amount1 = amount1;
                        noSideNDF.Amount2 = amount2;
                        noSideNDF.DealCCY = DealCCY;
                        // The fixing date, its tenor and the fixing source come from form fields
                        // that are set elsewhere.
                        noSideNDF.FixingDate = fixDate.Replace("/", "");
                        noSideNDF.FixingDateTenor = fixTenor;
                        noSideNDF.FixingSource = fixSource;
                        // The settlement currency is coded 1 when fixCCY equals the base currency
                        // before the slash in the pair, and 2 otherwise; for pair USD/CNY and
                        // fixCCY USD the code is 1.
                        noSideNDF.SettlementCCY = fixCCY == pair.Split('/')[0] ? "1" : "2";
                        order.TakerID = accountUI.AccountNo;
                        order.TakerGroup = accountUI.ParentCode;
                        order.MakerGroup = LocalEnv.UserInfo.GroupName;
                        order.MakerID = LocalEnv.UserInfo.UserName;
                        order.Location = LocalEnv.SystemEnv.GetEnvironment("Location");
                        // Uses the same scaling and the same control-to-side mapping as the spot
                        // branch.
                        decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                        decimal point = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                        if (noSideNDF.Side == 1)
                        {
                            noSideNDF.AskSpot = noSideNDF.MKAskSpot = decimal.Parse(priceControl2.Price);
                            noSideNDF.AskVolumeMargin = noSideNDF.MKAskVolumeMargin = decimal.Parse(marginControl2.Value);
                            noSideNDF.AskForwardPoint = noSideNDF.MKAskForwardPoint = decimal.Parse(pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value);
                            noSideNDF.AskFwdSpread = noSideNDF.MKAskFwdSpread = decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value);
                            noSideNDF.AskPrice = decimal.Parse(priceControl4.Price) + decimal.Parse((pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value)) / pow;
                            noSideNDF.BidSpot = noSideNDF.MKBidSpot = decimal.Parse(priceControl1.Price);
                            noSideNDF.BidVolumeMargin = noSideNDF.MKBidVolumeMargin = decimal.Parse(marginControl1.Value);
                            noSideNDF.BidForwardPoint = noSideNDF.MKBidForwardPoint = decimal.Parse(pointControl1.PointValue != null ? pointControl1.PointValue : pointControl1.Value);
                            noSideNDF.BidFwdSpread = noSideNDF.MKBidFwdSpread = decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value);
                            noSideNDF.BidPrice = decimal.Parse(priceControl3.Price) + decimal.Parse((pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value)) / pow;
                        }
                        else
                        {
                            noSideNDF.AskSpot = noSideNDF.MKAskSpot = decimal.Parse(priceControl1.Price);
                            noSideNDF.AskVolumeMargin = noSideNDF.MKAskVolumeMargin = decimal.Parse(marginControl1.Value);
                            noSideNDF.AskForwardPoint = noSideNDF.MKAskForwardPoint = decimal.Parse(pointControl1.PointValue != null ? pointControl1.PointValue : pointControl1.Value);
                            noSideNDF.AskFwdSpread = noSideNDF.MKAskFwdSpread = decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value);
                            noSideNDF.AskPrice = decimal.Parse(priceControl3.Price) + decimal.Parse((pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value)) / pow;
                            noSideNDF.BidSpot = noSideNDF.MKBidSpot = decimal.Parse(priceControl2.Price);
                            noSideNDF.BidVolumeMargin = noSideNDF.MKBidVolumeMargin = decimal.Parse(marginControl2.Value);
                            noSideNDF.BidForwardPoint = noSideNDF.MKBidForwardPoint = decimal.Parse(pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value);
                            noSideNDF.BidFwdSpread = noSideNDF.MKBidFwdSpread = decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value);
                            noSideNDF.BidPrice = decimal.Parse(priceControl4.Price) + decimal.Parse((pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value)) / pow;
                        }

                        // Unlike spot/forward, NDF has no SPOT-tenor case: the order price is
                        // always the all-in ask or bid.
                        if (noSideNDF.Side == 1)
                        {
                            order.Price = noSideNDF.AskPrice?.ToString() ?? "";
                        }
                        else
                        {
                            order.Price = noSideNDF.BidPrice?.ToString() ?? "";
                        }
                        // Spot rate and forward points are derived exactly as in the spot branch.
                        spotrate = noSideNDF.spotRate = noSideNDF.Side != 1 ? noSideNDF.BidSpot + noSideNDF.BidVolumeMargin / point : noSideNDF.AskSpot + noSideNDF.AskVolumeMargin / point;
                        fwdpoint = noSideNDF.fwdPoint = noSideNDF.Side != 1 ? noSideNDF.BidForwardPoint + noSideNDF.BidFwdSpread : noSideNDF.AskForwardPoint + noSideNDF.AskFwdSpread;
                        // As with spot/forward, the remaining quantities start at the entered
                        // amounts.
                        noSideNDF.RemainLastQty = noSideNDF.Amount1;
                        noSideNDF.RemainCalLastQty = noSideNDF.Amount2;
                        // The NDF order goes out through the same sendDeal call.
                        sendDeal(order);
                    }
                    else
                    {
                        // Swap dates are parsed strictly as yyyy/MM/dd with the invariant culture,
                        // so text in any other layout throws into the catch.
                        DateTime dateTime = DateTime.ParseExact(this.date, "yyyy/MM/dd", CultureInfo.InvariantCulture);
                        DateTime dateTime1 = DateTime.ParseExact(this.date1, "yyyy/MM/dd", CultureInfo.InvariantCulture);
                        // The near date must be strictly earlier than the far date; equal dates
                        // are rejected as well.
                        if (DateTime.Compare(dateTime, dateTime1) >= 0)
                        {
                            MsgBox.InfoMsgBox(this, "近端交易期限应小于远端交易期限");
                            return;
                        }

                        // A swap is one NoSideSwap leg that holds both the near and far dates,
                        // tenors and amounts.
                        FXCSwapOrder order = new FXCSwapOrder();
                        var noSideSwap = new NoSideSwap();
                        List<NoSideSwap> noSideSwaps = new List<NoSideSwap>();
                        noSideSwaps.Add(noSideSwap);
                        order.NoSides = noSideSwaps;
                        order.Action = DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction.SubmitInput;
                        noSideSwap.SpotDate = spotDate.Replace("/", "");
                        noSideSwap.NearDate = date.Replace("/", "");
                        noSideSwap.NearDateTenor = tenor;
                        // The far date and tenor come from date1 and tenor1, the form's second set
                        // of date fields.
                        noSideSwap.FarDate = date1.Replace("/", "");
                        noSideSwap.FarDateTenor = tenor1;
                        order.Symbol = pair;
                        order.SecurityType = comboBoxType.Text;
                        noSideSwap.Side = radioBuy.Checked == true ? 1 : 2;

                        noSideSwap.SymbolID = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolId.ToString();
                        order.MDGroup = symbolList.Single(obj => order.Symbol.Equals(obj.Symbol)).SymbolGroupId.ToString();
                        noSideSwap.NearAmount1 = amount1;
                        noSideSwap.NearAmount2 = amount2;
                        // The far amounts come separately from amount1Far and amount2Far and can
                        // differ from the near amounts.
                        noSideSwap.FarAmount1 = amount1Far;
                        noSideSwap.FarAmount2 = amount2Far;
                        noSideSwap.DealCCY = DealCCY;
                        order.TakerID = accountUI.AccountNo;
                        order.TakerGroup = accountUI.ParentCode;
                        order.MakerGroup = LocalEnv.UserInfo.GroupName;
                        order.MakerID = LocalEnv.UserInfo.UserName;
                        order.Location = LocalEnv.SystemEnv.GetEnvironment("Location");

                        decimal pow = decimal.Parse(Math.Pow(10, FwdToAllinDps).ToString());
                        decimal point = decimal.Parse(Math.Pow(10, PointToSpotDps).ToString());
                        // The near-leg fields follow the same buy/sell mapping as the other
                        // branches. The far-leg fields with suffix 2 draw on pointControl7 to
                        // pointControl12.
                        if (noSideSwap.Side == 1)
                        {
                            noSideSwap.AskSpot = noSideSwap.MKAskSpot = decimal.Parse(priceControl2.Price);
                            noSideSwap.AskVolumeMargin = noSideSwap.MKAskVolumeMargin = decimal.Parse(marginControl2.Value);
                            noSideSwap.AskForwardPoint = noSideSwap.MKAskForwardPoint = decimal.Parse(pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value);
                            noSideSwap.AskFwdSpread = noSideSwap.MKAskFwdSpread = decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value);
                            noSideSwap.AskPrice = decimal.Parse(priceControl4.Price) + decimal.Parse((pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value)) / pow;
                            noSideSwap.BidSpot = noSideSwap.MKBidSpot = decimal.Parse(priceControl1.Price);
                            noSideSwap.BidVolumeMargin = noSideSwap.MKBidVolumeMargin = decimal.Parse(marginControl1.Value);
                            noSideSwap.BidForwardPoint = noSideSwap.MKBidForwardPoint = decimal.Parse(pointControl1.PointValue != null ? pointControl1.PointValue : pointControl1.Value);
                            noSideSwap.BidFwdSpread = noSideSwap.MKBidFwdSpread = decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value);
                            noSideSwap.BidPrice = decimal.Parse(priceControl3.Price) + decimal.Parse((pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value)) / pow;
                            // On a buy, the far bid is built from pointControl7, pointControl9 and
                            // pointControl10 over priceControl4. The far ask is built from
                            // pointControl8, pointControl12 and pointControl11 over priceControl3.
                            noSideSwap.BidForwardPoint2 = noSideSwap.MKBidForwardPoint2 = decimal.Parse(pointControl7.PointValue != null ? pointControl7.PointValue : pointControl7.Value);
                            noSideSwap.BidFwdSpread2 = noSideSwap.MKBidFwdSpread2 = decimal.Parse(pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value);
                            noSideSwap.BidPrice2 = decimal.Parse(priceControl4.Price) + decimal.Parse((pointControl10.PointValue != null ? pointControl10.PointValue : pointControl10.Value)) / pow;
                            noSideSwap.AskForwardPoint2 = noSideSwap.MKAskForwardPoint2 = decimal.Parse(pointControl8.PointValue != null ? pointControl8.PointValue : pointControl8.Value);
                            noSideSwap.AskFwdSpread2 = noSideSwap.MKAskFwdSpread2 = decimal.Parse(pointControl12.PointValue != null ? pointControl12.PointValue : pointControl12.Value);
                            noSideSwap.AskPrice2 = decimal.Parse(priceControl3.Price) + decimal.Parse((pointControl11.PointValue != null ? pointControl11.PointValue : pointControl11.Value)) / pow;
                        }
                        else
                        {
                            noSideSwap.AskSpot = noSideSwap.MKAskSpot = decimal.Parse(priceControl1.Price);
                            noSideSwap.AskVolumeMargin = noSideSwap.MKAskVolumeMargin = decimal.Parse(marginControl1.Value);
                            noSideSwap.AskForwardPoint = noSideSwap.MKAskForwardPoint = decimal.Parse(pointControl1.PointValue != null ? pointControl1.PointValue : pointControl1.Value);
                            noSideSwap.AskFwdSpread = noSideSwap.MKAskFwdSpread = decimal.Parse(pointControl3.PointValue != null ? pointControl3.PointValue : pointControl3.Value);
                            noSideSwap.AskPrice = decimal.Parse(priceControl3.Price) + decimal.Parse((pointControl4.PointValue != null ? pointControl4.PointValue : pointControl4.Value)) / pow;
                            noSideSwap.BidSpot = noSideSwap.MKBidSpot = decimal.Parse(priceControl2.Price);
                            noSideSwap.BidVolumeMargin = noSideSwap.MKBidVolumeMargin = decimal.Parse(marginControl2.Value);
                            noSideSwap.BidForwardPoint = noSideSwap.MKBidForwardPoint = decimal.Parse(pointControl2.PointValue != null ? pointControl2.PointValue : pointControl2.Value);
                            noSideSwap.BidFwdSpread = noSideSwap.MKBidFwdSpread = decimal.Parse(pointControl6.PointValue != null ? pointControl6.PointValue : pointControl6.Value);
                            noSideSwap.BidPrice = decimal.Parse(priceControl4.Price) + decimal.Parse((pointControl5.PointValue != null ? pointControl5.PointValue : pointControl5.Value)) / pow;
                            // On a sell the far controls swap roles: the bid takes pointControl8,
                            // pointControl12 and pointControl11 over priceControl3, and the ask
                            // takes pointControl7, pointControl9 and pointControl10 over
                            // priceControl4.
                            noSideSwap.BidForwardPoint2 = noSideSwap.MKBidForwardPoint2 = decimal.Parse(pointControl8.PointValue != null ? pointControl8.PointValue : pointControl8.Value);
                            noSideSwap.BidFwdSpread2 = noSideSwap.MKBidFwdSpread2 = decimal.Parse(pointControl12.PointValue != null ? pointControl12.PointValue : pointControl12.Value);
                            noSideSwap.BidPrice2 = decimal.Parse(priceControl3.Price) + decimal.Parse((pointControl11.PointValue != null ? pointControl11.PointValue : pointControl11.Value)) / pow;
                            noSideSwap.AskForwardPoint2 = noSideSwap.MKAskForwardPoint2 = decimal.Parse(pointControl7.PointValue != null ? pointControl7.PointValue : pointControl7.Value);
                            noSideSwap.AskFwdSpread2 = noSideSwap.MKAskFwdSpread2 = decimal.Parse(pointControl9.PointValue != null ? pointControl9.PointValue : pointControl9.Value);
                            noSideSwap.AskPrice2 = decimal.Parse(priceControl4.Price) + decimal.Parse((pointControl10.PointValue != null ? pointControl10.PointValue : pointControl10.Value)) / pow;
                        }

                        // The near-leg spot rate and forward points are chosen by the traded side,
                        // as in the other branches.
                        spotrate = noSideSwap.spotRate = noSideSwap.Side != 1 ? noSideSwap.BidSpot + noSideSwap.BidVolumeMargin / point : noSideSwap.AskSpot + noSideSwap.AskVolumeMargin / point;
                        fwdpoint = noSideSwap.fwdPoint = noSideSwap.Side != 1 ? noSideSwap.BidForwardPoint + noSideSwap.BidFwdSpread : noSideSwap.AskForwardPoint + noSideSwap.AskFwdSpread;
                        // The far-leg points test Side != 2, so side 1 takes the bid far points
                        // plus spread and side 2 takes the ask, matching the Price2 choice below.
                        fwdpoint2 = noSideSwap.fwdPoint2 = noSideSwap.Side != 2 ? noSideSwap.BidForwardPoint2 + noSideSwap.BidFwdSpread2 : noSideSwap.AskForwardPoint2 + noSideSwap.AskFwdSpread2;
                        // For a swap, the remaining quantities start from the far amounts, not the
                        // near ones.
                        noSideSwap.RemainLastQty = noSideSwap.FarAmount1;
                        noSideSwap.RemainCalLastQty = noSideSwap.FarAmount2;

                        // The order price is the near all-in rate on the traded side, and Price2
                        // is the far all-in rate on the other side. A buy sends the near ask with
                        // the far bid, and a sell sends the near bid with the far ask.
                        if (noSideSwap.Side == 1)
                        {
                            order.Price = noSideSwap.AskPrice?.ToString() ?? "";
                            noSideSwap.Price2 = noSideSwap.BidPrice2;
                        }
                        else
                        {
                            order.Price = noSideSwap.BidPrice?.ToString() ?? "";
                            noSideSwap.Price2 = noSideSwap.AskPrice2;
                        }

                        // The swap is sent only after the date-order check and all control parsing
                        // succeed.
                        sendDeal(order);
                    }
                    // After any branch has called sendDeal, the summary and the data source are
                    // refreshed. A return or an exception above skips both.
                    initSummary1();
                    refreshDataSource();
                }
            }
            catch (Exception)
            {
                // One message covers every failure, so no exception detail is shown; the user is
                // told to reload the manual entry form.
                MsgBox.InfoMsgBox(this, "交易录入出错，请重新加载手工录入界面");
            }
        }
    }
}
