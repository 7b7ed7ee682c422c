/*
 * Reads login audit data for a set of institution codes, along with the institutions that sit
 * under a given parent account. queryInstitution passes a parentCode filter to the account DAL
 * server. SelectYmAuditLogs and its count twin build the same filter on YM_AUDIT_LOG rows whose
 * module is ValidationServer: a date range, plus an optional operator, an optional result and the
 * institution codes. When there are inCount (1000) or more codes, they are cut into chunks, and
 * every filter is repeated once per chunk under the chunk index as group name. Failures are logged
 * and give an empty list or 0 rather than an exception.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.Order;
using Ats.DAL.Interface.Report;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Foundation.Utils.Condition;
using Ats.Model.Order;
using Ats.Model.Report;
using System;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.DataManager.LoginControl.LoginInformation
{
    /// <summary>
    /// Both DAL servers are set through the public properties below. Every DAL call here sits
    /// inside a try block, so calling a method while its server is unset is logged and returns that
    /// method's empty result.
    /// </summary>
    public class LoginInformationBLLService : ILoginInformationBLLService
    {
        #region 属性
        private IYmAuditLogDALServer iYmAuditLogDALServer;

        public IYmAuditLogDALServer IYmAuditLogDALServer
        {
            get { return iYmAuditLogDALServer; }
            set { iYmAuditLogDALServer = value; }
        }
        private IYmAccountDALServer iYmAccountDALServer;

        /// <summary>
        /// 账户出入金服务接口
        /// </summary>
        public IYmAccountDALServer IYmAccountDALServer
        {
            get { return iYmAccountDALServer; }
            set { iYmAccountDALServer = value; }
        }
        #endregion
        /// <summary>
        /// Largest number of codes placed in one PARENT_CODE In condition, and also the threshold
        /// that switches both log queries to the chunked form.
        /// </summary>
        private int inCount = 1000;

        /// <summary>
        /// 机构查询
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public List<Institution> queryInstitution(string account)
        {
            List<Institution> list = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmAccount";
                // The parentCode filter is always added, even when account is null or empty, so an
                // empty account matches only rows whose parentCode equals that value.
                condition.AndCondition(new ConditionInfo("parentCode", account, ConditionOperator.Equel));
                AtsMsg<List<Institution>> atsMsg = iYmAccountDALServer.SelectInstitution(condition);
                // The body is taken only when the header passes the check; otherwise list stays
                // null and is replaced below.
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    list = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // Callers never get null: a failed header, a null body or a caught exception all end
            // as an empty list.
            if (list == null)
            {
                list = new List<Institution>();
            }
            return list;
        }

        /// <summary>
        /// 查询登录日志
        /// </summary>
        /// <param name="listYmjg">运行机构</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="person">操作人</param>
        /// <param name="resulet">结果8类型</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">第几页</param>
        /// <returns></returns>
        public List<YmAuditLog> SelectYmAuditLogs(List<string> listYmjg, string startTime, string endTime, string person, string resulet, int pageSize, int pageIndex)
        {
            List<YmAuditLog> list = new List<YmAuditLog>();
            try
            {
                Condition condition = new Condition();
                // Paging is handed to the DAL through the condition, so pageIndex and pageSize are
                // passed on unchanged and not checked here.
                condition.Page = true;
                condition.PageSize = pageSize;
                condition.PageIndex = pageIndex;
                condition.TableName = "YM_AUDIT_LOG";
                // The chunked path starts at exactly inCount codes, not above it, so 1000 codes
                // already take this branch as a single chunk.
                if (listYmjg != null && listYmjg.Count >= inCount)
                {
                    // Ceiling division: 2500 codes give len = 2 and a remainder of 500, so len
                    // becomes 3, covering codes 0–999, 1000–1999 and 2000–2499.
                    int len = listYmjg.Count / inCount;
                    int motz = listYmjg.Count % inCount;
                    if (motz != 0)
                    {
                        len += 1;
                    }
                    for (int i = 0; i < len; i++)
                    {
                        List<string> inList = new List<string>();
                        // j walks through the whole code list from the chunk start, and k caps the
                        // chunk at inCount; the j bound stops the last, shorter chunk at the end
                        // of the list.
                        for (int j = i * inCount, k = 0; j < listYmjg.Count && k < inCount; j++, k++)
                        {
                            inList.Add(listYmjg[j]);
                        }
                        // Each chunk gets its own full copy of the date, module, operator and
                        // result filters, all tagged with the same group name i, so every group
                        // can be read without depending on any other group.
                        condition.AndCondition(new ConditionInfo("TRADE_DATE", startTime, ConditionOperator.MoreThanEqual) { GroupName = i + "" });
                        condition.AndCondition(new ConditionInfo("TRADE_DATE", endTime, ConditionOperator.LessThanEqual) { GroupName = i + "" });
                        condition.AndCondition(new ConditionInfo("MODULE_SHORTNAME", "ValidationServer", ConditionOperator.Equel) { GroupName = i + "" });
                        if (!string.IsNullOrEmpty(person))
                        {
                            condition.AndCondition(new ConditionInfo("CLOSED_BY", person, ConditionOperator.Equel) { GroupName = i + "" });
                        }
                        if (!string.IsNullOrEmpty(resulet))
                        {
                            condition.AndCondition(new ConditionInfo("OPERATE_RESULT", resulet, ConditionOperator.Equel) { GroupName = i + "" });
                        }
                        // Each chunk's codes go into one In condition in the same group as that
                        // chunk's other filters.
                        condition.AndCondition(new ConditionInfo("PARENT_CODE", inList, ConditionOperator.In) { GroupName = i + "" });

                    }
                }
                else
                {

                    // With fewer than inCount codes, all filters are added once, without group
                    // names.
                    condition.AndCondition("TRADE_DATE", startTime, ConditionOperator.MoreThanEqual);
                    condition.AndCondition("TRADE_DATE", endTime, ConditionOperator.LessThanEqual);
                    condition.AndCondition("MODULE_SHORTNAME", "ValidationServer", ConditionOperator.Equel);
                    if (!string.IsNullOrEmpty(person))
                    {
                        condition.AndCondition("CLOSED_BY", person, ConditionOperator.Equel);
                    }
                    if (!string.IsNullOrEmpty(resulet))
                    {
                        condition.AndCondition("OPERATE_RESULT", resulet, ConditionOperator.Equel);
                    }
                    // An empty code list adds no PARENT_CODE filter, so the query is not limited
                    // to any institution.
                    if (listYmjg.Count > 0)
                    {
                        condition.AndCondition("PARENT_CODE", listYmjg, ConditionOperator.In);
                    }
                }
                // Rows are ordered newest first by OPERATE_TIME, which keeps pages stable from one
                // call to the next.
                OrderInfo orderinfo = new OrderInfo();
                orderinfo.FieldName = "OPERATE_TIME";
                orderinfo.OrderType = OrderType.Desc;
                condition.OrderInfos.Add(orderinfo);
                AtsMsg<List<YmAuditLog>> atsMsg = iYmAuditLogDALServer.SelectPage(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    list = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
            {
                list = new List<YmAuditLog>();
            }
            return list;
        }

        /// <summary>
        /// 获取登录日志数量
        /// </summary>
        /// <param name="listYmjg"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="person"></param>
        /// <param name="resulet"></param>
        /// <returns></returns>
        public int SelectYmAuditLogsCount(List<string> listYmjg, string startTime, string endTime, string person, string resulet)
        {
            int result = 0;
            try
            {
                // No paging is set here, so the count spans every matching row.
                Condition condition = new Condition();
                condition.TableName = "YM_AUDIT_LOG";
                // This filter must stay identical to the one in SelectYmAuditLogs; otherwise the
                // total will not match the rows that paging returns.
                if (listYmjg != null && listYmjg.Count >= inCount)
                {
                    int len = listYmjg.Count / inCount;
                    int motz = listYmjg.Count % inCount;
                    if (motz != 0)
                    {
                        len += 1;
                    }
                    for (int i = 0; i < len; i++)
                    {
                        List<string> inList = new List<string>();
                        for (int j = i * inCount, k = 0; j < listYmjg.Count && k < inCount; j++, k++)
                        {
                            inList.Add(listYmjg[j]);
                        }
                        condition.AndCondition(new ConditionInfo("TRADE_DATE", startTime, ConditionOperator.MoreThanEqual) { GroupName = i + "" });
                        condition.AndCondition(new ConditionInfo("TRADE_DATE", endTime, ConditionOperator.LessThanEqual) { GroupName = i + "" });
                        condition.AndCondition(new ConditionInfo("MODULE_SHORTNAME", "ValidationServer", ConditionOperator.Equel) { GroupName = i + "" });
                        if (!string.IsNullOrEmpty(person))
                        {
                            condition.AndCondition(new ConditionInfo("CLOSED_BY", person, ConditionOperator.Equel) { GroupName = i + "" });
                        }
                        if (!string.IsNullOrEmpty(resulet))
                        {
                            condition.AndCondition(new ConditionInfo("OPERATE_RESULT", resulet, ConditionOperator.Equel) { GroupName = i + "" });
                        }
                        condition.AndCondition(new ConditionInfo("PARENT_CODE", inList, ConditionOperator.In) { GroupName = i + "" });

                    }
                }
                else
                {

                    condition.AndCondition("TRADE_DATE", startTime, ConditionOperator.MoreThanEqual);
                    condition.AndCondition("TRADE_DATE", endTime, ConditionOperator.LessThanEqual);
                    condition.AndCondition("MODULE_SHORTNAME", "ValidationServer", ConditionOperator.Equel);
                    if (!string.IsNullOrEmpty(person))
                    {
                        condition.AndCondition("CLOSED_BY", person, ConditionOperator.Equel);
                    }
                    if (!string.IsNullOrEmpty(resulet))
                    {
                        condition.AndCondition("OPERATE_RESULT", resulet, ConditionOperator.Equel);
                    }

                    if (listYmjg.Count > 0)
                    {
                        condition.AndCondition("PARENT_CODE", listYmjg, ConditionOperator.In);
                    }
                }

                // The count comes back as a dictionary rather than as a number.
                AtsMsg<Dictionary<string, int>> atsMsg = iYmAuditLogDALServer.SelectCount(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    // A body without a "Counts" key makes the Dictionary indexer throw
                    // KeyNotFoundException; the catch below logs it, and result stays 0.
                    result = atsMsg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return result;
        }
    }
}
