using System.Collections.Generic;
using Brivalin.Common.Core;
using Galvefen.Model.DataManager.StaticData;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Taker
{
    public interface ITakerBLLService : IBaseBLLService
    {
        /// <summary>
        /// Decimal places for the symbol's price.
        /// </summary>
        int getDps(string symbol);

        IList<Galvefen.Model.DalreTorAccount> SelectAccount();
    }
}
