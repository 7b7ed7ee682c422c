/*
 * Business layer that turns calls from the account screens into requests to data-access servers
 * for postings, client accounts and the margin service. Each query method calls its server, checks
 * the response header with WebServicesHelper.CheckResult and only then takes the body. A failed
 * check or any exception, including an unassigned server property, is caught and logged, never
 * thrown to the caller. Callers then get zero, an empty list or a new empty response object
 * instead of null, so they can use the result without null checks.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using System.Collections.Generic;
using System;
using Ats.Model.YG;
using Ats.DAL.Interface.MarginSvr;
using Ats.Model.MarginSvr;

namespace Brivalin.YG.Plugin.Trading.AccountSystem.AcctInfo
{
    public class AccountRemindBLLService : BaseBLLService, IAccountRemindBLLService
    {
        /// <summary>
        /// Read once when the instance is built, so a later change of the logged-in user is not
        /// seen by this instance.
        /// </summary>
        private string Account = LocalEnv.UserInfo.UserName;

        private IYgDealFxspotDALServer iYgDealFxspotDALServer;
        public IYgDealFxspotDALServer IYgDealFxspotDALServer
        {
            get { return iYgDealFxspotDALServer; }
            set { iYgDealFxspotDALServer = value; }
        }

        private IYgDealFxfwdDALServer iYgDealFxfwdDALServer;
        public IYgDealFxfwdDALServer IYgDealFxfwdDALServer
        {
            get { return iYgDealFxfwdDALServer; }
            set { iYgDealFxfwdDALServer = value; }
        }
        private IYgDealFxswapDALServer iYgDealFxswapDALServer;
        public IYgDealFxswapDALServer IYgDealFxswapDALServer
        {
            get { return iYgDealFxswapDALServer; }
            set { iYgDealFxswapDALServer = value; }
        }
        public IYgPostingDALServer iYgPostingDALServer { get; set; }
        public IYgClientAccountDALServer iYgClientAccountDALServer { get; set; }

        public IMarginSvrDALServer iMarginSvrDALServer { get; set; }

        #region YgPosting
        /// <summary>
        /// Returns the total row count for the posting query, read from the body under "Counts" or
        /// else "COUNTS"; if neither key is present, the header check fails or an exception occurs,
        /// the result is 0.
        /// </summary>
        public int SelectYgPostingCount(Condition co)
        {
            int count = 0;
            try
            {
                var res = iYgPostingDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(res.Header, true))
                {
                    if (res.Body.ContainsKey("Counts"))
                    {
                        count = res.Body["Counts"];
                    }
                    else if (res.Body.ContainsKey("COUNTS"))
                    {
                        count = res.Body["COUNTS"];
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return count;
        }
        /// <summary>
        /// The server's body is returned as is on success; a null body or any failure turns into an
        /// empty list.
        /// </summary>
        public List<YgPosting> SelectYgPostingPage(Condition co)
        {
            var data = new List<YgPosting>();
            try
            {
                var res = iYgPostingDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(res.Header, true))
                {
                    data = res.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (data == null)
            {
                data = new List<YgPosting>();
            }
            return data;
        }
        #endregion

        #region ygClientAcc
        /// <summary>
        /// Only whether type is empty matters: any non-empty value adds an AccountType IS NULL
        /// filter, and the text itself is never sent in the query.
        /// </summary>
        public List<YgClientAccount> SelectYgClientAccount(string type)
        {
            var data = new List<YgClientAccount>();
            try
            {
                Condition con = new Condition();
                con.TableName = "YgClientAccount";
                // Restricts the rows to the user name captured in the Account field.
                con.AndCondition("Account", Account, ConditionOperator.Equal, false);
                if (!string.IsNullOrEmpty(type))
                {
                    con.AndCondition("AccountType", null, ConditionOperator.IsNull, false);
                }
                AtsMsg<List<YgClientAccount>> res = iYgClientAccountDALServer.Select(con);
                if (WebServicesHelper.CheckResult(res.Header, true))
                {
                    data = res.Body;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one writes the exception message to the console
                // rather than to LogHelper.
                Console.WriteLine(ex.Message);
            }
            if (data == null)
            {
                data = new List<YgClientAccount>();
            }
            return data;
        }
        #endregion

        #region marginSvr
        /// <summary>
        /// Sends the balance request to the margin server; on failure the caller gets a newly
        /// constructed, unfilled response rather than null.
        /// </summary>
        public RespClientaccountbalance reqClientBalance(ResqClientaccountbalance tc)
        {
            RespClientaccountbalance data = null;
            try
            {
                var res = iMarginSvrDALServer.reqClientBalance(tc);
                if (WebServicesHelper.CheckResult(res.Header, true))
                {
                    data = res.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (data == null)
            {
                data = new RespClientaccountbalance();
            }
            return data;
        }
        /// <summary>
        /// Posting request to the margin server, following the same rules as the balance request:
        /// header check, exception logging and an empty response object in place of null.
        /// </summary>
        public RespYgPosting reqYgPosting(YgPostingReqest tc)
        {
            RespYgPosting data = null;
            try
            {
                var res = iMarginSvrDALServer.reqYgPosting(tc);
                if (WebServicesHelper.CheckResult(res.Header, true))
                {
                    data = res.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (data == null)
            {
                data = new RespYgPosting();
            }
            return data;
        }
        #endregion
    }
}
