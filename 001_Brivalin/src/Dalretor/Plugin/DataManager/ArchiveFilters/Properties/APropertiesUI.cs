/*
 * Binds the shared group properties page to archive filter groups. Each read, reference lookup,
 * insert, update and delete of the base page is passed to IArchiveFiltersBLLService, and NewGroup
 * supplies an empty group for the base to fill. The service must be set before the base page loads
 * or saves.
 */
using System.Collections.Generic;
using Ats.Model;

namespace Brivalin.Dalretor.Plugin.DataManager.ArchiveFilters.Properties
{
    /// <summary>
    /// 归档过滤组属性：简称、名称、描述，引用本组的用户组和用户；新建、保存、删除
    /// </summary>
    public class APropertiesUI : GroupPropertiesUI<DalreTorAFiltersGroup>
    {
        public IArchiveFiltersBLLService IArchiveFiltersBLLService { get; set; }

        /// <summary>
        /// Looks the group up by short name within the base page's location.
        /// </summary>
        protected override DalreTorAFiltersGroup SelectByShortName(string shortName) { return IArchiveFiltersBLLService.GetDalreTorAFiltersGroupByShortName(shortName, location); }
        protected override IEnumerable<ATSGroup> SelectGroup(string shortName) { return IArchiveFiltersBLLService.SelectGroup(shortName); }
        protected override IEnumerable<ATSUser> SelectUser(string shortName) { return IArchiveFiltersBLLService.SelectUser(shortName); }
        protected override bool Insert(DalreTorAFiltersGroup po) { return IArchiveFiltersBLLService.Insert_DalreTorAFiltersGroup(po); }
        protected override bool Update(DalreTorAFiltersGroup po) { return IArchiveFiltersBLLService.Update_DalreTorAFiltersGroup(po); }
        protected override bool Delete(DalreTorAFiltersGroup po) { return IArchiveFiltersBLLService.Delete_DalreTorAFiltersGroup(po); }
        protected override DalreTorAFiltersGroup NewGroup() { return new DalreTorAFiltersGroup(); }
    }
}
