/*
 * Limit-order log contract shaped like the client variant, except that its second
 * SelectYgLimitorderView takes start and end date strings instead of a Condition. It also has
 * getYgSymbolCn in place of the client lookups.
 */
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;
using Ats.Model.YG;


namespace Brivalin.YG.Plugin.Trading.LimitDeal.LimitOrderLog
{
    /// <summary>
    /// 2.1 预约账簿
    /// </summary>
    public interface ILimitOrderLogBLLService : IBaseBLLService
    {
        List<YgLimitorderView> SelectYgLimitorderView();

        int SelectYgLimitorderViewCount(Condition co);

        List<YgLimitorderView> SelectYgLimitorderViewPage(Condition co);

        YgLimitorderView SelectYgLimitorderViewByShortName(string shortName);

        /// <summary>
        /// 查询中文名称
        /// </summary>
        List<Ats.Model.Common.Adbchoicesvalues> getsomethings(string param);
        /// <summary>
        /// 导出使用
        /// </summary>
        List<YgLimitorderView> SelectYgLimitorderView(string startDate,string endDate);
        List<YgSymbol> getYgSymbolCn(string ygstmbolcn);
    }
}
