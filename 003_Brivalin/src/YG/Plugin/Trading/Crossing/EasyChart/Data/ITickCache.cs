/*
 * String-keyed cache contract: add entries with a ConditionParam or a new price, read, count or
 * delete per key, or clear everything.
 */
using Ats.Model.Pricing;
using Ats.Model.QuotationAnalysis;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Data
{
    public interface ITickCache
    {
        List<string> getAllDataByKey(string key);
        void add(string data, ConditionParam con);
        void addNewPrice(ExtOfrPrice price);
        void clear();
        void deleteByKey(string key);
        int getCountByKey(string key);
    }
}
