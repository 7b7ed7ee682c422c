/*
 * Connects the generic group-properties screen to modifier groups. Each abstract operation of
 * GroupPropertiesUI (short-name lookup, referencing user groups and users, insert, update, delete)
 * goes one-to-one to the same-purpose call on IModifiersBLLService. MType has to be set before a
 * new group is created, because NewGroup copies it into the group.
 */
using System.Collections.Generic;
using Ats.Model;
using Ats.Model.YG;

namespace Brivalin.Dalretor.Plugin.DataManager.Modifiers.Properties
{
    /// <summary>
    /// 点差组属性：简称、名称、描述，引用本组的用户组和用户；新建、保存、删除
    /// </summary>
    public class MPropertiesUI : GroupPropertiesUI<YgModifiersgroup>
    {
        /// <summary>
        /// 点差类型：B 价格点差，I 利率点差
        /// </summary>
        public string MType { get; set; }

        public IModifiersBLLService IModifiersBLLService { get; set; }

        protected override YgModifiersgroup SelectByShortName(string shortName) { return IModifiersBLLService.SelectYgModifiersgroupByShortName(shortName); }
        protected override IEnumerable<ATSGroup> SelectGroup(string shortName) { return IModifiersBLLService.SelectGroup(shortName); }
        protected override IEnumerable<ATSUser> SelectUser(string shortName) { return IModifiersBLLService.SelectUser(shortName); }
        protected override bool Insert(YgModifiersgroup po) { return IModifiersBLLService.Insert_YgModifiersgroup(po); }
        protected override bool Update(YgModifiersgroup po) { return IModifiersBLLService.Update_YgModifiersgroup(po); }
        protected override bool Delete(YgModifiersgroup po) { return IModifiersBLLService.Delete_YgModifiersgroup(po); }
        /// <summary>
        /// The current MType is copied once, when the group is created. A group created while MType
        /// is null gets a null Type, and changing MType later leaves existing groups as they are.
        /// </summary>
        protected override YgModifiersgroup NewGroup() { return new YgModifiersgroup { Type = MType }; }
    }
}
