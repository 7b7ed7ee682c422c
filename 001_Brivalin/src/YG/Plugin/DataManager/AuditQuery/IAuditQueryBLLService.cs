/*
 * Declares audit-log queries: an institution lookup by account and a paged log search. A separate
 * count method takes the same filters so the caller can size the pages. Unlike most services here,
 * it does not extend IBaseBLLService.
 */
using Ats.Model.Order;
using Ats.Model.Report;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.DataManager.AuditQuery
{
    /// <summary>
    /// AuditQueryGUI-BLL 业务逻辑接口
    /// </summary>
    public interface IAuditQueryBLLService
    {

        List<Ats.Model.Order.Institution> queryInstitution(string account);


        /// <summary>
        /// 查询分页 YM_audit_log 业务
        /// </summary>
        /// <returns></returns>
        List<YmAuditLog> SelectYmAuditLogs(List<string> listYmjg, string startTime, string endTime, string person, string resulet, int pageSize, int pageIndex);

        /// <summary>
        /// Takes the filters of SelectYmAuditLogs without pageSize and pageIndex; pass identical
        /// values so the total matches the pages.
        /// </summary>
        int SelectYmAuditLogsCount(List<string> listYmjg, string startTime, string endTime, string person, string resulet);
    }
}
