/*
 * Shared base for the navigation sub-pages. The constructor docks an edit area and a button row at
 * the top, and subclasses fill them through AddTextEdit, AddComboEdit, AddButton and AddGrid, then
 * bind rows with Show. PTabControl and PTabVo are set from outside. OnVisibleChanged copies the
 * navigation's selected item into PTabVo and calls the subclass's ReloadData, which reads
 * CurrentShortName. After saving or deleting, subclasses call RefreshNav so the navigation list is
 * read again, and CheckRequired, Confirm and Info wrap message boxes so every page reports input
 * problems the same way.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.PTabControl;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.RN.Plugin.DataManager.Symbol
{
    /// <summary>
    /// 导航窗体子页（PropertiesUI 列表里的一项）的共用部分：编辑区（标签 + 输入框）、按钮行和可选的表格。
    /// 子页通过 PTabVo 得到导航中选中的短名（为空即新增），ReloadData 时重新读取数据。
    /// </summary>
    public abstract class RnTabUI : XtraUserControl, IPTabUI
    {
        /// <summary>
        /// Two columns, so each AddEdit call puts a label in the first column and its editor in the
        /// second, giving one row per field.
        /// </summary>
        private readonly TableLayoutPanel editPanel = new TableLayoutPanel();
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();

        protected RnTabUI(string caption)
        {
            this.Text = caption;
            editPanel.Dock = DockStyle.Top;
            editPanel.AutoSize = true;
            editPanel.ColumnCount = 2;
            editPanel.Padding = new Padding(6);
            buttonPanel.Dock = DockStyle.Top;
            buttonPanel.AutoSize = true;
            buttonPanel.Padding = new Padding(6, 0, 6, 6);
            // WinForms docks the control added last first, so editPanel takes the very top and
            // buttonPanel sits just below it; swapping these two Add calls would put the buttons
            // above the fields.
            this.Controls.Add(buttonPanel);
            this.Controls.Add(editPanel);
        }

        public PTabVo PTabVo { get; set; }

        public PTabControl PTabControl { get; set; }

        /// <summary>
        /// 导航只重新加载选中的子页；切换到本页时按导航当前选中项重新加载
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The comparison is by reference against the last loaded item, so showing a page whose
            // selection has not changed skips the reload. After New sets PTabVo to null, showing
            // the page again reloads the navigation's selected item.
            if (Visible && PTabControl != null && PTabVo != PTabControl.SelectedPTabVo)
            {
                PTabVo = PTabControl.SelectedPTabVo;
                ReloadData();
            }
        }

        /// <summary>
        /// 保存、删除后重读导航列表并选中 shortName（为空时保持原选中项，不存在则第一项）
        /// </summary>
        protected void RefreshNav(string shortName)
        {
            if (PTabControl != null)
            {
                // With no navigation control attached, saving or deleting leaves the list
                // untouched.
                PTabControl.RefreshList(shortName);
            }
        }

        /// <summary>
        /// 按 PTabVo 重新读取本页数据
        /// </summary>
        public abstract void ReloadData();

        /// <summary>
        /// 导航中选中项的短名；未选中（新增）时为空
        /// </summary>
        protected string CurrentShortName
        {
            get { return PTabVo == null ? null : PTabVo.ShortName; }
        }

        protected TextEdit AddTextEdit(string caption)
        {
            return AddEdit(caption, new TextEdit());
        }

        protected ComboBoxEdit AddComboEdit(string caption)
        {
            return AddEdit(caption, new ComboBoxEdit());
        }

        private T AddEdit<T>(string caption, T edit) where T : BaseEdit
        {
            LabelControl label = new LabelControl();
            label.Text = caption;
            label.Anchor = AnchorStyles.Left;
            // Name is set to the caption text itself, for example "短名", so two fields with the
            // same caption share a Name.
            edit.Name = caption;
            edit.Width = 220;
            editPanel.Controls.Add(label);
            editPanel.Controls.Add(edit);
            return edit;
        }

        protected SimpleButton AddButton(string caption, EventHandler click)
        {
            SimpleButton button = new SimpleButton();
            button.Text = caption;
            button.Click += click;
            buttonPanel.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// 在 parent 中加一个只读表格，columns 为成对的 字段名, 标题
        /// </summary>
        protected GridView AddGrid(Control parent, params string[] columns)
        {
            GridControl grid = new GridControl();
            GridView view = new GridView();
            grid.MainView = view;
            grid.Dock = DockStyle.Fill;
            view.OptionsBehavior.Editable = false;
            // Columns are read in pairs and a trailing unpaired entry is ignored: five entries
            // give two columns, from indexes 0–1 and 2–3.
            for (int i = 0; i + 1 < columns.Length; i += 2)
            {
                AddColumn(view, columns[i], columns[i + 1]);
            }
            parent.Controls.Add(grid);
            // A grid placed in another parent, such as a table panel, keeps that parent's layout
            // order and is not brought forward here.
            if (parent == this)
            {
                // 最先加入的编辑区和按钮行停靠在上方，表格填满其余部分
                grid.BringToFront();
            }
            return view;
        }

        protected static void AddColumn(GridView view, string fieldName, string caption)
        {
            GridColumn column = new GridColumn();
            column.FieldName = fieldName;
            column.Caption = caption;
            column.Visible = true;
            // Using the current count as VisibleIndex appends the column after all existing ones,
            // so columns a subclass adds after the base constructor appear at the right end.
            column.VisibleIndex = view.Columns.Count;
            view.Columns.Add(column);
        }

        /// <summary>
        /// 本页下方的表格（编辑区和按钮行在上）
        /// </summary>
        protected GridView AddGrid(params string[] columns)
        {
            return AddGrid(this, columns);
        }

        protected static void Show(GridView view, IList rows)
        {
            // Binding replaces whatever rows the grid showed before; the columns' FieldName values
            // are looked up on the objects in this list.
            view.GridControl.DataSource = rows;
        }

        /// <summary>
        /// 必填项为空时提示并返回 false
        /// </summary>
        protected bool CheckRequired(BaseEdit edit, string caption)
        {
            // Whitespace-only text also fails, because "  " trims to length 0; the focus then
            // moves to the offending field.
            if (string.IsNullOrEmpty(edit.Text) || edit.Text.Trim().Length == 0)
            {
                MsgBox.InfoMsgBox(caption + "不能为空！");
                edit.Focus();
                return false;
            }
            return true;
        }

        protected bool Confirm(string text)
        {
            // Returns true only when the user answers Yes; every other result counts as a refusal.
            return MsgBox.InfoMsgBox("Information", text, MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        protected static void Info(string text)
        {
            MsgBox.InfoMsgBox(text);
        }
    }
}
