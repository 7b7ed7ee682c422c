// Stand-in for DevExpress.XtraGrid.Columns and summary items: grid column settings
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Keeps the settings of grid columns and summary items for a view. Column setters such as
    /// Caption, FieldName, Width, ColumnEdit and the appearances tell the owning view that its
    /// columns changed; sort and group setters tell it that its data changed. Turning AllowEdit or
    /// ReadOnly on or off goes straight to the grid's SyncReadOnly. The column collection sets each
    /// column's view as it is added and clears it on removal. When one column's VisibleIndex
    /// changes, the collection renumbers the shown columns 0, 1, 2 and so on. The sort info
    /// collection gives each listed column its order and index and clears the sort of every other
    /// column. GridSummaryItem.Calculate works out Count, Sum, Average, Min and Max over the values
    /// it is given.
    /// </summary>
    public enum FixedStyle { None, Left, Right }

    public partial class OptionsColumn
    {
        internal Action changed;
        bool allowEdit = true, readOnly;
        public bool AllowEdit { get => allowEdit; set { allowEdit = value; changed?.Invoke(); } }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; changed?.Invoke(); } }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool TabStop { get; set; } = true;
    }
    public partial class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }

    public partial class GridColumn : Component
    {
        internal ColumnView view;
        int visibleIndex = -1, width = 75, sortIndex = -1, groupIndex = -1;
        string caption, fieldName = "";
        ColumnSortOrder sortOrder;
        RepositoryItem columnEdit;
        public GridColumn() { AppearanceCell.Changed += (s, e) => Changed(); AppearanceHeader.Changed += (s, e) => Changed(); OptionsColumn.changed = () => view?.GridControl?.SyncReadOnly(this); }
        void Changed() { view?.OnColumnsChanged(); }
        public ColumnView View => view;
        public string Name { get; set; }
        public string Caption { get => caption ?? fieldName; set { caption = value; Changed(); } }
        public string CustomizationCaption { get; set; }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public bool Visible { get => visibleIndex >= 0; set { if (value == Visible) return; VisibleIndex = value ? (view?.Columns.Where(c => c != this).Select(c => c.visibleIndex).DefaultIfEmpty(-1).Max() ?? 0) + 1 : -1; } }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = Math.Max(-1, value); view?.Columns.OnVisibleIndexChanged(this); Changed(); } }
        internal void SetVisibleIndexCore(int v) { visibleIndex = v; }
        public int Width { get => width; set { width = value; Changed(); } }
        internal void SetWidthCore(int w) { width = w; }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Changed(); } }
        public RepositoryItem RealColumnEdit => columnEdit;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public FixedStyle Fixed { get; set; }
        public ColumnSortOrder SortOrder { get => sortOrder; set { sortOrder = value; if (value == ColumnSortOrder.None) sortIndex = -1; else if (sortIndex < 0) sortIndex = 0; view?.OnDataChanged(); } }
        public int SortIndex { get => sortIndex; set { sortIndex = value; if (value >= 0 && sortOrder == ColumnSortOrder.None) sortOrder = ColumnSortOrder.Ascending; view?.OnDataChanged(); } }
        public ColumnSortMode SortMode { get; set; }
        public int GroupIndex { get => groupIndex; set { groupIndex = value; view?.OnDataChanged(); } }
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public Type ColumnType { get; internal set; } = typeof(object);
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int AbsoluteIndex => view == null ? -1 : view.Columns.IndexOf(this);
        public int ColumnHandle => AbsoluteIndex;
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public GridColumnSummaryItem SummaryItem => Summary.Count > 0 ? Summary[0] : AddSummary();
        GridColumnSummaryItem AddSummary() { var s = new GridColumnSummaryItem(); Summary.Add(s); return s; }
        public void BestFit() { view?.BestFitColumn(this); }
        public override string ToString() => Caption;
    }

    public partial class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        public GridColumn ColumnByFieldName(string fieldName) => this[fieldName];
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        protected override void InsertItem(int index, GridColumn item) { item.view = view; base.InsertItem(index, item); view?.OnColumnsChanged(); }
        protected override void RemoveItem(int index) { this[index].view = null; base.RemoveItem(index); view?.OnColumnsChanged(); }
        protected override void ClearItems() { foreach (var c in this) c.view = null; base.ClearItems(); view?.OnColumnsChanged(); }
        internal void OnVisibleIndexChanged(GridColumn col)
        {
            if (col.VisibleIndex < 0) return;
            var vis = this.Where(c => c != col && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList();
            vis.Insert(Math.Min(col.VisibleIndex, vis.Count), col);
            for (int i = 0; i < vis.Count; i++) vis[i].SetVisibleIndexCore(i);
        }
    }

    public partial class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public partial class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        readonly ColumnView view;
        public GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        public int GroupCount { get; set; }
        public void AddRange(GridColumnSortInfo[] infos) { foreach (var i in infos) Add(i); }
        public void AddRange(GridColumnSortInfo[] infos, int groupCount) { AddRange(infos); GroupCount = groupCount; for (int i = 0; i < groupCount && i < Count; i++) this[i].Column.GroupIndex = i; }
        public void ClearAndAddRange(GridColumnSortInfo[] infos) { Clear(); AddRange(infos); }
        public GridColumnSortInfo Add(GridColumn column, ColumnSortOrder order) { var i = new GridColumnSortInfo(column, order); Add(i); return i; }
        protected override void InsertItem(int index, GridColumnSortInfo item) { base.InsertItem(index, item); Sync(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Sync(); }
        protected override void ClearItems() { base.ClearItems(); Sync(); }
        void Sync()
        {
            if (view == null) return;
            foreach (var c in view.Columns) if (!this.Any(i => i.Column == c)) c.SortOrder = ColumnSortOrder.None;
            for (int i = 0; i < Count; i++) { this[i].Column.SortOrder = this[i].SortOrder; this[i].Column.SortIndex = i; }
        }
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.XtraGrid.Columns;
    public partial class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag) : this(summaryType, fieldName, displayFormat) { Tag = tag; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
        public object SummaryValue { get; internal set; }
        public string GetDisplayText(object value, bool isGroup) { try { return string.Format(string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat, value); } catch (FormatException) { return Convert.ToString(value); } }
        internal object Calculate(IEnumerable<object> values)
        {
            var vals = values.Where(v => v != null && !(v is DBNull)).ToList();
            decimal Num(object v) { try { return Convert.ToDecimal(v); } catch (Exception) { return 0m; } }
            switch (SummaryType)
            {
                case SummaryItemType.Count: return values.Count();
                case SummaryItemType.Sum: return vals.Sum(Num);
                case SummaryItemType.Average: return vals.Count == 0 ? 0m : vals.Average(Num);
                case SummaryItemType.Min: return vals.Count == 0 ? null : (object)vals.Min(Num);
                case SummaryItemType.Max: return vals.Count == 0 ? null : (object)vals.Max(Num);
                default: return SummaryValue;
            }
        }
    }
    public partial class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType) { SummaryType = summaryType; }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag) : base(summaryType, fieldName, displayFormat, tag) { }
    }
    public partial class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat) : base(summaryType, fieldName, displayFormat) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }
    public partial class GridColumnSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
        public new GridColumnSummaryItem this[int index] => (GridColumnSummaryItem)base[index];
    }
    public partial class GridGroupSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
    }
}
