/*
 * Serves client-account operations over eleven injected data-access servers. These cover YmClient
 * create, delete, update and queries keyed by Account, password and Info5 updates, and full-table
 * lookups of country codes, currencies, symbol groups and bank codes. They also cover per-account
 * FX parameters, risk-warning settings, group-to-symbol-group links and a margin-server send. Each
 * method builds an Ats Condition with a table name and column filters, calls one server, and
 * counts the call as successful only when WebServicesHelper.CheckResult accepts the reply header.
 * Failures come back as false, zero, an empty list, a default object or null. The only exception
 * that can reach a caller comes from the margin-server send, which sits before its try block.
 * Every server is set through a property and must be assigned before the methods that use it are
 * called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection.Emit;
using Ats.DAL.Interface.YG;
using Ats.DAL.Interface.YM;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.Model.YG;
using Ats.Model;
using Ats.Model.YM;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common.Core;
using Ats.DAL.Interface.StaticData;
using Ats.Foundation.Condition;
using Ats.Model.Common;
using Brivalin.Common;
using Brivalin.Common.Data;
using Ats.Model.MarginSvr;
using Ats.DAL.Interface.MarginSvr;
using Ats.Foundation.Message;

namespace Brivalin.YG.Plugin.DataManager.ClientManage
{
    /// <summary>
    /// Each method uses one injected server, except Insert_YmClientAndATSUser, which uses the
    /// client server and then the ATSUser server.
    /// </summary>
    public class YmClientBLLService : BaseBLLService, IYmClientBLLService
    {

        #region 属性注入
        /// <summary>
        /// Backing field for the YmClient server. Besides the CRUD methods, it also carries the
        /// password, Info5 and ATSUser password updates.
        /// </summary>
        IYmClientDALServer iymClientDALServer;
        public IYmClientDALServer IYmClientDALServer
        {
            get { return iymClientDALServer; }
            set { iymClientDALServer = value; }
        }

        IYgCountryCodeDALServer iYgCountryCodeDALServer;
        public IYgCountryCodeDALServer IYgCountryCodeDALServer
        {
            get { return iYgCountryCodeDALServer; }
            set { iYgCountryCodeDALServer = value; }
        }

        IYgCurrencyDALServer iYgCurrencyDALServer;
        public IYgCurrencyDALServer IYgCurrencyDALServer
        {
            get { return iYgCurrencyDALServer; }
            set { iYgCurrencyDALServer = value; }
        }

        IYgSymbolGroupDALServer iYgSymbolGroupDALServer;
        public IYgSymbolGroupDALServer IYgSymbolGroupDALServer
        {
            get { return iYgSymbolGroupDALServer; }
            set { iYgSymbolGroupDALServer = value; }
        }

        IYmBankinscodeDALServer iYmBankinscodeDALServer;
        public IYmBankinscodeDALServer IYmBankinscodeDALServer
        {
            get { return iYmBankinscodeDALServer; }
            set { iYmBankinscodeDALServer = value; }
        }

        /// <summary>
        /// Read only by Insert_YmClientAndATSUser, and only after its client insert has been
        /// accepted.
        /// </summary>
        IAtsuserDALServer iATSUserDALServer;
        public IAtsuserDALServer IAtsuserDALServer
        {
            get { return iATSUserDALServer; }
            set { iATSUserDALServer = value; }
        }

        IYmPpBankinfoDALServer iYmPpBankinfoDALServer;
        public IYmPpBankinfoDALServer IYmPpBankinfoDALServer
        {
            get { return iYmPpBankinfoDALServer; }
            set { iYmPpBankinfoDALServer = value; }
        }

        IYgClientFxParaDALServer iYgClientFxParaDALServer;
        public IYgClientFxParaDALServer IYgClientFxParaDALServer
        {
            get { return iYgClientFxParaDALServer; }
            set { iYgClientFxParaDALServer = value; }
        }

        IYgRiskWarnSetDALServer iYgRiskWarnSetDALServer;
        public IYgRiskWarnSetDALServer IYgRiskWarnSetDALServer
        {
            get { return iYgRiskWarnSetDALServer; }
            set { iYgRiskWarnSetDALServer = value; }
        }

        IYgAtsgroupSymbolgroupDALServer iYgAtsgroupSymbolgroupDALServer;
        public IYgAtsgroupSymbolgroupDALServer IYgAtsgroupSymbolgroupDALServer
        {
            get { return iYgAtsgroupSymbolgroupDALServer; }
            set { iYgAtsgroupSymbolgroupDALServer = value; }
        }

        /// <summary>
        /// Read only by SendExCreditMessage. Because that call sits before the try block there, a
        /// null value here throws to the caller instead of returning false.
        /// </summary>
        IMarginSvrDALServer iMarginSvrDALServer;
        public IMarginSvrDALServer IMarginSvrDALServer
        {
            get { return iMarginSvrDALServer; }
            set { iMarginSvrDALServer = value; }
        }
        #endregion

        #region YmClient
        /// <summary>
        /// 插入YmClient
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Insert_YmClient(YmClient po)
        {
            // Starts false, so either a thrown exception or a rejected header yields false.
            bool blag = false;
            try
            {

                AtsMsg<YmClient> result = iymClientDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    blag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return blag;
        }

        /// <summary>
        /// 删除YmClient
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Delete_YmClient(YmClient po)
        {
            bool blag = false;
            try
            {
                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "YmClient";
                // Matching is on Account alone, so every YmClient row with that account is deleted
                // and the rest of po is ignored.
                condition.AndCondition("Account", po.Account);
                AtsMsg<YmClient> result = iymClientDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    blag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return blag;
        }

        /// <summary>
        /// 修改YmClient
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Update_YmClient(YmClient po)
        {
            bool blag = false;
            try
            {
                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "YmClient";
                // The Account in po selects the rows to overwrite, and all of po is written to
                // them.
                condition.AndCondition("Account", po.Account);
                AtsMsg<YmClient> result = iymClientDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    blag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return blag;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        public List<YmClient> SelectYmClient()
        {
            List<YmClient> ymClientList = new List<YmClient>();
            try
            {

                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                // No column filter is added, so every YmClient row is requested.
                condition.TableName = "YmClient";
                AtsMsg<List<YmClient>> result = iymClientDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    ymClientList = result.Body;
                }
            }
            catch (Exception ex)
            {
                // The exception message is printed to the console and an empty list is returned.
                Console.WriteLine(ex.Message);
            }
            // A null body with an accepted header becomes an empty list, so callers never receive
            // null here.
            if (ymClientList == null)
            {
                ymClientList = new List<YmClient>();
            }
            return ymClientList;
        }

        /// <summary>
        /// 查询总数
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        public int SelectYmClientCount(Ats.Foundation.Condition.Condition co)
        {
            int count = 0;
            try
            {
                AtsMsg<Dictionary<string, int>> result = iymClientDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    // A missing "Counts" key throws, and that exception is caught below, so the
                    // method returns 0, the same as for an empty match.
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
        /// 分页查询
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        public List<YmClient> SelectYmClientPage(Ats.Foundation.Condition.Condition co)
        {
            List<YmClient> ymClientList = new List<YmClient>();
            try
            {
                // The caller's condition fully defines the filter and the page; nothing is added
                // here.
                AtsMsg<List<YmClient>> result = iymClientDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    ymClientList = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (ymClientList == null)
            {
                ymClientList = new List<YmClient>();
            }
            return ymClientList;
        }

        /// <summary>
        /// 根据客户id查询
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public YmClient SelectYmClientByShortName(string shortName)
        {
            // Stays null for a null or empty shortName, a failed query or no match; the caller
            // must check for null.
            YmClient ymClient = null;
            List<YmClient> ymClientList = new List<YmClient>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                    condition.TableName = "YmClient";
                    // The shortName argument is compared with the Account column.
                    condition.AndCondition("Account", shortName);
                    AtsMsg<List<YmClient>> result = iymClientDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(result.Header, true))
                    {
                        ymClientList = result.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // Only the first row is returned when several rows share the account.
            if (ymClientList != null && ymClientList.Count > 0)
            {
                ymClient = ymClientList[0];
            }

            return ymClient;
        }

        /// <summary>
        /// 查询国家代码
        /// </summary>
        /// <returns></returns>
        public List<YgCountryCode> SelectYgCountryCode()
        {
            List<YgCountryCode> ygCountryCodeList = new List<YgCountryCode>();
            try
            {

                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                // No filter is added, so the whole country-code table comes back, or an empty list
                // on failure.
                condition.TableName = "YgCountryCode";

                AtsMsg<List<YgCountryCode>> result = iYgCountryCodeDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    ygCountryCodeList = result.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (ygCountryCodeList == null)
            {
                ygCountryCodeList = new List<YgCountryCode>();
            }
            return ygCountryCodeList;
        }


        public List<YgSymbolGroup> SelectYgSymbolGroup()
        {
            List<YgSymbolGroup> ygSymbolGroupList = new List<YgSymbolGroup>();
            try
            {

                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                // Requests the whole symbol-group table with no filter; failures and a null body
                // both give an empty list.
                condition.TableName = "YgSymbolGroup";

                AtsMsg<List<YgSymbolGroup>> result = iYgSymbolGroupDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    ygSymbolGroupList = result.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (ygSymbolGroupList == null)
            {
                ygSymbolGroupList = new List<YgSymbolGroup>();
            }
            return ygSymbolGroupList;
        }


        public List<YgCurrency> SelectYgCurrency()
        {
            List<YgCurrency> currencyList = new List<YgCurrency>();
            try
            {

                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                // Requests every currency row with no filter and uses the same fallback to an
                // empty list.
                condition.TableName = "YgCurrency";

                AtsMsg<List<YgCurrency>> result = iYgCurrencyDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    currencyList = result.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (currencyList == null)
            {
                currencyList = new List<YgCurrency>();
            }
            return currencyList;
        }


        public List<YmBankinscode> SelectYmBankinscode()
        {
            List<Ats.Model.YM.YmBankinscode> bankinscodeList = new List<YmBankinscode>();
            try
            {

                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                // Requests every bank-code row with no filter and uses the same fallback to an
                // empty list.
                condition.TableName = "YmBankinscode";

                AtsMsg<List<YmBankinscode>> result = iYmBankinscodeDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    bankinscodeList = result.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (bankinscodeList == null)
            {
                bankinscodeList = new List<YmBankinscode>();
            }
            return bankinscodeList;
        }

        /// <summary>
        /// 添加YmClient及ATSUser账户数据
        /// </summary>
        /// <returns></returns>
        public bool Insert_YmClientAndATSUser(YmClient po, ATSUser po1)
        {
            bool blag = false;
            try
            {

                // The two inserts are independent and are not undone together. The ATSUser insert
                // is attempted only after the YmClient insert succeeds, and true means both
                // inserts succeeded.
                AtsMsg<YmClient> result = iymClientDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    // A false result does not mean nothing was written. When this insert is
                    // rejected or throws, the YmClient row from the step above may already exist.
                    AtsMsg<ATSUser> userResult = iATSUserDALServer.Insert(po1);
                    if (WebServicesHelper.CheckResult(userResult.Header, true))
                    {
                        blag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return blag;
        }

        /// <summary>
        /// 添加银行信息
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Insert_YmPpBankinfo(YmPpBankinfo po)
        {
            bool blag = false;
            try
            {

                // A single insert into the YmPpBankinfo table, with no link to the client inserts
                // and no check of po beforehand.
                AtsMsg<YmPpBankinfo> result = iYmPpBankinfoDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    blag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return blag;
        }

        /// <summary>
        /// 修改YmClient的密码
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Update_YmClientPwd(YmClient po)
        {
            bool blag = false;
            try
            {
                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "YmClient";
                condition.AndCondition("Account", po.Account);
                // UpdatePwd receives only this condition, not po. Account, AccountName and Email
                // are added as filters.
                condition.AndCondition("AccountName", po.AccountName);
                condition.AndCondition("Email", po.Email);
                // The new password from po.Password goes into the same condition under the column
                // name "Pwd".
                condition.AndCondition("Pwd", po.Password);
                // Reaches the server through the property, which returns the same field the CRUD
                // methods use directly.
                AtsMsg<YmClient> result = IYmClientDALServer.UpdatePwd(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    blag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return blag;
        }

        /// <summary>
        /// 修改客户端账号的交易密码
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Update_YmClientInfo5(YmClient po)
        {
            bool blag = false;
            try
            {
                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "YmClient";
                condition.AndCondition("Account", po.Account);
                condition.AndCondition("AccountName", po.AccountName);
                // Account, AccountName and Email are passed as filters in the condition, as in
                // Update_YmClientPwd.
                condition.AndCondition("Email", po.Email);
                // po.Info5 goes under the column name "Pwd", the same key Update_YmClientPwd uses
                // for po.Password. UpdateInfo5 receives only this condition.
                condition.AndCondition("Pwd", po.Info5);
                AtsMsg<Ats.Model.DataManager.StaticData.YmClient> result = IYmClientDALServer.UpdateInfo5(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    blag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return blag;
        }

        /// <summary>
        /// 修改客户端账号的密码（Ats_User表）
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Update_AtsUserPwd(ATSUser po)
        {
            bool blag = false;
            try
            {
                // The ATSUser is passed whole to the YmClient server's UpdatePwd2. No condition is
                // built, and iATSUserDALServer is not involved.
                AtsMsg<Ats.Model.ATSUser> result = IYmClientDALServer.UpdatePwd2(po);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    blag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return blag;
        }
        #region 扩展保证金

        public bool Update_YgClientFxPara(YgClientFxPara po)
        {
            bool blag = false;
            try
            {
                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "YgClientFxPara";
                // po's Account selects the rows, and all of po is written over them.
                condition.AndCondition("Account", po.Account);

                AtsMsg<YgClientFxPara> result = iYgClientFxParaDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    blag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return blag;
        }

        public bool Insert_YgClientFxPara(YgClientFxPara po)
        {
            bool blag = false;
            try
            {
                // Adds a YgClientFxPara row as given; the method does not check whether a row for
                // the same Account already exists.
                AtsMsg<YgClientFxPara> result = iYgClientFxParaDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    blag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return blag;
        }

        public YgClientFxPara SelectYgClientFxPara(string Account)
        {
            // Starts as a new default object, so a missing account or a failed query returns that
            // object rather than null.
            YgClientFxPara ygClientFxPara = new YgClientFxPara();
            List<YgClientFxPara> ygClientFxParaList = new List<YgClientFxPara>();
            try
            {

                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "YgClientFxPara";
                // Account is used as given, with no null or empty check like the one in
                // SelectYmClientByShortName.
                condition.AndCondition("Account", Account);
                AtsMsg<List<YgClientFxPara>> result = iYgClientFxParaDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    ygClientFxParaList = result.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // Only the first matching row replaces the default object.
            if (ygClientFxParaList != null && ygClientFxParaList.Count > 0)
            {
                ygClientFxPara = ygClientFxParaList[0];
            }
            return ygClientFxPara;
        }


        public YgRiskWarnSet SelectYgRiskWarnSet()
        {
            // Also starts as a default object; no filter is added, so the first row of the whole
            // table is used when one exists.
            YgRiskWarnSet ygRiskWarnSet = new YgRiskWarnSet();
            List<YgRiskWarnSet> ygRiskWarnSetList = new List<YgRiskWarnSet>();
            try
            {

                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "YgRiskWarnSet";
                AtsMsg<List<YgRiskWarnSet>> result = iYgRiskWarnSetDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    ygRiskWarnSetList = result.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (ygRiskWarnSetList != null && ygRiskWarnSetList.Count > 0)
            {
                ygRiskWarnSet = ygRiskWarnSetList[0];
            }
            return ygRiskWarnSet;
        }


        public List<YgAtsgroupSymbolgroup> SelectYgAtsGroupSymbolGroup(string atsgroup)
        {
            List<YgAtsgroupSymbolgroup> ygAtsgroupSymbolgroupList = new List<YgAtsgroupSymbolgroup>();
            try
            {

                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "YgAtsgroupSymbolgroup";
                // Matches rows whose AtsgroupShortname equals atsgroup and returns all of them, or
                // an empty list on failure or a null body.
                condition.AndCondition("AtsgroupShortname", atsgroup);
                AtsMsg<List<YgAtsgroupSymbolgroup>> result = iYgAtsgroupSymbolgroupDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    ygAtsgroupSymbolgroupList = result.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (ygAtsgroupSymbolgroupList == null)
            {
                ygAtsgroupSymbolgroupList = new List<YgAtsgroupSymbolgroup>();
            }
            return ygAtsgroupSymbolgroupList;
        }

        /// <summary>
        /// 发送外汇保证金金额变更消息
        /// </summary>
        /// <returns></returns>
        public bool SendExCreditMessage(YgClientFxPara po)
        {

            bool blag = false;
            // This call sits before the try block, so an exception from SendExCredit, or a null
            // server field, reaches the caller. A null reply only fails at result.Header below,
            // where it is caught.
            AtsMsg<RespYgclientfxpara> result = iMarginSvrDALServer.SendExCredit(po);
            try
            {
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    RespYgclientfxpara code = result.Body;
                    // An accepted header with a null body still returns false.
                    if (code == null) return blag;

                    // Success needs both an accepted header and a body whose Code equals the
                    // string "0000"; any other code returns false.
                    if ("0000".Equals(code.Code))
                    {
                        blag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept, logged at warning level, and the method returns false.
                LogHelper.Warn(ex.Message);
            }
            return blag;
        }
        #endregion
        #endregion
    }
}
