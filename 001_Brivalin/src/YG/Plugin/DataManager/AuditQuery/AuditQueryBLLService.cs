/*
 * Builds queries over the YM_AUDIT_LOG table, and looks up the institutions under a login account.
 * Each query is passed as a Condition to one of the two DAL services, which are assigned through
 * the public properties. queryInstitution and SelectYmAuditLogs return an empty list instead of
 * null when the reply header fails WebServicesHelper.CheckResult or an exception is thrown.
 * SelectYmAuditLogsCount returns 0 in those cases. The paged listing and its count build their
 * filters the same way, so a change to one must be copied into the other or page totals will not
 * match the rows. Both services must be set before use; a null one throws inside the try and is
 * only logged.
 */
using Ats.DAL.Interface.Order;
using Ats.DAL.Interface.Report;
using Ats.Foundation.Condition;
using Ats.Foundation.Utils.Condition;
using Ats.Model.Order;
using Ats.Model.Report;
using Brivalin.Common;
using System;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.DataManager.AuditQuery
{
    /// <summary>
    /// 审计查询业务实现
    /// </summary>
    public class AuditQueryBLLService : IAuditQueryBLLService
    {
        /// <summary>
        /// Audit-log DAL service used by both audit queries; it is never created here and must be
        /// assigned through the property below.
        /// </summary>
        private IYmAuditLogDALServer iYmAuditLogDALServer;

        public IYmAuditLogDALServer IYmAuditLogDALServer
        {
            get { return iYmAuditLogDALServer; }
            set { iYmAuditLogDALServer = value; }
        }

        /// <summary>
        /// Account DAL service used only by queryInstitution; it is assigned from outside, like the
        /// audit-log service.
        /// </summary>
        private IYmAccountDALServer iYmAccountDALServer;

        public IYmAccountDALServer IYmAccountDALServer
        {
            get { return iYmAccountDALServer; }
            set { iYmAccountDALServer = value; }
        }

        /// <summary>
        /// 根据登录账号查询对应的归属机构
        /// </summary>
        /// <param name="account">登录帐号</param>
        /// <returns></returns>
        public List<Institution> queryInstitution(string account)
        {
            // Stays null unless the DAL reply passes the header check; the null test below then
            // turns it into an empty list.
            List<Institution> listIns = null;

            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmAccount";
                // Matches rows whose parentCode equals the given account, so the result is the
                // institutions under that account rather than the account itself.
                condition.AndCondition(new ConditionInfo("parentCode", account, ConditionOperator.Equal, false));
                var msg = iYmAccountDALServer.SelectInstitution(condition);
                // The body is taken only when the header check passes; otherwise the method falls
                // through to the empty-list default.
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    listIns = msg.Body;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the method goes on to return an empty list, so
                // callers cannot tell a failure from an empty result.
                LogHelper.Error(ex.Message);
            }

            if (listIns == null)
            {
                listIns = new List<Institution>();
            }
            return listIns;
        }

        /// <summary>
        /// Largest number of institution codes placed in one IN filter; lists at or above this size
        /// are split into chunks of this many codes.
        /// </summary>
        private int inCount = 1000;

        /// <summary>
        /// 查询联合查询
        /// </summary>
        /// <param name="listYmjg">用户所有下游机构</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="person">操作人</param>
        /// <param name="resulet">结果</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">第几页</param>
        /// <returns></returns>
        public List<YmAuditLog> SelectYmAuditLogs(List<string> listYmjg, string startTime, string endTime, string person, string resulet, int pageSize, int pageIndex)
        {
            List<YmAuditLog> list = new List<YmAuditLog>();

            try
            {

                Condition condition = new Condition();
                // Paging is switched on here, so pageSize and pageIndex are passed straight to the
                // DAL; the count method leaves paging off.
                condition.Page = true;
                condition.PageSize = pageSize;
                condition.PageIndex = pageIndex;
                condition.TableName = "YM_AUDIT_LOG";

                // A list of exactly 1000 codes already takes this chunked branch, as a single
                // group.
                if (listYmjg != null && listYmjg.Count >= inCount)
                {
                    // Ceiling division. For 2500 codes: 2500 / 1000 = 2, remainder 500, so
                    // quotient becomes 3.
                    int quotient = listYmjg.Count / inCount;
                    int remainder = listYmjg.Count % inCount;
                    if (remainder != 0)
                    {
                        quotient++;
                    }
                    for (int i = 0; i < quotient; i++)
                    {
                        List<string> oneList = new List<string>();
                        // Copies at most inCount codes starting at i * inCount. For 2500 codes the
                        // chunks are 0–999, 1000–1999 and 2000–2499, and the j bound stops the
                        // last chunk early.
                        for (int j = i * inCount, k = 0; j < listYmjg.Count && k < inCount; j++, k++)
                        {
                            oneList.Add(listYmjg[j]);
                        }
                        // Each chunk repeats the full date, operator and result filters under its
                        // own GroupName (the chunk index), so every group can stand as a complete
                        // filter by itself.
                        condition.AndCondition(new ConditionInfo("TRADE_DATE", startTime, ConditionOperator.GreaterOrEqual, false) { GroupName = i + "" });
                        condition.AndCondition(new ConditionInfo("TRADE_DATE", endTime, ConditionOperator.LessOrEqual, false) { GroupName = i + "" });
                        if (!string.IsNullOrEmpty(person))
                        {
                            condition.AndCondition(new ConditionInfo("CLOSED_BY", person, ConditionOperator.Equal, false) { GroupName = i + "" });
                        }
                        if (!string.IsNullOrEmpty(resulet))
                        {
                            condition.AndCondition(new ConditionInfo("OPERATE_RESULT", resulet, ConditionOperator.Equal, false) { GroupName = i + "" });
                        }
                        // Only this condition differs between groups: it holds that chunk's codes.
                        condition.AndCondition(new ConditionInfo("PARENT_CODE", oneList, ConditionOperator.In, false) { GroupName = i + "" });

                    }
                }
                else
                {
                    // Short lists get plain, ungrouped conditions. Empty person or resulet strings
                    // add no filter, so they mean "any".
                    condition.AndCondition("TRADE_DATE", startTime, ConditionOperator.GreaterOrEqual, false);
                    condition.AndCondition("TRADE_DATE", endTime, ConditionOperator.LessOrEqual, false);
                    if (!string.IsNullOrEmpty(person))
                    {
                        condition.AndCondition("CLOSED_BY", person, ConditionOperator.Equal, false);
                    }
                    if (!string.IsNullOrEmpty(resulet))
                    {
                        condition.AndCondition("OPERATE_RESULT", resulet, ConditionOperator.Equal, false);
                    }
                    // An empty code list adds no PARENT_CODE filter, so the query then covers all
                    // institutions within the date range.
                    if (listYmjg.Count>0)
                    {
                        condition.AndCondition("PARENT_CODE", listYmjg, ConditionOperator.In, false);
                    }
                }

                // Newest entries come first, which keeps page boundaries stable between requests.
                OrderInfo order = new OrderInfo();
                order.FieldName = "OPERATE_TIME";
                order.OrderType = OrderType.Descending;
                condition.OrderInfos.Add(order);

                // The condition is fully built only at this point, so the filters and sort order
                // are sent together in one paged request.
                var msg = iYmAuditLogDALServer.SelectPage(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    list = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            // msg.Body may be null even when the header passes; this keeps the return value
            // non-null.
            if (list == null)
            {
                list = new List<YmAuditLog>();
            }
            return list;
        }

        /// <summary>
        /// 联合查询总数
        /// </summary>
        /// <param name="listYmjg">用户所有下游机构</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="person">操作人</param>
        /// <param name="resulet">结果</param>
        /// <returns></returns>
        public int SelectYmAuditLogsCount(List<string> listYmjg, string startTime, string endTime, string person, string resulet)
        {
            int count = 0;

            try
            {

                // Built like the listing condition, but with no paging and no sort, so the count
                // covers every matching row.
                Condition condition = new Condition();
                condition.TableName = "YM_AUDIT_LOG";

                // Same chunking as SelectYmAuditLogs; keep both in step so the total matches the
                // pages.
                if (listYmjg != null && listYmjg.Count >= inCount)
                {
                    int quotient = listYmjg.Count / inCount;
                    int remainder = listYmjg.Count % inCount;
                    if (remainder != 0)
                    {
                        quotient++;
                    }
                    for (int i = 0; i < quotient; i++)
                    {
                        List<string> oneList = new List<string>();
                        for (int j = i * inCount, k = 0; j < listYmjg.Count && k < inCount; j++, k++)
                        {
                            oneList.Add(listYmjg[j]);
                        }
                        condition.AndCondition(new ConditionInfo("TRADE_DATE", startTime, ConditionOperator.GreaterOrEqual, false) { GroupName = i + "" });
                        condition.AndCondition(new ConditionInfo("TRADE_DATE", endTime, ConditionOperator.LessOrEqual, false) { GroupName = i + "" });
                        if (!string.IsNullOrEmpty(person))
                        {
                            condition.AndCondition(new ConditionInfo("CLOSED_BY", person, ConditionOperator.Equal, false) { GroupName = i + "" });
                        }
                        if (!string.IsNullOrEmpty(resulet))
                        {
                            condition.AndCondition(new ConditionInfo("OPERATE_RESULT", resulet, ConditionOperator.Equal, false) { GroupName = i + "" });
                        }
                        condition.AndCondition(new ConditionInfo("PARENT_CODE", oneList, ConditionOperator.In, false) { GroupName = i + "" });

                    }
                }
                else
                {
                    condition.AndCondition("TRADE_DATE", startTime, ConditionOperator.GreaterOrEqual, false);
                    condition.AndCondition("TRADE_DATE", endTime, ConditionOperator.LessOrEqual, false);
                    if (!string.IsNullOrEmpty(person))
                    {
                        condition.AndCondition("CLOSED_BY", person, ConditionOperator.Equal, false);
                    }
                    if (!string.IsNullOrEmpty(resulet))
                    {
                        condition.AndCondition("OPERATE_RESULT", resulet, ConditionOperator.Equal, false);
                    }
                    if (listYmjg.Count > 0)
                    {
                        condition.AndCondition("PARENT_CODE", listYmjg, ConditionOperator.In, false);
                    }
                }

                // Asks the DAL for a row count rather than rows.
                var msg = iYmAuditLogDALServer.SelectCount(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    // The total is read from the "Counts" entry of the reply body.
                    count = msg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            // The result is 0 when the header check fails or an exception is caught, the same as
            // when no rows match.
            return count;
        }
    }
}
