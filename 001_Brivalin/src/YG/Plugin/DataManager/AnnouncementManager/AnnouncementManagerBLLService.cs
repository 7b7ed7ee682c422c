/*
 * Wraps the data-access servers for announcements, read marks, exchanges, choice values, common
 * data, clients and accounts behind methods that catch every exception themselves. Write methods
 * pass a record, a list or a filter to the matching DAL server. They return true only when
 * WebServicesHelper.CheckResult accepts the response header, and an exception gives false. Read
 * methods build a Condition with a table name, filters and sometimes paging or ordering, then call
 * a DAL Select, SelectPage or SelectCount. They fall back to an empty list or zero when the call
 * throws, is rejected or returns a null body. The DAL servers are shared state set through the
 * public properties, and an unset server makes each call throw inside its try and return that
 * fallback.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.Common;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.DAL.Interface.Order;
using Ats.DAL.Interface.StaticData;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Order;
using System;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.DataManager.AnnouncementManager
{
    public class AnnouncementManagerBLLService : BaseBLLService, IAnnouncementManagerBLLService
    {
        #region 变量
        /// <summary>
        /// Backing field that every announcement method reads directly, so a server assigned
        /// through the property below is the one those methods use.
        /// </summary>
        IYmAnnouncementDALServer iymAnnouncementDALServer;
        public IYmAnnouncementDALServer IYmAnnouncementDALServer
        {
            get { return iymAnnouncementDALServer; }
            set { iymAnnouncementDALServer = value; }
        }
        /// <summary>
        /// Backing field read only by GetYmAdbchoicesvaluesByParam.
        /// </summary>
        IYmAdbchoicesvaluesDALServer iYmAdbchoicesvaluesDALServer;
        public IYmAdbchoicesvaluesDALServer IYmAdbchoicesvaluesDALServer
        {
            get
            {
                return iYmAdbchoicesvaluesDALServer;
            }

            set
            {
                iYmAdbchoicesvaluesDALServer = value;
            }
        }
        /// <summary>
        /// Backing field read only by SelectChild, whose DAL Select returns plain strings and not
        /// records.
        /// </summary>
        IYmDataCommonDALServer iYmDataCommonDALServer;
        public IYmDataCommonDALServer IYmDataCommonDALServer
        {
            get
            {
                return iYmDataCommonDALServer;
            }

            set
            {
                iYmDataCommonDALServer = value;
            }
        }


        /// <summary>
        /// Backing field read only by SelectYmExchange.
        /// </summary>
        IYmExchangeDALServer iymExchangeDALServer;
        public IYmExchangeDALServer IYmExchangeDALServer
        {
            get { return iymExchangeDALServer; }
            set { iymExchangeDALServer = value; }
        }
        /// <summary>
        /// Backing field shared by queryMember and queryInstitution, which call different select
        /// methods on the same server.
        /// </summary>
        IYmAccountDALServer iYmAccountDALServer;
        public IYmAccountDALServer IYmAccountDALServer
        {
            get
            {
                return iYmAccountDALServer;
            }

            set
            {
                iYmAccountDALServer = value;
            }
        }

        public IATSGroupDALServer IATSGroupDALServer { get; set; }
        /// <summary>
        /// Auto-property with no backing field here, read directly by SelectYmClientByAccountAll.
        /// </summary>
        public IYmClientDALServer IYmClientDALServer { get; set; }

        /// <summary>
        /// Auto-property read directly by Insert_YmMarkAsRead.
        /// </summary>
        public IYmMarkAsReadAnnDALServer IYmMarkAsReadAnnDALServer { get; set; }

        #endregion

        /// <summary>
        /// Passes po to the DAL insert unchanged and reports success as a bool. A rejected header
        /// and an exception both give false, so callers cannot tell the two apart.
        /// </summary>
        public bool Insert_YmAnnouncement(YmAnnouncement po)
        {
            bool returnvalue = false;
            try
            {
                AtsMsg<YmAnnouncement> result = iymAnnouncementDALServer.Insert(po);
                // A null result or header throws here and is caught below, so false is returned.
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    returnvalue = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and returnvalue keeps its initial false.
                LogHelper.Error(ex);

            }
            return returnvalue;
        }

        /// <summary>
        /// Deletes by the AnnouncementID alone. No other field of po is read, so a record with only
        /// its id set is enough.
        /// </summary>
        public bool Delete_YmAnnouncement(YmAnnouncement po)
        {
            bool returnvalue = false;
            try
            {
                Condition conditon = new Condition();
                conditon.TableName = "YmAnnouncement";
                // The condition narrows the delete to the announcement whose AnnouncementID matches po.
                conditon.AndCondition("AnnouncementID", po.AnnouncementID, ConditionOperator.EqualTo, false);
                AtsMsg<YmAnnouncement> result = iymAnnouncementDALServer.Delete(conditon);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    returnvalue = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);

            }
            return returnvalue;
        }

        /// <summary>
        /// The condition carries only the table name and no filter, so which row changes is left to
        /// how the DAL Update uses po.
        /// </summary>
        public bool Update_YmAnnouncement(YmAnnouncement po)
        {
            bool returnvalue = false;
            try
            {
                Condition conditon = new Condition();
                conditon.TableName = "YmAnnouncement";
                AtsMsg<YmAnnouncement> result = iymAnnouncementDALServer.Update(po, conditon);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    returnvalue = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);

            }
            return returnvalue;
        }
        public bool UpdateBatch_YmAnnouncement(List<YmAnnouncement> list)
        {
            bool returnvalue = false;
            try
            {
                // A null list returns false before any DAL call. An empty list is still sent to
                // UpdateBatch.
                if (null == list)
                    return returnvalue;
                Condition conditon = new Condition();
                conditon.TableName = "YmAnnouncement";
                // The whole list goes in one call, and a single header decides the result for all
                // items.
                AtsMsg<List<YmAnnouncement>> result = iymAnnouncementDALServer.UpdateBatch(list, conditon);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    returnvalue = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);

            }
            return returnvalue;
        }

        /// <summary>
        /// Records that a reader has marked an announcement as read. A null record returns false
        /// before the DAL is touched.
        /// </summary>
        public bool Insert_YmMarkAsRead(YmMarkAsReadAnn ls)
        {
            bool returnvalue = false;
            try
            {
                if (ls == null)
                    return returnvalue;
                Condition conditon = new Condition();
                conditon.TableName = "YmMarkAsReadAnn";
                AtsMsg<YmMarkAsReadAnn> result = IYmMarkAsReadAnnDALServer.Insert(ls);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    returnvalue = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);

            }
            return returnvalue;
        }
        /// <summary>
        /// 有效日期范围内的消息
        /// </summary>
        /// <param name="usercode">发布人</param>
        public List<YmAnnouncement> SelectYmAnnouncements(string usercode)
        {
            List<YmAnnouncement> list = new List<YmAnnouncement>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmAnnouncement";
                // A null or empty usercode adds no publisher filter, so announcements from every
                // publisher are returned.
                if (!string.IsNullOrEmpty(usercode))
                {
                    condition.AndCondition("UserCode",usercode, ConditionOperator.EqualTo, false);
                }
                // Today is formatted as an eight-digit year-month-day string and compared with
                // GreaterThan. An announcement whose ExpiryDate equals today is left out here,
                // while SelectYmAnnouncementsid uses GreaterThanorEqualTo and keeps it.
                condition.AndCondition("ExpiryDate", DateTime.Now.ToString("yyyyMMdd"), ConditionOperator.GreaterThan, false);
                AtsMsg<List<YmAnnouncement>> result = iymAnnouncementDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (Exception ex)
            {
               // Unlike the other reads, the failure goes only to the console, and the list keeps
               // its empty initial value.
               Console.WriteLine(ex.Message);
            }

            // A successful header with a null body would otherwise return null. This guard ensures
            // callers always get a list.
            if (list == null)
            {
                list = new List<YmAnnouncement>();
            }
            return list;
        }
        /// <summary>
        /// 有效日期范围内的消息
        /// </summary>
        public List<YmAnnouncement> SelectYmAnnouncementsid(decimal id)
        {
            List<YmAnnouncement> list = new List<YmAnnouncement>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmAnnouncement";
                condition.AndCondition("AnnouncementID", id, ConditionOperator.EqualTo, false);
                condition.AndCondition("ExpiryDate", DateTime.Now.ToString("yyyyMMdd"), ConditionOperator.GreaterThanorEqualTo, false);
                AtsMsg<List<YmAnnouncement>> result = iymAnnouncementDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

            }
            if (list == null)
            {
                list = new List<YmAnnouncement>();
            }
            return list;
        }

        
        /// <summary>
        /// 数据交易商
        /// </summary>
        public List<YmExchange> SelectYmExchange()
        {
            List<YmExchange> list = new List<YmExchange>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmExchange";
                // No filter is added, so every YmExchange row is requested.
                AtsMsg<List<YmExchange>> result = iymExchangeDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);

            }
            if (list == null)
            {
                list = new List<YmExchange>();
            }
            return list;
        }

        

        public List<YmAdbchoicesvalues> GetYmAdbchoicesvaluesByParam(string param)
        {
            List<YmAdbchoicesvalues> pos = new List<YmAdbchoicesvalues>();
            try
            {
                // No Condition is built. The raw param goes straight to SelectByParam, and any
                // filtering happens there.
                AtsMsg<List<YmAdbchoicesvalues>> atsMsg = iYmAdbchoicesvaluesDALServer.SelectByParam(param);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    pos = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (pos == null)
            {
                pos = new List<YmAdbchoicesvalues>();
            }
            return pos;
        }
        /// <summary>
        /// 有效日期范围内的消息的总数量
        /// </summary>
        public int SelectYmAnnouncementsCount(string publishTime, string publishTime1, string publisher, string subject)
        {
            // Stays 0 when the call fails, throws or is rejected, so 0 cannot be told apart from
            // an empty match.
            int count = 0;
            try
            {
                Condition condition = new Condition();
                // Uses the table and column names YM_ANNOUNCEMENT, Expiry_Date and PUBLISH_TIME.
                // SelectYmAnnouncementsPage uses the same names, which keeps the count and the
                // pages over the same rows.
                condition.TableName = "YM_ANNOUNCEMENT";
                // The expiry filter applies only when both publish-time bounds are null or empty.
                // For example, publishTime "" and publishTime1 "" keep only unexpired
                // announcements, while supplying either bound also lets expired ones through.
                if(string.IsNullOrEmpty(publishTime) && string.IsNullOrEmpty(publishTime1))
                {
                    condition.AndCondition("Expiry_Date", DateTime.Now.ToString("yyyyMMdd"), ConditionOperator.GreaterThanorEqualTo, false);
                }
                if (!string.IsNullOrEmpty(publisher))
                {
                    condition.AndCondition("PUBLISHER_TYPE", publisher, ConditionOperator.EqualTo, false);
                }
                if (!string.IsNullOrEmpty(subject))
                {
                    condition.AndCondition("Subject", subject, ConditionOperator.EqualTo, false);
                }
                // Both PUBLISH_TIME bounds are added without a null check, with whatever values
                // the caller passed, including null or empty strings.
                condition.AndCondition("PUBLISH_TIME", publishTime, ConditionOperator.GreaterThanorEqualTo, false);
                condition.AndCondition("PUBLISH_TIME", publishTime1, ConditionOperator.LessThanorEqualTo, false);
                Ats.Foundation.Utils.Condition.OrderInfo orderInfo = new Ats.Foundation.Utils.Condition.OrderInfo();
                orderInfo.FieldName = "PUBLISH_TIME";
                orderInfo.OrderType = Ats.Foundation.Utils.Condition.OrderType.Desc;
                // The count request orders descending, while the page query orders ascending.
                // Ordering does not change the total, but the two filters must stay identical.
                condition.OrderInfos.Add(orderInfo);
                AtsMsg<Dictionary<string, int>> result = iymAnnouncementDALServer.SelectCount(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    // The count is read from the "Counts" key. A missing key throws
                    // KeyNotFoundException and a null body throws NullReferenceException, and the
                    // catch turns both into 0.
                    count = result.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);

            }
            return count;
        }
        /// <summary>
        ///  有效日期范围内的消息 分页
        /// </summary>
        /// <param name="pageSize">每页容量</param>
        /// <param name="pageIndex">    页索引 从1开始</param>
        public List<YmAnnouncement> SelectYmAnnouncementsPage(string publishTime, string publishTime1, string publisher, int pageSize, int pageIndex, string subject)
        {
            // Mirrors SelectYmAnnouncementsCount filter for filter, so the total from that method
            // matches the rows spread over these pages. Any filter change must be made in both.
            List<YmAnnouncement> list = new List<YmAnnouncement>();
            try
            {
                Condition condition = new Condition();
                // Turns on paging with the caller's size and index as given. They are not checked
                // here, so zero or negative values reach the DAL unchanged.
                condition.Page = true;
                condition.PageSize = pageSize;
                condition.PageIndex = pageIndex;
                condition.TableName = "YM_ANNOUNCEMENT";
                if (string.IsNullOrEmpty(publishTime) && string.IsNullOrEmpty(publishTime1))
                {
                    condition.AndCondition("Expiry_Date", DateTime.Now.ToString("yyyyMMdd"), ConditionOperator.GreaterThanorEqualTo, false);
                }
                if (!string.IsNullOrEmpty(publisher))
                {
                    condition.AndCondition("PUBLISHER_TYPE", publisher, ConditionOperator.EqualTo, false);
                }
                if (!string.IsNullOrEmpty(subject))
                {
                    condition.AndCondition("Subject", subject, ConditionOperator.EqualTo, false);
                }
                condition.AndCondition("PUBLISH_TIME", publishTime, ConditionOperator.GreaterThanorEqualTo, false);
                condition.AndCondition("PUBLISH_TIME", publishTime1, ConditionOperator.LessThanorEqualTo, false);
                Ats.Foundation.Utils.Condition.OrderInfo orderInfo = new Ats.Foundation.Utils.Condition.OrderInfo();
                orderInfo.FieldName = "PUBLISH_TIME";
                // Ascending PUBLISH_TIME gives the oldest matching announcement first on each
                // page.
                orderInfo.OrderType = Ats.Foundation.Utils.Condition.OrderType.Asc;
                condition.OrderInfos.Add(orderInfo);
                AtsMsg<List<YmAnnouncement>> result = iymAnnouncementDALServer.SelectPage(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
            {
                list = new List<YmAnnouncement>();
            }
            return list;
        }

        public List<string> SelectChild(string parentCode)
        {
            List<string> list = new List<string>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DataCommon";
                // The parentCode goes in as given, including null, and the DAL returns the
                // matching child codes as strings.
                condition.AndCondition("ParentCode", parentCode, ConditionOperator.EqualTo, false);
                // The table name set above goes to the common-data server, not the announcement
                // server.
                AtsMsg<List<string>> result = iYmDataCommonDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);

            }
            if (list == null)
            {
                list = new List<string>();
            }
            return list;
        }

        public List<YmClient> SelectYmClientByAccountAll(string Account)
        {
            // Combines the audit-status filter with an exact account match. An account that exists
            // but is not audited gives an empty list.
            List<YmClient> list = new List<YmClient>();
            try
            {

                Condition condition = new Condition();
                condition.TableName = "YmClient";
                condition.AndCondition("AuditCurrent", "Y", ConditionOperator.EqualTo, false);//审核通过的会员
                condition.AndCondition("Account", Account, ConditionOperator.EqualTo, false);
                AtsMsg<List<YmClient>> result = IYmClientDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);

            }
            if (list == null)
            {
                list = new List<YmClient>();
            }
            return list;
        }

        public List<YmAccount> queryMember(string account)
        {
            // Starts as null, unlike the other reads. The guard at the end still turns a failed or
            // empty call into an empty list.
            List<YmAccount> list = null;
            try
            {

                Condition condition = new Condition();
                condition.TableName = "YmAccount";
                // A null or empty account adds no filter, so SelectMember is asked for every
                // account row.
                if (!string.IsNullOrEmpty(account))
                    condition.AndCondition(new ConditionInfo("Account", account, ConditionOperator.EqualTo, false));
                AtsMsg<List<YmAccount>> result = this.iYmAccountDALServer.SelectMember(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
            {
                list = new List<YmAccount>();
            }
            return list;
        }



        /// <summary>
        /// Queries the YmAccount table through SelectInstitution. The account argument is matched
        /// against parentCode, so it returns the institutions under that code.
        /// </summary>
        public List<Institution> queryInstitution(string account)
        {
            List<Institution> list = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmAccount";
                // A null or empty account adds no parentCode filter, so institutions under every
                // parent are requested.
                if (!string.IsNullOrEmpty(account))
                    condition.AndCondition(new ConditionInfo("parentCode", account, ConditionOperator.EqualTo, false));
                AtsMsg<List<Institution>> result = this.iYmAccountDALServer.SelectInstitution(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
            {
                list = new List<Institution>();
            }
            return list;
        }
    }
}
