/*
 * Wraps a remote data service for HrXwManage records in insert, delete, update, select, count and
 * paging calls that do not throw to the caller. Each method builds or receives a Condition and
 * calls the injected IHrXwManageDALServer. It then passes the reply header to
 * WebServicesHelper.CheckResult and turns a passing reply into a bool, list, count or single
 * record. Exceptions are caught, including those raised when the DAL property was never assigned.
 * The method then returns its default: false, an empty list, zero or null. Delete, update and
 * lookup match rows by Usershortname.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ats.DAL.Interface;
using Ats.Model;
using Ats.DAL.WebService;
using Ats.Foundation.Message;
using Ats.Foundation.Condition;
using Brivalin.Plugin.Quariro.Utilities;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.XW;
using Ats.Model.XW;

namespace Brivalin.Plugin.Quariro.Utilities.XWManage
{
    public class UserManageBLLService : BaseBLLService, IUserManageBLLService
    {



        /// <summary>
        /// Set through the property below before any call; every method uses this one instance and
        /// the class holds no other state.
        /// </summary>
        private IHrXwManageDALServer ihrXwManageDALServer = null;
        public IHrXwManageDALServer IHrXwManageDALServer
        {
            get { return ihrXwManageDALServer; }
            set { ihrXwManageDALServer = value; }
        }



        /// <summary>
        /// 新增
        /// </summary>
        public bool Insert_HrXwManage(HrXwManage po)
        {
            // Stays false unless the reply header passes the check, so a rejected insert and a
            // thrown exception look the same to the caller.
            bool bl = false;
            try
            {
                AtsMsg<HrXwManage> msg = ihrXwManageDALServer.Insert(po);
                bool isAuthenticated = WebServicesHelper.CheckResult(msg.Header, true);
                if (isAuthenticated)
                {
                    bl = true;
                }

            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return bl;
        }

        /// <summary>
        /// 删除
        /// </summary>
        public bool Delete_HrXwManage(HrXwManage po)
        {
            bool bl = false;
            try
            {
                Condition ct = new Condition();
                ct.TableName = "HrXwManage";
                // Only Usershortname of po is read; every row carrying that name is removed,
                // whatever the other fields hold.
                ct.AndCondition("Usershortname", po.Usershortname, ConditionOperator.Equal);

                AtsMsg<HrXwManage> msg = ihrXwManageDALServer.Delete(ct);
                bool isAuthenticated = WebServicesHelper.CheckResult(msg.Header, true);
                if (isAuthenticated)
                {
                    bl = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return bl;
        }


        /// <summary>
        /// 修改
        /// </summary>
        public bool Update_HrXwManage(HrXwManage po)
        {
            bool bl = false;
            try
            {
                Condition ct = new Condition();
                ct.TableName = "HrXwManage";
                ct.AndCondition("Usershortname", po.Usershortname, ConditionOperator.Equal);
                // po supplies both the new values and, through its Usershortname, the rows they
                // are written to.
                AtsMsg<HrXwManage> msg = ihrXwManageDALServer.Update(po, ct);
                bool isAuthenticated = WebServicesHelper.CheckResult(msg.Header, true);
                if (isAuthenticated)
                {
                    bl = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return bl;
        }


        /// <summary>
        /// 全查
        /// </summary>
        public List<HrXwManage> SelectHrXwManage()
        {
            List<HrXwManage> result = new List<HrXwManage>();
            try
            {
                // A Condition with only the table name set puts no filter on the rows.
                Condition ct = new Condition();
                ct.TableName = "HrXwManage";
                AtsMsg<List<HrXwManage>> msg = ihrXwManageDALServer.Select(ct);
                bool isAuthenticated = WebServicesHelper.CheckResult(msg.Header, true);
                if (isAuthenticated)
                {
                    result = msg.Body;
                }
            }
            catch (Exception e)
            {
                // Unlike the other methods, errors here go to the console, not to LogHelper.
                Console.WriteLine(e.Message);
            }

            // A passing reply may still carry a null body; it is swapped for an empty list so
            // callers can iterate without a null check.
            if (result == null)
            {
                result = new List<HrXwManage>();
            }

            return result;
        }


        /// <summary>
        /// 统计条数
        /// </summary>
        public int SelectHrXwManageCount(Ats.Foundation.Condition.Condition co)
        {
            int result = 0;

            try
            {
                // The caller's condition is passed through unchanged; this service adds no table
                // name or filter to it.
                AtsMsg<Dictionary<string, int>> msg = ihrXwManageDALServer.SelectCount(co);
                bool isAuthenticated = WebServicesHelper.CheckResult(msg.Header, true);
                if (isAuthenticated)
                {
                    // The count comes from the Counts entry of the reply body; if that key is
                    // absent the indexer throws, the error is logged and 0 is returned.
                    result = msg.Body["Counts"];
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return result;
        }



        /// <summary>
        /// 分页
        /// </summary>
        public List<HrXwManage> SelectHrXwManagePage(Ats.Foundation.Condition.Condition co)
        {
            List<HrXwManage> result = new List<HrXwManage>();
            try
            {

                // Page position and size are whatever co carries; nothing is added here.
                AtsMsg<List<HrXwManage>> msg = ihrXwManageDALServer.SelectPage(co);
                bool isAuthenticated = WebServicesHelper.CheckResult(msg.Header, true);
                if (isAuthenticated)
                {
                    result = msg.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }

            if (result == null)
            {
                result = new List<HrXwManage>();
            }

            return result;
        }


        /// <summary>
        /// 根据账号查询
        /// </summary>
        public HrXwManage SelectHrXwManageByShortName(string shortName)
        {
            HrXwManage hrXwmanage = null;
            List<HrXwManage> list = new List<HrXwManage>();
            // A null or empty name skips the remote call and returns null.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition ct = new Condition();
                    ct.TableName = "HrXwManage";
                    ct.AndCondition("Usershortname", shortName, ConditionOperator.Equal);
                    AtsMsg<List<HrXwManage>> msg = ihrXwManageDALServer.Select(ct);
                    bool isAuthenticated = WebServicesHelper.CheckResult(msg.Header, true);
                    if (isAuthenticated)
                    {
                        list = msg.Body;

                    }
                }
                catch (Exception e)
                {
                    Brivalin.Common.LogHelper.Error(e.Message);
                }
            }
            // With several matching rows the first in reply order is returned; a failed check or
            // no match leaves null.
            if (list != null && list.Count != 0)
            {
                hrXwmanage = list[0];

            }
            return hrXwmanage;
        }







    }
}
