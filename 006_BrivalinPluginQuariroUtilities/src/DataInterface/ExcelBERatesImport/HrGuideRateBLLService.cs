/*
 * Wraps two injected data-access servers with business methods for the HrGuideRate table and for a
 * list of currency pairs. Each method builds a Condition naming the table, or takes one from the
 * caller, then calls the server. It accepts the reply only when WebServicesHelper.CheckResult
 * passes on its header. Exceptions are caught and logged, or written to the console in
 * SelectHrGuideRate, so callers get false, 0, an empty list or null instead of an error. Both
 * server properties must be set before use, because an unset server throws inside the try and ends
 * up as one of those fallback values.
 */
using Ats.Model.DataManager.MarketData;
using Brivalin.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Brivalin.Common.Core;
using Ats.DAL.Interface.DataManager.MarketData;
using Ats.Foundation.Condition;
using Ats.DAL.Interface.Report;
using Ats.Model;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface.ExcelBERatesImport
{
    public class HrGuideRateBLLService : BaseBLLService,IHrGuideRateBLLService
    {
        /// <summary>
        /// Set through the IHrGuideRateDALServer property, and used by every method except
        /// SelectCurrency.
        /// </summary>
        private IHrGuideRateDALServer ihrGuideRateDALServer;

        public IHrGuideRateDALServer IHrGuideRateDALServer
        {
            get { return ihrGuideRateDALServer; }
            set { ihrGuideRateDALServer = value; }
        }
        /// <summary>
        /// Used only by SelectCurrency.
        /// </summary>
        private IHrXwPositionDALServer ihrXwPositionDALServer;

        public IHrXwPositionDALServer IHrXwPositionDALServer
        {
            get { return ihrXwPositionDALServer; }
            set { ihrXwPositionDALServer = value; }
        }

        /// <summary>
        /// Returns true only when the reply header passes CheckResult; a failed check and an
        /// exception both give false.
        /// </summary>
        public bool Insert_HrGuideRate(HrGuideRate po)
        {
            bool result = false;
            try
            {
                Ats.Foundation.Message.AtsMsg<HrGuideRate> resultMsg = ihrGuideRateDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(resultMsg.Header))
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
        /// The Year filter comes from list[0] alone, so every item is sent under the first item's
        /// year. An empty or null list throws at list[0], which is logged and returns false.
        /// </summary>
        public bool Insert_Batch(List<HrGuideRate> list)
        {
            bool result = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "HrGuideRate";
                condition.AndCondition("Year", list[0].Year, ConditionOperator.Equals, false);
                Ats.Foundation.Message.AtsMsg<List<HrGuideRate>> resultMsg = ihrGuideRateDALServer.UpdateBatch(list, condition);
                if (WebServicesHelper.CheckResult(resultMsg.Header))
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

        public bool Delete_HrGuideRate(HrGuideRate po)
        {
            bool result = false;
            try
            {
                // A null po throws when po.Pair is read; this is caught and logged, so the method
                // returns false.
                Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "HrGuideRate";
                // Matches on Pair and Year, so only po's year of that pair is removed.
                co.AndCondition("Pair", po.Pair, Ats.Foundation.Condition.ConditionOperator.Equals);
                co.AndCondition("Year", po.Year, Ats.Foundation.Condition.ConditionOperator.Equals, false);
                Ats.Foundation.Message.AtsMsg<HrGuideRate> resultMsg = ihrGuideRateDALServer.Delete(co);
                if (WebServicesHelper.CheckResult(resultMsg.Header))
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

        public bool Update_HrGuideRate(HrGuideRate po)
        {
            bool result = false;
            try
            {
                // po supplies both the new values and the Pair/Year filter, so the filter always
                // matches po's own current Pair and Year.
                Condition q = new Condition();
                q.TableName = "HrGuideRate";
                // Like delete, matches on Pair and Year, so only po's year of that pair is updated.
                q.AndCondition("Pair", po.Pair, ConditionOperator.Equals);
                q.AndCondition("Year", po.Year, ConditionOperator.Equals, false);
                Ats.Foundation.Message.AtsMsg<HrGuideRate> resultMsg = ihrGuideRateDALServer.Update(po,q);
                if (WebServicesHelper.CheckResult(resultMsg.Header))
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
        /// A null list skips its filter, so null for both arguments selects every row, while an
        /// empty list still adds an IN condition. For example, one entry in years and null pairs
        /// gives only a Year IN filter. Errors go to the console instead of LogHelper, and a null
        /// body becomes an empty list.
        /// </summary>
        public List<HrGuideRate> SelectHrGuideRate(List<string> years, List<string> pairs)
        {
            List<HrGuideRate> list = new List<HrGuideRate>();
            try
            {
                Condition cond = new Condition();
                cond.TableName = "HrGuideRate";
                if (years != null)
                {
                    cond.AndCondition("Year", years, ConditionOperator.IN);
                }
                if (pairs != null)
                {
                    cond.AndCondition("Pair", pairs, ConditionOperator.IN);
                }
                Ats.Foundation.Message.AtsMsg<List<HrGuideRate>> resultMsg = ihrGuideRateDALServer.Select(cond);
                if (WebServicesHelper.CheckResult(resultMsg.Header))
                {
                    list = resultMsg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (list == null)
            {
                list = new List<HrGuideRate>();
            }
            return list;
        }

        /// <summary>
        /// Passes the caller's condition unchanged, so the caller must set the table and filters.
        /// The result is read from the "Counts" entry; a missing entry throws KeyNotFoundException,
        /// which is logged and gives 0.
        /// </summary>
        public int SelectHrGuideRateCount(Condition co)
        {
            int count = 0;
            try
            {
                Ats.Foundation.Message.AtsMsg<Dictionary<string, int>> resultMsg = ihrGuideRateDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(resultMsg.Header))
                {
                    count = resultMsg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return count;
        }

        /// <summary>
        /// The caller's condition goes to SelectPage as is. A failed check, an exception or a null
        /// body all yield an empty list.
        /// </summary>
        public List<HrGuideRate> SelectHrGuideRatePage(Condition co)
        {
            List<HrGuideRate> list = new List<HrGuideRate>();
            try
            {
                Ats.Foundation.Message.AtsMsg<List<HrGuideRate>> resultMsg = ihrGuideRateDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(resultMsg.Header))
                {
                    list = resultMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
            {
                list = new List<HrGuideRate>();
            }
            return list;
        }

        /// <summary>
        /// A null or empty shortName skips the query and returns null. Only Pair is filtered, so
        /// when that pair has rows for several years, the first row the server returns is chosen.
        /// </summary>
        public HrGuideRate SelectHrGuideRateByShortName(string shortName)
        {
            HrGuideRate product = null;
            List<HrGuideRate> list = new List<HrGuideRate>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition cond = new Condition();
                    cond.TableName = "HrGuideRate";
                    cond.AndCondition("Pair", shortName, ConditionOperator.Equals);
                    Ats.Foundation.Message.AtsMsg<List<HrGuideRate>> resultMsg = ihrGuideRateDALServer.Select(cond);
                    if (WebServicesHelper.CheckResult(resultMsg.Header))
                    {
                        list = resultMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            if (list != null && list.Count > 0)
            {
                product = list[0];
            }
            return product;
        }
        public List<Pair> SelectCurrency()
        {
            // Starts as null so that any failure falls through to the empty list below; the method
            // never returns null.
            List<Pair> list = null;
            try
            {
                Ats.Foundation.Message.AtsMsg<List<Pair>> resultMsg = ihrXwPositionDALServer.SelectCurrency();
                if (WebServicesHelper.CheckResult(resultMsg.Header))
                {
                    list = resultMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
            {
                list = new List<Pair>();
            }
            return list;
        }
    }
}
