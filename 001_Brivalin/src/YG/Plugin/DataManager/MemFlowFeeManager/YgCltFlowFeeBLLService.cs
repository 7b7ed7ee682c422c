/*
 * Wraps data-access objects for client flow fee records, currencies, clients and choice lists, so
 * that a caller gets a boolean, a count, a single record or a list instead of a reply message.
 * Most methods build a Condition that names a table and adds optional equality filters, pass it to
 * one of the DAL properties, and keep the reply body only when WebServicesHelper.CheckResult
 * accepts the reply header. Every method catches its own exceptions and logs them or writes them
 * to the console. Failures therefore come back as false, zero, null or an empty list and are never
 * thrown. The four properties must be assigned before use; an unset one causes a caught
 * NullReferenceException and the default result.
 */
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.YG;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.DataManager.StaticData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Brivalin.Common.Data;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;

namespace Brivalin.YG.Plugin.DataManager.MemFlowFeeManager
{
    public class YgCltFlowFeeBLLService : BaseBLLService, IYgCltFlowFeeBLLService
    {
        /// <summary>
        /// Serves the insert, delete and update methods and every YgCltFlowFee query in this class.
        /// </summary>
        private IYgCltFlowFeeDALServer iygCltFlowFeeDALServer;

        public IYgCltFlowFeeDALServer IYgCltFlowFeeDALServer
        {
            get { return iygCltFlowFeeDALServer; }
            set { iygCltFlowFeeDALServer = value; }
        }

        /// <summary>
        /// Used only by GetAdbchoicesvaluesByParam.
        /// </summary>
        private IAdbChoices iAdbChoices;

        public IAdbChoices IAdbChoices
        {
            get { return iAdbChoices; }
            set { iAdbChoices = value; }
        }


        /// <summary>
        /// Used only by SelectYgCurrency.
        /// </summary>
        private IYgCurrencyDALServer iYgCurrencyDALServer;

        public IYgCurrencyDALServer IYgCurrencyDALServer
        {
            get { return iYgCurrencyDALServer; }
            set { iYgCurrencyDALServer = value; }
        }

        /// <summary>
        /// Used only by SelectYmClient.
        /// </summary>
        private IYmClientDALServer iymClientDALServer;

        public IYmClientDALServer IYmClientDALServer
        {
            get { return iymClientDALServer; }
            set { iymClientDALServer = value; }
        }



