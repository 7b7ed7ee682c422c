/*
 * Maker-side data service that extends IBaseBLLService with one query returning YgAccount records.
 */
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Model.DataManager.StaticData;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Maker
{
    public interface IMakerBLLService : IBaseBLLService
    {
        List<Ats.Model.YG.YgAccount> SelectAccount();
    }
}
