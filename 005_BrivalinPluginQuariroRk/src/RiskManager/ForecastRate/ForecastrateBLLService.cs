/*
 * Wraps the injected forecast-rate data-access server in business methods that build Condition
 * objects on the "Forecastrate" table and turn each reply into a plain result. Each method checks
 * the reply header with WebServicesHelper.CheckResult and catches any exception, returning a
 * fallback (false, 0, an empty list or null) instead of throwing. Rows are matched on the Pair
 * column, so Pair serves as the key for delete, update and single lookups. The
 * IForecastrateDALServer property must be set first; otherwise each call that reaches the server
 * fails inside its try and gets the fallback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.DAL.Interface.RiskManager;
using Ats.Model.RiskManager;
using Brivalin.Common;
using Brivalin.Common.Core;
namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate
{
    public class ForecastrateBLLService : BaseBLLService, IForecastrateBLLService
    {
        private IForecastrateDALServer iforecastrateDALServer;

        /// <summary>
        /// Setter injection point for the data-access server; nothing here assigns it, so the owner
        /// must set it before any method is called.
        /// </summary>
        public IForecastrateDALServer IForecastrateDALServer
        {
            get { return iforecastrateDALServer; }
            set { iforecastrateDALServer = value; }
        }
        /// <summary>
        /// 插入
        /// </summary>
        public bool Insert_Forecastrate(Forecastrate po)
        {
            bool result = false;
            try
            {
                AtsMsg<Forecastrate> atsMsg = iforecastrateDALServer.Insert(po);
                // Success is reported only when CheckResult accepts the header; a rejected header
                // and a thrown exception both give false.
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return result;
        }
        /// <summary>
        /// 删除
        /// </summary>
        public bool Delete_Forecastrate(Forecastrate po)
        {
            bool result = false;
            try
            {
                Condition co = new Condition();
                co.TableName = "Forecastrate";
                // Targets rows by Pair only; a null po throws here, is caught and logged, and the
                // method returns false.
                co.AndCondition("Pair", po.Pair, ConditionOperator.Equal, false);

                AtsMsg<Forecastrate> atsMsg = iforecastrateDALServer.Delete(co);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return result;
        }
        /// <summary>
        /// 修改
        /// </summary>
        public bool Update_Forecastrate(Forecastrate po)
        {
            bool result = false;
            try
            {
                Condition co = new Condition();
                co.TableName = "Forecastrate";
                co.AndCondition("Pair", po.Pair, ConditionOperator.Equal, false);

                // The filter uses po.Pair, so this method cannot rename a Pair: it would look for
                // rows under the new value, not the old one.
                AtsMsg<Forecastrate> atsMsg = iforecastrateDALServer.Update(po, co);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return result;
        }

        public bool UpdateA_Forecastrate(List<Forecastrate> forecastrates)
        {
            bool result = false;
            try
            {
                Condition co = new Condition();
                // No filter is added, so which stored rows each list item updates is decided by
                // UpdateBatch.
                co.TableName = "Forecastrate";

                AtsMsg<List<Forecastrate>> atsmsg = iforecastrateDALServer.UpdateBatch(forecastrates, co);

                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
                return result;
        }
        /// <summary>
        /// 查询
        /// </summary>
        public List<Forecastrate> SelectForecastrate()
        {
            List<Forecastrate> list = new List<Forecastrate>();
            try
            {
                Condition co = new Condition();
                co.TableName = "Forecastrate";
                AtsMsg<List<Forecastrate>> atsMsg = iforecastrateDALServer.Select(co);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    // Body can be null even when the header passes; the check below swaps it for
                    // an empty list, so callers never get null.
                    list = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this failure is written to the console, not to
                // LogHelper.
                Console.WriteLine(ex.Message);
            }
            if (list == null)
            {
                list = new List<Forecastrate>();
            }
            return list;
        }
        /// <summary>
        /// 计算总数
        /// </summary>
        public int SelectForecastrateCount(Condition co)
        {
            int count = 0;
            try
            {
                // The count is read from the "Counts" key of the reply body; a missing key or a
                // null body throws, is logged, and yields 0.
                AtsMsg<Dictionary<string, int>> atsMsg = iforecastrateDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    count = atsMsg.Body["Counts"];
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
        public List<Forecastrate> SelectForecastratePage(Condition co)
        {
            List<Forecastrate> list = new List<Forecastrate>();
            try
            {
                // Table, filters and paging all come from the caller's Condition; this method adds
                // nothing to it.
                AtsMsg<List<Forecastrate>> atsMsg = iforecastrateDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    list = atsMsg.Body;
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
            {
                list = new List<Forecastrate>();
            }
            return list;
        }
        /// <summary>
        /// 查询
        /// </summary>
        public Forecastrate SelectForecastrateByShortName(string shortName)
        {
            Forecastrate po = null;
            List<Forecastrate> list = new List<Forecastrate>();
            // A null or empty name skips the query entirely and returns null without touching the
            // server.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition co = new Condition();
                    co.TableName = "Forecastrate";
                    co.AndCondition("Pair", shortName , ConditionOperator.Equal, false);
                    AtsMsg<List<Forecastrate>> atsMsg = iforecastrateDALServer.Select(co);
                    if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                    {
                        list = atsMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            if (list != null && list.Count>0)
            {
                // When several rows share the Pair, only the first one returned is used; no match,
                // a failed check or an error gives null.
                po = list[0];
            }
            return po;
        }

        /// <summary>
        /// Same as SelectForecastrateByShortName, but Lastupdatetime must also equal the given
        /// value exactly; a null Lastupdatetime goes into the condition as it is.
        /// </summary>
        public Forecastrate SelectFrByShortNameandLastupdatetime(string shortName,DateTime? Lastupdatetime)
        {
            Forecastrate po = null;
            List<Forecastrate> list = new List<Forecastrate>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition co = new Condition();
                    co.TableName = "Forecastrate";
                    co.AndCondition("Pair", shortName, ConditionOperator.Equal, false);
                    co.AndCondition("Lastupdatetime", Lastupdatetime, ConditionOperator.Equal, false);
                    AtsMsg<List<Forecastrate>> atsMsg = iforecastrateDALServer.Select(co);
                    if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                    {
                        list = atsMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            if (list != null && list.Count > 0)
            {
                po = list[0];
            }
            return po;
        }
    }
}
