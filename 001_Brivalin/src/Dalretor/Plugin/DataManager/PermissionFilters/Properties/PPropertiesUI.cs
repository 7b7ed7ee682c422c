/*
 * Connects the generic group-properties screen to price filter groups. Each abstract operation of
 * GroupPropertiesUI (short-name lookup, referencing user groups and users, insert, update, delete)
 * goes unchanged to the matching call on IPermissionFiltersBLLService.
 */
using System.Collections.Generic;
using Ats.Model;
using Ats.Model.YG;

namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Properties
{
    /// <summary>
    /// 价格过滤组属性：简称、名称、描述，引用本组的用户组和用户；新建、保存、删除
    /// </summary>
    public class PPropertiesUI : GroupPropertiesUI<YgPfiltersgroup>
    {
        public IPermissionFiltersBLLService IPermissionFiltersBLLService { get; set; }

        /// <summary>
        /// Unlike the reference queries, the short-name lookup also passes location to the service.
        /// </summary>
        protected override YgPfiltersgroup SelectByShortName(string shortName) { return IPermissionFiltersBLLService.GetDalreTorPFiltersGroupByShortName(shortName, location); }
        protected override IEnumerable<ATSGroup> SelectGroup(string shortName) { return IPermissionFiltersBLLService.SelectGroup(shortName); }
        protected override IEnumerable<ATSUser> SelectUser(string shortName) { return IPermissionFiltersBLLService.SelectUser(shortName); }
        protected override bool Insert(YgPfiltersgroup po) { return IPermissionFiltersBLLService.Insert_DalreTorPFiltersGroup(po); }
        protected override bool Update(YgPfiltersgroup po) { return IPermissionFiltersBLLService.Update_DalreTorPFiltersGroup(po); }
        protected override bool Delete(YgPfiltersgroup po) { return IPermissionFiltersBLLService.Delete_DalreTorPFiltersGroup(po); }
        /// <summary>
        /// New groups start with no fields preset.
        /// </summary>
        protected override YgPfiltersgroup NewGroup() { return new YgPfiltersgroup(); }
    }
}
