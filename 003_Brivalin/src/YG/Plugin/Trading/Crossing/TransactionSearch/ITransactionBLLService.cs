/*
 * Paged position-detail query: both calls take the same date strings and deal and pair type lists,
 * and only the page call adds size and index.
 */
using System.Collections.Generic;
using Ats.Foundation.Condition;
using Ats.Model;
using Brivalin.Common.Core;
using Ats.Model.YG;

namespace Brivalin.YG.Plugin.Trading.Crossing.TransactionSearch
{
    public interface ITransactionBLLService
    {
        List<YgPositiondetailView> selectPositiondetailViewByPage(string startDate, string endDate, List<string> dealType, List<string> pairType, int pageSize, int pageIndex);
        int selectCountPositiondetailView(string startDate, string endDate, List<string> dealType, List<string> pairType);
    }
}
