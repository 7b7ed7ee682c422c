/*
 * Wraps an injected data-access server for Multipossensitivity records with insert, delete,
 * update, count and query methods. Each method builds a Condition on the "Multipossensitivity"
 * table, keyed by Shortname where one record is targeted, or takes a caller-supplied Condition. It
 * then calls the server and checks the returned message header with WebServicesHelper.CheckResult
 * before trusting the body. The DAL server must be assigned through its property before any call.
 * Exceptions from the server calls are caught inside each method, which then returns false, 0, an
 * empty list or null instead of throwing.
 */
using System;
using System.Collections.Generic;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.RiskManager;
using Ats.Foundation.Message;
using Ats.Foundation.Condition;
using Ats.Model.RiskManager;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.SensitivityAnalysis
{
    public class SensitivityAnalysisBLLService : BaseBLLService, ISensitivityAnalysisBLLService
    {
        #region DAL接口

        /// <summary>
        /// Shared by every method and used without a null check, so an unset server raises a
        /// NullReferenceException inside each try block and the method returns its failure value.
        /// </summary>
        IMultipossensitivityDALServer imultipossensitivityDALServer = null;
        public IMultipossensitivityDALServer IMultipossensitivityDALServer
        {
            set { imultipossensitivityDALServer = value; }
            get { return imultipossensitivityDALServer; }
        }

        #endregion

        #region 数据逻辑
        #region 情景分析

        /// <summary>
        /// 插入情景分析
        /// </summary>
        /// <param name="po">情景分析</param>
        /// <returns>插入成功返回true,失败返回false.</returns>
        public bool Insert_Multipossensitivity(Multipossensitivity po)
        {
            bool bResult = false;

            try
            {
                AtsMsg<Multipossensitivity> result = imultipossensitivityDALServer.Insert(po);
                // Success depends only on the header passing CheckResult; the body returned by
                // Insert is not examined.
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return bResult;
        }

        /// <summary>
        /// 删除情景分析
        /// </summary>
        /// <param name="po">情景分析</param>
        /// <returns>删除成功返回true,失败返回false.</returns>
        public bool Delete_Multipossensitivity(Multipossensitivity po)
        {
            bool bResult = false;

            try
            {
                //创建查询条件
                Condition condition = new Condition();
                condition.TableName = "Multipossensitivity";
                // Rows are matched by the record's Shortname alone, so po must be non-null; a null
                // po throws inside the try and the method returns false.
                condition.AndCondition("Shortname", po.Shortname, (ConditionOperator)0, false);

                //删除
                AtsMsg<Multipossensitivity> result = imultipossensitivityDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return bResult;
        }

        /// <summary>
        /// 更新情景分析
        /// </summary>
        /// <param name="po">情景分析</param>
        /// <returns>更新成功返回true,失败返回false.</returns>
        public bool Update_Multipossensitivity(Multipossensitivity po)
        {
            bool bResult = false;

            try
            {
                //创建查询条件
                Condition condition = new Condition();
                condition.TableName = "Multipossensitivity";
                // The same Shortname condition picks the rows to overwrite with po, so the
                // Shortname in po identifies the target and cannot be changed by this call.
                condition.AndCondition("Shortname", po.Shortname, (ConditionOperator)0, false);

                //更新
                AtsMsg<Multipossensitivity> result = imultipossensitivityDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return bResult;
        }

        /// <summary>
        /// 查询情景分析
        /// </summary>
        /// <returns>查询成功返回情景分析,失败返回空列表.</returns>
        public List<Multipossensitivity> SelectMultipossensitivity()
        {
            List<Multipossensitivity> list = new List<Multipossensitivity>();
            try
            {
                //创建查询条件
                Condition condition = new Condition();
                // No filter is added, so the query reads every row of the table.
                condition.TableName = "Multipossensitivity";

                AtsMsg<List<Multipossensitivity>> result = imultipossensitivityDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    list = result.Body;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, the exception message here goes to the console rather
                // than LogHelper.
                Console.WriteLine(ex.Message);
            }

            // A header that passes the check with a null body would otherwise leak null; this
            // keeps the promise of a non-null, possibly empty list.
            if (list == null)
                list = new List<Multipossensitivity>();

            return list;
        }

        /// <summary>
        /// 查询指定条件下情景分析记录数
        /// </summary>
        /// <param name="co">查询条件</param>
        /// <returns>查询成功返回情景分析记录数,失败返回0.</returns>
        public int SelectMultipossensitivityCount(Condition co)
        {
            int nCount = 0;
            try
            {
                // The condition is passed through unchanged, so the caller must set the table name
                // and any filters.
                AtsMsg<Dictionary<string, Int32>> result = imultipossensitivityDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    // The count is read from the "Counts" key; if the body lacks that key, the
                    // lookup throws, is logged, and 0 is returned.
                    nCount = result.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            return nCount;
        }

        /// <summary>
        /// 查询指定条件情景分析
        /// </summary>
        /// <param name="co">查询条件</param>
        /// <returns>查询成功返回指定情景分析,失败返回空列表.</returns>
        public List<Multipossensitivity> SelectMultipossensitivityPage(Condition co)
        {
            List<Multipossensitivity> list = new List<Multipossensitivity>();
            try
            {
                // The caller's condition is passed unchanged and must carry the table name and
                // paging settings the server expects.
                AtsMsg<List<Multipossensitivity>> result = imultipossensitivityDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    list = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            // This guards against a successful header carrying a null body, as in
            // SelectMultipossensitivity.
            if (list == null)
                list = new List<Multipossensitivity>();

            return list;
        }

        /// <summary>
        /// 通过Shortname查询情景分析
        /// </summary>
        /// <param name="shortName">情景分析shortname</param>
        /// <returns>查询情景分析,失败返回null.</returns>
        public Multipossensitivity SelectMultipossensitivityByShortName(string shortName)
        {
            Multipossensitivity result = null;
            List<Multipossensitivity> list = new List<Multipossensitivity>();

            // A null or empty shortName skips the query entirely, leaving the list empty, so the
            // method returns null.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    //创建查询条件
                    Condition condition = new Condition();
                    condition.TableName = "Multipossensitivity";
                    condition.AndCondition("Shortname", shortName, (ConditionOperator)0, false);

                    AtsMsg<List<Multipossensitivity>> outOption = imultipossensitivityDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(outOption.Header, true))
                    {
                        list = outOption.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }

            // Both a null body and a query with no rows end here with the result still null.
            if (list != null && list.Count > 0)
            {
                // When several rows share the Shortname, only the first one returned by the server
                // is used.
                result = list[0];
            }

            return result;
        }
        #endregion
        #endregion
    }
}
