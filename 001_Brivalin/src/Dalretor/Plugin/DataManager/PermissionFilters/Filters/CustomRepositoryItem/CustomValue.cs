/*
 * Holds one filter condition as field, operator and value, and renders the operator plus the value
 * as the text shown in grid cells.
 */
using System.Drawing;

namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Filters.CustomRepositoryItem
{
    /// <summary>
    /// 自定义编辑器的值：过滤字段、操作符和值
    /// </summary>
    public class CustomValue
    {
        /// <summary>
        /// 单元格中显示文字的颜色（随皮肤切换）
        /// </summary>
        public static Color FontColor = Color.Black;

        public CustomValue(string field, string opt, string value)
        {
            this.Field = field;
            this.Opt = opt;
            this.Value = value;
        }

        public string Field { get; set; }

        public string Opt { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// 显示文字，例如 "= USD"
        /// </summary>
        public string DisplayText
        {
            // Nulls count as empty and the result is trimmed. Opt "=" with Value null shows "=",
            // and Opt null with Value "USD" shows "USD".
            get { return ((Opt ?? "") + " " + (Value ?? "")).Trim(); }
        }

        public override string ToString()
        {
            return DisplayText;
        }
    }
}
