// Stand-in for the platform's CSV export helpers (Brivalin.Common.Public.ExportHelper.ExportUtil, Brivalin.Quariro.Utils.Public.FileUtils)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Brivalin.Common.Public.ExportHelper
{
    /// <summary>Writes a grid's visible columns, page by page, to a CSV file (UTF-8).</summary>
    public partial class ExportUtil
    {
        /// <summary>Rows fetched per page when exporting.</summary>
        public int Pagesize { get; set; } = 1000;
        /// <summary>Pause in milliseconds between pages (0: none).</summary>
        public int SleepTime { get; set; }

        internal static List<GridColumn> Columns(GridView view)
        {
            return view.Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        }

        internal static string Line(IEnumerable<object> values)
        {
            return string.Join(",", values.Select(v =>
            {
                string s = v is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : Convert.ToString(v);
                return s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
            }));
        }

        /// <summary>Starts the file with the column captions.</summary>
        public void ExportHead(GridView view, string fileName)
        {
            File.WriteAllText(fileName, Line(Columns(view).Select(c => (object)(string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption))) + Environment.NewLine, new UTF8Encoding(true));
        }

        /// <summary>Writes one page of rows (objects or DataRows, read by each column's FieldName); page 1 starts the file with the captions.</summary>
        public void ExportData(GridView view, string fileName, int count, IList rows, int pageIndex, int pageCount)
        {
            if (pageIndex <= 1) ExportHead(view, fileName);
            var cols = Columns(view);
            var sb = new StringBuilder();
            foreach (var row in rows) sb.AppendLine(Line(cols.Select(c => Value(row, c.FieldName))));
            File.AppendAllText(fileName, sb.ToString(), new UTF8Encoding(true));
        }

        internal static object Value(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            var dr = row as DataRow ?? (row as DataRowView)?.Row;
            if (dr != null) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            var p = row.GetType().GetProperty(field);
            return p == null ? null : p.GetValue(row, null);
        }
    }
}

namespace Brivalin.Quariro.Utils.Public
{
    public static partial class FileUtils
    {
        /// <summary>Asks where to save; null when cancelled.</summary>
        public static string SaveFileDialog(string defaultExt, string fileName, string filter)
        {
            using (var d = new SaveFileDialog { DefaultExt = defaultExt, FileName = fileName, Filter = filter, AddExtension = true, OverwritePrompt = true })
                return d.ShowDialog() == DialogResult.OK ? d.FileName : null;
        }

        /// <summary>Opens the file with the program the desktop associates with it.</summary>
        public static void OpenFile(string fileName)
        {
            Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
        }

        /// <summary>Asks for a file and writes the grid's rows as shown (visible columns) to it as CSV.</summary>
        public static void ExportExcel(string name, GridView view)
        {
            string file = SaveFileDialog("csv", name, "CSV|*.csv");
            if (file == null || view == null) return;
            var cols = Brivalin.Common.Public.ExportHelper.ExportUtil.Columns(view);
            var sb = new StringBuilder(Brivalin.Common.Public.ExportHelper.ExportUtil.Line(cols.Select(c => (object)(string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption))) + Environment.NewLine);
            for (int i = 0; i < view.RowCount; i++) sb.AppendLine(Brivalin.Common.Public.ExportHelper.ExportUtil.Line(cols.Select(c => (object)view.GetRowCellValue(i, c))));
            File.WriteAllText(file, sb.ToString(), new UTF8Encoding(true));
            OpenFile(file);
        }

        /// <summary>Asks for a file and writes the tree's nodes (depth first, visible columns) to it as CSV.</summary>
        public static void ExportExcel(string name, TreeList tree)
        {
            string file = SaveFileDialog("csv", name, "CSV|*.csv");
            if (file == null || tree == null) return;
            var cols = tree.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var sb = new StringBuilder(Brivalin.Common.Public.ExportHelper.ExportUtil.Line(cols.Select(c => (object)c.Caption)) + Environment.NewLine);
            Action<TreeListNodes> walk = null;
            walk = nodes => { foreach (TreeListNode n in nodes) { sb.AppendLine(Brivalin.Common.Public.ExportHelper.ExportUtil.Line(cols.Select(c => n.GetValue(c)))); walk(n.Nodes); } };
            walk(tree.Nodes);
            File.WriteAllText(file, sb.ToString(), new UTF8Encoding(true));
            OpenFile(file);
        }
    }
}
