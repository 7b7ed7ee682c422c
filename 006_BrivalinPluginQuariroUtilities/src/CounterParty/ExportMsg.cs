/*
 * Holds the bilingual texts, an English and a Chinese one per LanguageObject, shown around an
 * Excel export: before it starts, during the paged export, on success and on failure; the
 * {0}-style slots take record or page counts, or the error text.
 */
using Brivalin.Quariro.Utils.Public.Objects;
namespace Brivalin.Plugin.Quariro.Utilities.CounterParty
{
    /// <summary>
    /// 导出Excel此命名空间下的提示消息
    /// </summary>
    public class ExportMsg
    {
        /// <summary>
        /// Does nothing: every message is a static field, so callers need no instance to use them.
        /// </summary>
        public ExportMsg()
        {
        }
        /// <summary>
        /// 导出前的提示
        /// </summary>
        public static LanguageObject PreMsg = new LanguageObject("Prepare to export Excel", "准备导出Excel");
        /// <summary>
        /// 进度提示
        /// </summary>
        public static LanguageObject ProcessMsg = new LanguageObject("Total of {0} records were found, {1} pages in total, and {2} page data is being exported", "总共查找到{0}条记录");
        /// <summary>
        /// 结果提示
        /// </summary>
        public static LanguageObject ResultMsg = new LanguageObject("Exported successfully, exporting {0} records", "数据导出成功,共导出{0}条记录");
        /// <summary>
        /// 出错提示
        /// </summary>
        public static LanguageObject ErrorMsg = new LanguageObject("Export failed [{0}]", "数据导出失败[{0}]");
    }
}
