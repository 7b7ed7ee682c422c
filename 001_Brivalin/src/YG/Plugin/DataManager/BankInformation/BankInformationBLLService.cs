/*
 * Wraps an injected data-access server for the YmStlBank table, plus an injected choices source,
 * behind methods that never pass an exception to the caller. Each write builds an Ats Condition
 * that names the table and, for delete and update, matches on StlBankId. It then calls the server
 * and reports success only when WebServicesHelper.CheckResult accepts the returned header. Reads
 * follow the same path but fall back to an empty list, zero or null when the call throws, is
 * rejected or returns no body. Both dependencies arrive through property setters, so they must be
 * assigned before any method runs; until then every call throws inside its try block and returns
 * the failure value.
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
using Ats.Foundation.Condition;
using Ats.Model.Common;
using Brivalin.Common.Data;
using Brivalin.Common;
using Ats.Foundation.Message;

namespace Brivalin.YG.Plugin.DataManager.BankInformation
{
    public class BankInformationBLLService : BaseBLLService, IBankInformationBLLService
    {

        #region 属性注入
        /// <summary>
        /// Backing field for the YmStlBank data-access server that every method in the YmStlBank
        /// region calls. It stays null until the property setter runs.
        /// </summary>
        IYmStlBankDALServer iymStlBankDALServer;
        public IYmStlBankDALServer IYmStlBankDALServer
        {
            get { return iymStlBankDALServer; }
            set { iymStlBankDALServer = value; }
        }

        /// <summary>
        /// Backing field read only by getsomethings. A null value makes that method catch the
        /// exception and return an empty list.
        /// </summary>
        IAdbChoices iAdbChoices;
        public IAdbChoices IAdbChoices
        {
            get { return iAdbChoices; }
            set { iAdbChoices = value; }
        }
        #endregion

        #region YmStlBank
        /// <summary>
        /// 插入YmStlBank
        /// </summary>
        /// <returns></returns>
        public bool Insert_YmStlBank(YmStlBank po)
        {
            // Starts false, so a thrown exception or a rejected header both leave the result
            // false.
            bool blag = false;
            try
            {
                AtsMsg<YmStlBank> result = iymStlBankDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    blag = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so a caller sees only false and cannot
                // tell a rejected insert from a thrown one.
                LogHelper.Error(ex);
            }

            return blag;
        }

        /// <summary>
        /// 删除YmStlBank
        /// </summary>
        /// <returns></returns>
        public bool Delete_YmStlBank(YmStlBank po)
        {
            bool blag = false;
            try
            {
                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "YmStlBank";
                // Only po.StlBankId is used; every row with that id is deleted, and the other
                // fields of po are ignored.
                condition.AndCondition("StlBankId", po.StlBankId);
                AtsMsg<YmStlBank> result = iymStlBankDALServer.Delete(condition);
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
        /// 修改YmStlBank
        /// </summary>
        /// <returns></returns>
        public bool Update_YmStlBank(YmStlBank po)
        {
            bool blag = false;
            try
            {
                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "YmStlBank";
                condition.AndCondition("StlBankId", po.StlBankId);
                // The whole po is written over the rows whose StlBankId matches po.StlBankId. The
                // id in po selects the rows, and the other fields supply the new values.
                AtsMsg<YmStlBank> result = iymStlBankDALServer.Update(po, condition);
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
        public List<YmStlBank> SelectYmStlBank()
        {
            List<YmStlBank> ymStlBankList = new List<YmStlBank>();
            try
            {

                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                // No column filter is added, so every YmStlBank row is requested.
                condition.TableName = "YmStlBank";
                AtsMsg<List<YmStlBank>> result = iymStlBankDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    ymStlBankList = result.Body;
                }
            }
            catch (Exception ex)
            {
                // Here the message goes to the console, not to LogHelper as in the write methods.
                Console.WriteLine(ex.Message);
            }
            // Replaces a null body that came with an accepted header, so the returned list is
            // never null.
            if (ymStlBankList == null)
            {
                ymStlBankList = new List<YmStlBank>();
            }
            return ymStlBankList;
        }

        /// <summary>
        /// 查询总数
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        public int SelectYmStlBankCount(Ats.Foundation.Condition.Condition co)
        {
            int count = 0;
            try
            {
                // The count comes back as a dictionary, and only its "Counts" entry is read.
                AtsMsg<Dictionary<string, int>> result = iymStlBankDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    // If "Counts" is missing, the KeyNotFoundException is caught below and 0 is
                    // returned, the same value as for no matches.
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
        public List<YmStlBank> SelectYmStlBankPage(Ats.Foundation.Condition.Condition co)
        {
            List<YmStlBank> ymStlBankList = new List<YmStlBank>();
            try
            {
                // Filtering and paging come entirely from the caller's condition co; this method
                // adds nothing to it.
                AtsMsg<List<YmStlBank>> result = iymStlBankDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    ymStlBankList = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (ymStlBankList == null)
            {
                ymStlBankList = new List<YmStlBank>();
            }
            return ymStlBankList;
        }

        /// <summary>
        /// 根据清算银行id查询
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public YmStlBank SelectYmStlBankByShortName(string shortName)
        {
            // Stays null when shortName is null or empty, when the query fails, or when no row
            // matches.
            YmStlBank ymYmStlBank = null;
            List<YmStlBank> ymStlBankList = new List<YmStlBank>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                    condition.TableName = "YmStlBank";
                    // The shortName argument is compared with the StlBankId column.
                    condition.AndCondition("StlBankId", shortName);
                    AtsMsg<List<YmStlBank>> result = iymStlBankDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(result.Header, true))
                    {
                        ymStlBankList = result.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // When several rows match, only the first one in the order the server returned is
            // used.
            if (ymStlBankList != null && ymStlBankList.Count > 0)
            {
                ymYmStlBank = ymStlBankList[0];
            }

            return ymYmStlBank;
        }
        #endregion


        #region AdbChoices

        public List<Adbchoicesvalues> getsomethings(string param)
        {
            List<Adbchoicesvalues> ygAdbchoicesvaluess = new List<Adbchoicesvalues>();
            try
            {
                // param is passed through unchanged; an exception or a null result both end in an
                // empty list below.
                ygAdbchoicesvaluess = iAdbChoices.GetAdbchoicesvalues(param);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (ygAdbchoicesvaluess == null)
            {
                ygAdbchoicesvaluess = new List<Adbchoicesvalues>();
            }
            return ygAdbchoicesvaluess;
        }
        #endregion
    }
}
