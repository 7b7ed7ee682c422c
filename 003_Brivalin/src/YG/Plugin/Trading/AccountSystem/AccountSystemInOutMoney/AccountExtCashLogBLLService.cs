/*
 * Wraps injected data services: it counts and pages cash-log rows, lists currencies, looks up
 * customer numbers, and forwards customer, bank, deposit, withdrawal, margin and status requests.
 * Every call runs inside a try block that checks the reply header. Failures and exceptions are
 * logged and become 0, an empty list, an empty string or a newly built reply object, so they never
 * reach the caller. Callers such as the cash-log form can therefore use the results without null
 * checks.
 */
using System;
using System.Collections.Generic;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.YG;
using Ats.DAL.Interface.Organization;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.YG;
using Ats.Model.ExternalInterface;

namespace Brivalin.YG.Plugin.Trading.AccountSystem.AccountSystemInOutMoney
{
    /// <summary>
    /// 外部借贷方流水 BLL 服务: 流水查询走 YgExtCashLog, 账户/银行/出入金请求走客户信息服务
    /// </summary>
    public class AccountExtCashLogBLLService : BaseBLLService, IAccountExtCashLogBLLService
    {
        /// <summary>
        /// Set from outside after construction; if it is left null, the calls that use it throw
        /// inside the try block and fall back to the empty result.
        /// </summary>
        public IYgExtCashLogDALServer iYgExtCashLogDALServer { get; set; }
        public IYgCurrencyDALServer iYgCurrencyDALServer { get; set; }
        public IYgClientAccountDALServer iYgClientAccountDALServer { get; set; }
        public ICustInfoDALServer iCustInfoDALServer { get; set; }

        public int SelectYgExtCashLogCount(Condition co)
        {
            try
            {
                var res = iYgExtCashLogDALServer.SelectCount(co);
                // Both a passing header and a "Counts" entry are required; a missing key falls
                // through to 0 rather than throwing.
                if (WebServicesHelper.CheckResult(res.Header, true) && res.Body.ContainsKey("Counts"))
                    return res.Body["Counts"];
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return 0;
        }

        public List<YgExtCashLog> SelectYgExtCashLogPage(Condition co)
        {
            // A failed page query shows up as an empty grid, which looks the same as a filter that
            // matched nothing.
            return Body(() => iYgExtCashLogDALServer.SelectPage(co)) ?? new List<YgExtCashLog>();
        }

        public List<YgCurrency> SelectYgCurrency()
        {
            // The table name is the only condition, so every currency row is returned.
            Condition co = new Condition();
            co.TableName = "YgCurrency";
            return Body(() => iYgCurrencyDALServer.Select(co)) ?? new List<YgCurrency>();
        }

        /// <summary>
        /// 账户表中该组(账户)的客户号
        /// </summary>
        public string getCustNo(string group)
        {
            Condition co = new Condition();
            co.TableName = "YgClientAccount";
            co.AndCondition("Account", group, ConditionOperator.Equal);
            // Rows come back in whatever order the data service returns them; with several matches
            // the first one wins, and no match gives "".
            List<YgClientAccount> list = Body(() => iYgClientAccountDALServer.Select(co));
            return list != null && list.Count > 0 ? list[0].AccountNo : "";
        }

        /// <summary>
        /// 流水表中该客户的客户号
        /// </summary>
        public string getCustNoByClinet(string client)
        {
            Condition co = new Condition();
            co.TableName = "YgExtCashLog";
            co.AndCondition("Client", client, ConditionOperator.Equal);
            // Takes CustNo from the client's first log row, so it depends on an earlier row
            // already holding the customer number; if there is no row, it returns "".
            List<YgExtCashLog> list = Body(() => iYgExtCashLogDALServer.Select(co));
            return list != null && list.Count > 0 ? list[0].CustNo : "";
        }

        /// <summary>
        /// Each request is passed on unchanged, and a failed call is replaced with an empty reply
        /// of the expected type.
        /// </summary>
        public CustInfoReply ReqCustInfo(CustInfoRequest tc) { return Body(() => iCustInfoDALServer.ReqCustInfo(tc)) ?? new CustInfoReply(); }
        public MoneyInoutReply ReqMoneyInout(MoneyInoutRequest tc) { return Body(() => iCustInfoDALServer.ReqMoneyInout(tc)) ?? new MoneyInoutReply(); }
        public YSMoneyInoutReply ReqYSMoneyInout(MoneyInoutRequest tc) { return Body(() => iCustInfoDALServer.ReqYSMoneyInout(tc)) ?? new YSMoneyInoutReply(); }
        public CustInfoBankReply ReqCustInfoBank(CustInfoRequest tc) { return Body(() => iCustInfoDALServer.ReqCustInfoBank(tc)) ?? new CustInfoBankReply(); }
        public MoneyInReply ReqInResult(MoneyInRequest tc) { return Body(() => iCustInfoDALServer.ReqInResult(tc)) ?? new MoneyInReply(); }
        public MoneyInReply ReqOutResult(MoneyOutRequest tc) { return Body(() => iCustInfoDALServer.ReqOutResult(tc)) ?? new MoneyInReply(); }
        public MoneyInReply ReqMarginIn(MarginInRequest tc) { return Body(() => iCustInfoDALServer.ReqMarginIn(tc)) ?? new MoneyInReply(); }
        public MoneyInReply ReqMarginOut(MarginOutRequest tc) { return Body(() => iCustInfoDALServer.ReqMarginOut(tc)) ?? new MoneyInReply(); }
        public InOutMoneyReply ASystemIOMoney(InOutMoneyRequest tc) { return Body(() => iCustInfoDALServer.ASystemIOMoney(tc)) ?? new InOutMoneyReply(); }
        public StatusQuery ReqStatusInfo(StatusQueryRequest sr) { return Body(() => iCustInfoDALServer.ReqStatusInfo(sr)) ?? new StatusQuery(); }

        /// <summary>
        /// 调用成功时的返回体, 失败或异常时为 null
        /// </summary>
        private static T Body<T>(Func<AtsMsg<T>> call) where T : class
        {
            try
            {
                // A null message makes the header access throw, which lands in the catch and
                // yields null like any other failure.
                AtsMsg<T> result = call();
                if (WebServicesHelper.CheckResult(result.Header))
                    return result.Body;
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            // Reached after a failed header check or an exception; only the exception message is
            // logged, without the stack trace.
            return null;
        }
    }
}