        #region 插入，把界面的数据保存到后台服务器的数据表
        /// <summary>
        /// 插入，把界面的数据保存到后台服务器的数据表
        /// </summary>
        /// <param name="po">收费账号费用</param>
        public bool Insert_YgCltFlowFee(YgCltFlowFee po)
        {
            // Starts false, so an exception or a rejected header both leave the caller with false.
            bool isSuccess = false;
            try
            {
                // Only the reply header is checked; the reply body is ignored.
                AtsMsg<YgCltFlowFee> msg2 = iygCltFlowFeeDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(msg2.Header, true))
                {
                    isSuccess = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return isSuccess;
        }
        #endregion

        #region 删除，把界面选择的数据删除
        /// <summary>
        /// 删除，把界面选择的数据删除
        /// </summary>
        /// <param name="po">收费账号费用</param>
        public bool Delete_YgCltFlowFee(YgCltFlowFee po)
        {
            bool isSuccess = false;
            try
            {
                // Account, Bank, Ccy and BorderType together pick out the rows to delete. A null
                // po throws here, and the method returns false.
                Condition co = new Condition();
                co.TableName = "YgCltFlowFee";
                co.AndCondition("Account", po.Account, ConditionOperator.Equal, false);
                co.AndCondition("Bank", po.Bank, ConditionOperator.Equal, false);
                co.AndCondition("Ccy", po.Ccy, ConditionOperator.Equal, false);
                co.AndCondition("BorderType", po.BorderType, ConditionOperator.Equal, false);
                
                // Success depends only on the header check, so a delete whose filters matched no
                // row is not reported differently here.
                AtsMsg<YgCltFlowFee> msg3 = iygCltFlowFeeDALServer.Delete(co);
                if (WebServicesHelper.CheckResult(msg3.Header, true))
                {
                    isSuccess = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return isSuccess;
        }

        #endregion

        #region 根据条件更新,把界面的数据更新到后台服务器的数据表中
        /// <summary>
        /// 根据条件更新,把界面的数据更新到后台服务器的数据表中
        /// </summary>
        /// <param name="po">收费账号费用</param>
        public bool Update_YgCltFlowFee(YgCltFlowFee po)
        {
            bool isSuccess = false;
            try
            {
                // Uses the same four equality filters as Delete, in a different order. Because the
                // filter values are read from po itself, a po whose Account, Bank, Ccy or
                // BorderType was edited matches rows that hold the edited values, not the values
                // it was loaded with.
                Condition co = new Condition();
                co.TableName = "YgCltFlowFee";
                co.AndCondition("Account", po.Account, ConditionOperator.Equal, false);
                co.AndCondition("Bank", po.Bank, ConditionOperator.Equal, false);
                co.AndCondition("BorderType", po.BorderType, ConditionOperator.Equal, false);
                co.AndCondition("Ccy", po.Ccy, ConditionOperator.Equal, false);
                // po supplies the new column values, and co selects which rows receive them.
                AtsMsg<YgCltFlowFee> msg3 = iygCltFlowFeeDALServer.Update(po, co);
                if (WebServicesHelper.CheckResult(msg3.Header, true))
                {
                    isSuccess = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return isSuccess;
        }
        #endregion

        #region 查询所有收费账号费用
        /// <summary>
        /// 查询所有收费账号费用
        /// </summary>
        public List<YgCltFlowFee> SelectYgCltFlowFee()
        {
            List<YgCltFlowFee> POList = new List<YgCltFlowFee>();
            try
            {
                // Only the table name is set, so the query is not filtered and covers the whole
                // YgCltFlowFee table.
                Condition co = new Condition();
                co.TableName = "YgCltFlowFee";

                AtsMsg<List<YgCltFlowFee>> atsResultMsg =
                    iygCltFlowFeeDALServer.Select(co);
                if (WebServicesHelper.CheckResult(atsResultMsg.Header, true))
                {
                    POList = atsResultMsg.Body;
                }
            }
            catch (Exception ex)
            {
                // Errors in this method go to the console rather than to LogHelper.
                Console.WriteLine(ex.Message);
            }

            // A reply can pass the header check and still carry a null body, so this guard keeps
            // the return value non-null.
            if (POList == null)
            {
                POList = new List<YgCltFlowFee>();
            }

            return POList;
        }
        #endregion

        #region 按照条件计算分页的数量
        /// <summary>
        /// 按照条件计算分页的数量
        /// </summary>
        /// <param name="co">查询条件（参数化）</param>
        /// <returns>返回查询到的总行数</returns>
        public int SelectYgCltFlowFeeCount(Condition co)
        {
            int counts = 0;
            try
            {
                // The total is read from the "Counts" key of the reply body. A missing key or a
                // null body throws, the exception is caught, and the method returns 0.
                AtsMsg<Dictionary<string, int>> atsResultMsg =
                    iygCltFlowFeeDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(atsResultMsg.Header, true))
                {
                    // For example, a body holding Counts = 37 makes the method return 37.
                    counts = atsResultMsg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            return counts;

        }
        #endregion

        #region 按照条件查询分页
        /// <summary>
        /// 按照条件查询分页
        /// </summary>
        /// <param name="co">查询条件（参数化）</param>
        /// <returns>返回查询到的表</returns>
        public List<YgCltFlowFee> SelectYgCltFlowFeePage(Ats.Foundation.Condition.Condition co)
        {
            List<YgCltFlowFee> POList = new List<YgCltFlowFee>();
            try
            {
                // The condition is passed on unchanged, so the caller sets the table, filters and
                // paging. Giving this method and SelectYgCltFlowFeeCount the same filters yields
                // one page and the overall total.
                AtsMsg<List<YgCltFlowFee>> atsResultMsg =
                iygCltFlowFeeDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(atsResultMsg.Header, true))
                {
                    POList = atsResultMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            // Same null-body guard as in SelectYgCltFlowFee.
            if (POList == null)
            {
                POList = new List<YgCltFlowFee>();
            }

            return POList;

        }
        #endregion

        #region 根据Shortname查询收费账号费用
        /// <summary>
        /// 根据Shortname查询收费账号费用
        /// </summary>
        /// <param name="shortName">Shortname值</param>
        public YgCltFlowFee SelectYgCltFlowFeeByShortName(string shortName)
        {
            // Stays null when nothing is found, so null means no match, a blank argument or a
            // failed query.
            YgCltFlowFee po = null;
            List<YgCltFlowFee> POList = new List<YgCltFlowFee>();
            // A null or empty shortName skips the query entirely and returns null.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition co = new Condition();
                    co.TableName = "YgCltFlowFee";
                    // The given value is matched against the Bank column.
                    co.AndCondition("Bank", shortName, ConditionOperator.Equal, false);
                    AtsMsg<List<YgCltFlowFee>> atsResultMsg = iygCltFlowFeeDALServer.Select(co);
                    if (WebServicesHelper.CheckResult(atsResultMsg.Header, true))
                    {
                        POList = atsResultMsg.Body;
                    }
                  
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // Only the first row the DAL returns is kept; any further matches are dropped.
            if (POList != null && POList.Count != 0)
            {
                po = POList[0];
            }

            return po;
        }
        #endregion

        #region  根据param获取指定参数列表值集
        /// <summary>
        /// 根据param获取指定参数列表值集
        /// </summary>
        /// <returns></returns>
        public List<Adbchoicesvalues> GetAdbchoicesvaluesByParam(string param)
        {
            List<Adbchoicesvalues> list = new List<Adbchoicesvalues>();
            try
            {
                // param is passed through as-is. Any exception leaves the empty list created above
                // in place.
                list = iAdbChoices.GetAdbchoicesvalues(param);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            // Replaces a null result from GetAdbchoicesvalues, so callers can always enumerate the
            // result.
            if (list == null)
            {
                list = new List<Adbchoicesvalues>();
            }


            return list;

        }
        #endregion



        #region 查询币种
        /// <summary>
        /// 查询币种
        /// </summary>
        public List<YgCurrency> SelectYgCurrency()
        {
            List<YgCurrency> POList = new List<YgCurrency>();
            try
            {
                // No filter is added, so every YgCurrency row is requested.
                Condition co = new Condition();
                co.TableName = "YgCurrency";

                AtsMsg<List<YgCurrency>> atsResultMsg =
                    iYgCurrencyDALServer.Select(co);
                if (WebServicesHelper.CheckResult(atsResultMsg.Header, true))
                {
                    POList = atsResultMsg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (POList == null)
            {
                POList = new List<YgCurrency>();
            }

            return POList;
        }

        /// <summary>
        /// Returns every row whose Account, Bank, Ccy and BorderType equal those of po, which are
        /// the same keys Update and Delete match on. An empty list means no row matched, po was
        /// null, or the query failed.
        /// </summary>
        public List<YgCltFlowFee> SelectYgCltFlowFeeByPo(YgCltFlowFee po)
        {
            List<YgCltFlowFee> POList = new List<YgCltFlowFee>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YgCltFlowFee";

                // A null po throws on this first access. The exception is written to the console,
                // and an empty list is returned.
                co.AndCondition("Account", po.Account, ConditionOperator.Equal, false);
                co.AndCondition("Bank", po.Bank, ConditionOperator.Equal, false);
                co.AndCondition("Ccy", po.Ccy, ConditionOperator.Equal, false);
                co.AndCondition("BorderType", po.BorderType, ConditionOperator.Equal, false);

                AtsMsg<List<YgCltFlowFee>> atsResultMsg =
                    iygCltFlowFeeDALServer.Select(co);
                if (WebServicesHelper.CheckResult(atsResultMsg.Header, true))
                {
                    POList = atsResultMsg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // Same null-body guard as in the other list queries, so the result is never null.
            if (POList == null)
            {
                POList = new List<YgCltFlowFee>();
            }

            return POList;
        }

        #endregion

        #region 查询YmClient信息
        /// <summary>
        /// 查询YmClient信息
        /// </summary>
        public List<YmClient> SelectYmClient()
        {
            List<YmClient> POList = new List<YmClient>();
            try
            {
                // No filter is added, so all YmClient rows are requested.
                Condition co = new Condition();
                co.TableName = "YmClient";

                AtsMsg<List<YmClient>> atsResultMsg =
                    iymClientDALServer.Select(co);
                if (WebServicesHelper.CheckResult(atsResultMsg.Header, true))
                {
                    POList = atsResultMsg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // Same null-body guard as in the other list queries, so the result is never null.
            if (POList == null)
            {
                POList = new List<YmClient>();
            }

            return POList;
        }
        #endregion 
    }
}
