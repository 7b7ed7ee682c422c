/*
 * Wraps each report and parameter operation of an injected data-access server so callers get a
 * boolean, a list, a count or a single object instead of exceptions or raw responses. Every method
 * makes one call on the server held in ihrMiddleReportDALServer and checks the response header
 * with WebServicesHelper.CheckResult before it uses the body. The IHrMiddleReportDALServer
 * property must therefore be set before any method runs. On a thrown exception or a rejected
 * header, write methods return false and queries return an empty list, zero or null. Errors go to
 * LogHelper, except in three list queries, which write the message to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.RiskManager;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.RiskManager;
namespace Brivalin.Plugin.Quariro.Rk.MiddleManage
{
    /// <summary>
    /// Holds no state apart from the injected data-access server, so one instance can serve
    /// repeated calls in any order.
    /// </summary>
    public class HrMiddleReportBLLService : BaseBLLService, IHrMiddleReportBLLService
    {
        

        #region 操作

        //属性
        private IHrMiddleReportDALServer ihrMiddleReportDALServer;
        /// <summary>
        /// Injection point for the data-access server; while it is null, each server call throws
        /// NullReferenceException inside its try block and the method returns its failure value.
        /// </summary>
        public IHrMiddleReportDALServer IHrMiddleReportDALServer
        {
            get
            {
                return ihrMiddleReportDALServer;
            }
            set
            {
                ihrMiddleReportDALServer = value;
            }
        }
        /// <summary>
        /// 增加报表
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Insert_HrMiddleReport(HrMiddleReport po)
        {
            // Stays false unless the insert's response header passes CheckResult; an exception
            // from the server is logged and also leaves it false.
            bool result = false;
            try
            {
                AtsMsg<HrMiddleReport> am = ihrMiddleReportDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(am.Header, true))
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
        /// 批量增加参数
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool Insert_batchHrMiddleParameter(List<HrMiddleParameter> list)
        {
            bool result = false;
            try
            {
                // The whole list goes to the server in one call, so the result is a single true or
                // false for the batch, not one per item.
                AtsMsg<HrMiddleParameter> am = ihrMiddleReportDALServer.InsertBatchHrMiddleParameter(list);
                if (WebServicesHelper.CheckResult(am.Header, true))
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
        /// 删除报表
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Delete_HrMiddleReport(HrMiddleReport po)
        {
            bool result = false;
            try
            {
                Condition co = new Condition();
                co.TableName = "HrMiddleReport";
                AtsMsg<HrMiddleReport> am = ihrMiddleReportDALServer.Delete(co);
                // A header rejected by CheckResult leaves result false, the same value a thrown
                // exception gives, so callers cannot tell the two apart.
                if (WebServicesHelper.CheckResult(am.Header, true))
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
        /// 更新报表
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>

        public bool Update_HrMiddleReport(HrMiddleReport po)
        {
            bool result = false;
            try
            {
                Condition co = new Condition();
                co.TableName = "HrMiddleReport";
                // Sends the report object together with a table-scoped Condition; success depends
                // only on the response header.
                AtsMsg<HrMiddleReport> am = ihrMiddleReportDALServer.Update(po, co);
                if (WebServicesHelper.CheckResult(am.Header, true))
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
        /// 查询报表
        /// </summary>
        /// <returns></returns>
        public List<HrMiddleReport> SelectHrMiddleReport()
        {
            List<HrMiddleReport> list = new List<HrMiddleReport>();
            try
            {
                Condition co = new Condition();
                co.TableName = "HrMiddleReport";
                // On a rejected header the initial empty list is kept, and the exception path
                // keeps it too.
                AtsMsg<List<HrMiddleReport>> am = ihrMiddleReportDALServer.Select( co);
                if (WebServicesHelper.CheckResult(am.Header, true))
                {
                    list = am.Body;
                }
            }
            catch (Exception ex)
            {
                // Failures here are written to the console rather than to LogHelper.
                Console.WriteLine(ex.Message);
            }
            // Covers a passed header whose Body is null, so callers always receive a non-null
            // list.
            if (list == null) list = new List<HrMiddleReport>();
            return list;
        }

        /// <summary>
        /// selectHrCloseMaxRatio
        /// </summary>
        /// <returns></returns>
        public List<HrCloseMaxRatio> selectHrCloseMaxRatio()
        {
            List<HrCloseMaxRatio> list = new List<HrCloseMaxRatio>();

            try
            {
                // The server call takes no condition; filtering, if any, is decided on the server
                // side.
                AtsMsg<List<HrCloseMaxRatio>> am = ihrMiddleReportDALServer.selectHrCloseMaxRatio();
                if (WebServicesHelper.CheckResult(am.Header, true))
                {
                    list = am.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // Same null guard as the other list queries, keeping the non-null list result.
            if (list == null) list = new List<HrCloseMaxRatio>();
            return list;
        }

        /// <summary>
        /// selectHrMiddleParameter
        /// </summary>
        /// <returns></returns>
        public List<HrMiddleParameter> selectHrMiddleParameter()
        {
            List<HrMiddleParameter> list = new List<HrMiddleParameter>();

            try
            {
                AtsMsg<List<HrMiddleParameter>> am = ihrMiddleReportDALServer.selectHrMiddleParameter();
                if (WebServicesHelper.CheckResult(am.Header, true))
                {
                    list = am.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (list == null) list = new List<HrMiddleParameter>();
            return list;
        }
        /// <summary>
        /// 查询报表个数
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>

        public int SelectHrMiddleReportCount(Condition co)
        {
            int count = 0;

            try
            {
                // The server answers with a dictionary, and the total is read from its Counts key.
                AtsMsg<Dictionary<string, int>> dic = ihrMiddleReportDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(dic.Header, true))
                {
                    // A missing Counts key throws KeyNotFoundException and a null Body throws
                    // NullReferenceException; both are caught and leave count at 0, so 0 means
                    // either no rows or a failure.
                    count = dic.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return count;
        }
        /// <summary>
        /// 分页查询报表
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        public List<HrMiddleReport> SelectHrMiddleReportPage(Condition co)
        {
            List<HrMiddleReport> list = new List<HrMiddleReport>();

            try
            {
                // Paging settings travel inside co, which is passed through unchanged; this method
                // adds no table name of its own.
                AtsMsg<List<HrMiddleReport>> dic = ihrMiddleReportDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(dic.Header, true))
                {
                    list = dic.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null) list = new List<HrMiddleReport>();
            return list;
        }
        /// <summary>
        /// 查询单个
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public HrMiddleReport SelectHrMiddleReportByShortName(string shortName)
        {
            // Returns null when shortName is null or empty (no server call is made), when the
            // query fails, or when it yields no rows; otherwise it returns the first row of the
            // result.
            HrMiddleReport hmr = null;
            List<HrMiddleReport> listHrMiddleReport = new List<HrMiddleReport>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition co = new Condition();
                    co.TableName = "HrMiddleReport";
                    AtsMsg<List<HrMiddleReport>> temp = ihrMiddleReportDALServer.Select( co);
                    if (WebServicesHelper.CheckResult(temp.Header, true))
                    {
                        listHrMiddleReport = temp.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // The null test covers a passed header that carried a null Body.
            if (listHrMiddleReport != null && listHrMiddleReport.Count != 0)
            {
                hmr = listHrMiddleReport[0];
            }
            return hmr;
        }
        #endregion
    }
}
