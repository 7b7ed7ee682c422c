using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.PPSvr;
using Ats.Model.YG;
using Ats.Model.YM;
using System.Collections.Generic;


namespace Brivalin.YG.Plugin.DataManager.ApproveTask
{
    /// <summary>
    /// ApproveGUI 业务逻辑接口
    /// </summary>
    public interface IApproveBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// 查询 YmAdbchoicesvalues 业务
        /// </summary>
        /// <returns></returns>
        List<Adbchoicesvalues> GetAdbchoicesvalues(string key);

        /// <summary>
        /// 查询 YM_ApproveLogs 业务
        /// </summary>
        /// <returns></returns>
        List<YmApprovelogs> SelectYmApprovelogs();
        /// <summary>
        /// 查询总数 YM_ApproveLogs 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectYmApprovelogsCount(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询分页 YM_ApproveLogs 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<YmApprovelogs> SelectYmApprovelogsPage(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询详情 YM_ApproveLogs 业务
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        YmApprovelogs SelectYmApprovelogsByShortName(string shortName);

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="tc"></param>
        /// <returns></returns>
        RespBank reqApprove(ResqApprove tc);

        /// <summary>
        /// Cash log rows for one account, as a list that may be empty.
        /// </summary>
        List<YmPpCashLog> SelectYmPpCashLog(string Account);
        /// <summary>
        /// Transfer records for one account. The result may hold several rows.
        /// </summary>
        List<YgTransferInSystem> SelectYgTransferInSystem(string Account);
        /// <summary>
        /// Client account rows for one account. The same account string is used across these three
        /// lookups.
        /// </summary>
        List<YgClientAccount> SelectYgClientAccount(string Account);

        /// <summary>
        /// 查询总数 Ym_transferinquiryview 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectYmTransferinquiryviewCount(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询分页 Ym_transferinquiryview 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<YmTransferinquiryview> SelectYmTransferinquiryviewPage(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询详情 Ym_transferinquiryview 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<YmTransferinquiryview> SelectYmTransferinquiryview(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// Bank institution codes used as reference data. IBankBLLService exposes the same method.
        /// </summary>
        List<YmBankinscode> SelectYmBankinscode();
        /// <summary>
        /// Country codes used as reference data. IBankBLLService also exposes this method.
        /// </summary>
        List<YgCountryCode> SelectYgCountryCode();



        /// <summary>
        /// 查询yg_client资金账户查询
        /// </summary>
        /// <returns></returns>
        List<YmClient> SelectYmClient();


    }
}
