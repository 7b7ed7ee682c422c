/*
 * Works out which branch a folder or an ATS group belongs to, using three static lists that are
 * filled on demand: portfolios from a feed message, folders from the DB cache, and Atsgroup rows
 * for the current location. The public lookups call Load when any list is null. A folder lookup
 * goes from the folder to its portfolio, then up through parent portfolios until one has a branch
 * short name. A group lookup goes up through parent groups until it finds one of type "B". The
 * class also looks up an account's role through a DAL server that it resolves the first time it is
 * needed.
 */
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.DAL.Interface.StaticData;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Message;
using Ats.Model;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.Managers;
using System;
using System.Collections.Generic;
using System.Data;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    /// <summary>
    /// 工程判断类
    /// </summary>
    public class BranchJudge
    {
        /// <summary>
        /// Group表
        /// </summary>
        public static List<ATSGroup> ATSGroupList;

        /// <summary>
        /// Portfolios表
        /// </summary>
        public static List<Portfolios> PortfoliosList;

        /// <summary>
        /// 对照表
        /// </summary>
        public static List<Folder> FolderList;

        /// <summary>
        /// atsgroup表操作类
        /// </summary>
        public static IATSGroupDALServer IATSGroupDALServer { get; set; }

        /// <summary>
        /// custRole表操作类
        /// </summary>
        public static ICustrolelinkDALServer ICustrolelinkDALServer { get; set; }

        //初始化
        private static void Load()
        {
            // The DAL server has to be resolved before ATSGroupSelect runs, because that is the
            // only load step that uses it.
            IATSGroupDALServer = SpringHelper.GetObject<IATSGroupDALServer>("atsGroupDALServer");
            PortfoliosSelect();
            FolderSelect();
            // The group load runs last. If it fails, ATSGroupList stays null and the next public
            // call reloads all three lists.
            ATSGroupSelect();
        }

        /// <summary>
        /// Portfolios的查询全部
        /// </summary>
        private static void PortfoliosSelect()
        {
            // Each component of the returned message becomes one Portfolios entry. Fields other
            // than the four matched names are ignored, and a field that is absent leaves its
            // property null.
            ATSFeedMessage atsMsg = Ats.Pingo.DataManager.StaticData.BookStructure.PortfoliosServer.Select();
            // A new list replaces the old one on each load, so calling Load again does not
            // duplicate entries.
            PortfoliosList = new List<Portfolios>();
            string ss = atsMsg.ToXML();
            IField tempField = null;
            MessageComponent component;
            // The outer loop moves from component to component with NextComponent. For each
            // component, First restarts the field reading and Next returns fields until it gives
            // null.
            atsMsg.FirstComponent();
            while ((component = atsMsg.NextComponent()) != null)
            {
                Portfolios portfolios = new Portfolios();
                atsMsg.First();
                //遍历
                while ((tempField = atsMsg.Next()) != null)
                {
                    if (tempField.GetFieldName() == "SHORTNAME")
                    {
                        portfolios.Shortname = tempField.GetFieldValue();
                    }
                    else if (tempField.GetFieldName() == "BRANCHESSHORTNAME")
                    {
                        portfolios.BranchesShortname = tempField.GetFieldValue();
                    }
                    else if (tempField.GetFieldName() == "PORTFOLIOSSHORTNAMEPARENT")
                    {
                        portfolios.PortfoliosShortnameParent = tempField.GetFieldValue();
                    }
                    else if (tempField.GetFieldName() == "PARENTTYPE")
                    {
                        portfolios.ParentType = tempField.GetFieldValue();
                    }
                }
                PortfoliosList.Add(portfolios);
            }

        }

        /// <summary>
        /// 查询ATSGroup所有有效的Branch
        /// </summary>
        /// <returns></returns>
        public static List<ATSGroup> SelectAllBranch()
        {
            // Only ATSGroupList is checked here, but Load refreshes all three lists.
            if (ATSGroupList == null)
            {
                Load();
            }
            List<ATSGroup> branchs = new List<ATSGroup>();
            // The ?? handles a failed load that left the list null; in that case the result is an
            // empty list.
            foreach (ATSGroup atsgroup in ATSGroupList ?? new List<ATSGroup>())
            {
                // Type "B" is the same branch marker that getAtsGroupBranch stops on.
                if (atsgroup.Grouptype == "B")
                {
                    branchs.Add(atsgroup);
                }
            }
            return branchs;
        }

        /// <summary>
        /// 对照表查询全部
        /// </summary>
        private static void FolderSelect()
        {
            // Folders are read from the shared DB cache rather than queried directly. Each
            // component gives one Folder, which maps a folder short name to a portfolio short
            // name.
            ATSFeedMessage atsMsg = DBCacheManager.Instance.GetCacheDate(CacheTables.Folder) as ATSFeedMessage;
            FolderList = new List<Folder>();
            string ss = atsMsg.ToXML();
            IField tempField = null;
            MessageComponent component;
            atsMsg.FirstComponent();
            while ((component = atsMsg.NextComponent()) != null)
            {
                Folder folder = new Folder();
                atsMsg.First();
                //遍历
                while ((tempField = atsMsg.Next()) != null)
                {
                    if (tempField.GetFieldName() == "SHORTNAME")
                    {
                        folder.ShortName = tempField.GetFieldValue();
                    }
                    else if (tempField.GetFieldName() == "PORTFOLIOSSHORTNAME")
                    {
                        folder.PortfoliosShortname = tempField.GetFieldValue();
                    }
                }
                FolderList.Add(folder);
            }
        }

        /// <summary>
        /// ATSGroup查询
        /// </summary>
        private static void ATSGroupSelect()
        {
            try
            {
                Condition condition = new Condition() { TableName = "Atsgroup" };
                // Only groups for the current location are loaded, so a group from another
                // location resolves to null.
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal);
                AtsMsg<List<ATSGroup>> workFlow2Msg = IATSGroupDALServer.Select(condition);

                // If the check fails, ATSGroupList keeps its previous value. A null Body becomes
                // an empty list, so an empty successful result does not trigger Load again.
                if (WebServicesHelper.CheckResult(workFlow2Msg.Header))
                {
                    ATSGroupList = workFlow2Msg.Body == null ? new List<ATSGroup>() : workFlow2Msg.Body;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, which leaves ATSGroupList unchanged.
                LogHelper.Error(ex);
            }

        }
        /// <summary>
        /// 判断是不是工程
        /// </summary>
        /// <param name="folderShortname">折叠页</param>
        /// <param name="atsGroupShortname">维度映射关系</param>
        /// <returns></returns>
        public static BRANCHS Judge(string folderShortname, string atsGroupShortname)
        {
            // Any single missing list triggers a reload of all three.
            if (ATSGroupList == null || PortfoliosList == null || FolderList == null)
            {
                Load();
            }
            string atsgroup;
            //通过折叠页查到工程的Portfolio
            atsgroup = getAtsGroupBranch(atsGroupShortname);
            string folder = getFolderBranch(folderShortname);
            // The two results are resolved independently, so either field can be null while the
            // other is set.
            BRANCHS FolderAndatsgroup = new BRANCHS();
            FolderAndatsgroup.atsgroup = atsgroup;
            FolderAndatsgroup.folder = folder;
            return FolderAndatsgroup;
        }

        /// <summary>
        /// 判断是不是工程
        /// </summary>
        /// <param name="folderShortname">折叠页</param>
        /// <returns></returns>
        public static string FolderBranch(string folderShortname)
        {
            if (ATSGroupList == null || PortfoliosList == null || FolderList == null)
            {
                Load();
            }
            return getFolderBranch(folderShortname);
        }

        /// <summary>
        /// 通过ATSGroup简称查找所属Branch
        /// </summary>
        /// <param name="shortname"></param>
        /// <returns></returns>
        private static string getAtsGroupBranch(string shortname)
        {
            // The first row with a matching short name decides the result, and later duplicates
            // are never reached. Parent links must not form a cycle, because each step recurses
            // with no depth limit.
            foreach (ATSGroup atsgroup in ATSGroupList ?? new List<ATSGroup>())
            {
                if (atsgroup.Shortname == shortname)
                {
                    if (atsgroup.Grouptype == "B")
                    {
                        return atsgroup.Shortname;
                    }
                    else if (atsgroup.Parentshortname != null)
                    {
                        return getAtsGroupBranch(atsgroup.Parentshortname);
                    }
                    // A group that is not a branch and has no parent ends the climb with null.
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// 通过账号查询角色关联
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        static List<Custrolelink> CustRloeSelect(string name)
        {
            List<Custrolelink> custrolelinks = new List<Custrolelink>();
            try
            {
                // The server is resolved on first use and then reused through the static property.
                if (ICustrolelinkDALServer == null) ICustrolelinkDALServer = SpringHelper.GetObject<ICustrolelinkDALServer>("ICustrolelinkDALServer");
                Condition condition = new Condition();

                //条件
                condition.TableName = "CustRoleLink";
                condition.AndCondition("Cust", name, ConditionOperator.Equal, false);
                AtsMsg<List<Custrolelink>> workFlow2Msg = ICustrolelinkDALServer.Select(condition);

                // If the check fails or an exception is thrown, the caller gets the empty list
                // created above.
                if (WebServicesHelper.CheckResult(workFlow2Msg.Header, true))
                {
                    custrolelinks = workFlow2Msg.Body;
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return custrolelinks;
        }

        /// <summary>
        /// 查询账号的角色
        /// </summary>
        /// <param name="name">账号名</param>
        /// <returns></returns>
        public static string selectCustRloe(string name)
        {
            List<Custrolelink> result = CustRloeSelect(name);
            // When an account has several links, only the first link's role is returned. When it
            // has none, the result is null.
            if (result.Count > 0)
                return result[0].Custrole;
            return null;
        }

        /// <summary>
        /// 通过折叠页简称查找所属Branch
        /// </summary>
        /// <param name="shortname"></param>
        /// <returns></returns>
        public static string getFolderBranch(string shortname)
        {
            // This method does not call Load, so FolderList must already have been filled through
            // Judge or FolderBranch. Example: folder "F1" maps to portfolio "P2", which has no
            // branch but has parent "P1" with branch "BR", so the result is "BR".
            foreach (Folder folder in FolderList)
            {
                if (folder.ShortName == shortname)
                {
                    return getPortfoliosBranch(folder.PortfoliosShortname);
                }
            }
            return null;
        }

        /// <summary>
        /// 查询Portfolios
        /// </summary>
        /// <param name="shortname"></param>
        /// <returns></returns>
        private static string getPortfoliosBranch(string shortname)
        {
            foreach (Portfolios por in PortfoliosList)
            {
                if (por.Shortname == shortname)
                {
                    // A portfolio's own branch takes priority over its parent chain. Like the
                    // group lookup, a cycle in the parent links would recurse with no limit.
                    if (por.BranchesShortname != null)
                    {
                        return por.BranchesShortname;
                    }
                    else if (por.PortfoliosShortnameParent != null)
                    {
                        return getPortfoliosBranch(por.PortfoliosShortnameParent);
                    }
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Atsgroup和Folder返回值
        /// </summary>
        public class BRANCHS
        {
            /// <summary>
            /// Each field holds a branch short name, or null when that side could not be resolved.
            /// </summary>
            public string folder;
            public string atsgroup;
        }
    }
}
