/*
 * Wraps the data-access and remote-service calls used for moving money between bank accounts and
 * the trading account. Every method follows the same pattern. It builds a Condition on a named
 * table, usually filtered by the logged-in account, or passes a request object straight through.
 * It then calls one of the injected DAL server properties and accepts the reply body only when
 * WebServicesHelper.CheckResult approves the header. Failures are swallowed: most selects write
 * the message to the console, while inserts, deletes and platform requests log through LogHelper,
 * and callers get an empty list, a default object or false instead of an exception. The DAL
 * properties must be assigned before any method is called; the only shared state is the Account
 * field.
 */
using System;
using System.Collections.Generic;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.YG;
using Ats.DAL.Interface.YM;
using Ats.DAL.Interface.Settlement;
using Ats.Model.YM;
using Ats.Model.Settlement;
using Ats.DAL.Interface.PPSvr;
using Ats.Model.PPSvr;
using Ats.DAL.Interface.MarginSvr;
using Ats.Model.MarginSvr;

namespace Brivalin.YG.Plugin.Trading.InOutMoney
{
    /// <summary>
    /// 银期收支相关 BLL 服务接口实现
    /// </summary>
    public class InOutBLLService : BaseBLLService, IInOutBLLService
    {
        /// <summary>
        /// 交易账户
        /// </summary>
        private string Account = LocalEnv.UserInfo.UserName;

        /// <summary>
        /// 客户平台信息 DAL接口
        /// </summary>
        public IYmPpBankinfoDALServer iymPpBankinfoDALServer { get; set; }
        /// <summary>
        ///  客户独立账户 DAL 接口
        /// </summary>
        public IYgClientAccountDALServer iYgClientAccountDALServer { get; set; }
        /// <summary>
        /// 商业银行定制 DAL接口
        /// </summary>
        public IYmStlBankDALServer iYmStlBankDALServer { get; set; }
        /// <summary>
        /// 银行通道流水账户明细 DAL接口
        /// </summary>
        public IYgFlowFeeDALServer iYgFlowFeeDALServer { get; set; }
        /// <summary>
        /// 现金账户发生额 DAL接口
        /// </summary>
        public IYmPpCashLogDALServer iYmPpCashLogDALServer { get; set; }
        /// <summary>
        /// 结算批次表 DAL 接口
        /// </summary>
        public IYmStlBatchDALServer iYmStlBatchDALServer { get; set; }
        /// <summary>
        /// 银行日志表 DAL 接口
        /// </summary>
        public IYgClientAccountbalanceDALServer iYgClientAccountbalanceDALServer { get; set; }
        /// <summary>
        /// 金商银行设置 DAL 接口
        /// </summary>
        public IYmBankinscodeDALServer iYmBankinscodeDALServer { get; set; }
        /// <summary>
        /// 平台业务 DAL 接口
        /// </summary>
        public IPPSvrDALServer iPPSvrDALServer { get; set; }
        /// <summary>
        /// 保证金计算服务系统 DAL 接口
        /// </summary>
        public IMarginSvrDALServer iMarginSvrDALServer { get; set; }
        /// <summary>
        /// 客户国别表 DAL接口
        /// </summary>
        public IYgCountryCodeDALServer iYgCountryCodeDALServer { get; set; }

        /// <summary>
        /// 查询客户独立账户
        /// </summary>
        /// <param name="type">账户类型</param>
        /// <returns>List<YgClientAccount></returns>
        public List<YgClientAccount> SelectYgClientAccount(string type)
        {
            // Starts as an empty list so callers never receive null. It is replaced only when the
            // DAL header passes CheckResult.
            List<YgClientAccount> list = new List<YgClientAccount>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YgClientAccount";
                // Filters by the account captured from LocalEnv when this service instance was
                // created, so this instance keeps using that user even if the logged-in user
                // changes later.
                co.AndCondition("Account", Account, ConditionOperator.Equal);
                // A null or empty type drops the AccountType filter, and every account type for
                // the user is returned. A non-empty value adds a second ANDed equality on
                // AccountType.
                if (!string.IsNullOrEmpty(type))
                {
                    co.AndCondition("AccountType", type, ConditionOperator.Equal);
                }
                AtsMsg<List<YgClientAccount>> result = iYgClientAccountDALServer.Select(co);
                // When the header check fails, the result body is ignored and the empty list from
                // above is returned.
                if (WebServicesHelper.CheckResult(result.Header))
                {

                    list = result.Body;
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from an unassigned DAL property, is only written to
                // the console, and the caller sees an empty list.
                Console.WriteLine(e.Message);
            }
            // A header that passes can still come with a null body; this turns that case into an
            // empty list as well.
            if (list == null)
            {
                list = new List<YgClientAccount>();
            }
            return list;
        }

