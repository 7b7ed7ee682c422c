using Ats.Model;
using Ats.Model.MarginSvr;
using Brivalin.Common.Core;
using Ats.Model.YG;
using Ats.Foundation.Condition;
using System.Collections.Generic;


namespace Brivalin.YG.Plugin.Trading.AccountSystem.AcctInfo
{
    /// <summary>
    /// 1.表单   交易流水表 保证金变动记录
    /// </summary>
    public interface IAccountRemindBLLService : IBaseBLLService
    {
        /// <summary>
        /// 统计记录数
        /// </summary>
        /// <returns></returns>
        int SelectYgPostingCount(Condition co);
        /// <summary>
        /// 查询所有   分页查询
        /// </summary>
        List<YgPosting> SelectYgPostingPage(Condition co);
        /// <summary>
        /// 状态
        /// </summary>
        List<YgClientAccount> SelectYgClientAccount(string type);
        /// <summary>
        /// 2.1、账户余额查询
        /// </summary>
        RespClientaccountbalance reqClientBalance(ResqClientaccountbalance tc);
        /// <summary>
        /// 4.1、转账接口
        /// </summary>
        RespYgPosting reqYgPosting(YgPostingReqest tc);

    }
}
