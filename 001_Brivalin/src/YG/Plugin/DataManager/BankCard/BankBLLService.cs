/*
 * Wraps the YG currency, YM bank-code, YG country-code and PPSvr bank-card data services behind
 * one business-layer API for the bank card screens. Each method makes one call on a data service:
 * the lookups build a Condition naming a table, and the card operations pass the caller's request
 * object straight through. The reply body is used only when WebServicesHelper.CheckResult accepts
 * its header. Any exception is caught and logged, and a null result becomes an empty list or an
 * empty response object, so callers never get null. The service properties must be assigned before
 * any method is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Model.YG;
using Ats.Model.YM;
using Ats.Foundation.Message;
using Ats.Foundation.Condition;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.YG;
using Ats.DAL.Interface.YM;
using Ats.DAL.Interface.PPSvr;
using Ats.Model.PPSvr;

namespace Brivalin.YG.Plugin.DataManager.BankCard
{
    /// <summary>
    /// Keeps no state between calls apart from the injected data services below.
    /// </summary>
    public class BankBLLService : BaseBLLService, IBankBLLService
    {
        /// <summary>
        /// Public settable service properties with no constructor wiring; a method whose service is
        /// unassigned throws inside its try block and returns an empty result.
        /// </summary>
        public IYgCurrencyDALServer iYgCurrencyDALServer { get; set; }
        public IYmBankinscodeDALServer iYmBankinscodeDALServer { get; set; }
        public IYgCountryCodeDALServer iYgCountryCodeDALServer { get; set; }

        public IPPSvrDALServer iPPSvrDALServer { get; set; }
        private string Account = "091300000000101";
        /// <summary>
        /// 用于查询需要有的货币
        /// </summary>
        /// <returns>所有存在的货币</returns>
        public List<YgCurrency> SelectYgCurrency()
        {
            List<YgCurrency> list = new List<YgCurrency>();
            try
            {
                // A Condition with only TableName set adds no filter, so every currency row is
                // requested.
                Condition con = new Condition();
                con.TableName = "YgCurrency";
                AtsMsg<List<YgCurrency>> msg = iYgCurrencyDALServer.Select(con);
                // If the header check fails, list keeps the empty list created above.
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    list = msg.Body;
                }
            }
            catch (Exception ex)
            {
                // Lookup failures go only to the console, not to LogHelper as the card operations
                // use, so they leave no trace in the log.
                Console.WriteLine(ex.Message);

            }
            // A successful reply can still carry a null Body; this keeps the never-null return
            // rule.
            if (list == null)
            {
                list = new List<YgCurrency>();
            }
            return list;
        }
        /// <summary>
        /// 查询银行的名称
        /// </summary>
        /// <returns>银行的名称</returns>
        public List<YmBankinscode> SelectYmBankinscode()
        {
            List<YmBankinscode> list = new List<YmBankinscode>();
            try
            {
                Condition con = new Condition();
                con.TableName = "YmBankinscode";
                // Unlike the other two lookups, this one adds an AND filter requiring the Bank
                // field to equal "O".
                con.AndCondition("Bank", "O");
                AtsMsg<List<YmBankinscode>> msg = iYmBankinscodeDALServer.Select(con);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    list = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (list == null)
            {
                list = new List<YmBankinscode>();
            }
            return list;
        }
        /// <summary>
        /// 查询市场
        /// </summary>
        /// <returns>市场</returns>
        public List<YgCountryCode> SelectYgCountryCode()
        {
            // Same pattern as the currency lookup: unfiltered table read, empty list on failure.
            List<YgCountryCode> list = new List<YgCountryCode>();
            try
            {
                Condition con = new Condition();
                con.TableName = "YgCountryCode";
                AtsMsg<List<YgCountryCode>> msg = iYgCountryCodeDALServer.Select(con);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    list = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

            }
            if (list == null)
            {
                list = new List<YgCountryCode>();
            }
            return list;
        }

        /// <summary>
        /// Sends the add-card request unchanged; on a failed check or exception the caller gets a
        /// blank RespBank instead of null.
        /// </summary>
        public RespBank reqAddCard(ResqBank tc)
        {
            RespBank card = null;
            try
            {
                AtsMsg<RespBank> msg = iPPSvrDALServer.reqAddCard(tc);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    card = msg.Body;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace is dropped.
                LogHelper.Error(ex.Message);
            }
            // Callers cannot tell a transport failure from an empty reply, because both end as a
            // new RespBank.
            if (card == null)
            {
                card = new RespBank();
            }
            return card;
        }


        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="tc">查询银行卡管理条件</param>
        /// <returns>结果</returns>
        public RespSelect reqSelectCard(ResqSelect tc)
        {
            RespSelect tcr = null;
            try
            {
                // The query conditions in tc are not checked here; the remote service interprets
                // them.
                AtsMsg<RespSelect> msg = iPPSvrDALServer.reqSelectCard(tc);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    tcr = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (tcr == null)
            {
                // An empty RespSelect is returned when the check fails, the body is null, or an
                // exception is thrown.
                tcr = new RespSelect();
            }
            return tcr;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="tc">修改银行卡管理条件</param>
        /// <returns>结果</returns>
        public RespBank reqAlterCard(ResqAlter tc)
        {
            RespBank tcr = null;
            try
            {
                // Edit requests use the same RespBank response type and fallback as add and
                // delete.
                AtsMsg<RespBank> msg = iPPSvrDALServer.reqAlterCard(tc);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    tcr = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (tcr == null)
            {
                tcr = new RespBank();
            }
            return tcr;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="tc">删除银行卡管理条件</param>
        /// <returns>结果</returns>
        public RespBank reqDeleteCard(ResqDelete tc)
        {
            RespBank tcr = null;
            try
            {
                // Delete follows the identical call, check, log and fallback sequence as add and
                // alter.
                AtsMsg<RespBank> msg = iPPSvrDALServer.reqDeleteCard(tc);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    tcr = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (tcr == null)
            {
                tcr = new RespBank();
            }
            return tcr;
        }
    }

}