        /// <summary>
        /// 查询商业银行定制表
        /// </summary>
        /// <returns>List<YmStlBank></returns>
        public List<YmStlBank> SelectYmStlBank()
        {
            List<YmStlBank> list = new List<YmStlBank>();
            try
            {
                Condition co = new Condition();
                // No conditions are added, so every row of the table is requested, regardless of
                // the current account.
                co.TableName = "YmStlBank";
                AtsMsg<List<YmStlBank>> result = iYmStlBankDALServer.Select(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {

                    list = result.Body;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            if (list == null)
            {
                list = new List<YmStlBank>();
            }
            return list;
        }

        /// <summary>
        /// 查询客户平台信息表
        /// </summary>
        /// <returns>List<YmPpBankinfo></returns>
        public List<YmPpBankinfo> SelectYmPpBankinfo()
        {
            List<YmPpBankinfo> list = new List<YmPpBankinfo>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YmPpBankinfo";
                // The two conditions are ANDed: the current account, and Status equal to the
                // string "1". Rows with any other status are left out.
                co.AndCondition("Account", Account, ConditionOperator.Equal);

                co.AndCondition("Status", "1", ConditionOperator.Equal);
                AtsMsg<List<YmPpBankinfo>> result = iymPpBankinfoDALServer.Select(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            if (list == null)
            {
                list = new List<YmPpBankinfo>();
            }
            return list;
        }


        /// <summary>
        /// 查询金商银行设置表
        /// </summary>
        /// <param name="codelist">业务编号</param>
        /// <returns>List<YmBankinscode></returns>
        public List<YmBankinscode> SelectYmBankinscode(List<string> codelist)
        {
            List<YmBankinscode> list = new List<YmBankinscode>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YmBankinscode";
                // An empty codelist adds no filter, so all rows come back. A list of two codes
                // produces a single IN condition on BankCode with both values. A null codelist
                // throws here, and the catch turns that into an empty list.
                if (codelist.Count>0)
                    co.AndCondition("BankCode", codelist, ConditionOperator.In);
                AtsMsg<List<YmBankinscode>> result = iYmBankinscodeDALServer.Select(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            if (list == null)
            {
                list = new List<YmBankinscode>();
            }

            return list;
        }

        /// <summary>
        /// 查询银行通道流水账户明细
        /// </summary>
        /// <returns>List<YgFlowFee></returns>
        public List<YgFlowFee> SelectYgFlowFee(string shortname, string ccy)
        {
            List<YgFlowFee> list = new List<YgFlowFee>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YgFlowFee";
                // Matches rows by bank short name and currency together. Unlike most other selects
                // here, it does not filter by the current account.
                co.AndCondition("Bank", shortname, ConditionOperator.Equal);
                co.AndCondition("Ccy", ccy, ConditionOperator.Equal);
                AtsMsg<List<YgFlowFee>> result = iYgFlowFeeDALServer.Select(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            if (list == null)
            {
                list = new List<YgFlowFee>();
            }
            return list;
        }

        /// <summary>
        /// 新增现金账户发生额
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Insert_YmPpCashLog(YmPpCashLog po)
        {
            bool b = false;
            try
            {
                // Inserts the given record as it is. Success is judged only by the header check,
                // and the returned body is discarded.
                AtsMsg<YmPpCashLog> result = iYmPpCashLogDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    b = true;
                }
            }
            catch (Exception e)
            {
                // Errors go to LogHelper with the whole exception, not to the console, and the
                // method then returns false.
                LogHelper.Error(e);
            }
            return b;
        }

        /// <summary>
        /// 删除现金账户发生额
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Delete_YmPpCashLog(YmPpCashLog po)
        {
            bool b = false;
            try
            {
                Condition co = new Condition();
                co.TableName = "YmPpCashLog";
                // The delete condition uses only po.Account. Every cash-log row for that account
                // is removed, not just a row matching po's other fields.
                co.AndCondition("Account", po.Account, ConditionOperator.Equal);
                AtsMsg<YmPpCashLog> result = iYmPpCashLogDALServer.Delete(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    b = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return b;
        }

        /// <summary>
        /// 查询结算批次表
        /// </summary>
        /// <returns>YmStlBatch</returns>
        public YmStlBatch SelectYmStlBatch()
        {
            // This is the value returned when nothing is read: a new, empty YmStlBatch, never
            // null.
            YmStlBatch stlBatch = new YmStlBatch();
            List<YmStlBatch> list = new List<YmStlBatch>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YmStlBatch";
                AtsMsg<List<YmStlBatch>> result = iYmStlBatchDALServer.Select(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                    // Only the first row is kept, and any further rows are ignored. An empty or
                    // null body throws here, and the catch turns that into returning the empty
                    // default batch.
                    stlBatch = list[0];
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return stlBatch;
        }

        /// <summary>
        /// 查询银行日志表
        /// </summary>
        /// <returns>YgClientAccountbalance</returns>
        public YgClientAccountbalance SelectYgClientAccountbalance(string AccountSubNo)
        {
            YgClientAccountbalance stlBatch = new YgClientAccountbalance();
            List<YgClientAccountbalance> list = new List<YgClientAccountbalance>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YgClientAccountbalance";
                // Looks up rows by AccountSubNo alone; the Account field plays no part in this
                // query.
                co.AndCondition("AccountSubNo", AccountSubNo, ConditionOperator.Equal);
                AtsMsg<List<YgClientAccountbalance>> result = iYgClientAccountbalanceDALServer.Select(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                    // Keeps only the first row, as SelectYmStlBatch does. A zero-row result
                    // throws, is printed to the console, and leaves the new, empty object as the
                    // return value.
                    stlBatch = list[0];
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return stlBatch;
        }


        /// <summary>
        /// 查询客户国别表
        /// </summary>
        /// <returns>List<YgCountryCode></returns>
        public List<YgCountryCode> SelectYgCountryCode()
        {
            List<YgCountryCode> list = new List<YgCountryCode>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YgCountryCode";
                // Reads the whole table without any filter.
                AtsMsg<List<YgCountryCode>> result = iYgCountryCodeDALServer.Select(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            if (list == null)
            {
                list = new List<YgCountryCode>();
            }
            return list;
        }

        /// <summary>
        /// 读取客户在平台的银行卡
        /// </summary>
        /// <param name="tc"></param>
        /// <returns></returns>
        public RespSelect reqSelectCard(ResqSelect tc)
        {
            // Starts as null so the fallback below catches both a failed header check and an
            // exception in one test.
            RespSelect bankinfo = null;
            try
            {
                // Forwards the request unchanged to the platform service; tc is not checked here.
                AtsMsg<RespSelect> result = iPPSvrDALServer.reqSelectCard(tc);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    bankinfo = result.Body;
                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged, not the exception object that the insert
                // and delete methods pass to LogHelper.
                LogHelper.Error(e.Message);
            }
            // Callers always get a non-null RespSelect. A default instance is all they see when
            // the call failed, so they have to inspect its fields rather than test for null.
            if (bankinfo == null)
            {
                bankinfo = new RespSelect();
            }
            return bankinfo;
        }

        /// <summary>
        /// 入金到交易持仓
        /// </summary>
        /// <param name="tc"></param>
        /// <returns></returns>
        public RespBank reqIntoGold(ResqIntoGold tc)
        {
            RespBank bankinfo = null;
            try
            {
                // Sends the deposit request to the platform service. On failure a new RespBank
                // comes back, so the caller must read its fields to tell whether the deposit went
                // through.
                AtsMsg<RespBank> result = iPPSvrDALServer.reqIntoGold(tc);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    bankinfo = result.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            if (bankinfo == null)
            {
                bankinfo = new RespBank();
            }
            return bankinfo;
        }

        /// <summary>
        /// 出金
        /// </summary>
        /// <param name="tc"></param>
        /// <returns></returns>
        public RespBank reqGold(ResqGold tc)
        {
            RespBank bankinfo = null;
            try
            {
                // Sends the withdrawal request in the same way as reqIntoGold and shares its
                // RespBank reply type and its default-object fallback.
                AtsMsg<RespBank> result = iPPSvrDALServer.reqGold(tc);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    bankinfo = result.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            if (bankinfo == null)
            {
                bankinfo = new RespBank();
            }
            return bankinfo;
        }

        /// <summary>
        /// 查询银行应收手续费总金额
        /// </summary>
        /// <param name="tc"></param>
        /// <returns></returns>
        public RespFeeAmount reqFeeAmount(ResqFeeAmount tc)
        {
            RespFeeAmount bankinfo = null;
            try
            {
                // Asks the platform service for the total fee amount described by tc. Any failure
                // yields a new, empty RespFeeAmount.
                AtsMsg<RespFeeAmount> result = iPPSvrDALServer.reqFeeAmount(tc);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    bankinfo = result.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            if (bankinfo == null)
            {
                bankinfo = new RespFeeAmount();
            }
            return bankinfo;
        }

        /// <summary>
        /// 查询账户余额
        /// </summary>
        /// <param name="tc"></param>
        /// <returns></returns>
        public RespClientaccountbalance reqClientBalance(ResqClientaccountbalance tc)
        {
            RespClientaccountbalance bankinfo = null;
            try
            {
                // The balance query goes to the margin service property, not to the platform
                // service used by the card, deposit, withdrawal and fee requests.
                AtsMsg<RespClientaccountbalance> result = iMarginSvrDALServer.reqClientBalance(tc);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    bankinfo = result.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            if (bankinfo == null)
            {
                bankinfo = new RespClientaccountbalance();
            }
            return bankinfo;
        }


        /// <summary>
        /// 请求平台发送冲账请求
        /// </summary>
        /// <param name="tc"></param>
        /// <returns></returns>
        public YgAccountConvertReply ReqAccountConvert(YgAccountConvertRequest tc)
        {
            YgAccountConvertReply bankinfo = null;
            try
            {
                // The account-convert request also goes through the margin service property and is
                // passed through unchanged.
                AtsMsg<YgAccountConvertReply> result = iMarginSvrDALServer.ReqAccountConvert(tc);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    bankinfo = result.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            if (bankinfo == null)
            {
                // As in the other request methods, a failure returns a newly constructed reply
                // instead of null or an exception.
                bankinfo = new YgAccountConvertReply();
            }
            return bankinfo;
        }
    }
}
