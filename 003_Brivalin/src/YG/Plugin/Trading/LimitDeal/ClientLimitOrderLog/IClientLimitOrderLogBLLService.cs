/*
 * Client limit-order log contract over IBaseBLLService. It has full, counted and paged reads of
 * YgLimitorderView, one row by short name, choice values, and client lookups by name or account
 * name.
 */
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;
using Ats.Model.YG;
using Ats.Model.DataManager.StaticData;


namespace Brivalin.YG.Plugin.Trading.LimitDeal.ClientLimitOrderLog
{
    /// <summary>
    /// 2.2 客户预约账簿
    /// </summary>
    public interface IClientLimitOrderLogBLLService : IBaseBLLService
    {
        /// <summary>
        /// SelectYgLimitorderView is overloaded, once without arguments and once with a Condition,
        /// and calls resolve by argument count.
        /// </summary>
        List<YgLimitorderView> SelectYgLimitorderView();

        int SelectYgLimitorderViewCount(Condition co);

        List<YgLimitorderView> SelectYgLimitorderViewPage(Condition co);

        YgLimitorderView SelectYgLimitorderViewByShortName(string shortName);

        /// <summary>
        /// 查询中文名称
        /// </summary>
        List<Ats.Model.Common.Adbchoicesvalues> getsomethings(string param);
        /// <summary>
        /// 导出使用 查询所有
        /// </summary>
        List<YgLimitorderView> SelectYgLimitorderView(Condition co);

        List<YmClient> getYmClient(string name);
        
        List<YmClient> getYmClientAccountName(string accountname);
    }
}
