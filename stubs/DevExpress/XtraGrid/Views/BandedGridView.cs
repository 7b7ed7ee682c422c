// Stand-in for DevExpress.XtraGrid.Views.BandedGrid: bands grouping the columns of a GridView
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class OptionsBand
    {
        public bool ShowCaption { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowHotTrack { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    public partial class GridBand : Component
    {
        internal BandedGridView view;
        string caption;
        int visibleIndex;
        bool visible = true;
        public GridBand() { Columns = new GridBandColumnCollection(this); Children = new GridBandCollection(null, this); }
        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value; Changed(); } }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; Changed(); } }
        public int Index => view?.Bands.IndexOf(this) ?? -1;
        public FixedStyle Fixed { get; set; }
        public object Tag { get; set; }
        public int RowCount { get; set; } = 1;
        public string FieldName { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public GridBandColumnCollection Columns { get; }
        public GridBandCollection Children { get; }
        public GridBand ParentBand { get; internal set; }
        public BandedGridView View => view ?? ParentBand?.View;
        void Changed() { View?.OnColumnsChanged(); }
        public override string ToString() => caption ?? Name ?? "";
    }

    public partial class GridBandColumnCollection : Collection<BandedGridColumn>
    {
        readonly GridBand band;
        internal GridBandColumnCollection(GridBand band) { this.band = band; }
        public BandedGridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
        public void AddRange(BandedGridColumn[] cols) { foreach (var c in cols) Add(c); }
        protected override void InsertItem(int index, BandedGridColumn item) { item.OwnerBand?.Columns.Remove(item); base.InsertItem(index, item); item.ownerBand = band; band.View?.OnColumnsChanged(); }
        protected override void RemoveItem(int index) { this[index].ownerBand = null; base.RemoveItem(index); band.View?.OnColumnsChanged(); }
        public void MoveTo(int index, BandedGridColumn column) { Remove(column); Insert(Math.Min(index, Count), column); }
    }

    public partial class GridBandCollection : Collection<GridBand>
    {
        readonly BandedGridView view; readonly GridBand parent;
        internal GridBandCollection(BandedGridView view, GridBand parent) { this.view = view; this.parent = parent; }
        public GridBand this[string name] => this.FirstOrDefault(b => b.Name == name || b.Caption == name);
        public void AddRange(GridBand[] bands) { foreach (var b in bands) Add(b); }
        public GridBand AddBand(string caption) { var b = new GridBand { Caption = caption }; Add(b); return b; }
        public int VisibleBandCount => this.Count(b => b.Visible);
        public GridBand FirstVisibleBand => this.FirstOrDefault(b => b.Visible);
        protected override void InsertItem(int index, GridBand item) { item.view = view; item.ParentBand = parent; base.InsertItem(index, item); (view ?? parent?.View)?.OnColumnsChanged(); }
        protected override void RemoveItem(int index) { this[index].view = null; base.RemoveItem(index); (view ?? parent?.View)?.OnColumnsChanged(); }
        protected override void ClearItems() { foreach (var b in this) b.view = null; base.ClearItems(); (view ?? parent?.View)?.OnColumnsChanged(); }
    }

    public partial class BandedGridColumn : GridColumn
    {
        internal GridBand ownerBand;
        public GridBand OwnerBand { get => ownerBand; set { if (value == ownerBand) return; ownerBand?.Columns.Remove(this); value?.Columns.Add(this); } }
        public int RowIndex { get; set; }
        public int RowCount { get; set; } = 1;
        public int ColVIndex { get; set; }
        public bool AutoFillDown { get; set; }
    }

    public partial class BandedGridColumnCollection : GridColumnCollection
    {
        public BandedGridColumnCollection(BandedGridView view) : base(view) { }
        public new BandedGridColumn this[int index] => (BandedGridColumn)base[index];
        public new BandedGridColumn this[string fieldName] => base[fieldName] as BandedGridColumn;
        public new BandedGridColumn ColumnByFieldName(string fieldName) => base[fieldName] as BandedGridColumn;
        public void AddRange(BandedGridColumn[] columns) { foreach (var c in columns) Add(c); }
    }

    public partial class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this, null); }
        public BandedGridView(GridControl grid) : this() { GridControl = grid; }
        public GridBandCollection Bands { get; }
        public new BandedGridColumnCollection Columns => (BandedGridColumnCollection)base.Columns;
        protected override GridColumnCollection CreateColumnCollection() => new BandedGridColumnCollection(this);
        internal override List<GridColumn> DisplayColumns() => Bands.Count == 0 ? base.DisplayColumns() : VisibleLeafBands().SelectMany(b => b.Columns.Where(c => c.Visible && base.Columns.Contains(c)).OrderBy(c => c.VisibleIndex)).Cast<GridColumn>().ToList();
        public int BandPanelRowHeight { get; set; } = -1;
        public int MinBandPanelRowCount { get; set; } = 1;
        internal IEnumerable<GridBand> VisibleLeafBands()
        {
            IEnumerable<GridBand> Walk(IEnumerable<GridBand> bs) => bs.Where(b => b.Visible).SelectMany(b => b.Children.Count > 0 ? Walk(b.Children) : new[] { b });
            return Walk(Bands);
        }
        public new DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo CalcHitInfo(Point pt)
        {
            var h = base.CalcHitInfo(pt);
            var r = new DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo { RowHandle = h.RowHandle, Column = h.Column, HitTest = h.HitTest, HitPoint = h.HitPoint, View = this };
            // The band is taken only from the owner band of the column under the point, so a point
            // over a band header with no column under it leaves Band null in this stub, unlike
            // DevExpress, which reports the band whose header was hit.
            r.Band = (h.Column as BandedGridColumn)?.OwnerBand;
            return r;
        }
        public new DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));
    }

    public partial class AdvBandedGridView : BandedGridView { }
}

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public partial class BandedGridHitInfo : DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo
    {
        public GridBand Band { get; internal set; }
        public bool InBandPanel => Band != null && HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Band;
    }
}
