// Stand-in for DevExpress.XtraGrid.Views.Base BaseView/ColumnView: rows of the grid's DataSource, focus, selection, cell values
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        protected int initCount;
        public GridControl GridControl { get => grid; set { if (grid == value) return; grid = value; if (value != null && value.MainView == null) value.MainView = this; } }
        internal void SetGridCore(GridControl g) { grid = g; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string ViewCaption { get; set; }
        public object DataSource => grid?.ResolvedList;
        public bool IsFocusedView => grid != null && grid.FocusedView == this;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseWheel;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        public event EventHandler Layout;
        public event EventHandler DataSourceChanged;
        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
        internal void RaiseMouseWheel(MouseEventArgs e) { MouseWheel?.Invoke(this, e); }
        internal void RaiseMouseEnter(EventArgs e) { MouseEnter?.Invoke(this, e); }
        internal void RaiseMouseLeave(EventArgs e) { MouseLeave?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }
        internal void RaiseGotFocus() { GotFocus?.Invoke(this, EventArgs.Empty); }
        internal void RaiseLostFocus() { LostFocus?.Invoke(this, EventArgs.Empty); }
        internal void RaiseDataSourceChanged() { DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        protected void RaiseLayout() { Layout?.Invoke(this, EventArgs.Empty); }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (--initCount <= 0) { initCount = 0; OnEndInit(); } }
        public virtual void BeginUpdate() { initCount++; }
        public virtual void EndUpdate() { EndInit(); }
        public void BeginDataUpdate() { BeginUpdate(); }
        public void EndDataUpdate() { EndUpdate(); }
        protected virtual void OnEndInit() { }
        internal protected virtual void OnDataSourceChanged(bool replaced) { }
        public virtual void CloseEditor() { grid?.CloseActiveEditor(true); }
        public virtual bool PostEditor() => grid?.CloseActiveEditor(true, false) ?? true;
        public virtual void HideEditor() { grid?.CloseActiveEditor(false); }
        public virtual void ShowEditor() { }
        public BaseEdit ActiveEditor => grid?.ActiveEditor;
        public virtual void LayoutChanged() { grid?.RequestLayout(true); }
        public virtual void Invalidate() { grid?.InvalidateGrid(); }
        public virtual void RefreshData() { }
        public virtual void PopulateColumns() { }
        public bool IsInitialized => initCount == 0;
    }

    public partial class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool FocusLeaveOnTab { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AllowAddRows { get; set; }
        public bool AllowDeleteRows { get; set; }
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
    }
    public partial class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public Grid.GridMultiSelectMode MultiSelectMode { get; set; }
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
        public bool ShowCheckBoxSelectorInColumnHeader { get; set; }
    }
    public partial class ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool AutoWidth { get => ColumnAutoWidth; set => ColumnAutoWidth = value; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool AllowHtmlDrawGroups { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool ColumnHeaderAutoHeight { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowPreview { get; set; }
        public bool ShowViewCaption { get; set; }
        public bool ShowBands { get; set; } = true;
        public bool ShowColumns { get => ShowColumnHeaders; set => ShowColumnHeaders = value; }
        public Grid.NewItemRowPosition NewItemRowPosition { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public DefaultBoolean ShowButtonMode { get; set; }
        public DefaultBoolean EnableAppearanceFocusedCell { get; set; }
    }
    public partial class ColumnViewOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowBandMoving { get; set; } = true;
        public bool AllowBandResizing { get; set; } = true;
    }
    public partial class ColumnViewOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool ShowGroupSummaryEditorItem { get; set; }
    }
    public partial class ColumnViewOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool UsePrintStyles { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }
    public partial class ColumnViewOptionsEditForm { public int PopupEditFormWidth { get; set; } = 600; }
    public partial class ColumnViewOptionsFilter { public bool AllowFilterEditor { get; set; } = true; public bool AllowMRUFilterList { get; set; } = true; }
    public partial class ColumnViewOptionsFind { public bool AlwaysVisible { get; set; } public bool AllowFindPanel { get; set; } = true; }
    public partial class ColumnViewOptionsDetail { public bool EnableMasterViewMode { get; set; } = true; public bool ShowDetailTabs { get; set; } = true; }
    public partial class ColumnViewOptionsLayout { public bool StoreAllOptions { get; set; } }

    public partial class ColumnView : BaseView
    {
        internal IList list;
        internal List<int> order = new List<int>();
        internal readonly Dictionary<(int, GridColumn), object> unbound = new Dictionary<(int, GridColumn), object>();
        readonly Dictionary<(int, GridColumn), string> columnErrors = new Dictionary<(int, GridColumn), string>();
        PropertyDescriptorCollection props;
        int focusedHandle = GridControl.InvalidRowHandle;
        object newRow; // the row AddNewRow made: kept apart (handle NewItemRowHandle) until committed
        GridColumn focusedColumn;
        bool raisingFocus;
        protected bool dataDirty = true;
        public ColumnView()
        {
            Columns = CreateColumnCollection();
            OptionsView = CreateOptionsView();
            SortInfo = new GridColumnSortInfoCollection(this);
        }
        public GridColumnCollection Columns { get; }
        protected virtual GridColumnCollection CreateColumnCollection() => new GridColumnCollection(this);
        internal virtual List<GridColumn> DisplayColumns() => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        public GridColumnSortInfoCollection SortInfo { get; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsView OptionsView { get; }
        protected virtual ColumnViewOptionsView CreateOptionsView() => new ColumnViewOptionsView();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public ColumnViewOptionsMenu OptionsMenu { get; } = new ColumnViewOptionsMenu();
        public ColumnViewOptionsPrint OptionsPrint { get; } = new ColumnViewOptionsPrint();
        public ColumnViewOptionsEditForm OptionsEditForm { get; } = new ColumnViewOptionsEditForm();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public ColumnViewOptionsDetail OptionsDetail { get; } = new ColumnViewOptionsDetail();
        public ColumnViewOptionsLayout OptionsLayout { get; } = new ColumnViewOptionsLayout();
        /// <summary>
        /// This filter string is only stored. BuildOrder never reads it, and ClearColumnsFilter
        /// just resets it and raises ColumnFilterChanged, so no row is ever hidden by a filter in
        /// this stub. DevExpress filters the rows by these criteria.
        /// </summary>
        public string ActiveFilterString { get; set; } = "";
        public bool ActiveFilterEnabled { get; set; } = true;
        public object Images { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event EventHandler SelectionChanged;
        public event EventHandler RowCountChanged;
        public event ValidateRowEventHandler ValidateRow;
        public event InitNewRowEventHandler InitNewRow;
        public event RowEventHandler RowUpdated;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler EndSorting;

        protected override void OnEndInit() { dataDirty = true; LayoutChanged(); }
        internal void OnColumnsChanged() { if (initCount == 0) GridControl?.RequestLayout(true); }
        internal void OnDataChanged() { dataDirty = true; if (initCount == 0) { EnsureData(); GridControl?.RequestLayout(false); } }
        protected internal override void OnDataSourceChanged(bool replaced)
        {
            var newList = GridControl?.ResolvedList;
            if (replaced) { props = null; unbound.Clear(); columnErrors.Clear(); }
            CancelNewRow();
            list = newList;
            if (list != null && Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
            dataDirty = true;
            EnsureData(replaced);
            RaiseDataSourceChanged();
            GridControl?.RequestLayout(replaced);
        }
        public override void RefreshData() { dataDirty = true; EnsureData(); GridControl?.RequestLayout(false); }
        public override void PopulateColumns()
        {
            var pds = Props;
            if (pds == null) return;
            Columns.Clear();
            int i = 0;
            foreach (PropertyDescriptor pd in pds)
            {
                if (!pd.IsBrowsable || typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(string) && pd.PropertyType != typeof(byte[])) continue;
                var c = new GridColumn { FieldName = pd.Name, Caption = pd.DisplayName, Name = "col" + pd.Name };
                Columns.Add(c);
                c.VisibleIndex = i++;
            }
        }
        internal PropertyDescriptorCollection Props
        {
            get
            {
                if (props == null && list != null) try { props = ListBindingHelper.GetListItemProperties(list); } catch (Exception) { props = null; }
                return props;
            }
        }
        internal PropertyDescriptor Prop(object row, string field)
        {
            if (string.IsNullOrEmpty(field) || row == null) return null;
            var pd = Props?.Find(field, true);
            if (pd != null && pd.ComponentType.IsInstanceOfType(row) || pd != null && row is ICustomTypeDescriptor) return pd;
            return TypeDescriptor.GetProperties(row).Find(field, true);
        }
        internal virtual void EnsureData(bool replaced = false)
        {
            if (!dataDirty || initCount > 0 && !replaced) return;
            dataDirty = false;
            int oldCount = order.Count;
            BuildOrder();
            if (oldCount != order.Count) RowCountChanged?.Invoke(this, EventArgs.Empty);
            int target = focusedHandle;
            if (target == GridControl.NewItemRowHandle && newRow != null) return;
            if (order.Count == 0) target = GridControl.InvalidRowHandle;
            else if (replaced || target < 0 && !IsGroupRow(target) || target >= order.Count) target = replaced || target < 0 ? FirstHandle() : order.Count - 1;
            SetFocusedRowCore(target, replaced && target >= 0 && target == focusedHandle);
        }
        internal virtual int FirstHandle() => 0;
        protected virtual void BuildOrder()
        {
            order = new List<int>();
            if (list == null) return;
            for (int i = 0; i < list.Count; i++) if (newRow == null || !ReferenceEquals(list[i], newRow)) order.Add(i);
            var keys = SortColumns();
            if (keys.Count == 0) return;
            var cache = new Dictionary<(int, GridColumn), object>();
            object Val(int i, GridColumn c) { if (!cache.TryGetValue((i, c), out var v)) cache[(i, c)] = v = GetListValue(i, c); return v; }
            order.Sort((a, b) =>
            {
                foreach (var c in keys)
                {
                    int r = CompareValues(Val(a, c), Val(b, c));
                    if (r != 0) return c.SortOrder == ColumnSortOrder.Descending ? -r : r;
                }
                return a.CompareTo(b);
            });
        }
        internal virtual List<GridColumn> SortColumns() => Columns.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex).ToList();
        internal static int CompareValues(object x, object y)
        {
            bool nx = x == null || x is DBNull, ny = y == null || y is DBNull;
            if (nx || ny) return nx == ny ? 0 : nx ? -1 : 1;
            if (x.GetType() == y.GetType() && x is IComparable cx) return cx.CompareTo(y);
            if (x is IConvertible && y is IConvertible && !(x is string) && !(y is string)) try { return Convert.ToDecimal(x).CompareTo(Convert.ToDecimal(y)); } catch (Exception) { }
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }

        public virtual int RowCount { get { EnsureData(); return order.Count; } }
        /// <summary>
        /// Gives exactly what RowCount gives. RowCount is virtual, so any group rows an override
        /// counts there are counted here too. DevExpress counts only data rows in DataRowCount.
        /// </summary>
        public int DataRowCount => RowCount;
        public virtual bool IsDataRow(int rowHandle) { EnsureData(); return rowHandle >= 0 && rowHandle < order.Count; }
        public virtual bool IsGroupRow(int rowHandle) => false;
        public bool IsValidRowHandle(int rowHandle) => IsDataRow(rowHandle) || IsGroupRow(rowHandle);
        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;
        public int GetDataSourceRowIndex(int rowHandle) => IsDataRow(rowHandle) ? order[rowHandle] : GridControl.InvalidRowHandle;
        public int GetRowHandle(int dataSourceIndex) { EnsureData(); int i = order.IndexOf(dataSourceIndex); return i >= 0 ? i : GridControl.InvalidRowHandle; }
        public int GetFocusedDataSourceRowIndex() => GetDataSourceRowIndex(FocusedRowHandle);
        /// <summary>
        /// Returns the handle unchanged, so a row handle and its visible index are always the same
        /// number in this stub. In DevExpress they differ once group rows (which have negative
        /// handles) are shown, and GetVisibleRowHandle below is likewise the identity here instead
        /// of the reverse mapping.
        /// </summary>
        public int GetVisibleIndex(int rowHandle) => rowHandle;
        public int GetVisibleRowHandle(int visibleIndex) => visibleIndex;
        public virtual object GetRow(int rowHandle) => IsDataRow(rowHandle) ? list[order[rowHandle]] : IsNewItemRow(rowHandle) ? newRow : null;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row ?? GetRow(rowHandle) as DataRow;
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);
        internal object GetListValue(int listIndex, GridColumn col)
        {
            if (list == null || listIndex < 0 || listIndex >= list.Count || col == null) return null;
            var row = list[listIndex];
            var pd = Prop(row, col.FieldName);
            if (pd != null) return pd.GetValue(row);
            if (CustomUnboundColumnData != null) { var e = new CustomColumnDataEventArgs(col, listIndex, row, null, true); CustomUnboundColumnData(this, e); return e.Value; }
            return unbound.TryGetValue((listIndex, col), out var v) ? v : null;
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) => IsDataRow(rowHandle) ? GetListValue(order[rowHandle], column) : IsGroupRow(rowHandle) ? GetGroupRowValue(rowHandle, column)
            : IsNewItemRow(rowHandle) && newRow != null && column != null ? Prop(newRow, column.FieldName)?.GetValue(newRow) : null;
        public object GetRowCellValue(int rowHandle, string fieldName) => GetRowCellValue(rowHandle, ColumnFor(fieldName));
        internal GridColumn ColumnFor(string fieldName) => Columns[fieldName] ?? new GridColumn { FieldName = fieldName };
        public virtual object GetGroupRowValue(int rowHandle, GridColumn column) => null;
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) => GetListValue(listSourceRowIndex, ColumnFor(fieldName));
        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column) => GetListValue(listSourceRowIndex, column);
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => GetDisplayText(rowHandle, column, GetRowCellValue(rowHandle, column));
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, ColumnFor(fieldName));
        public string GetFocusedRowCellDisplayText(GridColumn column) => GetRowCellDisplayText(FocusedRowHandle, column);
        public string GetFocusedRowCellDisplayText(string fieldName) => GetRowCellDisplayText(FocusedRowHandle, fieldName);
        internal string GetDisplayText(int rowHandle, GridColumn col, object value)
        {
            string text;
            var ri = col?.ColumnEdit;
            if (ri != null) text = ri.GetDisplayText(col.DisplayFormat.IsEmpty ? ri.DisplayFormat : col.DisplayFormat, value);
            else if (value == null || value is DBNull) text = "";
            else if (col != null && !col.DisplayFormat.IsEmpty) text = col.DisplayFormat.GetDisplayText(value);
            else if (value is DateTime d) text = d.TimeOfDay == TimeSpan.Zero ? d.ToString("d", CultureInfo.CurrentCulture) : d.ToString(CultureInfo.CurrentCulture);
            else text = Convert.ToString(value, CultureInfo.CurrentCulture);
            if (CustomColumnDisplayText != null && col != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(IsGroupRow(rowHandle) ? rowHandle : 0, col, value, text, GetDataSourceRowIndex(rowHandle));
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? "";
        }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsDataRow(rowHandle) && !(IsNewItemRow(rowHandle) && newRow != null) || column == null) return;
            int li = IsDataRow(rowHandle) ? order[rowHandle] : -1;
            var row = li >= 0 ? list[li] : newRow;
            var pd = Prop(row, column.FieldName);
            if (pd != null)
            {
                if (pd.IsReadOnly) return;
                pd.SetValue(row, ConvertTo(value, pd.PropertyType));
            }
            else if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, new CustomColumnDataEventArgs(column, li, row, value, false));
            else unbound[(li, column)] = value;
            (row as DataRowView)?.EndEdit();
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            RowUpdated?.Invoke(this, new RowEventArgs(rowHandle));
            GridControl?.RefreshRowDisplay(rowHandle);
        }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, ColumnFor(fieldName), value); }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FocusedRowHandle, column, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, fieldName, value); }
        public object FocusedValue => GetFocusedRowCellValue(FocusedColumn);
        internal static object ConvertTo(object value, Type t)
        {
            if (value == null || value is DBNull) return t.IsValueType && Nullable.GetUnderlyingType(t) == null ? (value is DBNull && t == typeof(object) ? value : Activator.CreateInstance(t)) : (t == typeof(object) ? value : null);
            var u = Nullable.GetUnderlyingType(t) ?? t;
            if (u.IsInstanceOfType(value)) return value;
            try
            {
                if (value is string s)
                {
                    if (s.Length == 0 && u != typeof(string)) return Nullable.GetUnderlyingType(t) != null ? null : Activator.CreateInstance(u);
                    return TypeDescriptor.GetConverter(u).ConvertFromString(null, CultureInfo.CurrentCulture, s);
                }
                if (u.IsEnum) return Enum.ToObject(u, value);
                if (u == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
                return Convert.ChangeType(value, u, CultureInfo.CurrentCulture);
            }
            catch (Exception) { return value is IConvertible ? Convert.ChangeType(value, u, CultureInfo.InvariantCulture) : value; }
        }
        internal void RaiseCellValueChanging(int rowHandle, GridColumn column, object value) { CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value)); }

        public int FocusedRowHandle
        {
            get { EnsureData(); return focusedHandle; }
            set
            {
                EnsureData();
                if (newRow != null && value != GridControl.NewItemRowHandle && focusedHandle == GridControl.NewItemRowHandle && !UpdateCurrentRow()) return;
                if (IsValidRowHandle(value) || value == GridControl.InvalidRowHandle || IsNewItemRow(value) && newRow != null) SetFocusedRowCore(value, false);
            }
        }
        internal void SetFocusedRowCore(int handle, bool forceEvent)
        {
            int prev = focusedHandle;
            if (prev == handle && !forceEvent) return;
            focusedHandle = handle;
            GridControl?.SyncFocusedRow();
            if (raisingFocus) return;
            raisingFocus = true;
            try { FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev == handle ? GridControl.InvalidRowHandle : prev, handle)); }
            finally { raisingFocus = false; }
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
        public GridColumn FocusedColumn
        {
            get => focusedColumn;
            set { if (focusedColumn == value) return; var prev = focusedColumn; focusedColumn = value; GridControl?.SyncFocusedRow(); FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value)); }
        }
        internal void SetFocusedColumnCore(GridColumn col) { FocusedColumn = col; }
        public GridColumnReadOnlyCollection VisibleColumns => new GridColumnReadOnlyCollection(Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList());

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = RowCount - 1; }
        public void MoveNext() { if (FocusedRowHandle < RowCount - 1) FocusedRowHandle = FocusedRowHandle + 1; }
        public void MovePrev() { if (FocusedRowHandle > 0) FocusedRowHandle = FocusedRowHandle - 1; }
        public void MoveBy(int delta) { FocusedRowHandle = Math.Max(0, Math.Min(RowCount - 1, FocusedRowHandle + delta)); }

        readonly HashSet<int> selected = new HashSet<int>();
        internal bool selectionFromGrid;
        public int[] GetSelectedRows()
        {
            EnsureData();
            GridControl?.ReadSelection();
            if (!OptionsSelection.MultiSelect) return IsValidRowHandle(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
            return selected.Where(IsValidRowHandle).OrderBy(h => h).ToArray();
        }
        public int SelectedRowsCount => GetSelectedRows().Length;
        internal void SetSelectionCore(IEnumerable<int> handles) { selected.Clear(); foreach (var h in handles) selected.Add(h); }
        internal bool IsSelectedCore(int h) => selected.Contains(h);
        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);
        public void SelectRow(int rowHandle) { GridControl?.ReadSelection(); if (!OptionsSelection.MultiSelect) FocusedRowHandle = rowHandle; else if (IsValidRowHandle(rowHandle)) { selected.Add(rowHandle); SelectionDone(); } }
        public void UnselectRow(int rowHandle) { GridControl?.ReadSelection(); if (selected.Remove(rowHandle)) SelectionDone(); }
        public void SelectRange(int start, int end) { GridControl?.ReadSelection(); for (int i = Math.Min(start, end); i <= Math.Max(start, end); i++) if (IsValidRowHandle(i)) selected.Add(i); SelectionDone(); }
        public void SelectAll() { EnsureData(); selected.Clear(); for (int i = 0; i < order.Count; i++) selected.Add(i); SelectionDone(); }
        public void ClearSelection() { selected.Clear(); SelectionDone(); }
        /// <summary>
        /// The column argument is ignored. With MultiSelect off this only moves the focus, and with
        /// it on it selects the whole row. DevExpress marks the single cell when the view is in
        /// cell selection mode.
        /// </summary>
        public void SelectCell(int rowHandle, GridColumn column) { SelectRow(rowHandle); }
        void SelectionDone() { GridControl?.WriteSelection(); SelectionChanged?.Invoke(this, EventArgs.Empty); }
        internal void RaiseSelectionChanged() { SelectionChanged?.Invoke(this, EventArgs.Empty); }

        public void DeleteRow(int rowHandle)
        {
            if (!IsDataRow(rowHandle) || list == null || list.IsReadOnly || list.IsFixedSize) return;
            list.RemoveAt(order[rowHandle]);
            unbound.Clear();
            OnDataChanged();
        }
        public void DeleteSelectedRows() { foreach (var h in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(h); }
        /// <summary>
        /// A new row, focused under NewItemRowHandle and kept out of the rows (and, for a plain list, out of
        /// the list) until UpdateCurrentRow or a focus move commits it; a new data source drops it.
        /// </summary>
        public virtual void AddNewRow()
        {
            if (list == null || list.IsReadOnly || list.IsFixedSize) return;
            if (newRow != null && !UpdateCurrentRow()) return;
            if (list is IBindingList bl && bl.AllowNew) newRow = bl.AddNew();
            else
            {
                var t = ListBindingHelper.GetListItemType(list);
                if (t == null || t.IsAbstract || t.GetConstructor(Type.EmptyTypes) == null) return;
                newRow = Activator.CreateInstance(t);
            }
            OnDataChanged();
            SetFocusedRowCore(GridControl.NewItemRowHandle, false);
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(GridControl.NewItemRowHandle));
        }
        public bool UpdateCurrentRow()
        {
            if (!PostEditor()) return false;
            if (ValidateRow == null || !IsDataRow(FocusedRowHandle) && !(IsNewItemRow(FocusedRowHandle) && newRow != null)) return CommitNewRow();
            var e = new ValidateRowEventArgs(FocusedRowHandle, GetFocusedRow());
            ValidateRow(this, e);
            return e.Valid && CommitNewRow();
        }
        /// <summary>The new row joins the rows and keeps the focus under its handle there.</summary>
        bool CommitNewRow()
        {
            if (newRow == null || FocusedRowHandle != GridControl.NewItemRowHandle) return true;
            var row = newRow;
            newRow = null;
            if (list is ICancelAddNew can && list.Contains(row)) can.EndNew(list.IndexOf(row));
            else if (!list.Contains(row)) list.Add(row);
            OnDataChanged();
            int i = list.IndexOf(row);
            int h = GetRowHandle(i >= 0 ? i : list.Count - 1);
            SetFocusedRowCore(h, false);
            RowUpdated?.Invoke(this, new RowEventArgs(h));
            return true;
        }
        void CancelNewRow()
        {
            if (newRow == null) return;
            var row = newRow;
            newRow = null;
            if (list is ICancelAddNew can && list.Contains(row)) can.CancelNew(list.IndexOf(row));
            if (focusedHandle == GridControl.NewItemRowHandle) focusedHandle = GridControl.InvalidRowHandle;
        }

        public object EditingValue { get => ActiveEditor?.EditValue; set { if (ActiveEditor != null) ActiveEditor.EditValue = value; } }
        public bool IsEditing => ActiveEditor != null || GridControl?.IsNativeEditing == true;
        public override void ShowEditor() { GridControl?.ShowEditorAt(FocusedRowHandle, FocusedColumn); }
        public void CancelUpdateCurrentRow() { HideEditor(); if (FocusedRowHandle == GridControl.NewItemRowHandle) { CancelNewRow(); dataDirty = true; EnsureData(); } }
        internal bool RaiseShowingEditor() { var e = new CancelEventArgs(); ShowingEditor?.Invoke(this, e); return !e.Cancel; }
        internal void RaiseShownEditor() { ShownEditor?.Invoke(this, EventArgs.Empty); }
        internal void RaiseHiddenEditor() { HiddenEditor?.Invoke(this, EventArgs.Empty); }
        internal bool ValidateEditorValue(ref object value, out string error)
        {
            error = null;
            if (ValidatingEditor == null) return true;
            var e = new BaseContainerValidateEditorEventArgs(value);
            ValidatingEditor(this, e);
            value = e.Value;
            if (e.Valid) return true;
            var ie = new InvalidValueExceptionEventArgs(e.ErrorText ?? "Invalid value", null, value);
            InvalidValueException?.Invoke(this, ie);
            error = ie.ExceptionMode == ExceptionMode.DisplayError || ie.ExceptionMode == ExceptionMode.ThrowException ? ie.ErrorText : null;
            if (ie.ExceptionMode == ExceptionMode.Ignore) return true;
            return false;
        }

        public void SetColumnError(GridColumn column, string errorText) { SetColumnError(column, errorText, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Default); }
        /// <summary>
        /// The error type argument is ignored here: only the text is stored and passed to
        /// ShowCellError. DevExpress uses the type to choose the icon shown beside the cell.
        /// </summary>
        public void SetColumnError(GridColumn column, string errorText, DevExpress.XtraEditors.DXErrorProvider.ErrorType type)
        {
            var key = (FocusedRowHandle, column);
            if (string.IsNullOrEmpty(errorText)) columnErrors.Remove(key); else columnErrors[key] = errorText;
            GridControl?.ShowCellError(FocusedRowHandle, column, errorText);
        }
        public string GetColumnError(GridColumn column) => columnErrors.TryGetValue((FocusedRowHandle, column), out var t) ? t : "";
        public void ClearColumnErrors() { foreach (var k in columnErrors.Keys.ToList()) GridControl?.ShowCellError(k.Item1, k.Item2, null); columnErrors.Clear(); }
        public bool HasColumnErrors => columnErrors.Count > 0;

        public void RefreshRow(int rowHandle) { GridControl?.RefreshRowDisplay(rowHandle); }
        /// <summary>
        /// The column argument is ignored here and in InvalidateRowCell, so the whole row is
        /// redisplayed. DevExpress can redraw only the one cell.
        /// </summary>
        public void RefreshRowCell(int rowHandle, GridColumn column) { GridControl?.RefreshRowDisplay(rowHandle); }
        public void InvalidateRow(int rowHandle) { RefreshRow(rowHandle); }
        public void InvalidateRowCell(int rowHandle, GridColumn column) { RefreshRow(rowHandle); }
        public void ClearSorting() { SortInfo.Clear(); foreach (var c in Columns) c.SortOrder = ColumnSortOrder.None; }
        public void ClearColumnsFilter() { ActiveFilterString = ""; ColumnFilterChanged?.Invoke(this, EventArgs.Empty); }
        internal void RaiseEndSorting() { EndSorting?.Invoke(this, EventArgs.Empty); }
        public void BestFitColumns() { GridControl?.BestFit(null); }
        internal void BestFitColumn(GridColumn c) { GridControl?.BestFit(c); }
        public void CopyToClipboard()
        {
            var vis = VisibleColumns.ToList();
            var sb = new System.Text.StringBuilder();
            if (OptionsBehavior.CopyToClipboardWithColumnHeaders) sb.AppendLine(string.Join("\t", vis.Select(c => c.Caption)));
            foreach (var h in GetSelectedRows().Where(IsDataRow)) sb.AppendLine(string.Join("\t", vis.Select(c => GetRowCellDisplayText(h, c))));
            if (sb.Length > 0) try { Clipboard.SetText(sb.ToString()); } catch (Exception) { }
        }
        public void ExportToXls(string path) { GridControl?.ExportToXls(path); }
        /// <summary>
        /// Goes to the same GridControl.ExportToXls call as ExportToXls, so the path gets whatever
        /// that call writes. DevExpress writes the newer xlsx format for this method and the older
        /// xls format for the other.
        /// </summary>
        public void ExportToXlsx(string path) { GridControl?.ExportToXls(path); }
        public void SaveLayoutToXml(string path) { GridControl?.SaveLayout(new System.IO.FileStream(path, System.IO.FileMode.Create)); }
        public void RestoreLayoutFromXml(string path) { if (System.IO.File.Exists(path)) GridControl?.RestoreLayout(new System.IO.FileStream(path, System.IO.FileMode.Open)); }
        public void SaveLayoutToStream(System.IO.Stream s) { GridControl?.SaveLayout(s); }
        public void RestoreLayoutFromStream(System.IO.Stream s) { GridControl?.RestoreLayout(s); }
    }

    public partial class GridColumnReadOnlyCollection : System.Collections.ObjectModel.ReadOnlyCollection<GridColumn>
    {
        public GridColumnReadOnlyCollection(IList<GridColumn> list) : base(list) { }
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }
}
