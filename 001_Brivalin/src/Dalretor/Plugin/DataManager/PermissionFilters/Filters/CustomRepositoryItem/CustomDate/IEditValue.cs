/*
 * The date editor's value is exposed only as object, so readers cast it after EditValueChanged.
 */
using System;

namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Filters.CustomRepositoryItem.CustomDate
{
    /// <summary>
    /// 自定义编辑器接口
    /// </summary>
    public interface IEditValue
    {
        object EditValue { get; set; }

        event EventHandler EditValueChanged;
    }
}
