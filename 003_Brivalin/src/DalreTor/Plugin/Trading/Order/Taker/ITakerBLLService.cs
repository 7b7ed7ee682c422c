/*
 * Taker-side data service that adds a per-symbol integer lookup, getDps, and an account list query
 * to IBaseBLLService.
 */
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Model.DataManager.StaticData;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Taker
{
    public interface ITakerBLLService : IBaseBLLService
    {
        int getDps(string symbol);

        IList<Ats.Model.DalreTorAccount> SelectAccount();
    }
}
