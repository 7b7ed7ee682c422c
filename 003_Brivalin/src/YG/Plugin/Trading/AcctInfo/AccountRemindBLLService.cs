/*
 * Wraps data-access and margin-server calls for account screens so that callers never have to
 * handle a failed call. Each method calls one injected server, passes the result header to
 * WebServicesHelper.CheckResult, and takes the body only when that check passes. Exceptions are
 * caught and logged, and the method then returns 0, an empty list or a new empty response object
 * in place of null. The server properties must be assigned before any call. If one is still null,
 * the resulting exception is caught like any other, and the method returns its default.
 */
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.DAL.Interface.YG;
using Ats.Model.YG;
using Brivalin.Common;
using Brivalin.Common.Core;
using System.Collections.Generic;
using System;
using Ats.DAL.Interface.MarginSvr;
using Ats.Model.MarginSvr;

namespace Brivalin.YG.Plugin.Trading.AcctInfo
{
    public class AccountRemindBLLService : BaseBLLService, IAccountRemindBLLService
    {
        private IYgDealFxspotDALServer iYgDealFxspotDALServer;
        private IYgDealFxfwdDALServer iYgDealFxfwdDALServer;
        private IYgDealFxswapDALServer iYgDealFxswapDALServer;

        public IYgDealFxspotDALServer IYgDealFxspotDALServer { get => iYgDealFxspotDALServer; set => iYgDealFxspotDALServer = value; }
        public IYgDealFxfwdDALServer IYgDealFxfwdDALServer { get => iYgDealFxfwdDALServer; set => iYgDealFxfwdDALServer = value; }
        public IYgDealFxswapDALServer IYgDealFxswapDALServer { get => iYgDealFxswapDALServer; set => iYgDealFxswapDALServer = value; }
        public IYgPostingDALServer iYgPostingDALServer { get ; set ; }
        public IYgClientAccountDALServer iYgClientAccountDALServer { get ; set ; }
        public IMarginSvrDALServer iMarginSvrDALServer { get ; set ; }

        /// <summary>
        /// Read once, when the instance is created. A later change of LocalEnv.UserInfo.UserName is
        /// not seen by SelectYgClientAccount.
        /// </summary>
        private string Account = LocalEnv.UserInfo.UserName;

        /// <summary>
        /// Returns 0 both when there are no rows and when the call fails, so the two cases cannot
        /// be told apart from the result.
        /// </summary>
        public int SelectYgPostingCount(Condition co)
        {
            int b = 0;

            try
            {
                AtsMsg<Dictionary<string, int>> Result;
                Result = iYgPostingDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(Result.Header, true))
                {
                    // The count may come back under either key spelling. "Counts" is tried first,
                    // and if neither key is present the result stays 0.
                    if (Result.Body.ContainsKey("Counts"))
                    {
                        b = Result.Body["Counts"];
                    }
                    else if (Result.Body.ContainsKey("COUNTS"))
                    {
                        b = Result.Body["COUNTS"];
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return b;
        }

        /// <summary>
        /// Returns the page of postings matching co, or an empty list when the call fails.
        /// </summary>
        public List<YgPosting> SelectYgPostingPage(Condition co)
        {
            List<YgPosting> b = new List<YgPosting>();//列表数据

            try
            {
                //尝试从数据库获取数据
                AtsMsg<List<YgPosting>> Result;
                Result = iYgPostingDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(Result.Header, true))
                {
                    b = Result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            //调用此方法后确保显示正确
            if (b == null)
            {
                b = new List<YgPosting>();
            }
            return b;
        }

        /// <summary>
        /// Selects the current user's client accounts, matched on the Account captured at
        /// construction.
        /// </summary>
        public List<YgClientAccount> SelectYgClientAccount(string type)
        {
            List<YgClientAccount> ygClientAccounts = new List<YgClientAccount>();//列表数据
            try
            {
                Condition Condition = new Condition();
                Condition.TableName = "YgClientAccount";
                Condition.AndCondition("Account", Account, ConditionOperator.EQUAL, false);
                // Only whether type is empty matters: any non-empty value adds a condition that
                // AccountType is not null.
                if (!string.IsNullOrEmpty(type))
                {
                    Condition.AndCondition("AccountType", null, ConditionOperator.NONULL, false);
                }
                AtsMsg<List<YgClientAccount>> Result = iYgClientAccountDALServer.Select(Condition);
                if (WebServicesHelper.CheckResult(Result.Header, true))
                {
                    ygClientAccounts = Result.Body;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one writes the error to the console and not
                // through LogHelper.
                Console.WriteLine(ex.Message);
            }
            if (ygClientAccounts == null)
            {
                ygClientAccounts = new List<YgClientAccount>();
            }
            return ygClientAccounts;
        }

        /// <summary>
        /// Sends a balance request to the margin server. On failure or a null body it returns a new
        /// empty response, so callers get no sign of the error beyond the log.
        /// </summary>
        public RespClientaccountbalance reqClientBalance(ResqClientaccountbalance tc)
        {
            RespClientaccountbalance b = null;
            try
            {
                AtsMsg<RespClientaccountbalance> Result;
                Result = iMarginSvrDALServer.reqClientBalance(tc);
                if (WebServicesHelper.CheckResult(Result.Header, true))
                {
                    b = Result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            //调用此方法后确保显示正确
            if (b == null)
            {
                b = new RespClientaccountbalance();
            }
            return b;
        }

        /// <summary>
        /// Requests postings from the margin server, with the same fallback to a new empty response
        /// as reqClientBalance.
        /// </summary>
        public RespYgPosting reqYgPosting(YgPostingReqest tc)
        {
            RespYgPosting b = null;
            try
            {
                AtsMsg<RespYgPosting> Result;
                Result = iMarginSvrDALServer.reqYgPosting(tc);
                if (WebServicesHelper.CheckResult(Result.Header, true))
                {
                    b = Result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            //调用此方法后确保显示正确
            if (b == null)
            {
                b = new RespYgPosting();
            }
            return b;
        }
    }
}
