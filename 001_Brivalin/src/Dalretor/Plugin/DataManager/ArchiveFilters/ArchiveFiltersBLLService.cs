/*
 * Exposes archive filter groups, their filters, the users and groups tied to a group, blender feed
 * groups and offer grouping rows through methods that each forward to one data-access server and
 * unwrap its response. Every method passes the response header to WebServicesHelper.CheckResult
 * and uses the body only when that check passes. Every DAL call and header check runs inside a try
 * block that catches any exception. Query methods hand back an empty list in place of a failure or
 * a null body, the insert, update and delete methods return false, and the single-group lookup
 * returns null. The servers are set through public properties and must be assigned before the
 * methods that use them are called; an unassigned server surfaces as a caught exception and the
 * default result.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.Blender;
using Ats.DAL.Interface.DataManager;
using Ats.Model;
using Ats.Model.Blender;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.Dalretor.Plugin.DataManager.ArchiveFilters
{
    public class ArchiveFiltersBLLService : BaseBLLService,IArchiveFiltersBLLService
    {
        /// <summary>
        /// Backing field for the property below; GetBlenderFeedGroup is the method that reads it.
        /// </summary>
        private IBlenderFeedGroupDALServer blenderFeedGroupDALServer;
        public IBlenderFeedGroupDALServer IBlenderFeedGroupDALServer
        {
            get { return this.blenderFeedGroupDALServer; }
            set { this.blenderFeedGroupDALServer = value; }
        }


        /// <summary>
        /// Backing field read by GetOfrGrpgTbl.
        /// </summary>
        IOfrGrpgTblDALServer ofrGrpgTblDALServer;

        /// <summary>
        /// blender 
        /// </summary>
        public IOfrGrpgTblDALServer IOfrGrpgTblDALServer
        {
            get { return this.ofrGrpgTblDALServer; }
            set { this.ofrGrpgTblDALServer = value; }
        }

     

        /// <summary>
        /// Serves the group insert, update, delete and select calls, the lookup by short name, and
        /// the user and group lists.
        /// </summary>
        IDalreTorAFiltersGroupDALServer dalreTorAFiltersGroupDALServer;
        /// <summary>
        /// Serves the batch filter update and the lookup of filters by group short name.
        /// </summary>
        IDalreTorAFiltersDALServer dalreTorAFiltersDALServer;

        public IDalreTorAFiltersGroupDALServer IDalreTorAFiltersGroupDALServer
        {
            get { return this.dalreTorAFiltersGroupDALServer; }
            set { this.dalreTorAFiltersGroupDALServer = value; }
        }

        public IDalreTorAFiltersDALServer IDalreTorAFiltersDALServer
        {
            get { return this.dalreTorAFiltersDALServer; }
            set { this.dalreTorAFiltersDALServer = value; }
        }


        /// <summary>
        /// 查询ArchiveFilter Group
        /// </summary>
        public List<DalreTorAFiltersGroup> SelectAFiltersGroup(string location)
        {
            List<DalreTorAFiltersGroup> list = new List<DalreTorAFiltersGroup>();
            try
            {
                // The location is passed to the DAL unchanged, with no check here for null or
                // empty values.
                var nx = dalreTorAFiltersGroupDALServer.Select(location);
                // When the header check fails, list keeps the empty list created above rather than
                // being set to null.
                if (WebServicesHelper.CheckResult(nx.Header, true))
                {
                    list = nx.Body;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // A response can pass the header check and still carry a null body, so this step keeps
            // the result non-null for callers.
            if (list == null)
                list = new List<DalreTorAFiltersGroup>();

            return list;
        }

        /// <summary>
        /// 新增ArchiveFilter Group
        /// </summary>
        public Boolean Insert_DalreTorAFiltersGroup(DalreTorAFiltersGroup po)
        {
            var flag = false;
            try
            {
                // The group object goes to the DAL as given; this layer sets none of its fields.
                var nx = dalreTorAFiltersGroupDALServer.Insert(po);
                // The flag turns true only on a passing header, so a caught exception and a
                // rejected insert both return false.
                if (WebServicesHelper.CheckResult(nx.Header, true))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return flag;
        }
        /// <summary>
        /// 修改DalreTorAFilters for grpg
        /// </summary>
        public bool Update_DalreTorAFilters(List<DalreTorAFilters> list, string shortName)
        {
            var flag = false;
            try
            {
                // The whole list and the short name go to the DAL in one call, and the single
                // returned flag covers the batch as a whole.
                var nx = dalreTorAFiltersDALServer.UpdateAFilters(list, shortName);

                if (WebServicesHelper.CheckResult(nx.Header, true))
                {
                    flag = true;
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return flag;
        }
        /// <summary>
        /// 修改ArchiveFilter Group
        /// </summary>
        public Boolean Update_DalreTorAFiltersGroup(DalreTorAFiltersGroup po)
        {
            var flag = false;
            try
            {
                // As with insert, any exception is logged and the method reports false.
                var nx = dalreTorAFiltersGroupDALServer.Update(po);
                if (WebServicesHelper.CheckResult(nx.Header, true))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return flag;
        }

        /// <summary>
        /// 删除ArchiveFilter Group
        /// </summary>
        public Boolean Delete_DalreTorAFiltersGroup(DalreTorAFiltersGroup po)
        {
            var flag = false;
            try
            {
                // The group object is handed to the DAL, which decides how the row is matched.
                var nx = dalreTorAFiltersGroupDALServer.Delete(po);
                if (WebServicesHelper.CheckResult(nx.Header, true))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return flag;
        }
        /// <summary>
        /// 按照ShortName查询ArchiveFilters
        /// </summary>
        public List<DalreTorAFilters> selectByAFilterGroupShortName(string shortName, string location)
        {
            List<DalreTorAFilters> list = new List<DalreTorAFilters>();
            try
            {
                // Short name comes before location, matching the DAL method's parameter order.
                var nx = dalreTorAFiltersDALServer.selectByAFilterGroupShortName(shortName, location);
                if (WebServicesHelper.CheckResult(nx.Header, true))
                {
                    list = nx.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // Normalises a null body to an empty list, as in the other query methods.
            if (list == null)
                list = new List<DalreTorAFilters>();

            return list;
        }


        /// <summary>
        /// 获取DalreTorAFiltersGroup
        /// </summary>
        public DalreTorAFiltersGroup GetDalreTorAFiltersGroupByShortName(string shortName, string location)
        {
            DalreTorAFiltersGroup model = null;
            // A null or empty short name skips the DAL call entirely and returns null.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    var nx = dalreTorAFiltersGroupDALServer.SelectByShortName(shortName, location);
                    if (WebServicesHelper.CheckResult(nx.Header, true))
                    {
                        model = nx.Body;
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged here, while the write methods pass the
                    // whole exception.
                    LogHelper.Error(ex.Message);
                }
            }
            // Null comes back for an empty short name, a failed header check, a caught exception
            // or a null body.
            return model;
        }

        /// <summary>
        /// 得到user_group列表
        /// </summary>
        public List<ATSGroup> SelectGroup(string shortName)
        {
            List<ATSGroup> list = new List<ATSGroup>();
            try
            {
                // The short name is the only filter sent to the DAL for the group list.
                var nx = dalreTorAFiltersGroupDALServer.SelectGroup(shortName);
                if (WebServicesHelper.CheckResult(nx.Header, true))
                {
                    list = nx.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (list == null)
                list = new List<ATSGroup>();

            return list;
        }

        /// <summary>
        /// 得到user列表
        /// </summary>
        public List<ATSUser> SelectUser(string shortName)
        {
            List<ATSUser> list = new List<ATSUser>();
            try
            {
                // Reads from the group server, as SelectGroup does, and is keyed by the same short
                // name.
                var nx = dalreTorAFiltersGroupDALServer.SelectUser(shortName);
                if (WebServicesHelper.CheckResult(nx.Header, true))
                {
                    list = nx.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (list == null)
                list = new List<ATSUser>();

            return list;
        }

        /// <summary>
        /// 查询blender feed group信息
        /// </summary>
        public List<BlenderFeedGroup> GetBlenderFeedGroup()
        {
            List<BlenderFeedGroup> list = new List<BlenderFeedGroup>();
            try
            {
                // Takes no filter, so the result is whatever the server's parameterless select
                // returns.
                var nx = blenderFeedGroupDALServer.Select();
                if (WebServicesHelper.CheckResult(nx.Header, true))
                {
                    list = nx.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (list == null)
            {
                list = new List<BlenderFeedGroup>();
            }

            return list;
        }


        /// <summary>
        /// 按照location和role查询blender信息
        /// </summary>
        public List<OfrGrpgTbl> GetOfrGrpgTbl(string role, string location)
        {
            List<OfrGrpgTbl> list = new List<OfrGrpgTbl>();
            try
            {
                // Role comes before location, matching the DAL method's parameter order.
                var nx = ofrGrpgTblDALServer.selectByRoleAndLocation(role, location);
                if (WebServicesHelper.CheckResult(nx.Header, true))
                {
                    list = nx.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // Covers a body that passed the header check but was null.
            if (list == null)
            {
                list = new List<OfrGrpgTbl>();
            }

            return list;
        }
    }
}
