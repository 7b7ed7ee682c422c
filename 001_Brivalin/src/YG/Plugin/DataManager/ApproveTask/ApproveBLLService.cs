/*
 * Answers approval-log, cash-log, transfer-registration, account, transfer-view and reference-data
 * queries, plus an approval request. Most methods share one pattern: build a Condition or take the
 * caller's, pass it to an injected data-access server, and keep the message Body only when
 * WebServicesHelper.CheckResult accepts its Header. Those methods catch exceptions and log them to
 * the console or LogHelper. They then fall back to an empty list, zero, null or a new RespBank, so
 * a failed call looks like an empty result. The count and page methods for approval logs and
 * transfer views take a caller-built Condition, and are meant to be called with the same filters
 * so totals match pages. The DAL properties must be assigned before use. A missing one surfaces as
 * a caught null-reference and a fallback result.
 */
namespace Brivalin.YG.Plugin.DataManager.ApproveTask
{
    using Brivalin.Common;
    using Brivalin.Common.Core;
    using Brivalin.Common.Data;
    using Ats.DAL.Interface.DataManager.StaticData;
    using Ats.DAL.Interface.YG;
    using Ats.DAL.Interface.YM;
    using Ats.Foundation.Condition;
    using Ats.Foundation.Utils.Condition;
    using Ats.Model.Common;
    using Ats.Model.DataManager.StaticData;
    using Ats.Model.PPSvr;
    using Ats.Model.YM;
    using Ats.DAL.Interface.PPSvr;
    using Ats.Model.YG;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 审核逻辑层
    /// </summary>
    public class ApproveBLLService : BaseBLLService, IApproveBLLService, IBaseBLLService
    {
        /// <summary>
        /// 审核日志服务层
        /// </summary>
        private IYmApprovelogsDALServer iymApprovelogsDALServer;

