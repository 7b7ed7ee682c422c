/*
 * One external-application row of an institution, holding AppName, Value and Role, and the
 * BindingList that a grid binds to.
 */
using System.ComponentModel;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Institution
{
    /// <summary>
    /// 机构的外部应用行：应用名、值和角色，属于所在的列表。
    /// </summary>
    public class GridIBindingListRecord
    {
        /// <summary>
        /// Holds the owning list; nothing in this class reads it.
        /// </summary>
        private GridIBindingListRecords parent;

        public GridIBindingListRecord(GridIBindingListRecords parent, string appName, string value, string role)
        {
            this.parent = parent;
            AppName = appName;
            Value = value;
            Role = role;
        }

        public string AppName { get; set; }
        public string Value { get; set; }
        public string Role { get; set; }
    }

    /// <summary>
    /// 外部应用行的列表（表格数据源）。
    /// </summary>
    public class GridIBindingListRecords : BindingList<GridIBindingListRecord>
    {
    }
}
