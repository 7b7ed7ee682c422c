/*
 * Filters incoming orders and turns qualifying FX inquiry orders into DalreTorFXDeal records
 * raised through OrderEvent. Process first checks the inquiry order's action and ExecInst, then,
 * for the FX log type only, matches the security type and calls changeToFX. changeToFX prefers the
 * order's own ConvertTo result and otherwise copies fields across, adding first-leg amounts and
 * dates for forward orders. The finished deal reaches subscribers through onOrder on the calling
 * thread, before Process returns. DealLogType picks the branch, so it must be set before orders
 * arrive.
 */
using Brivalin.DalreTor.Plugin.Trading;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using System;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.FX
{
    public class DealLogOrderHandler : IOrderHandler
    {
        /// <summary>
        /// Each qualifying deal is passed to every subscriber in turn; with no subscriber attached,
        /// the deal is built and then discarded.
        /// </summary>
        public event OnOrderDel OrderEvent;

        public DealLogType DealLogType { get; set; }

        private void onOrder(DalreTorFXDeal order)
        {
            // The null check lets Process run with no subscribers without raising a
            // NullReferenceException.
            if (OrderEvent != null)
            {
                OrderEvent(order);
            }
        }

        public void Process(IOrder order)
        {
            IInquiryOrder inquiryOrder = order as IInquiryOrder;

            // Only inquiry orders whose action is Complete or Close raise a deal. Other order
            // types and actions are ignored, as is an update of a deal dealt before (ExecInst M: its remaining amounts).
            if (inquiryOrder != null && (inquiryOrder.Action == InquiryOrderAction.Complete || inquiryOrder.Action == InquiryOrderAction.Close) && inquiryOrder.ExecInst != "M")
            {
                // A DealLogType not named in a case below is ignored, so no event is raised.
                switch (this.DealLogType)
                {
                    case DealLogType.FX:
                        // The security type match is exact and case-sensitive. Only these codes
                        // raise an event for the FX log type (the spot ticket's orders carry
                        // "FXSPOT/FXFWD", the NDF ticket's "NDF").
                        if (inquiryOrder.SecurityType == "FXSPOT" || inquiryOrder.SecurityType == "FXFWD" || inquiryOrder.SecurityType == "FXSWAP" || inquiryOrder.SecurityType == "FXSPOT/FXFWD" || inquiryOrder.SecurityType == "NDF")
                        {
                            onOrder(changeToFX(order));
                        }
                        break;
                    // No conversion is done for the option log type, so such orders raise nothing.
                    case DealLogType.FXOption:
                        break;
                }
            }

        }

        private DalreTorFXDeal changeToFX(IOrder order)
        {
            IInquiryOrder inquiryOrder = (IInquiryOrder)order;
            // 能自行转换为成交的询价单(YG 即期/远期/掉期)用其转换结果
            var tradeInfo = inquiryOrder.ConvertTo() as DalreTorFXDeal;
            // A deal produced by the order itself is returned unchanged, so none of the fallback
            // field copying below touches it.
            if (tradeInfo != null)
            {
                return tradeInfo;
            }
            tradeInfo = new DalreTorFXDeal();
            tradeInfo.Gid = inquiryOrder.Gid;
            // With no separate execution id on the inquiry order, the deal id doubles as its
            // ExecID, which the overview grid shows and sorts on.
            tradeInfo.ExecID = inquiryOrder.Gid;
            tradeInfo.SubmitId = inquiryOrder.SubmitId;
            tradeInfo.Action = inquiryOrder.Action;
            tradeInfo.SecurityType = inquiryOrder.SecurityType;
            tradeInfo.Symbol = inquiryOrder.Symbol;
            tradeInfo.TradeDate = inquiryOrder.TradeDate;
            tradeInfo.TradeTime = inquiryOrder.TransactTime;
            tradeInfo.TransactTime = inquiryOrder.TransactTime;
            tradeInfo.ExecInst = inquiryOrder.ExecInst;
            tradeInfo.TakerID = inquiryOrder.TakerID;
            tradeInfo.MakerID = inquiryOrder.MakerID;
            tradeInfo.TakerAccount = inquiryOrder.TakerAccount;
            // Account and TakerAccount both take the taker's account.
            tradeInfo.Account = inquiryOrder.TakerAccount;
            tradeInfo.TypeOfEvent = inquiryOrder.TypeOfEvent;
            tradeInfo.FatherExecId = inquiryOrder.FatherExecId;
            tradeInfo.Side = inquiryOrder.Side;
            // Only Side 1 maps to "B"; every other value, including 0 and 2, maps to "A".
            tradeInfo.SideType = inquiryOrder.Side == 1 ? "B" : "A";
            decimal price;
            // NumberStyles.Any with the invariant culture accepts grouping and exponents, so
            // "1,234.5" gives 1234.5; if parsing fails, LastPx keeps its default.
            if (decimal.TryParse(inquiryOrder.Price, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out price))
            {
                tradeInfo.LastPx = price;
            }
            // 远期: 金额与日期在第一腿
            Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.FXFwdOrder fwdOrder = order as Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.FXFwdOrder;
            // Only forward orders with at least one leg fill currencies, amounts and dates, and
            // only the first leg is read; other orders leave these fields at their defaults.
            if (fwdOrder != null && fwdOrder.NoSides != null && fwdOrder.NoSides.Count > 0)
            {
                Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model.NoSideFwd noSide = fwdOrder.NoSides[0];
                tradeInfo.Currency = noSide.Currency;
                tradeInfo.Currency2 = noSide.Currency2;
                tradeInfo.LastQty = noSide.OrderQty;
                tradeInfo.CalculatedCcyLastQty = noSide.OrderQty2;
                tradeInfo.SpotDate = noSide.SpotDate;
                tradeInfo.SettlDate = noSide.SettlDate;
                tradeInfo.MaturityMonthYear = noSide.MaturityMonthYear;
            }
            return tradeInfo;
        }

        private DalreTorFXDeal OptfwdToFX(IOrder order)
        {
            DalreTorFXDeal tradeInfo = null;
            return tradeInfo;
        }
    }
}
