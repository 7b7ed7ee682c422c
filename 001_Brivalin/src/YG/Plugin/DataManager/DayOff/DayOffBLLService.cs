/*
 * Wraps two data-access services, one for the YmCalender table and one for YgSymbol, as insert,
 * delete, update and query methods for the page. Each method builds or takes a Condition, calls
 * the matching DAL method, and accepts the response only when WebServicesHelper.CheckResult
 * approves its header. Exceptions are caught inside every method, so callers get false, an empty
 * list, zero or null instead of an exception. Both DAL services are set through the public
 * properties; if one is unset, its calls throw inside the try block and end up with the failure
 * value.
 */
using System;
using System.Collections.Generic;
using Ats.DAL.Interface.DataManager.StaticData;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;
using Ats.Model.DataManager.StaticData;

using Ats.Foundation.Message;
using System.Data;
using Brivalin.Common;
using Ats.DAL.Interface.YG;
using Ats.Model.YG;

namespace Brivalin.YG.Plugin.DataManager.DayOff
{
    /// <summary>
    /// 页面业务处理层实现
    /// </summary>
    public class DayOffBLLService : BaseBLLService, IDayOffBLLService
    {
        #region 构造和属性

        /// <summary>
        /// Backing fields for the injected DAL services, exposed through the properties below and
        /// used by every method.
        /// </summary>
        IYmCalenderDALServer iymCalenderDALServer;
        IYgSymbolDALServer iYgSymbolDALServer;

        #endregion


        public IYmCalenderDALServer IYmCalenderDALServer
        {
            get { return iymCalenderDALServer; }
            set { iymCalenderDALServer = value; }

        }
        public IYgSymbolDALServer IYgSymbolDALServer
        {
            get { return iYgSymbolDALServer; }
            set { iYgSymbolDALServer = value; }

        }

        /// <summary>
        /// Returns true only when the insert response header passes CheckResult; a failed header or
        /// any exception gives false, and the exception is logged.
        /// </summary>
        public bool Insert_YmCalender(YmCalender po)
        {
            bool ok = false;
            try
            {
                AtsMsg<YmCalender> msg = iymCalenderDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return ok;
        }

        /// <summary>
        ///辅助器——日期设置——中国年假——删除
        /// </summary>
        public bool Delete_YmCalender(YmCalender po)
        {
            bool ok = false;
            try
            {
                // Only CalenderId is used as the filter, so every other field of po is ignored
                // when deleting.
                Condition co = new Condition();
                co.TableName = "YmCalender";
                co.AndCondition("CalenderId", po.CalenderId);
                AtsMsg<YmCalender> msg = iymCalenderDALServer.Delete(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return ok;
        }


        /// <summary>
        ///辅助器——日期设置——中国年假——更新
        /// </summary>
        public bool Update_YmCalender(YmCalender po)
        {
            bool ok = false;
            try
            {
                Condition co = new Condition();
                co.TableName = "YmCalender";
                // The row is matched by po's own CalenderId, so this method cannot change the key
                // of an existing row.
                co.AndCondition("CalenderId", po.CalenderId);
                AtsMsg<YmCalender> msg = iymCalenderDALServer.Update(po, co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return ok;
        }


        /// <summary>
        ///辅助器——日期设置——中国年假——查询
        /// </summary>
        public List<YmCalender> SelectYmCalender(Condition co)
        {
            List<YmCalender> listpo = new List<YmCalender>();
            try
            {
                // A null condition becomes an empty one, so the query returns every row of the
                // table.
                if (co == null)
                {
                    co = new Condition();
                }

                // TableName is always overwritten, even if the caller set a different table.
                co.TableName = "YmCalender";
                AtsMsg<List<YmCalender>> msg = iymCalenderDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    listpo = msg.Body;
                }
            }
            catch (Exception ex)
            {
                // Errors here are written to the console rather than through LogHelper, and the
                // method falls through to return an empty list.
                Console.WriteLine(ex.Message);
            }

            // A successful header can still carry a null body, so callers always get a non-null
            // list.
            if (listpo == null)
            {
                listpo = new List<YmCalender>();
            }
            return listpo;
        }

        /// <summary>
        ///辅助器——日期设置——中国年假——查询数量
        /// </summary>
        public int SelectYmCalenderCount(Condition co)
        {
            int num = 0;
            try
            {
                // Unlike SelectYmCalender, this neither sets TableName nor replaces a null
                // condition, so the caller's Condition must already name the table. A body without
                // the "Counts" key throws KeyNotFoundException, which is caught, and 0 is
                // returned.
                AtsMsg<Dictionary<string, int>> msg = iymCalenderDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    num = msg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return num;
        }
        /// <summary>
        ///辅助器——日期设置——中国年假——查询页面
        /// </summary>
        public List<YmCalender> SelectYmCalenderPage(Condition co)
        {
            List<YmCalender> listpo = new List<YmCalender>();
            try
            {
                // The caller's condition is passed through unchanged, so table name and paging
                // settings must already be on it.
                AtsMsg<List<YmCalender>> msg = iymCalenderDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    listpo = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (listpo == null)
            {
                listpo = new List<YmCalender>();
            }
            return listpo;
        }

        /// <summary>
        ///辅助器——日期设置——中国年假——查询某一ID
        /// </summary>
        public YmCalender SelectYmCalenderByShortName(string shortName)
        {
            YmCalender po = null;
            List<YmCalender> listpo = new List<YmCalender>();
            // A null or empty shortName skips the query entirely and the method returns null.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition co = new Condition();
                    co.TableName = "YmCalender";
                    // The argument is matched against the CalenderId column.
                    co.AndCondition("CalenderId", shortName);
                    AtsMsg<List<YmCalender>> msg = iymCalenderDALServer.Select(co);
                    if (WebServicesHelper.CheckResult(msg.Header))
                    {
                        listpo = msg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // When several rows match, only the first is returned; no match or a failed query
            // gives null.
            if (listpo != null && listpo.Count > 0)
            {
                po = listpo[0];
            }
            return po;
        }


        /// <summary>
        ///辅助器——日期设置——考勤符号——查询
        /// </summary>
        public List<YgSymbol> SelectYgSymbol()
        {
            List<YgSymbol> listpo = new List<YgSymbol>();
            try
            {
                // No filter is added, so every row of YgSymbol is returned.
                Condition co = new Condition();
                co.TableName = "YgSymbol";
                AtsMsg<List<YgSymbol>> msg = iYgSymbolDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    listpo = msg.Body;
                }
            }
            catch (Exception ex)
            {
                // As in SelectYmCalender, failures go to the console and an empty list is
                // returned.
                Console.WriteLine(ex.Message);
            }

            if (listpo == null)
            {
                listpo = new List<YgSymbol>();
            }
            return listpo;
        }
    }
}
