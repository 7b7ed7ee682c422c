/*
 * Position service contract returning YgDeal rows for one account string and an unfiltered
 * YgConvertRateRt list.
 */
using System.Collections.Generic;
using Ats.Foundation.Condition;
using Ats.Model;
using Brivalin.Common.Core;
using Ats.Model.YG;

namespace Brivalin.YG.Plugin.Trading.Crossing.Position
{
    public interface IPositionBLLService
    { 
        List<YgDeal> selectYgDeal(string account);

        List<YgConvertRateRt> selectRateRt();

    }
}
