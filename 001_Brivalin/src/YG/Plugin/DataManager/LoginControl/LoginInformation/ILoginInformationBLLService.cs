/*
 * Declares login-information queries: institutions for an account and paged audit-log rows. A
 * matching count call returns the total for the same filters. This interface stands alone and does
 * not inherit IBaseBLLService.
 */
using Ats.Model.Order;
using Ats.Model.Report;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.DataManager.LoginControl.LoginInformation
{
    /// <summary>
    /// LoginInformationGUI-BLL 业务逻辑接口
    /// </summary>
    public interface ILoginInformationBLLService
    {

        List<Ats.Model.Order.Institution> queryInstitution(string account);


        /// <summary>
        /// 查询分页 YM_audit_log 业务
        /// </summary>
        /// <returns></returns>
        List<YmAuditLog> SelectYmAuditLogs(List<string> listYmjg, string startTime, string endTime, string person, string resulet, int pageSize, int pageIndex);

        /// <summary>
        /// Repeats the page query's filter arguments without paging. Keep both calls' filter values
        /// equal, or the count and the fetched pages will disagree.
        /// </summary>
        int SelectYmAuditLogsCount(List<string> listYmjg, string startTime, string endTime, string person, string resulet);
    }
}
