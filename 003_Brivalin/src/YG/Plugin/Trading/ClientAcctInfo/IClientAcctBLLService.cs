using Ats.Model;
using Ats.Model.MarginSvr;
using Brivalin.Common.Core;
using Ats.Model.YG;
using Ats.Foundation.Condition;
using System.Collections.Generic;
using Ats.Model.DataManager.StaticData;

namespace Brivalin.YG.Plugin.Trading.ClientAcctInfo
{
    /// <summary>
    /// 1.信息
    /// </summary>
    public interface IClientAcctBLLService : IBaseBLLService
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
        /// 查询客户信息   基础信息-客户 （email  phonenumber）
        /// </summary>
        List<YmClient> SelectYmClient();
        /// <summary>
        /// 2.2、账户授信查询
        /// </summary>
        RespAccountbalance reqQuotaBalance(ResqClientaccountbalance tc);
        /// <summary>
        /// 2.1、账户余额查询
        /// </summary>
        RespClientaccountbalance reqClientBalance(ResqClientaccountbalance tc);
        /// <summary>
        /// 4.1、转账接口
        /// </summary>
        RespYgPosting reqYgPosting(YgPostingReqest tc);
        /// <summary>
        /// 查询保证金列表
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        List<YgPositiondetailView> SelectYgPositiondetailView(string Code);
    }
}
