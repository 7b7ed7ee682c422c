// Stand-in for the platform's tree export (Brivalin.Quariro.Utils.Public.FileUtils.ExportExcel of a TreeList), next to the grid export of the core stand-in
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Brivalin.Quariro.Utils.Public
{
    public static partial class FileUtils
    {
        static string TreeCsvLine(IEnumerable<object> values)
        {
            return string.Join(",", values.Select(v =>
            {
                string s = v is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : Convert.ToString(v);
                return s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
            }));
        }

        /// <summary>Asks for a file and writes the tree's nodes (depth first, visible columns) to it as CSV.</summary>
        public static void ExportExcel(string name, TreeList tree)
        {
            if (tree == null) return;
            string file = SaveFileDialog("csv", name, "CSV|*.csv");
            if (string.IsNullOrEmpty(file)) return;
            var cols = tree.Columns.Cast<TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var sb = new StringBuilder(TreeCsvLine(cols.Select(c => (object)c.Caption)) + Environment.NewLine);
            Action<TreeListNodes> walk = null;
            walk = nodes => { foreach (TreeListNode n in nodes) { sb.AppendLine(TreeCsvLine(cols.Select(c => n.GetValue(c)))); walk(n.Nodes); } };
            walk(tree.Nodes);
            File.WriteAllText(file, sb.ToString(), new UTF8Encoding(true));
        }
    }
}
