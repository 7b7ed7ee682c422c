// Stand-in for the platform's paged export: writes a grid's visible columns for rows fetched page by page to a CSV file, with a progress window
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Brivalin.Frame.Handler;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.Common.Public.ExportHelper
{
    public partial class ExportUtil
    {
        Form progress;

        /// <summary>Rows fetched per page (host settings param ExportPageSize, else 1000).</summary>
        public int Pagesize { get; set; } = int.TryParse(LocalEnv.Value("param", "ExportPageSize"), out int n) && n > 0 ? n : 1000;
        /// <summary>Pause between pages in ms (host settings param ExportSleepTime, else 0).</summary>
        public int SleepTime { get; set; } = int.TryParse(LocalEnv.Value("param", "ExportSleepTime"), out int s) ? s : 0;

        /// <summary>Writes only the heading line (the captions of the view's visible columns).</summary>
        public void ExportHead(GridView view, string fileName)
        {
            File.WriteAllText(fileName, CsvUtil.Line(view.VisibleColumns.Select(c => c.Caption)) + Environment.NewLine, new UTF8Encoding(true));
        }

        /// <summary>Writes one page of rows (page 1 starts the file with the heading), showing progress pageIndex/pageCount.</summary>
        public void ExportData(GridView view, string fileName, int count, IEnumerable list, int pageIndex, int pageCount)
        {
            if (pageIndex <= 1) ExportHead(view, fileName);
            var cols = view.VisibleColumns.ToList();
            var sb = new StringBuilder();
            foreach (object row in list) sb.AppendLine(CsvUtil.Line(cols.Select(c => CsvUtil.Text(CsvUtil.Value(row, c.FieldName)))));
            File.AppendAllText(fileName, sb.ToString(), Encoding.UTF8);
            ShowProgress(string.Format("{0} / {1}  ({2})", pageIndex, pageCount, count));
        }

        /// <summary>Closes the progress window.</summary>
        public void Hide() { ShowProgress(null); }

        void ShowProgress(string text)
        {
            Form main = AppFormHandler.GetMainForm();
            if (main == null || main.IsDisposed) return;
            if (main.InvokeRequired) { main.BeginInvoke(new Action(() => ShowProgress(text))); return; }
            if (text == null) { progress?.Close(); progress = null; return; }
            if (progress == null || progress.IsDisposed)
            {
                progress = new Form { Text = "Export", Width = 300, Height = 90, FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterParent, TopMost = true };
                progress.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
                progress.Show(main);
            }
            progress.Controls[0].Text = text;
        }
    }

    /// <summary>CSV helpers shared by the exports.</summary>
    public static partial class CsvUtil
    {
        public static string Line(System.Collections.Generic.IEnumerable<string> cells) { return string.Join(",", cells.Select(Quote)); }

        public static string Quote(string s)
        {
            s = s ?? "";
            return s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
        }

        /// <summary>The value of a row's field: a property (ignoring case), a DataRow column or a dictionary entry.</summary>
        public static object Value(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            if (row is System.Data.DataRowView v) row = v.Row;
            if (row is System.Data.DataRow r) return r.Table.Columns.Contains(field) ? r[field] : null;
            if (row is IDictionary d) return d.Contains(field) ? d[field] : null;
            var p = row.GetType().GetProperty(field, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
            return p == null ? null : p.GetValue(row, null);
        }

        public static string Text(object value)
        {
            return value is DateTime t ? t.ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
