/*
 * Declares the set-up operations of the rate panel, addressed by price category name and, for
 * pairs and spreads, also by arithmetic name. It reads a pair's spot spread and its forward and
 * swap spread lists, and saves all three in one UpdateSpread call with a calculation type. It
 * lists available and used pairs and saves the used set, reads and saves a category's gap, and
 * lists base categories, arithmetics and tenors.
 */
using System;
using System.Collections.Generic;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.BLL
{
    /// <summary>
    /// Rate set-up service: pairs, rules, spreads, gaps and tenors of a price category.
    /// </summary>
    public interface IRateSetupBLLService
    {
        IList<Pair> GetAllPairs( string pricecategroyName, string artithmeticName);
        IList<Arithmetic> GetAllArithmetics(string pricecategroyName);
        SpotSpread GetSpotSpread(string pricecategroyName, string artithmeticName, string pairName);
        IList<ForwardSpread> GetForwardSpread(string pricecategroyName, string artithmeticName, string pairName);
        IList<SwapSpread> GetSwapSpread(string pricecategroyName, string artithmeticName, string pairName);
        bool UpdateSpread(string pricecategroyName, string artithmeticName, string calculationType, SpotSpread ss, IList<ForwardSpread> fslt, IList<SwapSpread> sslt);
        IList<Pair> GetAvailablePairs(string pricecategroyName);
        /// <summary>
        /// GetUsedPairs and RefreshShowPairsOrder have the same signatures as on
        /// ISpotRateMonitorBLLService.
        /// </summary>
        List<Pair> GetUsedPairs(string pricecategroyName);
        IList<PriceCategroy> GetAllBASEPriceCategroy();
        bool UpdateUsedPairs(string pricecategroyName, string arithmeticName, IList<Pair> lt);
        void RefreshShowPairsOrder(List<Pair> lt);
        Gap GetGap(string pricecategroyName);
        bool UpdateGap(string pricecategroyName, Gap g);
        bool NormalOrEmery();
        bool StartNormalOrEmery(bool flag);
        IList<Tenors> GetAllTenors();
    }
}
