// Stand-in for the platform's file helpers: save-file dialog, opening a file with its program, exporting a grid, tree or table to CSV
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Common.Public.ExportHelper;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.Quariro.Utils.Public
{
    public static partial class FileUtils
    {
        /// <summary>Asks for a file to save; returns its path, or "" when the user cancels.</summary>
        public static string SaveFileDialog(string defaultExt, string fileName, string filter)
        {
            using (var d = new SaveFileDialog { DefaultExt = defaultExt, FileName = fileName, Filter = filter, AddExtension = true, OverwritePrompt = true })
                return d.ShowDialog() == DialogResult.OK ? d.FileName : "";
        }

        /// <summary>Opens the file with the program registered for it.</summary>
        public static void OpenFile(string fileName)
        {
            try { Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true }); }
            catch (Exception ex) { LogHelper.Error("Cannot open " + fileName + ": " + ex.Message); }
        }

        /// <summary>Asks for a file (named after the screen) and writes the view's visible columns and rows, as shown, to it as CSV.</summary>
        public static void ExportExcel(string name, GridView view)
        {
            if (view == null) return;
            string file = SaveFileDialog("csv", name, "CSV|*.csv");
            if (string.IsNullOrEmpty(file)) return;
            var cols = view.VisibleColumns.ToList();
            var sb = new StringBuilder(CsvUtil.Line(cols.Select(c => c.Caption)) + Environment.NewLine);
            for (int i = 0; i < view.RowCount; i++) sb.AppendLine(CsvUtil.Line(cols.Select(c => view.GetRowCellDisplayText(i, c))));
            File.WriteAllText(file, sb.ToString(), new UTF8Encoding(true));
        }

        /// <summary>Asks for a file (named after the screen) and writes the tree's visible columns and every node, as shown, to it as CSV.</summary>
        public static void ExportExcel(string name, DevExpress.XtraTreeList.TreeList tree)
        {
            if (tree == null) return;
            string file = SaveFileDialog("csv", name, "CSV|*.csv");
            if (string.IsNullOrEmpty(file)) return;
            var cols = tree.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var sb = new System.Text.StringBuilder(Brivalin.Common.Public.ExportHelper.CsvUtil.Line(cols.Select(c => c.Caption)) + Environment.NewLine);
            Action<DevExpress.XtraTreeList.Nodes.TreeListNodes> write = null;
            write = nodes => { foreach (var n in nodes) { sb.AppendLine(Brivalin.Common.Public.ExportHelper.CsvUtil.Line(cols.Select(c => n.GetDisplayText(c)))); write(n.Nodes); } };
            write(tree.Nodes);
            System.IO.File.WriteAllText(file, sb.ToString(), new System.Text.UTF8Encoding(true));
        }
    }

    /// <summary>Stand-in for the platform's Excel export: the table written as a CSV file (named after the table) in the user's documents folder.</summary>
    public partial class ExcelUtil
    {
        public string DataSetToExcel(DataTable table)
        {
            string file = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), (string.IsNullOrEmpty(table.TableName) ? "export" : table.TableName) + ".csv");
            using (var w = new StreamWriter(file, false, System.Text.Encoding.UTF8))
            {
                w.WriteLine(CsvUtil.Line(table.Columns.Cast<DataColumn>().Select(c => c.Caption)));
                foreach (DataRow r in table.Rows) w.WriteLine(CsvUtil.Line(r.ItemArray.Select(v => System.Convert.ToString(v))));
            }
            return file;
        }
    }
}
