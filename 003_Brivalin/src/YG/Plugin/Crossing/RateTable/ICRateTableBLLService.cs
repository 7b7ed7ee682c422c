/*
 * Declares the rate-table service: per-account reads of symbols and table settings, and a batch
 * update taking the account first, the reverse of the rate panel's order. It also lists symbol Rt
 * and symbol group entries.
 */
using Ats.Model;
using Ats.Model.YG;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.Crossing.RateTable
{
    public interface ICRateTableBLLService
    {
        /*根据团队查询币对*/
        List<Brivalin.YG.Common.Model.Symbol> selectSymbol(string account);
        List<YgSymbolRt> getSymbolRt();
        List<YgRatetableCcySet> selectRateTable(string account);
        void updateBatchRateTable(string account, List<YgRatetableCcySet> rateTale);

        List<YgRatetableCcySet> selectYgRatetable(string account);

        List<YgSymbolGroup> getAllSymbolGroup();
    }
}
