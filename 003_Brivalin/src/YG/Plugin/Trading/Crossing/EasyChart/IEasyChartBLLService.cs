/*
 * Chart service contract returning open orders for one account and the symbol group list.
 */
using System.Collections.Generic;
using Ats.Foundation.Condition;
using Ats.Model;
using Brivalin.Common.Core;
using Ats.Model.Order;
using Ats.Model.YG;

namespace Brivalin.YG.Plugin.Trading.Crossing.EasyChart
{
    public interface IEasyChartBLLService
    {
        List<YmOpenorders> select(string account);

        List<YgSymbolGroup> getAllSymbolGroup();
    }
}
