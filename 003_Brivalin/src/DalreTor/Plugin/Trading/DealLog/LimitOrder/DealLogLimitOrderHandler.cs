using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.LimitOrder
{
    /*
     * 限价单
     */
    public class DealLogLimitOrderHandler : IOrderHandler
    {
        public event OnOrderDel OnOrderDel;

        /// <summary>
        /// 委托
        /// </summary>
        /// <param Name="order"></param>
        private void onOrder(IOrder order)
        {
            if (order != null)
            {
                // With no subscriber the event is not raised, so orders arriving before a
                // listener attaches are not delivered.
                var handler = OnOrderDel;
                if (handler != null)
                {
                    handler(order);
                }
            }
        }

        /// <summary>
        /// 接口实现
        /// </summary>
        /// <param Name="order"></param>
        public void Process(IOrder order)
        {
            // Orders that are not ILimitOrder are dropped silently; only limit orders reach
            // listeners.
            ILimitOrder limitOrder = order as ILimitOrder;
            if (limitOrder != null)
            {
                onOrder(order);
            }
        }
    }
}
