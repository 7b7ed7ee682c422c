/*
 * Handler contract raising events for new prices and market data refreshes. It returns string data
 * for a ConditionParam, requests history, and subscribes or unsubscribes topic arrays.
 * UnSubScribePrice takes no topics, and onData accepts an untyped object.
 */
using System;
using System.Collections.Generic;
using Ats.Model.MO.Message;
using Ats.Model.Pricing;
using Ats.Model.QuotationAnalysis;

namespace Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Handler
{
    public interface IAnalysisHandler
    {
        event Action<ExtOfrPrice> sendNewPrice;
        event Action<MarketDataIncrementalRefresh> sendData;
        List<string> getAllDataByKey(ConditionParam ConditionParam);
        void requestHistory(ConditionParam con);
        void SubScribePricing(string[] topic);
        void UnSubScribePricing(string[] topic);
        void onData(object o);
        int getCountByKey(string key);

        void UnSubScribePrice();
    }
}
