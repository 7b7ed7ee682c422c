// Stand-in for DevExpress.XtraGrid.GridControl: shows its MainView's rows in a WinForms DataGridView
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public partial class GridLevelNode
    {
        /// <summary>
        /// The grid shows its main view in a DataGridView in virtual mode. shownColumns and
        /// shownRows map grid columns and rows to view columns and row handles, and the cell events
        /// read and write values through the view by those handles. Layout is put off while
        /// initCount is above zero and is queued with BeginInvoke. The columnsDirty and rowsDirty
        /// flags choose what DoLayout rebuilds. The syncing flag stops focus and selection changes
        /// from bouncing back and forth between the grid and the view. Plain text cells are edited
        /// in the grid's own text box; other repository items open as an overlay editor that
        /// CloseActiveEditor posts or discards. A footer panel draws the column summaries.
        /// </summary>
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
    public partial class GridLevelNodeCollection : System.Collections.ObjectModel.Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes) { foreach (var n in nodes) Add(n); }
    }
    public partial class ViewRepositoryCollection : System.Collections.ObjectModel.Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
    }
    public partial class GridControlNavigator : Control
    {
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public NavigatorButtonsTextLocation TextLocation { get; set; }
        public string ToolTip { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public string ToolTipTitle { get; set; }
    }

    public partial class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648, NewItemRowHandle = -2147483647, AutoFilterRowHandle = -2147483646;
        internal readonly DataGridView dgv = new GridDataGridView { Dock = DockStyle.Fill };
        readonly Panel footer = new Panel { Dock = DockStyle.Bottom, Height = 20, Visible = false };
        object dataSource;
        string dataMember;
        BaseView mainView;
        IList resolved;
        int initCount;
        bool columnsDirty = true, rowsDirty = true, layoutQueued, syncing;
        List<GridColumn> shownColumns = new List<GridColumn>();
        List<int> shownRows = new List<int>();
        readonly ErrorProvider cellErrors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public GridControl()
        {
            dgv.VirtualMode = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.RowHeadersWidth = 24;
            dgv.BackgroundColor = SystemColors.Window;
            dgv.BorderStyle = BorderStyle.None;
            dgv.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv.RowTemplate.Height = 20;
            Controls.Add(dgv);
            Controls.Add(footer);
            footer.Paint += PaintFooter;
            Hook();
        }
        public static bool IsGridInitialized => true;
        public object DataSource { get => dataSource; set { if (dataSource == value) { RefreshDataSource(); return; } UnhookList(); dataSource = value; BindData(true); } }
        public string DataMember { get => dataMember; set { dataMember = value; BindData(true); } }
        internal IList ResolvedList => resolved;
        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null) { value.SetGridCore(this); if (!ViewCollection.Contains(value)) ViewCollection.Add(value); value.OnDataSourceChanged(true); }
                RequestLayout(true);
            }
        }
        public BaseView DefaultView => mainView;
        /// <summary>
        /// The setter ignores its value and the getter always gives the main view; DevExpress lets
        /// FocusedView be set, for example to a detail view.
        /// </summary>
        public BaseView FocusedView { get => mainView; set { } }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public ViewRepositoryCollection Views => ViewCollection;
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public RepositoryItemCollection ExternalRepository { get; set; }
        /// <summary>
        /// LevelTree and ShowOnlyPredefinedDetails are stored but never read, so no detail views
        /// are ever shown; DevExpress opens detail views for the relations in the level tree.
        /// </summary>
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();
        /// <summary>
        /// The navigator here is a bare Control with no buttons, and this flag is never read, so no
        /// navigator ever appears; DevExpress shows a navigator bar under the grid when
        /// UseEmbeddedNavigator is true.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public object MenuManager { get; set; }
        /// <summary>
        /// The look-and-feel settings and MenuManager are only stored and never applied, unlike
        /// DevExpress, which draws the grid with the chosen skin.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool FormsUseDefaultLookAndFeel { get; set; } = true;
        public event KeyEventHandler ProcessGridKey;
        public BaseEdit ActiveEditor { get; private set; }
        internal bool IsNativeEditing => dgv.IsCurrentCellInEditMode;
        GridView View => mainView as GridView;
        ColumnView CView => mainView as ColumnView;

        public void BeginInit() { initCount++; }
        public void EndInit() { if (--initCount <= 0) { initCount = 0; BindData(false); RequestLayout(true); } }
        public void BeginUpdate() { initCount++; }
        public void EndUpdate() { EndInit(); }
        public void ForceInitialize() { CView?.EnsureData(); DoLayout(); }
        public void RefreshDataSource() { BindData(false); }
        /// <summary>
        /// Always gives the main view without testing the point; DevExpress gives the view under
        /// the point, which can be a detail view.
        /// </summary>
        public BaseView GetViewAt(Point pt) => mainView;

        void BindData(bool replaced)
        {
            UnhookList();
            try { resolved = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IList; }
            catch (ArgumentException) { resolved = null; }
            if (resolved is IBindingList bl) bl.ListChanged += OnListChanged;
            if (initCount > 0 && !replaced) return;
            mainView?.OnDataSourceChanged(replaced);
        }
        void UnhookList() { if (resolved is IBindingList bl) bl.ListChanged -= OnListChanged; }
        bool listChangeQueued;
        void OnListChanged(object s, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && IsHandleCreated && InvokeRequired) { BeginInvoke(new Action(() => OnListChanged(s, e))); return; }
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0) { int h = CView?.GetRowHandle(e.NewIndex) ?? -1; if (h >= 0) { RefreshRowDisplay(h); return; } }
            if (listChangeQueued) return;
            if (IsHandleCreated) { listChangeQueued = true; BeginInvoke(new Action(() => { listChangeQueued = false; CView?.RefreshData(); })); }
            else CView?.RefreshData();
        }

        internal void RequestLayout(bool columns)
        {
            if (columns) columnsDirty = true;
            rowsDirty = true;
            if (initCount > 0 || layoutQueued) return;
            if (IsHandleCreated && !syncing) { layoutQueued = true; BeginInvoke(new Action(DoLayout)); }
            else if (!IsHandleCreated) DoLayout();
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); DoLayout(); }
        void DoLayout()
        {
            layoutQueued = false;
            var v = CView;
            if (v == null || !v.IsInitialized) return;
            v.EnsureData();
            syncing = true;
            try
            {
                if (columnsDirty) BuildColumns();
                if (rowsDirty) BuildRows();
                ApplyViewOptions();
            }
            finally { syncing = false; }
            SyncFocusedRow();
            footer.Invalidate();
        }

        void ApplyViewOptions()
        {
            var v = CView;
            dgv.RowHeadersVisible = v.OptionsView.ShowIndicator;
            if (View != null && View.IndicatorWidth > 0) dgv.RowHeadersWidth = Math.Max(4, View.IndicatorWidth);
            dgv.ColumnHeadersVisible = v.OptionsView.ShowColumnHeaders || HasBands;
            dgv.MultiSelect = v.OptionsSelection.MultiSelect;
            // Only CellSelect gives cell selection; any other mode, including CheckBoxRowSelect,
            // selects full rows and adds no check box column, unlike DevExpress.
            dgv.SelectionMode = v.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            dgv.ReadOnly = !v.OptionsBehavior.Editable || v.OptionsBehavior.ReadOnly;
            dgv.AllowUserToOrderColumns = v.OptionsCustomization.AllowColumnMoving;
            dgv.AllowUserToResizeColumns = v.OptionsCustomization.AllowColumnResizing;
            bool hl = v.OptionsView.ShowHorizontalLines != DefaultBoolean.False, vl = v.OptionsView.ShowVerticalLines != DefaultBoolean.False;
            dgv.CellBorderStyle = hl && vl ? DataGridViewCellBorderStyle.Single : hl ? DataGridViewCellBorderStyle.SingleHorizontal : vl ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            dgv.AutoSizeColumnsMode = v.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (View != null)
            {
                var a = View.Appearance;
                if (!a.Row.BackColor.IsEmpty) dgv.DefaultCellStyle.BackColor = a.Row.BackColor;
                if (!a.Row.ForeColor.IsEmpty) dgv.DefaultCellStyle.ForeColor = a.Row.ForeColor;
                if (a.Row.Options.UseFont) dgv.DefaultCellStyle.Font = a.Row.Font;
                if (!a.Empty.BackColor.IsEmpty) dgv.BackgroundColor = a.Empty.BackColor;
                if (!a.FocusedRow.BackColor.IsEmpty) dgv.DefaultCellStyle.SelectionBackColor = a.FocusedRow.BackColor;
                if (!a.FocusedRow.ForeColor.IsEmpty) dgv.DefaultCellStyle.SelectionForeColor = a.FocusedRow.ForeColor;
                if (v.OptionsView.EnableAppearanceOddRow && !a.OddRow.BackColor.IsEmpty) dgv.AlternatingRowsDefaultCellStyle.BackColor = a.OddRow.BackColor;
                if (View.RowHeight > 0) dgv.RowTemplate.Height = View.RowHeight;
                dgv.ScrollBars = View.VertScrollVisibility == ScrollVisibility.Never ? (View.HorzScrollVisibility == ScrollVisibility.Never ? ScrollBars.None : ScrollBars.Horizontal) : View.HorzScrollVisibility == ScrollVisibility.Never ? ScrollBars.Vertical : ScrollBars.Both;
            }
            footer.Visible = v.OptionsView.ShowFooter;
        }

        bool HasBands => mainView is BandedGridView bv && bv.OptionsView.ShowBands && bv.Bands.Count > 0 && bv.Bands.Any(b => b.OptionsBand.ShowCaption && !string.IsNullOrEmpty(b.Caption));
        /// <summary>Height of the band panel atop the column headers: all of the header when the column headers are hidden.</summary>
        int BandHeight => !HasBands ? 0 : CView.OptionsView.ShowColumnHeaders ? dgv.ColumnHeadersHeight / 2 : dgv.ColumnHeadersHeight;
        void BuildColumns()
        {
            columnsDirty = false;
            rowsDirty = true;
            var v = CView;
            dgv.Columns.Clear();
            shownColumns = v.DisplayColumns();
            bool auto = v.OptionsView.ColumnAutoWidth;
            foreach (var c in shownColumns)
            {
                var ri = c.ColumnEdit;
                DataGridViewColumn dc;
                if (ri is RepositoryItemCheckEdit || ri == null && IsBoolColumn(c)) dc = new DataGridViewCheckBoxColumn { ThreeState = (ri as RepositoryItemCheckEdit)?.AllowGrayed ?? false };
                else if (ri is RepositoryItemButtonEdit be && be.TextEditStyle == TextEditStyles.HideTextEditor && !(ri is RepositoryItemPopupBase)) dc = new DataGridViewButtonColumn { Text = be.Buttons.Count > 0 ? be.Buttons[0].Caption : "…", UseColumnTextForButtonValue = false, FlatStyle = FlatStyle.Popup };
                else if (ri is RepositoryItemProgressBar) dc = new DataGridViewTextBoxColumn();
                else dc = new DataGridViewTextBoxColumn();
                dc.HeaderText = c.OptionsColumn.ShowCaption ? c.Caption : "";
                dc.Name = c.Name ?? c.FieldName;
                dc.Tag = c;
                dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                dc.ReadOnly = IsReadOnly(c);
                dc.Resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                dc.MinimumWidth = Math.Max(2, c.MinWidth);
                dc.Width = Math.Max(dc.MinimumWidth, c.Width);
                if (auto) { dc.AutoSizeMode = c.OptionsColumn.FixedWidth ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.Fill; dc.FillWeight = Math.Max(1, c.Width); }
                // Only left-fixed columns are frozen; a column with FixedStyle.Right scrolls like
                // any other column, while DevExpress keeps it pinned to the right edge.
                dc.Frozen = c.Fixed == FixedStyle.Left;
                dc.DefaultCellStyle.Alignment = ToAlign(c.AppearanceCell.TextOptions.HAlignment, IsNumericColumn(c));
                dc.HeaderCell.Style.Alignment = ToAlign(c.AppearanceHeader.TextOptions.HAlignment != HorzAlignment.Default ? c.AppearanceHeader.TextOptions.HAlignment : View?.Appearance.HeaderPanel.TextOptions.HAlignment ?? HorzAlignment.Default, false);
                if (!c.AppearanceCell.BackColor.IsEmpty) dc.DefaultCellStyle.BackColor = c.AppearanceCell.BackColor;
                if (!c.AppearanceCell.ForeColor.IsEmpty) dc.DefaultCellStyle.ForeColor = c.AppearanceCell.ForeColor;
                if (c.AppearanceCell.Options.UseFont) dc.DefaultCellStyle.Font = c.AppearanceCell.Font;
                if (c.SortOrder != Data.ColumnSortOrder.None) dc.HeaderCell.SortGlyphDirection = c.SortOrder == Data.ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                dgv.Columns.Add(dc);
            }
            int h = Font.Height + 9;
            dgv.ColumnHeadersHeight = HasBands && v.OptionsView.ShowColumnHeaders ? h * 2 : h;
        }
        static bool IsReadOnly(GridColumn c) => !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
        /// <summary>A column's AllowEdit/ReadOnly switched after the columns were built (a sheet opens a cell at the click).</summary>
        internal void SyncReadOnly(GridColumn c) { int i = shownColumns.IndexOf(c); if (i >= 0 && i < dgv.Columns.Count && dgv.Columns[i].Tag == c) dgv.Columns[i].ReadOnly = IsReadOnly(c); }
        bool IsBoolColumn(GridColumn c) { var t = ColumnValueType(c); return t == typeof(bool) || t == typeof(bool?); }
        bool IsNumericColumn(GridColumn c)
        {
            var t = ColumnValueType(c); if (t == null) return false;
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short);
        }
        Type ColumnValueType(GridColumn c)
        {
            var pd = CView?.Props?.Find(c.FieldName, true);
            if (pd != null) return pd.PropertyType;
            switch (c.UnboundType) { case Data.UnboundColumnType.Boolean: return typeof(bool); case Data.UnboundColumnType.Decimal: return typeof(decimal); case Data.UnboundColumnType.Integer: return typeof(int); }
            return null;
        }
        static DataGridViewContentAlignment ToAlign(HorzAlignment h, bool numeric) =>
            h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : h == HorzAlignment.Far || h == HorzAlignment.Default && numeric ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;

        void BuildRows()
        {
            rowsDirty = false;
            var v = CView;
            shownRows = View != null ? new List<int>(View.displayRows) : Enumerable.Range(0, v.RowCount).ToList();
            if (dgv.Columns.Count == 0) { dgv.RowCount = 0; return; }
            dgv.RowCount = shownRows.Count;
            if (View != null && View.groups.Count > 0)
                for (int i = 0; i < shownRows.Count; i++) dgv.Rows[i].ReadOnly = shownRows[i] < 0;
            dgv.Invalidate();
        }

        internal void RefreshRowDisplay(int rowHandle)
        {
            int i = shownRows.IndexOf(rowHandle);
            if (i >= 0 && i < dgv.RowCount) dgv.InvalidateRow(i); else dgv.Invalidate();
            footer.Invalidate();
        }
        internal void InvalidateGrid() { dgv.Invalidate(); footer.Invalidate(); }
        int RowIndexOf(int handle) => shownRows.IndexOf(handle);
        int HandleAt(int rowIndex) => rowIndex >= 0 && rowIndex < shownRows.Count ? shownRows[rowIndex] : InvalidRowHandle;
        GridColumn ColumnAt(int colIndex) => colIndex >= 0 && colIndex < dgv.Columns.Count ? dgv.Columns[colIndex].Tag as GridColumn : null;

        internal void SyncFocusedRow()
        {
            var v = CView;
            if (v == null || syncing || rowsDirty || columnsDirty || dgv.Columns.Count == 0) return;
            int r = RowIndexOf(v.FocusedRowHandle);
            syncing = true;
            try
            {
                if (r < 0) { if (dgv.CurrentCell != null && dgv.RowCount > 0) dgv.CurrentCell = null; return; }
                int c = v.FocusedColumn != null ? shownColumns.IndexOf(v.FocusedColumn) : dgv.CurrentCell?.ColumnIndex ?? -1;
                if (c < 0) c = Enumerable.Range(0, dgv.Columns.Count).FirstOrDefault(i => dgv.Columns[i].Visible);
                if (dgv.CurrentCell == null || dgv.CurrentCell.RowIndex != r || dgv.CurrentCell.ColumnIndex != c)
                    try { dgv.CurrentCell = dgv[c, r]; } catch (InvalidOperationException) { }
                if (!v.OptionsSelection.MultiSelect || !v.IsSelectedCore(v.FocusedRowHandle) && dgv.SelectedRows.Count <= 1) { dgv.ClearSelection(); if (r < dgv.RowCount) dgv.Rows[r].Selected = true; }
            }
            finally { syncing = false; }
        }
        internal void ReadSelection()
        {
            var v = CView;
            if (v == null || syncing || rowsDirty || !v.OptionsSelection.MultiSelect || !IsHandleCreated) return;
            IEnumerable<int> rows = dgv.SelectionMode == DataGridViewSelectionMode.CellSelect ? dgv.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex) : dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index);
            v.SetSelectionCore(rows.Distinct().Select(HandleAt).Where(h => h != InvalidRowHandle));
        }
        internal void WriteSelection()
        {
            var v = CView;
            if (v == null || rowsDirty) return;
            syncing = true;
            try { dgv.ClearSelection(); for (int i = 0; i < shownRows.Count; i++) if (v.IsSelectedCore(shownRows[i])) dgv.Rows[i].Selected = true; }
            finally { syncing = false; }
        }
        internal void MakeRowVisible(int handle) { int r = RowIndexOf(handle); if (r >= 0 && r < dgv.RowCount && (r < dgv.FirstDisplayedScrollingRowIndex || r >= dgv.FirstDisplayedScrollingRowIndex + dgv.DisplayedRowCount(false))) dgv.FirstDisplayedScrollingRowIndex = r; }
        internal void ShowCellError(int handle, GridColumn col, string text)
        {
            int r = RowIndexOf(handle), c = shownColumns.IndexOf(col);
            if (r >= 0 && c >= 0 && r < dgv.RowCount) dgv[c, r].ErrorText = text ?? "";
        }

        void Hook()
        {
            dgv.CellValueNeeded += (s, e) =>
            {
                var v = CView; int h = HandleAt(e.RowIndex); var col = ColumnAt(e.ColumnIndex);
                if (v == null || col == null || h == InvalidRowHandle) return;
                if (h < 0) { e.Value = null; return; }
                var val = v.GetRowCellValue(h, col);
                if (dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                {
                    var ri = col.ColumnEdit as RepositoryItemCheckEdit;
                    var st = ri != null ? ri.ToState(val) : val is bool b ? (b ? CheckState.Checked : CheckState.Unchecked) : CheckState.Unchecked;
                    e.Value = ((DataGridViewCheckBoxColumn)dgv.Columns[e.ColumnIndex]).ThreeState ? (object)st : st == CheckState.Checked;
                }
                else if (dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn) e.Value = v.GetDisplayText(h, col, val) is string t && t.Length > 0 ? t : ((DataGridViewButtonColumn)dgv.Columns[e.ColumnIndex]).Text;
                else e.Value = View != null && View.GetRowCellRepositoryItem(h, col, false) is RepositoryItem ri2 && ri2 != col.ColumnEdit ? ri2.GetDisplayText(val) : v.GetDisplayText(h, col, val);
            };
            dgv.CellValuePushed += (s, e) =>
            {
                var v = CView; int h = HandleAt(e.RowIndex); var col = ColumnAt(e.ColumnIndex);
                if (v == null || col == null || h < 0) return;
                object val = e.Value;
                if (dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                {
                    var ri = col.ColumnEdit as RepositoryItemCheckEdit;
                    var st = val is CheckState cs ? cs : val is bool b && b ? CheckState.Checked : CheckState.Unchecked;
                    val = ri != null ? ri.FromState(st) : st == CheckState.Checked;
                }
                else if (col.ColumnEdit is RepositoryItemTextEdit te && te.ParseText(System.Convert.ToString(val), v.GetRowCellValue(h, col), out var parsed)) val = parsed;
                if (!v.ValidateEditorValue(ref val, out var err)) { if (err != null) dgv[e.ColumnIndex, e.RowIndex].ErrorText = err; return; }
                dgv[e.ColumnIndex, e.RowIndex].ErrorText = "";
                v.SetRowCellValue(h, col, val);
            };
            dgv.CurrentCellDirtyStateChanged += (s, e) => { if (dgv.IsCurrentCellDirty && dgv.CurrentCell is DataGridViewCheckBoxCell) dgv.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            dgv.EditingControlShowing += (s, e) =>
            {
                var v = CView; if (v == null || dgv.CurrentCell == null) return;
                int h = HandleAt(dgv.CurrentCell.RowIndex); var col = ColumnAt(dgv.CurrentCell.ColumnIndex);
                if (e.Control is TextBox tb) { tb.TextChanged -= NativeTextChanged; tb.TextChanged += NativeTextChanged; }
            };
            dgv.CellBeginEdit += (s, e) =>
            {
                var v = CView; int h = HandleAt(e.RowIndex); var col = ColumnAt(e.ColumnIndex);
                if (v == null || col == null || h < 0 || !v.RaiseShowingEditor()) { e.Cancel = true; return; }
                var ri = View?.GetRowCellRepositoryItem(h, col, true) ?? col.ColumnEdit;
                if (ri != null && !(ri is RepositoryItemCheckEdit) && !(dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn) && (ri.GetType() != typeof(RepositoryItemTextEdit) || ri != col.ColumnEdit))
                {
                    e.Cancel = true;
                    BeginInvoke(new Action(() => ShowOverlay(h, col, ri)));
                }
                else v.RaiseShownEditor();
            };
            dgv.CellEndEdit += (s, e) => CView?.RaiseHiddenEditor();
            dgv.CellMouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0 || dgv.ReadOnly || dgv.IsCurrentCellInEditMode || ActiveEditor != null) return;
                var dc = dgv.Columns[e.ColumnIndex];
                if (dc.ReadOnly || dc is DataGridViewCheckBoxColumn || dc is DataGridViewButtonColumn || HandleAt(e.RowIndex) < 0) return;
                if (dgv.CurrentCell != null && dgv.CurrentCell.RowIndex == e.RowIndex && dgv.CurrentCell.ColumnIndex == e.ColumnIndex) dgv.BeginEdit(true);
            };
            dgv.CellContentClick += (s, e) =>
            {
                var v = CView; int h = HandleAt(e.RowIndex); var col = ColumnAt(e.ColumnIndex);
                if (v == null || col == null || h < 0 || !(dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn) || dgv.ReadOnly || dgv.Columns[e.ColumnIndex].ReadOnly) return;
                var ri = (View?.GetRowCellRepositoryItem(h, col, true) ?? col.ColumnEdit) as RepositoryItemButtonEdit;
                if (ri == null || !v.RaiseShowingEditor()) return;
                var ed = (ButtonEdit)ri.CreateEditor();
                ed.EditValue = v.GetRowCellValue(h, col);
                ActiveEditor = ed;
                try { ed.PerformClick(ed.Properties.Buttons.Count > 0 ? ed.Properties.Buttons[0] : new EditorButton()); }
                finally { ActiveEditor = null; ed.Dispose(); }
            };
            dgv.DataError += (s, e) => { e.ThrowException = false; };
            dgv.CurrentCellChanged += (s, e) =>
            {
                var v = CView;
                if (v == null || syncing || dgv.CurrentCell == null) return;
                CloseActiveEditor(true);
                int h = HandleAt(dgv.CurrentCell.RowIndex);
                var col = ColumnAt(dgv.CurrentCell.ColumnIndex);
                syncing = true;
                try { if (col != null && col != v.FocusedColumn) v.SetFocusedColumnCore(col); if (h != InvalidRowHandle) v.SetFocusedRowCore(h, false); }
                finally { syncing = false; }
            };
            dgv.SelectionChanged += (s, e) => { if (!syncing) CView?.RaiseSelectionChanged(); };
            dgv.CellFormatting += (s, e) =>
            {
                var v = View; int h = HandleAt(e.RowIndex); var col = ColumnAt(e.ColumnIndex);
                if (v == null || col == null || h == InvalidRowHandle || h < 0 || !v.HasCellStyle) return;
                var a = v.CellAppearance(h, col, v.GetRowCellValue(h, col));
                if (!a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
                if (!a.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.ForeColor;
                if (a.Options.UseFont) e.CellStyle.Font = a.Font;
                if (a.Options.UseTextOptions && a.TextOptions.HAlignment != HorzAlignment.Default) e.CellStyle.Alignment = ToAlign(a.TextOptions.HAlignment, false);
            };
            dgv.CellPainting += OnCellPainting;
            dgv.ColumnHeaderMouseClick += (s, e) =>
            {
                var v = CView; var col = ColumnAt(e.ColumnIndex);
                if (v == null || col == null || e.Button != MouseButtons.Left || e.Y < BandHeight || !v.OptionsCustomization.AllowSort || col.OptionsColumn.AllowSort == DefaultBoolean.False) return;
                var next = col.SortOrder == Data.ColumnSortOrder.Ascending ? Data.ColumnSortOrder.Descending : Data.ColumnSortOrder.Ascending;
                if ((ModifierKeys & Keys.Shift) == 0) foreach (var c in v.Columns) if (c != col && c.GroupIndex < 0) c.SortOrder = Data.ColumnSortOrder.None;
                col.SortOrder = next;
                columnsDirty = true;
                v.RaiseEndSorting();
            };
            dgv.ColumnWidthChanged += (s, e) => { if (!syncing && e.Column.Tag is GridColumn c && !CView.OptionsView.ColumnAutoWidth) c.SetWidthCore(e.Column.Width); };
            dgv.RowHeaderMouseClick += (s, e) => { int h = HandleAt(e.RowIndex); if (View != null && View.IsGroupRow(h)) View.SetRowExpanded(h, !View.GetRowExpanded(h)); };
            dgv.CellMouseClick += (s, e) =>
            {
                var v = View; int h = HandleAt(e.RowIndex); var col = ColumnAt(e.ColumnIndex);
                if (v == null || e.RowIndex < 0) return;
                var me = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, 0);
                if (v.IsGroupRow(h) && e.ColumnIndex >= 0 && (e.Clicks > 1 || dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).X + e.X < (dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0) + 16 * (v.GetRowLevel(h) + 1))) { v.SetRowExpanded(h, !v.GetRowExpanded(h)); return; }
                v.RaiseRowClick(new RowClickEventArgs(me, h));
                if (col != null) v.RaiseRowCellClick(new RowCellClickEventArgs(me, h, col, v.GetRowCellValue(h, col)));
            };
            dgv.MouseDown += (s, e) => { mainView?.RaiseMouseDown(Convert(e)); };
            dgv.MouseUp += (s, e) => { mainView?.RaiseMouseUp(Convert(e)); };
            dgv.MouseMove += (s, e) => { mainView?.RaiseMouseMove(Convert(e)); ToolTipController?.OnMouseMove(this, null, Convert(e).Location); };
            dgv.MouseWheel += (s, e) => mainView?.RaiseMouseWheel(Convert(e));
            dgv.MouseEnter += (s, e) => mainView?.RaiseMouseEnter(e);
            dgv.MouseLeave += (s, e) => mainView?.RaiseMouseLeave(e);
            dgv.MouseClick += (s, e) => { mainView?.RaiseClick(new DXMouseEventArgs(Convert(e))); OnClick(e); };
            dgv.MouseDoubleClick += (s, e) => { mainView?.RaiseDoubleClick(new DXMouseEventArgs(Convert(e))); OnDoubleClick(e); OnMouseDoubleClick(Convert(e)); };
            dgv.KeyDown += (s, e) =>
            {
                ProcessGridKey?.Invoke(this, e);
                if (!e.Handled) mainView?.RaiseKeyDown(e);
                if (!e.Handled) OnKeyDown(e);
                var v = View;
                if (!e.Handled && v != null && v.IsGroupRow(v.FocusedRowHandle) && (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.Add || e.KeyCode == Keys.Subtract)) { v.SetRowExpanded(v.FocusedRowHandle, e.KeyCode == Keys.Right || e.KeyCode == Keys.Add); e.Handled = true; }
            };
            dgv.KeyUp += (s, e) => { mainView?.RaiseKeyUp(e); OnKeyUp(e); };
            dgv.KeyPress += (s, e) => { mainView?.RaiseKeyPress(e); OnKeyPress(e); };
            dgv.GotFocus += (s, e) => mainView?.RaiseGotFocus();
            dgv.LostFocus += (s, e) => mainView?.RaiseLostFocus();
            dgv.Scroll += (s, e) => { CloseActiveEditor(true); footer.Invalidate(); };
        }
        MouseEventArgs Convert(MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + dgv.Left, e.Y + dgv.Top, e.Delta);
        void NativeTextChanged(object s, EventArgs e)
        {
            var v = CView; if (v == null || dgv.CurrentCell == null) return;
            v.RaiseCellValueChanging(HandleAt(dgv.CurrentCell.RowIndex), ColumnAt(dgv.CurrentCell.ColumnIndex), ((Control)s).Text);
        }

        int editHandle; GridColumn editColumn;
        internal void ShowEditorAt(int handle, GridColumn col)
        {
            var v = CView;
            if (v == null || col == null || !v.IsDataRow(handle)) return;
            int r = RowIndexOf(handle), c = shownColumns.IndexOf(col);
            if (r < 0 || c < 0) return;
            if (dgv.CurrentCell == null || dgv.CurrentCell.RowIndex != r || dgv.CurrentCell.ColumnIndex != c) dgv.CurrentCell = dgv[c, r];
            dgv.BeginEdit(true);
        }
        void ShowOverlay(int handle, GridColumn col, RepositoryItem ri)
        {
            var v = CView;
            CloseActiveEditor(true);
            int r = RowIndexOf(handle), c = shownColumns.IndexOf(col);
            if (v == null || r < 0 || c < 0 || r >= dgv.RowCount) return;
            var ed = ri.CreateEditor();
            ed.InplaceType = InplaceType.Grid;
            ed.EditorContainer = this;
            ed.EditValue = v.GetRowCellValue(handle, col);
            ed.IsModified = false;
            ed.Bounds = dgv.GetCellDisplayRectangle(c, r, false);
            editHandle = handle; editColumn = col;
            ActiveEditor = ed;
            ed.EditValueChanged += (s, e) => { if (ActiveEditor == ed) v.RaiseCellValueChanging(handle, col, ed.EditValue); };
            ed.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { CloseActiveEditor(true); dgv.Focus(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { CloseActiveEditor(false); dgv.Focus(); e.Handled = true; }
            };
            ed.Leave += (s, e) => { if (ActiveEditor == ed && !(ed is PopupBaseEdit p && p.IsPopupOpen)) CloseActiveEditor(true); };
            dgv.Controls.Add(ed);
            ed.Focus();
            v.RaiseShownEditor();
            if (ed is PopupBaseEdit pe && ri is RepositoryItemPopupBase pp && (pp.TextEditStyle != TextEditStyles.Standard)) pe.ShowPopup();
        }
        internal bool CloseActiveEditor(bool post, bool hide = true)
        {
            if (dgv.IsCurrentCellInEditMode) { if (post) dgv.EndEdit(); else dgv.CancelEdit(); if (hide) dgv.EndEdit(); }
            var ed = ActiveEditor;
            if (ed == null) return true;
            var v = CView;
            if (post && ed.IsModified && v != null)
            {
                (ed as TextEdit)?.CommitText();
                object val = ed.EditValue;
                if (!v.ValidateEditorValue(ref val, out var err)) { ed.ErrorText = err; return false; }
                v.SetRowCellValue(editHandle, editColumn, val);
                ed.IsModified = false;
            }
            if (!hide) return true;
            ActiveEditor = null;
            ed.ClosePopup();
            dgv.Controls.Remove(ed);
            ed.Dispose();
            v?.RaiseHiddenEditor();
            return true;
        }

        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var v = View;
            if (v == null) return;
            if (e.RowIndex < 0)
            {
                if (e.ColumnIndex >= 0 && HasBands) { PaintBandHeader(e); return; }
                return;
            }
            int h = HandleAt(e.RowIndex);
            if (h == InvalidRowHandle) return;
            if (e.ColumnIndex < 0)
            {
                var info = new IndicatorObjectInfoArgs { IsRowIndicator = true, Bounds = e.CellBounds };
                var ie = new RowIndicatorCustomDrawEventArgs(e.Graphics, e.CellBounds, new AppearanceObject(), h, info);
                if (!v.RaiseCustomDrawRowIndicator(ie)) return;
                if (ie.Handled) { e.Handled = true; return; }
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                if (!string.IsNullOrEmpty(info.DisplayText)) TextRenderer.DrawText(e.Graphics, info.DisplayText, dgv.Font, e.CellBounds, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                e.Handled = true;
                return;
            }
            if (h < 0) { PaintGroupCell(e, v, h); return; }
            var col = ColumnAt(e.ColumnIndex);
            var reg = col?.ColumnEdit == null ? null : XtraEditors.Registrator.EditorRegistrationInfo.Default.Find(col.ColumnEdit.EditorTypeName);
            if (reg != null && !v.HasCustomDrawCell)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
                var vi = col.ColumnEdit.CreateViewInfo();
                vi.EditValue = v.GetRowCellValue(h, col);
                vi.CalcViewInfo(e.Graphics, MouseButtons.None, Point.Empty, e.CellBounds);
                try { reg.Painter.Draw(new XtraEditors.Drawing.ControlGraphicsInfoArgs(vi, new Utils.Drawing.GraphicsCache(e.Graphics), e.CellBounds)); } catch (Exception) { }
                e.Handled = true;
                return;
            }
            if (!v.HasCustomDrawCell) return;
            var val = v.GetRowCellValue(h, col);
            bool sel = (e.State & DataGridViewElementStates.Selected) != 0;
            var a = v.CellAppearance(h, col, val);
            if (a.BackColor.IsEmpty) a.BackColor = sel ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;
            if (a.ForeColor.IsEmpty) a.ForeColor = sel ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            else if (sel) { a.BackColor = e.CellStyle.SelectionBackColor; }
            if (!a.Options.UseFont) a.Font = e.CellStyle.Font ?? dgv.Font;
            if (!a.Options.UseTextOptions) a.TextOptions.HAlignment = e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight ? HorzAlignment.Far : e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter ? HorzAlignment.Center : HorzAlignment.Near;
            var ce = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, a, h, col, val, System.Convert.ToString(e.FormattedValue));
            v.RaiseCustomDrawCell(ce);
            if (!ce.Handled)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                var inner = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                using (var b = new SolidBrush(ce.Appearance.BackColor)) e.Graphics.FillRectangle(b, inner);
                if (dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn || dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn) e.Paint(e.CellBounds, DataGridViewPaintParts.ContentForeground);
                else
                {
                    var tr = new Rectangle(inner.X + 2, inner.Y, inner.Width - 4, inner.Height);
                    var hal = ce.Appearance.TextOptions.HAlignment;
                    var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | (hal == HorzAlignment.Far ? TextFormatFlags.Right : hal == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
                    TextRenderer.DrawText(e.Graphics, ce.DisplayText, ce.Appearance.Font, tr, ce.Appearance.ForeColor, flags);
                }
                e.Paint(e.CellBounds, DataGridViewPaintParts.ErrorIcon);
            }
            e.Handled = true;
        }
        void PaintGroupCell(DataGridViewCellPaintingEventArgs e, GridView v, int h)
        {
            var rowRect = dgv.GetRowDisplayRectangle(e.RowIndex, true);
            int left = dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0;
            var full = new Rectangle(left, rowRect.Y, Math.Max(rowRect.Width - left, 0), rowRect.Height);
            var g = v.groups[h];
            var info = new GridGroupRowInfo { RowHandle = h, Level = g.Level, Column = g.Column, EditValue = g.Value, GroupValueText = v.GetDisplayText(h, g.Column, g.Value), GroupText = v.GetGroupRowDisplayText(h), GroupExpanded = v.GetRowExpanded(h), Bounds = full };
            var a = new AppearanceObject(v.Appearance.GroupRow);
            if (a.BackColor.IsEmpty) a.BackColor = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionBackColor : SystemColors.Control;
            if (a.ForeColor.IsEmpty) a.ForeColor = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : SystemColors.ControlText;
            var ge = new RowObjectCustomDrawEventArgs(e.Graphics, full, a, info, h);
            var state = e.Graphics.Save();
            e.Graphics.SetClip(e.CellBounds);
            v.RaiseCustomDrawGroupRow(ge);
            if (!ge.Handled)
            {
                using (var b = new SolidBrush(a.BackColor)) e.Graphics.FillRectangle(b, e.CellBounds);
                int indent = 16 * g.Level;
                TextRenderer.DrawText(e.Graphics, (info.GroupExpanded ? "▾ " : "▸ ") + info.GroupText, a.Options.UseFont ? a.Font : dgv.Font, new Rectangle(full.X + 4 + indent, full.Y, full.Width - 4 - indent, full.Height), a.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
            }
            e.Graphics.Restore(state);
            e.Handled = true;
        }
        void PaintBandHeader(DataGridViewCellPaintingEventArgs e)
        {
            var bv = (BandedGridView)mainView;
            var col = ColumnAt(e.ColumnIndex) as BandedGridColumn;
            var r = e.CellBounds;
            int half = BandHeight;
            e.Paint(new Rectangle(r.X, r.Y + half, r.Width, r.Height - half), DataGridViewPaintParts.Background);
            var lower = new Rectangle(r.X, r.Y + half, r.Width, r.Height - half);
            e.Graphics.FillRectangle(SystemBrushes.Control, r);
            if (lower.Height > 0)
            {
                ControlPaint.DrawBorder(e.Graphics, lower, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                TextRenderer.DrawText(e.Graphics, System.Convert.ToString(e.Value), dgv.ColumnHeadersDefaultCellStyle.Font ?? dgv.Font, lower, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            }
            var band = col?.OwnerBand;
            if (band != null)
            {
                var cols = shownColumns.Select((c, i) => (c, i)).Where(x => (x.c as BandedGridColumn)?.OwnerBand == band).Select(x => x.i).ToList();
                var first = dgv.GetColumnDisplayRectangle(cols.First(), false); var last = dgv.GetColumnDisplayRectangle(cols.Last(), false);
                int x0 = cols.First() == e.ColumnIndex || first.Width == 0 ? Math.Min(r.X, first.Width == 0 ? r.X : first.X) : first.X;
                int x1 = last.Width == 0 ? r.Right : last.Right;
                var upper = new Rectangle(x0, r.Y, Math.Max(x1, r.Right) - x0, half);
                var st = e.Graphics.Save();
                e.Graphics.SetClip(new Rectangle(r.X, r.Y, r.Width, half));
                var ba = band.AppearanceHeader;
                using (var b = new SolidBrush(ba.BackColor.IsEmpty ? SystemColors.Control : ba.BackColor)) e.Graphics.FillRectangle(b, upper);
                ControlPaint.DrawBorder(e.Graphics, upper, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                if (band.OptionsBand.ShowCaption) TextRenderer.DrawText(e.Graphics, band.Caption, ba.Options.UseFont ? ba.Font : dgv.Font, upper, ba.ForeColor.IsEmpty ? SystemColors.ControlText : ba.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
                e.Graphics.Restore(st);
            }
            e.Handled = true;
        }
        void PaintFooter(object s, PaintEventArgs e)
        {
            var v = CView; if (v == null) return;
            ControlPaint.DrawBorder(e.Graphics, footer.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            for (int i = 0; i < shownColumns.Count; i++)
            {
                var col = shownColumns[i];
                if (col.Summary.Count == 0) continue;
                var r = dgv.GetColumnDisplayRectangle(i, false);
                if (r.Width == 0) continue;
                var texts = col.Summary.Cast<GridSummaryItem>().Select(si => si.GetDisplayText(si.SummaryValue = si.Calculate(Enumerable.Range(0, v.RowCount).Select(h => v.GetRowCellValue(h, v.ColumnFor(string.IsNullOrEmpty(si.FieldName) ? col.FieldName : si.FieldName)))), false));
                TextRenderer.DrawText(e.Graphics, string.Join(" ", texts), Font, new Rectangle(r.X + dgv.Left, 0, r.Width, footer.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right | TextFormatFlags.EndEllipsis);
            }
        }

        internal GridHitInfo CalcHitInfo(BaseView view, Point pt)
        {
            var hi = view is BandedGridView ? new DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo() : new GridHitInfo();
            hi.HitPoint = pt; hi.View = view;
            var p = new Point(pt.X - dgv.Left, pt.Y - dgv.Top);
            if (!dgv.Bounds.Contains(pt)) { hi.HitTest = footer.Visible && footer.Bounds.Contains(pt) ? GridHitTest.Footer : GridHitTest.None; return hi; }
            var t = dgv.HitTest(p.X, p.Y);
            hi.Column = ColumnAt(t.ColumnIndex);
            switch (t.Type)
            {
                case DataGridViewHitTestType.Cell: hi.RowHandle = HandleAt(t.RowIndex); hi.HitTest = hi.RowHandle < 0 ? GridHitTest.Row : GridHitTest.RowCell; break;
                case DataGridViewHitTestType.RowHeader: hi.RowHandle = HandleAt(t.RowIndex); hi.HitTest = GridHitTest.RowIndicator; break;
                case DataGridViewHitTestType.ColumnHeader: hi.HitTest = p.Y < BandHeight ? GridHitTest.Band : GridHitTest.Column; break;
                case DataGridViewHitTestType.TopLeftHeader: hi.HitTest = GridHitTest.ColumnPanel; break;
                case DataGridViewHitTestType.HorizontalScrollBar: hi.HitTest = GridHitTest.HScrollBar; break;
                case DataGridViewHitTestType.VerticalScrollBar: hi.HitTest = GridHitTest.VScrollBar; break;
                default: hi.HitTest = GridHitTest.EmptyRow; break;
            }
            if (hi is DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo bh) bh.Band = (hi.Column as BandedGridColumn)?.OwnerBand;
            return hi;
        }

        internal void BestFit(GridColumn only)
        {
            if (CView == null || IsDisposed) return;
            DoLayout();
            for (int i = 0; i < shownColumns.Count; i++)
                if (only == null || shownColumns[i] == only)
                {
                    int w = dgv.Columns[i].GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true);
                    if (w < 20) { try { dgv.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.AllCells); w = dgv.Columns[i].Width; } catch (InvalidOperationException) { } }
                    w = Math.Max(w, MeasuredWidth(i));
                    shownColumns[i].SetWidthCore(w);
                    if (!CView.OptionsView.ColumnAutoWidth) dgv.Columns[i].Width = w; else dgv.Columns[i].FillWeight = w;
                }
        }
        /// <summary>The widest of the header and cell texts of a shown column (Mono's preferred width is too small before the grid is laid out).</summary>
        int MeasuredWidth(int i)
        {
            int w = TextRenderer.MeasureText(dgv.Columns[i].HeaderText ?? "", dgv.ColumnHeadersDefaultCellStyle.Font ?? dgv.Font).Width;
            foreach (DataGridViewRow r in dgv.Rows)
                w = Math.Max(w, TextRenderer.MeasureText(System.Convert.ToString(r.Cells[i].FormattedValue), dgv.Font).Width);
            return w + 12;
        }
        internal void PrintGrid()
        {
            var doc = new System.Drawing.Printing.PrintDocument();
            int row = 0;
            doc.PrintPage += (s, e) =>
            {
                var v = CView; float y = e.MarginBounds.Top, lh = Font.GetHeight(e.Graphics) + 4;
                float cw = e.MarginBounds.Width / (float)Math.Max(1, shownColumns.Count);
                for (int i = 0; i < shownColumns.Count; i++) e.Graphics.DrawString(shownColumns[i].Caption, new Font(Font, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left + i * cw, y, cw, lh));
                y += lh;
                for (; row < v.RowCount && y + lh < e.MarginBounds.Bottom; row++, y += lh)
                    for (int i = 0; i < shownColumns.Count; i++) e.Graphics.DrawString(v.GetRowCellDisplayText(row, shownColumns[i]), Font, Brushes.Black, new RectangleF(e.MarginBounds.Left + i * cw, y, cw, lh));
                e.HasMorePages = row < v.RowCount;
            };
            using (var dlg = new PrintPreviewDialog { Document = doc }) dlg.ShowDialog(FindForm());
        }
        /// <summary>
        /// Both ShowPrintPreview and Print open the same preview dialog, so Print sends nothing to
        /// a printer by itself, unlike DevExpress Print. The page holds only the captions and the
        /// display texts, in columns of equal width.
        /// </summary>
        public void ShowPrintPreview() { PrintGrid(); }
        public void Print() { PrintGrid(); }
        /// <summary>
        /// Writes Excel 2003 XML Spreadsheet text, not a binary .xls file as DevExpress does.
        /// Values that are decimal, double, int, long or float become Number cells, written in the
        /// invariant culture; all other cells hold the display text.
        /// </summary>
        public void ExportToXls(string path)
        {
            var v = CView; if (v == null) return;
            string Esc(string t) => System.Security.SecurityElement.Escape(t ?? "");
            var cols = v.DisplayColumns();
            using (var w = new System.IO.StreamWriter(path, false, new System.Text.UTF8Encoding(true)))
            {
                w.WriteLine("<?xml version=\"1.0\"?><?mso-application progid=\"Excel.Sheet\"?>");
                w.WriteLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"><Worksheet ss:Name=\"Sheet1\"><Table>");
                w.WriteLine("<Row>" + string.Concat(cols.Select(c => "<Cell><Data ss:Type=\"String\">" + Esc(c.Caption) + "</Data></Cell>")) + "</Row>");
                for (int h = 0; h < v.RowCount; h++)
                    w.WriteLine("<Row>" + string.Concat(cols.Select(c => { var val = v.GetRowCellValue(h, c); bool num = val is decimal || val is double || val is int || val is long || val is float; return "<Cell><Data ss:Type=\"" + (num ? "Number" : "String") + "\">" + Esc(num ? System.Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture) : v.GetRowCellDisplayText(h, c)) + "</Data></Cell>"; })) + "</Row>");
                w.WriteLine("</Table></Worksheet></Workbook>");
            }
        }
        /// <summary>
        /// The options argument is ignored.
        /// </summary>
        public void ExportToXls(string path, object options) { ExportToXls(path); }
        /// <summary>
        /// Writes the same XML Spreadsheet text under the .xlsx path, not the Office Open XML
        /// package that DevExpress writes.
        /// </summary>
        public void ExportToXlsx(string path) { ExportToXls(path); }
        internal void SaveLayout(System.IO.Stream s)
        {
            using (var w = new System.IO.StreamWriter(s))
                foreach (var c in CView?.Columns ?? new GridColumnCollection(null)) w.WriteLine(string.Join("\t", c.Name ?? c.FieldName, c.VisibleIndex, c.Width, (int)c.SortOrder));
        }
        internal void RestoreLayout(System.IO.Stream s)
        {
            var v = CView; if (v == null) { s.Dispose(); return; }
            using (var r = new System.IO.StreamReader(s))
                for (string line; (line = r.ReadLine()) != null;)
                {
                    var p = line.Split('\t'); if (p.Length < 4) continue;
                    var c = v.Columns.FirstOrDefault(x => (x.Name ?? x.FieldName) == p[0]); if (c == null) continue;
                    c.VisibleIndex = int.Parse(p[1]); c.Width = int.Parse(p[2]); c.SortOrder = (Data.ColumnSortOrder)int.Parse(p[3]);
                }
        }

        /// <summary>Paint is raised after the rows are drawn, on the rows' surface, so handlers draw over the cells.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            dgv.Paint += (s, e) => OnPaint(e);
        }

        /// <summary>Where the cell of the row handle and column is shown (empty when it is not shown).</summary>
        internal Rectangle CellBounds(int rowHandle, GridColumn column)
        {
            int r = shownRows.IndexOf(rowHandle);
            if (r < 0 || column == null) return Rectangle.Empty;
            foreach (DataGridViewColumn c in dgv.Columns)
                if (c.Tag == column) return dgv.GetCellDisplayRectangle(c.Index, r, false);
            return Rectangle.Empty;
        }

        sealed partial class GridDataGridView : DataGridView
        {
            public GridDataGridView() { DoubleBuffered = true; }
            /// <summary>
            /// Mono rounds each fill column's share of the room on its own, so together they can pass it by a few pixels: its paint
            /// then shows a horizontal bar, and as it judges each bar by whether the other shows at that moment (a bar shown or hidden
            /// lays the fill columns out again and paints once more), where the rows end within a bar's breadth of the edge the two
            /// bars took turns for good. The widest fill column gives those pixels back before each paint, so the columns fit the room
            /// as the real grid's do and the bars settle for the size and rows.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                var fill = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c.InheritedAutoSizeMode == DataGridViewAutoSizeColumnMode.Fill).OrderBy(c => c.Width).LastOrDefault();
                int over = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Sum(c => c.Width) + (RowHeadersVisible ? RowHeadersWidth : 0) + (VerticalScrollBar.Visible ? VerticalScrollBar.Width : 0) - Width;
                if (fill != null && over > 0) fill.Width = Math.Max(fill.MinimumWidth, fill.Width - over);
                base.OnPaint(e);
            }
        }
    }
}
