/*
 * Business-layer service over three injected data-access servers, for accounts, currencies and
 * choice values. Each account method either builds a Condition naming the YgAccount table or hands
 * the object straight to the account server. Every method then passes the reply header to
 * WebServicesHelper.CheckResult and uses the body, or reports success, only when that check
 * passes. Exceptions are caught and written to the console, so callers get an empty list or false
 * instead of an error. The constructor assigns nothing, so the servers must be set through the
 * properties first; otherwise the call on a null field lands in the catch.
 */
using System;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.StaticData;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Model;
using Ats.Model.YG;
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Account
{
    public class YgAccountBLLService : BaseBLLService, IYgAccountBLLService
    {
        /// <summary>
        /// These fields are only assigned through the public properties below, which act as setter
        /// injection points.
        /// </summary>
        private IYgAccountDALServer ygAccountDALServer;
        private ICurrencyDALServer currencyDALServer;
        private IADBChoicesValuesDALServer aDBChoicesValuesDALServer;
        public IYgAccountDALServer IYgAccountDALServer
        {
            set
            {
                ygAccountDALServer = value;
            }
            get
            {
                return ygAccountDALServer;
            }
        }

        public ICurrencyDALServer ICurrencyDALServer
        {
            set
            {
                currencyDALServer = value;
            }
            get
            {
                return currencyDALServer;
            }
        }
        public IADBChoicesValuesDALServer IADBChoicesValuesDALServer
        {
            set
            {
                aDBChoicesValuesDALServer = value;
            }
            get
            {
                return aDBChoicesValuesDALServer;
            }
        }
        public YgAccountBLLService()
        {
        }

        /// <summary>
        /// 根据集团代码、所属机构号查询账套
        /// </summary>
        /// <param name="shortName"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public List<YgAccount> getAccountDataByGroupShortName(string shortName, string location)
        {
            // Starting from null lets the single check after the try cover three cases: a failed
            // header check, a thrown exception, or a null body.
            List<YgAccount> list = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgAccount";
                condition.AndCondition(new ConditionInfo("location", location, ConditionOperator.Equal));
                // Both filters are joined with AND, so only rows that match the location and the
                // group short name are returned.
                condition.AndCondition(new ConditionInfo("atsgroupShortname", shortName, ConditionOperator.Equal));
               var atsmsg = ygAccountDALServer.Select(condition);
                // The account, update, delete, insert and choice-value calls pass true here, while
                // the currency query passes false.
                var check = WebServicesHelper.CheckResult(atsmsg.Header, true);
                if (check)
                {
                    list = atsmsg.Body;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            // The caller always receives a list, but an empty one cannot be told apart from a
            // failed query.
            if (list == null)
            {
                list = new List<YgAccount>();
            }
            return list;

        }

        /// <summary>
        /// 根据所属机构查询总账集团Breif信息
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public List<YgAccount> getAllAccountData(string location)
        {
            List<YgAccount> list = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgAccount";
                // Only the location filter applies, so every account in that location is returned
                // whatever its group.
                condition.AndCondition(new ConditionInfo("Location", location, ConditionOperator.Equal));
                var atsmsg = ygAccountDALServer.Select(condition);
                var check = WebServicesHelper.CheckResult(atsmsg.Header, true);
                if (check)
                {
                    list = atsmsg.Body;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            if (list == null)
            {
                list = new List<YgAccount>();
            }
            return list;

        }

        /// <summary>
        /// 更新总账集团信息
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public bool updateAccountData(YgAccount account)
        {
            bool update = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgAccount";
                // Location, group short name and short name together select the target rows. A
                // null account throws inside the try, so the method returns false.
                condition.AndCondition(new ConditionInfo("location", account.Location, ConditionOperator.Equal));
                condition.AndCondition(new ConditionInfo("atsgroupShortname",account.AtsgroupShortname, ConditionOperator.Equal));
                condition.AndCondition(new ConditionInfo("shortname", account.Shortname, ConditionOperator.Equal));
                // The account supplies the new values, and the condition decides which stored rows
                // receive them.
                var atsmsg = ygAccountDALServer.Update(account,condition);
                var check = WebServicesHelper.CheckResult(atsmsg.Header, true);
                if (check)
                {
                    update = true;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            // The result is true only when the call returned and CheckResult accepted the header.
            // It is false both for a rejected header and for any exception.
            return update;
        }

        /// <summary>
        /// 删除账套信息
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public bool deleteAccountData(YgAccount account)
        {
            bool delete = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgAccount";
                // These are the same three key fields as in the update, so a record that one
                // method can update is the same one this method deletes.
                condition.AndCondition(new ConditionInfo("location", account.Location, ConditionOperator.Equal));
                condition.AndCondition(new ConditionInfo("atsgroupShortname", account.AtsgroupShortname, ConditionOperator.Equal));
                condition.AndCondition(new ConditionInfo("shortname", account.Shortname, ConditionOperator.Equal));
                // All rows matching the three fields are removed in one call.
                var atsmsg = ygAccountDALServer.Delete(condition);
                var check = WebServicesHelper.CheckResult(atsmsg.Header, true);
                if (check)
                {
                    delete = true;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return delete;

        }

        /// <summary>
        /// 插入账套信息
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public bool insertAccountData(YgAccount account)
        {
            bool insert = false;
            try
            {
                // No condition is built here; the whole object goes to the server, and the result
                // is a success flag only, with no returned data.
                var atsmsg = ygAccountDALServer.Insert(account);
                var check = WebServicesHelper.CheckResult(atsmsg.Header, true);
                if (check)
                {
                    insert = true;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return insert;
        }

        /// <summary>
        /// 所有币种
        /// </summary>
        /// <returns></returns>
        public List<Currency> selectByLocation()
        {
            List<Currency> list = null;
            try
            {
                // The query has no filter, so every currency is loaded; no location value is used
                // despite the method name.
                var atsmsg = currencyDALServer.Select();
                var check = WebServicesHelper.CheckResult(atsmsg.Header, false);
                if (check)
                {
                    list = atsmsg.Body;
                }
            }
            catch (Exception e)
            {
                // The message is printed without a trailing newline, unlike the account methods.
                Console.Write(e.Message);
            }
            if (list == null)
            {
                list = new List<Currency>();
            }
            return list;
        }
        /// <summary>
        /// 获取选项值数据
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public List<ADBChoicesValues> selectChoicesValueByChoiceName(string shortName)
        {
            List<ADBChoicesValues> list = null;
            try
            {
                // The choice values are filtered by short name inside this dedicated server call
                // rather than through a Condition.
                var atsmsg = aDBChoicesValuesDALServer.SelectByShortName(shortName);
                var check = WebServicesHelper.CheckResult(atsmsg.Header, true);
                if (check)
                {
                    list = atsmsg.Body;
                }
            }
            catch (Exception e)
            {
                Console.Write(e.Message);
            }
            // As with the other lookups, a failure or empty result both end as an empty list,
            // never null.
            if (list == null)
            {
                list = new List<ADBChoicesValues>();
            }
            return list;
        }
    }
}
