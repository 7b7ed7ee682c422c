/*
 * Holds one history line of a limit order: its date, time, owner and event, all kept as plain
 * strings with no parsing or checks.
 */
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.LimitOrder.Model
{
    
    public class LimitOrderHistory
    {
        public string Date
        {
            get;
            set;
        }

        public string Time
        {
            get;
            set;
        }

        public string Owner
        {
            get;
            set;
        }

        public string Event
        {
            get;
            set;
        }
    }

}
