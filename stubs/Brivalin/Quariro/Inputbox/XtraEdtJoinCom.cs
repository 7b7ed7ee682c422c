// Stand-in for the platform's short-name/full-name picker: two boxes and a button listing the rows its listeners supply (ShortName, Name)
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brivalin.Quariro.Utils.UI.Inputbox.Impl
{
    /// <summary>Supplies and follows an XtraEdtJoinCom (identified by its UserControlId).</summary>
    public partial interface IEdtJoinComListener
    {
        /// <summary>Adds rows to the table (columns ShortName, Name).</summary>
        void EdtJoinCom_GetDataSource(DataTable table, string UserControlId);
        /// <summary>A row was picked: ShortName and FullName are set.</summary>
        void EdtJoinCom_SelectValue(string UserControlId);
        /// <summary>The user left the short-name box.</summary>
        void EdtJoinCom_ShortNameLeave(string UserControlId);
    }
}

namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    using Brivalin.Quariro.Utils.UI.Inputbox.Impl;

    public partial class XtraEdtJoinCom : XtraUserControl
    {
        public TextEdit m_ShortName = new TextEdit { Dock = DockStyle.Left, Width = 110 };
        public TextEdit m_FullName = new TextEdit { Dock = DockStyle.Fill };
        readonly SimpleButton btnPick = new SimpleButton { Text = "...", Dock = DockStyle.Right, Width = 26 };
        readonly List<IEdtJoinComListener> listeners = new List<IEdtJoinComListener>();
        string error;

        public XtraEdtJoinCom()
        {
            m_FullName.Properties.ReadOnly = true;
            Controls.Add(m_FullName);
            Controls.Add(btnPick);
            Controls.Add(m_ShortName);
            Size = new Size(300, 22);
            btnPick.Click += (s, e) => Pick();
            m_ShortName.Leave += (s, e) => ShortNameLeft();
        }

        /// <summary>Which of its listeners' sources this picker is (passed to every listener call).</summary>
        public string UserControlId { get; set; }
        /// <summary>Caption of the pick list.</summary>
        public string Title { get; set; }
        public string ShortName { get { return m_ShortName.Text; } set { m_ShortName.Text = value; } }
        public string FullName { get { return m_FullName.Text; } set { m_FullName.Text = value; } }

        public void AddEdtJoinComListener(IEdtJoinComListener listener) { if (!listeners.Contains(listener)) listeners.Add(listener); }

        public void SetError(string text) { error = text; m_ShortName.ErrorText = text; }
        public bool HasError() { return !string.IsNullOrEmpty(error); }
        public void ClearError() { SetError(""); }
        public void Clear() { ShortName = ""; FullName = ""; ClearError(); }

        DataTable Source()
        {
            var table = new DataTable();
            table.Columns.Add("ShortName");
            table.Columns.Add("Name");
            foreach (var l in listeners.ToArray()) l.EdtJoinCom_GetDataSource(table, UserControlId);
            return table;
        }

        void Select(DataRow row)
        {
            ShortName = Convert.ToString(row["ShortName"]);
            FullName = Convert.ToString(row["Name"]);
            ClearError();
            foreach (var l in listeners.ToArray()) l.EdtJoinCom_SelectValue(UserControlId);
        }

        /// <summary>A typed short name found in the source fills the full name and counts as picked.</summary>
        void ShortNameLeft()
        {
            string typed = (ShortName ?? "").Trim();
            if (typed.Length > 0)
            {
                var row = Source().Rows.Cast<DataRow>().FirstOrDefault(r => string.Equals(Convert.ToString(r["ShortName"]), typed, StringComparison.OrdinalIgnoreCase));
                if (row != null) Select(row); else FullName = "";
            }
            foreach (var l in listeners.ToArray()) l.EdtJoinCom_ShortNameLeave(UserControlId);
        }

        void Pick()
        {
            var table = Source();
            using (var f = new Form { Text = Title ?? "", Width = 420, Height = 360, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) f.DialogResult = DialogResult.OK; };
                f.Controls.Add(grid);
                f.Controls.Add(ok);
                f.AcceptButton = ok;
                if (f.ShowDialog(FindForm()) == DialogResult.OK && grid.CurrentRow != null)
                    Select(((DataRowView)grid.CurrentRow.DataBoundItem).Row);
            }
        }
    }
}
