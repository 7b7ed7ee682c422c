using Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder;

namespace Brivalin.DalreTor.Plugin.Trading.Order.OrderManager
{
    public partial class LimitOrderManager : ILimitOrderManager
    {
    }
}
