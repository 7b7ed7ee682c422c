/*
 * Builds a fixed table of Excel header entries for the guide-rate import, each keyed by a
 * LanguageObject and paired with a column name, then turns it into a lookup from display caption
 * to column name. The constructor fills the table, so the mapping is ready on any instance.
 */
using Brivalin.Common;
using Brivalin.Quariro.Utils.Public.Objects;
using System.Collections.Generic;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface.ExcelBERatesImport
{
    public class GuideRateExcelTemplate
    {
        /// <summary>
        /// Filled once by the constructor through initTemplate; the string values are the column
        /// names that the mapping returns.
        /// </summary>
        private Dictionary<LanguageObject, string> template = new Dictionary<LanguageObject, string>();
        public GuideRateExcelTemplate() {
            initTemplate();
        }

        private void initTemplate() {
            LanguageObject pair = new LanguageObject("pair", "货币对");
            template.Add(pair, "Pair");
            LanguageObject Firstq = new LanguageObject("Firstq", "第一季度");
            template.Add(Firstq, "Firstq");
            LanguageObject Secondq = new LanguageObject("Secondq", "第二季度");
            template.Add(Secondq, "Secondq");
            LanguageObject Thirdq = new LanguageObject("Thirdq", "第三季度");
            template.Add(Thirdq, "Thirdq");
            LanguageObject Forthq = new LanguageObject("Forthq", "第四季度");
            template.Add(Forthq, "Forthq");
            LanguageObject Yearavg = new LanguageObject("Yearavg", "年度平均");
            template.Add(Yearavg, "Yearavg");
        }

        /// <summary>
        /// Re-keys each entry by its DisplayCaption and returns a new dictionary on every call, so
        /// callers may change the result freely; two entries with the same caption would make Add
        /// throw ArgumentException.
        /// </summary>
        public Dictionary<string, string> getExcelDBColumnNameMapping() {
            Dictionary<string, string> returnValue = new Dictionary<string, string>();
            foreach (KeyValuePair<LanguageObject, string> item in template)
            {
                returnValue.Add(item.Key.DisplayCaption, item.Value);
            }
            return returnValue;
        }
    }
}
