using Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder;

namespace Brivalin.DalreTor.Plugin.Trading.Order.TakerManager
{
    public partial class LimitTakerManager : ILimitTakerManager
    {
    }
}
