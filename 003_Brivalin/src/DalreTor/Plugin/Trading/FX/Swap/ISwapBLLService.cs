/*
 * Adds one lookup to IBaseBLLService: a YgDealFxswap by a father id string.
 */
using Ats.Model;
using Brivalin.Common.Core;
using Ats.Model.YG;

namespace Brivalin.DalreTor.Plugin.Trading.FX.Swap
{
    public interface ISwapBLLService : IBaseBLLService
    {
        YgDealFxswap SelectYgDealFxswapByFatherID(string id);
    }
}