        /// <summary>
        /// Wraps the backing field that every approval-log method reads directly, so assigning
        /// through this setter is how those methods get their server.
        /// </summary>
        public IYmApprovelogsDALServer IYmApprovelogsDALServer
        {
            get { return iymApprovelogsDALServer; }
            set { iymApprovelogsDALServer = value; }
        }
        /// <summary>
        /// 常用下拉数据
        /// </summary>
        public IAdbChoices IAdbChoices { get; set; }
        /// <summary>
        /// 审批相关服务层
        /// </summary>
        public IPPSvrDALServer iPPSvrDALServer { get; set; }
        /// <summary>
        /// 系统入账流水
        /// </summary>
        public IYmPpCashLogDALServer iYmPpCashLogDALServer { get; set; }
        /// <summary>
        /// 系统入账登记
        /// </summary>
        public IYgTransferInSystemDALServer iYgTransferInSystemDALServer { get; set; }
        /// <summary>
        /// 账户数据查询
        /// </summary>
        public IYgClientAccountDALServer iYgClientAccountDALServer { get; set; }
        /// <summary>
        /// 転账视图
        /// </summary>
        public IYmTransferinquiryviewDALServer iYmTransferinquiryviewDALServer { get; set; }
        /// <summary>
        /// 转账嘱托银行代码_银联
        /// </summary>
        public IYmBankinscodeDALServer iYmBankinscodeDALServer { get; set; }
        /// <summary>
        /// 国家代码
        /// </summary>
        public IYgCountryCodeDALServer iYgCountryCodeDALServer { get; set; }
        /// <summary>
        /// 委托人
        /// </summary>
        public IYmClientDALServer iymClientDALServer { get; set; }
        /// <summary>
        /// 常用下拉数据
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public List<Adbchoicesvalues> GetAdbchoicesvalues(string key)
        {
            // Unlike the other methods there is no try/catch here, so exceptions from IAdbChoices
            // reach the caller and a null result is passed through unchanged.
            return IAdbChoices.GetAdbchoicesvalues(key);
        }
        /// <summary>
        /// 审核日志数据查询
        /// </summary>
        /// <returns></returns>
        public List<YmApprovelogs> SelectYmApprovelogs()
        {
            // Starts as an empty list so that a rejected header or a caught exception still
            // returns an empty collection.
            List<YmApprovelogs> listM = new List<YmApprovelogs>();
            try
            {
                // Only the table name is set, so the query has no filter and returns every
                // approval-log row.
                Condition co = new Condition();
                co.TableName = "YmApprovelogs";
                var msg = iymApprovelogsDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    listM = msg.Body;
                }
            }
            catch (Exception ex)
            {
                // Errors here go to the console rather than LogHelper, so they will not appear in
                // the application log.
                Console.WriteLine(ex.Message);
            }
            // The header can pass while Body is null, so the list is replaced to keep the
            // never-null contract for callers.
            if (listM == null) { listM = new List<YmApprovelogs>(); }
            return listM;
        }
        /// <summary>
        /// 分页数量计算
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        public int SelectYmApprovelogsCount(Condition co)
        {
            // Stays 0 on a rejected header or exception, which callers cannot tell apart from a
            // query that matched no rows.
            int pagecounts = 0;
            try
            {
                var msg = iymApprovelogsDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    // The count is read from the "Counts" entry of the body, and any exception
                    // from this lookup is caught and leaves the result at 0.
                    pagecounts = msg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return pagecounts;
        }
        /// <summary>
        /// 分頁数据查询
        /// </summary>
        /// <returns></returns>
        public List<YmApprovelogs> SelectYmApprovelogsPage(Condition co)
        {
            List<YmApprovelogs> listM = new List<YmApprovelogs>();
            try
            {

                // Builds a descending sort on Infos1 so the page shows rows in descending Infos1
                // order.
                var order = new OrderInfo();
                order.FieldName = "Infos1";
                order.OrderType = Ats.Foundation.Utils.Condition.OrderType.DESC;
                // This appends to the caller's Condition, so passing the same object to repeated
                // page calls adds another Infos1 entry each time. A null OrderInfos throws here
                // and the method returns an empty list.
                co.OrderInfos.Add(order);
                var msg = iymApprovelogsDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    listM = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (listM == null) { listM = new List<YmApprovelogs>(); }
            return listM;
        }

        /// <summary>
        /// 根据短名查询数据
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public YmApprovelogs SelectYmApprovelogsByShortName(string shortName)
        {
            YmApprovelogs YmApprovelog = null;
            List<YmApprovelogs> listM = new List<YmApprovelogs>();
            // A null or empty key skips the query entirely, and the method returns null rather
            // than a default object.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition co = new Condition();
                    co.TableName = "YmApprovelogs";
                    // The parameter is matched against the SerialId column, not a column named for
                    // short names.
                    co.AndCondition("SerialId", shortName);
                    var msg = iymApprovelogsDALServer.Select(co);
                   
                    if (WebServicesHelper.CheckResult(msg.Header))
                    {
                        listM = msg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }

            }
            // Only the first matching row is returned; any further matches are ignored, and no
            // match or a failed query gives null.
            if (listM != null && listM.Count != 0)
            {
                YmApprovelog = listM[0];
    }

            return YmApprovelog;
        }

        /// <summary>
        /// 申请审批
        /// </summary>
        /// <returns></returns>
        public RespBank reqApprove(ResqApprove tc)
        {
            // Stays null until the approval service answers with an accepted header.
            RespBank respbank = null;
            try
            {
                var msg = iPPSvrDALServer.reqApprove(tc);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    respbank = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // On any failure the caller gets a newly constructed RespBank rather than null, so
            // success must be judged from the RespBank's own fields.
            if (respbank == null)
            {
                respbank = new RespBank();
            }
            return respbank;
        }

        /// <summary>
        /// 系统入账流水
        /// </summary>
        /// <param name="Account"></param>
        /// <returns></returns>
        public List<YmPpCashLog> SelectYmPpCashLog(string Account)
        {
            List<YmPpCashLog> listM = new List<YmPpCashLog>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YmPpCashLog";
                // An empty or null account adds no filter, so the query returns cash-log rows for
                // all accounts.
                if (!string.IsNullOrEmpty(Account))
                {
                    co.AndCondition("Account", Account);
                }
                var msg = iYmPpCashLogDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    listM = msg.Body;
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the console, and the method falls back to an empty list
                // below.
                Console.WriteLine(ex.Message);
            }
            if (listM == null) { listM = new List<YmPpCashLog>(); }
            return listM;
        }

        /// <summary>
        /// 系统入账登记
        /// </summary>
        /// <param name="Account"></param>
        /// <returns></returns>
        public List<YgTransferInSystem> SelectYgTransferInSystem(string Account)
        {
            List<YgTransferInSystem> listM = new List<YgTransferInSystem>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YgTransferInSystem";
                // As with the cash log, an empty account means no filter and all registration rows
                // are returned.
                if (!string.IsNullOrEmpty(Account))
                {
                    co.AndCondition("Account", Account);
                }
                var msg = iYgTransferInSystemDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    listM = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (listM == null) { listM = new List<YgTransferInSystem>(); }
            return listM;
        }

        /// <summary>
        /// 账户数据查询
        /// </summary>
        /// <param name="Account"></param>
        /// <returns></returns>
        public List<YgClientAccount> SelectYgClientAccount(string Account)
        {
            List<YgClientAccount> listM = new List<YgClientAccount>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YgClientAccount";
                // An empty account leaves the query unfiltered, returning every client-account
                // row.
                if (!string.IsNullOrEmpty(Account))
                {
                    co.AndCondition("Account", Account);
                }
                var msg = iYgClientAccountDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    listM = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (listM == null) { listM = new List<YgClientAccount>(); }
            return listM;
        }

        /// <summary>
        /// 分页数量计算
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        public int SelectYmTransferinquiryviewCount(Condition co)
        {
            int pagecounts = 0;
            try
            {
                // The caller's Condition carries the filters, and it should match the one later
                // passed to the page method so the total agrees with the pages.
                var msg = iYmTransferinquiryviewDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    pagecounts = msg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return pagecounts;
        }

        /// <summary>
        /// 分頁数据查询
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        public List<YmTransferinquiryview> SelectYmTransferinquiryviewPage(Condition co)
        {
            List<YmTransferinquiryview> listM = new List<YmTransferinquiryview>();
            try
            {
                // No ordering is added here, unlike the approval-log page, so row order comes from
                // whatever the caller put in the Condition.
                var msg = iYmTransferinquiryviewDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    listM = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (listM == null) { listM = new List<YmTransferinquiryview>(); }
            return listM;
        }

        /// <summary>
        /// 转账数据查询
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        public List<YmTransferinquiryview> SelectYmTransferinquiryview(Condition co)
        {
            List<YmTransferinquiryview> listM = new List<YmTransferinquiryview>();
            try
            {
                // Table name and filters come entirely from the caller; this method only unwraps
                // the result and substitutes an empty list on failure.
                var msg = iYmTransferinquiryviewDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    listM = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (listM == null) { listM = new List<YmTransferinquiryview>(); }
            return listM;
        }
        /// <summary>
        /// 转账嘱托银行代码_银联
        /// </summary>
        /// <returns></returns>
        public List<YmBankinscode> SelectYmBankinscode()
        {
            List<YmBankinscode> listM = new List<YmBankinscode>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YmBankinscode";
                // Restricts the bank-code list to rows whose Bank column equals "O".
                co.AndCondition("Bank", "O");
                var msg = iYmBankinscodeDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    listM = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (listM == null) { listM = new List<YmBankinscode>(); }
            return listM;
        }

        /// <summary>
        /// 国家代码
        /// </summary>
        /// <returns></returns>
        public List<YgCountryCode> SelectYgCountryCode()
        {
            List<YgCountryCode> listM = new List<YgCountryCode>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YgCountryCode";
                // No filter is applied, so the full country-code table is loaded on each call.
                var msg = iYgCountryCodeDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    listM = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (listM == null) { listM = new List<YgCountryCode>(); }
            return listM;
        }

        /// <summary>
        /// 委托人
        /// </summary>
        /// <returns></returns>
        public List<YmClient> SelectYmClient()
        {
            List<YmClient> listM = new List<YmClient>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YmClient";
                // Loads every client row on each call with no filter or paging.
                var msg = iymClientDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    listM = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // Guards against a null Body so callers always receive a list.
            if (listM == null) { listM = new List<YmClient>(); }
            return listM;
        }
    }
}
