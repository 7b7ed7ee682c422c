// Stand-in for DevExpress.XtraGrid.Views.Grid GridView: grouping, appearances, hit info and drawing events
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
        public AppearanceObject SelectedRowHideSelection => HideSelectionRow;
    }

    public partial class GridOptionsView : ColumnViewOptionsView { }

    public partial class GridView : ColumnView
    {
        protected override ColumnViewOptionsView CreateOptionsView() => new GridOptionsView();
        internal sealed partial class GroupInfo { public int Handle, Level, Start, Count, Parent; public GridColumn Column; public object Value; public List<int> Children = new List<int>(); }
        internal readonly Dictionary<int, GroupInfo> groups = new Dictionary<int, GroupInfo>();
        readonly HashSet<string> expanded = new HashSet<string>();
        bool expandAll;
        internal List<int> displayRows = new List<int>();
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";
        public string GroupPanelText { get; set; }
        public int IndicatorWidth { get; set; } = -1;
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public ScrollStyleFlags ScrollStyle { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int LevelIndent { get; set; } = -1;
        public int TopRowIndex { get; set; }
        public int LeftCoord { get; set; }
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public int GroupCount { get => Columns.Count(c => c.GroupIndex >= 0); set { var g = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList(); for (int i = value; i < g.Count; i++) g[i].GroupIndex = -1; } }
        public GridColumnReadOnlyCollection GroupedColumns => new GridColumnReadOnlyCollection(Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList());

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event RowEventHandler GroupRowExpanded;
        public event RowEventHandler GroupRowCollapsed;
        internal bool HasCustomDrawCell => CustomDrawCell != null;
        internal bool HasCellStyle => RowCellStyle != null || RowStyle != null;
        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { CustomDrawCell?.Invoke(this, e); }
        internal bool RaiseCustomDrawGroupRow(RowObjectCustomDrawEventArgs e) { CustomDrawGroupRow?.Invoke(this, e); return CustomDrawGroupRow != null; }
        internal bool RaiseCustomDrawRowIndicator(RowIndicatorCustomDrawEventArgs e) { CustomDrawRowIndicator?.Invoke(this, e); return CustomDrawRowIndicator != null; }
        internal void RaiseCustomDrawColumnHeader(ColumnHeaderCustomDrawEventArgs e) { CustomDrawColumnHeader?.Invoke(this, e); }
        internal bool HasCustomDrawColumnHeader => CustomDrawColumnHeader != null;
        internal void RaiseRowClick(RowClickEventArgs e) { RowClick?.Invoke(this, e); }
        internal void RaiseRowCellClick(RowCellClickEventArgs e) { RowCellClick?.Invoke(this, e); }
        internal XtraEditors.Repository.RepositoryItem GetRowCellRepositoryItem(int rowHandle, GridColumn column, bool forEditing)
        {
            var e = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit, GetRowCellValue(rowHandle, column));
            CustomRowCellEdit?.Invoke(this, e);
            if (forEditing) CustomRowCellEditForEditing?.Invoke(this, e);
            return e.RepositoryItem;
        }
        public XtraEditors.Repository.RepositoryItem GetRowCellRepositoryItem(int rowHandle, GridColumn column) => GetRowCellRepositoryItem(rowHandle, column, false);
        internal AppearanceObject CellAppearance(int rowHandle, GridColumn column, object value)
        {
            var a = new AppearanceObject(Appearance.Row);
            if (OptionsView.EnableAppearanceOddRow && rowHandle % 2 == 1) Merge(a, Appearance.OddRow);
            if (OptionsView.EnableAppearanceEvenRow && rowHandle % 2 == 0) Merge(a, Appearance.EvenRow);
            if (column != null) Merge(a, column.AppearanceCell);
            if (RowStyle != null) { var re = new RowStyleEventArgs(rowHandle, new AppearanceObject()); RowStyle(this, re); Merge(a, re.Appearance); }
            if (RowCellStyle != null && column != null) { var ce = new RowCellStyleEventArgs(rowHandle, column, a, value); RowCellStyle(this, ce); }
            return a;
        }
        static void Merge(AppearanceObject to, AppearanceObject from)
        {
            if (!from.BackColor.IsEmpty && from.Options.UseBackColor) to.BackColor = from.BackColor;
            if (!from.BackColor2.IsEmpty) to.BackColor2 = from.BackColor2;
            if (!from.ForeColor.IsEmpty && from.Options.UseForeColor) to.ForeColor = from.ForeColor;
            if (from.Options.UseFont) to.Font = from.Font;
            if (from.Options.UseTextOptions || from.TextOptions.HAlignment != HorzAlignment.Default) { to.TextOptions.Assign(from.TextOptions); to.Options.UseTextOptions = true; }
        }

        internal override List<GridColumn> SortColumns()
        {
            var g = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
            return g.Concat(base.SortColumns().Where(c => !g.Contains(c))).ToList();
        }
        protected override void BuildOrder()
        {
            base.BuildOrder();
            if (OptionsBehavior.AutoExpandAllGroups) expandAll = true;
            BuildGroups();
        }
        void BuildGroups()
        {
            groups.Clear();
            var gcols = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
            int next = -1;
            List<int> Build(int start, int count, int level, int parent)
            {
                var result = new List<int>();
                if (level >= gcols.Count) return result;
                var col = gcols[level];
                int i = start;
                while (i < start + count)
                {
                    var v = GetListValue(order[i], col);
                    int j = i + 1;
                    while (j < start + count && CompareValues(GetListValue(order[j], col), v) == 0) j++;
                    var gi = new GroupInfo { Handle = next--, Level = level, Start = i, Count = j - i, Parent = parent, Column = col, Value = v };
                    groups[gi.Handle] = gi;
                    gi.Children = Build(i, j - i, level + 1, gi.Handle);
                    result.Add(gi.Handle);
                    i = j;
                }
                return result;
            }
            var top = Build(0, order.Count, 0, 0);
            displayRows = new List<int>();
            if (gcols.Count == 0) { for (int k = 0; k < order.Count; k++) displayRows.Add(k); return; }
            void Emit(int h)
            {
                displayRows.Add(h);
                var gi = groups[h];
                if (!GetRowExpanded(h)) return;
                if (gi.Children.Count > 0) foreach (var c in gi.Children) Emit(c);
                else for (int k = gi.Start; k < gi.Start + gi.Count; k++) displayRows.Add(k);
            }
            foreach (var h in top) Emit(h);
        }
        internal override int FirstHandle() => displayRows.Count > 0 ? displayRows[0] : 0;
        string GroupKey(int h) { var parts = new List<string>(); for (var g = groups[h]; ; g = groups[g.Parent]) { parts.Insert(0, g.Column.FieldName + "=" + g.Value); if (g.Parent == 0) break; } return string.Join("|", parts); }
        public override bool IsGroupRow(int rowHandle) { EnsureData(); return rowHandle < 0 && groups.ContainsKey(rowHandle); }
        public int GetRowLevel(int rowHandle) => IsGroupRow(rowHandle) ? groups[rowHandle].Level : groups.Count == 0 ? 0 : Columns.Count(c => c.GroupIndex >= 0);
        public override object GetGroupRowValue(int rowHandle, GridColumn column) => IsGroupRow(rowHandle) ? groups[rowHandle].Value : null;
        public object GetGroupRowValue(int rowHandle) => IsGroupRow(rowHandle) ? groups[rowHandle].Value : null;
        public int GetChildRowCount(int rowHandle) => IsGroupRow(rowHandle) ? (groups[rowHandle].Children.Count > 0 ? groups[rowHandle].Children.Count : groups[rowHandle].Count) : 0;
        public int GetChildRowHandle(int rowHandle, int childIndex) { if (!IsGroupRow(rowHandle)) return GridControl.InvalidRowHandle; var g = groups[rowHandle]; return g.Children.Count > 0 ? g.Children[childIndex] : g.Start + childIndex; }
        public int GetParentRowHandle(int rowHandle)
        {
            if (IsGroupRow(rowHandle)) return groups[rowHandle].Parent == 0 ? GridControl.InvalidRowHandle : groups[rowHandle].Parent;
            var g = groups.Values.Where(x => x.Children.Count == 0 && rowHandle >= x.Start && rowHandle < x.Start + x.Count).FirstOrDefault();
            return g?.Handle ?? GridControl.InvalidRowHandle;
        }
        public int GetDataRowHandleByGroupRowHandle(int rowHandle) => IsGroupRow(rowHandle) ? groups[rowHandle].Start : rowHandle;
        public string GetGroupRowDisplayText(int rowHandle)
        {
            if (!IsGroupRow(rowHandle)) return "";
            var g = groups[rowHandle];
            string valueText = GetDisplayText(rowHandle, g.Column, g.Value);
            string sum = string.Join(", ", GroupSummary.Select(s => s.GetDisplayText(s.Calculate(Enumerable.Range(g.Start, g.Count).Select(i => GetListValue(order[i], ColumnFor(s.FieldName)))), true)));
            // The [#image] placeholder is removed before formatting, so the text leaves no place
            // for a group image, unlike DevExpress, which shows the group row image at that spot.
            try { return string.Format((GroupFormat ?? "{0}: {1}").Replace("[#image]", ""), g.Column.Caption, valueText, sum).Trim(); } catch (FormatException) { return g.Column.Caption + ": " + valueText; }
        }
        public bool GetRowExpanded(int rowHandle) => IsGroupRow(rowHandle) && (expandAll || expanded.Contains(GroupKey(rowHandle)));
        public void SetRowExpanded(int rowHandle, bool value) { SetRowExpanded(rowHandle, value, false); }
        public void SetRowExpanded(int rowHandle, bool value, bool recursive)
        {
            if (!IsGroupRow(rowHandle) || GetRowExpanded(rowHandle) == value) return;
            if (expandAll && !value) { expandAll = false; foreach (var h in groups.Keys) expanded.Add(GroupKey(h)); }
            if (value) expanded.Add(GroupKey(rowHandle)); else expanded.Remove(GroupKey(rowHandle));
            if (recursive) foreach (var c in groups[rowHandle].Children) SetRowExpanded(c, value, true);
            Regroup();
            (value ? GroupRowExpanded : GroupRowCollapsed)?.Invoke(this, new RowEventArgs(rowHandle));
        }
        public void ExpandGroupRow(int rowHandle) { SetRowExpanded(rowHandle, true); }
        public void CollapseGroupRow(int rowHandle) { SetRowExpanded(rowHandle, false); }
        public void ExpandAllGroups() { expandAll = true; Regroup(); }
        public void CollapseAllGroups() { expandAll = false; expanded.Clear(); Regroup(); }
        void Regroup() { EnsureData(); BuildGroups(); GridControl?.RequestLayout(false); }
        public override int RowCount { get { EnsureData(); return order.Count; } }

        public GridHitInfo CalcHitInfo(Point pt) => GridControl?.CalcHitInfo(this, pt) ?? new GridHitInfo();
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));
        /// <summary>
        /// Only asks the grid to repaint in this stub, unlike DevExpress, where UpdateSummary
        /// recalculates summary values; here group summaries are computed again on every
        /// GetGroupRowDisplayText call.
        /// </summary>
        public void UpdateSummary() { GridControl?.InvalidateGrid(); }
        /// <summary>
        /// Does nothing in this stub, unlike DevExpress, where ShowCustomization opens the
        /// Customization Form; HideCustomization below is empty as well.
        /// </summary>
        public void ShowCustomization() { }
        public void HideCustomization() { }
        public void MakeRowVisible(int rowHandle) { GridControl?.MakeRowVisible(rowHandle); }
        /// <summary>
        /// The invalidate argument is ignored in this stub, unlike DevExpress, where it decides
        /// whether the view repaints.
        /// </summary>
        public void MakeRowVisible(int rowHandle, bool invalidate) { MakeRowVisible(rowHandle); }
        public void Print() { GridControl?.PrintGrid(); }
        /// <summary>
        /// Both preview methods make the same call as Print in this stub, unlike DevExpress, where
        /// they open a print preview window rather than printing.
        /// </summary>
        public void ShowPrintPreview() { GridControl?.PrintGrid(); }
        public void ShowRibbonPrintPreview() { GridControl?.PrintGrid(); }

        public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo GetViewInfo()
        {
            // Builds a new GridViewInfo on every call in this stub, unlike DevExpress, which
            // returns the view's own view info object.
            return new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo(this);
        }
    }

    public partial class ColumnHeaderCustomDrawEventArgs : CustomDrawEventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(Graphics g, Rectangle bounds, AppearanceObject appearance, GridColumn column) : base(g, bounds, appearance) { Column = column; }
        public GridColumn Column { get; }
    }
    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnEdge, ColumnFilterButton, ColumnPanel, RowCell, RowIndicator, RowGroupButton, Row, RowPreview, RowDetail, RowDetailIndicator, EmptyRow, GroupPanel, GroupPanelColumn, FilterPanel, Footer, CellButton, VScrollBar, HScrollBar, ViewCaption, MasterTabPageHeader, Band, BandEdge, BandPanel, RowFooter }

    public partial class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
        public Point HitPoint { get; internal set; }
        public bool InRow => HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.RowGroupButton;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InColumn => HitTest == GridHitTest.Column;
        public bool InColumnPanel => HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel;
        public bool InGroupRow => InRow && RowHandle < 0;
        public bool InGroupPanel => HitTest == GridHitTest.GroupPanel;
        public bool InFooter => HitTest == GridHitTest.Footer;
        public bool InFilterPanel => HitTest == GridHitTest.FilterPanel;
        public bool IsValid => HitTest != GridHitTest.None;
        public bool InDataRow => InRow && RowHandle >= 0;
        public DevExpress.XtraGrid.Views.Base.BaseView View { get; internal set; }
    }

    public partial class GridGroupRowInfo
    {
        public int RowHandle { get; internal set; }
        public int Level { get; internal set; }
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; internal set; }
        public object EditValue { get; internal set; }
        public string GroupText { get; set; }
        public string GroupValueText { get; internal set; }
        public bool GroupExpanded { get; internal set; }
        public Rectangle Bounds { get; internal set; }
        public Rectangle ButtonBounds { get; internal set; }
    }

    public partial class GridViewInfo
    {
        readonly GridView view;
        public GridViewInfo(GridView view) { this.view = view; }

        /// <summary>The shown cell of the row handle and column, or null when it is not shown.</summary>
        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column)
        {
            Rectangle r = view.GridControl == null ? Rectangle.Empty : view.GridControl.CellBounds(rowHandle, column);
            return r.IsEmpty ? null : new GridCellInfo { RowHandle = rowHandle, Column = column, Bounds = r };
        }
    }

    public partial class GridCellInfo
    {
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public Rectangle Bounds { get; set; }
    }
}
