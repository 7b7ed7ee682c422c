/*
 * Declares what the forward rate monitor asks of its data layer: price categories and instruments,
 * the pairs a category uses and shows, forward and swap spreads for the shown pairs, tenors, and
 * the two DirectionSpotSpread updates.
 */
using System;
using System.Collections.Generic;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.BLL
{
    /// <summary>
    /// Forward rate monitor service: categories, shown pairs and their forward and swap spreads.
    /// </summary>
    public interface IFwdRateMonitorBLLService
    {
        IList<PriceCategroy> GetAllPriceCategroy();
        IList<PriceCategroy> GetAllInstrument();
        List<Pair> GetUsedPairs(string pricecategroyName);
        void RefreshShowPairsOrder(List<Pair> lt);
        string[] GetShowPairs(string pricecategroyName);
        /// <summary>
        /// Takes the category both by id and by name, together with the pair names to show.
        /// </summary>
        IList<MQMessageBo> GetShowFwdAndSwapSpread2(string pricecategroyId, string pricecategroyName, string[] showPairs);
        IList<ForwardSpread> GetShowFwdSpread(string pricecategroyId, string pricecategroyName, string[] showPairs);
        IList<Tenors> GetAllTenors();
        /// <summary>
        /// Both updates take a DirectionSpotSpread and report success as a bool.
        /// </summary>
        bool DirectionFwdSpreadModify(DirectionSpotSpread o);
        bool DirectionFwdSpreadAllModify(DirectionSpotSpread o);
    }
}
