using Brivalin.DalreTor.Plugin.Trading;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using System;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.FX
{
    public class DealLogOrderHandler : IOrderHandler
    {
        public event OnOrderDel OrderEvent;

        public DealLogType DealLogType { get; set; }

        private void onOrder(DalreTorFXDeal order)
        {
            // The null check keeps this from throwing when no listener has subscribed.
            if (OrderEvent != null)
            {
                OrderEvent(order);
            }
        }

        public void Process(IOrder order)
        {
            IInquiryOrder inquiryOrder = order as IInquiryOrder;

            // Only inquiry orders whose action is Complete or Close raise a deal. Other order
            // types and actions are ignored.
            if (inquiryOrder != null && (inquiryOrder.Action == InquiryOrderAction.Complete || inquiryOrder.Action == InquiryOrderAction.Close))
            {
                switch (this.DealLogType)
                {
                    case DealLogType.FX:
                        // The security type match is exact and case-sensitive. Only these three
                        // codes raise an event for the FX log type.
                        if (inquiryOrder.SecurityType == "FXSPOT" || inquiryOrder.SecurityType == "FXFWD" || inquiryOrder.SecurityType == "FXSWAP")
                        {
                            onOrder(changeToFX(order));
                        }
                        break;
                    case DealLogType.FXOption:
                        break;
                }
            }

        }

        private DalreTorFXDeal changeToFX(IOrder order)
        {
            var tradeInfo = new DalreTorFXDeal();
            return tradeInfo;
        }

        private DalreTorFXDeal OptfwdToFX(IOrder order)
        {
            DalreTorFXDeal tradeInfo = null;
            return tradeInfo;
        }
    }
}
