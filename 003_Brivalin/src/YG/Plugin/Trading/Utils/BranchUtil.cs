/*
 * Finds a group's branch using a static, lazily filled cache of ATS groups for the local location.
 * getAtsGroupBranch fills the cache when it is empty and then follows parent links upward until it
 * reaches a group of type B. All callers share the cache and its DAL reference.
 */
using Ats.DAL.Interface.StaticData;
using Ats.Model;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using System;
using System.Collections.Generic;
using Brivalin.Quariro.Utils.Constants;

namespace Brivalin.YG.Plugin.Trading.Utils
{
    public class BranchUtil
    {
        /// <summary>
        /// IATSGroupDalServer
        /// </summary>
        public static IATSGroupDALServer IATSGroupDALServer { get; set; }
        
        /// <summary>
        /// ATS组列表
        /// </summary>
        public static List<ATSGroup> ATSGroupList;

        private static void Load()
        {
            // The DAL is fetched from the Spring container on every reload, not just the first.
            IATSGroupDALServer = SpringHelper.GetObject<IATSGroupDALServer>("atsGroupDALServer");
            ATSGroupSelect();
        }
        /// <summary>
        /// 查询ATS组
        /// </summary>
        private static void ATSGroupSelect()
        {
            #region
            try
            {
                Condition condition =
                    new Condition
                    {
                        TableName = "Atsgroup"
                    };
                // Only groups whose Location equals the local location parameter are cached.
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal);
                AtsMsg<List<ATSGroup>> bak = IATSGroupDALServer.Select(condition);
                // The cache is replaced only when the header check passes; otherwise the earlier
                // list, possibly null, stays.
                if (WebServicesHelper.CheckResult(bak.Header, false))
                {
                    // A null body becomes an empty list, and an empty list makes the next lookup
                    // query again.
                    ATSGroupList = bak.Body ?? new List<ATSGroup>();
                }
                
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            #endregion
        }

        /// <summary>
        /// 根据(快捷服务器配置的)组获取组分行
        /// 递归查询
        /// </summary>
        /// <param name="shortname"></param>
        /// <returns></returns>
        public static string getAtsGroupBranch(string shortname)
        {
            // A null cache and an empty cache both trigger a reload.
            if (ATSGroupList == null || !(ATSGroupList.Count > 0)) Load();
            if (ATSGroupList == null) return null;
            foreach (ATSGroup item in ATSGroupList)
            {
                if (item.Shortname == shortname)
                {
                    if (item.Grouptype == "B")
                    {
                        return item.Shortname;
                    }
                    else if (item.Parentshortname != null)
                    {
                        // Example: X, not of type B, has parent Y of type B, so X resolves to Y.
                        // The walk stops at a B group, at a group with no parent, or at a name not
                        // in the list.
                        return getAtsGroupBranch(item.Parentshortname);
                    }
                    else return null;
                }
            }
            return null;
        }
    }
}
