/*
 * Plain data holders for role permissions: a list of modules, each module with its actions, and
 * module groups that nest subgroups and modules. Lookups by name use List.Find and return the
 * first match or null, while lookups by index return null instead of throwing when out of range.
 * Every collection is created with its object and exposed through a getter only, so callers fill
 * it in place.
 */
using System.Collections.Generic;

namespace Brivalin.Plugin.Quariro.Utilities.UserManagement.Role
{
    /// <summary>
    /// 角色的模块数据源：当前角色可见的模块
    /// </summary>
    public class ModuleGridBingingList
    {
        private List<Module> module = new List<Module>();

        public List<Module> Module
        {
            // Returns the field itself, so adding to it changes this object.
            get { return module; }
        }

        public void Clear()
        {
            module.Clear();
        }

        /// <summary>
        /// 按角色和模块缩写名查找模块，找不到返回null
        /// </summary>
        public Module GetModule(string roleName, string moduleName)
        {
            // Both role and short name must match; with duplicates the first in list order wins.
            return module.Find(m => m.RoleName == roleName && m.ShortName == moduleName);
        }

        /// <summary>
        /// 按序号取模块，越界返回null
        /// </summary>
        public Module GetModule(int index)
        {
            // A negative index or one at or past Count returns null; index 3 on three modules
            // gives null.
            return index >= 0 && index < module.Count ? module[index] : null;
        }
    }

    /// <summary>
    /// 模块：Access为角色是否拥有该模块
    /// </summary>
    public class Module
    {
        public string ShortName { get; set; }

        public string Name { get; set; }

        public string GroupShortName { get; set; }

        public string ViewName { get; set; }

        public string RoleName { get; set; }

        public bool Access { get; set; }

        /// <summary>
        /// Created with the module, so ModuleAction is never null.
        /// </summary>
        private List<ModuleAction> moduleAction = new List<ModuleAction>();

        /// <summary>
        /// 模块提供的操作
        /// </summary>
        public List<ModuleAction> ModuleAction
        {
            get { return moduleAction; }
        }

        public ModuleAction GetModuleAction(string actionName)
        {
            // Matches on ShortName only and returns the first match, or null.
            return moduleAction.Find(a => a.ShortName == actionName);
        }

        public ModuleAction GetModuleAction(int index)
        {
            // Same bounds rule as GetModule(int): out of range gives null.
            return index >= 0 && index < moduleAction.Count ? moduleAction[index] : null;
        }
    }

    /// <summary>
    /// 模块操作权：Condition为前置条件，ActionState为操作状态
    /// </summary>
    public class ModuleAction
    {
        public string ShortName { get; set; }

        public string Name { get; set; }

        public bool Access { get; set; }

        private List<string> condition = new List<string>();

        private List<string> actionState = new List<string>();

        public List<string> Condition
        {
            get { return condition; }
        }

        public List<string> ActionState
        {
            get { return actionState; }
        }
    }

    /// <summary>
    /// 模块组：State 0未选中，1选中，2半选；n、m为全选、半选的子组个数
    /// </summary>
    public class ModuleGroupPo
    {
        public string ShortName { get; set; }

        public string ParentShortName { get; set; }

        public string DisplayName { get; set; }

        public int State { get; set; }

        public bool Access { get; set; }

        /// <summary>
        /// 组内有访问权的模块数
        /// </summary>
        public int AccessModuleNum { get; set; }

        public int n { get; set; }

        public int m { get; set; }

        private List<Module> moduleObject = new List<Module>();

        private List<ModuleGroupPo> moduleGroupObjects = new List<ModuleGroupPo>();

        public List<Module> ModuleObject
        {
            get { return moduleObject; }
        }

        public List<ModuleGroupPo> ModuleGroupObjects
        {
            get { return moduleGroupObjects; }
        }
    }
}
