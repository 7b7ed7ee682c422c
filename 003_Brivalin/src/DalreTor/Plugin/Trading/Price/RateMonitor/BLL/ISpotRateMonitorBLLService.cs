/*
 * Declares the business operations of the spot rate monitor. It changes a pair's spread by a
 * manual value or by a direction step, and pushes one feed or a list of feeds. It lists the pairs
 * shown for a category with their spreads or quote messages, and starts or stops single pairs or
 * sets of pairs at a tenor. It also lists categories, instruments, used pairs and RICs. Most
 * operations report their outcome as a bool; the spread queries take the category by id and by
 * name.
 */
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;
using System;
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.BLL
{
    /// <summary>
    /// Spot rate monitor service: spreads shown per category, feeds and start/stop of pairs.
    /// </summary>
    public interface ISpotRateMonitorBLLService
    {
        bool ManualSpreadModify(ManualSpread o);
        bool DirectionSpotSpreadModify(DirectionSpotSpread o);
        bool Feed(Feed feed);
        bool FeedAll(IList<Feed> feedList);
        string[] GetShowPairs(string pricecategroyName);
        IList<MQMessageBo> GetShowSpotSpread2(string pricecategroyId, string pricecategroyName, string[] showPairs);
        IList<SpotSpread> GetShowSpotSpread(string pricecategroyId, string pricecategroyName, string[] showPairs);
        bool Stop(string pricecategroyName, string pairName, string tenor, string spreadType);
        bool StopAll(string pricecategroyName, string[] pairs, string tenor);
        bool Start(string pricecategroyName, string pairName, string tenor, string spreadType);
        bool StartAll(string pricecategroyName, string[] pairs, string tenor);
        IList<PriceCategroy> GetAllPriceCategroy();
        IList<PriceCategroy> GetAllInstrument();
        void RefreshShowPairsOrder(List<Pair> lt);
        List<Pair> GetUsedPairs(string pricecategroyName);
        IList<SymBol> GetAllRic();
    }
}
